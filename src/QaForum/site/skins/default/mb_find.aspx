<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.find" %>
<html><head><meta charset="utf-8" /><title>产品搜索</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>产品搜索</h3>
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
<asp:Button id="Button1" runat="server" Text="查找" />
<asp:Label id="Label2" runat="server" /><br />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PagerStyle-Visible="false"><Columns><asp:BoundColumn DataField="p_type2" HeaderText="p_type2" ReadOnly="true" /><asp:BoundColumn DataField="p2_cont" HeaderText="p2_cont" ReadOnly="true" /></Columns></asp:DataGrid>
<asp:LinkButton id="PageFirst" runat="server" CommandArgument="First" Text="首页" />
<asp:LinkButton id="PagePrev" runat="server" CommandArgument="Prev" Text="上一页" />
<asp:LinkButton id="PageNext" runat="server" CommandArgument="Next" Text="下一页" />
<asp:LinkButton id="PageLast" runat="server" CommandArgument="Last" Text="末页" />
</form></body></html>
