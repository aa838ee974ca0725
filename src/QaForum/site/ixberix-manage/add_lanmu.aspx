<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.add_lanmu" %>
<html><head><meta charset="utf-8" /><title>添加栏目</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>添加栏目</h3>
tb_lm_name <asp:TextBox id="tb_lm_name" runat="server" /><br />
tb_lme_name <asp:TextBox id="tb_lme_name" runat="server" /><br />
tb_keyword <asp:TextBox id="tb_keyword" runat="server" /><br />
tb_description <asp:TextBox id="tb_description" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /><br />
cb_web_type <asp:DropDownList id="cb_web_type" runat="server"><asp:ListItem>目录模板</asp:ListItem><asp:ListItem>文章模板</asp:ListItem></asp:DropDownList><br />
<asp:ImageButton id="ImageButton2" runat="server" AlternateText="ImageButton2" />
<asp:ImageButton id="ImageButton1" runat="server" AlternateText="保存" />
<asp:Label id="Label1" runat="server" /><br />
<asp:Label id="Label2" runat="server" /><br />
</form></body></html>
