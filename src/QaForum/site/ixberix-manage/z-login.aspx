<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.z_login" %>
<html><head><meta charset="utf-8" /><title>会员登录</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>会员登录</h3>
会员号 <asp:TextBox id="tb_uid" runat="server" /><br />
密码 <asp:TextBox id="tb_pwd" runat="server" TextMode="Password" /><br />
<asp:Button id="Button1" runat="server" Text="登录" />
</form></body></html>
