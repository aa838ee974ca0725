/*
 * An enquiry form. On first load the product dropdown is filled with every p_type2 value from
 * p_type. The submit image button checks that company, name, phone and e-mail are filled, then
 * saves the enquiry through SiteDatabase.add_ly. View state keeps the dropdown items across
 * postbacks, so list_p only needs to run on the first request.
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
	/// zixun 的摘要说明。
	/// </summary>
	public class zixun : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_company;
		protected System.Web.UI.WebControls.TextBox tb_name;
		protected System.Web.UI.WebControls.TextBox tb_tel;
		protected System.Web.UI.WebControls.TextBox tb_email;
		protected System.Web.UI.WebControls.DropDownList cb_product;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.Page.IsPostBack)
				list_p();
		}
	  /// <summary>
	  /// Adds each trimmed p_type2 value as a dropdown item, in query order; duplicate values give
	  /// duplicate items, and an empty table leaves the list empty.
	  /// </summary>
	  private void list_p()
		{
			 
			SiteDatabase db1=new SiteDatabase();
			System.Data.OleDb.OleDbConnection myConn1=new System.Data.OleDb.OleDbConnection(db1.sCon);
			string mySql1="select p_type2 from p_type ";
			System.Data.OleDb.OleDbCommand myCommand1=new System.Data.OleDb.OleDbCommand(mySql1,myConn1);
			myConn1.Open();

			System.Data.OleDb.OleDbDataReader objreader_sp;
			objreader_sp=myCommand1.ExecuteReader();
			if(objreader_sp.HasRows)
			{
				while(objreader_sp.Read())
				{
					cb_product.Items.Add(objreader_sp["p_type2"].ToString().Trim())	;
				}
			}
			// The reader is closed before its connection.
			objreader_sp.Close();
			myConn1.Close();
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
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			
			// Fields are checked in the order company, name, phone, e-mail; the first blank one
			// ends the chain with a single alert, so one click shows at most one message.
			if(tb_company.Text.Trim()=="")
				Response.Write("<script>alert(\"请输入相关内容!\")</script>");
				else if(tb_name.Text.Trim()=="")
				Response.Write("<script>alert(\"请输入相关内容!\")</script>");
			else
				if(tb_tel.Text.Trim()=="")
					Response.Write("<script>alert(\"请输入相关内容!\")</script>");
				else
					if(tb_email.Text.Trim()=="")
						Response.Write("<script>alert(\"请输入相关内容!\")</script>");
			else
			{
				SiteDatabase db1=new SiteDatabase();
				// With nothing selected, for example when the product list is empty, an empty
				// string is passed as the product.
				db1.add_ly(tb_company.Text.Trim(),tb_name.Text.Trim(),tb_tel.Text.Trim(),tb_email.Text.Trim(),cb_product.SelectedItem==null ? "" : cb_product.SelectedItem.Text.Trim());
				Response.Write("<script>alert(\"发送成功!\")</script>");
			}
				
		}
	}
}
