/*
 * Searches the p_type table for rows whose p_type2 begins with a key, and shows them in DataGrid1
 * eight to a page. The key comes either from the p_type query string on first load or from the
 * text box through Button1. Both routes go through find_data_grid2, which starts at page one. The
 * four paging links share PageCut_Click, which re-runs the query from the text box. Both paths end
 * in IsFirstLastPage, which decides which paging links are enabled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace QaForum
{
	/// <summary>
	/// find 的摘要说明。
	/// </summary>
	public class find : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton PageFirst;
		protected System.Web.UI.WebControls.LinkButton PagePrev;
		protected System.Web.UI.WebControls.LinkButton PageNext;
		protected System.Web.UI.WebControls.LinkButton PageLast;
		protected System.Web.UI.WebControls.Label Label2;
		public string	Intro="";
		public string	key ="";
		public string    Description="";
		public string	tel="";
		public string	QqNumber="";
		public string	menu="";
		public string	find_key2="";

	  

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.Page.IsPostBack)
			{
				// Only the first request reads the query string; on postbacks the button and
				// paging handlers drive the grid instead.
				find_key2=Request.QueryString["p_type"];
				if(find_key2!=null)
				{
					// The key is copied into the text box so that later paging re-queries with the
					// same prefix.
					tb_find_key.Text=find_key2;
					find_data_grid2(find_key2);
				}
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.PageFirst.Click += new System.EventHandler(this.PageCut_Click);
			this.PagePrev.Click += new System.EventHandler(this.PageCut_Click);
			this.PageNext.Click += new System.EventHandler(this.PageCut_Click);
			this.PageLast.Click += new System.EventHandler(this.PageCut_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void find_data_grid2(string sp_type)
		{
			SiteDatabase db1=new SiteDatabase();
			System.Data.OleDb.OleDbConnection myConn1=new System.Data.OleDb.OleDbConnection(db1.sCon);
			string mySql1="select serial,p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path,xx_website  from p_type where p_type2 like ?";
			System.Data.OleDb.OleDbCommand myCommand1=new System.Data.OleDb.OleDbCommand(mySql1,myConn1);
			// OleDb binds ? by position, not by name; appending % makes a prefix match, so key
			// "ab" matches both "ab" and "abc".
			myCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_type2",sp_type+"%"));
			myConn1.Open();
			try
			{
				// ExecuteScalar returns null when the query yields no rows, so this first query
				// only chooses the status label text; the rows are loaded again by the adapter
				// below.
				if(myCommand1.ExecuteScalar()==null)   
				{
					Label2.Text="没有记录.";
				}
				else
				{
					Label2.Text="";
				}
			}
			finally
			{
				myConn1.Close();
			}
			//设定起始到最后一条记录
			DataGrid1.CurrentPageIndex=0;   

			System.Data.OleDb.OleDbConnection myConn=new System.Data.OleDb.OleDbConnection(db1.sCon);
			string mySql="select serial,p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path,xx_website  from p_type  where p_type2 like ?";
			System.Data.OleDb.OleDbDataAdapter myCommand=new System.Data.OleDb.OleDbDataAdapter(mySql,myConn);
			myCommand.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_type2",sp_type+"%"));
			myConn.Open();
			try
			{
			System.Data.DataSet sds=new DataSet();                                     
			myCommand.Fill(sds);
			// PageSize is set before DataBind so PageCount is worked out at eight rows per page:
			// 17 rows give 3 pages.
			DataGrid1.PageSize=8;
			DataGrid1.DataSource=sds;
			// The serial column becomes the grid's DataKeys value for each row.
			DataGrid1.DataKeyField="serial";
			DataGrid1.DataBind();
			}
			finally
			{
				myConn.Close();
			}
			//判断是否为第一页最后一页
			IsFirstLastPage();
		}

		private void PageCut_Click(object sender, System.EventArgs e)
		{
			// Each paging link carries First, Prev, Next or Last in CommandArgument; any other
			// value leaves the page index unchanged. PageCount here is still the one from the
			// earlier binding, before the rebind below.
			string id=((LinkButton) sender).CommandArgument;
			//切换页面的按钮
			switch(id)
			{
				case "First":
					DataGrid1.CurrentPageIndex=0;
					break;
				case "Prev":
					// Clamped so Prev on index 0 stays at 0; likewise Next with PageCount 3 at
					// index 2 gives Min(2, 3) = 2.
					DataGrid1.CurrentPageIndex=Math.Max(0,DataGrid1.CurrentPageIndex-1);
					break;
				case "Next":
					DataGrid1.CurrentPageIndex=Math.Min(DataGrid1.PageCount-1,DataGrid1.CurrentPageIndex+1);
					break;
				case "Last":
					DataGrid1.CurrentPageIndex=DataGrid1.PageCount-1;
					break;
			}
			SiteDatabase db1=new SiteDatabase();
			System.Data.OleDb.OleDbConnection myConn1=new System.Data.OleDb.OleDbConnection(db1.sCon);
			string mySql1="";
			// An empty text box queries every row with no filter; otherwise the same prefix match
			// as find_data_grid2 is used, so the results follow the text box as it is now.
			if(this.tb_find_key.Text.Trim()=="")
				mySql1="select serial,p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path,xx_website  from p_type  ";
			else
				mySql1="select serial,p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path,xx_website  from p_type where  p_type2 like ?";
			System.Data.OleDb.OleDbDataAdapter myCommand1=new System.Data.OleDb.OleDbDataAdapter(mySql1,myConn1);
			if(this.tb_find_key.Text.Trim()!="")
				myCommand1.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_type2",tb_find_key.Text.Trim()+"%"));
			myConn1.Open();
			try
			{
			System.Data.DataSet sds=new DataSet();                                     
			myCommand1.Fill(sds);
			DataGrid1.PageSize=8;
			DataGrid1.DataSource=sds;
			DataGrid1.DataBind();
			}
			finally
			{
				myConn1.Close();
			}
			//判断是否为第一页最后一页
			IsFirstLastPage();
			// The label shows total pages, then the one-based current page: 5 pages at index 1
			// gives 总页数: 5/2.
			int num1=DataGrid1.CurrentPageIndex+1;
			Label2.Text="总页数: "+DataGrid1.PageCount.ToString()+"/"+num1.ToString().Trim();
		}

		/// <summary>
		/// Must run after DataBind, since it reads PageCount and CurrentPageIndex. First and Last
		/// are switched on only in the not-last-page branch and switched off only when there are no
		/// pages; otherwise they keep their earlier state. For example, with 3 pages at index 2,
		/// Prev is enabled, Next is disabled, and First and Last stay unchanged.
		/// </summary>
		private void IsFirstLastPage()
		{
			//判断是否为首页最后一页
			if(DataGrid1.PageCount>0)	//判断数据库是否有记录
			{
				if(DataGrid1.PageCount!=1)   //大于一页时判断当前页是否为首页末页
				{
					if(DataGrid1.CurrentPageIndex==0)
						PagePrev.Enabled=false;
					else
						PagePrev.Enabled=true;
					if(DataGrid1.CurrentPageIndex==DataGrid1.PageCount-1)
						PageNext.Enabled=false;
					else
					{
						PageNext.Enabled=true;
						PageFirst.Enabled=true;
						PageLast.Enabled=true;
					}
				}
				else  //记录只有一页 时上一页和下一页按钮 Enabled=false
				{
					PagePrev.Enabled=false;
					PageNext.Enabled=false;
				}
			}
			else  //数据库没有记录时四个按钮全部Fualse
			{
				PageFirst.Enabled=false;
				PageLast.Enabled=false;
				PageNext.Enabled=false;
				PagePrev.Enabled=false;
			}	
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// A blank key writes a browser alert ahead of the page markup and leaves the grid as
			// it was; otherwise the trimmed key runs a fresh search from page one.
			if(this.tb_find_key.Text.Trim()=="")
				Response.Write("<script>alert(\"请输入要查找的信息!\")</script>");
			else
				find_data_grid2(tb_find_key.Text.Trim());
		}
	}
}
