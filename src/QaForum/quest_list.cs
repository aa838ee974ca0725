/*
 * Lists quest rows for the "seo" session user in DataGrid1, eight per page and newest first. Every
 * query excludes rows whose hyhao matches ExcludedUserPattern. Page_Load sends other sessions to
 * login.aspx. On first load it fills the member dropdown and binds either every quest row or only
 * those for the hyhao query-string value. The paging links, Edit, Update, Delete and the filter
 * button each rebind the grid through find_data_grid, find_data_grid2 or PageCut_Click, and each
 * of those ends with IsFirstLastPage to refresh which paging links are enabled.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;


namespace QaForum
{
	public class quest_list : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.ImageButton ImageButton2;
		protected System.Web.UI.WebControls.DropDownList cb_xx_type;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton PageFirst;
		protected System.Web.UI.WebControls.LinkButton PagePrev;
		protected System.Web.UI.WebControls.LinkButton PageNext;
		protected System.Web.UI.WebControls.LinkButton PageLast;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;

		//首页检索 全局变量 屏蔽首页 
		public string ExcludedUserPattern="首页%";

		private void Page_Load(object sender, System.EventArgs e)
		{
			if( Session["free"].ToString()=="1")
			{
				Response.Redirect("login.aspx");
				return;
			}

			SiteDatabase sdb=new SiteDatabase();

			if(Session["shyhao"].ToString()!="seo")
			{
				Response.Redirect("login.aspx");
				return;
			}

			
			// Binding happens only on first load because list_lm appends items and would duplicate
			// the dropdown on each postback; handlers rebind the grid themselves.
			if (!this.IsPostBack)
			{
				

				list_lm();
				if(Request.QueryString["hyhao"]!=null)
				{
					find_data_grid2(Request.QueryString["hyhao"].Trim());
				}else
				{
					find_data_grid();
				}

			}
		}
		/// <summary>
		/// Adds one dropdown item per member row in reader order, keeping duplicates.
		/// </summary>
		private void list_lm()
		{
			SiteDatabase sdb=new SiteDatabase();

			OleDbConnection conn=new OleDbConnection(sdb.sCon);
			string SqlStr="select hyhao from member ";
			
			OleDbCommand cmd=new OleDbCommand(SqlStr,conn);
			conn.Open();
			OleDbDataReader sdr=cmd.ExecuteReader();
			if (sdr.HasRows == true)
			{
				while(sdr.Read())
				{
					cb_xx_type.Items.Add(sdr["hyhao"].ToString().Trim());
				}
			}
			sdr.Close();
			conn.Close();
		}
		/*数据截断处理*/
		protected string formatstr(object obj)
		{
			return obj.ToString().Trim();

		}

		/// <summary>
		/// When there are 48 or more characters, it returns the first 48 (trimmed) plus "..."; for
		/// example, a 50-character title loses its last 2. A string of exactly 48 also gets "...".
		/// </summary>
		protected string substr2(object obj)    //对数据进行截断处理
		{
			string s;
			s=obj.ToString().Trim();
			if(s!=null)
			{
				if(s.Length>=48)
					return s.Substring(0,48).Trim()+"...";
				else 
					return s.Substring(0,s.Length).Trim();
			}else
				return "...";
		}

		/// <summary>
		/// Same as substr2 with a 74-character limit.
		/// </summary>
		protected string substr(object obj)    //对数据进行截断处理
		{
			string s;
			s=obj.ToString().Trim();
			if(s!=null)
			{
				if(s.Length>=74)
					return s.Substring(0,74).Trim()+"...";
				else 
					return s.Substring(0,s.Length).Trim();
			}else
				return "...";
		}

		/// <summary>
		/// Same as substr2 with a 16-character limit.
		/// </summary>
		protected string substr16(object obj)    //对数据进行截断处理
		{
			string s;
			s=obj.ToString().Trim();
			if(s!=null)
			{
				if(s.Length>=16)
					return s.Substring(0,16).Trim()+"...";
				else 
					return s.Substring(0,s.Length).Trim();
			}else
				return "...";

		}
		//---------------------------------------------
		//上一页 下一页 第一页  最后一页
		//---------------------------------------------
		private void find_data_grid()
		{
			SiteDatabase sdb=new SiteDatabase();

			OleDbConnection conn=new OleDbConnection(sdb.sCon);
			// The top 1 probe only tests whether any visible row exists; ExecuteScalar returns
			// null when there is none.
			string SqlStr="select top 1 num from quest where hyhao not like '" +ExcludedUserPattern +"' ";
			OleDbCommand cmd=new OleDbCommand(SqlStr,conn);
			conn.Open();
			if(cmd.ExecuteScalar()==null)
			{
				// With no rows, the grid keeps whatever it last showed and the paging links are
				// not refreshed.
				Label1.Text="没有记录.";
				conn.Close();

			}else
			{
				conn.Close();			
				// Resetting to page 0 before binding makes the reload always start at the first
				// page.
				DataGrid1.CurrentPageIndex=0;
			
				OleDbConnection cnn=new OleDbConnection(sdb.sCon);
				string sqlstr="select num,q_time,title,hyhao from quest where hyhao not like '" +ExcludedUserPattern +"' order by q_time desc  ";
				OleDbDataAdapter da=new OleDbDataAdapter(sqlstr,cnn);
				cnn.Open();
				DataSet ds=new DataSet();
				da.Fill(ds);
				DataGrid1.PageSize = 8;//需要指定为8;
				DataGrid1.DataSource= ds;
				DataGrid1.DataKeyField="num";
				DataGrid1.DataBind();
				cnn.Close();
				IsFirstLastPage();
			}
		}



		/// <summary>
		/// Binds the rows for one hyhao. The ? placeholder is filled by position, so the parameter
		/// name is not matched. Unlike find_data_grid, it binds even when the probe finds nothing
		/// and writes the message to Label2 instead.
		/// </summary>
		private void find_data_grid2(string szx_type)
		{
			SiteDatabase sdb=new SiteDatabase();

			OleDbConnection conn=new OleDbConnection(sdb.sCon);
			string SqlStr="select top 1 hyhao,num from quest " +
				" where hyhao =  ? and  hyhao not like '" +ExcludedUserPattern +"' ";

			OleDbCommand  cmd=new OleDbCommand (SqlStr,conn);
			cmd.Parameters.AddWithValue("@hyhao",szx_type);
			conn.Open();
			if(cmd.ExecuteScalar()==null)
				Label2.Text="没有记录.";
			conn.Close();
			
			DataGrid1.CurrentPageIndex=0;
			
			OleDbConnection cnn=new OleDbConnection(sdb.sCon);
			string sqlstr="select num,q_time,title,hyhao from quest " +
				" where hyhao =  ? and  hyhao not like '" +ExcludedUserPattern +"' " +
				" order by q_time desc  ";
			OleDbDataAdapter da=new OleDbDataAdapter(sqlstr,cnn);
			da.SelectCommand.Parameters.AddWithValue("@hyhao",szx_type);
			cnn.Open();
			DataSet ds=new DataSet();
			da.Fill(ds);
			DataGrid1.PageSize = 8;//需要指定为8;
			DataGrid1.DataSource= ds;
			DataGrid1.DataKeyField="num";
			DataGrid1.DataBind();
			cnn.Close();
			IsFirstLastPage();
		}

		private void PageCut_Click(object sender, System.EventArgs e)
		{
			// When called from DataGrid1_EditCommand, the new LinkButton's CommandArgument is
			// empty, no case matches, and the page index stays as is.
			string cmdName=((LinkButton)sender).CommandArgument;
			switch(cmdName)
			{
				case"First":DataGrid1.CurrentPageIndex=0;
					break;
				case"Prev":DataGrid1.CurrentPageIndex=Math.Max(0,DataGrid1.CurrentPageIndex-1);
					break;
				// Clamped to the last page; for example, at index 2 with PageCount 3, Min(2, 3)
				// keeps index 2.
				case"Next":DataGrid1.CurrentPageIndex=Math.Min(DataGrid1.PageCount-1,DataGrid1.CurrentPageIndex+1);
					break;
				case"Last":DataGrid1.CurrentPageIndex=DataGrid1.PageCount-1;
					break;
			}
			SiteDatabase sdb=new SiteDatabase();

			OleDbConnection conn=new OleDbConnection(sdb.sCon);
			string SqlStr="";
			OleDbDataAdapter da;

			// Uses the filtered query whenever the search box has text or a hyhao query value
			// exists, so paging stays within the same filter.
			if(tb_find_key.Text.Trim() != "" || Request.QueryString["hyhao"]!=null)
			{
				SqlStr="select num,q_time,title,hyhao from quest" +
					" where hyhao =  ? and  hyhao not like '" +ExcludedUserPattern +"' " +
					" order by q_time desc ";
				da=new OleDbDataAdapter(SqlStr,conn);
				// When the search box has text, the dropdown's selected text is used as the hyhao
				// value, not the box's own text.
				da.SelectCommand.Parameters.AddWithValue("@hyhao",tb_find_key.Text.Trim() != "" ? cb_xx_type.SelectedItem.Text.Trim() : Request.QueryString["hyhao"].Trim());
			}else
			{
				SqlStr="select num,q_time,title,hyhao from quest where hyhao not like '" +ExcludedUserPattern +"'   order by q_time desc  ";
				da=new OleDbDataAdapter(SqlStr,conn);
			}

			conn.Open();
			DataSet ds=new DataSet();
			da.Fill(ds);
			DataGrid1.PageSize = 8;//需要指定为8;
			DataGrid1.DataSource= ds;
			DataGrid1.DataKeyField="num";
			DataGrid1.DataBind();
			conn.Close();
			IsFirstLastPage();
			int intstr=DataGrid1.CurrentPageIndex+1;
			// Shows the total pages, then the current 1-based page; for example, index 1 of 3
			// pages gives "3/2".
			Label2.Text="总页数: "+DataGrid1.PageCount.ToString() +'/'+ intstr.ToString().Trim();
		}

		/// <summary>
		/// When there are no pages, all four links are disabled. With one page, only Prev and Next
		/// are turned off. With several pages, Prev depends on being at index 0 and Next on being
		/// at the last index. First and Last are re-enabled only when not on the last page.
		/// </summary>
		private void IsFirstLastPage()
		{
			if(DataGrid1.PageCount>0)
			{
				if(DataGrid1.PageCount!=1)
				{
					if(DataGrid1.CurrentPageIndex==0)
					{
						PagePrev.Enabled=false;
					}else
					{
						PagePrev.Enabled=true;
					}

					if(DataGrid1.CurrentPageIndex==DataGrid1.PageCount-1)
					{
						PageNext.Enabled=false;
					}else
					{
						PageNext.Enabled=true;
						PageFirst.Enabled=true;
						PageLast.Enabled=true;
					}
				}else
				{
					PagePrev.Enabled=false;
					PageNext.Enabled=false;
				}
			}else
			{
				PageFirst.Enabled=false;
				PageLast.Enabled=false;
				PageNext.Enabled=false;
				PagePrev.Enabled=false;
			}
		}

		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Leaves edit mode and reloads the unfiltered list at page 0.
			DataGrid1.EditItemIndex=-1;
			find_data_grid();
		}

		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=e.Item.ItemIndex;
			// Rebinds the current page so that the row at EditItemIndex renders in edit mode.
			PageCut_Click(new LinkButton(), EventArgs.Empty);
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if(Session["shyhao"].ToString()==null)
			{
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");
			}else
			{
				// DataKeys holds each row's num, because DataKeyField is set to "num" at every
				// bind.
				int num=int.Parse(DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());
				// Reads the title from the first control of the third cell, which must be a
				// TextBox while the row is in edit mode.
				string title=((TextBox)((System.Web.UI.WebControls.TableRow)e.Item).Cells[2].Controls[0]).Text.Trim();

				SiteDatabase sdb=new SiteDatabase();
				sdb.update_quest(num,title);
				string str="[ "+ num.ToString().Trim() +" ]的资料更新!";
				Response.Write("<script>alert('"+ str +"')</script>");
				DataGrid1.EditItemIndex=-1;
				find_data_grid();
			}
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if(Session["shyhao"].ToString()==null)
			{
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");
			}else
			{
				int num=int.Parse(DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());
				SiteDatabase sdb=new SiteDatabase();
				sdb.del_quest(num);
				string str="[ "+ num.ToString().Trim() +" ]的资料删除!";
				// The number is placed inside a single-quoted alert string.
				Response.Write("<script>alert('"+ str +"')</script>");
				DataGrid1.EditItemIndex=-1;
				find_data_grid();
			}
		}

		private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("edit_quest.aspx");
		}

		private void cb_xx_type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Copying the selection into the search box makes later paging in PageCut_Click use
			// the filtered query.
			tb_find_key.Text=cb_xx_type.SelectedItem.Text.Trim();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Filters by the selected member and resets the grid to page 0.
			find_data_grid2(cb_xx_type.SelectedItem.Text.Trim());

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
			this.ImageButton2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
			this.cb_xx_type.SelectedIndexChanged += new System.EventHandler(this.cb_xx_type_SelectedIndexChanged);
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.PageFirst.Click += new System.EventHandler(this.PageCut_Click);
			this.PagePrev.Click += new System.EventHandler(this.PageCut_Click);
			this.PageNext.Click += new System.EventHandler(this.PageCut_Click);
			this.PageLast.Click += new System.EventHandler(this.PageCut_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
		}

	}
}
