/*
 * Searches the qa table by title prefix, shows the matches two per page in a grid, and lets a
 * logged-in user submit a new question. On first load, a title in the query string fills both the
 * search box and the question title, then runs the search. Each pager click rebuilds the query
 * from the current search box text and binds the grid again. IsFirstLastPage then sets which pager
 * links are enabled. A submitted question goes through SiteDatabase.add_q, after which the highest
 * quest number is read into anum.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using QaForum;

namespace QaForum
{
	/// <summary>
	/// index3 的摘要说明。
	/// </summary> 
	public class index3 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button6;
		protected System.Web.UI.WebControls.Button Button7;
		protected System.Web.UI.WebControls.Button Button5;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton PageFirst;
		protected System.Web.UI.WebControls.LinkButton PagePrev;
		protected System.Web.UI.WebControls.LinkButton PageNext;
		protected System.Web.UI.WebControls.LinkButton PageLast;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_title;
		protected System.Web.UI.WebControls.TextBox PicUrlTextBox;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.Image Image1;
		protected FredCK.FCKeditorV2.FCKeditor tb_cont;
		protected System.Web.UI.WebControls.DropDownList cb_type;
		protected System.Web.UI.WebControls.DropDownList cb_number;
		protected System.Web.UI.WebControls.Button Button3;

		public string CurrentUser="";
		public string FileName="";
		public string JobOne="";
		public string JobTwo="";
		public string JudgeOne="";
		public string SubmitOne="";
		public string ExtraJobOne="";
		public string DeletedJobOne="";
		public string MailAddress="";
		public string MailQuery="";
		public int ScoreCount=0;
		public string StatusText="";
		public string StatusExtra="";
		/// <summary>
		/// Holds the highest num from the quest table once a_num has run, and stays empty until
		/// then or when that table has no rows.
		/// </summary>
		public string anum="";
	


		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!Page.IsPostBack)
			{
				string stitle;
				// The search only runs on the first request; postbacks leave the grid to the
				// button and pager handlers.
				stitle=Request.QueryString["title"];
				if(stitle!=null)
				{
					tb_find_key.Text=stitle;
					tb_title.Text=stitle;
					find_data_grid(stitle);//显示DataGrid
				}
			}

		}

		protected string substr( object obj )
		{
			string str = obj.ToString().Trim();

			// Texts of 104 characters or more keep their first 104 characters plus "...". A
			// 150-character text shows 104 characters and the ellipsis, and one of exactly 104
			// also gets the ellipsis.
			if(str.Length>=104)
				return str.Substring(0,104).Trim()+"...";
			else
				return str.Substring(0,str.Length).Trim();
		}

		private void IsFirstLastPage()//判断是否是最后一页.
		{
			// With no pages, all four links are disabled. With one page, only Prev and Next are
			// disabled, and First and Last keep their previous state.
			if(DataGrid1.PageCount>0)
			{
				if(DataGrid1.PageCount!=1) 
				{
					if(DataGrid1.CurrentPageIndex==0) PagePrev.Enabled=false;
					else PagePrev.Enabled=true;

					// First and Last are re-enabled only here, on a page that is not the last one.
					if(DataGrid1.CurrentPageIndex==DataGrid1.PageCount-1) PageNext.Enabled=false;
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

		private void PageCut_Click(object sender, System.EventArgs e)//翻页控制.
		{
			string cmdArgument=((System.Web.UI.WebControls.LinkButton)sender).CommandArgument;
			// The sender's CommandArgument picks the target page. Max and Min keep Prev on page 0
			// and Next on the last page, so a click at either end leaves the index unchanged.
			switch(cmdArgument)
			{
				case "First":
					DataGrid1.CurrentPageIndex=0;
					break;

				case "Prev":
					DataGrid1.CurrentPageIndex=System.Math.Max(0,DataGrid1.CurrentPageIndex-1);
					break;

				case "Next":
					DataGrid1.CurrentPageIndex=System.Math.Min(DataGrid1.PageCount-1,DataGrid1.CurrentPageIndex+1);
					break;

				case "Last":
					DataGrid1.CurrentPageIndex=DataGrid1.PageCount-1;
					break;
			}

			SiteDatabase qd;
			qd=new SiteDatabase();
			System.Data.OleDb.OleDbConnection qyConnection7 = new System.Data.OleDb.OleDbConnection(qd.sCon);
			string sql7;
			sql7="";
			// An empty search box lists up to 40 rows. Otherwise the key gets a trailing "%", so
			// "net" matches every title beginning with "net". With 40 rows and a page size of 2,
			// the grid has 20 pages.
			if(tb_find_key.Text.Trim()=="") sql7="select TOP 40 num,title,cont,a_num,d_num from qa "	;
			else sql7="select num,title,cont,a_num,d_num from qa where title like ?";
			System.Data.OleDb.OleDbDataAdapter qyAdapter7 = new System.Data.OleDb.OleDbDataAdapter(sql7,qyConnection7);
			// OleDb binds "?" placeholders by position, so this single parameter fills the only
			// placeholder whatever its name.
			if(tb_find_key.Text.Trim()!="") qyAdapter7.SelectCommand.Parameters.Add("@title",System.Data.OleDb.OleDbType.VarWChar).Value=tb_find_key.Text.Trim()+"%";
			qyConnection7.Open();
			System.Data.DataSet qyDataSet7 = new System.Data.DataSet();
			qyAdapter7.Fill(qyDataSet7);
			// PageSize and CurrentPageIndex must be set before DataBind, because the grid slices
			// the bound rows into pages during binding.
			DataGrid1.PageSize=2;
			DataGrid1.DataSource=qyDataSet7;
			DataGrid1.DataKeyField="num";
			DataGrid1.DataBind();
			qyConnection7.Close();

			IsFirstLastPage();

			int page_n;
			page_n=DataGrid1.CurrentPageIndex+1;
			// Shows total pages, then the current page counted from 1; the third of 20 pages reads
			// "20/3".
			Label2.Text="总页数: "+DataGrid1.PageCount.ToString()+"/"+page_n.ToString().Trim();
		}

		private void find_data_grid(string stitle)
		{
			SiteDatabase qd;
			qd=new SiteDatabase();
			System.Data.OleDb.OleDbConnection qyConnection1 = new System.Data.OleDb.OleDbConnection(qd.sCon);
			string sql1;
			sql1="select TOP 1 title,cont from qa where title like ?"	;
			System.Data.OleDb.OleDbCommand qyCommand1= new System.Data.OleDb.OleDbCommand(sql1,qyConnection1);
			qyCommand1.Parameters.Add("@title",System.Data.OleDb.OleDbType.VarWChar).Value=stitle+"%";
			qyConnection1.Open();
			// ExecuteScalar returns null when no title matches the prefix, and only then does the
			// no-answer message go into Label2.
			if(qyCommand1.ExecuteScalar()==null) Label2.Text="没有答案,请提问,有专家回答."; 
			qyConnection1.Close();
			
			// A new search always starts at the first page, so an index left over from earlier
			// paging cannot point past the new result.
			DataGrid1.CurrentPageIndex=0;			
			System.Data.OleDb.OleDbConnection qyConnection7 = new System.Data.OleDb.OleDbConnection(qd.sCon);
			string sql7;
			sql7="select num,title,cont,a_num,d_num from qa where title like ?";
			System.Data.OleDb.OleDbDataAdapter qyAdapter7 = new System.Data.OleDb.OleDbDataAdapter(sql7,qyConnection7);
			qyAdapter7.SelectCommand.Parameters.Add("@title",System.Data.OleDb.OleDbType.VarWChar).Value=stitle+"%";
			qyConnection7.Open();
			System.Data.DataSet qyDataSet7 = new System.Data.DataSet();
			qyAdapter7.Fill(qyDataSet7);
			DataGrid1.PageSize=2;
			DataGrid1.DataSource=qyDataSet7;
			DataGrid1.DataKeyField="num";
			DataGrid1.DataBind();
			qyConnection7.Close();
			IsFirstLastPage();

		}


		private void Button2_Click(object sender, System.EventArgs e)
		{
			if(tb_find_key.Text.Trim()=="")
				Response.Write("<script>alert(\"请输入内容!\")</script>");
			else find_data_grid(tb_find_key.Text.Trim());
		}




		private void a_num()
		{
			SiteDatabase qd;
			qd=new SiteDatabase();
			System.Data.OleDb.OleDbConnection qyConnection1 = new System.Data.OleDb.OleDbConnection(qd.sCon);
			string sql1;
			// TOP 1 with descending order returns the largest num, so the loop runs at most once.
			// The value goes through Int32.Parse, which throws FormatException if it is not an
			// integer.
			sql1="SELECT top 1 num FROM quest order by num desc ";
			System.Data.OleDb.OleDbCommand qyCommand1= new System.Data.OleDb.OleDbCommand(sql1,qyConnection1);
			qyConnection1.Open();
			System.Data.OleDb.OleDbDataReader dr = qyCommand1.ExecuteReader();
			if(dr.HasRows)
			{				
				int tab_num;
				while(dr.Read())
				{
					tab_num=Int32.Parse(dr["num"].ToString().Trim());
					anum=tab_num.ToString().Trim();
				}
			}
			qyConnection1.Close();
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			SiteDatabase qd;
			qd=new SiteDatabase();
			// Without a value in the shyhao session entry, the user is told to log in and nothing
			// is stored.
			if(Session["shyhao"]==null)
			{
				Response.Write("<script>alert(\"请先登录!\")</script>");
				return;
			}
			// The deadline passed is 15 days from now. Int32.Parse on the selected cb_number text
			// throws if that text is not a whole number.
			qd.add_q(Session["shyhao"].ToString(),tb_title.Text.Trim(),tb_cont.Value.Trim(),cb_type.SelectedItem.Text.Trim(),Int32.Parse(cb_number.SelectedItem.Text.Trim()),DateTime.Now.AddDays(15),"0",PicUrlTextBox.Text.Trim());
			// Called after add_q, so anum holds the highest quest number including the row just
			// added.
			a_num();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			if(tb_find_key.Text.Trim()=="")
				Response.Write("<script>alert(\"请输入要搜索的信息!\")</script>");
			else
				Response.Redirect("../ixberix-manage/search.aspx?title="+Server.UrlEncode(tb_find_key.Text.Trim()));			
		}

		private void Button4_Click(object sender, System.EventArgs e)
		{
			SiteDatabase qd;
			qd=new SiteDatabase();
			string fs;
			fs=tb_cont.Value.Trim();

			// A picture URL the user typed is kept. Only an empty box is filled, from the editor's
			// HTML, through get_sub and then get_sub2 with the "src=" and "jpg" markers.
			if(PicUrlTextBox.Text.Trim()=="")
			{
				PicUrlTextBox.Text=qd.get_sub(fs,"src=","jpg");
				fs=PicUrlTextBox.Text.Trim();
				PicUrlTextBox.Text=qd.get_sub2(fs,"src=","jpg");
			}
			// FindByText keeps repeated clicks from adding "500" to the list more than once.
			if(cb_number.Items.FindByText("500")==null) cb_number.Items.Add("500");
			Image1.ImageUrl=PicUrlTextBox.Text;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the handlers, Page_Load included,
			// are attached before the page raises Load.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.PageFirst.Click += new System.EventHandler(this.PageCut_Click);
			this.PagePrev.Click += new System.EventHandler(this.PageCut_Click);
			this.PageNext.Click += new System.EventHandler(this.PageCut_Click);
			this.PageLast.Click += new System.EventHandler(this.PageCut_Click);
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
