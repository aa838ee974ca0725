<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.RegisterPage" %>
<html><head><meta charset="utf-8" /><title>注册</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>注册</h3>
TextBox6 <asp:TextBox id="TextBox6" runat="server" /><br />
<asp:Image id="Image1" runat="server" ImageUrl="checkcode.aspx" /><br />
会员号 <asp:TextBox id="tb_uid" runat="server" /><br />
密码 <asp:TextBox id="PasswordTextBox" runat="server" TextMode="Password" /><br />
确认密码 <asp:TextBox id="ConfirmPasswordTextBox" runat="server" TextMode="Password" /><br />
邮箱 <asp:TextBox id="tb_mail" runat="server" /><br />
验证码 <asp:TextBox id="tb_code" runat="server" /><br />
QQ <asp:TextBox id="QqTextBox" runat="server" /><br />
<asp:Button id="Button2" runat="server" Text="检查会员号" />
<asp:Button id="Button1" runat="server" Text="注册" />
</form></body></html>
