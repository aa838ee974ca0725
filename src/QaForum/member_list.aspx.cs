/*
 * Admin page that lists member accounts in a paged, editable grid and hides any account whose
 * hyhao matches ExcludedHyhaoPattern. Page_Load lets in only a session whose shyhao is "seo" and
 * whose free flag is not "1". On the first request it fills the cb_xx_type dropdown and binds the
 * full list through find_data_grid. Choosing a dropdown entry copies it into tb_find_key, and
 * Button1 narrows the grid to that one member through find_data_grid2. Paging, edit, cancel,
 * update and delete postbacks each re-run a query and rebind, and each bind ends with
 * IsFirstLastPage setting the pager links.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace QaForum
{
	/// <summary>
	/// member_list 的摘要说明。
	/// </summary>
	public class member_list : System.Web.UI.Page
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
	/// <summary>
	/// LIKE pattern passed as a parameter to every list query with NOT LIKE; the % wildcard matches
	/// any trailing text, so any hyhao starting with the prefix before % is left out of the grid.
	/// </summary>
	public string ExcludedHyhaoPattern ="首页%" ;
		

		/// <summary>
		/// Both Session keys must exist: ToString on a missing key throws NullReferenceException
		/// instead of redirecting. The dropdown and grid are filled only on the first request;
		/// after that, the event handlers rebind the grid.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面

			if (Session["free"].ToString() == "1")
				Response.Redirect("login.aspx");
			else
			{
				SiteDatabase function = new SiteDatabase();
				if(Session["shyhao"].ToString() !="seo")
					Response.Redirect("login.aspx");
				else
				{
					if(!Page.IsPostBack)
						{
							list_lm();
							find_data_grid();
						}
				}
			}
		}
		

		/// <summary>
		/// Adds one dropdown item per member row, in the order the database returns them.
		/// ExcludedHyhaoPattern is not applied here and duplicates are not removed. It runs only on
		/// the first request, so the items are added once and then carried by the dropdown's view
		/// state.
		/// </summary>
		private void list_lm()
		{
			SiteDatabase function = new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn =new System.Data.OleDb.OleDbConnection(function.sCon);//Conn 创建对象
			string sql="select hyhao from member ";
			System.Data.OleDb.OleDbCommand mycom=new System.Data.OleDb.OleDbCommand(sql,conn);
			conn.Open();
			System.Data.OleDb.OleDbDataReader myread=mycom.ExecuteReader();
			if(myread.HasRows )
				while (myread.Read())
				{
					cb_xx_type.Items.Add( myread["hyhao"].ToString().Trim());
				}
			myread.Close();
			conn.Close();
		}


	
	
		

			#region 列表格式过滤
			/// <summary>
			/// Returns the field as trimmed text; a DBNull value becomes an empty string, while a
			/// null obj throws.
			/// </summary>
			protected string formatstr(object obj)
			{
				return obj.ToString().Trim() ;
			}
		
			/// <summary>
			/// Text of 48 or more trimmed characters is cut to 48 and "..." is added, so a value of
			/// exactly 48 characters also gets the ellipsis. For example, 60 characters give the
			/// first 48 plus "...", and 20 characters come back unchanged.
			/// </summary>
			protected string substr2(object obj)
			{
				string Str=obj.ToString().Trim() ;
				if (Str != null)
				{
					if (Str.Length >= 48)
						return Str.Substring (0,48).Trim() +"...";
					else
						return Str.Substring (0,Str.Length).Trim() ;
				}
				else
					return "...";
			
			}

			/// <summary>
			/// Same rule as substr2 with a 74-character limit: 80 characters give the first 74 plus
			/// "...".
			/// </summary>
			protected string substr(object obj)
			{
				string Str=obj.ToString().Trim() ;
				if (Str != null)
				{
					if (Str.Length >= 74)
						return Str.Substring (0,74).Trim() +"...";
					else
						return Str.Substring (0,Str.Length).Trim() ;
				}
				else
					return "...";
			}
		
			/// <summary>
			/// Same rule with a 16-character limit: "abcdefghijklmnopq" (17 characters) gives
			/// "abcdefghijklmnop...".
			/// </summary>
			protected string substr16(object obj)
			{
				string Str=obj.ToString().Trim() ;
				if (Str != null)
				{
					if (Str.Length >= 16)
						return Str.Substring (0,16).Trim() +"...";
					else
						return Str.Substring (0,Str.Length).Trim() ;
				}
				else
					return "...";
			}

			#endregion
		

		/// <summary>
		/// Runs a TOP 1 probe first. When no non-excluded member exists, ExecuteScalar returns
		/// null, Label1 shows the no-record text and the grid keeps its previous binding. Otherwise
		/// all non-excluded members are bound, newest a_time first, 8 per page.
		/// </summary>
		private void find_data_grid()
		{
			SiteDatabase function = new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn =new System.Data.OleDb.OleDbConnection(function.sCon);//Conn 创建对象
			string sql="select top 1 serial from member where hyhao not like ? ";
			System.Data.OleDb.OleDbCommand mycom=new System.Data.OleDb.OleDbCommand(sql,conn);
			// OLE DB fills ? placeholders by position, not by the name given here, so parameters
			// must be added in the order their ? marks appear.
			mycom.Parameters.Add(new System.Data.OleDb.OleDbParameter("pattern", ExcludedHyhaoPattern));
			conn.Open();
			if (mycom.ExecuteScalar() == null)
			{
				Label1.Text = "没有记录.";
				conn.Close();
			}
			else
			{
				conn.Close();
				// The index is reset before binding because a DataGrid throws when
				// CurrentPageIndex is at or past the new PageCount, which can happen after rows
				// were deleted.
				DataGrid1.CurrentPageIndex=0;
				System.Data.OleDb.OleDbConnection conn1 =new System.Data.OleDb.OleDbConnection(function.sCon);//Conn 创建对象
				string sql1="select hyhao,a_time,pwd,email,serial,qq from member where hyhao not like ? order by a_time desc  " ;
				System.Data.OleDb.OleDbDataAdapter mycom1=new System.Data.OleDb.OleDbDataAdapter(sql1,conn1);
				mycom1.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("pattern", ExcludedHyhaoPattern));
				conn1.Open();
				DataSet myds=new DataSet();
				mycom1.Fill(myds);
				DataGrid1.PageSize =8;//设置datagrid合数
				DataGrid1.DataSource=myds;
				// Makes DataKeys hold each row's serial, which the update and delete handlers
				// parse to find the record.
				DataGrid1.DataKeyField ="serial";
				DataGrid1.DataBind();
				conn1.Close();
				IsFirstLastPage();
			}
		}

		/// <summary>
		/// 会员信息表格显示
		/// </summary>
		private void find_data_grid2(string  szx_type)
		{
			// Same flow as find_data_grid, limited to one exact hyhao and still subject to the
			// exclusion pattern. Unlike find_data_grid, it binds even when the probe finds
			// nothing, which leaves an empty grid. Label2 is changed only in that case.
			SiteDatabase function = new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn =new System.Data.OleDb.OleDbConnection(function.sCon);//Conn 创建对象
			string sql="select top 1 hyhao,serial from member  where hyhao =  ? and  hyhao not like ? "   ;
			System.Data.OleDb.OleDbCommand mycom=new System.Data.OleDb.OleDbCommand(sql,conn);
			// Added in the order of the ? marks: the exact name first, then the exclusion pattern.
			mycom.Parameters.Add(new System.Data.OleDb.OleDbParameter("hyhao", szx_type));
			mycom.Parameters.Add(new System.Data.OleDb.OleDbParameter("pattern", ExcludedHyhaoPattern));
			conn.Open();
			if (mycom.ExecuteScalar() == null)
				Label2.Text = "没有记录.";
			conn.Close();
			DataGrid1.CurrentPageIndex=0;
			System.Data.OleDb.OleDbConnection conn1 =new System.Data.OleDb.OleDbConnection(function.sCon);//Conn 创建对象
			string sql1="select hyhao,a_time,pwd,email,serial,qq from member  where hyhao =  ? and  hyhao not like ?  order by a_time desc "  ;
			System.Data.OleDb.OleDbDataAdapter mycom1=new System.Data.OleDb.OleDbDataAdapter(sql1,conn1);
			mycom1.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("hyhao", szx_type));
			mycom1.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("pattern", ExcludedHyhaoPattern));
			conn1.Open();
			DataSet myds=new DataSet();
			mycom1.Fill(myds);
			DataGrid1.PageSize =8;//设置datagrid合数
			DataGrid1.DataSource=myds;
			DataGrid1.DataKeyField ="serial";
			DataGrid1.DataBind();
			conn1.Close();
			IsFirstLastPage();
		}


		/// <summary>
		/// Reads the clicked LinkButton's CommandArgument; any value other than First, Prev, Next
		/// or Last leaves the page index as it was. Prev and Next are clamped to 0..PageCount-1, so
		/// Next on index 2 of 3 pages stays at 2.
		/// </summary>
		private void PageCut_Click(Object sender, EventArgs e)
		{
			string pagenum =((LinkButton) sender).CommandArgument;
			switch (pagenum)
			{
				case "First":
					DataGrid1.CurrentPageIndex=0;
					break;
				case "Prev":
					DataGrid1.CurrentPageIndex=Math.Max (0,DataGrid1.CurrentPageIndex-1);
					break;
				case "Next":
					DataGrid1.CurrentPageIndex=Math.Min(DataGrid1.PageCount-1,DataGrid1.CurrentPageIndex+1);
					break;
				case "Last":
					DataGrid1.CurrentPageIndex=DataGrid1.PageCount-1;
					break;
			}
			SiteDatabase function = new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn =new System.Data.OleDb.OleDbConnection(function.sCon);//Conn 创建对象
			string sql="";
			// A non-empty tb_find_key switches to the single-member query. The value bound,
			// however, is the dropdown's selected text, not the textbox text.
			if(tb_find_key.Text.Trim() != ""  )
				sql= "select hyhao,a_time,pwd,email,serial,qq from member where hyhao =  ? and  hyhao not like ? order by a_time desc"     ;
			else
				sql="select hyhao,a_time,pwd,email,serial,qq from member where hyhao not like ?  order by a_time desc" ;
			System.Data.OleDb.OleDbDataAdapter mycom=new System.Data.OleDb.OleDbDataAdapter(sql,conn);
			if(tb_find_key.Text.Trim() != ""  )
				mycom.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("hyhao", cb_xx_type.SelectedItem.Text.Trim()));
			mycom.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("pattern", ExcludedHyhaoPattern));
			conn.Open();
			DataSet myds=new DataSet();
			mycom.Fill(myds);
			DataGrid1.PageSize =8;//设置datagrid合数
			DataGrid1.DataSource=myds;
			DataGrid1.DataBind();
			conn.Close();	
			IsFirstLastPage();
			// Shows the page count, then the 1-based current page: 3 pages on index 1 give "总页数:
			// 3/2".
			int pageno = DataGrid1.CurrentPageIndex+1;
			Label2.Text = "总页数: "  + DataGrid1.PageCount.ToString () + "/" +pageno.ToString().Trim();
			
		}

		#region 判断是否第一页或最后一页
		/// <summary>
		/// With no pages, all four links are disabled. With one page, only Prev and Next are
		/// disabled. With several pages, Prev is off on the first page and Next is off on the last.
		/// First and Last are set to enabled only in the branch where the current page is not the
		/// last.
		/// </summary>
		private void IsFirstLastPage()
		{
			if(DataGrid1.PageCount >0)
			{
				if(DataGrid1.PageCount!=1)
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
		#endregion

		#region datagride操作
		/// <summary>
		/// Leaves edit mode and rebinds the unfiltered list from page 0, even if a single-member
		/// filter was active.
		/// </summary>
		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex =-1;
			find_data_grid();
		}

		/// <summary>
		/// EditItemIndex counts rows within the current page. Both bind methods reset to page 0, so
		/// the saved index is restored and the grid is bound again to keep the edited row on its
		/// original page.
		/// </summary>
		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex = e.Item.ItemIndex;
			int pageIndex = DataGrid1.CurrentPageIndex;
			if(tb_find_key.Text.Trim() != ""  )
				find_data_grid2(cb_xx_type.SelectedItem.Text.Trim());
			else
				find_data_grid();
			DataGrid1.CurrentPageIndex = pageIndex;
			DataGrid1.DataBind();
			IsFirstLastPage();
		}

		/// <summary>
		/// Takes the serial from DataKeys and the new values from cells 1 to 3, expecting a TextBox
		/// as each cell's first control in edit mode; the grid's column layout must match these
		/// positions. int.Parse throws if the key is not an integer.
		/// </summary>
		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if(Session["shyhao"].ToString() == null)
			{
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");		
			}
			else
			{
				int num =int.Parse(DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());
				string  hyhao=((TextBox)e.Item.Cells[1].Controls[0]).Text.Trim();
				string  pwd=((TextBox)e.Item.Cells[2].Controls[0]).Text.Trim();
				string  email=((TextBox)e.Item.Cells[3].Controls[0]).Text.Trim();
			
				
				SiteDatabase function = new SiteDatabase();
				
				function.update_member (num,hyhao,pwd,email);
			
				// The alert text is built only from the integer key, so no edited text is written
				// into the script.
				string temp = "[ " + num.ToString().Trim()+" ]的资料更新!";
				Response.Write("<script>alert('"+temp+"')</script>");

				DataGrid1.EditItemIndex =-1;
				find_data_grid();
			}
		}
		


		/// <summary>
		/// Deletes the row's record by its serial, shows an alert, then leaves edit mode and
		/// rebinds the unfiltered list from page 0.
		/// </summary>
		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if(Session["shyhao"].ToString() == null)
			{
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");		
			}
			else
			{
				int num =int.Parse(DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());
				
				SiteDatabase function = new SiteDatabase();
				
				function.del_member (num);
			
				string temp = "[ " + num.ToString().Trim()+" ]的资料删除!";
				Response.Write("<script>alert('"+temp+"')</script>");

				DataGrid1.EditItemIndex =-1;
				find_data_grid();
			}
		}
		#endregion
		
	

		private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("add_info.aspx") ;
		}

		/// <summary>
		/// Copies the selection into tb_find_key; a non-empty textbox is what switches paging and
		/// editing to the single-member query.
		/// </summary>
		private void cb_xx_type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			tb_find_key.Text = cb_xx_type.SelectedItem.Text.Trim() ;
		}

		/// <summary>
		/// Filters by the dropdown's selected text, not by the textbox.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			find_data_grid2 (cb_xx_type.SelectedItem.Text.Trim() );
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so Load and the control event handlers are
		/// attached before the page raises those events.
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
