/*
 * Admin page for cj_item rows, shown twenty per page in a DataGrid with paging, search by name,
 * inline edit and delete. Page_Load redirects to login when Session free is "1" or, on first load,
 * when shyhao is not "seo"; otherwise find_data_grid binds every row. Non-empty tb_find_key text
 * makes the search active: find_data_grid2 binds rows whose itemname contains it, and both paging
 * and edit re-query with that filter. Each binding ends in IsFirstLastPage, which sets which pager
 * links can be used.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb; 

namespace QaForum
{
	/// <summary>
	/// cj_item 的摘要说明。
	/// </summary>
	public class cj_item : System.Web.UI.Page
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
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.LinkButton PageLast;

		/// <summary>
		/// The free check runs on every request; the shyhao check runs only on the first load.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
            if (Session["free"].ToString() == "1")
            {
                Response.Redirect("login.aspx"); 
            }
            else
            {
                if (!IsPostBack)
                {
                    SiteDatabase siteDb1 = new SiteDatabase();
                    if (Session["shyhao"].ToString() != "seo")
                    {
                        Response.Redirect("login.aspx");
                    }
                    else
                    {

                        find_data_grid();
                    }
                }
            }
            

		}
		/// <summary>
		/// Probes for any row to set the empty message in Label1, then always binds all rows from
		/// page 0, twenty per page, keyed by serial. The try/finally blocks close each connection
		/// even when a query throws. No ORDER BY is given, so row order is whatever the database
		/// returns.
		/// </summary>
		private void find_data_grid()
		{
			SiteDatabase siteDb1=new SiteDatabase();
			OleDbConnection myCon=new OleDbConnection(siteDb1.sCon);    
			string select_2=" select serial from cj_item ";
			OleDbCommand myCommand=new OleDbCommand(select_2,myCon);
			myCon.Open();    
			try
			{
				if(myCommand.ExecuteScalar()==null)
					Label1.Text="没有记录.";
			}
			finally
			{
				myCon.Close();
			}
			// Resetting to page 0 keeps the index valid for DataBind when the row count has
			// dropped.
			DataGrid1.CurrentPageIndex=0;
			OleDbConnection myCon2=new OleDbConnection(siteDb1.sCon);    
			string select_2b="select itemname,webname,serial,xx_type,cj_date from cj_item ";
			OleDbDataAdapter myCommand2=new OleDbDataAdapter(select_2b,myCon2);
			myCon2.Open();    
			try
			{
			DataSet ds=new DataSet();
			myCommand2.Fill(ds);
			DataGrid1.PageSize=20;
			DataGrid1.DataSource=ds; 
              
			DataGrid1.DataKeyField="serial";
			DataGrid1.DataBind();
			}
			finally
			{
				myCon2.Close();
			}
            IsFirstLastPage();

		}

        /// <summary>
        /// Clamps the page move as the other pager handlers do, then re-queries with or without the
        /// itemname filter, depending on tb_find_key. With 45 rows PageCount is 3 (20, 20, 5), so
        /// Last sets index 2.
        /// </summary>
        private void PageCut_Click(object sender, System.EventArgs e)
        {

            string SelectedArg = ((LinkButton)sender).CommandArgument;

            switch (SelectedArg)
            {
                case "First":

                    DataGrid1.CurrentPageIndex = 0;
                    break;
                case "Prev":
                    DataGrid1.CurrentPageIndex = Math.Max(0, DataGrid1.CurrentPageIndex - 1);
                    break;
                case "Next":
                    DataGrid1.CurrentPageIndex = Math.Min(DataGrid1.PageCount - 1, DataGrid1.CurrentPageIndex + 1);
                    break;
                case "Last":
                    DataGrid1.CurrentPageIndex = DataGrid1.PageCount - 1;
                    break;
            }

            SiteDatabase siteDb1 = new SiteDatabase();
            OleDbConnection myCon = new OleDbConnection(siteDb1.sCon);

            string select_2 = "";
            bool byName = false;
            if (tb_find_key.Text.Trim() == "")
            {
                select_2 = "select itemname,webname,serial,xx_type,cj_date from cj_item  ";
            }
            else
            {
                select_2 = "select itemname,webname,serial,xx_type,cj_date from cj_item where  itemname like ?";
                byName = true;
            }



            OleDbDataAdapter myCommand2 = new OleDbDataAdapter(select_2, myCon);
            if (byName)
            {
                // Wrapping the text in % turns LIKE into a contains match: "ab" finds "abc" and
                // "cab".
                myCommand2.SelectCommand.Parameters.AddWithValue("?", "%" + tb_find_key.Text.Trim() + "%");
            }
            myCon.Open();
            DataSet ds = new DataSet();
            myCommand2.Fill(ds);
            DataGrid1.PageSize = 20;
            DataGrid1.DataSource = ds;



            // DataKeyField is not set here; the serial key set by an earlier binding is kept in
            // view state, and update and delete depend on it.
            DataGrid1.DataBind();
            myCon.Close();
            IsFirstLastPage();
            int iNo = DataGrid1.CurrentPageIndex + 1;
            // Label2 shows the total page count, then the 1-based current page, e.g. 3/1 on the
            // first of three pages.
            Label2.Text = "总页数: " + DataGrid1.PageCount.ToString() + '/' + iNo.ToString().Trim();

        }

        /// <summary>
        /// Same link rules as in answer_list: all off for zero pages, Prev and Next off for one
        /// page, and First and Last switched on only where Next is on.
        /// </summary>
        private void IsFirstLastPage()
        {
            if (DataGrid1.PageCount > 0)
            {
                if (DataGrid1.PageCount != 1)
                {
                    if (DataGrid1.CurrentPageIndex == 0)
                        PagePrev.Enabled = false;
                    else
                        PagePrev.Enabled = true;

                    if (DataGrid1.CurrentPageIndex == DataGrid1.PageCount - 1)
                        PageNext.Enabled = false;
                    else
                    {
                        PageNext.Enabled = true;
                        PageFirst.Enabled = true;
                        PageLast.Enabled = true;
                    }
                }
                else if (DataGrid1.PageCount == 1)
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
		/// Leaves edit mode and rebinds all rows from page 0, dropping any search and page
		/// position.
		/// </summary>
		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{

			this.DataGrid1.EditItemIndex=-1; //退出编辑状态
			find_data_grid();//重新绑定数据

		}  

		/// <summary>
		/// Saves the page index before rebinding, because both find methods reset it to 0. It then
		/// restores the index and binds again, reusing the DataSource the find method set, so the
		/// edited row appears on the page where it was clicked.
		/// </summary>
		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{

			int page=this.DataGrid1.CurrentPageIndex;
			this.DataGrid1.EditItemIndex=e.Item.ItemIndex; //进入编辑状态
			if (tb_find_key.Text.Trim() != "")
				find_data_grid2(tb_find_key.Text.Trim());
			else
				find_data_grid();//重新绑定数据
			this.DataGrid1.CurrentPageIndex=page;
			this.DataGrid1.DataBind();
			IsFirstLastPage();
		}

		/// <summary>
		/// Reads serial from DataKeys and the text from cells 1 to 3 as itemname, webname and
		/// xx_type, then passes them to update_cj; cj_date is not passed. Afterwards it leaves edit
		/// mode and rebinds every row from page 0.
		/// </summary>
		private void DataGrid1_UpdateCommand(object source, DataGridCommandEventArgs e)
		{
			if (Session["shyhao"]==null || Session["shyhao"].ToString()!="seo")
			{
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");
			}
			else
			{
                int serial = int.Parse(this.DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());//取键值的第0个字段的值
                string itemname = ((System.Web.UI.WebControls.TextBox)e.Item.Cells[1].Controls[0]).Text.Trim();
                string webname = ((System.Web.UI.WebControls.TextBox)e.Item.Cells[2].Controls[0]).Text.Trim();
                string xx_type = ((System.Web.UI.WebControls.TextBox)e.Item.Cells[3].Controls[0]).Text.Trim();
                
                SiteDatabase cc = new SiteDatabase();
                cc.update_cj(serial, itemname,  webname, xx_type);
                string xx = "采集项目:[ " + serial.ToString().Trim() + " ]的资料更新!";
                
                Response.Write("<script>alert('" + xx + "')</script>");

                this.DataGrid1.EditItemIndex=-1; //退出编辑状态
                find_data_grid();
			}
		}


        /// <summary>
        /// Runs a contains-search on itemname twice with the same %-wrapped parameter: once to set
        /// the empty message in Label2, and once to bind from page 0. Search text abc becomes
        /// %abc%.
        /// </summary>
        private void find_data_grid2(string sitemname)
        {
            SiteDatabase siteDb1 = new SiteDatabase();
            OleDbConnection myCon = new OleDbConnection(siteDb1.sCon);
            string select_2 = "select itemname,webname,serial,xx_type,cj_date from cj_item where  itemname like ?";
            OleDbCommand myCommand = new OleDbCommand(select_2, myCon);
            myCommand.Parameters.AddWithValue("?", "%" + sitemname + "%");
            myCon.Open();
            try
            {
                if (myCommand.ExecuteScalar() == null)
                    Label2.Text = "没有记录.";
            }
            finally
            {
                myCon.Close();
            }
            DataGrid1.CurrentPageIndex = 0;
            OleDbConnection myCon2 = new OleDbConnection(siteDb1.sCon);
            string select_2b = "select itemname,webname,serial,xx_type,cj_date from cj_item  where  itemname like ?";
            OleDbDataAdapter myCommand2 = new OleDbDataAdapter(select_2b, myCon2);
            myCommand2.SelectCommand.Parameters.AddWithValue("?", "%" + sitemname + "%");
            myCon2.Open();
            try
            {
            DataSet ds = new DataSet();
            myCommand2.Fill(ds);
            DataGrid1.PageSize = 20;
            DataGrid1.DataSource = ds;


            DataGrid1.DataKeyField = "serial";
            DataGrid1.DataBind();
            }
            finally
            {
                myCon2.Close();
            }
            IsFirstLastPage();

        }

		/// <summary>
		/// Deletes by the row's serial through del_cj, writes an alert script, and rebinds the
		/// unfiltered list from page 0.
		/// </summary>
		private void DataGrid1_DeleteCommand(object source, DataGridCommandEventArgs e)
		{
			if (Session["shyhao"]==null || Session["shyhao"].ToString()!="seo")
			{
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");
			}
			else
			{
				int serial = int.Parse(this.DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());//取键值的第0个字段的值
                 
				SiteDatabase cc=new SiteDatabase();
				cc.del_cj(serial);
                string xx = "链接:[ " + serial.ToString().Trim() + " ]的资料删除!";
				Response.Write("<script>alert('" + xx + "')</script>");

				this.DataGrid1.EditItemIndex=-1; //退出编辑状态
				find_data_grid();
			}

		}




		 

		private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
            //添加内容

			Response.Redirect("add_cj_item.aspx");
		}

        

        /// <summary>
        /// Blank search text only writes an alert script and leaves the grid unchanged.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            if (tb_find_key.Text.Trim() != "")
            {
                find_data_grid2(tb_find_key.Text.Trim());
            }
            else
                Response.Write("<script>alert(\"请输入要查找的信息!\")</script>");
        }

        #region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent must run before base.OnInit so that the Load and control handlers
		/// are attached before those events fire.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ImageButton2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
            this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
            this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
            this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
            this.PageFirst.Click += new System.EventHandler(this.PageCut_Click);
            this.PagePrev.Click += new System.EventHandler(this.PageCut_Click);
            this.PageNext.Click += new System.EventHandler(this.PageCut_Click);
            this.PageLast.Click += new System.EventHandler(this.PageCut_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

        private void Button2_Click(object sender, EventArgs e)
        {

            Response.Redirect("cj_list.aspx");
        }
    }
}
