/*
 * Admin page that lists p_type rows in an eight-row paged DataGrid with inline edit, update and
 * delete, plus a search by name. Page_Load sends sessions not logged in as "seo" to login.aspx and
 * binds the full list on the first request. The search button and the paging links rebind with a
 * LIKE filter on p_type taken from tb_find_key. Update and delete call SiteDatabase and then
 * rebind the unfiltered list from page one. Each binding ends in IsFirstLastPage, which switches
 * the paging links on or off.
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
	public class ptype_set : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.ImageButton ImageButton2;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton PageFirst;
		protected System.Web.UI.WebControls.LinkButton PagePrev;
		protected System.Web.UI.WebControls.LinkButton PageNext;
		protected System.Web.UI.WebControls.LinkButton PageLast;
		protected System.Web.UI.WebControls.Label Label1;

		private void Page_Load(object sender, System.EventArgs e)
		{

			if((String)this.Session["shyhao"].ToString()!="seo")
				this.Response.Redirect("login.aspx");
			if(!this.IsPostBack)
			{	
				SiteDatabase cson=new SiteDatabase();
				find_data_grid();

			}
		}
		/// <summary>
		/// ExecuteScalar only tests for any row; on an empty table, Label1 reports no records and
		/// the grid is still bound to the empty set. The page index is reset to 0 before binding so
		/// an index from a longer list cannot exceed the new page count.
		/// </summary>
		private void find_data_grid()		
		{
			SiteDatabase cson=new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection(cson.sCon);
			string  strcon=" select serial,p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path  from p_type ";
			System.Data.OleDb.OleDbCommand CON=new System.Data.OleDb.OleDbCommand(strcon,conn);
			conn.Open();
			if(CON.ExecuteScalar()==null)
				this.Label1.Text="没有记录.";
			conn.Close();
			this.DataGrid1.CurrentPageIndex=0;

			System.Data.OleDb.OleDbConnection conn1=new System.Data.OleDb.OleDbConnection(cson.sCon);
			string  strcon1="select serial,p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path  from p_type ";
			System.Data.OleDb.OleDbDataAdapter ADAPTER=new System.Data.OleDb.OleDbDataAdapter(strcon1,conn1);
			conn1.Open();
			System.Data.DataSet DS1=new DataSet();
			ADAPTER.Fill(DS1);
			
			this.DataGrid1.PageSize=8;
			this.DataGrid1.DataSource=DS1;
			this.DataGrid1.DataKeyField="serial";
			this.DataGrid1.DataBind();
			conn1.Close();
			IsFirstLastPage();
		}
		//分页
		private void PageCut_Click(object sender, System.EventArgs e)
		{

			// An unknown CommandArgument, such as the empty one on the LinkButton that
			// DataGrid1_EditCommand creates, keeps the current index and only rebinds.
			string CommandArgument=((LinkButton)sender).CommandArgument;
			switch (CommandArgument)
			{
				case "First":
					this.DataGrid1.CurrentPageIndex=0;
					break;
				case "Prev":
					this.DataGrid1.CurrentPageIndex=Math.Max(0,this.DataGrid1.CurrentPageIndex-1);
					break;
				case "Next":
					this.DataGrid1.CurrentPageIndex=Math.Min(this.DataGrid1.PageCount-1,this.DataGrid1.CurrentPageIndex+1);
					break;
				case "Last":   
					this.DataGrid1.CurrentPageIndex=this.DataGrid1.PageCount-1;
					break;
			}

			SiteDatabase cson=new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection(cson.sCon);
			string strcon="";
			// A non-empty search box is wrapped in '%' on both sides, so "abc" matches any p_type
			// containing abc. The same test guards adding the parameter, so it is added only when
			// the query has a '?'.
			if(this.tb_find_key.Text.Trim()=="")
				strcon="select serial,p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path  from p_type  ";
			else
				strcon="select serial,p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path  from p_type where  p_type like ?";
			System.Data.OleDb.OleDbDataAdapter ADAPTER=new System.Data.OleDb.OleDbDataAdapter(strcon,conn);
			if(this.tb_find_key.Text.Trim()!="")
				ADAPTER.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@p_type","%"+tb_find_key.Text.Trim()+"%"));
			conn.Open();
			System.Data.DataSet DS1=new DataSet();
			ADAPTER.Fill(DS1);
			
			this.DataGrid1.PageSize=8;
			this.DataGrid1.DataSource=DS1;
			this.DataGrid1.DataBind();
			conn.Close();
			IsFirstLastPage();

			int n=this.DataGrid1.CurrentPageIndex+1;
			// Page count followed by the 1-based current page, e.g. "总页数: 3/1".
			this.Label2.Text="总页数: "+this.DataGrid1.PageCount.ToString()+'/'+n.ToString().Trim();
		}

		/// <summary>
		/// Same link rules as the PDF page: no pages switches all four off, one page switches Prev
		/// and Next off, and First and Last are switched on only when the current page is not the
		/// last.
		/// </summary>
		private void IsFirstLastPage()
		{
			if(DataGrid1.PageCount > 0)
			{
				if(DataGrid1.PageCount != 1)
				{  
					if(DataGrid1.CurrentPageIndex == 0)
						PagePrev.Enabled = false;
					else
						PagePrev.Enabled = true;

					if(DataGrid1.CurrentPageIndex == (DataGrid1.PageCount - 1))
						PageNext.Enabled = false;
					else
					{
						PageNext.Enabled = true;
						PageFirst.Enabled = true;
						PageLast.Enabled = true;
					}
				}
				else
				{                    
					PagePrev.Enabled = false;
					PageNext.Enabled = false;
				}
	
			}
			else
			{
				PageFirst.Enabled = false;
				PageLast.Enabled = false;
				PageNext.Enabled = false;
				PagePrev.Enabled = false;
			}

		}

		/// <summary>
		/// Leaving edit mode rebinds the unfiltered list from page one, which drops any search and
		/// page position.
		/// </summary>
		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			this.DataGrid1.EditItemIndex=-1;
			this.find_data_grid();
		}

		/// <summary>
		/// Marks the clicked row for editing, then rebinds the current page and search by calling
		/// PageCut_Click with a fresh LinkButton whose empty CommandArgument matches no paging
		/// case; EditItemIndex takes effect at that DataBind.
		/// </summary>
		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			this.DataGrid1.EditItemIndex=e.Item.ItemIndex;
			this.PageCut_Click(new LinkButton(),EventArgs.Empty);
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if((String)this.Session["shyhao"].ToString()!="seo")
			{
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");
			}
			else
			{
				// The serial comes from DataKeys at the row's index on the current page; int.Parse
				// throws if it is not a whole number. Cells 1 to 5 must each hold a TextBox as
				// their first control in edit mode, in the order p_type, p_etype, p_type2,
				// p_etype2, p2_cont; pic_path is not passed to update_ptype.
				int serial=int.Parse(this.DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());
				String p_type=((System.Web.UI.WebControls.TextBox)e.Item.Cells[1].Controls[0]).Text.Trim();
				String p_etype=((System.Web.UI.WebControls.TextBox)e.Item.Cells[2].Controls[0]).Text.Trim();	
				String p_type2=((System.Web.UI.WebControls.TextBox)e.Item.Cells[3].Controls[0]).Text.Trim();
				String p_etype2=((System.Web.UI.WebControls.TextBox)e.Item.Cells[4].Controls[0]).Text.Trim();
				String p2_cont=((System.Web.UI.WebControls.TextBox)e.Item.Cells[5].Controls[0]).Text.Trim();
				
				SiteDatabase cson=new SiteDatabase();
				cson.update_ptype(serial,p_type,p_etype,p_type2,p_etype2,p2_cont);
				String s="产品:[ "+serial.ToString().Trim()+" ]的资料更新!";
				Response.Write("<script>alert('"+s+"')</script>");
				// Edit mode is cleared before rebinding so the saved row shows read-only; the list
				// restarts at page one without the search filter.
				this.DataGrid1.EditItemIndex=-1;
				this.find_data_grid();
		
			}

		}
		/// <summary>
		/// Both queries match any p_type that contains sp_type anywhere. No match sets Label2 and
		/// still binds an empty grid, and the index reset makes results start at page one.
		/// </summary>
		private void find_data_grid2(string sp_type)		
		{
			SiteDatabase cson=new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection(cson.sCon);
			string  strcon="select serial,p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path  from p_type where  p_type like ?";
			System.Data.OleDb.OleDbCommand CON=new System.Data.OleDb.OleDbCommand(strcon,conn);
			CON.Parameters.Add(new System.Data.OleDb.OleDbParameter("@p_type","%"+sp_type+"%"));
			conn.Open();
			if(CON.ExecuteScalar()==null)
				this.Label2.Text="没有记录.";
			conn.Close();
			this.DataGrid1.CurrentPageIndex=0;

			System.Data.OleDb.OleDbConnection conn1=new System.Data.OleDb.OleDbConnection(cson.sCon);
			string  strcon1="select serial,p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path  from p_type  where  p_type like ?";
			System.Data.OleDb.OleDbDataAdapter ADAPTER=new System.Data.OleDb.OleDbDataAdapter(strcon1,conn1);
			ADAPTER.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@p_type","%"+sp_type+"%"));
			conn1.Open();
			System.Data.DataSet DS1=new DataSet();
			ADAPTER.Fill(DS1);
			
			this.DataGrid1.PageSize=8;
			this.DataGrid1.DataSource=DS1;
			this.DataGrid1.DataKeyField="serial";
			this.DataGrid1.DataBind();
			conn1.Close();
			IsFirstLastPage();
		}

		/// <summary>
		/// Deletes the row whose serial is the DataKeys entry at the clicked item's index, then
		/// rebinds the whole list from page one.
		/// </summary>
		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if((String)this.Session["shyhao"].ToString()!="seo")
			{
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");
			}
			else
			{
				int serial=int.Parse(this.DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());
				SiteDatabase cson=new SiteDatabase();
				cson.del_ptype(serial);
				String s="产品:[ "+serial.ToString().Trim()+" ]的资料删除完毕!";
				Response.Write("<script>alert('"+s+"')</script>");
				this.DataGrid1.EditItemIndex=-1;
				this.find_data_grid();
			}
		}
		#region Web Form Designer generated code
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
			this.ImageButton2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);

			this.PageFirst.Click+=new EventHandler(PageCut_Click);
			this.PagePrev.Click+=new EventHandler(PageCut_Click);
			this.PageNext.Click+=new EventHandler(PageCut_Click);
			this.PageLast.Click+=new EventHandler(PageCut_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			this.Response.Redirect("add_ptype.aspx");
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// An empty search box only shows an alert, and the grid keeps what it already shows.
			if(this.tb_find_key.Text.Trim()!="")	
				this.find_data_grid2(this.tb_find_key.Text.Trim());
			else
				Response.Write("<script>alert(\"请输入要查找的信息!\")</script>");
		}
	}
}
