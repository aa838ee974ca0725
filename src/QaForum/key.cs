/*
 * Serves an admin page that lists every column of the key2 table in a twenty-row paged DataGrid,
 * with substring search on the key2 column and inline edit, update and delete for a signed-in
 * user. Page_Load checks two session values and binds the grid only on the first request.
 * find_data_grid, find_data_grid2 and PageCut_Click each re-query through their own OleDb
 * connection built from SiteDatabase.sCon, then call IsFirstLastPage to enable or disable the
 * paging links. Row changes go to SiteDatabase.update_key and del_key by the grid's serial data
 * key, after which the unfiltered list reloads at page one.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
namespace QaForum
{
	public partial class key : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.ImageButton ImageButton2;
		/// <summary>
		/// When not blank, paging and editing keep the substring filter on the key2 column.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Button Button1;
		/// <summary>
		/// Shows the page counter after paging, or the no-records message from a search.
		/// </summary>
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton PageFirst;
		protected System.Web.UI.WebControls.LinkButton PagePrev;
		protected System.Web.UI.WebControls.LinkButton PageNext;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.LinkButton PageLast;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// A session value "free" equal to "1" sends the user to login.aspx before any other
			// check.
			if (System.Convert.ToString(Session["free"]) == "1") {
				Response.Redirect("login.aspx");
			}
			else {
				{
					SiteDatabase q1 = new SiteDatabase();
					// A missing "shyhao" value converts to an empty string and so also redirects.
					if (System.Convert.ToString(Session["shyhao"]) != "seo") {
						Response.Redirect("login.aspx");
					}
					else if (!Page.IsPostBack) {
						 find_data_grid();
					}
				}
			}
		}
		private void find_data_grid()
		{
			SiteDatabase q1 = new SiteDatabase();
			OleDbConnection con = new OleDbConnection(q1.sCon);
			string str = " select * from key2 ";
			OleDbCommand cmd = new OleDbCommand(str, con);
			con.Open();
			// ExecuteScalar yields null when key2 has no rows; otherwise its result is discarded.
			if ((cmd.ExecuteScalar() == null)) {
				Label1.Text = System.Convert.ToString((object)"没有记录.");
			}
			con.Close();
			// Returning to page one here is why cancel, update and delete land on the first page.
			DataGrid1.CurrentPageIndex = 0;
			OleDbConnection sqlcon1 = new OleDbConnection(q1.sCon);
			string stTabName = "select * from key2 ";
			OleDbDataAdapter adapter = new OleDbDataAdapter(stTabName, sqlcon1);
			sqlcon1.Open();
			DataSet ds = new DataSet();
			adapter.Fill(ds);
			DataGrid1.PageSize = 20;
			DataGrid1.DataSource = (DataSet)ds;
			// The key2 table must have a serial column, since DataKeys reads it for update and
			// delete.
			DataGrid1.DataKeyField = "serial";
			DataGrid1.DataBind();
			sqlcon1.Close();
			IsFirstLastPage();
		}
		private void PageCut_Click(object sender, System.EventArgs e)
		{
			string stPageCut;
			// An empty or unknown argument matches no case, so the index stays and only the
			// re-query and rebind run.
			stPageCut = ((System.Web.UI.WebControls.LinkButton)sender).CommandArgument;
			switch (stPageCut) {
				case "First":
					DataGrid1.CurrentPageIndex = 0;
					break;
				case "Prev":
					// Clamped at zero; from index 0 Prev stays on 0.
					DataGrid1.CurrentPageIndex = System.Convert.ToInt16(System.Math.Max(0, DataGrid1.CurrentPageIndex - 1));
					break;
				case "Next":
					// Clamped at the last page; with PageCount 4 at index 3, Min(3, 4) stays at 3.
					DataGrid1.CurrentPageIndex = System.Convert.ToInt16(System.Math.Min((DataGrid1.PageCount - 1), DataGrid1.CurrentPageIndex + 1));
					break;
				case "Last":
					DataGrid1.CurrentPageIndex = System.Convert.ToInt16(DataGrid1.PageCount - 1);
					break;
			}
			SiteDatabase q1 = new SiteDatabase();
			OleDbConnection sqlcon = new OleDbConnection(q1.sCon);
			string stTabName = "";
			// The query follows the search box so paging stays inside the current search results.
			if (tb_find_key.Text.Trim() == "") {
				stTabName = "select * from key2  ";
			}
			else {
				stTabName = "select * from key2 where  key2 like ?";
			}
			OleDbDataAdapter adapter = new OleDbDataAdapter(stTabName, sqlcon);
			if (tb_find_key.Text.Trim() != "") {
				// Wrapping in % on both sides matches anywhere in the value: "ab" finds "cab" as
				// well as "abc".
				adapter.SelectCommand.Parameters.AddWithValue("?", "%" + tb_find_key.Text.Trim() + "%");
			}
			sqlcon.Open();
			// The finally block closes the connection even when Fill or DataBind throws.
			try {
			DataSet ds = new DataSet();
			adapter.Fill(ds);
			DataGrid1.PageSize = 20;
			DataGrid1.DataSource = (DataSet)ds;
			DataGrid1.DataBind();
			}
			finally {
				sqlcon.Close();
			}
			IsFirstLastPage();
			int iShowCurPage = DataGrid1.CurrentPageIndex + 1;
			// With PageCount 5 on index 0 the label ends in "5/1".
			Label2.Text = "总页数: " + DataGrid1.PageCount.ToString() + '/' + iShowCurPage.ToString().Trim();
		}
		/// <summary>
		/// With no pages all four links are disabled; with one page Prev and Next are disabled;
		/// otherwise Prev depends on being on the first page and Next on being on the last, and
		/// only the not-last branch turns First and Last back on.
		/// </summary>
		private void IsFirstLastPage()
		{
			//--------------Button------------------
			if ((DataGrid1.PageCount > 0)) {
				if (DataGrid1.PageCount != 1) {
					if ((DataGrid1.CurrentPageIndex == 0)) {
						PagePrev.Enabled = false;
					}
					else {
						PagePrev.Enabled = true;
					}
					if ((DataGrid1.CurrentPageIndex == (DataGrid1.PageCount - 1))) {
						PageNext.Enabled = false;
					}
					else {
						PageNext.Enabled = true;
						PageFirst.Enabled = true;
						PageLast.Enabled = true;
					}
				}
				else {
					PagePrev.Enabled = false;
					PageNext.Enabled = false;
				}
			}
			else {
				PageFirst.Enabled = false;
				PageLast.Enabled = false;
				PageNext.Enabled = false;
				PagePrev.Enabled = false;
			}
		}
		//--------------------cancel
		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex = -1;
			find_data_grid();
		}
		//--------------------edit
		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex = e.Item.ItemIndex;
			// A fresh LinkButton has an empty CommandArgument, so PageCut_Click keeps the current
			// page index and re-runs the filtered query, rebinding with the row just put into edit
			// mode and refreshing Label2 and the links.
			PageCut_Click(new LinkButton(), EventArgs.Empty);
		}
		//--------------------update
		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The session is checked again because an update can be posted after the login value
			// has gone.
			if (System.Convert.ToString(Session["shyhao"]) != "seo") {
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");
			}
			else {
				// DataKeys holds the serial value for each row on the current page, looked up by
				// the row's ItemIndex.
				int iKey = int.Parse(((System.Web.UI.WebControls.BaseDataList)DataGrid1).DataKeys[e.Item.ItemIndex].ToString().Trim());
				// In edit mode cells 1 and 2 each hold a TextBox as their first control; their
				// trimmed texts go to update_key.
				string skey2 = ((System.Web.UI.WebControls.TextBox)((System.Web.UI.Control)((System.Web.UI.WebControls.TableRow)e.Item).Cells[1]).Controls[0]).Text.Trim();
				string skey3 = ((System.Web.UI.WebControls.TextBox)((System.Web.UI.Control)((System.Web.UI.WebControls.TableRow)e.Item).Cells[2]).Controls[0]).Text.Trim();
				SiteDatabase q1 = new SiteDatabase();
				q1.update_key(iKey, skey2, skey3);
				string inf = "关键词:[ " + iKey.ToString().Trim() + " ]的资料更新!";
				Response.Write("<script>alert('" + inf + "')</script>");
				DataGrid1.EditItemIndex = -1;				
				find_data_grid();
			}
		}
		private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("add_key.aspx");
		}
		/// <summary>
		/// Same two-step load as find_data_grid, limited to key2 values containing skey, with its
		/// no-records message in Label2.
		/// </summary>
		private void find_data_grid2(string skey)
		{
			SiteDatabase q1 = new SiteDatabase();
			OleDbConnection con = new OleDbConnection(q1.sCon);
			string str = "select * from key2 where  key2 like ?";
			OleDbCommand cmd = new OleDbCommand(str, con);
			cmd.Parameters.AddWithValue("?", "%" + skey + "%");
			con.Open();
			if ((cmd.ExecuteScalar() == null)) {
				Label2.Text = System.Convert.ToString((object)"没有记录.");
			}
			con.Close();
			DataGrid1.CurrentPageIndex = 0;
			OleDbConnection sqlcon1 = new OleDbConnection(q1.sCon);
			string stTabName = "select * from key2  where  key2 like ?";
			OleDbDataAdapter adapter = new OleDbDataAdapter(stTabName, sqlcon1);
			adapter.SelectCommand.Parameters.AddWithValue("?", "%" + skey + "%");
			sqlcon1.Open();
			DataSet ds = new DataSet();
			adapter.Fill(ds);
			DataGrid1.PageSize = 20;
			DataGrid1.DataSource = (DataSet)ds;
			DataGrid1.DataKeyField = "serial";
			DataGrid1.DataBind();
			sqlcon1.Close();
			IsFirstLastPage();
		}
		private void Button1_Click(object sender, System.EventArgs e)
		{
			// A blank search box shows an alert and leaves the grid unchanged.
			if ((tb_find_key.Text.Trim() != "")) {
				this.find_data_grid2(tb_find_key.Text.Trim());
			}
			else {
				Response.Write("<script>alert(\"请输入要查找的信息!\")</script>");
			}
		}
		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if (System.Convert.ToString(Session["shyhao"]) != "seo") {
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");
			}
			else {
				// Deletion uses the clicked row's serial key, then clears edit mode and reloads
				// page one unfiltered.
				int iKey = int.Parse(((System.Web.UI.WebControls.BaseDataList)DataGrid1).DataKeys[e.Item.ItemIndex].ToString().Trim());
				SiteDatabase q1 = new SiteDatabase();
				q1.del_key(iKey);
				string inf = "关键词:[ " + iKey.ToString().Trim() + " ]的资料删除!";
				Response.Write("<script>alert('" + inf + "')</script>");
				DataGrid1.EditItemIndex = -1;
				find_data_grid();
			}
		}
		#region Web Form Designer generated code
		override protected void OnInit(System.EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so every handler, including Load, is
			// attached before the lifecycle continues.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Designer support - do not modify
		///		the contents of this method with the code editor.
		///	</summary>
		private void InitializeComponent()
		{
			this.ImageButton2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.PageFirst.Click += new System.EventHandler(this.PageCut_Click);
			this.PagePrev.Click += new System.EventHandler(this.PageCut_Click);
			this.PageNext.Click += new System.EventHandler(this.PageCut_Click);
			this.PageLast.Click += new System.EventHandler(this.PageCut_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
    }
}
