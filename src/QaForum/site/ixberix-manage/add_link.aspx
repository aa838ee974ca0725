<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.add_link" %>
<html><head><meta charset="utf-8" /><title>添加链接</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>添加链接</h3>
tb_link_name <asp:TextBox id="tb_link_name" runat="server" /><br />
tb_link_url <asp:TextBox id="tb_link_url" runat="server" /><br />
<asp:ImageButton id="ImageButton1" runat="server" AlternateText="保存" />
<asp:Label id="Label1" runat="server" /><br />
</form></body></html>
