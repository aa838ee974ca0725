/*
 * Lists the rows of the mb table in a DataGrid two rows per page, fills a dropdown with the
 * category names from lanmu, and reads the index_css value of the mb row whose if_use is true into
 * BannerPath. On a first request Page_Load checks the session value "shyhao" and redirects to
 * login.aspx unless it is "seo"; otherwise it binds the grid, the banner path and the category
 * list. On every request it reads two numeric page-size choices from dropdowns. PageCut_Click
 * moves the grid's page, rebinds with an optional name-prefix filter and calls IsFirstLastPage to
 * set the pager links. c_menu builds an HTML list menu from lanmu into smenu.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;


namespace QaForum
{
	public partial class TemplatePage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.ImageButton ImageButton2;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton PageFirst;
		protected System.Web.UI.WebControls.LinkButton PagePrev;
		protected System.Web.UI.WebControls.LinkButton PageNext;
		protected System.Web.UI.WebControls.LinkButton PageLast;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.DropDownList cb_index_type;
		protected System.Web.UI.WebControls.DropDownList cb_product_type;
		protected System.Web.UI.WebControls.DropDownList SeriesList;
		protected System.Web.UI.WebControls.ImageButton btnYin;
		protected System.Web.UI.WebControls.ImageButton btnYin2;
		protected System.Web.UI.WebControls.ImageButton btnYin3;
		protected System.Web.UI.WebControls.ImageButton btnYin4;
		protected System.Web.UI.WebControls.ImageButton btnYin5;
		protected System.Web.UI.WebControls.ImageButton btnYin6;
		protected System.Web.UI.WebControls.DropDownList cb_xx_type;
		protected System.Web.UI.WebControls.DropDownList PageSizeList;

		/// <summary>
		/// HTML list items built by c_menu; always begins with a home link.
		/// </summary>
		public string smenu;
		public string MenuLinkPrefix;
		public string FallbackMenuUrl;
		public string BannerPath;
		/// <summary>
		/// Set on every request from SeriesList; ItemsPerPage is this value minus 2.
		/// </summary>
		public int ItemsPerPage2;
		public int PageGroupSize;
		public string IndexCssName;
		public int ItemsPerPage;
		public int PageWindow;
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.Page.IsPostBack) 
			{
				SiteDatabase sdb=new SiteDatabase ();
				// Checked only on the first request, not on postbacks.
				if (Session["shyhao"].ToString()!="seo")
				{ 
					Response.Redirect("login.aspx"); 
					return;
				}
				find_data_grid();//默认数据网格控件显示初始化
				pic_path();
				list_lm();
			}
			// Runs on postbacks too; Int32.Parse throws if the selected text is not an integer.
			// For example, selecting "10" gives ItemsPerPage2 10 and ItemsPerPage 8.
			ItemsPerPage2 = Int32.Parse(SeriesList.SelectedItem.Text.Trim());
			ItemsPerPage = ItemsPerPage2 - 2;
			PageGroupSize = Int32.Parse(PageSizeList.SelectedItem.Text.Trim());
			PageWindow = PageGroupSize - 2;
		}

		private void list_lm()//列表所有栏目
		{
			SiteDatabase sdb=new SiteDatabase ();
			OleDbConnection myConnect = new OleDbConnection(sdb.sCon);
			string mySelectQuery = "select * from lanmu ";
			OleDbCommand myCommand = new OleDbCommand(mySelectQuery, myConnect);
			myConnect.Open();
			OleDbDataReader myDataReader=myCommand.ExecuteReader();
			if (myDataReader.HasRows)
			{
				while (myDataReader.Read())
				{
					cb_xx_type.Items.Add(myDataReader["lm_name"].ToString().Trim());
				}
			}
			myDataReader.Close();
			myConnect.Close();
		}
		private void pic_path()
		{
			SiteDatabase sdb=new SiteDatabase ();
			OleDbConnection myConnect = new OleDbConnection(sdb.sCon);
			string mySelectQuery = " select * from mb  where if_use = true ";
			OleDbCommand myCommand = new OleDbCommand(mySelectQuery, myConnect);
			myConnect.Open();
			OleDbDataReader myDataReader=myCommand.ExecuteReader();
			if (myDataReader.HasRows)
			{
				while (myDataReader.Read())
				{
					// If several rows have if_use true, the loop leaves the last row's values.
					IndexCssName = myDataReader["index_css"].ToString().Trim();
					// Replace removes every occurrence, so "skin/i.css" gives BannerPath "skin/".
					BannerPath = IndexCssName.Replace("i.css","");
				}
			}
			myDataReader.Close();
			myConnect.Close();
		}
		private void find_data_grid()
		{
			SiteDatabase sdb=new SiteDatabase ();
			OleDbConnection myConnect = new OleDbConnection(sdb.sCon);
			string mySelectQuery = " select * from mb ";
			OleDbCommand myCommand = new OleDbCommand(mySelectQuery, myConnect);
			myConnect.Open();
			// ExecuteScalar returns null when the query yields no rows; the grid is still bound
			// below either way.
			if(myCommand.ExecuteScalar()==null)
			{
				this.Label1.Text="没有记录.";
			}
			myConnect.Close();

			// Resetting to page 0 before binding keeps the index inside PageCount when the data
			// has shrunk.
			this.DataGrid1.CurrentPageIndex=0;
			OleDbConnection myConnect1 = new OleDbConnection(sdb.sCon);
			// Sorts by if_use first, then by serial with the highest first.
			string mySelectQuery1 ="select * from mb order by if_use,serial desc ";
			OleDbDataAdapter da=new OleDbDataAdapter(mySelectQuery1,myConnect1);
			myConnect1.Open();
			DataSet ds=new DataSet();
			da.Fill(ds);
			DataGrid1.PageSize = 2; //每页显示2行记录
			this.DataGrid1.DataSource=ds;
			// DataKeys then hold each row's serial.
			DataGrid1.DataKeyField="serial";  
			this.DataGrid1.DataBind();
			myConnect1.Close();
			IsFirstLastPage();
		}


		private void PageCut_Click(object sender, System.EventArgs e)
		{
			// An unrecognised argument leaves the page index as it is, but the grid is still
			// rebound.
			string s=((LinkButton)sender).CommandArgument;
			switch(s)
			{
				case "First":
				{
					DataGrid1.CurrentPageIndex=0;
					break;
				}
				case "Prev":
				{
					DataGrid1.CurrentPageIndex=Math.Max(0,DataGrid1.CurrentPageIndex-1);
					break;
				}
				case "Next":
				{
					// Clamped to the last page: with PageCount 3 and index 2, Next gives Min(2, 3)
					// = 2.
					DataGrid1.CurrentPageIndex=Math.Min(DataGrid1.PageCount-1,DataGrid1.CurrentPageIndex+1);
					break;
				}
				case "Last":
				{
					DataGrid1.CurrentPageIndex=DataGrid1.PageCount-1;
					break;
				}
			}
			//绑定数据网格
			SiteDatabase sdb=new SiteDatabase ();
			OleDbConnection myConnect1 = new OleDbConnection(sdb.sCon);
			string mySelectQuery1="";
			if (this.tb_find_key.Text.Trim()=="") 
			{
				mySelectQuery1 ="select * from mb   order by if_use,serial desc ";
			}
			else 
			{
				// OleDb placeholders are positional, so the "?" name on the parameter added below
				// does not matter.
				mySelectQuery1 ="select * from mb where  mb_name like ?  order by if_use,serial desc ";
			}
			OleDbDataAdapter da=new OleDbDataAdapter(mySelectQuery1,myConnect1);
			if (this.tb_find_key.Text.Trim()!="")
			{
				// The trailing % makes this a prefix match: "ab" becomes "ab%".
				da.SelectCommand.Parameters.AddWithValue("?", this.tb_find_key.Text.Trim()+"%");
			}
			myConnect1.Open();
			DataSet ds=new DataSet();
			da.Fill(ds);
			// PageSize is set before DataBind so PageCount is counted at two rows per page.
			DataGrid1.PageSize = 2; //每页显示2行记录
			this.DataGrid1.DataSource=ds;
			this.DataGrid1.DataBind();
			myConnect1.Close();
			IsFirstLastPage();
			int n = DataGrid1.CurrentPageIndex + 1;
			// Shows total pages, then the current page: 5 pages at index 1 gives "5/2".
			this.Label2.Text = "总页数: " + DataGrid1.PageCount.ToString() + "/" + n.ToString().Trim();
		}
		/// <summary>
		/// PageFirst and PageLast are enabled only when there are several pages and the current
		/// page is not the last, and disabled only when there are no pages; in the other cases they
		/// keep their earlier state.
		/// </summary>
		private void IsFirstLastPage() 
		{
			if (DataGrid1.PageCount>0)
			{
				if (DataGrid1.PageCount!=1)
				{
					if (DataGrid1.CurrentPageIndex==0) PagePrev.Enabled=false;
					else PagePrev.Enabled=true;
					if (DataGrid1.CurrentPageIndex==DataGrid1.PageCount-1) PageNext.Enabled=false;
					else
					{
						PageNext.Enabled=true;
						PageFirst.Enabled=true;
						PageLast.Enabled=true;
					}   
				}
				else
				{
					PagePrev.Enabled=false;
					PageNext.Enabled=false;
				}
			}
			else 
			{
				PageFirst.Enabled=false;
				PageLast.Enabled=false;
				PageNext.Enabled=false; 
				PagePrev.Enabled=false;
			}
		}


		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Leaves edit mode; find_data_grid then returns to page 0 and drops any search filter.
			DataGrid1.EditItemIndex=-1;
			//绑定数据网格
			this.find_data_grid();
		}
		private void c_menu()
		{
			SiteDatabase sdb=new SiteDatabase ();
			// Reset on each call so repeated calls do not append duplicate items.
			smenu="<LI><A href=../>首页</A></LI>\r\n";
			OleDbConnection myConnect1 = new OleDbConnection(sdb.sCon);
			string mySelectQuery1="select lm_name,lme_name from lanmu ";
			OleDbCommand myCommand1 = new OleDbCommand(mySelectQuery1, myConnect1);
			myConnect1.Open();
			OleDbDataReader myDataReader1=myCommand1.ExecuteReader();  
			if (myDataReader1.HasRows)
			{
				while (myDataReader1.Read())
				{
					// Overwritten for each row, so after the loop it holds the last row's prefix.
					// For example, lme_name "news" gives "../news/".
					MenuLinkPrefix ="../"+myDataReader1["lme_name"].ToString().Trim()+"/";
					string zz = myDataReader1["lm_name"].ToString().Trim();
					this.smenu =this.smenu+"<LI><A href="+MenuLinkPrefix+">"+zz+"</A></LI>\r\n";
				}
			}
			else 
			{
				// When lanmu is empty, smenu holds only the home link and these two fields are set
				// instead.
				FallbackMenuUrl="../product/index.htm";
				MenuLinkPrefix="../product/";
			}
			myConnect1.Close();
		}
	}
}
