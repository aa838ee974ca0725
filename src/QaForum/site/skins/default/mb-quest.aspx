<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.index3" %>
<html><head><meta charset="utf-8" /><title>提问</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>提问</h3>
<asp:Panel id="Panel2" runat="server"><a href="../../ixberix-manage/z-login.aspx">登录</a> <a href="../../ixberix-manage/reg.aspx">注册</a></asp:Panel>
<asp:Panel id="Panel1" runat="server"> <a href="../../ixberix-manage/out.aspx">退出</a></asp:Panel>
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
标题 <asp:TextBox id="tb_title" runat="server" /><br />
PicUrlTextBox <asp:TextBox id="PicUrlTextBox" runat="server" /><br />
<asp:Image id="Image1" runat="server" /><br />
<FCKeditorV2:FCKeditor id="tb_cont" runat="server" /><br />
cb_type <asp:DropDownList id="cb_type" runat="server"><asp:ListItem>电脑网络</asp:ListItem><asp:ListItem>生活</asp:ListItem><asp:ListItem>教育</asp:ListItem><asp:ListItem>健康</asp:ListItem><asp:ListItem>商业理财</asp:ListItem><asp:ListItem>娱乐</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList><br />
cb_number <asp:DropDownList id="cb_number" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>50</asp:ListItem><asp:ListItem>100</asp:ListItem></asp:DropDownList><br />
<asp:Button id="Button6" runat="server" Text="Button6" />
<asp:Button id="Button7" runat="server" Text="Button7" />
<asp:Button id="Button5" runat="server" Text="Button5" />
<asp:Button id="Button1" runat="server" Text="搜索" />
<asp:Button id="Button2" runat="server" Text="查找答案" />
<asp:Button id="Button4" runat="server" Text="取图片" />
<asp:Button id="Button3" runat="server" Text="添加" />
<asp:Label id="Label2" runat="server" /><br />
<asp:Label id="Label1" runat="server" /><br />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PagerStyle-Visible="false"><Columns><asp:HyperLinkColumn DataNavigateUrlField="num" DataNavigateUrlFormatString="feedback.aspx?num={0}" DataTextField="title" HeaderText="问题" /><asp:BoundColumn DataField="a_num" HeaderText="a_num" ReadOnly="true" /><asp:BoundColumn DataField="d_num" HeaderText="d_num" ReadOnly="true" /></Columns></asp:DataGrid>
<asp:LinkButton id="PageFirst" runat="server" CommandArgument="First" Text="首页" />
<asp:LinkButton id="PagePrev" runat="server" CommandArgument="Prev" Text="上一页" />
<asp:LinkButton id="PageNext" runat="server" CommandArgument="Next" Text="下一页" />
<asp:LinkButton id="PageLast" runat="server" CommandArgument="Last" Text="末页" />
<div><%= anum %></div>
</form></body></html>
