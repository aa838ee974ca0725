<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.add_kefu" %>
<html><head><meta charset="utf-8" /><title>添加客服</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>添加客服</h3>
tb_kf_type <asp:TextBox id="tb_kf_type" runat="server" /><br />
tb_kf_name <asp:TextBox id="tb_kf_name" runat="server" /><br />
tb_kf_qq <asp:TextBox id="tb_kf_qq" runat="server" /><br />
<asp:ImageButton id="ImageButton1" runat="server" AlternateText="添加" />
<asp:Label id="Label1" runat="server" /><br />
</form></body></html>
