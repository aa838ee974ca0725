<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.TemplatePage" %>
<html><head><meta charset="utf-8" /><title>模板管理</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>模板管理</h3>
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
<asp:Image id="Image1" runat="server" /><br />
cb_index_type <asp:DropDownList id="cb_index_type" runat="server"><asp:ListItem>目录样式</asp:ListItem><asp:ListItem>文章样式</asp:ListItem><asp:ListItem>产品样式</asp:ListItem></asp:DropDownList><br />
cb_product_type <asp:DropDownList id="cb_product_type" runat="server"><asp:ListItem>4</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList><br />
SeriesList <asp:DropDownList id="SeriesList" runat="server"><asp:ListItem>12</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>30</asp:ListItem></asp:DropDownList><br />
cb_xx_type <asp:DropDownList id="cb_xx_type" runat="server"><asp:ListItem>所有栏目</asp:ListItem></asp:DropDownList><br />
PageSizeList <asp:DropDownList id="PageSizeList" runat="server"><asp:ListItem>10</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>30</asp:ListItem></asp:DropDownList><br />
<asp:ImageButton id="ImageButton2" runat="server" AlternateText="ImageButton2" />
<asp:Button id="Button1" runat="server" Text="确定" />
<asp:ImageButton id="btnYin" runat="server" AlternateText="生成首页" />
<asp:ImageButton id="btnYin2" runat="server" AlternateText="生成首页分页" />
<asp:ImageButton id="btnYin3" runat="server" AlternateText="生成产品页" />
<asp:ImageButton id="btnYin4" runat="server" AlternateText="生成模板目录" />
<asp:ImageButton id="btnYin5" runat="server" AlternateText="生成栏目页" />
<asp:ImageButton id="btnYin6" runat="server" AlternateText="生成文章页" />
<asp:Label id="Label1" runat="server" /><br />
<asp:Label id="Label2" runat="server" /><br />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PagerStyle-Visible="false"><Columns><asp:BoundColumn DataField="serial" HeaderText="serial" ReadOnly="true" /><asp:BoundColumn DataField="mb_name" HeaderText="mb_name" /><asp:BoundColumn DataField="mb_index" HeaderText="mb_index" /><asp:BoundColumn DataField="if_use" HeaderText="if_use" ReadOnly="true" /></Columns></asp:DataGrid>
<asp:LinkButton id="PageFirst" runat="server" CommandArgument="First" Text="首页" />
<asp:LinkButton id="PagePrev" runat="server" CommandArgument="Prev" Text="上一页" />
<asp:LinkButton id="PageNext" runat="server" CommandArgument="Next" Text="下一页" />
<asp:LinkButton id="PageLast" runat="server" CommandArgument="Last" Text="末页" />
<div><%= BannerPath %></div>
</form></body></html>
