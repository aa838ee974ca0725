<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.add_key" %>
<html><head><meta charset="utf-8" /><title>添加关键词</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>添加关键词</h3>
tb_key <asp:TextBox id="tb_key" runat="server" /><br />
tb_url <asp:TextBox id="tb_url" runat="server" /><br />
<asp:ImageButton id="ImageButton1" runat="server" AlternateText="保存" />
<asp:Label id="Label1" runat="server" /><br />
</form></body></html>
