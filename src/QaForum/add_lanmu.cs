/*
 * Admin form for lanmu rows (name, second name, keyword, description and a template type chosen in
 * cb_web_type), open only when shyhao is "seo". On a first load with a serial, disp_lm fills the
 * form from that row. ImageButton1_Click counts the rows first. At 18 or more it can still save an
 * edit but never adds. Below 18 it validates and then updates or adds through SiteDatabase.
 * ImageButton2_Click only reports how long the description is against a 250-character budget and
 * does not touch the table.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.Security ;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using Microsoft.VisualBasic;

using System;
using System.Data.OleDb;

namespace QaForum
{
	public class add_lanmu : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_lm_name;
		protected System.Web.UI.WebControls.TextBox tb_lme_name;
	
		protected System.Web.UI.WebControls.TextBox tb_keyword;
	protected System.Web.UI.WebControls.TextBox tb_description;
	protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.ImageButton ImageButton2;
		protected System.Web.UI.WebControls.DropDownList cb_web_type;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
	

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Testing for null before ToString sends a session without shyhao to login.aspx as
			// well.
			if (Session["shyhao"]==null||Session["shyhao"].ToString()!="seo") Response.Redirect ("login.aspx");
			// Filling only on the first request keeps the user's edits when a button posts back.
			if (!Page.IsPostBack&&Request.QueryString["serial"]!=null) disp_lm(int.Parse(Request.QueryString["serial"]));
			
		}

		/// <summary>
		/// Loads the lanmu row with this serial into the form, or shows Label1 with an error when
		/// none matches.
		/// </summary>
		private void disp_lm(int sserial)
		{
			SiteDatabase mysqlcon=new SiteDatabase();
			
			OleDbConnection myconn=new OleDbConnection (mysqlcon.sCon);
			string mystr="select * from lanmu where serial =@serial " ; 
			OleDbCommand mycomm=new OleDbCommand (mystr,myconn);
			myconn.Open ();
			mycomm.Parameters.Add("@serial",System.Data.OleDb.OleDbType .Integer);
			mycomm.Parameters["@serial"].Value =sserial;
			OleDbDataReader myread= mycomm.ExecuteReader ();
			if (myread.HasRows )
			{
				while (myread.Read())
				{
							tb_lm_name.Text=myread["lm_name"].ToString().Trim();
							tb_lme_name.Text=myread["lme_name"].ToString().Trim();
							
							tb_keyword.Text=myread["keyword"].ToString().Trim();
							tb_description.Text=myread["description"].ToString().Trim();
						
							// Selection is by item value, so the stored mb_type has to equal one
							// of cb_web_type's values for the list to show it.
							cb_web_type.SelectedValue=myread["mb_type"].ToString().Trim();;
					
				}
				
			}
			else
			{
				Label1.Visible =true;
				Label1.Text ="您的资料不存在,请重新输入你注册的准确帐号登录.";
			}
			myconn.Close();

		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ImageButton2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			SiteDatabase mysqlcon=new SiteDatabase();
			
//-------检查是否超过18个 -------------开始		
			OleDbConnection myconn=new OleDbConnection (mysqlcon.sCon);
			string mystr="select count(*) as num from lanmu  " ; 
			OleDbCommand mycomm=new OleDbCommand (mystr,myconn);
			myconn.Open ();
			OleDbDataReader myread= mycomm.ExecuteReader ();
			int snum;
				if (myread.HasRows )
			{
				while (myread.Read())
				{
					snum =int.Parse(myread["num"].ToString().Trim()) ;
					// At the cap an edit with a serial is still saved, then the alert is written
					// and the method returns. This skips the name checks and length limits used
					// below.
					if (snum>=18)
					{
						// update_lm takes the type third, while add_lm below takes it last. Both
						// pass the selected item's Text, not its Value.
						if (Request.QueryString["serial"]!=null)	mysqlcon.update_lm (int.Parse(Request.QueryString["serial"]),tb_lm_name.Text.Trim(),tb_lme_name.Text.Trim(),cb_web_type.SelectedItem .Text.Trim(),tb_keyword.Text.Trim(),tb_description.Text.Trim());	
						Response.Write ("<script>alert(\"您的版本已添加18个栏目,不可再加!只能够修改.\")</script>");
						myread.Close(); myconn.Close();
						return;
					}
				}
				
			}
			myconn.Close();
//-------检查是否超过18个 -------------结束		

			if (tb_lm_name.Text.Trim().Length<=0||tb_lme_name.Text.Trim().Length<=0)
				Response.Write ("<script>alert(\"请输入相关内容!\")</script>");
				else
					if (Request.QueryString["serial"]!=null )
					mysqlcon.update_lm (int.Parse(Request.QueryString["serial"]),tb_lm_name.Text.Trim(),tb_lme_name.Text.Trim(),cb_web_type.SelectedItem .Text.Trim(),tb_keyword.Text.Trim(),tb_description.Text.Trim());
					else if (tb_keyword.Text.Trim().Length>60||tb_description.Text.Trim().Length>125)
                          {
 							Response.Write ("<script>alert(\"关键字词不要超过60字符,描述不要超过250字符!\")</script>");
                          }
					else 
					{	mysqlcon.add_lm (tb_lm_name.Text.Trim(),tb_lme_name.Text.Trim(),tb_keyword.Text.Trim(),tb_description.Text.Trim(),cb_web_type.SelectedItem .Text.Trim());
  						Response.Write ("<script>alert(\"添加成功!\")</script>");
					}

		}

		/// <summary>
		/// Counts the description with SiteDatabase.text_len and reports the count with the room
		/// left out of 250. Example: a count of 240 gives scha 10 and shows 10 remaining; 260 gives
		/// -10, which is negated and shown as 10 over.
		/// </summary>
		private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			SiteDatabase mydb=new SiteDatabase() ;
			int scha;
			scha= 250-mydb.text_len (tb_description.Text.Trim());
			string str;
			

			// A count of exactly 250 makes scha 0, which falls into the over branch and reports 0
			// extra characters.
			if (scha>0)
			 str="已输入字符:"+mydb.text_len (tb_description.Text.ToString ().Trim()).ToString().Trim() + "个;还可输入字符:"+ scha.ToString ().Trim () + "个.";
			else
			{
			    scha=-scha;
			 str="已输入字符:"+mydb.text_len (tb_description.Text.ToString ().Trim()).ToString().Trim() + "个;多出字符:"+ scha.ToString ().Trim () + "个.";
			}

			Label2.Text =str;

		}



	}
}
