/*
 * Admin form for traffic-statistics entries in the liuliang table, each a type name plus a code
 * text. It is open only when the session free flag is not "1" and shyhao is "seo". On a first load
 * with a serial, disp_liuliang fills both boxes from that row. On submit, ImageButton1_Click caps
 * the table at 3 rows. Below the cap it checks for an identical type and code pair, then updates
 * when a serial is present or adds when it is not.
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
	public class add_liuliang : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_liuliang_type;
		protected System.Web.UI.WebControls.TextBox tb_liuliang_code;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
	
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect with only a URL ends the request, so the later checks run only
			// when free is not "1".
			if (Session["free"].ToString()=="1") Response.Redirect ("login.aspx");
			else
			{


			// Convert.ToString turns a missing session value into an empty string, which also
			// fails the comparison and redirects.
			if (Convert.ToString(Session["shyhao"])!="seo") Response.Redirect ("login.aspx");
			if (!Page.IsPostBack&&Request.QueryString["serial"]!=null) disp_liuliang(int.Parse(Request.QueryString["serial"]));
			}
			
		}

		/// <summary>
		/// Loads the liuliang row with this serial into the type and code boxes, or shows Label1
		/// with an error when none matches.
		/// </summary>
		private void disp_liuliang(int sserial)
		{
			SiteDatabase mysqlcon=new SiteDatabase();
			
			OleDbConnection myconn=new OleDbConnection (mysqlcon.sCon);
			string mystr="select * from liuliang where serial =@serial " ; 
			OleDbCommand mycomm=new OleDbCommand (mystr,myconn);
			myconn.Open ();
			mycomm.Parameters.Add("@serial",System.Data.OleDb.OleDbType .Integer);
			mycomm.Parameters["@serial"].Value =sserial;
			OleDbDataReader myread= mycomm.ExecuteReader ();
			if (myread.HasRows )
			{
							while (myread.Read())
							{ 
						tb_liuliang_type.Text=myread["liuliang_type"].ToString().Trim();
						tb_liuliang_code.Text=myread["liuliang_code"].ToString().Trim();
							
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
			
//-------检查是否超过3个 -------------开始		
			OleDbConnection myconn=new OleDbConnection (mysqlcon.sCon);
			string mystr="select count(*) as num from liuliang  " ; 
			OleDbCommand mycomm=new OleDbCommand (mystr,myconn);
			myconn.Open ();
			OleDbDataReader myread= mycomm.ExecuteReader ();
			int snum;
				if (myread.HasRows )
			{
				while (myread.Read())
				{
					snum =int.Parse(myread["num"].ToString().Trim()) ;
					// At 3 or more rows an edit with a serial is still saved before the alert and
					// return. A new entry is never added, and the empty-field check is skipped
					// here.
					if (snum>=3)
					{
                          if (Request.QueryString["serial"]!=null)	mysqlcon.update_liuliang (int.Parse(Request.QueryString["serial"]),tb_liuliang_type.Text.Trim(),tb_liuliang_code.Text.Trim());	
						Response.Write ("<script>alert(\"已添加3个流量统计.暂不能够加!只能够修改.\")</script>");
						myconn.Close();
						return;
					}
				}
				
			}
			myconn.Close();
//-------检查是否超过3个 -------------结束		

			string stype;
			string scode;
			stype=tb_liuliang_type.Text.Trim();
			scode=tb_liuliang_code.Text.Trim();


			// Below the cap, both type and code must be non-empty after trimming.
			if (tb_liuliang_type.Text.Trim().Length<=0||tb_liuliang_code.Text.Trim().Length<=0)
			Response.Write ("<script>alert(\"请输入相关内容!\")</script>");
			else
			{
			OleDbConnection myconn1=new OleDbConnection (mysqlcon.sCon);
			string mystr1="select * from liuliang where liuliang_type = @stype and liuliang_code = @scode  " ; 
			OleDbCommand mycomm1=new OleDbCommand (mystr1,myconn1);
			mycomm1.Parameters.Add("@stype",System.Data.OleDb.OleDbType .VarWChar);
			mycomm1.Parameters["@stype"].Value =stype;
			// The code goes in as LongVarWChar so long text can be compared, while the type uses
			// VarWChar.
			mycomm1.Parameters.Add("@scode",System.Data.OleDb.OleDbType .LongVarWChar);
			mycomm1.Parameters["@scode"].Value =scode;
				myconn1.Open ();
			OleDbDataReader myread1= mycomm1.ExecuteReader ();
			// Outcomes: any request with a serial updates that row whether or not a duplicate
			// exists, and writes no alert. Without a serial, a new row is added with a success
			// alert only when no identical pair exists. A duplicate without a serial does nothing
			// and shows no message.
			if (myread1.HasRows )
				{
					if (Request.QueryString["serial"]!=null) mysqlcon.update_liuliang (int.Parse(Request.QueryString["serial"]),tb_liuliang_type.Text.Trim(),tb_liuliang_code.Text.Trim());
				}
			else if (Request.QueryString["serial"]!=null)
				{
					mysqlcon.update_liuliang (int.Parse(Request.QueryString["serial"]),tb_liuliang_type.Text.Trim(),tb_liuliang_code.Text.Trim());
				}
			else 
				{
  					mysqlcon.add_liuliang (tb_liuliang_type.Text.Trim(),tb_liuliang_code.Text.Trim());
  					Response.Write ("<script>alert(\"添加成功!\")</script>");
				}


			myconn1.Close();

			}

		}

	
	
	}
}
