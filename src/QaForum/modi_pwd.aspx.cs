/*
 * Password-change page open only to the "seo" session. Button1_Click reads member rows whose hyhao
 * equals tb_uid and compares each stored pwd with the old password. When the two new entries also
 * match, it calls chg_pwd, sets Session shyhao to "0" and redirects to the login page.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace QaForum
{
	/// <summary>
	/// modi_pwd 的摘要说明。
	/// </summary>
	public class modi_pwd : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox tb_uid;
		protected System.Web.UI.WebControls.TextBox OldPasswordTextBox;
		protected System.Web.UI.WebControls.TextBox NewPasswordTextBox;
		protected System.Web.UI.WebControls.TextBox ConfirmPasswordTextBox;
		protected System.Web.UI.WebControls.Button Button1;

		/// <summary>
		/// The null check runs first, so a missing session key leads to a redirect instead of an
		/// exception.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["shyhao"] == null || Session["shyhao"].ToString() != "seo")
				Response.Redirect("login.aspx");		
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			SiteDatabase function = new SiteDatabase();
			string temp="";
				temp =OldPasswordTextBox.Text.Trim() ;

			System.Data.OleDb.OleDbConnection conn =new System.Data.OleDb.OleDbConnection(function.sCon);//Conn 创建对象
			string sql="select pwd,hyhao from member where hyhao = ?" ;
			System.Data.OleDb.OleDbCommand mycom=new System.Data.OleDb.OleDbCommand(sql,conn);
			mycom.Parameters.Add(new System.Data.OleDb.OleDbParameter("hyhao", tb_uid.Text.Trim()));
			conn.Open();
			System.Data.OleDb.OleDbDataReader myread=null;
			try
			{
			myread=mycom.ExecuteReader();
			if(myread.HasRows )
				while (myread.Read())
				{
					// Both sides are trimmed before comparing. The first row whose pwd differs
					// shows an error and returns, so later rows with the same hyhao are never
					// checked.
					if(myread["pwd"].ToString().Trim() == temp)
					{
						string temp1 ="";
						temp1 =NewPasswordTextBox.Text.Trim() ;
						if(NewPasswordTextBox.Text.Trim() == ConfirmPasswordTextBox.Text.Trim() )
						{
							function.chg_pwd(tb_uid.Text.Trim(),temp1);
								Response.Write("<script>alert(\"修改成功!\")</script>");
							Session["shyhao"] = "0";
							// Redirect ends the response by throwing ThreadAbortException, so code
							// after it does not run, but the finally block still closes the reader
							// and connection.
							Response.Redirect("login.aspx") ;
						}
						else
						{
							Response.Write("<script>alert(\"两次不密码不一样,请重新输入!\")</script>");
						}
					}
					else
					{
						Response.Write("<script>alert(\"密码或用户名出错!\")</script>");
						return ;
					}
				}
			else
				Response.Write("<script>alert(\"密码或用户名出错!!\")</script>");
			}
			finally
			{
				// Runs on every path, including the error return and the redirect; it closes the
				// reader before its connection.
				if(myread != null)
					myread.Close();
				conn.Close();
			}
		}
	}
}
