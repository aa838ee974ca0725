<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.showpic" %>
<html><head><meta charset="utf-8" /><title>图片</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>图片</h3>
</form></body></html>
