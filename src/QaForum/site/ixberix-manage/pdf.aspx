<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.PdfGeneratorPage" %>
<html><head><meta charset="utf-8" /><title>生成PDF</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>生成PDF</h3>
cb_xx_type <asp:DropDownList id="cb_xx_type" runat="server" AutoPostBack="true"></asp:DropDownList><br />
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
tb_fn <asp:TextBox id="tb_fn" runat="server" /><br />
tb_fname <asp:TextBox id="tb_fname" runat="server" /><br />
密码 <asp:TextBox id="tb_pwd" runat="server" TextMode="Password" /><br />
tb_url <asp:TextBox id="tb_url" runat="server" /><br />
<asp:Button id="Button1" runat="server" Text="查找" />
<asp:Button id="Button3" runat="server" Text="Button3" />
<asp:Label id="Label1" runat="server" /><br />
<asp:Label id="Label2" runat="server" /><br />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PagerStyle-Visible="false"><Columns><asp:BoundColumn DataField="serial" HeaderText="serial" ReadOnly="true" /><asp:BoundColumn DataField="xx_title" HeaderText="xx_title" ReadOnly="true" /><asp:BoundColumn DataField="fabu_date" HeaderText="fabu_date" ReadOnly="true" /></Columns></asp:DataGrid>
<asp:LinkButton id="PageFirst" runat="server" CommandArgument="First" Text="首页" />
<asp:LinkButton id="PagePrev" runat="server" CommandArgument="Prev" Text="上一页" />
<asp:LinkButton id="PageNext" runat="server" CommandArgument="Next" Text="下一页" />
<asp:LinkButton id="PageLast" runat="server" CommandArgument="Last" Text="末页" />
</form></body></html>
