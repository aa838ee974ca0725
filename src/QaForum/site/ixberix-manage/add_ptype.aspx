<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.add_ptype" %>
<html><head><meta charset="utf-8" /><title>添加产品</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>添加产品</h3>
tb_p_type <asp:TextBox id="tb_p_type" runat="server" /><br />
tb_p_etype <asp:TextBox id="tb_p_etype" runat="server" /><br />
tb_p_type2 <asp:TextBox id="tb_p_type2" runat="server" /><br />
tb_p_etype2 <asp:TextBox id="tb_p_etype2" runat="server" /><br />
tb_p2_cont <asp:TextBox id="tb_p2_cont" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /><br />
tb_pic_file <asp:TextBox id="tb_pic_file" runat="server" /><br />
<asp:Image id="Image1" runat="server" /><br />
<input id="upfile" type="file" runat="server" /><br />
tb_keyword <asp:TextBox id="tb_keyword" runat="server" /><br />
tb_description <asp:TextBox id="tb_description" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /><br />
cb_web_type <asp:DropDownList id="cb_web_type" runat="server"><asp:ListItem>目录模板</asp:ListItem><asp:ListItem>文章模板</asp:ListItem></asp:DropDownList><br />
<FCKeditorV2:FCKeditor id="tb_xx_cont" runat="server" /><br />
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
FileNameText <asp:TextBox id="FileNameText" runat="server" /><br />
cb_index_type <asp:DropDownList id="cb_index_type" runat="server"><asp:ListItem>目录样式</asp:ListItem><asp:ListItem>文章样式</asp:ListItem><asp:ListItem>产品样式</asp:ListItem></asp:DropDownList><br />
cb_product_type <asp:DropDownList id="cb_product_type" runat="server"><asp:ListItem>4</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList><br />
cb_ptype <asp:DropDownList id="cb_ptype" runat="server"><asp:ListItem>推荐产品</asp:ListItem><asp:ListItem>促销产品</asp:ListItem><asp:ListItem>其他产品</asp:ListItem></asp:DropDownList><br />
PerPageList <asp:DropDownList id="PerPageList" runat="server"><asp:ListItem>10</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>30</asp:ListItem></asp:DropDownList><br />
PageLinkCountList <asp:DropDownList id="PageLinkCountList" runat="server"><asp:ListItem>10</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>30</asp:ListItem></asp:DropDownList><br />
<asp:ImageButton id="ImageButton1" runat="server" AlternateText="保存" />
<asp:Button id="Button1" runat="server" Text="确定" />
<asp:Button id="Button2" runat="server" Text="Button2" />
<asp:Label id="Label1" runat="server" /><br />
</form></body></html>
