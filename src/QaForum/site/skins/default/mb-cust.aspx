<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.zixun" %>
<html><head><meta charset="utf-8" /><title>在线咨询</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>在线咨询</h3>
tb_company <asp:TextBox id="tb_company" runat="server" /><br />
tb_name <asp:TextBox id="tb_name" runat="server" /><br />
tb_tel <asp:TextBox id="tb_tel" runat="server" /><br />
tb_email <asp:TextBox id="tb_email" runat="server" /><br />
cb_product <asp:DropDownList id="cb_product" runat="server"></asp:DropDownList><br />
<asp:ImageButton id="ImageButton1" runat="server" AlternateText="保存" />
<asp:Label id="Label1" runat="server" /><br />
</form></body></html>
