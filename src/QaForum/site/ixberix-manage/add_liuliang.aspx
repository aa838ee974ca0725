<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.add_liuliang" %>
<html><head><meta charset="utf-8" /><title>统计代码</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>统计代码</h3>
tb_liuliang_type <asp:TextBox id="tb_liuliang_type" runat="server" /><br />
tb_liuliang_code <asp:TextBox id="tb_liuliang_code" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /><br />
<asp:ImageButton id="ImageButton1" runat="server" AlternateText="保存" />
<asp:Label id="Label1" runat="server" /><br />
</form></body></html>
