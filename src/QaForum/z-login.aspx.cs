using System;
using System.Data.OleDb;
using System.Web.UI.WebControls;

namespace QaForum
{
	/// <summary>
	/// z-login: the member login that the forum pages redirect to; a member's id and password log him in (Session["shyhao"]).
	/// </summary>
	public class z_login : System.Web.UI.Page
	{
		protected TextBox tb_uid;
		protected TextBox tb_pwd;
		protected Button Button1;

		override protected void OnInit(EventArgs e)
		{
			this.Button1.Click += new EventHandler(this.Button1_Click);
			base.OnInit(e);
		}

		// who may log in here, and where he goes then
		protected virtual bool Allowed(string hyhao) { return true; }
		protected virtual string Home { get { return "../default.aspx"; } }

		private void Button1_Click(object sender, EventArgs e)
		{
			SiteDatabase db = new SiteDatabase();
			string hyhao = tb_uid.Text.Trim();
			OleDbConnection conn = new OleDbConnection(db.sCon);
			OleDbCommand cmd = new OleDbCommand("select pwd from member where hyhao = ?", conn);
			cmd.Parameters.AddWithValue("?", hyhao);
			conn.Open();
			object pwd = cmd.ExecuteScalar();
			conn.Close();
			if (pwd == null || pwd.ToString().Trim() != tb_pwd.Text.Trim() || !Allowed(hyhao))
			{
				Response.Write("<script>alert(\"会员号或密码出错!\")</script>");
				return;
			}
			Session["shyhao"] = hyhao;
			Response.Redirect(Home);
		}
	}
}
