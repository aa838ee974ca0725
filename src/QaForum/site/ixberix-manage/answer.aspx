<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.answer" %>
<html><head><meta charset="utf-8" /><title>问题</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>问题</h3>
<asp:Panel id="Panel2" runat="server"><a href="z-login.aspx">登录</a> <a href="reg.aspx">注册</a></asp:Panel>
<asp:Panel id="Panel1" runat="server"><%= CurrentUser %> <asp:Button id="Button6" runat="server" Text="我的提问" /><asp:Button id="Button7" runat="server" Text="我的回答" /><asp:Button id="Button5" runat="server" Text="我的收藏" /> <a href="out.aspx">退出</a></asp:Panel>
<asp:Panel id="Panel6" runat="server" />
<asp:Panel id="Panel8" runat="server" />
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
参考 <asp:TextBox id="tb_cankao" runat="server" /><br />
<FCKeditorV2:FCKeditor id="tb_cont" runat="server" /><br />
条数 <asp:TextBox id="tb_num" runat="server" /><br />
<asp:Button id="Button1" runat="server" Text="搜索" />
<asp:Button id="Button2" runat="server" Text="提问" />
<asp:Button id="Button3" runat="server" Text="回答" />
<asp:Button id="Button4" runat="server" Text="收藏" />
<asp:ImageButton id="BackImageButton" runat="server" AlternateText="BackImageButton" />
<asp:ImageButton id="btnYin" runat="server" AlternateText="btnYin" />
<asp:ImageButton id="btnupdate" runat="server" AlternateText="btnupdate" />
<asp:ImageButton id="TopImageButton" runat="server" AlternateText="TopImageButton" />
<asp:Button id="Button8" runat="server" Text="批量回答" />
<asp:Button id="Button9" runat="server" Text="改问题" />
<asp:Button id="Button10" runat="server" Text="改回答" />
<asp:Button id="Button11" runat="server" Text="改最佳答案" />
<asp:Button id="Button12" runat="server" Text="改参考" />
<asp:Button id="Button13" runat="server" Text="生成静态页" />
<asp:Label id="Label2" runat="server" /><br />
<asp:Label id="Label3" runat="server" /><br />
<asp:DataGrid id="DataGrid4" runat="server" AutoGenerateColumns="false" AllowPaging="true" PagerStyle-Visible="false"><Columns><asp:TemplateColumn HeaderText="回答"><ItemTemplate><%# Eval("cont") %><br /><%# Eval("hyhao") %> <%# Eval("a_time") %></ItemTemplate></asp:TemplateColumn><asp:ButtonColumn CommandName="Delete" Text="采纳" /><asp:ButtonColumn CommandName="Cancel" Text="置顶" /><asp:ButtonColumn CommandName="Select" Text="回复" /><asp:ButtonColumn CommandName="Update" Text="联系" /><asp:ButtonColumn CommandName="Edit" Text="引用" /></Columns></asp:DataGrid>
<asp:LinkButton id="PageFirst" runat="server" CommandArgument="First" Text="首页" />
<asp:LinkButton id="PagePrev" runat="server" CommandArgument="Prev" Text="上一页" />
<asp:LinkButton id="PageNext" runat="server" CommandArgument="Next" Text="下一页" />
<asp:LinkButton id="PageLast" runat="server" CommandArgument="Last" Text="末页" />
<div><%= PointsText %></div>
<div><%= TitleText %></div>
<div><%= QuestionTitle %></div>
<div><%= QuestionDetailHtml %></div>
<div><%= BestAnswerHtml %></div>
<div><%= xiang %></div>
<div><%= MemberCardHtml %></div>
<div><%= RelatedHtml %></div>
<div><%= QuestionListHtml %></div>
</form></body></html>
