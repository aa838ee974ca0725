/*
 * Admin edit page for one row of the quest table, picked by the "num" query value. Page_Load
 * checks the session and, on first load only, fills the title box and the FCKeditor body. Button2
 * cleans the body and links keywords into it, but only back into the editor. ImageButton1 then
 * saves the editor body for the same num.
 */
using System;
using System.Drawing.Imaging;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

namespace QaForum
{
	public class edit_quest : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_xx_title;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Button Button2;
		protected FredCK.FCKeditorV2.FCKeditor tb_xx_cont;


		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		/// <summary>
		/// A missing session value converts to an empty string, so it fails the "seo" check and
		/// redirects. Loading only when not a postback keeps the user's edits from being replaced
		/// by the stored row. int.Parse throws on a non-numeric num.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Convert.ToString(Session["free"]) == "1")
				Response.Redirect("login.aspx");
			else if(Convert.ToString(Session["shyhao"])!="seo")
				Response.Redirect("login.aspx");
			else if(Page.IsPostBack == false)
				if(Request.QueryString["num"] != null)
					disp_xm(int.Parse(Request.QueryString["num"]));
		}

		private void disp_xm(int  snum)
		{

			SiteDatabase qyssdb1 = new SiteDatabase();
			OleDbConnection objConnect = new OleDbConnection(qyssdb1.sCon);
			string sSelect = "select * from quest where num =@num ";
			OleDbCommand objCommand = new OleDbCommand(sSelect,objConnect);

			objConnect.Open();
			try
			{
			objCommand.Parameters.Add("@num",OleDbType.Integer);
			objCommand.Parameters["@num"].Value = snum;

			OleDbDataReader objReader = objCommand.ExecuteReader();
			// If several rows match, each one overwrites the fields and the last row wins. With no
			// row, only the label is shown.
			if(objReader.HasRows)            
				while(objReader.Read())
				{
					tb_xx_title.Text = objReader["title"].ToString().Trim();
					tb_xx_cont.Value = objReader["cont"].ToString().Trim();
				}
			else
			{
				Label1.Visible = true;
				Label1.Text = "您的资料不存在,请重新输入你注册的准确帐号登录.";
			}
			}
			finally
			{
			objConnect.Close();
			}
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
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
			SiteDatabase qyssdb1 = new SiteDatabase();

			string sContent="";
			string key2 = "";
			string url = "";
			
			sContent = tb_xx_cont.Value.Trim();
			sContent = sContent.Replace("<br />","\u0001");
			sContent = sContent.Replace("<br>","\u0002");
			sContent = sContent.Replace("</p>","\u0003");
			sContent = sContent.Replace("<p>","\u0004");

			sContent = sContent.Replace("<img","\u0005");
			sContent = sContent.Replace("<a","\u0006");
			sContent = sContent.Replace("src","\u0007");
			sContent = sContent.Replace("</a>","\u0008");

			sContent = sContent.Replace("<form","\u000E");
			sContent = sContent.Replace("</form>","\u000F");
			sContent = sContent.Replace("<input","\u0010");
			sContent = sContent.Replace("onSubmit","\u0011");

			sContent = qyssdb1.RemoveHTML(sContent);
				
			// These steps undo the masking in the same order, after RemoveHTML has run.
			sContent = sContent.Replace("\u0001","<br />");
			sContent = sContent.Replace("\u0002","<br>");
			sContent = sContent.Replace("\u0003","</p>");
			sContent = sContent.Replace("\u0004","<p>");

			sContent = sContent.Replace("\u0005","<img");
			sContent = sContent.Replace("\u0006","<a");
			sContent = sContent.Replace("\u0007","src");
			sContent = sContent.Replace("\u0008","</a>");

			sContent = sContent.Replace("\u000E","<form");
			sContent = sContent.Replace("\u000F","</form>");
			sContent = sContent.Replace("\u0010","<input");
			sContent = sContent.Replace("\u0011","onSubmit");
			// Only these two spellings become "seo"; forms such as "sEO" stay as they are.
			sContent = sContent.Replace("Seo","seo");
			sContent = sContent.Replace("SEO","seo");

			OleDbConnection objConnect = new OleDbConnection(qyssdb1.sCon);
			string sSelect = "select key2,url from key2  ";
			OleDbCommand objCommand = new OleDbCommand(sSelect,objConnect);

			objConnect.Open();
			OleDbDataReader objReader = null;
			try
			{
			objReader = objCommand.ExecuteReader();
			// LinkKeyword runs once per key2 row, in reader order. Each call works on text already
			// changed by the earlier rows.
			if(objReader.HasRows)            
				while(objReader.Read())
				{
					key2 = objReader["key2"].ToString().Trim();
					 url = objReader["url"].ToString().Trim();	
					sContent = qyssdb1.LinkKeyword(sContent, key2, url);
				}
			}
			finally
			{
			if(objReader != null)
				objReader.Close();
			objConnect.Close();
			}

			// Nothing is stored here; the cleaned text stays in the editor until ImageButton1
			// saves it.
			tb_xx_cont.Value = sContent;
		}

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			SiteDatabase qyssdb1 = new SiteDatabase();
			if(Request.QueryString["num"] != null)
			{
				// Only the trimmed body is passed; the title box is not saved.
				qyssdb1.update_quest(tb_xx_cont.Value.Trim(),
					int.Parse(Request.QueryString["num"]));
				Response.Write("<script>alert(\"编辑/修改完毕!!!!\")</script>");
			}
			else
				Response.Write("<script>alert(\"请选择资料来修改!!!!\")</script>");
		}
	}
}
