<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.add_mb" %>
<html><head><meta charset="utf-8" /><title>添加模板</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>添加模板</h3>
tb_mb_name <asp:TextBox id="tb_mb_name" runat="server" /><br />
tb_mb_index <asp:TextBox id="tb_mb_index" runat="server" /><br />
tb_index_css <asp:TextBox id="tb_index_css" runat="server" /><br />
tb_mb_dongtai <asp:TextBox id="tb_mb_dongtai" runat="server" /><br />
tb_dongtai_css <asp:TextBox id="tb_dongtai_css" runat="server" /><br />
tb_mb_product <asp:TextBox id="tb_mb_product" runat="server" /><br />
tb_product_css <asp:TextBox id="tb_product_css" runat="server" /><br />
tb_mb_jingtai <asp:TextBox id="tb_mb_jingtai" runat="server" /><br />
tb_jingtai_css <asp:TextBox id="tb_jingtai_css" runat="server" /><br />
tb_mb_leiye <asp:TextBox id="tb_mb_leiye" runat="server" /><br />
tb_leiye_css <asp:TextBox id="tb_leiye_css" runat="server" /><br />
<asp:Image id="Image1" runat="server" /><br />
tb_pic_file <asp:TextBox id="tb_pic_file" runat="server" /><br />
<input id="upfile" type="file" runat="server" /><br />
tb_mb_find <asp:TextBox id="tb_mb_find" runat="server" /><br />
tb_find_css <asp:TextBox id="tb_find_css" runat="server" /><br />
tb_mb_pleiye <asp:TextBox id="tb_mb_pleiye" runat="server" /><br />
tb_pleiye_css <asp:TextBox id="tb_pleiye_css" runat="server" /><br />
<asp:ImageButton id="ImageButton1" runat="server" AlternateText="保存" />
<asp:Label id="Label1" runat="server" /><br />
<asp:Label id="Label2" runat="server" /><br />
</form></body></html>
