/*
 * Admin form for friendly links in the link table, open only when the session free flag is not "1"
 * and shyhao is "seo". On a first load with a serial, disp_link fills the name and URL boxes from
 * that row. On submit, ImageButton1_Click first refuses when the table already holds 116 rows. It
 * then requires both fields and rejects a name and URL pair that already exists. Finally it
 * updates the row named by serial or adds a new one.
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
	public class add_link : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_link_name;
		protected System.Web.UI.WebControls.TextBox tb_link_url;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
	

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect with only a URL ends the request, so the role check and form fill
			// run only when free is not "1".
			if (Session["free"].ToString()=="1") Response.Redirect ("login.aspx");
			else
			{
				if (Session["shyhao"].ToString()!="seo") Response.Redirect ("login.aspx");
				// Filling is skipped on postbacks so submitted edits are not replaced by the
				// stored values.
				if (!Page.IsPostBack&&Request.QueryString["serial"]!=null) disp_link(int.Parse(Request.QueryString["serial"]));
			}
			
		}

		/// <summary>
		/// Copies the link row with this serial into the two boxes, or shows Label1 with an error
		/// when none matches.
		/// </summary>
		private void disp_link(int sserial)
		{
			SiteDatabase mysqlcon=new SiteDatabase();
			
			OleDbConnection myconn=new OleDbConnection (mysqlcon.sCon);
			string mystr="select * from link where serial =@serial " ; 
			OleDbCommand mycomm=new OleDbCommand (mystr,myconn);
			myconn.Open ();
			mycomm.Parameters.Add("@serial",System.Data.OleDb.OleDbType .Integer);
			mycomm.Parameters["@serial"].Value =sserial;
			OleDbDataReader myread= mycomm.ExecuteReader ();
			if (myread.HasRows )
			{
					while (myread.Read())
							{
							tb_link_name.Text=myread["link_name"].ToString().Trim();
							tb_link_url.Text=myread["link_url"].ToString().Trim();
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
			
//-------检查是否超过116个 -------------开始		
			OleDbConnection myconn=new OleDbConnection (mysqlcon.sCon);
			// The count is checked before looking at the serial, so once 116 rows exist even edits
			// to existing links are refused.
			string mystr="select count(*) as num from link  " ; 
			OleDbCommand mycomm=new OleDbCommand (mystr,myconn);
			myconn.Open ();
			OleDbDataReader myread= mycomm.ExecuteReader ();
			int snum;
			if (myread.HasRows )
				{
				while (myread.Read())
					{
						snum =int.Parse(myread["num"].ToString().Trim()) ;
					// Example: 115 rows let the request continue, while 116 writes the alert,
					// closes the connection and returns.
					if (snum>=116)
					{
						Response.Write ("<script>alert(\"已添加116个友情链接.暂不能够加!\")</script>");
						myconn.Close();
						return;
					}
				}
				
			}
			myconn.Close();
//-------检查是否超过116个 -------------结束		
			string slink_name;
			string slink_url;
			slink_name=tb_link_name.Text.Trim();
			slink_url=tb_link_url.Text.Trim();


			// Both name and URL must be non-empty after trimming.
			if (tb_link_name.Text.Trim().Length<=0||tb_link_url.Text.Trim().Length<=0)
			Response.Write ("<script>alert(\"请输入相关内容!\")</script>");
				else
					{
					OleDbConnection myconn1=new OleDbConnection (mysqlcon.sCon);
					// The duplicate test needs both columns to match, so an existing name with a
					// new URL passes.
					string mystr1="select * from link where link_name = @slink_name and link_url = @slink_url  " ; 
					OleDbCommand mycomm1=new OleDbCommand (mystr1,myconn1);
					mycomm1.Parameters.Add("@slink_name",System.Data.OleDb.OleDbType .VarWChar);
					mycomm1.Parameters["@slink_name"].Value =slink_name;
					mycomm1.Parameters.Add("@slink_url",System.Data.OleDb.OleDbType .VarWChar);
					mycomm1.Parameters["@slink_url"].Value =slink_url;
					myconn1.Open ();
					OleDbDataReader myread1= mycomm1.ExecuteReader ();
					// The duplicate test also runs for edits, so resubmitting a row unchanged with
					// its serial gets the duplicate alert and nothing is written.
					if (myread1.HasRows ) Response.Write ("<script>alert(\"本资料已存在,请输入新的内容!\")</script>");
					else 
					{
						// With a serial the row is updated, otherwise one is added; both paths
						// show the same success alert.
						if (Request.QueryString["serial"]!=null) mysqlcon.update_link (int.Parse(Request.QueryString["serial"]),tb_link_name.Text.Trim(),tb_link_url.Text.Trim());
						else mysqlcon.add_link (tb_link_name.Text.Trim(),tb_link_url.Text.Trim());
  						Response.Write ("<script>alert(\"添加成功!\")</script>");
					}


					myconn1.Close();

			}
		}



	}
}
