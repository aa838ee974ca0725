<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.LogoutPage" %>
<html><head><meta charset="utf-8" /><title>退出</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>退出</h3>
</form></body></html>
