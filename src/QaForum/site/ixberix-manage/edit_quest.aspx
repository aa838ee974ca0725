<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.edit_quest" %>
<html><head><meta charset="utf-8" /><title>编辑问题</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>编辑问题</h3>
tb_xx_title <asp:TextBox id="tb_xx_title" runat="server" /><br />
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
<FCKeditorV2:FCKeditor id="tb_xx_cont" runat="server" /><br />
<asp:Button id="Button2" runat="server" Text="Button2" />
<asp:ImageButton id="ImageButton1" runat="server" AlternateText="保存" />
<asp:Label id="Label1" runat="server" /><br />
</form></body></html>
