<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.AnswerSolvedPage" %>
<html><head><meta charset="utf-8" /><title>已解决问题</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>已解决问题</h3>
<asp:Panel id="Panel2" runat="server"><a href="z-login.aspx">登录</a> <a href="reg.aspx">注册</a></asp:Panel>
<asp:Panel id="Panel1" runat="server"><%= CurrentUser %> <asp:Button id="Button6" runat="server" Text="我的提问" /><asp:Button id="Button7" runat="server" Text="我的回答" /><asp:Button id="Button5" runat="server" Text="我的收藏" /> <a href="out.aspx">退出</a></asp:Panel>
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
<asp:Button id="Button1" runat="server" Text="搜索" />
<asp:Button id="Button2" runat="server" Text="提问" />
<asp:Label id="Label2" runat="server" /><br />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PagerStyle-Visible="false"><Columns><asp:HyperLinkColumn DataNavigateUrlField="num" DataNavigateUrlFormatString="answer.aspx?num={0}" DataTextField="title" HeaderText="问题" /><asp:BoundColumn DataField="type" HeaderText="type" ReadOnly="true" /><asp:BoundColumn DataField="feng" HeaderText="feng" ReadOnly="true" /><asp:BoundColumn DataField="q_time" HeaderText="q_time" ReadOnly="true" /><asp:BoundColumn DataField="d_num" HeaderText="d_num" ReadOnly="true" /></Columns></asp:DataGrid>
<asp:LinkButton id="PageFirst" runat="server" CommandArgument="First" Text="首页" />
<asp:LinkButton id="PagePrev" runat="server" CommandArgument="Prev" Text="上一页" />
<asp:LinkButton id="PageNext" runat="server" CommandArgument="Next" Text="下一页" />
<asp:LinkButton id="PageLast" runat="server" CommandArgument="Last" Text="末页" />
<div><%= LoadedPoints %></div>
<div><%= TopMembersHtml %></div>
</form></body></html>
