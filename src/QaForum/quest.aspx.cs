/*
 * Serves a page where a logged-in member posts a question, and also rebuilds static site pages
 * from templates. On first load it reads the session member id, sends id "0" to the login page,
 * loads that member's points and a top-members block, and can prefill and run a title search from
 * the query string. Posting cleans the editor HTML, links keywords, stores the question through
 * SiteDatabase.add_q, rebuilds the forum home page, and then redirects to the question whose num
 * is highest. Two buttons appear only when the session id is "qq"; they regenerate the sitemap
 * files and the site's index, search, question, feedback and customer pages by filling
 * $-placeholders in UTF-8 templates. The builder methods pass results through instance fields, so
 * each must run before the Replace call that reads its field.
 */
using System;
using System.Web;
using System.Data;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Data.OleDb;
using System.IO;

namespace QaForum
{
	/// <summary>
	/// Every database call in this class opens its own OleDbConnection from SiteDatabase.sCon and
	/// closes it before the method returns. Each request gets a new page instance, so the HTML
	/// fields that builders append to start empty on every request.
	/// </summary>
	public class quest : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton PageFirst;
		protected System.Web.UI.WebControls.LinkButton PagePrev;
		protected System.Web.UI.WebControls.LinkButton PageNext;
		protected System.Web.UI.WebControls.LinkButton PageLast;
		protected System.Web.UI.WebControls.Button Button3;
		/// <summary>
		/// Question title; Button3_Click passes it to add_q after trimming, and a "title" query
		/// value prefills it.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tb_title;
		/// <summary>
		/// The selected item's text, not its value, is stored as the question's category.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList cb_type;
		protected System.Web.UI.WebControls.Panel Panel3;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Panel Panel4;
		/// <summary>
		/// Rich-text editor; its Value holds HTML, which Button3_Click rewrites before storing and
		/// Button4_Click scans for a picture.
		/// </summary>
		protected FredCK.FCKeditorV2.FCKeditor tb_cont;
		protected System.Web.UI.WebControls.Button Button6;
		protected System.Web.UI.WebControls.Button Button7;
		protected System.Web.UI.WebControls.Button Button5;
		protected System.Web.UI.WebControls.Panel Panel2;
		/// <summary>
		/// Reward list; Button3_Click parses the selected text with int.Parse, and Button4_Click
		/// adds "500" to it when missing.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList cb_number;
		/// <summary>
		/// Picture URL for the question; Button4_Click fills it from the editor content, and wd
		/// later overwrites it with a database sum.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tb_pic;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Button Button8;
		/// <summary>
		/// Session member id, copied here on first load.
		/// </summary>
		public string CurrentUser="";
		/// <summary>
		/// Member points as text, set by feng; refresh_index substitutes it for $f and shows it in
		/// the login bar.
		/// </summary>
		public string Points="";
		/// <summary>
		/// Top-member block built by jj, with links relative to this page.
		/// </summary>
		public string MemberRankHtml="";
		/// <summary>
		/// Same block as MemberRankHtml, built by jj2 with links relative to the generated pages;
		/// refresh_index puts it in $jj1.
		/// </summary>
		public string MemberRankHtml2="";
		/// <summary>
		/// Statistics block written by jd2, wd, zc and jzc in that order; wd assigns rather than
		/// appends, so the order of calls decides what remains.
		/// </summary>
		public string StatsHtml="";
		public string RecommendHtml="";
		public string LatestHtml="";
		public string UnresolvedHtml="";
		public string TopAnswersHtml="";
		public string MyAnswersHtml="";
		public string MyQuestionsHtml="";
		/// <summary>
		/// Incremented by jd2 with the count it reads; it is a field, so repeated jd2 calls in one
		/// request would add up.
		/// </summary>
		public int TodayPostCount = 0;
		/// <summary>
		/// HTML list items for every question, built by sitemap and put into the $st placeholder.
		/// </summary>
		public string SitemapItems="";
		/// <summary>
		/// One &lt;url&gt;&lt;loc&gt; entry per question, built by sitemap and put into the $stx
		/// placeholder.
		/// </summary>
		public string SitemapXml="";
		/// <summary>
		/// Highest quest num as text, set by a_num; Button3_Click redirects to it.
		/// </summary>
		public string anum="";
		/// <summary>
		/// Left holding the URL of the last menu row that c_menu read, or the product folder when
		/// the lanmu table is empty.
		/// </summary>
		public string MenuLink="";
		public string MenuLink2="";
		public string HomeFallbackUrl="";
		public string ContactLine="";
		/// <summary>
		/// Scratch link path that rebuild_index reuses in each section; it holds the last row's
		/// "/folder/page" value.
		/// </summary>
		public string ItemUrl="";
		/// <summary>
		/// Heading for catalog-style blocks in rebuild_index, usually the title of the last row
		/// read.
		/// </summary>
		public string SectionTitle="";
		public string xx_type14="";
		public string lm_type="";
		public string HomeTypePattern = "首页%";
		protected System.Web.UI.WebControls.Button Button9;
		/// <summary>
		/// rebuild_index declares a local p_dir that hides this field, so that method never changes
		/// it.
		/// </summary>
		public string p_dir="";
		/// <summary>
		/// Detail link of the current row in catalog-style blocks of rebuild_index.
		/// </summary>
		public string xx_dir = "";
		public string xx_find = "";
		public string xx_quest = "";
		public string xx_cust = "";
		public string xx_feedback = "";
		/// <summary>
		/// rebuild_index sets xh_index and the xx_ paths to fixed relative targets before writing
		/// the generated pages.
		/// </summary>
		public string xh_index = "";
		protected System.Web.UI.WebControls.DropDownList cb_index_type;
		protected System.Web.UI.WebControls.DropDownList cb_product_type;
		protected System.Web.UI.WebControls.DropDownList cb_yw;
		public int ReservedCounterT = 0;
		public int ReservedCounterY = 0;
		public int ReservedCounterYw = 0;
		public int ReservedCounterYp = 0;
		/// <summary>
		/// Template folder taken from index_css with "i.css" removed, used as a prefix for ad and
		/// "more" images.
		/// </summary>
		public string PicturePath = "";
		/// <summary>
		/// Menu list HTML from c_menu; it always starts with a home link.
		/// </summary>
		public string smenu="";
		public string SiteDomain="";
		/// <summary>
		/// Stylesheet path for the question, feedback and customer pages, from leiye_css.
		/// </summary>
		public string LeiyeCss = "";
		/// <summary>
		/// Stylesheet path for the index and search pages, from index_css.
		/// </summary>
		public string IndexCss = "";
		public string ReservedCss = "";
		//其他页diy
		public int ReservedProductYw = 0;
		public int ReservedProductYp = 0;
		/// <summary>
		/// Set when refresh_index fails to write either baike file; Button3_Click then skips its
		/// redirect, so the error alert is shown.
		/// </summary>
		private bool indexWriteFailed = false;
		/// <summary>
		/// Runs setup only on the first request, because control state and visibility carry over
		/// postbacks in view state. Session["shyhao"] must already hold a value, since it is read
		/// with ToString before any check.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{

			// 在此处放置用户代码以初始化页面
			if(!Page.IsPostBack)
			{
				// The session value "qq" gets both regeneration buttons and the full editor
				// toolbar; every other member gets the Basic toolbar and no buttons.
				if(Session["shyhao"].ToString() == "qq")
				{
					Button8.Visible = true;
					Button9.Visible = true;
					tb_cont.ToolbarSet = "Default";
									   
				}
				else
				{
					Button8.Visible = false;
					Button9.Visible = false;
					tb_cont.ToolbarSet = "Basic";
				}
				
				// Member id "0" marks a visitor who is not logged in, and that visitor is sent to
				// the login page before any data is loaded.
				if(Session["shyhao"].ToString() == "0")
				{

					Response.Redirect("z-login.aspx");
				}
				else
				{
					// Panel2 is hidden and Panel1 is shown for logged-in members.
					Panel2.Visible = false;
					Panel1.Visible = true;
					CurrentUser=Session["shyhao"].ToString();
					// These three loaders write separate fields (Points, MemberRankHtml,
					// IndexCss/PicturePath), so their order does not matter.
					feng(Session["shyhao"].ToString());
					jj();
					pic_path();
					// A "title" query value fills the search box, the title box and the editor,
					// then runs the same search as Button2_Click.
					string p_title = Request.QueryString["title"];
					if(!string.IsNullOrEmpty(p_title))
					{
						tb_find_key.Text = p_title;
						tb_title.Text = p_title;
						tb_cont.Value = p_title;
						find_data_grid(p_title);
					}
				}
			}
		}
		
		/**图片想过库和显示**/
		private void pic_path()
		{		
			// Reads the active rows of the mb table. If several rows are active, the last one read
			// decides IndexCss and PicturePath.
			SiteDatabase mydata = new SiteDatabase();
			OleDbConnection myconn = new OleDbConnection(mydata.sCon);
			string sqlstr = " select * from mb  where if_use = true ";
			OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
			myconn.Open();
			OleDbDataReader myrd = mycmd.ExecuteReader();
			if(myrd.HasRows)
			{
		
				while (myrd.Read())
				{
					IndexCss = myrd["index_css"].ToString().Trim();
					// Gives the template folder; for example, "skins/jd/i.css" becomes
					// "skins/jd/".
					PicturePath = IndexCss.Replace("i.css","");
					
				}
			}
			myrd.Close();
			myconn.Close();
	
		}

		/**c_menu*****/		
		private void c_menu()
		{		
			// Builds the site menu as list items. The home link is always first, followed by one
			// item per lanmu row in the order the reader returns them.
			SiteDatabase mydata = new SiteDatabase();
			smenu = "<LI><A href=../>首页</A></LI>\r\n";
			OleDbConnection myconn = new OleDbConnection(mydata.sCon);
			string sqlstr = "select lm_name,lme_name from lanmu ";
			OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
			myconn.Open();
			OleDbDataReader myrd = mycmd.ExecuteReader();
			if(myrd.HasRows)
			{
		
				while (myrd.Read())
				{
					// Each row's lme_name becomes a folder link one level up; MenuLink keeps only
					// the last row's value.
					MenuLink = "../" + myrd["lme_name"].ToString().Trim() + "/";
					string lm_name  = myrd["lm_name"].ToString().Trim();
					smenu = smenu + "<LI><A href=" + MenuLink + ">" + lm_name + "</A></LI>\r\n";
				}
			}
			else
			{
				// With no menu rows, smenu keeps just the home item and only these two fallback
				// fields are set.
				HomeFallbackUrl = "../product/index.htm";
				MenuLink = "../product/";
			}
			myconn.Close();
	
		}
		/************读积分***************/
        private void feng(string shyhao)
        {
            // Loads the member's points into Points. If the member row is missing, Points keeps
            // its empty default.
            SiteDatabase mydata = new SiteDatabase();
            OleDbConnection myconn = new OleDbConnection(mydata.sCon);
            // The member id goes in as an OleDb positional parameter; the "@hyhao" name is ignored
            // and only the order of parameters counts.
            string sqlstr = "SELECT TOP 1 feng as d_num FROM member where hyhao = ?";
            OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
            mycmd.Parameters.AddWithValue("@hyhao", shyhao);
            myconn.Open();
            OleDbDataReader myrd = mycmd.ExecuteReader();
            if (myrd.HasRows)
            {

                while (myrd.Read())
                {
                    // Parsing and reformatting gives a plain integer string, so " 0012" becomes
                    // "12".
                    int w_num = int.Parse(myrd["d_num"].ToString().Trim());
                    string s_num = w_num.ToString().Trim();
                    Points = s_num;
                }
            }
            myconn.Close();
        }
	    
		/// <summary>
		/// Shortens a title for lists. Text of 104 characters or more keeps its first 104
		/// characters, trimmed, plus "..."; a 150-character title gives at most 107 characters, and
		/// shorter text is only trimmed.
		/// </summary>
		protected string substr(object obj)
		{
			string  sz=obj.ToString().Trim();
			if(sz.Length>=104)
			{
				return sz.Substring(0,104).Trim() + "...";
			}
			else
			{
				return sz.Substring(0,sz.Length).Trim();
			}
		}

		/// <summary>
		/// Trims a database value and HTML-encodes it before it is placed into markup or
		/// attributes. DBNull becomes an empty string because its ToString returns "".
		/// </summary>
		private static string HtmlText(object value)
		{
			return HttpUtility.HtmlEncode(value.ToString().Trim());
		}
		 /// <summary>
		 /// Builds MemberRankHtml from the first three rows of m_view. Each member gets a profile
		 /// link and points, followed by one field-of-expertise and featured-answer line taken from
		 /// ma.
		 /// </summary>
		 private void jj()
        {
            SiteDatabase mydata = new SiteDatabase();
            OleDbConnection myconn = new OleDbConnection(mydata.sCon);
            string sqlstr = "select TOP 3 hyhao,feng from m_view ";
            OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
            myconn.Open();
            OleDbDataReader myrd = mycmd.ExecuteReader();
            if (myrd.HasRows)
            {
                while (myrd.Read())
                {
                    string hyhao = myrd["hyhao"].ToString().Trim();
                    MemberRankHtml = MemberRankHtml + "<img src='../skins/jd/star1.gif'>会员号:<A href='uid.aspx?hyhao=" + HttpUtility.UrlEncode(hyhao) + "'>" + HtmlText(hyhao) + "</a><br><img src='../skins/jd/icn_point.gif'>&nbsp;总积分:" + HtmlText(myrd["feng"]) + "<br>";

                    // A second connection is opened because the outer reader still holds myconn,
                    // and OleDb allows only one open reader per connection. It is opened and
                    // closed once per member row.
                    OleDbConnection myconn2 = new OleDbConnection(mydata.sCon);
                    string sqlstr2 = "select TOP 1 num,title,type from ma where hyhao = ? ";
                    OleDbCommand mycmd2 = new OleDbCommand(sqlstr2, myconn2);
                    mycmd2.Parameters.AddWithValue("@hyhao", hyhao);
                    myconn2.Open();
                    OleDbDataReader myrd2 = mycmd2.ExecuteReader();
                    if (myrd2.HasRows)
                    {
                        while (myrd2.Read())
                        {
                            MemberRankHtml = MemberRankHtml + "精通领域:<a title='跟单知道' href='type.aspx?type=" + HttpUtility.UrlEncode(myrd2["type"].ToString().Trim()) + "'>" + HtmlText(myrd2["type"]) + "</a><br><img src='../skins/jd/qj.gif'>精彩问答:<br><a title='跟单知道' href='answer.aspx?num=" + HttpUtility.UrlEncode(myrd2["num"].ToString().Trim()) + "'>" + HtmlText(myrd2["title"]) + "</a><br>";
                        }
                    }
                    myconn2.Close();
                }
            }
            myconn.Close();

        }
		/*******分页*******/
		private void IsFirstLastPage()
		{
			// Enables or disables pager links from PageCount and CurrentPageIndex. With 2 pages,
			// index 0 disables Prev and enables Next, First and Last; index 1 enables Prev and
			// disables Next, leaving First and Last as they were.
			if(DataGrid1.PageCount>0)
			{
				// A single page disables only Prev and Next, so First and Last keep their earlier
				// state.
				if(DataGrid1.PageCount!=1)
				{
					if(DataGrid1.CurrentPageIndex==0)
						this.PagePrev.Enabled=false;
					else
						this.PagePrev.Enabled=true;
					if(DataGrid1.CurrentPageIndex==DataGrid1.PageCount-1)
						this.PageNext.Enabled=false;
					else
					{
						PageNext.Enabled=true;
						PageFirst.Enabled=true;
						PageLast.Enabled=true;
					}
				}
				else
				{
					this.PagePrev.Enabled=false;
					this.PageNext.Enabled=false;
				}
			}
			else
			{
				// An empty grid disables all four links.
				PageFirst.Enabled=false;
				PageLast.Enabled=false;
				PageNext.Enabled=false;
				PagePrev.Enabled=false;
			}
		}
		#region 按钮单击事件：PageCut_Click - 切换页码
		/// <summary>
		/// Handles all four pager links; which one was clicked is known only from its
		/// CommandArgument, so each link needs one of "First", "Prev", "Next" or "Last".
		/// </summary>
		private void PageCut_Click(object sender, System.EventArgs e)
		{
			string PCmd=((LinkButton)sender).CommandArgument;
			switch(PCmd)
			{
				case "First":
					this.DataGrid1.CurrentPageIndex=0;
					break;
				case "Prev":
					// Prev and Next are clamped so the index stays between 0 and PageCount-1 of
					// the previous binding.
					this.DataGrid1.CurrentPageIndex=Math.Max(0,this.DataGrid1.CurrentPageIndex-1);
					break;
				case "Next":
					this.DataGrid1.CurrentPageIndex=Math.Min(this.DataGrid1.PageCount -1,this.DataGrid1.CurrentPageIndex+1);
					break;
				case "Last":
					this.DataGrid1.CurrentPageIndex=this.DataGrid1.PageCount -1;
					break;
			}

			SiteDatabase mydata = new SiteDatabase();
		
			OleDbConnection myconn = new OleDbConnection(mydata.sCon);
			string sqlstr  = "";
			
			// The query is re-run on each page change, filtered by the search box when it has
			// text, because the grid keeps no data between postbacks.
			if(tb_find_key.Text.Trim()=="")
				sqlstr = "select TOP 3 num,title,cont,a_num,d_num from qa ";
			else
				sqlstr = "select TOP 3 num,title,cont,a_num,d_num from qa where title like ?";
			
			OleDbDataAdapter mydataada =  new OleDbDataAdapter (sqlstr,myconn);
			if(tb_find_key.Text.Trim()!="")
				mydataada.SelectCommand.Parameters.AddWithValue("@title", tb_find_key.Text.Trim() + "%");
			myconn.Open();
			DataSet mydataset=new DataSet();
			mydataada.Fill(mydataset);
			// TOP 3 with PageSize 2 gives at most two pages; 3 rows give PageCount 2, with pages
			// of 2 and 1 rows.
			DataGrid1.PageSize = 2;
			DataGrid1.DataSource = mydataset;
			DataGrid1.DataKeyField = "num";
			this.DataGrid1.DataBind();
			myconn.Close();
			// The pager links are updated after DataBind, because PageCount is only known once the
			// data is bound.
			IsFirstLastPage();
			int t = DataGrid1.CurrentPageIndex + 1;
			// Shows the page count, a slash and the 1-based current page; PageCount 2 on index 1
			// gives "2/2".
			Label2.Text = "总页数: "+DataGrid1.PageCount+'/' + t.ToString().Trim();
			
		}
		#endregion		
		/// <summary>
		/// Searches qa titles by prefix and shows up to three matches in the grid. A first scalar
		/// query only decides whether to show the no-answer prompt in Label2.
		/// </summary>
		private void find_data_grid(string stitle)
		{
			SiteDatabase mydata = new SiteDatabase();

			OleDbConnection myconn = new OleDbConnection(mydata.sCon);
			string sqlstr  = "select TOP 1 title,cont from qa where title like ?";
			OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
			mycmd.Parameters.AddWithValue("@title", stitle + "%");
			myconn.Open();
			// ExecuteScalar returns null only when no row matches; a match with an empty title
			// returns DBNull, so the prompt is not shown.
			object obj = mycmd.ExecuteScalar();
			if(obj == null)
			{
				Label2.Text = "没有答案,请提问,有专家回答.";
			}
			myconn.Close();
			// The grid goes back to the first page before binding, because a new result set may
			// have fewer pages than the old index.
			DataGrid1.CurrentPageIndex =0;

			OleDbConnection myconn2 = new OleDbConnection(mydata.sCon);
			string sqlstr2 = "select TOP 3 num,title,cont,a_num,d_num from qa where title like ?";
			OleDbDataAdapter mydataada =  new OleDbDataAdapter (sqlstr2,myconn2);
			mydataada.SelectCommand.Parameters.AddWithValue("@title", stitle + "%");
			myconn2.Open();
			DataSet mydataset=new DataSet();
			mydataada.Fill(mydataset);
			DataGrid1.PageSize = 2;
			DataGrid1.DataSource = mydataset;
			DataGrid1.DataKeyField = "num";
			this.DataGrid1.DataBind();
			myconn2.Close();
			this.IsFirstLastPage();
		}
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent wires the handlers before base.OnInit, so they are attached before
		/// the page's Load event fires.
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
		/// The four pager links share PageCut_Click; every other button has its own handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.Button6.Click += new System.EventHandler(this.Button6_Click);
			this.Button7.Click += new System.EventHandler(this.Button7_Click);
			this.Button5.Click += new System.EventHandler(this.Button5_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.PageFirst.Click += new System.EventHandler(this.PageCut_Click);
			this.PagePrev.Click += new System.EventHandler(this.PageCut_Click);
			this.PageNext.Click += new System.EventHandler(this.PageCut_Click);
			this.PageLast.Click += new System.EventHandler(this.PageCut_Click);
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Button8.Click += new System.EventHandler(this.Button8_Click);
			this.Button9.Click += new System.EventHandler(this.Button9_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

	
		/// <summary>
		/// Searches within this page: an empty box gives a script alert; otherwise the result
		/// panels are shown and the grid is filled by prefix match.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			if(tb_find_key.Text.Trim()=="")
				Response.Write("<script>alert(\"请输入内容!\")</script>");
			else
			{
				Panel3.Visible = true;
				Panel4.Visible = true;
				find_data_grid(tb_find_key.Text.Trim());
			}
		}
		 /// <summary>
		 /// Stores the largest num in quest into anum. Button3_Click calls it just after add_q and
		 /// uses it as the new question's id in its redirect; with an empty table, anum stays "".
		 /// </summary>
		 private void a_num()
		{
			
	
			SiteDatabase mydata = new SiteDatabase();

			OleDbConnection myconn = new OleDbConnection(mydata.sCon);
			string sqlstr  = "SELECT top 1 num FROM quest order by num desc ";
			OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
			myconn.Open();
			OleDbDataReader myrd = mycmd.ExecuteReader();
			if (myrd.HasRows)
			{
				while(myrd.Read())
				{
				  int d_num = int.Parse(myrd["num"].ToString().Trim());
				  anum = d_num.ToString().Trim();
				}
			}
			myrd.Close();
			myconn.Close();
			
		
		}
		/// <summary>
		/// Posts a question. It unlocks the generated files, rewrites the editor HTML, stores the
		/// question, rebuilds the forum home page, locks the files again, and then redirects to the
		/// new question.
		/// </summary>
		private void Button3_Click(object sender, System.EventArgs e)
		{
			string url_mb_find="";
			string url_mb_quest="";
			
			// Attributes are reset to Normal first, because File.Delete throws on a ReadOnly file
			// and the rebuild deletes and rewrites ../baike/default.aspx.
			url_mb_find = System.Web.HttpContext.Current.Server.MapPath("../baike/default.aspx");
			if (System.IO.File.Exists(url_mb_find))
			{
				System.IO.FileInfo url_mb_find_file = new System.IO.FileInfo(url_mb_find);
				url_mb_find_file.Attributes=System.IO.FileAttributes.Normal;
			}
			url_mb_quest = System.Web.HttpContext.Current.Server.MapPath("../index.htm");
			if (System.IO.File.Exists(url_mb_quest))
			{
				System.IO.FileInfo file = new System.IO.FileInfo(url_mb_quest);
				file.Attributes=System.IO.FileAttributes.Normal;
			}
	
		SiteDatabase site = new SiteDatabase();
     	
     	/**自动查找关键词并加超链接**/
     	string tb_title1 =tb_cont.Value.Trim();
     
     	// The kept tags and words are swapped for control-character markers so that the text
     	// RemoveHTML receives no longer contains them; they are swapped back right after.
     	tb_title1 = tb_title1.Replace("<br />","\u0001");
     	tb_title1 = tb_title1.Replace("</p>","\u0002");
     	tb_title1 = tb_title1.Replace("<p>","\u0003");
     	
     	tb_title1 = tb_title1.Replace("<img","\u0005");
     	// The word "src" is replaced wherever it appears, including plain text, but it is restored
     	// the same way, so those letters come back unchanged.
     	tb_title1 = tb_title1.Replace("src","\u0007");
     	tb_title1 = tb_title1.Replace("</a>","\u0008");
     	tb_title1 = tb_title1.Replace("<form","\u000E");
     	tb_title1 = tb_title1.Replace("</form>","\u000F");
     	tb_title1 = tb_title1.Replace("<input","\u0010");
     	tb_title1 = tb_title1.Replace("onSubmit","\u0011");
     		
     		// Everything RemoveHTML removes is lost, apart from the marked fragments listed above.
     		tb_title1 = site.RemoveHTML(tb_title1);
     		tb_title1 = tb_title1.Replace("\u0001","<br />");
     		tb_title1 = tb_title1.Replace("\u0002","</p>");
     		tb_title1 = tb_title1.Replace("\u0003","<p>");
     		
     		tb_title1 = tb_title1.Replace("\u0005","<img");
     		tb_title1 = tb_title1.Replace("\u0007","src");
     		tb_title1 = tb_title1.Replace("\u0008","</a>");
     		tb_title1 = tb_title1.Replace("\u000E","<form");
     		tb_title1 = tb_title1.Replace("\u000F","</form>");
     		tb_title1 = tb_title1.Replace("\u0010","<input");
     		tb_title1 = tb_title1.Replace("\u0011","onSubmit");
     	/************查找关键词库*************/
     	tb_title1 = tb_title1.Replace("Seo","seo");
		tb_title1 = tb_title1.Replace("SEO","seo");
		
     	string tbc ="";

		OleDbConnection myconn = new OleDbConnection(site.sCon);
		// Every row of key2 is applied in turn through LinkKeyword with its URL; later rows work
		// on text that earlier rows have already linked.
		string sqlstr = "select key2,url from key2  ";
		OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
		myconn.Open();
		OleDbDataReader myrd = mycmd.ExecuteReader();
	
		if(myrd.HasRows)
		{
			
				while (myrd.Read())
				{
					tbc = myrd["key2"].ToString().Trim();
					tb_title1 = site.LinkKeyword(tb_title1, tbc, myrd["url"].ToString().Trim());
				
				}
			
		}
		myrd.Close();
		myconn.Close();

    	// The cleaned HTML is written back to the editor, so if the page re-renders, the member
    	// sees what was stored.
    	tb_cont.Value = tb_title1;
    	string content=""; 
    	// A fixed iframe snippet that is appended, trimmed, after the member's content in the
    	// stored body.
    	content="\r"+
	"<iframe src=\"http://www.amazon.cn/mn/assocLinkApp?action=asso_easy&e=5&source=netcontrol\" width=\"600\" \r"+
	"height=\"60\" scrolling=\"no\" marginwidth=\"0\" marginheight=\"0\" frameborder=\"0\"></iframe>\r"+
	"";
		// This login check comes after the cleanup, so a visitor with id "0" is redirected and
		// nothing is stored.
		if(Session["shyhao"].ToString()=="0")
        {
        	Response.Redirect("z-login.aspx");
        }
        else
        {
        	//获得答案页面html
        	string idstr="";
        	// Content from the "qq" id is stored as typed; everyone else's goes through site.hanzi
        	// first.
        	if(Session["shyhao"].ToString()=="qq")
        		idstr = tb_cont.Value.Trim();
        	else
        		idstr = site.hanzi(tb_cont.Value.Trim());
			// Arguments in order: member id, title, content wrapped in a size-3 font tag plus the
			// snippet, category text, reward parsed from cb_number, a time 15 days from now, the
			// literal "0", and the picture URL.
			site.add_q(Session["shyhao"].ToString(),tb_title.Text.Trim(),"<font size='3'>" + idstr + "</font>" + content.Trim(),cb_type.SelectedItem.Text.Trim(),int.Parse(cb_number.SelectedItem.Text.Trim()),System.DateTime.Now.AddDays(15),"0",tb_pic.Text.Trim());
			// The rebuild runs after add_q so the new question can appear in the generated lists.
			refresh_index();
            	// a_num must run after add_q, or anum would hold the previous question's num.
            	a_num();
            	url_mb_find = System.Web.HttpContext.Current.Server.MapPath("../baike/default.aspx");
				if (System.IO.File.Exists(url_mb_find))
				{
					System.IO.FileInfo url_mb_find_file = new System.IO.FileInfo(url_mb_find);
					// Attributes are assigned ReadOnly and then OR-ed with Hidden and System, so
					// each file ends with all three attributes.
					url_mb_find_file.Attributes=System.IO.FileAttributes.ReadOnly;
					url_mb_find_file.Attributes|=System.IO.FileAttributes.Hidden;
					url_mb_find_file.Attributes|=System.IO.FileAttributes.System;
				}
				url_mb_quest = System.Web.HttpContext.Current.Server.MapPath("../index.htm");
				if (System.IO.File.Exists(url_mb_quest))
				{
					System.IO.FileInfo url_mb_quest_file = new System.IO.FileInfo(url_mb_quest);
					url_mb_quest_file.Attributes=System.IO.FileAttributes.ReadOnly;
					url_mb_quest_file.Attributes|=System.IO.FileAttributes.Hidden;
					url_mb_quest_file.Attributes|=System.IO.FileAttributes.System;
				}

				// The redirect is skipped when refresh_index could not write either baike file, so
				// its alert script reaches the browser.
				if(!indexWriteFailed)
					Response.Redirect("answer.aspx?num=" + anum);
            }
		}
		/// <summary>
		/// Counts quest rows whose q_time falls on the calendar day 15 days from now, the same
		/// offset Button3_Click passes to add_q. It adds the count to TodayPostCount and puts it at
		/// the front of StatsHtml.
		/// </summary>
		private void jd2()
		{
		SiteDatabase mydata = new SiteDatabase();
		// The day's bounds are made by adding 00:00:00 and 23:59:59 to the short-date string and
		// parsing back, so the format depends on the current culture.
		string d1 = DateTime.Now.AddDays(15).ToString("d").Trim()+ " 00:00:00";
		string d2 = DateTime.Now.AddDays(15).ToString("d").Trim()+ " 23:59:59";
		DateTime dt1 = Convert.ToDateTime(d1);
		DateTime dt2 = Convert.ToDateTime(d2);
		OleDbConnection myconn = new OleDbConnection(mydata.sCon);
		// The bounds are embedded as #...# date literals, the Access SQL date syntax.
		string sqlstr  = "SELECT Count(num) AS d_num FROM quest where q_time  between #" + dt1 + "# and #"+  dt2 +"# ";
		OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
		myconn.Open();
		OleDbDataReader myrd = mycmd.ExecuteReader();
		if (myrd.HasRows)
		{
			
		  while (myrd.Read())
		  {
			  // Count returns a single row, so this loop body runs once.
			  TodayPostCount = TodayPostCount +  int.Parse(myrd["d_num"].ToString().Trim());
			  // The online-count line shows whatever mydata.rmd(100, 1000) returns.
			  int r10 = mydata.rmd(100,1000);
			  string lp = TodayPostCount.ToString().Trim();
			  string rp = r10.ToString().Trim();
		  	StatsHtml = "今日帖子数:" + lp + "<br>在线人数[4H]:" + rp + "<br>" + StatsHtml;
		  }
		  
		}
		myconn.Close();
	}
	/*问题回答数*/
	private void wd()
	{
	
   	// Writes the question totals into StatsHtml. It assigns rather than appends, so zc and jzc,
   	// called next, add their lines after it.
   	SiteDatabase mydata = new SiteDatabase();

		OleDbConnection myconn = new OleDbConnection(mydata.sCon);
		string sqlstr  = "SELECT Sum(num) AS d_num FROM answer ";
		OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
		myconn.Open();
		OleDbDataReader myrd = mycmd.ExecuteReader();
		if (myrd.HasRows)
		{
			
		  while (myrd.Read())
		  {
		  	int ss = 0;
		  	// tb_pic is overwritten with the sum; add_q has already read tb_pic by the time
		  	// refresh_index calls this, so the stored picture is unaffected.
		  	tb_pic.Text = myrd["d_num"].ToString().Trim();
		  	// Sum over an empty table gives DBNull, whose text is ""; prefixing "0" makes it parse
		  	// as 0.
		  	if(int.Parse("0" + myrd["d_num"].ToString().Trim()) < 1)
		    	ss = 10;
		   	else
		   		ss = int.Parse(myrd["d_num"].ToString().Trim());

		    // Worked numbers: a sum of 600 gives x = 294600, and if rmd returns 8000, the solved
		    // count is 286600 and the pending count is 8000.
		    int x = int.Parse("0" + myrd["d_num"].ToString().Trim()) +294000;
		    
          	int ww = x -mydata.rmd(7500,10000);  //解决问题数
          	// zz always equals the value rmd returned, since x - (x - r) = r.
          	int zz = x -ww;  //未解决问题数
			string lp = x.ToString().Trim();
			string rp = ww.ToString().Trim();
			string yp = zz.ToString().Trim();
		  	StatsHtml = "总问题数:" + lp + "<br>解决问题数:" + rp + "<br>待解决问题数:" + yp ;
		  }
		}
		myconn.Close();
	}
	/*注册数*/
	private void zc()
	{
   		// Appends the registration total to StatsHtml: the member count plus 20000, so 350 members
   		// shows as 20350.
   		SiteDatabase mydata = new SiteDatabase();

		OleDbConnection myconn = new OleDbConnection(mydata.sCon);
		string sqlstr  = "SELECT Count(serial) AS d_num FROM member ";
		OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
		myconn.Open();
		OleDbDataReader myrd = mycmd.ExecuteReader();
		if (myrd.HasRows)
		{
			
		  while (myrd.Read())
		  {
		  	
		    int zc_rs = int.Parse(myrd["d_num"].ToString().Trim()) + 20000;  //总注册人数
			string lp = zc_rs.ToString().Trim();
		    StatsHtml=StatsHtml + "<br>总注册人数:" + lp ;
		  }
		}
		myconn.Close();
	}
	/**今日注册数**/
	private void jzc()
	{
		// Appends today's registration count, using the same culture-dependent day bounds as jd2
		// but for the current day and member.a_time.
		SiteDatabase mydata = new SiteDatabase();
		string d1 = DateTime.Now.ToString("d").Trim() + " 00:00:00";
		string d2 = DateTime.Now.ToString("d").Trim() + " 23:59:59";
		DateTime dt1 = Convert.ToDateTime(d1);
		DateTime dt2 = Convert.ToDateTime(d2);
		OleDbConnection myconn = new OleDbConnection(mydata.sCon);
		string sqlstr  = "SELECT Count(serial) AS d_num FROM member where a_time  between #" + dt1 + "# and #"+  dt2 +"# ";
		OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
		myconn.Open();
		OleDbDataReader myrd = mycmd.ExecuteReader();
		if (myrd.HasRows)
		{ 

		  while (myrd.Read())
		  {

		    int jzc_rs = int.Parse(myrd["d_num"].ToString().Trim());  //今日注册人数
		    string jzc_rsw = "";
		    // A count of 0 is replaced by mydata.rmd(100, 200); a non-zero count is shown as it
		    // is.
		    if(jzc_rs == 0)
		    {
		    	int r11 = mydata.rmd(100,200);
		    	jzc_rsw = r11.ToString().Trim();
		    }
		    else
		    	jzc_rsw = jzc_rs.ToString().Trim();
		    	
		    StatsHtml=StatsHtml + "<br>今日注册人数[6H]:" + jzc_rsw + "";
		  }
		}
		myconn.Close();
	}
	  		/*************推荐***************/
	private void tj()
	{
		// Builds RecommendHtml from up to 15 q_view rows flagged if_tj. Each has a 100×100
		// picture, a title link, a category link, a plain-text excerpt, the reward, the answer
		// count and d_num.
		SiteDatabase mydata = new SiteDatabase();

		OleDbConnection myconn = new OleDbConnection(mydata.sCon);
		string sqlstr  = "select TOP 15 num,title,feng,type,a_num,d_num,pic,cont from q_view where if_tj = true ";
		OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
		myconn.Open();
		OleDbDataReader myrd = mycmd.ExecuteReader();
		if(myrd.HasRows)
		{

			while (myrd.Read())
			{
				string picc = "";
				// Rows without a picture fall back to the default skin image.
				if(myrd["pic"].ToString().Trim() != "")
					picc = myrd["pic"].ToString().Trim();
				else
					picc = "../skins/jd/pp.jpg";
				string kk="";
				
				// The excerpt is the HTML-stripped content: 200 characters give the first 80 plus
				// "....", and 50 characters are kept whole with "..." added.
				if(mydata.RemoveHTML(myrd["cont"].ToString()).Trim().Length >=80)
					kk = mydata.RemoveHTML(myrd["cont"].ToString()).Trim().Substring(0,80).Trim() + "....";
				else
					kk = mydata.RemoveHTML(myrd["cont"].ToString().Trim()) + "...";

			// Links go through ../ixberix-manage/ because this HTML ends up in generated files
			// elsewhere, not on this page.
			RecommendHtml=RecommendHtml + "<div id='cc'><div id='l'><img src='" + HtmlText(picc) + "' width=100 height=100></div><div id='r'><img src='../skins/jd/q2.gif'><a title='" + HtmlText(myrd["title"]) + "' href='../ixberix-manage/answer.aspx?num=" + HttpUtility.UrlEncode(myrd["num"].ToString().Trim()) + "'>" + HtmlText(substr(myrd["title"].ToString().Trim())) + "</a>&nbsp;[<a title='" + HtmlText(substr(myrd["title"].ToString().Trim())) + "' href='../ixberix-manage/type.aspx?type=" + HttpUtility.UrlEncode(myrd["type"].ToString().Trim()) + "'>" + HtmlText(myrd["type"]) + "</a>]<br>内容:" + HtmlText(kk) + "<br><img src='../skins/jd/icn_point.gif'>&nbsp;<span class='STYLE3'>赏:" + HtmlText(myrd["feng"]) + "</span>.回答数:" + HtmlText(myrd["a_num"]) + ".<span class='STYLE3'>关注度:" + HtmlText(myrd["d_num"]) + "</span></div></div>";

			}

		}

		myconn.Close();
	
	}
	
	/*最新解决*/
	private void xjj()
	{
		// Builds LatestHtml from up to 20 zuixin_view rows with if_over true. Each has a shortened
		// title link, a category link, a_time, the answer count and d_num.
		SiteDatabase mydata = new SiteDatabase();

		OleDbConnection myconn = new OleDbConnection(mydata.sCon);
		string sqlstr  = "select TOP 20 num,title,feng,type,a_time,a_num,d_num from zuixin_view where if_over = true ";
		OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
		myconn.Open();
		OleDbDataReader myrd = mycmd.ExecuteReader();
		if(myrd.HasRows)
		{

			while (myrd.Read())
			{

			LatestHtml=LatestHtml + "<div id='l9'><img src='../skins/jd/q2.gif'><a title='" + HtmlText(substr(myrd["title"].ToString().Trim())) + "' href='../ixberix-manage/answer.aspx?num=" + HttpUtility.UrlEncode(myrd["num"].ToString().Trim()) + "'>" + HtmlText(substr(myrd["title"].ToString().Trim())) + "</a>&nbsp;[<a title='" + HtmlText(myrd["title"]) + "' href='../ixberix-manage/type.aspx?type=" + HttpUtility.UrlEncode(myrd["type"].ToString().Trim()) + "'>" + HtmlText(myrd["type"]) + "</a>]-<img src='../skins/jd/clock3.gif' width='20' height='20'>" + HtmlText(myrd["a_time"]) + "-回答数:" + HtmlText(myrd["a_num"]) + ".<span class='STYLE3'>关注度:" + HtmlText(myrd["d_num"]) + "</span></div>";

			}

		}

		myconn.Close();
	
	}

	/*我的问题*/
	private void my_quest(string shyhao)
	{
		
		// Builds MyQuestionsHtml from up to 12 of the member's quest_view rows. The member id is a
		// parameter; each row has a title, category, reward, q_time and d_num.
		SiteDatabase mydata = new SiteDatabase();

		OleDbConnection myconn = new OleDbConnection(mydata.sCon);
		string sqlstr  = "select TOP 12 num,title,feng,type,q_time,d_num from quest_view where  hyhao = ? ";
		OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
		mycmd.Parameters.AddWithValue("@hyhao", shyhao);
		myconn.Open();
		OleDbDataReader myrd = mycmd.ExecuteReader();
		if(myrd.HasRows)
		{

			while (myrd.Read())
			{

				
			MyQuestionsHtml=MyQuestionsHtml + "<div id='l9'><img src='../skins/jd/q.gif'><a title='" + HtmlText(substr(myrd["title"].ToString().Trim())) + "' href='../ixberix-manage/answer.aspx?num=" + HttpUtility.UrlEncode(myrd["num"].ToString().Trim()) + "'>" + HtmlText(substr(myrd["title"].ToString().Trim())) + "</a>&nbsp;[<a title='" + HtmlText(myrd["title"]) + "' href='../ixberix-manage/type.aspx?type=" + HttpUtility.UrlEncode(myrd["type"].ToString().Trim()) + "'>" + HtmlText(myrd["type"]) + "</a>]-<img src='../skins/jd/icn_point.gif'>&nbsp;赏:" + HtmlText(myrd["feng"]) + "-<img src='../skins/jd/clock2.gif' width='20' height='20'>" + HtmlText(myrd["q_time"]) + ".关注度:" + HtmlText(myrd["d_num"]) + "</div>";

			}

		}

		myconn.Close();
	
	}
	/*我的回答*/
	private void my_answer(string shyhao)
	{
			// Builds MyAnswersHtml from up to 12 qa rows for the member. The layout is the same as
			// my_quest, but it shows a_time and a different icon.
			SiteDatabase mydata = new SiteDatabase();

		OleDbConnection myconn = new OleDbConnection(mydata.sCon);
		string sqlstr  = "select TOP 12 num,title,feng,type,a_time,d_num from qa where  hyhao = ? ";
		OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
		mycmd.Parameters.AddWithValue("@hyhao", shyhao);
		myconn.Open();
		OleDbDataReader myrd = mycmd.ExecuteReader();
		if(myrd.HasRows)
		{

			while (myrd.Read())
			{

				
			MyAnswersHtml=MyAnswersHtml + "<div id='l9'><img src='../skins/jd/q2.gif'><a title='" + HtmlText(substr(myrd["title"].ToString().Trim())) + "' href='../ixberix-manage/answer.aspx?num=" + HttpUtility.UrlEncode(myrd["num"].ToString().Trim()) + "'>" + HtmlText(substr(myrd["title"].ToString().Trim())) + "</a>&nbsp;[<a title='" + HtmlText(myrd["title"]) + "' href='../ixberix-manage/type.aspx?type=" + HttpUtility.UrlEncode(myrd["type"].ToString().Trim()) + "'>" + HtmlText(myrd["type"]) + "</a>]-<img src='../skins/jd/icn_point.gif'>&nbsp;赏:" + HtmlText(myrd["feng"]) + "-<img src='../skins/jd/clock3.gif' width='20' height='20'>" + HtmlText(myrd["a_time"]) + ".关注度:" + HtmlText(myrd["d_num"]) + "</div>";

			}

		}

		myconn.Close();
	
	}
	/*等待解决*/
	private void djj()
	{
		// Builds UnresolvedHtml from up to 20 quest_view rows whose if_over is false. The reward
		// is highlighted with the STYLE3 class.
		SiteDatabase mydata = new SiteDatabase();

		OleDbConnection myconn = new OleDbConnection(mydata.sCon);
		string sqlstr  = "select TOP 20 num,title,feng,type,q_time,d_num from quest_view where if_over = false ";
		OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
		myconn.Open();
		OleDbDataReader myrd = mycmd.ExecuteReader();
		if(myrd.HasRows)
		{
			
			while (myrd.Read())
			{

			UnresolvedHtml=UnresolvedHtml + "<div id='l9'><img src='../skins/jd/q.gif'><a title='" + HtmlText(substr(myrd["title"].ToString().Trim())) + "' href='../ixberix-manage/answer.aspx?num=" + HttpUtility.UrlEncode(myrd["num"].ToString().Trim()) + "'>" + HtmlText(substr(myrd["title"].ToString().Trim())) + "</a>&nbsp;[<a title='" + HtmlText(myrd["title"]) + "' href='../ixberix-manage/type.aspx?type=" + HttpUtility.UrlEncode(myrd["type"].ToString().Trim()) + "'>" + HtmlText(myrd["type"]) + "</a>]-<img src='../skins/jd/icn_point.gif'>&nbsp;<span class='STYLE3'>赏:" + HtmlText(myrd["feng"]) + "</span>-<img src='../skins/jd/clock2.gif' width='20' height='20'>" + HtmlText(myrd["q_time"]) + ".关注度:" + HtmlText(myrd["d_num"]) + "</div>";

			}

		}

		myconn.Close();
	
	}

	/*极速响应*/
	private void if_top()
	{
	
		// Builds TopAnswersHtml from up to ten answer rows flagged if_top. Only a title link and
		// a_time are shown.
		SiteDatabase mydata = new SiteDatabase();

		OleDbConnection myconn = new OleDbConnection(mydata.sCon);
		string sqlstr  = "select top 10 num,title,serial,a_time from answer where if_top = true ";
		OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
		myconn.Open();
		OleDbDataReader myrd = mycmd.ExecuteReader();
		if(myrd.HasRows)
		{
			
			while (myrd.Read())
			{

			TopAnswersHtml=TopAnswersHtml + "<div id='l9'><img src='../skins/jd/q.gif'><a title='" + HtmlText(substr(myrd["title"].ToString().Trim())) + "' href='../ixberix-manage/answer.aspx?num=" + HttpUtility.UrlEncode(myrd["num"].ToString().Trim()) + "'>" + HtmlText(substr(myrd["title"].ToString().Trim())) + "</a>-<img src='../skins/jd/clock2.gif' width='20' height='20'>" + HtmlText(myrd["a_time"]) + "</div>";

			}

		}

		myconn.Close();
	
	}
	
	private void jj2()
	{
			// Repeats jj's query and nested lookup, but writes to MemberRankHtml2 with links
			// through ../ixberix-manage/ so they work from the generated home page.
			SiteDatabase mydata = new SiteDatabase();

            OleDbConnection myconn = new OleDbConnection(mydata.sCon);
            string sqlstr = "select TOP 3 hyhao,feng from m_view ";
            OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
            myconn.Open();
            OleDbDataReader myrd = mycmd.ExecuteReader();
            if (myrd.HasRows)
            {
	
              while (myrd.Read())
              {
              	string hyhao = myrd["hyhao"].ToString().Trim();
				MemberRankHtml2=MemberRankHtml2 + "<img src='../skins/jd/star1.gif'>会员号:<A href='../ixberix-manage/uid.aspx?hyhao=" + HttpUtility.UrlEncode(hyhao) + "'>" + HtmlText(hyhao) + "</a><br><img src='../skins/jd/icn_point.gif'>&nbsp;总积分:" + HtmlText(myrd["feng"]) + "<br>";
							OleDbConnection myconn2 = new OleDbConnection(mydata.sCon);
							string sqlstr2 = "select TOP 1 num,title,type from ma where hyhao = ? ";
							OleDbCommand mycmd2 = new OleDbCommand(sqlstr2, myconn2);
							mycmd2.Parameters.AddWithValue("@hyhao", hyhao);
							myconn2.Open();
							OleDbDataReader myrd2 = mycmd2.ExecuteReader();
							if (myrd2.HasRows)
							{
								while (myrd2.Read())
								{
								 	MemberRankHtml2=MemberRankHtml2 + "精通领域:<a title='跟单回答' href='../ixberix-manage/type.aspx?type=" + HttpUtility.UrlEncode(myrd2["type"].ToString().Trim()) + "'>" + HtmlText(myrd2["type"]) + "</a><br><img src='../skins/jd/qj.gif'>精彩问答:<br><a title='跟单回答' href='../ixberix-manage/answer.aspx?num=" + HttpUtility.UrlEncode(myrd2["num"].ToString().Trim()) + "'>" + HtmlText(myrd2["title"]) + "</a><br>";
								}
							}
							myconn2.Close();
              }
               
            }
            myconn.Close();
	
	}
	/// <summary>
	/// Regenerates the forum home page. It fills the skin template mb_index.htm with the login bar
	/// and the statistic and list blocks, then writes the result to ../baike/default.aspx,
	/// ../baike/1098.htm and ../skins/8.htm. A failure on either baike file sets indexWriteFailed.
	/// </summary>
	private void refresh_index()
	{

		SiteDatabase mydata = new SiteDatabase();
		///首页更新
		System.Text.StringBuilder content = new System.Text.StringBuilder();
		// The template is read and written as UTF-8 so that Chinese text keeps its encoding.
		Encoding enc = Encoding.GetEncoding("utf-8");
		string url = null;
		url = System.Web.HttpContext.Current.Server.MapPath("../skins/jd/mb_index.htm");

		StreamReader sr = null; 
		System.IO.StreamWriter sw = null;
		try
		{ 
			// Lines are re-joined with "\r\n", so the output uses CRLF whatever line breaks the
			// template had.
			sr = new StreamReader(url, enc); 
			string str=""; 
			while((str=sr.ReadLine())!=null)
			{ 
				content.Append(str+"\r\n"); 
			}; 
			sr.Close();
		}catch(Exception e)
		{ 
			// A read failure writes the message and ends the response, so nothing after this runs.
			Response.Write(e.Message); 
			Response.End(); 
			sr.Close(); 
		}


		// Session id "0" gets the visitor bar; other ids get their escaped id in $u, their points
		// in $f, and a bar with points and a logout link.
		string login="";
		if(Session["shyhao"].ToString()=="0")
			login = "<a href='http://www.sample-site.example/News/seozhuangqian.htm' title='投资十元,学会网络营销赚钱!!!' class='STYLE3'>免费seo赚钱秘笈</a><a href='/' title='跟单软件'>跟单软件</a>&nbsp;|&nbsp;<A href='http://www.sample-site.example/fornum/index.asp'>进入老版论坛</A>&nbsp;|&nbsp;<A href='../ixberix-manage/z-z-login.aspx'>登陆</A>&nbsp;|&nbsp;<A href='../ixberix-manage/reg.aspx'>注册</A>";
		else
		{
		  string user=Session["shyhao"].ToString();
          string points=Points;
          
          content.Replace("$u", HtmlText(user));
      		content.Replace("$f", points);
          login = "<a href='http://www.sample-site.example/News/seozhuangqian.htm' title='投资十元,学会网络营销赚钱!!!' class='STYLE3'>免费seo赚钱秘笈</a>&nbsp;|&nbsp;积分: " + points + " <A href='../ixberix-manage/out.aspx'>退出</A>&nbsp;|&nbsp;<A href='../ixberix-manage/reg.aspx'>注册</A>";
		}
      
		// StringBuilder.Replace changes every occurrence and matches plain substrings, so a
		// placeholder that is the prefix of another must be replaced after the longer one.
		content.Replace("$login", login);

		// Order matters: jd2, wd, zc and jzc all write StatsHtml, and it is read only after the
		// last of them.
		jd2();
        wd();
        zc();
        jzc();
        content.Replace("$jd1", StatsHtml);
		tj();
    	content.Replace("$tj1",RecommendHtml);
		xjj();
    	content.Replace("$xjj1",LatestHtml);
    	// The member's own questions and answers are built from the current session id, so the
    	// shared home page shows the posting member's lists.
    	my_quest(Session["shyhao"].ToString());
    	my_answer(Session["shyhao"].ToString());
    	djj();
    	if_top();
    	content.Replace("$djj1",UnresolvedHtml);
    	content.Replace("$ma",MyAnswersHtml);
		content.Replace("$mq",MyQuestionsHtml);
		content.Replace("$top1",TopAnswersHtml);
		jj2();
    	content.Replace("$jj1",MemberRankHtml2);

		/**********先做文件**********/
		string temp_url1;
		try
		{
			// Written first; an existing file is reset to Normal and deleted, because a ReadOnly
			// file cannot be deleted or overwritten.
			temp_url1 = System.Web.HttpContext.Current.Server.MapPath("../baike/default.aspx");
		
          	if (System.IO.File.Exists(temp_url1))
            {
            	System.IO.FileInfo file = new System.IO.FileInfo(temp_url1);
				file.Attributes=System.IO.FileAttributes.Normal;
				System.IO.File.Delete(temp_url1);
			}
			// The StreamWriter opens with append false, so it always creates the file fresh.
			sw = new System.IO.StreamWriter(temp_url1,false,System.Text.Encoding.GetEncoding("utf-8"));
            sw.WriteLine(content);
            sw.Flush();
            sw.Close();

		}
		catch
		{
			Response.Write("<script>alert(\"出错啦!.请重新登录.\")</script>");
			// A write failure only records the flag and alerts; the next file is still attempted.
			indexWriteFailed = true;

		}
		try
		{
			// A second copy of the same content goes to 1098.htm, handled the same way.
			temp_url1 = System.Web.HttpContext.Current.Server.MapPath("../baike/1098.htm");
          	if (System.IO.File.Exists(temp_url1))
            {
            	System.IO.FileInfo file = new System.IO.FileInfo(temp_url1);
				file.Attributes=System.IO.FileAttributes.Normal;
				System.IO.File.Delete(temp_url1);
				
			}
			sw = new System.IO.StreamWriter(temp_url1,false,System.Text.Encoding.GetEncoding("utf-8"));
            sw.WriteLine(content);
            sw.Flush();
            sw.Close();
		}
		catch
		{
			Response.Write("<script>alert(\"出错啦!..首页baike/1.htm..请重新登录.\")</script>");
			indexWriteFailed = true;

		}
		

		///////////赋予权限///////
		string temp_url1s = System.Web.HttpContext.Current.Server.MapPath("../baike/default.aspx");
		// Both baike files are marked ReadOnly after writing; callers must reset them to Normal
		// before the next rebuild.
		if (System.IO.File.Exists(temp_url1s))
		{
			System.IO.FileInfo file = new System.IO.FileInfo(temp_url1s);
			file.Attributes=System.IO.FileAttributes.ReadOnly;
		}

		string temp_url2s = System.Web.HttpContext.Current.Server.MapPath("../baike/1098.htm");
		if (System.IO.File.Exists(temp_url2s))
		{
			System.IO.FileInfo file = new System.IO.FileInfo(temp_url2s);
			file.Attributes=System.IO.FileAttributes.ReadOnly;
		}

		try
		{

			// The skin copy is deleted without changing attributes; its failure alerts but does
			// not set indexWriteFailed.
			temp_url1 = System.Web.HttpContext.Current.Server.MapPath("../skins/8.htm");
          	if (System.IO.File.Exists(temp_url1))
            {
							
					System.IO.File.Delete(temp_url1);
					
			}
			sw = new System.IO.StreamWriter(temp_url1,false,System.Text.Encoding.GetEncoding("utf-8"));
            sw.WriteLine(content);
            sw.Flush();
            sw.Close();

		}
		catch
		{
			Response.Write("<script>alert(\"出错啦!..首页8.htm..请重新登录.\")</script>");

		}

	}

	/// <summary>
	/// An empty search box gives an alert; otherwise the key is URL-encoded and passed to
	/// search.aspx as "title".
	/// </summary>
	private void Button1_Click(object sender, System.EventArgs e)
	{
		if(tb_find_key.Text.Trim()=="")
			Response.Write("<script>alert(\"请输入要搜索的信息!\")</script>");
		else
			Response.Redirect("search.aspx?title=" + HttpUtility.UrlEncode(tb_find_key.Text.Trim()));
	}

	
	private void Button6_Click(object sender, System.EventArgs e)
	{
		// These three buttons pass the session id unencoded in the query string to the search page
		// or the favourites page.
		Response.Redirect("search.aspx?my_quest="+Session["shyhao"].ToString());
	}

	private void Button7_Click(object sender, System.EventArgs e)
	{
	   
			Response.Redirect("search.aspx?my_answer=" + Session["shyhao"].ToString());
		
	}

	private void Button5_Click(object sender, System.EventArgs e)
	{
	
			
		Response.Redirect("my_cang.aspx?hyhao="+Session["shyhao"].ToString()+"");
		
	}
/*文章页组合键图片连接 **/
	private void Button4_Click(object sender, System.EventArgs e)
	{
		// Fills the picture URL from the editor HTML, then shows it in Image1. An existing tb_pic
		// value is kept as it is.
		SiteDatabase mydata = new SiteDatabase();
     	string idstr = tb_cont.Value.Trim();
		// tb_pic ends up as get_sub2's result on get_sub's result, with "src=" and "jpg" as
		// markers both times.
		if(tb_pic.Text.Trim() == "")
		{
			tb_pic.Text = mydata.get_sub(idstr,"src=","jpg");
			idstr = tb_pic.Text.Trim();
			tb_pic.Text = mydata.get_sub2(idstr,"src=","jpg");
		}
		// "500" is added to the reward list only if no item has that text, so clicking repeatedly
		// adds no duplicates.
		if(cb_number.Items.FindByText("500") == null)
			cb_number.Items.Add("500");
		Image1.ImageUrl = tb_pic.Text;

	}
	/*网站map*/
	private void sitemap()
	{

		// Walks every quest row, highest num first, and appends one HTML list item and one XML url
		// entry per row to SitemapItems and SitemapXml.
		SiteDatabase mydata = new SiteDatabase();

		OleDbConnection myconn = new OleDbConnection(mydata.sCon);
		string sqlstr  = "select  num,title,type,if_tj,d_num,q_time from quest order by num desc ";
		OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
		myconn.Open();
		OleDbDataReader myrd = mycmd.ExecuteReader();
		if(myrd.HasRows)
		{

			while (myrd.Read())
			{
			string ss = myrd["title"].ToString().Trim();
			// Each item links to the answer page and the category page under SiteDomain, with the
			// question date as MM-dd; q_time must parse as a date.
			SitemapItems=SitemapItems + "<li><a href=http://www.sample-site.example/ixberix-manage/answer.aspx?num=" + HttpUtility.UrlEncode(myrd["num"].ToString().Trim()) + " title='" + HtmlText(ss) + "'>" + HtmlText(ss) + "</a>-[<a href=http://www.sample-site.example/ixberix-manage/type.aspx?type=" + HttpUtility.UrlEncode(myrd["type"].ToString().Trim()) + " title='" + HtmlText(myrd["type"]) + "'><font color='#FF0000'>" + HtmlText(myrd["type"]) + "</font></a>]-[" + DateTime.Parse(myrd["q_time"].ToString().Trim()).ToString("MM-dd") + "]</li>";
			// The XML entry carries only a <loc>; the num is trimmed but not URL-encoded.
			SitemapXml=SitemapXml + "<url>\r\n"+"<loc>http://www.sample-site.example/ixberix-manage/answer.aspx?num=" + myrd["num"].ToString().Trim() + "</loc>\r\n"+"</url>\r\n";

			
			}

		}

		myconn.Close();
	
	}
	
	/*刷新文章页模板*/
	private void rebuild_index()
	{
	
	// Regenerates the index, search, question, feedback and customer pages from five templates.
	// Every block fills $-placeholders from one table, and each finished page is written through
	// the temporary file ../skins/1.htm.
	SiteDatabase mydata = new SiteDatabase();
	xh_index = "../index.htm";
	xx_find = "../find.aspx";
	xx_quest = "../tiwen/index.aspx";
	xx_feedback = "../tiwen/feedback.aspx";
	xx_cust = "../tiwen/cust.aspx";
	// This local hides the p_dir field; every later p_dir assignment in this method changes only
	// the local.
	string p_dir = "";
	string temp_url4 = "";
		// content and content2 hold the index and search templates; content3, content4 and
		// content5 hold the question, feedback and customer templates.
		System.Text.StringBuilder content = new System.Text.StringBuilder();
		System.Text.StringBuilder content2 = new System.Text.StringBuilder();
		System.Text.StringBuilder content3 = new System.Text.StringBuilder();
		System.Text.StringBuilder content4 = new System.Text.StringBuilder();
		System.Text.StringBuilder content5 = new System.Text.StringBuilder();
		Encoding enc = Encoding.GetEncoding("utf-8");
		///首页
		OleDbConnection myconn = new OleDbConnection(mydata.sCon);
			string sqlstr = "select * from mb  where if_use = true ";
			OleDbCommand mycmd = new OleDbCommand(sqlstr, myconn);
			myconn.Open();
			OleDbDataReader myrd = mycmd.ExecuteReader();
			string u="";
			string u2="";
			string u3="";
			string u4="";
			string u5="";
			if(myrd.HasRows)
			{
		
				// With several active mb rows, the last row decides both stylesheets and all five
				// template paths.
				while (myrd.Read())
				{
					IndexCss = myrd["index_css"].ToString().Trim();
					LeiyeCss = myrd["leiye_css"].ToString().Trim();
					PicturePath = IndexCss.Replace("i.css","");
					u = System.Web.HttpContext.Current.Server.MapPath(myrd["mb_index"].ToString().Trim());
				u2 = System.Web.HttpContext.Current.Server.MapPath(myrd["mb_find"].ToString().Trim());
				// The three sub-page templates sit in the template folder; index_css
				// "skins/jd/i.css" maps these to "../skins/jd/mb-quest.aspx" and so on.
				u3 = System.Web.HttpContext.Current.Server.MapPath("../" + PicturePath.Trim() + "mb-quest.aspx");
				u4 = System.Web.HttpContext.Current.Server.MapPath("../" + PicturePath.Trim() + "mb-feedback.aspx");
				u5 = System.Web.HttpContext.Current.Server.MapPath("../" + PicturePath.Trim() + "mb-cust.aspx");	
					
					
				}
			}
			myrd.Close();
			myconn.Close();

		StreamReader sr = null;
		StreamWriter sw;
		StreamReader sr2 = null; 
		StreamReader sr3 = null; 
		
		StreamReader sr4 = null; 
		StreamWriter sw4;

		StreamReader sr5 = null; 
		try
		{

			// Each of the five reads ends the response on failure, so a missing template stops the
			// rebuild before anything is written.
			sr = new StreamReader(u, enc); 
			string str="";
			while((str=sr.ReadLine())!=null)
			{ 
				content.Append(str+"\r\n"); 
			}; 
			sr.Close();
		}catch(Exception e)
		{ 
			Response.Write(e.Message); 
			Response.End(); 
			sr.Close(); 
		}
		
			try
		{
			sr2 = new StreamReader(u2, enc); 
			string str2="";
			while((str2=sr2.ReadLine())!=null)
			{ 
				content2.Append(str2+"\r\n"); 
			}; 
			sr2.Close();
		}catch(Exception e)
		{ 
			Response.Write(e.Message); 
			Response.End(); 
			sr2.Close(); 
		}

				try
		{
			sr3 = new StreamReader(u3, enc); 
			string str3="";
			while((str3=sr3.ReadLine())!=null)
			{ 
				content3.Append(str3+"\r\n"); 
			}; 
			sr3.Close();
		}catch(Exception e)
		{ 
			Response.Write(e.Message); 
			Response.End(); 
			sr3.Close(); 
		}
		try
		{
			sr4 = new StreamReader(u4, enc); 
			string str4="";
			while((str4=sr4.ReadLine())!=null)
			{ 
				content4.Append(str4+"\r\n"); 
			}; 
			sr4.Close();
		}catch(Exception e)
		{ 
			Response.Write(e.Message); 
			Response.End(); 
			sr4.Close(); 
		}
		try
		{
			sr5 = new StreamReader(u5, enc); 
			string str5="";
			while((str5=sr5.ReadLine())!=null)
			{ 
				content5.Append(str5+"\r\n"); 
			}; 
			sr5.Close();
		}catch(Exception e)
		{ 
			Response.Write(e.Message); 
			Response.End(); 
			sr5.Close(); 
		}
		OleDbConnection myconn2 = new OleDbConnection(mydata.sCon);
			string sqlstr2 = "select * from liuliang  where if_use = true ";
			OleDbCommand mycmd2 = new OleDbCommand(sqlstr2, myconn2);
			myconn2.Open();
			OleDbDataReader myrd2 = mycmd2.ExecuteReader();
			string log = "";
			if(myrd2.HasRows)
			{
		
				while (myrd2.Read())
				{
					// The tracking snippet comes from the last active liuliang row and fills $tj
					// in all five templates.
					log = myrd2["liuliang_code"].ToString().Trim();
				}
			}
			myrd2.Close();
			myconn2.Close();
		
		content3.Replace("$tj",log);
		content.Replace("$tj",log);
		content2.Replace("$tj",log);
		content4.Replace("$tj",log);
		content5.Replace("$tj",log);
			
		// m_pic1 lists the four ad images relative to the site root, for the index and search
		// pages; m_pic2 adds "../" to each because the other three pages go one folder deeper,
		// into ../tiwen/.
		string m_pic1 = PicturePath + "ad1.jpg|" + PicturePath + "ad2.jpg|" + PicturePath + "ad3.jpg|" + PicturePath + "ad4.jpg";
		string m_pic2 =  "../" + PicturePath + "ad1.jpg|../" + PicturePath + "ad2.jpg|../" + PicturePath + "ad3.jpg|../" + PicturePath + "ad4.jpg";
		
		content3.Replace("$2pic",m_pic2);
		content.Replace("$2pic",m_pic1);
		content2.Replace("$2pic",m_pic1);
		content4.Replace("$2pic",m_pic2);
		content5.Replace("$2pic",m_pic2);
		////样式表
		content3.Replace("$1ss",LeiyeCss);
		content.Replace("$1ss",IndexCss);
		content2.Replace("$1ss",IndexCss);
		content4.Replace("$1ss",LeiyeCss);
		content5.Replace("$1ss",LeiyeCss);
		
		// c_menu must run here, before smenu is used; nothing earlier in this method fills it.
		c_menu();
		/////菜单
		content3.Replace("$menu",smenu);
		content.Replace("$menu",smenu);
		content2.Replace("$menu",smenu);
		content4.Replace("$menu",smenu);
		content5.Replace("$menu",smenu);
		/////公共
		OleDbConnection myconn3 = new OleDbConnection(mydata.sCon);
			string sqlstr3 = "select  * from public1";
			OleDbCommand mycmd3 = new OleDbCommand(sqlstr3, myconn3);
			myconn3.Open();
			OleDbDataReader myrd3 = mycmd3.ExecuteReader();
			if(myrd3.HasRows)
			{
		
				// The replacements happen inside the loop, so the first public1 row fills the
				// placeholders; SiteDomain and ContactLine keep the last row's values for later
				// blocks.
				while (myrd3.Read())
				{
					ContactLine = "热线电话:" + myrd3["contactus"].ToString().Trim();
					string fax = "Fax:" + myrd3["fax"].ToString().Trim();
					string mobile = "手机:" + myrd3["mobile"].ToString().Trim();;
					string lx_man = "联系人:" + myrd3["lx_man"].ToString().Trim();
					SiteDomain = myrd3["yuming"].ToString().Trim();
	// $mulu is a home link to the site domain; the index template (content) never gets it.
	string mulu = "<A href=http://" + SiteDomain + ">首页</A>";
					string email = myrd3["email"].ToString().Trim();
					email = "邮箱:<a href=mailto:" + email + ">" + email + "</a>";
					string add = "地址:" + myrd3["address"].ToString().Trim();
					string gonggao = myrd3["gonggao"].ToString().Trim();
					string keyword = myrd3["keyword"].ToString().Trim();
					// $rt holds two keyword links, one to the domain root and one to its
					// sitemap-1.htm page.
					string rt =  "<A href=http://" + SiteDomain + " title=" + keyword + ">" + keyword + "</A>&nbsp;|&nbsp;<A href=http://" + SiteDomain + "/sitemap-1.htm title=" + keyword + ">" + keyword + "</A>";
		
					content.Replace("$tel",ContactLine);
					content.Replace("$fax",fax);
					content.Replace("$mobile",mobile);
					content.Replace("$lx_man",lx_man);
					content.Replace("$email",email);
					content.Replace("$add",add);
					content.Replace("$gonggao",gonggao);
					content.Replace("$rt",rt);
					///文章
					content2.Replace("$tel",ContactLine);
					content2.Replace("$mulu",mulu);
					content2.Replace("$fax",fax);
					content2.Replace("$mobile",mobile);
					content2.Replace("$lx_man",lx_man);
					content2.Replace("$email",email);
					content2.Replace("$add",add);
					content2.Replace("$gonggao",gonggao);
					content2.Replace("$rt",rt);
					content2.Replace("$ik",keyword);
					content2.Replace("$key",keyword);
					content2.Replace("$d",myrd3["description"].ToString().Trim());
					///
					content3.Replace("$tel",ContactLine);
					content3.Replace("$mulu",mulu);
					content3.Replace("$fax",fax);
					content3.Replace("$mobile",mobile);
					content3.Replace("$lx_man",lx_man);
					content3.Replace("$email",email);
					content3.Replace("$add",add);
					content3.Replace("$gonggao",gonggao);
					content3.Replace("$rt",rt);
					content3.Replace("$ik",keyword);
					content3.Replace("$key",keyword);
					content3.Replace("$d",myrd3["description"].ToString().Trim());
					///
					content4.Replace("$tel",ContactLine);
					content4.Replace("$mulu",mulu);
					content4.Replace("$fax",fax);
					content4.Replace("$mobile",mobile);
					content4.Replace("$lx_man",lx_man);
					content4.Replace("$email",email);
					content4.Replace("$add",add);
					content4.Replace("$gonggao",gonggao);
					content4.Replace("$rt",rt);
					content4.Replace("$ik",keyword);
					content4.Replace("$key",keyword);
					content4.Replace("$d",myrd3["description"].ToString().Trim());
					///
					content5.Replace("$tel",ContactLine);
					content5.Replace("$mulu",mulu);
					content5.Replace("$fax",fax);
					content5.Replace("$mobile",mobile);
					content5.Replace("$lx_man",lx_man);
					content5.Replace("$email",email);
					content5.Replace("$add",add);
					content5.Replace("$gonggao",gonggao);
					content5.Replace("$rt",rt);
					content5.Replace("$ik",keyword);
					content5.Replace("$key",keyword);
					content5.Replace("$d",myrd3["description"].ToString().Trim());
					///
					content.Replace("$key",keyword);
					content.Replace("$ik",keyword);
					content.Replace("$d",myrd3["description"].ToString().Trim());
				}
			}
			myrd3.Close();
			myconn3.Close();

			string p_type = "qq";
		OleDbConnection myconn4 = new OleDbConnection(mydata.sCon);
			string sqlstr4 = "select  kf_type,kf_qq,kf_name from kefu where kf_type = '" + p_type + "' ";
			OleDbCommand mycmd4 = new OleDbCommand(sqlstr4, myconn4);
			myconn4.Open();
			OleDbDataReader myrd4 = mycmd4.ExecuteReader();
			string qq = "";
			if(myrd4.HasRows)
			{
		
				while (myrd4.Read())
				{
					
					// Only the first kefu row of the fixed type reaches $qq, because the
					// placeholder is gone after the first Replace.
					qq = "QQ:" + myrd4["kf_qq"].ToString().Trim();
					content3.Replace("$qq",qq);
					content.Replace("$qq",qq);
					content2.Replace("$qq",qq);
					content4.Replace("$qq",qq);
					content5.Replace("$qq",qq);
				}
			}
			myrd4.Close();
			myconn4.Close();
		string p_type5 = "feedburner";
		OleDbConnection myconn5 = new OleDbConnection(mydata.sCon);
			string sqlstr5 = "select  mail_type,mail_code,mail_name from mail_list where mail_type = '" + p_type5 + "' ";
			OleDbCommand mycmd5 = new OleDbCommand(sqlstr5, myconn5);
			myconn5.Open();
			OleDbDataReader myrd5 = mycmd5.ExecuteReader();
			string qq2 = "";
			if(myrd5.HasRows)
			{

				while (myrd5.Read())
				{

					// Likewise, only the first matching mail_list row fills $jmail.
					qq2 = myrd5["mail_code"].ToString().Trim();
					content3.Replace("$jmail",qq2);
					content.Replace("$jmail",qq2);
					content2.Replace("$jmail",qq2);
					content4.Replace("$jmail",qq2);
					content5.Replace("$jmail",qq2);
				}
			}
			myrd5.Close();
			myconn5.Close();
			string rsss =  "<a href='http://" + SiteDomain + "/rss.xml'><img src='http://" + SiteDomain + "/image/xml.gif' border='0'></a>";
			content.Replace("$rss",rsss);
		content2.Replace("$rss",rsss);
			content3.Replace("$rss",rsss);
			
			content4.Replace("$rss",rsss);
			content5.Replace("$rss",rsss);

		////友情连接
		
		string link2 = "";
		OleDbConnection myconn6 = new OleDbConnection(mydata.sCon);
			string sqlstr6 = "select  * from link";
			OleDbCommand mycmd6 = new OleDbCommand(sqlstr6, myconn6);
			myconn6.Open();
			OleDbDataReader myrd6 = mycmd6.ExecuteReader();
			if(myrd6.HasRows)
			{
		
				while (myrd6.Read())
				{
					string link_name = myrd6["link_name"].ToString().Trim();
					string link_url = myrd6["link_url"].ToString().Trim();
					// Every link row is appended as an anchor followed by " | ", so the list ends
					// with a trailing separator.
					link2 = link2 + "<A href=" + link_url + ">" + link_name + "</A> | ";

				}
			}
			myrd6.Close();
			myconn6.Close();
			
			content.Replace("$link",link2);
		content2.Replace("$link",link2);
			content3.Replace("$link",link2);
			
			content4.Replace("$link",link2);
			content5.Replace("$link",link2);
		//////产品资讯信息
			
		string pp = "";
      OleDbConnection myconn7 = new OleDbConnection(mydata.sCon);
			// For each of up to eight categories, the first row also sets $tt and $2link, and then
			// its products are added to pp.
			string sqlstr7 = "select top 8 * from pb_type_view order by p_type,p_etype asc ";
			OleDbCommand mycmd7 = new OleDbCommand(sqlstr7, myconn7);
			myconn7.Open();
			OleDbDataReader myrd7 = mycmd7.ExecuteReader();
			if(myrd7.HasRows)
			{
		
				while (myrd7.Read())
				{
					 string p2 = "";
					string p_type3 = myrd7["p_type"].ToString().Trim();
					content2.Replace("$tt",p_type3);
					string p_etype = myrd7["p_etype"].ToString().Trim();
					// $2link pairs with the four ads in $2pic: p_etype "abc" gives
					// "abc/|abc/|abc/|abc/", and the deeper pages get "../abc/" four times.
					p2 = p_etype + "/|" + p_etype + "/|" + p_etype + "/|" + p_etype + "/";
					string p3 = "../" + p_etype + "/|../" + p_etype + "/|../" + p_etype + "/|../" + p_etype + "/";
					content3.Replace("$2link",p3);
					content.Replace("$2link",p2);
					content2.Replace("$2link",p2);
					content4.Replace("$2link",p3);
					content5.Replace("$2link",p3);
					////
				  int p = 1;
				  OleDbConnection myconnSub = new OleDbConnection(mydata.sCon);
			// The category folder is passed as a parameter; a new connection is needed because
			// myrd7 still holds myconn7.
			string sqlstrSub = "select  top 8 * from ps_type_view where p_etype = ? ";
			OleDbCommand mycmdSub = new OleDbCommand(sqlstrSub, myconnSub);
			mycmdSub.Parameters.AddWithValue("@p_etype", p_etype);
			myconnSub.Open();
			OleDbDataReader myrdSub = mycmdSub.ExecuteReader();
			if(myrdSub.HasRows)
			{
		
				while (myrdSub.Read())
				{
					string p2_type = myrdSub["p_type2"].ToString().Trim();
					string p2_cont = myrdSub["p2_cont"].ToString().Trim();
					string pic_path = myrdSub["pic_path"].ToString().Trim();
					p_dir = myrdSub["p_etype"].ToString().Trim();
					p_dir = "/" + p_dir + "/";
					string p2_url = p_dir + myrdSub["xx_website"].ToString().Trim();
					// p restarts at 1 for each category, so only its first product is preceded by
					// the category heading block.
					if(p <= 1)
					{
					pp = pp + "<DIV class=p>\r\n <DIV class=bb1></DIV>\r\n" +
						"<DIV class=p2><A href=http://" + SiteDomain + p_dir + ">" + p_type3 + "</A>\r\n" + 
						"</DIV></DIV>\r\n<DIV class=c></div>\r\n<DIV class=c>\r\n" +
						"<DIV class=pp><A href=http://" + SiteDomain + p2_url + "><IMG src=http://" + SiteDomain + pic_path +
						" width=70 height=80 border =0></a></DIV>\r\n<DIV class=s1>\r\n" +
						"<A href=http://" + SiteDomain + p2_url + ">" + p2_type + "</A></DIV>\r\n" +
						"<DIV style='PADDING-RIGHT:"+
						" 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>" + p2_cont + "</DIV>\r\n" 
						+ "<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
						
					}
					else
					{
						pp = pp + "<DIV class=c>\r\n<DIV class=pp><A href=http://" + SiteDomain + p2_url + 
						"><IMG src=http://" + SiteDomain + pic_path + " width=70 height=80 border =0></a> " + 
						"</DIV>\r\n<DIV class=s1>\r\n" +
						"<A href=http://" + SiteDomain + p2_url + ">" + p2_type +
						"</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: "+
						"12px'>" + p2_cont + "</DIV>\r\n" + 
						"<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
					}
					p ++;
				}
			}
			myrdSub.Close();
			myconnSub.Close();
				}
			}
			myrd7.Close();
			myconn7.Close();
			
			content.Replace("$p",pp);
			content2.Replace("$p",pp);
			content3.Replace("$p",pp);
			
			content4.Replace("$p",pp);
			content5.Replace("$p",pp);

		string b1 = "";
		string stitle="";
		/*首页2*****/
		string p_type4 = "首页二";
      // Fills the second home block from the first xx_index row of type 首页二, turning paragraph
      // tags into <br> in every template.
      OleDbConnection myconn8 = new OleDbConnection(mydata.sCon);
			string sqlstr8 = "select top 1  xx_title,xx_cont,find_key from xx_index where xx_type = '" + p_type4 + "' ";
			OleDbCommand mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			OleDbDataReader myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					content.Replace("$2c-t",myrd8["xx_title"].ToString().Trim());
					stitle = myrd8["xx_cont"].ToString().Trim();
					stitle = stitle.Replace("</p>","<br>");
					stitle = stitle.Replace("<p>","<br>");
					content.Replace("$index-2c",stitle);
					content2.Replace("$2c-t",myrd8["xx_title"].ToString().Trim());
					content2.Replace("$index-2c",stitle);
					content3.Replace("$2c-t",myrd8["xx_title"].ToString().Trim());
					content4.Replace("$2c-t",myrd8["xx_title"].ToString().Trim());
					content5.Replace("$2c-t",myrd8["xx_title"].ToString().Trim());
					
					content3.Replace("$index-2c",stitle);
					content4.Replace("$index-2c",stitle);
					content5.Replace("$index-2c",stitle);
			
				}
			}
			/*首页3*****/
			myrd8.Close();
			myconn8.Close();
		p_type4 = "首页三";
        myconn8 = new OleDbConnection(mydata.sCon);
			sqlstr8 = "select top 1  xx_title,xx_cont,find_key from xx_index where xx_type = '" + p_type4 + "' ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					content.Replace("$3c-t",myrd8["xx_title"].ToString().Trim());
					content3.Replace("$3c-t",myrd8["xx_title"].ToString().Trim());
					stitle = myrd8["xx_cont"].ToString().Trim();
					
					// The 首页三 block drops paragraph tags entirely, so "<p>a</p>" becomes "a",
					// while the 首页二 block would give "<br>a<br>".
					stitle = stitle.Replace("</p>","");
					stitle = stitle.Replace("<p>","");
					content.Replace("$index-3c",stitle);
					content3.Replace("$index-3c",stitle);
					content2.Replace("$3c-t",myrd8["xx_title"].ToString().Trim());
					content4.Replace("$3c-t",myrd8["xx_title"].ToString().Trim());
					content5.Replace("$3c-t",myrd8["xx_title"].ToString().Trim());
						///
					content2.Replace("$index-3c",stitle);
					content4.Replace("$index-3c",stitle);
					content5.Replace("$index-3c",stitle);
			
				}
			}
			/*首页资讯*****/
			myrd8.Close();
			myconn8.Close();
		p_type4 = "首页四";
        myconn8 = new OleDbConnection(mydata.sCon);
			// Lists up to eight 首页四 items as "MM-dd title" lines; fabu_date must parse as a date
			// or the rebuild throws.
			sqlstr8 = "select top 8 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + p_type4 + "' ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
		
		string stitle2="";
		p_dir = "";
		
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
					ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
					string b1_t = myrd8["xx_title"].ToString().Trim();
					string b1_url = myrd8["fabu_date"].ToString().Trim();
					stitle2 = myrd8["find_key"].ToString().Trim();
					DateTime myDate2; 
					myDate2=DateTime.Parse(b1_url);
					b1_url = myDate2.ToString("MM-dd");
					b1=b1 + "<LI><SPAN>" + b1_url + "</SPAN><A title=" + b1_t + "  href=http://" + SiteDomain + ItemUrl + ">" + b1_t + "</A></LI>\r\n";
				}
			}
			myrd8.Close();
			myconn8.Close();
			string t = System.DateTime.Now.ToString("MM-dd").Trim();
			// A closing "more" item, dated today, uses the last row's find_key and folder; with no
			// rows it is the only item, with an empty label and a link to the bare domain.
			b1=b1 + "<LI><b>" + t + "</b><A title=" + stitle2 + "  href=http://" + SiteDomain + p_dir + ">[ " + stitle2 + " ]更多...</A></LI>\r\n";
			content.Replace("$index-4c",b1);content.Replace("$4c-t",stitle2);
			content2.Replace("$index-4c",b1);content2.Replace("$4c-t",stitle2);
			content3.Replace("$index-4c",b1);content3.Replace("$4c-t",stitle2);
			
			content4.Replace("$index-4c",b1);content4.Replace("$4c-t",stitle2);
			content5.Replace("$index-4c",b1);content5.Replace("$4c-t",stitle2);
			/*首页5*****/
		string b2 = "";
		string stitle3="";
		p_dir = "";
		p_type4 = "首页五";	
        myconn8 = new OleDbConnection(mydata.sCon);
			// Blocks 首页五 to 首页十二 repeat the 首页四 pattern with up to five rows each and their own
			// placeholder pair; this one fills $index-5c and $5c-t.
			sqlstr8 = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + p_type4 + "' ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					string b1_t = myrd8["xx_title"].ToString().Trim();
					string b1_url = myrd8["fabu_date"].ToString().Trim();
					stitle3 = myrd8["find_key"].ToString().Trim();
					p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
					ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
					
					DateTime myDate2; 
					myDate2=DateTime.Parse(b1_url);
					b1_url = myDate2.ToString("MM-dd");
					
					
					b2=b2 + "<LI><SPAN>" + b1_url + "</SPAN><A title=" + b1_t + "  href=http://" + SiteDomain + ItemUrl + ">" + b1_t + "</A></LI>\r\n";
				}
			}
			myrd8.Close();
			myconn8.Close();
			string t2 = System.DateTime.Now.ToString("MM-dd").Trim();
			b2=b2 + "<LI><b>" + t2 + "</b><A title=" + stitle3 + "  href=http://" + SiteDomain + p_dir + ">[ " + stitle3 + " ]更多...</A></LI>\r\n";
			content.Replace("$index-5c",b2);content.Replace("$5c-t",stitle3);
			content2.Replace("$index-5c",b2);content2.Replace("$5c-t",stitle3);
			content3.Replace("$index-5c",b2);content3.Replace("$5c-t",stitle3);
			
			content4.Replace("$index-5c",b2);content4.Replace("$5c-t",stitle3);
			content5.Replace("$index-5c",b2);content5.Replace("$5c-t",stitle3);
			/*首页六*****/
		string b3 = "";
		string stitle4="";
		p_dir = "";
		p_type4 = "首页六";	
        myconn8 = new OleDbConnection(mydata.sCon);
			// 首页六 fills $index-6c and $6c-t.
			sqlstr8 = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + p_type4 + "' ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					string b1_t = myrd8["xx_title"].ToString().Trim();
					string b1_url = myrd8["fabu_date"].ToString().Trim();
					stitle4 = myrd8["find_key"].ToString().Trim();
					p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
					ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
					DateTime myDate2; 
					myDate2=DateTime.Parse(b1_url);
					b1_url = myDate2.ToString("MM-dd");
					
					
					b3=b3 + "<LI><SPAN>" + b1_url + "</SPAN><A title=" + b1_t + "  href=http://" + SiteDomain + ItemUrl + ">" + b1_t + "</A></LI>\r\n";
				}
			}
			myrd8.Close();
			myconn8.Close();
			string t3 = System.DateTime.Now.ToString("MM-dd").Trim();
			b3=b3 + "<LI><b>" + t3 + "</b><A title=" + stitle4 + "  href=http://" + SiteDomain + p_dir + ">[ " + stitle4 + " ]更多...</A></LI>\r\n";
			content.Replace("$index-6c",b3);content.Replace("$6c-t",stitle4);
			content2.Replace("$index-6c",b3);content2.Replace("$6c-t",stitle4);
			content3.Replace("$index-6c",b3);content3.Replace("$6c-t",stitle4);
			
			content4.Replace("$index-6c",b3);content4.Replace("$6c-t",stitle4);
			content5.Replace("$index-6c",b3);content5.Replace("$6c-t",stitle4);
			/*首页7*****/
		string b4 = "";
		string stitle5="";
		p_dir = "";
		p_type4 = "首页七";	
        myconn8 = new OleDbConnection(mydata.sCon);
			// 首页七 fills $index-7c and $7c-t.
			sqlstr8 = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + p_type4 + "' ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					string b1_t = myrd8["xx_title"].ToString().Trim();
					string b1_url = myrd8["fabu_date"].ToString().Trim();
					stitle5 = myrd8["find_key"].ToString().Trim();
					p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
					ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
					DateTime myDate2; 
					myDate2=DateTime.Parse(b1_url);
					b1_url = myDate2.ToString("MM-dd");
					
					
					b4=b4 + "<LI><SPAN>" + b1_url + "</SPAN><A title=" + b1_t + "  href=http://" + SiteDomain + ItemUrl + ">" + b1_t + "</A></LI>\r\n";
				}
			}
			myrd8.Close();
			myconn8.Close();
			string t4 = System.DateTime.Now.ToString("MM-dd").Trim();
			b4=b4 + "<LI><b>" + t4 + "</b><A title=" + stitle5 + "  href=http://" + SiteDomain + p_dir + ">[ " + stitle5 + " ]更多...</A></LI>\r\n";
			content.Replace("$index-7c",b4);content.Replace("$7c-t",stitle5);
			content2.Replace("$index-7c",b4);content2.Replace("$7c-t",stitle5);
			content3.Replace("$index-7c",b4);content3.Replace("$7c-t",stitle5);
			
			content4.Replace("$index-7c",b4);content4.Replace("$7c-t",stitle5);
			content5.Replace("$index-7c",b4);content5.Replace("$7c-t",stitle5);
			/*首页8*****/
		string b5 = "";
		string stitle6="";
		p_dir = "";
		p_type4 = "首页八";	
        myconn8 = new OleDbConnection(mydata.sCon);
			// 首页八 fills $index-8c and $8c-t.
			sqlstr8 = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + p_type4 + "' ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					string b1_t = myrd8["xx_title"].ToString().Trim();
					string b1_url = myrd8["fabu_date"].ToString().Trim();
					stitle6 = myrd8["find_key"].ToString().Trim();
					p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
					ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
					DateTime myDate2; 
					myDate2=DateTime.Parse(b1_url);
					b1_url = myDate2.ToString("MM-dd");
					
					
					b5=b5 + "<LI><SPAN>" + b1_url + "</SPAN><A title=" + b1_t + "  href=http://" + SiteDomain + ItemUrl + ">" + b1_t + "</A></LI>\r\n";
				}
			}
			myrd8.Close();
			myconn8.Close();
			string t5 = System.DateTime.Now.ToString("MM-dd").Trim();
			b5=b5 + "<LI><b>" + t5 + "</b><A title=" + stitle6 + "  href=http://" + SiteDomain + p_dir + ">[ " + stitle6 + " ]更多...</A></LI>\r\n";
			content.Replace("$index-8c",b5);content.Replace("$8c-t",stitle6);
			content2.Replace("$index-8c",b5);content2.Replace("$8c-t",stitle6);
			content3.Replace("$index-8c",b5);content3.Replace("$8c-t",stitle6);
			
			content4.Replace("$index-8c",b5);content4.Replace("$8c-t",stitle6);
			content5.Replace("$index-8c",b5);content5.Replace("$8c-t",stitle6);
			/*首页9*****/
		string b6 = "";
		string stitle7="";
		p_dir = "";
		p_type4 = "首页九";	
        myconn8 = new OleDbConnection(mydata.sCon);
			// 首页九 fills $index-9c and $9c-t.
			sqlstr8 = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + p_type4 + "' ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					string b1_t = myrd8["xx_title"].ToString().Trim();
					string b1_url = myrd8["fabu_date"].ToString().Trim();
					stitle7 = myrd8["find_key"].ToString().Trim();
					p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
					ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
					DateTime myDate2; 
					myDate2=DateTime.Parse(b1_url);
					b1_url = myDate2.ToString("MM-dd");
					
					
					b6=b6 + "<LI><SPAN>" + b1_url + "</SPAN><A title=" + b1_t + "  href=http://" + SiteDomain + ItemUrl + ">" + b1_t + "</A></LI>\r\n";
				}
			}
			myrd8.Close();
			myconn8.Close();
			string t6 = System.DateTime.Now.ToString("MM-dd").Trim();
			b6=b6 + "<LI><b>" + t6 + "</b><A title=" + stitle7 + "  href=http://" + SiteDomain + p_dir + ">[ " + stitle7 + " ]更多...</A></LI>\r\n";
			content.Replace("$index-9c",b6);content.Replace("$9c-t",stitle7);
			content2.Replace("$index-9c",b6);content2.Replace("$9c-t",stitle7);
			content3.Replace("$index-9c",b6);content3.Replace("$9c-t",stitle7);
			
			content4.Replace("$index-9c",b6);content4.Replace("$9c-t",stitle7);
			content5.Replace("$index-9c",b6);content5.Replace("$9c-t",stitle7);
			/*首页10*****/
		string b7 = "";
		string stitle8="";
		p_dir = "";
		p_type4 = "首页十";	
        myconn8 = new OleDbConnection(mydata.sCon);
			// 首页十 fills $index-10c and $10c-t.
			sqlstr8 = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + p_type4 + "' ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					string b1_t = myrd8["xx_title"].ToString().Trim();
					string b1_url = myrd8["fabu_date"].ToString().Trim();
					stitle8 = myrd8["find_key"].ToString().Trim();
					p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
					ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
					DateTime myDate2; 
					myDate2=DateTime.Parse(b1_url);
					b1_url = myDate2.ToString("MM-dd");
					
					
					b7=b7 + "<LI><SPAN>" + b1_url + "</SPAN><A title=" + b1_t + "  href=http://" + SiteDomain + ItemUrl + ">" + b1_t + "</A></LI>\r\n";
				}
			}
			myrd8.Close();
			myconn8.Close();
			string t7 = System.DateTime.Now.ToString("MM-dd").Trim();
			b7=b7 + "<LI><b>" + t7 + "</b><A title=" + stitle8 + "  href=http://" + SiteDomain + p_dir + ">[ " + stitle8 + " ]更多...</A></LI>\r\n";
			content.Replace("$index-10c",b7);content.Replace("$10c-t",stitle8);
			content2.Replace("$index-10c",b7);content2.Replace("$10c-t",stitle8);
			content3.Replace("$index-10c",b7);content3.Replace("$10c-t",stitle8);
			
			content4.Replace("$index-10c",b7);content4.Replace("$10c-t",stitle8);
			content5.Replace("$index-10c",b7);content5.Replace("$10c-t",stitle8);
			/*首页11*****/
		string b11 = "";
		string stitle11="";
		p_dir = "";
		p_type4 = "首页十一";	
        myconn8 = new OleDbConnection(mydata.sCon);
			// 首页十一 fills $index-11c and $11c-t.
			sqlstr8 = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + p_type4 + "' ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					string b1_t = myrd8["xx_title"].ToString().Trim();
					string b1_url = myrd8["fabu_date"].ToString().Trim();
					stitle11 = myrd8["find_key"].ToString().Trim();
					p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
					ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
					DateTime myDate2; 
					myDate2=DateTime.Parse(b1_url);
					b1_url = myDate2.ToString("MM-dd");
					
					
					b11=b11 + "<LI><SPAN>" + b1_url + "</SPAN><A title=" + b1_t + "  href=http://" + SiteDomain + ItemUrl + ">" + b1_t + "</A></LI>\r\n";
				}
			}
			myrd8.Close();
			myconn8.Close();
			string t11 = System.DateTime.Now.ToString("MM-dd").Trim();
			b11=b11 + "<LI><b>" + t11 + "</b><A title=" + stitle11 + "  href=http://" + SiteDomain + p_dir + ">[ " + stitle11 + " ]更多...</A></LI>\r\n";
			content.Replace("$index-11c",b11);content.Replace("$11c-t",stitle11);
			content2.Replace("$index-11c",b11);content2.Replace("$11c-t",stitle11);
			content3.Replace("$index-11c",b11);content3.Replace("$11c-t",stitle11);
			
			content4.Replace("$index-11c",b11);content4.Replace("$11c-t",stitle11);
			content5.Replace("$index-11c",b11);content5.Replace("$11c-t",stitle11);
			/*首页12*****/
		string b12 = "";
		string stitle12="";
		p_dir = "";
		p_type4 = "首页十二";	
        myconn8 = new OleDbConnection(mydata.sCon);
			// 首页十二 fills $index-12c and $12c-t.
			sqlstr8 = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + p_type4 + "' ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					string b1_t = myrd8["xx_title"].ToString().Trim();
					string b1_url = myrd8["fabu_date"].ToString().Trim();
					stitle12 = myrd8["find_key"].ToString().Trim();
					p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
					ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
					DateTime myDate2; 
					myDate2=DateTime.Parse(b1_url);
					b1_url = myDate2.ToString("MM-dd");
					
					
					b12=b12 + "<LI><SPAN>" + b1_url + "</SPAN><A title=" + b1_t + "  href=http://" + SiteDomain + ItemUrl + ">" + b1_t + "</A></LI>\r\n";
				}
			}
			myrd8.Close();
			myconn8.Close();
			string t12 = System.DateTime.Now.ToString("MM-dd").Trim();
			b12=b12 + "<LI><b>" + t12 + "</b><A title=" + stitle12 + "  href=http://" + SiteDomain + p_dir + ">[ " + stitle12 + " ]更多...</A></LI>\r\n";
			content.Replace("$index-12c",b12);content.Replace("$12c-t",stitle12);
			content2.Replace("$index-12c",b12);content2.Replace("$12c-t",stitle12);
			content3.Replace("$index-12c",b12);content3.Replace("$12c-t",stitle12);
			
			content4.Replace("$index-12c",b12);content4.Replace("$12c-t",stitle12);
			content5.Replace("$index-12c",b12);content5.Replace("$12c-t",stitle12);
			
			/*首页一*****/
   string b8 = "";
		string stitle9="";
		string stitle10="";
		int ss = 0;
		// The four 首页一 blocks are shaped by the cb_index_type text. The article style shows one
		// summary, the catalog style lists dated links, and the product style ignores xx_index and
		// lists product pictures.
		p_type4 = "首页一1";	
        myconn8 = new OleDbConnection(mydata.sCon);
			sqlstr8 = "select top 20  xx_title,xx_website,fabu_date,find_key,mulu,xx_cont,mulu from xx_index where xx_type = '" + p_type4 + "'  ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{

				while (myrd8.Read())
				{
					// In article style b8 is assigned, not appended, so only the last row read
					// becomes the summary.
					if(cb_index_type.SelectedItem.Text.Trim() == "文章样式")
					{
						p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
						xx_dir = p_dir + myrd8["xx_website"].ToString().Trim();
						string b8_title_1 = myrd8["xx_title"].ToString().Trim();
						string p2_cont = myrd8["xx_cont"].ToString().Trim();
						p2_cont = p2_cont.Replace("<br />","\u0001");
		  			p2_cont = p2_cont.Replace("</p>","\u0002");
		  			p2_cont = p2_cont.Replace("<p>","\u0003");
		  			p2_cont = mydata.RemoveHTML(p2_cont);
		 	 		p2_cont = p2_cont.Replace("\u0001","<br />");
		 	 		p2_cont = p2_cont.Replace("\u0002","</p>");
		 	 		p2_cont = p2_cont.Replace("\u0003","<p>");
						// Summary length: 650 characters keep 400, 300 keep 200, 80 keep 79, and 0
						// keep 0; each summary then gets "......" and a detail link.
						int ss_xh = p2_cont.Length - 100;
						string ss_cont = "";
						if(ss_xh >= 500)
							ss_cont = p2_cont.Substring(0,400) + "......";
						else
						{
							if(ss_xh <= 0)
							ss_xh = Math.Max(p2_cont.Length - 1, 0);
							ss_cont = p2_cont.Substring(0,ss_xh) + "......";
						}
						ss_cont = ss_cont + "<br><a href=http://" + SiteDomain + xx_dir + ">查看详细</A>";
						stitle9 = myrd8["find_key"].ToString().Trim();
						stitle10 = stitle9;
						b8= "<DIV id=gg>\r\n<DIV class=cc>" + b8_title_1 + "</DIV>\r\n<DIV class=more><a href=http://" + SiteDomain + p_dir + "><IMG src='" + PicturePath + "more.gif'></A> </DIV></DIV>\r\n<DIV class=jj>" + ss_cont + "</div>";
					
					}
					if(cb_index_type.SelectedItem.Text.Trim() == "目录样式")
					{
						p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
						xx_dir = p_dir + myrd8["xx_website"].ToString().Trim();
						string b8_title_1 = myrd8["xx_title"].ToString().Trim();
						SectionTitle = b8_title_1;
											stitle9 = myrd8["find_key"].ToString().Trim();
						string t1 = myrd8["fabu_date"].ToString().Trim();
						
						DateTime myDate3; 
						myDate3=DateTime.Parse(t1);
						t1 = myDate3.ToString("MM-dd");
						b8= b8 + "<LI><SPAN>" + t1 + "</SPAN><A title=" + b8_title_1 + " href=http://" + SiteDomain + xx_dir + ">" + b8_title_1 + "</A></LI>\r\n";
					}
				}
			}
			// Catalog items are wrapped after the loop, using the last row's title as the heading
			// and its folder for the "more" link.
			if(cb_index_type.SelectedItem.Text.Trim() == "目录样式")
			{
				b8= "<DIV id=gg>\r\n<DIV class=cc>" + SectionTitle + "</DIV>\r\n<DIV class=more><a href=http://" + SiteDomain + p_dir + "><IMG src='" + PicturePath + "more.gif'></A> </DIV></DIV>\r\n<UL class=topnews-ul3>\r\n  " + b8 + "</UL><br>";
				stitle10 = stitle9;
			}
			myrd8.Close();
			myconn8.Close();
			// Product style discards the xx_index result and shows pictures from p_type rows whose
			// ptype equals the fixed text just put in stitle10.
			if(cb_index_type.SelectedItem.Text.Trim() == "产品样式")
				{
					stitle10 = "推荐产品";
					b8 = "";
					
					// The product count comes from cb_product_type's text and picks a query of 4,
					// 8 or 12 rows, newest fabu_date first.
					ss = int.Parse(cb_product_type.SelectedItem.Text.Trim());
					OleDbConnection myconn9 = new OleDbConnection(mydata.sCon);
					string img="";
					string p_url2 = "";
					

					/////推荐
					if(ss == 4)
						sqlstr8 = "select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + stitle10 + "' order by fabu_date desc ";
					else if(ss == 8)
						sqlstr8 = "select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + stitle10 + "' order by fabu_date desc ";
					else if(ss == 12)
						sqlstr8 = "select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + stitle10 + "' order by fabu_date desc ";
					mycmd8 = new OleDbCommand(sqlstr8, myconn9);
					myconn9.Open();
					myrd8 = mycmd8.ExecuteReader();
					
					
					if(myrd8.HasRows)
					{
	
						while (myrd8.Read())
						{
							p_dir = "/" + myrd8["p_etype"].ToString().Trim() + "/";
							ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
							string p_type2 = myrd8["p_type2"].ToString().Trim();
							img = myrd8["p_type"].ToString().Trim() + '-' + p_type2;
							
						p_url2 = myrd8["ptype"].ToString().Trim();
						string p_time = myrd8["fabu_date"].ToString().Trim();
					
						DateTime myDate2; 
						myDate2=DateTime.Parse(p_time);
						p_time = myDate2.ToString("MM-dd");
                                                            b8 = b8 + "<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://" + SiteDomain + ItemUrl + "' >\r\n<IMG alt='" + img + "' src='" + myrd8["pic_path"].ToString().Trim() + "' width=75 height=82></A>\r\n  <BR><SPAN style='LINE-HEIGHT: 30px'><A title=" + img + " href='http://" + SiteDomain + ItemUrl + "' >" + p_type2 + "</A></SPAN></LI>\r\n";

						}
					}
						// The heading is the last product row's ptype, and the "more" link uses
						// its category folder; with no rows, both are empty.
						b8= "<DIV id=gg>\r\n<DIV class=cc>" + p_url2 + "</DIV>\r\n<DIV class=more><a href=http://" + SiteDomain + p_dir + "><IMG src='" + PicturePath + "more.gif'></A> </DIV></DIV>\r\n<UL class=newpro-ul>" + b8 + "</UL>";
				myrd8.Close();
					myconn9.Close();
				}
			//首页一
			string tt9 = "最新推荐";
		
		
		// Only the index page (content) receives the 首页一 blocks and the $z order link.
		content.Replace("$index-1c1",b8);
		content.Replace("$1c1-t",tt9);
		
		string url10 = "http://" + SiteDomain + "/order/";
		content.Replace("$z",url10);
		//首页一2
		p_type4 = "首页一2";	
		string b82 = "";
		string stitle92="";
		stitle10 = "";
        myconn8 = new OleDbConnection(mydata.sCon);
			// 首页一2 follows the 首页一1 pattern; its article-style wrapper uses id gg2 and its product
			// style uses a different fixed ptype.
			sqlstr8 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu,xx_cont from xx_index  where xx_type = '" + p_type4 + "'";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					if(cb_index_type.SelectedItem.Text.Trim() == "文章样式")
					{
						p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
						ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
						string b8_title_1 = myrd8["xx_title"].ToString().Trim();
						string p2_cont = myrd8["xx_cont"].ToString().Trim();
						p2_cont = p2_cont.Replace("<br />","\u0001");
		  			p2_cont = p2_cont.Replace("</p>","\u0002");
		  			p2_cont = p2_cont.Replace("<p>","\u0003");
		  			p2_cont = mydata.RemoveHTML(p2_cont);
		 	 		p2_cont = p2_cont.Replace("\u0001","<br />");
		 	 		p2_cont = p2_cont.Replace("\u0002","</p>");
		 	 		p2_cont = p2_cont.Replace("\u0003","<p>");
						int ss_xh = p2_cont.Length - 100;
						string ss_cont = "";
						if(ss_xh >= 500)
							ss_cont = p2_cont.Substring(0,400) + "......";
						else
						{
							if(ss_xh <= 0)
							ss_xh = Math.Max(p2_cont.Length - 1, 0);
							ss_cont = p2_cont.Substring(0,ss_xh) + "......";
						}
						ss_cont = ss_cont + "<br><a href=http://" + SiteDomain + ItemUrl + ">查看详细</A>";
						stitle92 = myrd8["find_key"].ToString().Trim();
						stitle10 = stitle92;
						b82= "<DIV id=gg2>\r\n<DIV class=cc>" + b8_title_1 + "</DIV>\r\n<DIV class=more><a href=http://" + SiteDomain + p_dir + "><IMG src='" + PicturePath + "more.gif'></A> </DIV></DIV>\r\n<DIV class=jj>" + ss_cont + "</div>";
					}
					if(cb_index_type.SelectedItem.Text.Trim() == "目录样式")
					{
						p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
						xx_dir = p_dir + myrd8["xx_website"].ToString().Trim();
						string b8_title_1 = myrd8["xx_title"].ToString().Trim();
						SectionTitle = b8_title_1;
						stitle92 = myrd8["find_key"].ToString().Trim();
						string fd2 = myrd8["fabu_date"].ToString().Trim();
						DateTime myDate2; 
						myDate2=DateTime.Parse(fd2);
						fd2 = myDate2.ToString("MM-dd");
						b82= b82 + "<LI><SPAN>" + fd2 + "</SPAN><A title=" + b8_title_1 + " href=http://" + SiteDomain + xx_dir + ">" + b8_title_1 + "</A></LI>\r\n";
					}
				}
			}
			if(cb_index_type.SelectedItem.Text.Trim() == "目录样式")
			{
						b82 = "<DIV id=gg>\r\n<DIV class=cc>" + SectionTitle + "</DIV>\r\n<DIV class=more><a href=http://" + SiteDomain + p_dir + "><IMG src='" + PicturePath + "more.gif'></A> </DIV></DIV>\r\n<UL class=topnews-ul3>\r\n  " + b82 + "</UL><br>";
						stitle10 = stitle92;
			}
			myrd8.Close();
			myconn8.Close();
			
			if(cb_index_type.SelectedItem.Text.Trim() == "产品样式")
				{
					stitle10 = "促销产品";
					b82 = "";
					
					ss = int.Parse(cb_product_type.SelectedItem.Text.Trim());
					OleDbConnection myconn10 = new OleDbConnection(mydata.sCon);
					string img="";
					string p_url2 = "";
					/////促销
					if(ss == 4)
						sqlstr8 = "select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + stitle10 + "' order by fabu_date desc ";
					else if(ss == 8)
						sqlstr8 = "select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + stitle10 + "' order by fabu_date desc ";
					else if(ss == 12)
						sqlstr8 = "select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + stitle10 + "' order by fabu_date desc ";
					mycmd8 = new OleDbCommand(sqlstr8, myconn10);
					myconn10.Open();
					myrd8 = mycmd8.ExecuteReader();
					
					
					if(myrd8.HasRows)
					{
	
						while (myrd8.Read())
						{
							p_dir = "/" + myrd8["p_etype"].ToString().Trim() + "/";
							ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
							string p_type2 = myrd8["p_type2"].ToString().Trim();
							img = myrd8["p_type"].ToString().Trim() + '-' + p_type2;
							
						p_url2 = myrd8["ptype"].ToString().Trim();
						string p_time = myrd8["fabu_date"].ToString().Trim();
					
						DateTime myDate2; 
						myDate2=DateTime.Parse(p_time);
						p_time = myDate2.ToString("MM-dd");
                                                            b82 = b82 + "<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://" + SiteDomain + ItemUrl + "' >\r\n<IMG alt='" + img + "' src='" + myrd8["pic_path"].ToString().Trim() + "' width=75 height=82></A>\r\n  <BR><SPAN style='LINE-HEIGHT: 30px'><A title=" + img + " href='http://" + SiteDomain + ItemUrl + "' >" + p_type2 + "</A></SPAN></LI>\r\n";

						}
					}
					b82 = "<DIV id=gg>\r\n<DIV class=cc>" + p_url2 + "</DIV>\r\n<DIV class=more><a href=http://" + SiteDomain + p_dir + "><IMG src='" + PicturePath + "more.gif'></A> </DIV></DIV>\r\n<UL class=newpro-ul>" + b82 + "</UL>";
				myrd8.Close();
					myconn10.Close();
				}
			string tt99 = "经典资讯";
		
		
		content.Replace("$index-1c2",b82);
		content.Replace("$1c2-t",tt99);
		//首页一3
		p_type4 = "首页一3";	
		string b83 = "";
		string stitle93="";
		 stitle10 = "";
        myconn8 = new OleDbConnection(mydata.sCon);
			// 首页一3 follows the same pattern, with id gg3 in article style.
			sqlstr8 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu,xx_cont from xx_index where xx_type = '" + p_type4 + "'  ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					if(cb_index_type.SelectedItem.Text.Trim() == "文章样式")
					{
						p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
						ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
						string b8_title_1 = myrd8["xx_title"].ToString().Trim();
						string p2_cont = myrd8["xx_cont"].ToString().Trim();
						p2_cont = p2_cont.Replace("<br />","\u0001");
		  			p2_cont = p2_cont.Replace("</p>","\u0002");
		  			p2_cont = p2_cont.Replace("<p>","\u0003");
		  			p2_cont = mydata.RemoveHTML(p2_cont);
		 	 		p2_cont = p2_cont.Replace("\u0001","<br />");
		 	 		p2_cont = p2_cont.Replace("\u0002","</p>");
		 	 		p2_cont = p2_cont.Replace("\u0003","<p>");
						int ss_xh = p2_cont.Length - 100;
						string ss_cont = "";
						if(ss_xh >= 500)
							ss_cont = p2_cont.Substring(0,400) + "......";
						else
						{
							if(ss_xh <= 0)
							ss_xh = Math.Max(p2_cont.Length - 1, 0);
							ss_cont = p2_cont.Substring(0,ss_xh) + "......";
						}
						ss_cont = ss_cont + "<br><a href=http://" + SiteDomain + ItemUrl + ">查看详细</A>";
						stitle93 = myrd8["find_key"].ToString().Trim();
						stitle10 = stitle93;
						b83= "<DIV id=gg3>\r\n<DIV class=cc>" + b8_title_1 + "</DIV>\r\n<DIV class=more><a href=http://" + SiteDomain + p_dir + "><IMG src='" + PicturePath + "more.gif'></A> </DIV></DIV>\r\n<DIV class=jj>" + ss_cont + "</div>";
					}
					if(cb_index_type.SelectedItem.Text.Trim() == "目录样式")
					{
						p_dir = "/" + myrd8["mulu"].ToString().Trim() + "/";
						xx_dir = p_dir + myrd8["xx_website"].ToString().Trim();
						string b8_title_1 = myrd8["xx_title"].ToString().Trim();
						SectionTitle = b8_title_1;
						stitle93 = myrd8["find_key"].ToString().Trim();
						string fd3 = myrd8["fabu_date"].ToString().Trim();
						DateTime myDate3; 
						myDate3=DateTime.Parse(fd3);
						fd3 = myDate3.ToString("MM-dd");
						b83= b83 + "<LI><SPAN>" + fd3 + "</SPAN><A title=" + b8_title_1 + " href=http://" + SiteDomain + xx_dir + ">" + b8_title_1 + "</A></LI>\r\n";
					}
				}
			}
			if(cb_index_type.SelectedItem.Text.Trim() == "目录样式")
			{
							b83 = "<DIV id=gg>\r\n<DIV class=cc>" + SectionTitle + "</DIV>\r\n<DIV class=more><a href=http://" + SiteDomain + p_dir + "><IMG src='" + PicturePath + "more.gif'></A> </DIV></DIV>\r\n<UL class=topnews-ul3>\r\n  " + b83 + "</UL><br>";
						stitle10 = stitle93;
			}
			
			myrd8.Close();
			myconn8.Close();
			if(cb_index_type.SelectedItem.Text.Trim() == "产品样式")
				{
					stitle10 = "赠送产品";
					b83 = "";
					
					ss = int.Parse(cb_product_type.SelectedItem.Text.Trim());
					OleDbConnection myconn91 = new OleDbConnection(mydata.sCon);
					string img="";
					string p_url2 = "";
					
					/////赠送
					if(ss == 4)
						sqlstr8 = "select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + stitle10 + "' order by fabu_date desc ";
					else if(ss == 8)
						sqlstr8 = "select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + stitle10 + "' order by fabu_date desc ";
					else if(ss == 12)
						sqlstr8 = "select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + stitle10 + "' order by fabu_date desc ";
					mycmd8 = new OleDbCommand(sqlstr8, myconn91);
					myconn91.Open();
					myrd8 = mycmd8.ExecuteReader();
					
					
					if(myrd8.HasRows)
					{
	
						while (myrd8.Read())
						{
							p_dir = "/" + myrd8["p_etype"].ToString().Trim() + "/";
							ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
							string p_type2 = myrd8["p_type2"].ToString().Trim();
							img = myrd8["p_type"].ToString().Trim() + '-' + p_type2;
							
						p_url2 = myrd8["ptype"].ToString().Trim();
						string p_time = myrd8["fabu_date"].ToString().Trim();
					
						DateTime myDate2; 
						myDate2=DateTime.Parse(p_time);
						p_time = myDate2.ToString("MM-dd");
                                                            b83 = b83 + "<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://" + SiteDomain + ItemUrl + "' >\r\n<IMG alt='" + img + "' src='" + myrd8["pic_path"].ToString().Trim() + "' width=75 height=82></A>\r\n  <BR><SPAN style='LINE-HEIGHT: 30px'><A title=" + img + " href='http://" + SiteDomain + ItemUrl + "' >" + p_type2 + "</A></SPAN></LI>\r\n";

						}
					}
					b83 = "<DIV id=gg>\r\n<DIV class=cc>" + p_url2 + "</DIV>\r\n<DIV class=more><a href=http://" + SiteDomain + p_dir + "><IMG src='" + PicturePath + "more.gif'></A> </DIV></DIV>\r\n<UL class=newpro-ul>" + b83 + "</UL>";
				myrd8.Close();
					myconn91.Close();
				}
			string tt999 = "看爆眼";
		
		
		content.Replace("$index-1c3",b83);
		content.Replace("$1c3-t",tt999);
		//首页一4
		string b84 = "";
		string stitle94="";
		 stitle10 = "";
        myconn8 = new OleDbConnection(mydata.sCon);
			// 首页一4 draws from unresolved questions (up to 60) rather than xx_index, linking each
			// to the answer page by num and HTML-encoding titles.
			sqlstr8 = "select top 60 title,num,q_time,cont from quest_view where if_over = false  ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn8);
			myconn8.Open();
			myrd8 = mycmd8.ExecuteReader();
			if(myrd8.HasRows)
			{
		
				while (myrd8.Read())
				{
					if(cb_index_type.SelectedItem.Text.Trim() == "文章样式")
					{
						p_dir = "/ixberix-manage/answer.aspx?num=";
						ItemUrl = p_dir + myrd8["num"].ToString().Trim();
						string b8_title_1 = HtmlText(myrd8["title"]);
						string p2_cont = myrd8["cont"].ToString().Trim();
						p2_cont = p2_cont.Replace("<br />","\u0001");
		  			p2_cont = p2_cont.Replace("</p>","\u0002");
		  			p2_cont = p2_cont.Replace("<p>","\u0003");
		  			p2_cont = mydata.RemoveHTML(p2_cont);
		 	 		p2_cont = p2_cont.Replace("\u0001","<br />");
		 	 		p2_cont = p2_cont.Replace("\u0002","</p>");
		 	 		p2_cont = p2_cont.Replace("\u0003","<p>");
						int ss_xh = p2_cont.Length - 100;
						string ss_cont = "";
						if(ss_xh >= 500)
							ss_cont = p2_cont.Substring(0,400) + "......";
						else
						{
							if(ss_xh <= 0)
							ss_xh = Math.Max(p2_cont.Length - 1, 0);
							ss_cont = p2_cont.Substring(0,ss_xh) + "......";
						}
						ss_cont = ss_cont + "<br><a href=http://" + SiteDomain + ItemUrl + ">查看详细</A>";
						stitle10 = stitle94;
						b84= "<DIV id=gg3>\r\n<DIV class=cc>" + b8_title_1 + "</DIV>\r\n<DIV class=more><a href=http://" + SiteDomain + p_dir + "><IMG src='" + PicturePath + "more.gif'></A> </DIV></DIV>\r\n<DIV class=jj>" + ss_cont + "</div>";
					}
					if(cb_index_type.SelectedItem.Text.Trim() == "目录样式")
					{
						p_dir = "/ixberix-manage/answer.aspx?num=";
						xx_dir = p_dir + myrd8["num"].ToString().Trim();
						string b8_title_1 = HtmlText(myrd8["title"]);
						SectionTitle = b8_title_1;
						stitle94 = "";
						string fd4 = myrd8["q_time"].ToString().Trim();
						
						DateTime myDate4; 
						myDate4=DateTime.Parse(fd4);
						fd4 = myDate4.ToString("MM-dd");
						b84= b84 + "<LI><SPAN>" + fd4 + "</SPAN><A title='" + b8_title_1 + "' href=http://" + SiteDomain + xx_dir + ">" + b8_title_1 + "</A></LI>\r\n";
					}
				}
			}
			myrd8.Close();
			myconn8.Close();
			
				// The heading is set to fixed text after the loop, so the catalog wrapper below
				// never uses a question title.
				SectionTitle = "最新提问与最后解决期限";
			if(cb_index_type.SelectedItem.Text.Trim() == "目录样式")
			{
					b84 = "<DIV id=gg>\r\n<DIV class=cc>" + SectionTitle + "</DIV>\r\n<DIV class=more><a href=http://" + SiteDomain + p_dir + "><IMG src='" + PicturePath + "more.gif'></A> </DIV></DIV>\r\n<UL class=topnews-ul3>\r\n  " + b84 + "</UL><br>";
						stitle10 = stitle94;
			}
			if(cb_index_type.SelectedItem.Text.Trim() == "产品样式")
				{
					stitle10 = "其他产品";
					b84 = "";
					
					ss = int.Parse(cb_product_type.SelectedItem.Text.Trim());
					OleDbConnection myconn101 = new OleDbConnection(mydata.sCon);
					string img="";
					string p_url2 = "";
					// In product style this block orders by q_time and builds each link from num
					// instead of xx_website.
					if(ss == 4)
						sqlstr8 = "select top 4 p_type,p_etype,p_type2,num,fabu_date,pic_path,ptype from p_type where ptype ='" + stitle10 + "' order by q_time desc ";
					else if(ss == 8)
						sqlstr8 = "select top 8 p_type,p_etype,p_type2,num,fabu_date,pic_path,ptype from p_type where ptype ='" + stitle10 + "' order by q_time desc ";
					else if(ss == 12)
						sqlstr8 = "select top 12 p_type,p_etype,p_type2,num,fabu_date,pic_path,ptype from p_type where ptype ='" + stitle10 + "' order by q_time desc ";
					mycmd8 = new OleDbCommand(sqlstr8, myconn101);
					myconn101.Open();
					myrd8 = mycmd8.ExecuteReader();
					
					
					if(myrd8.HasRows)
					{
	
						while (myrd8.Read())
						{
							p_dir = "/" + myrd8["p_etype"].ToString().Trim() + "/";
							ItemUrl = p_dir + myrd8["num"].ToString().Trim();
							string p_type2 = myrd8["p_type2"].ToString().Trim();
							img = myrd8["p_type"].ToString().Trim() + '-' + p_type2;
							
						p_url2 = myrd8["ptype"].ToString().Trim();
						string p_time = myrd8["fabu_date"].ToString().Trim();
					
						DateTime myDate2; 
						myDate2=DateTime.Parse(p_time);
						p_time = myDate2.ToString("MM-dd");
                                                            b84 = b84 + "<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://" + SiteDomain + ItemUrl + "' >\r\n<IMG alt='" + img + "' src='" + myrd8["pic_path"].ToString().Trim() + "' width=75 height=82></A>\r\n  <BR><SPAN style='LINE-HEIGHT: 30px'><A title=" + img + " href='http://" + SiteDomain + ItemUrl + "' >" + p_type2 + "</A></SPAN></LI>\r\n";

						}
					}
					b84 = "<DIV id=gg>\r\n<DIV class=cc>" + p_url2 + "</DIV>\r\n<DIV class=more><a href=http://" + SiteDomain + p_dir + "><IMG src='" + PicturePath + "more.gif'></A> </DIV></DIV>\r\n<UL class=newpro-ul>" + b84 + "</UL>";
				myrd8.Close();
					myconn101.Close();

				}
			
			string tt1 = "百科最新内容";
		
		
		content.Replace("$index-1c4",b84);
		content.Replace("$1c4-t",tt1);
		string b81 = "";
		p_type4 = "推荐产品";	
		
        
			// $c always gets a product list of the count from cb_product_type, whatever
			// cb_index_type says.
			ss = int.Parse(cb_product_type.SelectedItem.Text.Trim());
			OleDbConnection myconn81 = new OleDbConnection(mydata.sCon);
			string img2="";
			sqlstr8 = "";
			/////推荐
			if(ss == 4)
				sqlstr8 = "select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + p_type4 + "' order by fabu_date desc ";
			else if(ss == 8)
				sqlstr8 = "select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + p_type4 + "' order by fabu_date desc ";
			else if(ss == 12)
				sqlstr8 = "select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + p_type4 + "' order by fabu_date desc ";
			mycmd8 = new OleDbCommand(sqlstr8, myconn81);
			myconn81.Open();
			myrd8 = mycmd8.ExecuteReader();
			
			
			if(myrd8.HasRows)
			{
	
				while (myrd8.Read())
				{
				p_dir = "/" + myrd8["p_etype"].ToString().Trim() + "/";
				ItemUrl = p_dir + myrd8["xx_website"].ToString().Trim();
					string p_type2 = myrd8["p_type2"].ToString().Trim();
					img2 = myrd8["p_type"].ToString().Trim() + '-' + p_type2;
					
				string p_time = myrd8["fabu_date"].ToString().Trim();
				string pic2 = myrd8["pic_path"].ToString().Trim();
				DateTime myDate2; 
				myDate2=DateTime.Parse(p_time);
				p_time = myDate2.ToString("MM-dd");
				// Pictures here carry an onload call to imgadapter(this,75,82) instead of fixed
				// width and height attributes.
				b81 = b81 + "<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://" + SiteDomain + ItemUrl + "' >\r\n<IMG alt='" + img2 + "' src='" + pic2 + "' onload=imgadapter(this,75,82)></A>\r\n  <BR><SPAN style='LINE-HEIGHT: 30px'><A title=" + img2 + " href='http://" + SiteDomain + ItemUrl + "' >" + p_type2 + "</A></SPAN></LI>\r\n";

				}
			}
			b81 = "<UL class=newpro-ul>" + b81 + "</UL>";
			myrd8.Close();
			myconn81.Close();
			
			
			content.Replace("$c",b81);

			try
		{
		
		   	// The temporary file is deleted, rewritten with one page's content, and copied over
		   	// the target. The next block reuses it, so the blocks must run one after another.
		   	temp_url4 = System.Web.HttpContext.Current.Server.MapPath("../skins/1.htm");
			if (System.IO.File.Exists(temp_url4))
			{
					
				System.IO.File.Delete(temp_url4);
					
			}
			sw4 = new StreamWriter(temp_url4,false,enc);
            sw4.WriteLine(content2);
            sw4.Flush();
            sw4.Close();

			string tt2 = System.Web.HttpContext.Current.Server.MapPath(xx_find);
			// File.Copy with overwrite true replaces the target; content2 becomes ../find.aspx.
			if (System.IO.File.Exists(temp_url4))
				System.IO.File.Copy(temp_url4,tt2,true);
			}
			catch
			{
               Response.Write("<script>alert(\"出错啦!..搜索..请重新登录.\")</script>");

		}
			
			try
			{
               temp_url4 = System.Web.HttpContext.Current.Server.MapPath("../skins/1.htm");
			if (System.IO.File.Exists(temp_url4))
			{
					
				System.IO.File.Delete(temp_url4);
					
			}
			sw4 = new StreamWriter(temp_url4,false,enc);
            sw4.WriteLine(content3);
            sw4.Flush();
            sw4.Close();

			// content3 becomes the question page, ../tiwen/index.aspx.
			string tt2 = System.Web.HttpContext.Current.Server.MapPath(xx_quest);
			if (System.IO.File.Exists(temp_url4))
				System.IO.File.Copy(temp_url4,tt2,true);
			   	
			}
			catch
			{
               Response.Write("<script>alert(\"出错啦!..提问..请重新登录.\")</script>");

		}
			
			try
			{
		   	temp_url4 = System.Web.HttpContext.Current.Server.MapPath("../skins/1.htm");
			if (System.IO.File.Exists(temp_url4))
			{
					
				System.IO.File.Delete(temp_url4);
					
			}
			sw4 = new StreamWriter(temp_url4,false,enc);
            sw4.WriteLine(content5);
            sw4.Flush();
            sw4.Close();
		
			// content5, from mb-cust, becomes the customer page.
			string tt2 = System.Web.HttpContext.Current.Server.MapPath(xx_cust);
			if (System.IO.File.Exists(temp_url4))
				System.IO.File.Copy(temp_url4,tt2,true);
			   	
			}
			catch
			{
               Response.Write("<script>alert(\"出错啦!..客户信息..请重新登录.\")</script>");

		}
			
			try
			{
		   	temp_url4 = System.Web.HttpContext.Current.Server.MapPath("../skins/1.htm");
			if (System.IO.File.Exists(temp_url4))
			{
					
				System.IO.File.Delete(temp_url4);
					
			}
			sw4 = new StreamWriter(temp_url4,false,enc);
            sw4.WriteLine(content4);
            sw4.Flush();
            sw4.Close();
		
			// content4, from mb-feedback, becomes the feedback page.
			string tt2 = System.Web.HttpContext.Current.Server.MapPath(xx_feedback);
			if (System.IO.File.Exists(temp_url4))
				System.IO.File.Copy(temp_url4,tt2,true);
			   	
			}
			catch
			{
               Response.Write("<script>alert(\"出错啦!..回答..请重新登录.\")</script>");

		}
		try
		{
			// The index content is written straight to ../index.htm, without the temporary file;
			// deleting first means a ReadOnly index file sends this block to its catch.
			string tt2 = System.Web.HttpContext.Current.Server.MapPath(xh_index);
			if (System.IO.File.Exists(tt2))
				System.IO.File.Delete(tt2);

				sw = new StreamWriter(tt2,false,System.Text.Encoding.GetEncoding("utf-8"));
				sw.WriteLine(content);
				sw.Flush();
				sw.Close();
                    
             }
             catch
             {
                    Response.Write("<script>alert(\"出错啦!..首页..请重新登录.\")</script>");

             }
             
			try
			{
				// A second copy of the index content goes to ../1.htm.
				string tt2 = System.Web.HttpContext.Current.Server.MapPath("../1.htm");
				if (System.IO.File.Exists(tt2))
					System.IO.File.Delete(tt2);

				sw = new StreamWriter(tt2,false,System.Text.Encoding.GetEncoding("utf-8"));
				sw.WriteLine(content);
				sw.Flush();
				sw.Close();
                    
             }
             catch
             {
                    Response.Write("<script>alert(\"出错啦!..首页1.htm..请重新登录.\")</script>");

             }
        // The completion alert is written even if some blocks above failed and wrote their own
        // alerts.
        Response.Write("<script>alert(\"首页更新完成.\")</script>");
	}

	/// <summary>
	/// Regenerates the sitemap. It fills the HTML template's $st and the XML template's $stx from
	/// sitemap(), writes both pages through temporary files, and then redirects to the new HTML
	/// sitemap.
	/// </summary>
	private void Button8_Click(object sender, System.EventArgs e)
	{
		SiteDatabase mydata = new SiteDatabase();
		System.Text.StringBuilder content = new System.Text.StringBuilder();
		System.Text.StringBuilder content2 = new System.Text.StringBuilder();
		Encoding enc = Encoding.GetEncoding("utf-8");
		Encoding enc2 = Encoding.GetEncoding("utf-8");
		// Both templates are read as UTF-8; a read failure ends the response before anything is
		// written.
		string url = System.Web.HttpContext.Current.Server.MapPath("../mb_sitemap.htm");
		StreamReader sr = null;
		StreamWriter sw;
		StreamReader sr2 = null;
		StreamWriter sw2;
		string url2 = System.Web.HttpContext.Current.Server.MapPath("../mb_sitemap.xml");
		try
		{

			sr = new StreamReader(url, enc); 
			string str="";
			while((str=sr.ReadLine())!=null)
			{ 
				content.Append(str+"\r\n"); 
			}; 
			sr.Close();
		}catch(Exception e2)
		{ 
			Response.Write(e2.Message); 
			Response.End(); 
			sr.Close(); 
		}
			try
		{
			sr2 = new StreamReader(url2, enc2); 
			string str2="";
			while((str2=sr2.ReadLine())!=null)
			{ 
				content2.Append(str2+"\r\n"); 
			}; 
			sr2.Close();
		}catch(Exception e2)
		{ 
			Response.Write(e2.Message); 
			Response.End(); 
			sr2.Close(); 
		}
	
		this.sitemap();
		// $st and $stx are replaced in different builders, so $st being a prefix of $stx does not
		// clash.
		content.Replace("$st",SitemapItems);
		content2.Replace("$stx",SitemapXml);

		try
		{
		
		   	// The XML goes through ../skins/2.htm and is copied to ../sitemap.xml.
		   	string temp_url4 = System.Web.HttpContext.Current.Server.MapPath("../skins/2.htm");
			if (System.IO.File.Exists(temp_url4))
			{
					
				System.IO.File.Delete(temp_url4);
					
			}
			
					sw2 = new StreamWriter(temp_url4,false,enc2);
					sw2.WriteLine(content2);
					sw2.Flush();
					sw2.Close();
		
			string tt2 = System.Web.HttpContext.Current.Server.MapPath("../sitemap.xml");
			if (System.IO.File.Exists(temp_url4))
				System.IO.File.Copy(temp_url4,tt2,true);
			   	
			}
			catch
			{
               Response.Write("<script>alert(\"出错啦!.请重新登录.\")</script>");

		}
		
		
		try
		{
		
		   	// The HTML goes through ../skins/1.htm, the same temporary file that rebuild_index
		   	// uses.
		   	string temp_url4 = System.Web.HttpContext.Current.Server.MapPath("../skins/1.htm");
			if (System.IO.File.Exists(temp_url4))
			{
					
				System.IO.File.Delete(temp_url4);
					
			}
			
					sw = new StreamWriter(temp_url4,false,enc);
					sw.WriteLine(content);
					sw.Flush();
					sw.Close();
		
			string tt2 = System.Web.HttpContext.Current.Server.MapPath("../sitemap.htm");
			if (System.IO.File.Exists(temp_url4))
			{
				System.IO.File.Copy(temp_url4,tt2,true);
				// The redirect happens only after the copy, so the browser opens the freshly
				// written sitemap.
				Response.Redirect("../sitemap.htm");
			}
			   	
			}
			catch
			{
               Response.Write("<script>alert(\"出错啦!.请重新登录.\")</script>");

		}
	}
	
		/// <summary>
		/// Runs the full rebuild of the index, search, question, feedback and customer pages.
		/// </summary>
		private void Button9_Click(object sender, System.EventArgs e)
	{
		rebuild_index();
	}
		
	}
	}
