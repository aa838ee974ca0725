<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.modi_pwd" %>
<html><head><meta charset="utf-8" /><title>修改密码</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>修改密码</h3>
会员号 <asp:TextBox id="tb_uid" runat="server" /><br />
旧密码 <asp:TextBox id="OldPasswordTextBox" runat="server" TextMode="Password" /><br />
新密码 <asp:TextBox id="NewPasswordTextBox" runat="server" TextMode="Password" /><br />
确认密码 <asp:TextBox id="ConfirmPasswordTextBox" runat="server" TextMode="Password" /><br />
<asp:Button id="Button1" runat="server" Text="修改" />
</form></body></html>
