/*
 * Rebuilds two static pages under ../baike from the ../skins/8.htm template, then logs the user
 * out. Each target is made writable and deleted, the template is copied over both, and both are
 * marked read-only again, so the next run has to clear that attribute before it can delete. Last,
 * the session entry shyhao is reset to "0" and the browser is sent to one of two login pages.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Data.OleDb;

namespace QaForum
{
	/// <summary>
	/// LogoutPage 的摘要说明。
	/// </summary>
	public class LogoutPage : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			//复制静态页面	
			string baike_index=System.Web.HttpContext .Current.Server.MapPath("../baike/default.aspx");
			// Attributes are reset to Normal first because File.Delete fails on a read-only file,
			// and the previous run left these files read-only.
			if(System.IO.File.Exists(baike_index))
			{
				System.IO.FileInfo fi=new System.IO.FileInfo(baike_index);
				fi.Attributes = System.IO.FileAttributes.Normal;
				System.IO.File.Delete(baike_index);
			}
			string baike=System.Web.HttpContext .Current.Server.MapPath("../baike/1098.htm");
			if(System.IO.File.Exists(baike))
			{
				System.IO.FileInfo fi=new System.IO.FileInfo(baike);
				fi.Attributes = System.IO.FileAttributes.Normal;
				System.IO.File.Delete(baike);

			}
			string my_html=System.Web.HttpContext .Current.Server.MapPath("../skins/8.htm");

			string newbaike=System.Web.HttpContext .Current.Server.MapPath("../baike/default.aspx");;
			string newbaike1=System.Web.HttpContext .Current.Server.MapPath("../baike/1098.htm");;



			// If the template is missing, both targets were already deleted above and stay absent;
			// only an alert script is written.
			if(System.IO.File.Exists(my_html))
			{
				System.IO.File .Copy(my_html,newbaike,true);
				System.IO.File .Copy(my_html,newbaike1,true);
			}
			else
				Response.Write("<script>alert(\"没有文件!\")</script>");

			string jing_index=System.Web.HttpContext .Current.Server.MapPath("../baike/default.aspx");
			if(System.IO.File.Exists(jing_index))
			{
				System.IO.FileInfo fi=new System.IO.FileInfo(jing_index);
				fi.Attributes = System.IO.FileAttributes.ReadOnly;//onlyread

			}
			string jing=System.Web.HttpContext .Current.Server.MapPath("../baike/1098.htm");
			if(System.IO.File.Exists(jing))
			{
				System.IO.FileInfo fi=new System.IO.FileInfo(jing);
				fi.Attributes = System.IO.FileAttributes.ReadOnly;//onlyread
			}


			// The session entry must exist, because its value is read with ToString. "seo" leads
			// to the manage login page and any other value leads to z-login. Both paths store "0",
			// which the forum pages read as no member logged in.
			if(Session["shyhao"].ToString()=="seo")
			{
				Session.Remove("shyhao");
				Session.Add("shyhao","0");
				Response.Redirect("../ixberix-manage/login.aspx");
			}
			else
			{
				Session.Remove("shyhao");
				Session.Add("shyhao","0");
				Response.Redirect("../ixberix-manage/z-login.aspx");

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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
