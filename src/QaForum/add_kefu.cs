/*
 * Admin form for adding or editing one row of the kefu table, reachable only when the session free
 * flag is not "1" and shyhao equals "seo". The serial query-string value picks the mode in both
 * request paths. On a first load with a serial, disp_kefu fills the name, QQ and type boxes from
 * that row. On submit, ImageButton1_Click sends the trimmed box values to SiteDatabase.update_kefu
 * when a serial is present, and to add_kefu when it is not.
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
	public class add_kefu : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_kf_type;
		protected System.Web.UI.WebControls.TextBox tb_kf_name;
		protected System.Web.UI.WebControls.TextBox tb_kf_qq;
	
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
	

		private void Page_Load(object sender, System.EventArgs e)
		{
					// Response.Redirect with only a URL ends the request, so the role check and
					// form fill run only when free is not "1".
					if (Session["free"].ToString()=="1") Response.Redirect ("login.aspx");
			else
			{


			if (Session["shyhao"].ToString()!="seo") Response.Redirect ("login.aspx");
			// Filling only when the request is not a postback keeps the user's edits from being
			// overwritten by the stored row on submit; int.Parse throws if serial is not numeric.
			if (!Page.IsPostBack&&Request.QueryString["serial"]!=null) disp_kefu(int.Parse(Request.QueryString["serial"]));
			}
			
		}

		/// <summary>
		/// Reads the kefu row with the given serial into the three boxes; when no row matches,
		/// Label1 is made visible with an error text instead.
		/// </summary>
		private void disp_kefu(int sserial)
		{
			SiteDatabase mysqlcon=new SiteDatabase();
			
			OleDbConnection myconn=new OleDbConnection (mysqlcon.sCon);
			string mystr="select * from kefu where serial =@serial " ; 
			OleDbCommand mycomm=new OleDbCommand (mystr,myconn);
			myconn.Open ();
			mycomm.Parameters.Add("@serial",System.Data.OleDb.OleDbType .Integer);
			mycomm.Parameters["@serial"].Value =sserial;
			OleDbDataReader myread= mycomm.ExecuteReader ();
			if (myread.HasRows )
			{
							// Each row read overwrites the boxes, so if several rows shared a
							// serial the last one read would be shown.
							while (myread.Read())
							{
						tb_kf_name.Text=myread["kf_name"].ToString().Trim();
						tb_kf_qq.Text=myread["kf_qq"].ToString().Trim();
							tb_kf_type.Text=myread["kf_type"].ToString().Trim();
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
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			SiteDatabase mysqlcon=new SiteDatabase();
		
			// Only the name is required; an empty QQ or type is stored as an empty string.
			if (tb_kf_name.Text.Trim().Length<=0) Response.Write ("<script>alert(\"客服不能够为空!\")</script>");

			else 
				{
				// With a serial the existing row is updated in place, otherwise a new row is
				// added; the same success alert is written in both cases.
				if (Request.QueryString["serial"]!=null)mysqlcon.update_kefu (int.Parse(Request.QueryString["serial"]),tb_kf_name.Text.Trim(),tb_kf_qq.Text.Trim(),tb_kf_type.Text.Trim()); 
				else mysqlcon.add_kefu  (tb_kf_name.Text.Trim(),tb_kf_qq.Text.Trim(),tb_kf_type.Text.Trim()); 
					
				Response.Write ("<script>alert(\"设置成功!\")</script>");
				}

		}



	}
}
