<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.quest_list" %>
<html><head><meta charset="utf-8" /><title>问题管理</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>问题管理</h3>
cb_xx_type <asp:DropDownList id="cb_xx_type" runat="server" AutoPostBack="true"></asp:DropDownList><br />
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
<asp:ImageButton id="ImageButton2" runat="server" AlternateText="ImageButton2" />
<asp:Button id="Button1" runat="server" Text="查找" />
<asp:Button id="Button2" runat="server" Text="Button2" />
<asp:Label id="Label1" runat="server" /><br />
<asp:Label id="Label2" runat="server" /><br />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PagerStyle-Visible="false"><Columns><asp:BoundColumn DataField="num" HeaderText="num" ReadOnly="true" /><asp:BoundColumn DataField="q_time" HeaderText="q_time" ReadOnly="true" /><asp:BoundColumn DataField="title" HeaderText="title" /><asp:BoundColumn DataField="hyhao" HeaderText="hyhao" ReadOnly="true" /><asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" /><asp:ButtonColumn CommandName="Delete" Text="删除" /><asp:HyperLinkColumn DataNavigateUrlField="num" DataNavigateUrlFormatString="edit_quest.aspx?num={0}" Text="内容" /></Columns></asp:DataGrid>
<asp:LinkButton id="PageFirst" runat="server" CommandArgument="First" Text="首页" />
<asp:LinkButton id="PagePrev" runat="server" CommandArgument="Prev" Text="上一页" />
<asp:LinkButton id="PageNext" runat="server" CommandArgument="Next" Text="下一页" />
<asp:LinkButton id="PageLast" runat="server" CommandArgument="Last" Text="末页" />
</form></body></html>
