<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.add_info" %>
<html><head><meta charset="utf-8" /><title>添加文章</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>添加文章</h3>
tb_keyword <asp:TextBox id="tb_keyword" runat="server" /><br />
tb_description <asp:TextBox id="tb_description" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /><br />
tb_xx_title <asp:TextBox id="tb_xx_title" runat="server" /><br />
cb_xx_type <asp:DropDownList id="cb_xx_type" runat="server" AutoPostBack="true"></asp:DropDownList><br />
cb_web_type <asp:DropDownList id="cb_web_type" runat="server"><asp:ListItem>目录模板</asp:ListItem><asp:ListItem>文章模板</asp:ListItem></asp:DropDownList><br />
<FCKeditorV2:FCKeditor id="tb_xx_cont" runat="server" /><br />
tb_xx_jianjie <asp:TextBox id="tb_xx_jianjie" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /><br />
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
tb_mulu <asp:TextBox id="tb_mulu" runat="server" /><br />
tb_fn <asp:TextBox id="tb_fn" runat="server" /><br />
cb_yw <asp:DropDownList id="cb_yw" runat="server"><asp:ListItem>10</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>30</asp:ListItem></asp:DropDownList><br />
cb_yp <asp:DropDownList id="cb_yp" runat="server"><asp:ListItem>10</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>30</asp:ListItem></asp:DropDownList><br />
<asp:ImageButton id="ImageButton1" runat="server" AlternateText="保存" />
<asp:Button id="Button1" runat="server" Text="确定" />
<asp:Button id="Button2" runat="server" Text="Button2" />
<asp:Button id="Button3" runat="server" Text="Button3" />
<asp:Button id="Button4" runat="server" Text="Button4" />
<asp:Label id="Label1" runat="server" /><br />
</form></body></html>
