<%@ Application Language="C#" Inherits="seo.Global" %>
