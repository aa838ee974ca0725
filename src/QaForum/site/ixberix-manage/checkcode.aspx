<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.checkcode" %>
