/*
 * Handles a member sign-up form. Page_Load resets the session key "shyhao" to "0" on every
 * request. Button2 only reports whether the typed id already exists in the member table. Button1
 * repeats that lookup and then checks the email, the check code, that both passwords match, the
 * password length and a non-empty QQ field, in that order, stopping at the first failure with a
 * script alert. Only when every check passes does it call add_uid, store the trimmed id under
 * "shyhao" and redirect to ../default.aspx.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace QaForum
{
	public class RegisterPage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox6;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox tb_uid;
		protected System.Web.UI.WebControls.TextBox PasswordTextBox;
		protected System.Web.UI.WebControls.TextBox ConfirmPasswordTextBox;
		protected System.Web.UI.WebControls.TextBox tb_mail;
		protected System.Web.UI.WebControls.TextBox tb_code;
		protected System.Web.UI.WebControls.TextBox QqTextBox;
		/// <summary>
		/// Holds the result of the most recent exesele lookup; both click handlers overwrite it.
		/// </summary>
		public bool UserExists;


		private void Page_Load(object sender, System.EventArgs e)
		{
			// There is no IsPostBack test, and Load fires before click handlers, so "shyhao" is
			// "0" whenever Button1_Click runs.
			Session.Add("shyhao","0");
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
			SiteDatabase db=new SiteDatabase();
			// Single quotes in the id are doubled so they stay inside the SQL literal, e.g. O'Neil
			// becomes O''Neil; the branches below treat true as an existing member.
			UserExists=db.exesele("select * from member where" +
				" hyhao ='"+ tb_uid.Text.Trim().Replace("'","''") +"'");

			if(UserExists==false)
			{
				Response.Write("<script>alert(\"用户不存在,可以注册!\")</script>");
			}else
			{
				Response.Write("<script>alert(\"用户存在,不可以注册!\")</script>");
				tb_uid.Text="";
			}

		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			SiteDatabase db=new SiteDatabase();
			UserExists=db.exesele("select * from member where" +
				" hyhao ='"+ tb_uid.Text.Trim().Replace("'","''") +"'");
			if(UserExists==true)
			{
				Response.Write("<script>alert(\"用户存在,不可以注册!\")</script>");
				tb_uid.Text="";
				return;
			}
			if(db.IsEmail(tb_mail.Text.Trim())==false)
			{
				Response.Write("<script>alert(\"请输入有效的邮箱!\")</script>");
				return;
			}

			// The null test must come first, since ToString on a missing CheckCode value would
			// throw; a missing value counts as a mismatch.
			if(Session["CheckCode"] == null || tb_code.Text.Trim() != Session["CheckCode"].ToString())
			{
				Response.Write("<script>alert(\"验证码出错!\")</script>");
				return;
			}
			if(PasswordTextBox.Text.Trim() != ConfirmPasswordTextBox.Text.Trim())
			{
				Response.Write("<script>alert(\"密码不一致,请重新输入!\")</script>");
				PasswordTextBox.Text="";
				ConfirmPasswordTextBox.Text="";
				return;
			}
			// Length is measured after trimming, so "ab " counts as 2 characters and is rejected,
			// while "abc" passes.
			if(PasswordTextBox.Text.Trim().Length <3 || PasswordTextBox.Text.Trim().Length >16)
			{
				Response.Write("<script>alert(\"密码的长度在3-16之间\")</script>");
				PasswordTextBox.Text="";
				return;
			}
			if(QqTextBox.Text.Trim()=="")
			{
				Response.Write("<script>alert(\"请输入QQ号.\")</script>");
				return;
			}

			// Every value is stored trimmed, together with the current server time.
			db.add_uid(tb_uid.Text.Trim().ToString(),PasswordTextBox.Text.Trim(),
				tb_mail.Text.Trim(),DateTime.Now,QqTextBox.Text.Trim());
			// Remove then Add replaces the "0" written by Page_Load with the new member id.
			Session.Remove("shyhao");
			Session.Add("shyhao",tb_uid.Text.Trim());
			Response.Redirect("../default.aspx");

		}






	}
}
