/*
 * An ASP.NET page for creating or editing one cj_item record, which holds a source URL plus start
 * and end marker strings for pulling text out of fetched HTML. Page_Load sends the user to
 * login.aspx unless the session passes its checks. On the first request it fills the category
 * dropdown from the lanmu table and, when a serial is in the query string, loads that record into
 * the form. Choosing a category copies its lme_name into tb_mulu. The save button validates the
 * form and then updates or inserts through SiteDatabase, and Button1 previews what the list
 * markers extract from the live page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace QaForum
{
	/// <summary>
	/// add_cj 的摘要说明。
	/// </summary>
	public class add_cj : System.Web.UI.Page
	{
	

		/// <summary>
		/// Holds the trimmed text of the category chosen in cb_xx_type, set only by
		/// cb_xx_type_SelectedIndexChanged; it is not saved between requests.
		/// </summary>
		public string  xx_type14="";
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_itemname;
		protected System.Web.UI.WebControls.TextBox tb_webname;
		protected System.Web.UI.WebControls.DropDownList cb_xx_type;
		protected System.Web.UI.WebControls.TextBox tb_mulu;
		protected System.Web.UI.WebControls.DropDownList cb_web_type;
		protected System.Web.UI.WebControls.TextBox tb_list_web;
		protected System.Web.UI.WebControls.TextBox tb_lsstring;
		protected System.Web.UI.WebControls.TextBox tb_lostring;
		protected System.Web.UI.WebControls.TextBox tb_listpagestr;
		protected System.Web.UI.WebControls.TextBox tb_hsstring;
		protected System.Web.UI.WebControls.TextBox tb_hostring;
		protected System.Web.UI.WebControls.TextBox tb_tsstring;
		protected System.Web.UI.WebControls.TextBox tb_tostring;
		protected System.Web.UI.WebControls.TextBox tb_csstring;
		protected System.Web.UI.WebControls.TextBox tb_costring;
		protected System.Web.UI.WebControls.TextBox tb_ksstring;
		protected System.Web.UI.WebControls.TextBox tb_kostring;
		protected System.Web.UI.WebControls.TextBox tb_descstring;
		protected System.Web.UI.WebControls.TextBox tb_descostring;
		protected System.Web.UI.WebControls.TextBox tb_hyhao;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.Button Button5;
		protected System.Web.UI.WebControls.Button Button6;
	

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect(string) ends the current response by default, so nothing below a
			// redirect runs for that request.
			if(Session["free"].ToString()=="1") Response.Redirect("login.aspx");
			else
			{


				if(Session["free"].ToString()=="1") Response.Redirect("login.aspx");
				else
				{	  
					if(Session["free"].ToString()=="1") Response.Redirect("login.aspx");
					else
					{
						// Only a session whose shyhao is "seo" gets past this check.
						if(Session["shyhao"].ToString()!="seo") Response.Redirect("login.aspx");
						// This runs on every request, postbacks included, so the item name box is
						// editable whenever a serial is present.
						if(Request.QueryString["serial"]!=null) tb_itemname.ReadOnly=false;
						// Loading only on the first request keeps the user's postback edits from
						// being overwritten and keeps list_lm from appending the categories a
						// second time to a list that view state already restored.
						if(!this.IsPostBack)
						{
							list_lm();
							// int.Parse throws on a non-numeric serial. list_lm must run first
							// because disp_xm selects a category by value.
							if(Request.QueryString["serial"]!=null)  disp_xm(int.Parse(Request.QueryString["serial"]));
						}
						


					}				
									  
					
				}				
			}



		}
		#region 读取列表添加到dropdownlist


		#region 读取栏目类型
		/// <summary>
		/// Fills cb_xx_type with every lm_name in lanmu. The query has no ORDER BY, so the item
		/// order is whatever the provider returns.
		/// </summary>
		private void list_lm()
		{
			QaForum.SiteDatabase dl=new QaForum.SiteDatabase();			
			System.Data.OleDb.OleDbConnection myconn=new System.Data.OleDb.OleDbConnection(dl.sCon);

			string mystr="select * from lanmu ";
			System.Data.OleDb.OleDbCommand mycmd=new System.Data.OleDb.OleDbCommand(mystr,myconn);
			myconn.Open();
			System.Data.OleDb.OleDbDataReader myrd;
			myrd=mycmd.ExecuteReader();	
			if(myrd.HasRows)
			{

				while(myrd.Read())
				{
					// Items.Add(string) sets both Text and Value to the name, which lets disp_xm
					// select a category by its stored name.
					this.cb_xx_type.Items.Add(myrd["lm_name"].ToString().Trim());
				}
			}
			myrd.Close();
			myconn.Close();
		}
		#endregion


		/// <summary>
		/// Looks up the chosen category and copies its lme_name into tb_mulu; if no row matches,
		/// tb_mulu keeps its old text.
		/// </summary>
		private void cb_xx_type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			QaForum.SiteDatabase dl=new QaForum.SiteDatabase();
			
			xx_type14=cb_xx_type.SelectedItem.Text.Trim();
			
			System.Data.OleDb.OleDbConnection myconn=new System.Data.OleDb.OleDbConnection(dl.sCon);

			string mystr="select lm_name,lme_name from lanmu where lm_name =@lm_name ";
			System.Data.OleDb.OleDbCommand mycmd=new System.Data.OleDb.OleDbCommand(mystr,myconn);
			myconn.Open();
			// OleDb binds parameters by position, not by name, so the order of Add calls must
			// follow the order of placeholders in the SQL.
			mycmd.Parameters.Add("@lm_name",System.Data.OleDb.OleDbType.VarWChar);
			mycmd.Parameters["@lm_name"].Value=xx_type14;
			System.Data.OleDb.OleDbDataReader myrd;
			myrd=mycmd.ExecuteReader();	
			if(myrd.HasRows)
			{
				
				while(myrd.Read())
				{
					// If several rows share the name, the loop leaves the last row's lme_name in
					// the box.
					tb_mulu.Text=myrd["lme_name"].ToString().Trim();

				}
			}
			myrd.Close();
			myconn.Close();


		}

		// 显示对应的采集项目
		private void disp_xm(int sserial)
		{
			
			// Fills every form field from the cj_item row whose serial matches, or shows Label1
			// when there is no such row.
			QaForum.SiteDatabase dl=new QaForum.SiteDatabase();
			System.Data.OleDb.OleDbConnection myconn=new System.Data.OleDb.OleDbConnection(dl.sCon);

			string mystr="select * from cj_item where serial =@serial ";
			System.Data.OleDb.OleDbCommand mycmd=new System.Data.OleDb.OleDbCommand(mystr,myconn);
			myconn.Open();
			mycmd.Parameters.Add("@serial",System.Data.OleDb.OleDbType.Integer);
			mycmd.Parameters["@serial"].Value=sserial ;
 
			System.Data.OleDb.OleDbDataReader myrd;
			myrd=mycmd.ExecuteReader();	
			if(myrd.HasRows)
			{
				
				while(myrd.Read())
				{
					tb_itemname.Text=myrd["itemname"].ToString().Trim();
					tb_webname.Text=myrd["webname"].ToString().Trim();
					// Setting SelectedValue to text that is not among the loaded items throws, so
					// the stored xx_type must equal an lm_name that list_lm added.
					cb_xx_type.SelectedValue=myrd["xx_type"].ToString().Trim();
					cb_web_type.SelectedValue=myrd["mb_type"].ToString().Trim();
					tb_list_web.Text=myrd["list_web"].ToString().Trim();
					tb_lsstring.Text=myrd["lsstring"].ToString().Trim();
					tb_lostring.Text=myrd["lostring"].ToString().Trim();
					string strmulu=myrd["mulu"].ToString().Trim();
					tb_mulu.Text=strmulu  ;
					tb_listpagestr.Text=myrd["listpagestr"].ToString().Trim();
					tb_hsstring.Text=myrd["hsstring"].ToString().Trim();
					tb_hostring.Text=myrd["hostring"].ToString().Trim();
					tb_tsstring.Text=myrd["tsstring"].ToString().Trim();
					tb_tostring.Text=myrd["tostring"].ToString().Trim();
					tb_csstring.Text=myrd["csstring"].ToString().Trim();
					tb_costring.Text=myrd["costring"].ToString().Trim();
					tb_ksstring.Text=myrd["ksstring"].ToString().Trim();
					tb_kostring.Text=myrd["koString"].ToString().Trim();
					tb_descstring.Text=myrd["descstring"].ToString().Trim();
					tb_descostring.Text=myrd["descostring"].ToString().Trim();
					tb_hyhao.Text=myrd["hyhao"].ToString().Trim();
					


				}
			}
			else
			{
				//我的资料不存在, ;

				Label1.Visible=true;
				// Shown only when no cj_item row has the requested serial; the form fields stay
				// empty.
				Label1.Text="您的资料不存在,请重新输入你注册的准确帐号登录.";

			
			}
			myconn.Close();
		}

		#endregion

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent attaches the event handlers, Page_Load included, before
			// base.OnInit raises Init, so each handler is in place before its event fires.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			
			this.cb_xx_type.SelectedIndexChanged+= new System.EventHandler(this.cb_xx_type_SelectedIndexChanged);
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Button1.Click +=new EventHandler(Button1_Click);
			this.Button2.Click+=new EventHandler(Button2_Click);
			this.Button3.Click+=new EventHandler(Button3_Click);
			this.Button4.Click+=new EventHandler(Button4_Click);
			this.Button5.Click+=new EventHandler(Button5_Click);
			this.Button6.Click+=new EventHandler(Button6_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		
		}
		#endregion

		/// <summary>
		/// Saves the form. The length limits come first, then five required fields, and the
		/// query-string serial decides between update and insert.
		/// </summary>
		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e) // 保存按钮
		{
			// Item names of 30 or more characters are refused: a 29-character name passes, a
			// 30-character one gets the alert.
			if(tb_itemname.Text.Length <0 || tb_itemname.Text.Length >=30) Response.Write("<script>alert(\"项目不能够超过60个汉字!\")</script>");
			else if(tb_webname.Text.Length ==0)  Response.Write("<script>alert(\"请输入采集网址!\")</script>");			
			else
			{
				QaForum.SiteDatabase dl=new  QaForum.SiteDatabase();
		
				string tmpstr=tb_itemname.Text.Trim();


		


				// Item name, list URL, both list markers and tb_mulu must be non-blank after
				// trimming; the other marker fields may be empty.
				if(tmpstr != "" && tb_list_web.Text.Trim() != "" && tb_lsstring.Text.Trim() !="" && tb_lostring.Text.Trim() !="" && tb_mulu.Text.Trim() !="")
				{
					// Both calls take the same arguments, with the literal 0 and false, the
					// current time and the session's shyhao; only update_cj_item also gets the
					// serial, as its last argument.
					if(Request.QueryString["serial"]!=null)	dl.update_cj_item(Session["shyhao"].ToString() ,cb_xx_type.SelectedItem.Text.Trim(),tb_lostring.Text.Trim(), tb_itemname.Text.Trim(),  tb_webname.Text.Trim(),tb_list_web.Text.Trim(), tb_lsstring.Text.Trim(), tb_listpagestr.Text.Trim(), tb_hsstring.Text.Trim(),0,tb_hostring.Text.Trim(),tb_tsstring.Text.Trim(), DateTime.Now,tb_mulu.Text.Trim(),cb_web_type.SelectedItem.Text.Trim(),tb_tostring.Text.Trim(),tb_csstring.Text.Trim(),tb_costring.Text.Trim(),tb_ksstring.Text.Trim(),tb_kostring.Text.Trim(),tb_descstring.Text.Trim(),tb_descostring.Text.Trim(),false,int.Parse(Request.QueryString["serial"]));
					else   dl.edit_cj_item(Session["shyhao"].ToString() ,cb_xx_type.SelectedItem.Text.Trim(),tb_lostring.Text.Trim(), tb_itemname.Text.Trim(),  tb_webname.Text.Trim(),tb_list_web.Text.Trim(), tb_lsstring.Text.Trim(), tb_listpagestr.Text.Trim(), tb_hsstring.Text.Trim(),0,tb_hostring.Text.Trim(),tb_tsstring.Text.Trim(), DateTime.Now,tb_mulu.Text.Trim(),cb_web_type.SelectedItem.Text.Trim(),tb_tostring.Text.Trim(),tb_csstring.Text.Trim(),tb_costring.Text.Trim(),tb_ksstring.Text.Trim(),tb_kostring.Text.Trim(),tb_descstring.Text.Trim(),tb_descostring.Text.Trim(),false);
				}				
				else
				{				
					Response.Write("<script>alert(\"请按完整输入各项信息!\")</script>");
					// Returning here skips the completion alert below.
					return;
				}	
			
				// Reached after either the update or the insert call returns.
				Response.Write("<script>alert(\"编辑/修改完毕!请执行刷新信息!!!\")</script>");
			}
		}
		
		/// <summary>
		/// Encodes the text as UTF-8, converts those bytes to GB2312 and decodes them back with
		/// GB2312. Characters GB2312 cannot represent come back as the encoding's fallback
		/// character, and all other text comes back unchanged.
		/// </summary>
		private string   togb2312(string   utf8_str) 
		{ 
			string   _str   =  utf8_str; 
			string   temp   =   string.Empty; 
			System.Text.Encoding   UTF8   =   System.Text.Encoding.UTF8; 
			System.Text.Encoding   GB2312   =   System.Text.Encoding.GetEncoding( "gb2312"); 
           
			byte[]   UTF8bytes   =   UTF8.GetBytes(_str); 
			byte[]   GB2312bytes   =   System.Text.Encoding.Convert(UTF8,GB2312,UTF8bytes); 
			char[]   GB2312chars   =   new   char[GB2312.GetCharCount(GB2312bytes,0,GB2312bytes.Length)]; 
			GB2312.GetChars(GB2312bytes,0,GB2312bytes.Length,GB2312chars,0); 
			temp   =   new   string(GB2312chars); 
			return   temp; 
		} 
		
		/// <summary>
		/// Fetches the list URL, shows the raw HTML in tb_hsstring, and puts the text between the
		/// start and end list markers into tb_listpagestr.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e) // 节点获取列表内容
		{
			QaForum.SiteDatabase dl=new  QaForum.SiteDatabase();
			string lsstr=tb_lsstring.Text.Trim();
			string lostr=tb_lostring.Text.Trim();
			string getwzstr=dl.Gethtm(tb_list_web.Text.Trim());
		     tb_hsstring.Text=getwzstr;
			// The raw HTML is already shown before this check, so blank markers still give a
			// full-page preview.
			if(lsstr=="" || lostr=="") return;
			// Each marker becomes one character so that the cut below uses single-character
			// offsets. For "a<ul>x</ul>b" with markers "<ul>" and "</ul>", this gives "aФxЭb": Ф
			// is at 1, Э at 3, and Substring(2, 1) is "x".
			getwzstr=getwzstr.Replace(lsstr,"Ф");
			getwzstr=getwzstr.Replace(lostr,"Э");
		
			// Exits when the start marker is missing, the end marker is missing (IndexOf gives
			// -1), or the end marker does not come after the start marker.
			if(getwzstr.IndexOf("Ф")<0 || getwzstr.IndexOf("Э")<=getwzstr.IndexOf("Ф")) return;
			tb_listpagestr.Text=getwzstr.Substring(getwzstr.IndexOf("Ф")+1,getwzstr.IndexOf("Э")-getwzstr.IndexOf("Ф")-1);
			
		}

	
	
		/// <summary>
		/// A click here posts back, and Page_Load repeats its session checks but reloads nothing
		/// because IsPostBack is true.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
		
		}
		
		private void Button3_Click(object sender, System.EventArgs e)
		{
		
		}
		
		private void Button4_Click(object sender, System.EventArgs e)
		{
		
		}
		
		private void Button5_Click(object sender, System.EventArgs e)
		{
		
		}
		
		private void Button6_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
