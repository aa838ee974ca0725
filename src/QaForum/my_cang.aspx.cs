/*
 * Personal page that shows the signed-in member's saved questions, their points, and a sidebar of
 * top members. On the first request, Page_Load builds the sidebar HTML through jj. A shyhao of "0"
 * shows Panel2; any other value shows Panel1, fills the grid from my_cang_view on the first
 * request, and re-reads the points on every request. Paging re-queries the view for the session's
 * member at 20 rows per page. The remaining buttons redirect to search, ask or list pages, passing
 * the entered text or the member name in the query string.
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
	/// my_cang 的摘要说明。
	/// </summary>
	public class my_cang : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton PageFirst;
		protected System.Web.UI.WebControls.LinkButton PagePrev;
		protected System.Web.UI.WebControls.LinkButton PageNext;
		protected System.Web.UI.WebControls.LinkButton PageLast;
		protected System.Web.UI.WebControls.Button Button6;
		protected System.Web.UI.WebControls.Button Button7;
		protected System.Web.UI.WebControls.Button Button5;

		/// <summary>
		/// Holds the member's feng value as text, set by feng(); it stays empty when no member row
		/// matches.
		/// </summary>
		public string PointsText ="";

		#region jj 简介
		/// <summary>
		/// Built up across jj's loops. Since jj runs only on the first request and each request
		/// creates a new page instance, this is empty on postbacks.
		/// </summary>
		public string HotQuestionsHtml ="";
		#endregion
		
		/// <summary>
		/// Set only for a signed-in member (the Panel1 branch); otherwise it stays empty.
		/// </summary>
		public string CurrentUser ="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!Page.IsPostBack )
				jj();
			// "0" is the value modi_pwd stores after a password change. A missing key throws here.
			if(Session["shyhao"].ToString() =="0")
			{
				Panel2.Visible = true;
				Panel1.Visible = false;
			}
			else
			{
				Panel2.Visible = false;
				Panel1.Visible = true;
				if(!Page.IsPostBack)
				{
					tb_find_key.Text = Session["shyhao"].ToString();
					list_cang(Session["shyhao"].ToString());
				}
				// Runs on every request, postbacks included, so PointsText is always current.
				feng(Session["shyhao"].ToString());

				CurrentUser = Session["shyhao"].ToString();
			}

		}

		/// <summary>
		/// TOP 1 means the loop runs at most once. Parsing and reformatting normalizes the number,
		/// so " 0120" becomes "120"; an empty or non-numeric value makes int.Parse throw.
		/// </summary>
		private void feng(string shyhao)
		{
			SiteDatabase function = new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn =new System.Data.OleDb.OleDbConnection(function.sCon);//Conn 创建对象
			string sql="SELECT TOP 1 feng as d_num FROM member where hyhao = ?";
			System.Data.OleDb.OleDbCommand mycom=new System.Data.OleDb.OleDbCommand(sql,conn);
			mycom.Parameters.Add(new System.Data.OleDb.OleDbParameter("hyhao", shyhao));
			conn.Open();
			System.Data.OleDb.OleDbDataReader myread1=mycom.ExecuteReader();
			if(myread1.HasRows )
				while(myread1.Read())
				{
					int ss= int.Parse(myread1["d_num"].ToString().Trim());							
					PointsText= ss.ToString().Trim();
				}

			conn.Close() ;
		}

		#region 列表格式过滤
		/// <summary>
		/// Text of 104 or more trimmed characters is cut to 104 and "..." is added; a null obj
		/// throws.
		/// </summary>
		protected string substr(object obj)
		{
			string Str=obj.ToString().Trim() ;
			if (Str.Length >= 104)
				return Str.Substring (0,104).Trim() +"...";
			else
				return Str.Substring (0,Str.Length).Trim() ;
		}
		#endregion

		/// <summary>
		/// Takes up to 3 rows of m_view in the order the view returns them. For each, it appends a
		/// member link with total points, then runs a second query for that member's first ma row
		/// to add a type link and a question link. Values are URL-encoded in hrefs and HTML-encoded
		/// in text.
		/// </summary>
		private void jj()
		{
			SiteDatabase function = new SiteDatabase();
			
			System.Data.OleDb.OleDbConnection conn =new System.Data.OleDb.OleDbConnection(function.sCon);//Conn 创建对象
			string sql="select TOP 3 hyhao,feng from m_view " ;
			System.Data.OleDb.OleDbCommand mycom=new System.Data.OleDb.OleDbCommand(sql,conn);
			conn.Open();
			System.Data.OleDb.OleDbDataReader myread=mycom.ExecuteReader();
			if(myread.HasRows )
				while(myread.Read())
				{
					string feng =myread["hyhao"].ToString().Trim();
				
					// URL encoding uses the response's encoding, so the query-string bytes match
					// the page the link appears on.
					HotQuestionsHtml= HotQuestionsHtml + "<img src='../skins/jd/star1.gif'>会员号:<A href='uid.aspx?hyhao=" + HttpUtility.UrlEncode(feng, Response.ContentEncoding) + "'>" + HttpUtility.HtmlEncode(feng) + "</a><br><img src='../skins/jd/icn_point.gif'>&nbsp;总积分:"+ HttpUtility.HtmlEncode(myread["feng"].ToString().Trim()) +"<br>";

						// A separate connection is needed because the outer reader is still open
						// on conn, and an ADO.NET connection cannot run another command while a
						// reader is open on it.
						System.Data.OleDb.OleDbConnection conn1 =new System.Data.OleDb.OleDbConnection(function.sCon);//Conn 创建对象
						string sql1="select TOP 1 num,title,type from ma where hyhao = ? ";
						System.Data.OleDb.OleDbCommand mycom1=new System.Data.OleDb.OleDbCommand(sql1,conn1);
						mycom1.Parameters.Add(new System.Data.OleDb.OleDbParameter("hyhao", feng));
						conn1.Open();
						System.Data.OleDb.OleDbDataReader myread1=mycom1.ExecuteReader();
						if(myread1.HasRows )
							while(myread1.Read())
							{
								HotQuestionsHtml= HotQuestionsHtml + "精通领域:<a title='跟单回答' href='type.aspx?type=" + HttpUtility.UrlEncode(myread1["type"].ToString().Trim(), Response.ContentEncoding) + "'>" + HttpUtility.HtmlEncode(myread1["type"].ToString().Trim()) + "</a><br><img src='../skins/jd/qj.gif'>精彩问答:<br><a title='跟单回答' href='answer.aspx?num=" + HttpUtility.UrlEncode(myread1["num"].ToString().Trim(), Response.ContentEncoding) + "'>" + HttpUtility.HtmlEncode(myread1["title"].ToString().Trim()) + "</a><br>";
							}


					conn1.Close() ;
				}
			conn.Close() ;
		}


		/// <summary>
		/// 显示我的收藏
		/// </summary>
		private void list_cang(string  shyhao)
		{
			// The TOP 1 probe only picks the Label2 message. The grid is bound either way, 20 rows
			// per page, keyed by num, in the view's order since there is no ORDER BY.
			SiteDatabase function = new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn =new System.Data.OleDb.OleDbConnection(function.sCon);//Conn 创建对象
			string sql=" select TOP 1 num from my_cang_view where hyhao = ? "   ;
			System.Data.OleDb.OleDbCommand mycom=new System.Data.OleDb.OleDbCommand(sql,conn);
			mycom.Parameters.Add(new System.Data.OleDb.OleDbParameter("hyhao", shyhao));
			conn.Open();
			if (mycom.ExecuteScalar() == null)
				Label2.Text = "没有记录.";
			else
				Label2.Text ="所有我收藏的信息. ";
			conn.Close();
			// Reset before binding so the index cannot be past the new page count.
			DataGrid1.CurrentPageIndex=0;
			System.Data.OleDb.OleDbConnection conn1 =new System.Data.OleDb.OleDbConnection(function.sCon);//Conn 创建对象
			string sql1= "select num,title,if_over,q_time,type,feng from my_cang_view where hyhao = ?" ;
			System.Data.OleDb.OleDbDataAdapter mycom1=new System.Data.OleDb.OleDbDataAdapter(sql1,conn1);
			mycom1.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("hyhao", shyhao));
			conn1.Open();
			DataSet myds=new DataSet();
			mycom1.Fill(myds);
			DataGrid1.PageSize =20;//设置datagrid合数
			DataGrid1.DataSource=myds;
			DataGrid1.DataKeyField ="num";
			DataGrid1.DataBind();
			conn1.Close();
			IsFirstLastPage();
		}






		#region 判断是否第一页或最后一页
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

		/// <summary>
		/// Prev and Next are clamped to 0..PageCount-1, the same as in the member list. The query
		/// always filters by the session's member.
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
			// The query text is set whenever the type query-string value is not an empty string,
			// which includes when it is absent (null).
			if(Request.QueryString["type"] !="")
				sql= "select num,title,if_over,q_time,type,feng  from my_cang_view where hyhao = ?"     ;
			
			System.Data.OleDb.OleDbDataAdapter mycom=new System.Data.OleDb.OleDbDataAdapter(sql,conn);
			mycom.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("hyhao", Session["shyhao"].ToString()));
			conn.Open();
			DataSet myds=new DataSet();
			mycom.Fill(myds);
			DataGrid1.PageSize =20;//设置datagrid合数
			DataGrid1.DataSource=myds;
			DataGrid1.DataKeyField ="num";
			DataGrid1.DataBind();
			conn.Close();	
			IsFirstLastPage();
			int pageno = DataGrid1.CurrentPageIndex+1;
			Label2.Text = "总页数: "  + DataGrid1.PageCount.ToString () + "/" +pageno.ToString().Trim();
			
		}

		/// <summary>
		/// Empty text shows an alert; otherwise the text goes, URL-encoded, as the title for
		/// search.aspx.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			if(tb_find_key.Text.Trim() =="")
				Response.Write("<script>alert(\"请输入要搜索的问题!\")</script>");
			else
			{
				Response.Redirect("search.aspx?title=" + HttpUtility.UrlEncode(tb_find_key.Text.Trim(), Response.ContentEncoding) );
			}
		}

		/// <summary>
		/// Same check as Button1, but the text goes to quest.aspx as the question title.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			if(tb_find_key.Text.Trim() =="")
				Response.Write("<script>alert(\"请输入提问的问题!\")</script>");
			else
			{
				Response.Redirect("quest.aspx?title=" + HttpUtility.UrlEncode(tb_find_key.Text.Trim(), Response.ContentEncoding) );
			}
		}



		/// <summary>
		/// Sends the session's member name to search.aspx as my_quest.
		/// </summary>
		private void Button6_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("search.aspx?my_quest=" + Session["shyhao"].ToString() );

		}

		/// <summary>
		/// Sends the session's member name to search.aspx as my_answer.
		/// </summary>
		private void Button7_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("search.aspx?my_answer=" + Session["shyhao"].ToString() );

		}

		/// <summary>
		/// Reloads this page with the member name in the hyhao query string.
		/// </summary>
		private void Button5_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("my_cang.aspx?hyhao=" + Session["shyhao"].ToString() );

		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Attaches the button, pager and Load handlers before base.OnInit, so they are in place
		/// before the events fire.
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
			this.Button6.Click += new System.EventHandler(this.Button6_Click);
			this.Button7.Click += new System.EventHandler(this.Button7_Click);
			this.Button5.Click += new System.EventHandler(this.Button5_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.PageFirst.Click += new System.EventHandler(this.PageCut_Click);
			this.PagePrev.Click += new System.EventHandler(this.PageCut_Click);
			this.PageNext.Click += new System.EventHandler(this.PageCut_Click);
			this.PageLast.Click += new System.EventHandler(this.PageCut_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
