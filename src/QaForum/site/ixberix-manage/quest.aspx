<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.quest" %>
<html><head><meta charset="utf-8" /><title>提问</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>提问</h3>
<asp:Panel id="Panel2" runat="server"><a href="z-login.aspx">登录</a> <a href="reg.aspx">注册</a></asp:Panel>
<asp:Panel id="Panel1" runat="server"><%= CurrentUser %> <asp:Button id="Button6" runat="server" Text="我的提问" /><asp:Button id="Button7" runat="server" Text="我的回答" /><asp:Button id="Button5" runat="server" Text="我的收藏" /> <a href="out.aspx">退出</a></asp:Panel>
<asp:Panel id="Panel3" runat="server" />
<asp:Panel id="Panel4" runat="server" />
标题 <asp:TextBox id="tb_title" runat="server" /><br />
cb_type <asp:DropDownList id="cb_type" runat="server"><asp:ListItem>电脑网络</asp:ListItem><asp:ListItem>生活</asp:ListItem><asp:ListItem>教育</asp:ListItem><asp:ListItem>健康</asp:ListItem><asp:ListItem>商业理财</asp:ListItem><asp:ListItem>娱乐</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList><br />
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
<FCKeditorV2:FCKeditor id="tb_cont" runat="server" /><br />
cb_number <asp:DropDownList id="cb_number" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>50</asp:ListItem><asp:ListItem>100</asp:ListItem></asp:DropDownList><br />
tb_pic <asp:TextBox id="tb_pic" runat="server" /><br />
<asp:Image id="Image1" runat="server" /><br />
cb_index_type <asp:DropDownList id="cb_index_type" runat="server"><asp:ListItem>目录样式</asp:ListItem><asp:ListItem>文章样式</asp:ListItem><asp:ListItem>产品样式</asp:ListItem></asp:DropDownList><br />
cb_product_type <asp:DropDownList id="cb_product_type" runat="server"><asp:ListItem>4</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList><br />
cb_yw <asp:DropDownList id="cb_yw" runat="server"><asp:ListItem>10</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>30</asp:ListItem></asp:DropDownList><br />
<asp:Button id="Button1" runat="server" Text="搜索" />
<asp:Button id="Button2" runat="server" Text="查找答案" />
<asp:Button id="Button3" runat="server" Text="提交问题" />
<asp:Button id="Button4" runat="server" Text="取图片" />
<asp:Button id="Button8" runat="server" Text="生成网站地图" />
<asp:Button id="Button9" runat="server" Text="生成首页" />
<asp:Label id="Label2" runat="server" /><br />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PagerStyle-Visible="false"><Columns><asp:HyperLinkColumn DataNavigateUrlField="num" DataNavigateUrlFormatString="answer.aspx?num={0}" DataTextField="title" HeaderText="问题" /><asp:BoundColumn DataField="a_num" HeaderText="a_num" ReadOnly="true" /><asp:BoundColumn DataField="d_num" HeaderText="d_num" ReadOnly="true" /></Columns></asp:DataGrid>
<asp:LinkButton id="PageFirst" runat="server" CommandArgument="First" Text="首页" />
<asp:LinkButton id="PagePrev" runat="server" CommandArgument="Prev" Text="上一页" />
<asp:LinkButton id="PageNext" runat="server" CommandArgument="Next" Text="下一页" />
<asp:LinkButton id="PageLast" runat="server" CommandArgument="Last" Text="末页" />
<div><%= Points %></div>
<div><%= MemberRankHtml %></div>
</form></body></html>
