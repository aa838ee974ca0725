/*
 * Lists answer rows for an admin in an eight-row paged DataGrid, newest first, hiding rows whose
 * hyhao matches the LIKE pattern in xx, with inline edit, delete and a filter by member. Page_Load
 * redirects to login unless Session shyhao is "seo", then fills the member dropdown through
 * list_lm and binds all rows, or one member's rows when hyhao is in the query string. Every rebind
 * runs a fresh query into a new DataSet and ends with IsFirstLastPage, which sets the pager links.
 * PageCut_Click picks its filter from tb_find_key but takes the member from cb_xx_type.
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
	/// answer_list 的摘要说明。
	/// </summary>
    public class answer_list : System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.ImageButton ImageButton2;
        protected System.Web.UI.WebControls.DropDownList cb_xx_type;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.TextBox tb_find_key;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected System.Web.UI.WebControls.LinkButton PageFirst;
        protected System.Web.UI.WebControls.LinkButton PagePrev;
        protected System.Web.UI.WebControls.LinkButton PageNext;
        protected System.Web.UI.WebControls.LinkButton PageLast;
        protected System.Web.UI.WebControls.Button Button2;

		/// <summary>
		/// The login check runs on every request, postbacks included. Only the first load fills the
		/// dropdown and binds the grid; on postbacks the grid comes back from view state and the
		/// event handlers rebind it as needed.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
            SiteDatabase siteDb1 = new SiteDatabase();
            if (Session["shyhao"] == null || Session["shyhao"].ToString() != "seo")
            {
                Response.Redirect("login.aspx");
            }
            else
            {
                if (!IsPostBack)
                {
                    list_lm();
                    // A hyhao value in the query string narrows the first view to that member;
                    // without one, every row not matching xx is shown.
                    if (Request.QueryString["hyhao"] != null)
                    {
                        find_data_grid2(Request.QueryString["hyhao"].Trim());
                    }
                    else
                    {
                        find_data_grid();
                    
                    }
                    
                }
            }
		}

        /// <summary>
        /// Appends each trimmed hyhao from member to the dropdown in reader order without clearing
        /// it first, and Page_Load calls it only when the request is not a postback.
        /// </summary>
        private void list_lm()
        {
            SiteDatabase siteDb1 = new SiteDatabase();
            OleDbConnection myCon = new OleDbConnection(siteDb1.sCon);
            string select_p = "select hyhao from member ";
            OleDbCommand myCmd1 = new OleDbCommand(select_p, myCon);
            myCon.Open();
            OleDbDataReader myReader = myCmd1.ExecuteReader();
            if (myReader.HasRows)
            {
                while (myReader.Read())
                {
                    cb_xx_type.Items.Add(myReader["hyhao"].ToString().Trim());
                }
            }
            myReader.Close();
            myCon.Close();
        }

        /// <summary>
        /// Trims the bound value's text; a DBNull value gives an empty string.
        /// </summary>
        protected string formatstr(Object obj)
        {
            return  obj.ToString().Trim(); 
             
        }

        /// <summary>
        /// Cuts text to 48 characters plus "...": a 60-character title becomes its first 48
        /// characters, trimmed, followed by the ellipsis, while a 30-character one comes back
        /// trimmed as is. A text of exactly 48 characters also gets the ellipsis because the test
        /// is &gt;=.
        /// </summary>
        protected string substr2(Object obj)
        {
            string asgs="";
            asgs=obj.ToString().Trim() ;
            
              switch(asgs)
             {
                  case null:
                
                       return "...";
                
            default:

            if (asgs.Length >= 48)
            {
                return asgs.Substring(0, 48).Trim() + "...";
            }
            else
            {
                return  asgs.Substring(0, asgs.Length).Trim(); 
            }
             }
        }

        /// <summary>
        /// Same rule as substr2, with the cut at 74 characters.
        /// </summary>
        protected string substr(Object obj)
        {
            string asgs="";
            asgs=obj.ToString().Trim() ;
            
              switch(asgs)
             {
                  case null:
                
                       return "...";
                
            default:

            if (asgs.Length >= 74)
            {
                return asgs.Substring(0, 74).Trim() + "...";
            }
            else
            {
                return  asgs.Substring(0, asgs.Length).Trim(); 
            }
             }
        }

        /// <summary>
        /// Same rule with the cut at 16 characters: the 17-character "abcdefghijklmnopq" becomes
        /// "abcdefghijklmnop...".
        /// </summary>
        protected string substr16(Object obj)
        {
            string asgs="";
            asgs=obj.ToString().Trim() ;
            
              switch(asgs)
             {
                  case null:
                
                       return "...";
                
            default:

            if (asgs.Length >= 16)
            {
                return asgs.Substring(0, 16).Trim() + "...";
            }
            else
            {
                return  asgs.Substring(0, asgs.Length).Trim(); 
            }
             }
        }

        /// <summary>
        /// LIKE pattern spliced into every answer query in this class as "hyhao not like"; the
        /// trailing % matches any text, so rows whose hyhao starts with the literal part are always
        /// hidden.
        /// </summary>
        public string xx = "首页%";

        /// <summary>
        /// Probes with top 1 for any visible row. Only when one exists does it open a second
        /// connection, go to page 0 and bind all visible rows, newest first. With no rows the grid
        /// is not rebound, Label1 shows the empty message and the pager links keep their earlier
        /// state.
        /// </summary>
        private void find_data_grid()
        {
            SiteDatabase siteDb1 = new SiteDatabase();
            OleDbConnection myCon = new OleDbConnection(siteDb1.sCon);
            string select_2 = "select top 1 serial from answer where hyhao not like '" + xx + "' ";
            OleDbCommand myCommand = new OleDbCommand(select_2, myCon);
            myCon.Open();
            if (myCommand.ExecuteScalar() != null)
            {
                myCon.Close();
                // Starting at page 0 keeps the index valid for DataBind even when fewer rows
                // remain than before, for example after a delete.
                DataGrid1.CurrentPageIndex = 0;
                OleDbConnection myCon2 = new OleDbConnection(siteDb1.sCon);
                string select_2b = "select  serial,num,a_time,title,hyhao from answer where hyhao not like '" + xx + "' order by a_time desc  ";
                OleDbDataAdapter myCommand2 = new OleDbDataAdapter(select_2b, myCon2);
                myCon2.Open();
                DataSet ds = new DataSet();
                myCommand2.Fill(ds);
                // PageSize is set before DataBind, so PageCount is computed from eight rows per
                // page.
                DataGrid1.PageSize = 8;
                DataGrid1.DataSource = ds;
                // Keys each grid row by serial; update and delete read DataKeys[ItemIndex] to get
                // it.
                DataGrid1.DataKeyField = "serial";
                DataGrid1.DataBind();
                myCon2.Close();
                IsFirstLastPage();
            }
            else
            {
                myCon.Close();
                Label1.Text = "没有记录."; 
            }
        }

        /// <summary>
        /// Works like find_data_grid but filters to one hyhao passed as an OleDb positional
        /// parameter, filled in the order parameters are added. Unlike find_data_grid it binds even
        /// when the probe finds nothing, so Label2 shows the empty message above an empty grid.
        /// </summary>
        private void find_data_grid2(string szx_type)
        {
            SiteDatabase siteDb1 = new SiteDatabase();
            OleDbConnection myCon = new OleDbConnection(siteDb1.sCon);
            string select_2 = "select top 1 hyhao,serial from answer  where hyhao =  ? and  hyhao not like '" + xx + "' " ;
            OleDbCommand myCommand = new OleDbCommand(select_2, myCon);
            myCommand.Parameters.AddWithValue("?", szx_type);
            myCon.Open();
            // ExecuteScalar gives null only when the query returns no row.
            if (myCommand.ExecuteScalar() == null)
                Label2.Text = "没有记录."; 
            myCon.Close();
            DataGrid1.CurrentPageIndex = 0;
            OleDbConnection myCon2 = new OleDbConnection(siteDb1.sCon);
            string select_2b = "select  serial,num,a_time,title,hyhao from answer   where hyhao =  ? and  hyhao not like '" + xx + "'   order by a_time desc";
            OleDbDataAdapter myCommand2 = new OleDbDataAdapter(select_2b, myCon2);
            myCommand2.SelectCommand.Parameters.AddWithValue("?", szx_type);
            myCon2.Open();
            DataSet ds = new DataSet();
            myCommand2.Fill(ds);
            DataGrid1.PageSize = 8;
            DataGrid1.DataSource = ds;
            DataGrid1.DataKeyField = "serial";
            DataGrid1.DataBind();
            myCon2.Close();
            IsFirstLastPage();
        }

		  
		/// <summary>
		/// Moves the page index by the clicked link's CommandArgument, clamped to 0 through
		/// PageCount-1, then re-queries and rebinds, since the DataSet lives only for one request.
		/// With 20 rows PageCount is 3 (8, 8, 4): Next from index 2 stays at 2, Prev from 0 stays
		/// at 0.
		/// </summary>
		private void PageCut_Click(object sender, System.EventArgs e)
		{
            string SelectedArg = ((LinkButton)sender).CommandArgument;

            // An empty or unknown argument, such as the blank LinkButton passed by
            // DataGrid1_EditCommand, matches no case and keeps the current page.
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
            bool byMember = false;
            // A non-empty tb_find_key switches to the member filter, but the parameter value comes
            // from the dropdown's selected text, not from the textbox.
            if (tb_find_key.Text.Trim() != "")
            {
                select_2 = "select  serial,num,a_time,title,hyhao from answer where hyhao =  ? and  hyhao not like '" + xx + "'  order by a_time desc";
                byMember = true;
            }
            else
            {
                select_2 = "select  serial,num,a_time,title,hyhao from answer where hyhao not like '" + xx + "'   order by a_time desc ";
            }

            OleDbDataAdapter myCommand2 = new OleDbDataAdapter(select_2, myCon);
            if (byMember)
            {
                myCommand2.SelectCommand.Parameters.AddWithValue("?", cb_xx_type.SelectedItem.Text.Trim());
            }
            myCon.Open();
            DataSet ds = new DataSet();
            myCommand2.Fill(ds);
            // The page index is not reset here, so the rebind shows the page chosen above.
            DataGrid1.PageSize = 8;
            DataGrid1.DataSource = ds;
            DataGrid1.DataKeyField = "serial";
            DataGrid1.DataBind();
            myCon.Close();
            IsFirstLastPage();
            // Label2 shows the total pages first and the 1-based current page second, e.g. 3/2 for
            // index 1 of three pages.
            int iNo = DataGrid1.CurrentPageIndex + 1;
            Label2.Text = "总页数: " + DataGrid1.PageCount.ToString() + '/' + iNo.ToString().Trim();

		}

        /// <summary>
        /// Sets the pager links from PageCount and CurrentPageIndex: all off with zero pages, Prev
        /// and Next off with one page, and with more pages Prev off on the first page and Next off
        /// on the last. First and Last are switched on only in the branch where Next is on; other
        /// branches leave them as view state last held them.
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
        /// Clears edit mode and rebinds through find_data_grid, which returns to page 0 and drops
        /// any member filter.
        /// </summary>
        private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {

            this.DataGrid1.EditItemIndex = -1; //退出编辑状态
            find_data_grid();//重新绑定数据

        }

       
        /// <summary>
        /// Puts the clicked row into edit mode, then reuses PageCut_Click to rebind with the
        /// current page and filter. The new LinkButton has an empty CommandArgument, so the page
        /// index stays put, and e is accepted as plain EventArgs.
        /// </summary>
        private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {

            this.DataGrid1.EditItemIndex = e.Item.ItemIndex; //进入编辑状态
            PageCut_Click(new LinkButton(), e);//按当前页和筛选条件重新绑定数据 	
        }

       

        /// <summary>
        /// Reads the edited row's serial key and the text from cell 1, hands both to
        /// SiteDatabase.update_answer, writes an alert script into the response, then leaves edit
        /// mode and rebinds from page 0 without the filter.
        /// </summary>
        private void DataGrid1_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            if (Session["shyhao"].ToString() == null)
            {
                Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
                Response.Redirect("login.aspx");
            }
            else
            {

                // int.Parse throws FormatException if the key text is not an integer.
                int serial = int.Parse(this.DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());//取键值的第0个字段的值
                // The cast relies on Controls[0] of cell 1 being the TextBox the grid renders in
                // edit mode; a change in column layout breaks it.
                string xh = ((System.Web.UI.WebControls.TextBox)e.Item.Cells[1].Controls[0]).Text.Trim();
                

                SiteDatabase cc = new SiteDatabase();
                cc.update_answer(serial, xh); 
               

                // This local xx shadows the field and only holds the alert text.
                string xx = "[ " + serial.ToString().Trim() + " ]的资料更新!";
                Response.Write("<script>alert('" + xx + "')</script>");

                this.DataGrid1.EditItemIndex = -1; //退出编辑状态
                find_data_grid();
            }
        }

        /// <summary>
        /// Same flow as update, but calls del_answer with the row's serial. The rebind also returns
        /// to page 0, so a delete made on page 3 lands the user on page 1.
        /// </summary>
        private void DataGrid1_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            if (Session["shyhao"].ToString() == null)
            {
                Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
                Response.Redirect("login.aspx");
            }
            else
            {
                int serial = int.Parse(this.DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());//取键值的第0个字段的值
                 
				SiteDatabase cc=new SiteDatabase();
                cc.del_answer(serial);
                
                string xx = "[ " + serial.ToString().Trim() + " ]的资料删除!";
                Response.Write("<script>alert('" + xx + "')</script>");

                this.DataGrid1.EditItemIndex = -1; //退出编辑状态
                find_data_grid();
            }

        }
         

        private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
            //添加内容

			Response.Redirect("edit_answer.aspx");
		}

        /// <summary>
        /// Copies the dropdown choice into tb_find_key, whose non-empty text is what PageCut_Click
        /// tests to keep paging filtered; the event is raised on the next postback after the
        /// selection changes.
        /// </summary>
        private void cb_xx_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            tb_find_key.Text = cb_xx_type.SelectedItem.Text.Trim(); 
        }

        

        

        /// <summary>
        /// Filters by the dropdown's member and returns to page 0. tb_find_key is not set here, so
        /// later paging stays filtered only if the dropdown change already copied the text.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {

            find_data_grid2(cb_xx_type.SelectedItem.Text.Trim()); 
        
        }

        #region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so every handler, Page_Load included, is
		/// attached before those events fire.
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			  this.ImageButton2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
            this.cb_xx_type.SelectedIndexChanged += new System.EventHandler(this.cb_xx_type_SelectedIndexChanged);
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

        private void Button2_Click(object sender, EventArgs e)
        {

        }
    }
}
