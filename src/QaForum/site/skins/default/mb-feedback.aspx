<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.feedback" %>
<html><head><meta charset="utf-8" /><title>问题</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>问题</h3>
<asp:Panel id="Panel6" runat="server" />
<asp:Panel id="Panel8" runat="server" />
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
<FCKeditorV2:FCKeditor id="tb_cont" runat="server" /><br />
参考 <asp:TextBox id="tb_cankao" runat="server" /><br />
条数 <asp:TextBox id="tb_num" runat="server" /><br />
<asp:Button id="Button1" runat="server" Text="搜索" />
<asp:Button id="Button2" runat="server" Text="提问" />
<asp:Button id="Button3" runat="server" Text="回答" />
<asp:Label id="Label2" runat="server" /><br />
<asp:DataGrid id="DataGrid4" runat="server" AutoGenerateColumns="false" AllowPaging="true" PagerStyle-Visible="false"><Columns><asp:TemplateColumn HeaderText="回答"><ItemTemplate><%# Eval("cont") %><br /><%# Eval("hyhao") %> <%# Eval("a_time") %></ItemTemplate></asp:TemplateColumn><asp:ButtonColumn CommandName="Delete" Text="采纳" /><asp:ButtonColumn CommandName="Edit" Text="引用" /><asp:ButtonColumn CommandName="Update" Text="联系" /></Columns></asp:DataGrid>
<asp:LinkButton id="PageFirst" runat="server" CommandArgument="First" Text="首页" />
<asp:LinkButton id="PagePrev" runat="server" CommandArgument="Prev" Text="上一页" />
<asp:LinkButton id="PageNext" runat="server" CommandArgument="Next" Text="下一页" />
<asp:LinkButton id="PageLast" runat="server" CommandArgument="Last" Text="末页" />
<div><%= UserName %></div>
<div><%= TitleText %></div>
<div><%= QuestionHtml %></div>
<div><%= BestAnswerHtml %></div>
<div><%= xiang %></div>
<div><%= RelatedHtml %></div>
<div><%= OtherQuestionsHtml %></div>
</form></body></html>
