/*
 * Serves as an admin page for browsing and editing rows of xx_index in a paged DataGrid, and only
 * a session whose shyhao value is "seo" may use it. On the first request it fills the category
 * dropdown from lanmu and binds every row whose xx_type does not match ExcludedType. Button1
 * narrows the grid to the selected category. Paging re-queries either the filtered or the
 * unfiltered list, depending on whether tb_find_key holds text, and choosing a category copies its
 * name into that box. Edit, update and delete commands call SiteDatabase and then rebind. Button3
 * gives matching xx_website values new, serial-numbered file names.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Data.OleDb;


using FredCK.FCKeditorV2;

namespace QaForum
{
	/// <summary>
	/// InfoPage 的摘要说明。
	/// </summary>
	public class InfoPage : System.Web.UI.Page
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
/// LIKE pattern concatenated into every listing query below. Its trailing % makes "not like" drop
/// any row whose xx_type starts with the prefix, so all listings and page changes hide the same
/// rows.
/// </summary>
public string ExcludedType="首页%";
		protected System.Web.UI.WebControls.TextBox tb_fn;
		protected System.Web.UI.WebControls.Button Button3;
	

	
		private void Page_Load(object sender, System.EventArgs e)
		{
			SiteDatabase db=new SiteDatabase();

			// Any session value other than "seo", including a missing one, goes to login. The
			// lists are loaded only on the first request, because list_lm appends without clearing
			// and a repeat would duplicate the dropdown entries.
			if(Session["shyhao"]==null || Session["shyhao"].ToString()!="seo")
				Response.Redirect("login.aspx");
			else if(!Page.IsPostBack)
			{
				//list_lm
				list_lm();

				find_data_grid() ;
			
			}

		}

		/// <summary>
		/// Appends each lanmu.lm_name, trimmed, to cb_xx_type in reader order. Existing items are
		/// kept, so each call adds another full set.
		/// </summary>
		private void list_lm()
		{
			SiteDatabase db=new SiteDatabase();

			string mysql;
			mysql="select * from lanmu ";
			OleDbConnection myConnection = new OleDbConnection(db.sCon);
			OleDbCommand myCommand = new OleDbCommand(mysql, myConnection );
			myConnection.Open() ;

			OleDbDataReader dr=myCommand.ExecuteReader();
			if(dr.HasRows)
			{
				while(dr.Read())
				{
					this.cb_xx_type.Items.Add(dr["lm_name"].ToString().Trim());   
				}

			}
			dr.Close();
			myConnection.Close();
		}

		protected string formatstr(object obj)
		{
			return obj.ToString().Trim();
		}
		/// <summary>
		/// Truncates display text to 48 characters plus "...". The test is &gt;=, so a 48-character
		/// value also gets "..."; a 60-character value becomes its first 48 characters, trimmed,
		/// plus "...".
		/// </summary>
		protected string substr2(object obj)
		{
		
			string st=obj.ToString().Trim();
			if(st!=null)
			{
				if(st.Length>=48)
					return st.Substring(0,48).Trim()+"...";
				else
					return st.Substring(0,st.Length).Trim();
			}
			else 
				return "...";

		}
		/// <summary>
		/// Same truncation as substr2 with a limit of 74; a value of 74 or more characters becomes
		/// 74 characters plus "...".
		/// </summary>
		protected string substr(object obj)
		{

			string st=obj.ToString().Trim();

			if(st!=null)
			{
				if(st.Length>=74)
					return st.Substring(0,74).Trim()+"...";
				else
					return st.Substring(0,st.Length).Trim();
			}
			else 
				return "...";

		}
		/// <summary>
		/// Same truncation with a limit of 16; for example, a 20-character value keeps its first 16
		/// characters and gains "...".
		/// </summary>
		protected string substr16(object obj)
		{
		
			string st=obj.ToString().Trim();
			if(st!=null)
			{
				if(st.Length>=16)
					return st.Substring(0,16).Trim()+"...";
				else
					return st.Substring(0,st.Length).Trim();
			}
			else 
				return "...";
		}

		/// <summary>
		/// Runs a cheap scalar probe first. With no matching row it sets Label1 and leaves the grid
		/// unbound. Otherwise it loads all non-excluded rows into a DataSet at 8 per page, so 20
		/// rows give a PageCount of 3. Setting DataKeyField to serial makes DataKeys hold each
		/// row's serial for the update and delete handlers.
		/// </summary>
		private void find_data_grid()
		{
			SiteDatabase db=new SiteDatabase();

			string mysql;
			mysql="select serial from xx_index where xx_type not like '"+this.ExcludedType+"' ";

			OleDbConnection myConnection = new OleDbConnection(db.sCon);
			OleDbCommand myCommand = new OleDbCommand(mysql, myConnection );
			myConnection.Open() ;
			if(myCommand.ExecuteScalar()==null)
			{
				this.Label1.Text="没有记录.";
				myConnection.Close() ;
			}
			else	
			{
				myConnection.Close() ;
		

				// Resetting to page 0 before binding keeps an index left over from a longer list
				// from exceeding the new PageCount.
				DataGrid1.CurrentPageIndex=0;

				OleDbConnection myConnection2 = new OleDbConnection(db.sCon);
				string mysql2="select hyhao,serial,xx_type,xx_title,xx_jianjie,fabu_date,find_key,xx_website from xx_index where xx_type not like '"+this.ExcludedType+"' ";
				OleDbDataAdapter myCommand2 = new OleDbDataAdapter(mysql2, myConnection2);
				myConnection2.Open() ;
				DataSet ds = new DataSet();
				myCommand2.Fill(ds);
				DataGrid1.PageSize=8;//分页大小
				DataGrid1.DataSource= ds;
				this.DataGrid1.DataKeyField="serial";
				this.DataGrid1.DataBind(); 
				myConnection2.Close();

				IsFirstLastPage();
			}

		}


		/// <summary>
		/// Category-filtered version of find_data_grid, ordered by xx_website. Unlike
		/// find_data_grid, it binds the grid even when the probe finds nothing, so an empty
		/// category shows an empty grid together with the Label2 message.
		/// </summary>
		private void find_data_grid2(string szx_type)
		{
			SiteDatabase db=new SiteDatabase();

			string mysql;
			mysql="select hyhao,serial from xx_index  where xx_type =  ? and  xx_type not like '"+this.ExcludedType+"' ";
		
			OleDbConnection myConnection = new OleDbConnection(db.sCon);
			OleDbCommand myCommand = new OleDbCommand(mysql, myConnection );
			// OLE DB binds "?" placeholders by position, not by name, so parameters must be added
			// in the order the placeholders appear.
			myCommand.Parameters.AddWithValue("?", szx_type);
			myConnection.Open() ;
			if(myCommand.ExecuteScalar()==null)
				this.Label2.Text="没有记录.";
			myConnection.Close() ;
		

			DataGrid1.CurrentPageIndex=0;

			OleDbConnection myConnection2 = new OleDbConnection(db.sCon);
			string mysql2="select hyhao,serial,xx_type,xx_title,xx_jianjie,fabu_date,find_key,xx_website from xx_index " +
				" where xx_type =  ? and  xx_type not like '"+this.ExcludedType+"' order by xx_website ";

			OleDbDataAdapter myCommand2 = new OleDbDataAdapter(mysql2, myConnection2);
			myCommand2.SelectCommand.Parameters.AddWithValue("?", szx_type);
			myConnection2.Open() ;
			DataSet ds = new DataSet();
			myCommand2.Fill(ds);
			DataGrid1.PageSize=8;//分页大小
			DataGrid1.DataSource= ds;
			this.DataGrid1.DataKeyField="serial";
			this.DataGrid1.DataBind(); 
			myConnection2.Close();

			IsFirstLastPage();
		}

		/// <summary>
		/// The clicked LinkButton's CommandArgument picks the new page index, clamped to the valid
		/// range. For example, Prev on page 0 stays at 0, and Next with 3 pages on index 2 stays at
		/// 2. Any other argument, such as the empty one from DataGrid1_EditCommand, keeps the
		/// current index. The grid is then re-queried and rebound, because its DataSource does not
		/// survive a postback.
		/// </summary>
		private void PageCut_Click(object sender, System.EventArgs e)
		{
			string comStr = ((LinkButton) sender).CommandArgument;
			switch(comStr)
			{
				case "First":
					DataGrid1.CurrentPageIndex=0;
					break;
				case "Prev":
					DataGrid1.CurrentPageIndex =System.Math.Max(0,DataGrid1.CurrentPageIndex-1);
					break;
				case "Next":
					// PageCount still comes from the previous binding held in view state, which is
					// what the clamp relies on before rebinding.
					DataGrid1.CurrentPageIndex=System.Math.Min(DataGrid1.PageCount-1,DataGrid1.CurrentPageIndex+1);  
					break;
				case "Last":
					DataGrid1.CurrentPageIndex=DataGrid1.PageCount-1;
					break;

				default:
					break;
			}
			SiteDatabase db=new SiteDatabase();
			OleDbConnection myConnection2 ;
			myConnection2= new OleDbConnection(db.sCon);
			string mysql2="" ;
			string findType=null;
			// A non-empty tb_find_key switches on filter mode. The category used comes from
			// cb_xx_type's selected item, not from the box's text.
			if (this.tb_find_key.Text.Trim()!="")
			{
				mysql2="select hyhao,serial,xx_type,xx_title,xx_jianjie,fabu_date,find_key,xx_website from xx_index where xx_type =  ? and  xx_type not like '"+this.ExcludedType+"'  order by xx_website  ";
				findType=this.cb_xx_type.SelectedItem.Text.Trim();
			}
			else
				mysql2="select hyhao,serial,xx_type,xx_title,xx_jianjie,fabu_date,find_key,xx_website from xx_index where xx_type not like '"+this.ExcludedType+"'  ";

			OleDbDataAdapter myCommand2 = new OleDbDataAdapter(mysql2, myConnection2);
			if(findType!=null)
				myCommand2.SelectCommand.Parameters.AddWithValue("?", findType);
			myConnection2.Open() ;
			DataSet ds = new DataSet();
			myCommand2.Fill(ds);
			DataGrid1.PageSize=8;//分页大小
			DataGrid1.DataSource= ds;
			this.DataGrid1.DataBind(); 
			myConnection2.Close();

			IsFirstLastPage();

			int iPageIndex=DataGrid1.CurrentPageIndex+1;
			// Shows total pages, then the 1-based current page; for example, 3 pages on index 1
			// gives "3/2".
			Label2.Text="总页数: "+DataGrid1.PageCount.ToString() +'/'+iPageIndex.ToString().Trim();
		}

		/// <summary>
		/// Sets the pager buttons from PageCount and CurrentPageIndex. With no rows, all four are
		/// disabled. With one page, only Prev and Next are disabled. With several pages, Prev is
		/// off on the first page and Next is off on the last, and First and Last are enabled only
		/// in the not-last-page branch, so elsewhere they keep their earlier state.
		/// </summary>
		private void IsFirstLastPage()
		{
			if(DataGrid1.PageCount>0)//有纪录
			{
				if(DataGrid1.PageCount==1)//一页
				{

					this.PagePrev.Enabled=false;

					this.PageNext.Enabled=false; 
					

				}
				else//多页
				{
					if(DataGrid1.CurrentPageIndex==0)//首页
					{
						PagePrev.Enabled=false;
					}
					else
						PagePrev.Enabled=true;
					
					if(DataGrid1.CurrentPageIndex==DataGrid1.PageCount-1)//尾页
					{
						PageNext.Enabled=false;    
					}
					else
					{
						PageNext.Enabled=true;    
						this.PageFirst.Enabled=true;
						this.PageLast.Enabled=true;
					}
				}
			}
			else
			{
				this.PageFirst.Enabled=false;
				this.PageLast.Enabled=false;
				this.PageNext.Enabled=false;
				this.PagePrev.Enabled=false;
			}

		}

		/// <summary>
		/// Leaves edit mode and reloads through find_data_grid, which returns to the unfiltered
		/// list at page 0.
		/// </summary>
		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=-1;
			find_data_grid();
		}

		/// <summary>
		/// Marks the clicked row for editing, then reuses PageCut_Click with a fresh LinkButton.
		/// Its empty CommandArgument hits the default case, so the current page and filter are kept
		/// while the row re-renders with text boxes.
		/// </summary>
		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=e.Item.ItemIndex;
			PageCut_Click(new LinkButton(), EventArgs.Empty);
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{

			
			if(Session["shyhao"].ToString() ==null)//没有登录
			{
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");
			}
			else
			{

				// DataKeyField is serial, so this holds the row's serial despite its name;
				// int.Parse throws if the key is not numeric.
				int hyhao=int.Parse(this.DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());
		

				// Cells 1 to 4 must each hold a TextBox as their first control in edit mode, so
				// reordering the grid's columns changes which values are saved.
				string type_=((TextBox)e.Item.Cells[1].Controls[0]).Text.Trim();
				string xx_title=((TextBox)e.Item.Cells[2].Controls[0]).Text.Trim();
				string xx_jianjie=((TextBox)e.Item.Cells[3].Controls[0]).Text.Trim();
				string find_key=((TextBox)e.Item.Cells[4].Controls[0]).Text.Trim();

		
				SiteDatabase db=new SiteDatabase();
				db.update_xx_index(hyhao,type_,xx_title,xx_jianjie,find_key);

				string mystr="[ "+hyhao.ToString().Trim()+" ]的资料更新!";
				Response.Write("<script>alert('"+mystr+"')</script>");
				DataGrid1.EditItemIndex=-1;
				// Rebinds the unfiltered list at page 0 after saving, whatever filter or page was
				// showing.
				find_data_grid();

			}


		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			
			if(Session["shyhao"].ToString() ==null)//没有登录
			{
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");
			}
			else
			{

				// Uses the serial from DataKeys as the row identifier passed to del_xx_index, the
				// same way the update handler does.
				int hyhao=int.Parse(this.DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());
				SiteDatabase db=new SiteDatabase();
				db.del_xx_index(hyhao);

				string mystr="[ "+hyhao.ToString().Trim()+" ]的资料删除!";
				Response.Write("<script>alert('"+mystr+"')</script>");
				DataGrid1.EditItemIndex=-1;
				find_data_grid();
	
			}

		}


		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so Page_Load and the control handlers
			// are attached before the Load and postback events are raised.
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
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

	

	
		private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("add_info.aspx");
		}

		/// <summary>
		/// Copying the category name into tb_find_key is what puts later page changes into filtered
		/// mode.
		/// </summary>
		private void cb_xx_type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			tb_find_key.Text=this.cb_xx_type.SelectedItem.Text.Trim();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			find_data_grid2(this.cb_xx_type.SelectedItem.Text.Trim());
		}

		/// <summary>
		/// For every row whose xx_website exactly equals the entered name, it stores a new name:
		/// the input with every ".htm" removed, then the row's serial, then ".htm". For example,
		/// "news.htm" with serial 42 becomes "news42.htm".
		/// </summary>
		private void Button3_Click(object sender, System.EventArgs e)
		{
			SiteDatabase db=new SiteDatabase();
			string strfn=tb_fn.Text.Trim();
			string nfn=strfn.Replace(".htm","");

			string strsql;

			strsql="select serial from xx_index  where xx_website = ?  ";
			OleDbConnection mycon = new OleDbConnection(db.sCon);
			OleDbCommand mycom = new OleDbCommand(strsql, mycon );
			mycom.Parameters.AddWithValue("?", strfn);
			mycon.Open() ;
			OleDbDataReader dr=mycom.ExecuteReader();
			if(dr.HasRows)
			{
				while(dr.Read())
				{
					db.update_xx_fname(int.Parse(dr["serial"].ToString().Trim()),
										 nfn+dr["serial"].ToString().Trim()+".htm");

				}
			} 
			dr.Close();
			mycon.Close();

			// This alert is written whether or not any row matched.
			Response.Write("<script>alert(\"编辑/修改完毕!请到重新生成网页!!!\")</script>");
		}



	}
}
