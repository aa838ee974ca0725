<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.refresh" %>
<html><head><meta charset="utf-8" /><title>刷新</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>刷新</h3>
</form></body></html>
