/*
 * Streams one stored picture. The pictureid request value is parsed as an int, which throws if it
 * is not one. The row's bytes and content type come from SiteDatabase.list_picture, and the bytes
 * are written raw with a Content-Length header. Without pictureid, the page renders normally.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace QaForum
{
	/// <summary>
	/// showpic 的摘要说明
	/// </summary>
	public class showpic : System.Web.UI.Page
	{
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (Request.Params["pictureid"] != null)
			{
				SiteDatabase chudb = new SiteDatabase();
				System.Data.OleDb.OleDbDataReader dr = chudb.list_picture(int.Parse( Request.Params["pictureid"].ToString()));
				System.Byte[] Image = null;
				// If several rows come back, the last row's bytes and content type win.
				while (dr.Read())
				{
					Image = (System.Byte[]) dr["qy_image"];
					Response.ContentType = dr["qy_pictype"].ToString() ;
				}
				dr.Close();
				// If no row is found, the response is a 404 with an empty body.
				if (Image == null)
				{
					Response.StatusCode = 404;
					Response.End();
					return;
				}
				EnableViewState = false;
				Response.AppendHeader("Content-Length",Image.Length.ToString());
				Response.BinaryWrite(Image);
				Response.End();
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
