<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.public_set" %>
<html><head><meta charset="utf-8" /><title>网站设置</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>网站设置</h3>
CompanyNameBox <asp:TextBox id="CompanyNameBox" runat="server" /><br />
tb_description <asp:TextBox id="tb_description" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /><br />
tb_pic_file <asp:TextBox id="tb_pic_file" runat="server" /><br />
<asp:Image id="Image1" runat="server" /><br />
tb_keyword <asp:TextBox id="tb_keyword" runat="server" /><br />
tb_contactus <asp:TextBox id="tb_contactus" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /><br />
FaxBox <asp:TextBox id="FaxBox" runat="server" /><br />
tb_yuming <asp:TextBox id="tb_yuming" runat="server" /><br />
tb_gonggao <asp:TextBox id="tb_gonggao" runat="server" /><br />
tb_email <asp:TextBox id="tb_email" runat="server" /><br />
tb_address <asp:TextBox id="tb_address" runat="server" /><br />
tb_mobile <asp:TextBox id="tb_mobile" runat="server" /><br />
ContactPersonBox <asp:TextBox id="ContactPersonBox" runat="server" /><br />
<FCKeditorV2:FCKeditor id="tb_fukuang" runat="server" /><br />
<FCKeditorV2:FCKeditor id="tb_other" runat="server" /><br />
<input id="upfile" type="file" runat="server" /><br />
<asp:ImageButton id="ImageButton1" runat="server" AlternateText="保存" />
</form></body></html>
