/*
 * Lets a session-checked user create or edit one row of the mail_list table through three text
 * boxes. Page_Load sends sessions with "free" equal to "1", or with "shyhao" not equal to "seo",
 * to login.aspx. On the first request it fills the boxes from the row named by the "serial" query
 * value. The image button saves the boxes. The same "serial" value decides whether the row is
 * updated or a new row is added.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.OleDb;

namespace QaForum
{
	public class add_maillist : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_mail_type;
		protected System.Web.UI.WebControls.TextBox tb_mail_name;
		protected System.Web.UI.WebControls.TextBox tb_mail_code;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Convert.ToString(Session["free"])=="1")
				Response.Redirect("login.aspx");
			else
			{
				if(Convert.ToString(Session["shyhao"])!="seo")
					Response.Redirect("login.aspx");
				// Loading only on the first request keeps the user's edits from being overwritten
				// by database values on postback; a non-numeric serial makes int.Parse throw.
				if (!Page.IsPostBack && Request.QueryString["serial"]!=null)
					disp_mail(int.Parse(Request.QueryString["serial"]));
			}
		}

		private void disp_mail(int sserial)
		{
			SiteDatabase mydata =new SiteDatabase();
			OleDbConnection myConnection=new OleDbConnection(mydata.sCon);
			string mySelect="select * from mail_list where serial =@serial ";
			OleDbCommand myCommand = new OleDbCommand(mySelect,myConnection);
			myConnection.Open();
			myCommand.Parameters.Add("@serial",OleDbType.Integer);
			myCommand.Parameters["@serial"].Value=sserial;
			OleDbDataReader myReader=myCommand.ExecuteReader(); 
			if(myReader.HasRows)
			{
				// If several rows shared one serial, each pass overwrites the boxes, so the last
				// row read wins.
				while(myReader.Read())
				{
					tb_mail_name.Text=myReader["mail_name"].ToString().Trim();
					tb_mail_code.Text=myReader["mail_code"].ToString().Trim();					
					tb_mail_type.Text=myReader["mail_type"].ToString().Trim();
				}
			}
			else
			{
				Label1.Visible=true;
				this.Label1.Text="您的资料不存在,请重新输入你注册的准确帐号登录.";
			}
			myConnection.Close();
		}
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		private void InitializeComponent()
		{    
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			SiteDatabase mydata=new SiteDatabase();
			// Only the name is required; code and type may be saved empty.
			if(tb_mail_name.Text.Trim().Length<=0)
			{
				Response.Write("<script>alert(\"内容不能够为空!\")</script>");
			}
			else
			{
				// This reads the query string again rather than any stored state, so posting back
				// to the same URL keeps edit mode.
				if(Request.QueryString["serial"]!=null)               //更新数据库	
				{                    
					mydata.update_mail_list(int.Parse(Request.QueryString["serial"]),tb_mail_name.Text.Trim(),tb_mail_code.Text.Trim(),tb_mail_type.Text.Trim());
				}
				else
				{							
					mydata.add_mail(tb_mail_name.Text.Trim(),tb_mail_code.Text.Trim(),tb_mail_type.Text.Trim());
				}
				Response.Write("<script>alert(\"设置成功!\")</script>");
			}
		}
	}
}
