<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum._default" %>
<html><head><meta charset="utf-8" /><title>跟单知道</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>跟单知道</h3>
<asp:Panel id="Panel2" runat="server"><a href="ixberix-manage/z-login.aspx">登录</a> <a href="ixberix-manage/reg.aspx">注册</a></asp:Panel>
<asp:Panel id="Panel1" runat="server"><%= CurrentUserId %> <asp:Button id="Button1" runat="server" Text="我的提问" /><asp:Button id="Button2" runat="server" Text="我的回答" /><asp:Button id="Button5" runat="server" Text="我的收藏" /> <a href="ixberix-manage/out.aspx">退出</a></asp:Panel>
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
<asp:Button id="Button3" runat="server" Text="搜索" />
<asp:Button id="Button4" runat="server" Text="提问" />
<asp:Button id="Button8" runat="server" Text="生成网站地图" />
<asp:Label id="Label1" runat="server" /><br />
<asp:Label id="Label2" runat="server" /><br />
<asp:Label id="Label3" runat="server" /><br />
<asp:Label id="Label4" runat="server" /><br />
<asp:Label id="Label5" runat="server" /><br />
<div><%= UserScore %></div>
<div><%= StatsHtml %></div>
<div><%= MemberRankHtml %></div>
<div><%= RecommendedHtml %></div>
<div><%= MyQuestItemPrefix %></div>
<div><%= MyAnswerItemPrefix %></div>
<div><%= OpenQuestsHtml %></div>
<div><%= LatestAnsweredHtml %></div>
</form></body></html>
