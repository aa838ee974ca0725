<%@ Page Language="C#" AutoEventWireup="false" Inherits="QaForum.add_cj_item" %>
<html><head><meta charset="utf-8" /><title>采集项目</title></head><body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>采集项目</h3>
tb_itemname <asp:TextBox id="tb_itemname" runat="server" /><br />
tb_webname <asp:TextBox id="tb_webname" runat="server" /><br />
cb_xx_type <asp:DropDownList id="cb_xx_type" runat="server" AutoPostBack="true"></asp:DropDownList><br />
tb_mulu <asp:TextBox id="tb_mulu" runat="server" /><br />
cb_web_type <asp:DropDownList id="cb_web_type" runat="server"><asp:ListItem>目录模板</asp:ListItem><asp:ListItem>文章模板</asp:ListItem></asp:DropDownList><br />
tb_list_web <asp:TextBox id="tb_list_web" runat="server" /><br />
tb_lsstring <asp:TextBox id="tb_lsstring" runat="server" /><br />
tb_lostring <asp:TextBox id="tb_lostring" runat="server" /><br />
tb_listpagestr <asp:TextBox id="tb_listpagestr" runat="server" /><br />
tb_tsstring <asp:TextBox id="tb_tsstring" runat="server" /><br />
tb_tostring <asp:TextBox id="tb_tostring" runat="server" /><br />
tb_csstring <asp:TextBox id="tb_csstring" runat="server" /><br />
tb_costring <asp:TextBox id="tb_costring" runat="server" /><br />
tb_ksstring <asp:TextBox id="tb_ksstring" runat="server" /><br />
tb_kostring <asp:TextBox id="tb_kostring" runat="server" /><br />
tb_descstring <asp:TextBox id="tb_descstring" runat="server" /><br />
tb_descostring <asp:TextBox id="tb_descostring" runat="server" /><br />
tb_list <asp:TextBox id="tb_list" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /><br />
AccountBox <asp:TextBox id="AccountBox" runat="server" /><br />
关键词 <asp:TextBox id="tb_find_key" runat="server" /><br />
tb_start <asp:TextBox id="tb_start" runat="server" /><br />
tb_end <asp:TextBox id="tb_end" runat="server" /><br />
UrlSuffixBox <asp:TextBox id="UrlSuffixBox" runat="server" /><br />
<asp:CheckBox id="ck_one" runat="server" Text="ck_one" /><br />
cb_zf_type <asp:DropDownList id="cb_zf_type" runat="server"><asp:ListItem>Default</asp:ListItem><asp:ListItem>UTF-8</asp:ListItem></asp:DropDownList><br />
<asp:Button id="Button1" runat="server" Text="确定" />
<asp:Button id="Button2" runat="server" Text="Button2" />
<asp:ImageButton id="ImageButton1" runat="server" AlternateText="保存" />
<asp:Button id="Button3" runat="server" Text="Button3" />
<asp:Button id="Button4" runat="server" Text="Button4" />
<asp:Button id="Button5" runat="server" Text="Button5" />
<asp:Button id="Button6" runat="server" Text="Button6" />
<asp:Button id="Button7" runat="server" Text="Button7" />
<asp:Label id="Label1" runat="server" /><br />
</form></body></html>
