/*
 * On first load, if a file named lgh.ok sits beside the page, it is copied over the application's
 * Web.config. The page then resets the shyhao session value to 0 and redirects to the application
 * root.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
namespace QaForum
{
	/// <summary>
	/// refresh 的摘要说明。
	/// </summary>
	public class refresh : System.Web.UI.Page
	{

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

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.Page.IsPostBack)
			{
				// MapPath resolves both names relative to this page's folder. If lgh.ok is
				// missing, nothing is copied and the page renders normally.
				string refresh_file=System.Web.HttpContext.Current.Server.MapPath("lgh.ok");
				string dele_file=System.Web.HttpContext.Current.Server.MapPath("Web.config");

				//检查源文件存不存在
				if(File.Exists(refresh_file))
				{
					//把备份文件复制过去
					File.Copy(refresh_file,dele_file,true);
					// Removing before adding sets shyhao back to 0, whatever value it held before.
					this.Session.Remove("shyhao");
					this.Session.Add("shyhao","0");
					Response.Redirect("./");
				}
			}
		}
	}
}
