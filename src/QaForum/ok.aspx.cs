/*
 * Lists solved questions (if_over = true in q_view) in a DataGrid of 20 rows per page, next to a
 * sidebar of three members and a member panel. The first request binds page 0 through ok_answer
 * and builds the sidebar in jj. Every request picks the panel from the session value shyhao, with
 * feng loading points for members. PageCut_Click serves all four paging links, fetching the rows
 * again and rebinding them at the new index.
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
	/// <summary>
	/// AnswerSolvedPage 的摘要说明。
	/// </summary>
	public class AnswerSolvedPage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton PageFirst ;
		protected System.Web.UI.WebControls.LinkButton PagePrev ;	
		protected System.Web.UI.WebControls.LinkButton PageNext  ;	
		protected System.Web.UI.WebControls.LinkButton PageLast ;
		protected System.Web.UI.WebControls.Button Button6;
		protected System.Web.UI.WebControls.Button Button7;
		protected System.Web.UI.WebControls.Button Button5;
		/// <summary>
		/// Points for the logged-in member as text; stays empty if no member row is found.
		/// </summary>
		public string LoadedPoints="";
		/// <summary>
		/// Sidebar HTML from jj. Because only the first request fills it, it is empty again on
		/// postbacks.
		/// </summary>
		public string TopMembersHtml="";
		public string CurrentUser="";

        /// <summary>
        /// The grid and sidebar load only on the first request; postbacks rely on PageCut_Click to
        /// rebind.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.Page.IsPostBack)
			{
				ok_answer();
				jj();
			}
			// "0" marks a guest, so only the guest panel is shown.
			if(Session["shyhao"].ToString()=="0")
			{
				Panel2.Visible=true;
				Panel1.Visible=false;
			}
			else
			{
				Panel2.Visible=false;
				Panel1.Visible=true;
				feng(Session["shyhao"].ToString());
				CurrentUser=Session["shyhao"].ToString();
			}
		}

		/// <summary>
		/// The positional ? parameter takes the member value; TOP 1 limits the loop to one pass.
		/// finally closes the connection even if int.Parse throws, e.g. on non-numeric points.
		/// </summary>
		private void feng(string shyhao)
		{
			SiteDatabase sqlconn=new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection(sqlconn.sCon);
			string str ="SELECT TOP 1 feng as d_num FROM member where hyhao = ?";
			System.Data.OleDb.OleDbCommand mycom=new System.Data.OleDb.OleDbCommand(str,conn);
			mycom.Parameters.AddWithValue("@hyhao", shyhao);
			try
			{
			conn.Open();
			System.Data.OleDb.OleDbDataReader dr1 = mycom.ExecuteReader();
			if(dr1.HasRows==true)
			{ 
				while(dr1.Read())
				{ 
					int d_num=int.Parse(dr1["d_num"].ToString().Trim());
					LoadedPoints=d_num.ToString().Trim();

				}

			}
			}
			finally
			{
				conn.Close();
			}

		}

		/// <summary>
		/// 截字符串
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		protected string substr(object obj)
		{ 
			// Cuts trimmed text to 104 characters plus "...". The >= test means a 104-character
			// text also gets "...", and a 30-character text comes back unchanged apart from
			// trimming.
			string str=obj.ToString().Trim();
			if(str.Length>=104)
				return str.Substring(0,104).Trim()+"...";
			else
				return str.Substring(0,str.Length).Trim();
		}


		/// <summary>
		/// 最佳贡献
		/// </summary>
		private void jj()
		{
			// Builds the sidebar for up to three m_view rows, each followed by that member's first
			// ma row. The inner lookup needs its own connection while dr2 is open, and its finally
			// closes conn1 before the next member is read.
			SiteDatabase sqlconn=new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection(sqlconn.sCon);
			string str ="select TOP 3 hyhao,feng from m_view ";
			System.Data.OleDb.OleDbCommand mycom=new System.Data.OleDb.OleDbCommand(str,conn);
			try
			{
			conn.Open();
			System.Data.OleDb.OleDbDataReader dr2 = mycom.ExecuteReader();
			if(dr2.HasRows==true)
			{ 
				while(dr2.Read())
				{ 
					string hyhao=dr2["hyhao"].ToString().Trim();
					// URL-encode for links, HTML-encode for shown text.
					TopMembersHtml=TopMembersHtml+"<img src='../skins/jd/star1.gif'>会员号:<A href=\"uid.aspx?hyhao="+HttpUtility.UrlEncode(hyhao,Response.ContentEncoding)+"\">"+HttpUtility.HtmlEncode(hyhao)+"</a><br><img src='../skins/jd/icn_point.gif'>&nbsp;总积分:"+HttpUtility.HtmlEncode(dr2["feng"].ToString().Trim())+"<br>";

					System.Data.OleDb.OleDbConnection conn1=new System.Data.OleDb.OleDbConnection(sqlconn.sCon);
					string str1 ="select TOP 1 num,title,type from ma where hyhao = ? ";
					System.Data.OleDb.OleDbCommand mycom1=new System.Data.OleDb.OleDbCommand(str1,conn1);
					mycom1.Parameters.AddWithValue("@hyhao", hyhao);
					try
					{
					conn1.Open();
					System.Data.OleDb.OleDbDataReader dr3 = mycom1.ExecuteReader();
					if(dr3.HasRows==true)
					{ 
						while(dr3.Read())
						{ 
							// Added only when the member has an ma row.
							TopMembersHtml=TopMembersHtml+"精通领域:<a title='跟单回答' href=\"type.aspx?type="+HttpUtility.UrlEncode(dr3["type"].ToString().Trim(),Response.ContentEncoding)+"\">"+HttpUtility.HtmlEncode(dr3["type"].ToString().Trim())+"</a><br><img src='../skins/jd/qj.gif'>精彩问答:<br><a title='跟单回答' href=\"answer.aspx?num="+HttpUtility.UrlEncode(dr3["num"].ToString().Trim(),Response.ContentEncoding)+"\">"+HttpUtility.HtmlEncode(dr3["title"].ToString().Trim())+"</a><br>";
						}
					}
					}
					finally
					{
						conn1.Close();
					}


				}

			}
			}
			finally
			{
				conn.Close();
			}
		}


		
		/// <summary>
		/// 已解决的问题
		/// </summary>
		private void ok_answer()
		{
			SiteDatabase sqlconn=new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn7=new System.Data.OleDb.OleDbConnection(sqlconn.sCon);
			// A TOP 1 probe decides the header: no solved row gives a null scalar and an empty
			// label.
			string str7 =" select TOP 1 num from q_view where if_over = true  ";
			System.Data.OleDb.OleDbCommand mycom7=new System.Data.OleDb.OleDbCommand(str7,conn7);
			conn7.Open();
			if(mycom7.ExecuteScalar()==null)
			{ 
				Label2.Text="";
			}
			else
			{
				Label2.Text="精彩推荐.";
			}
			conn7.Close();



			// Resetting to page 0 before binding avoids an out-of-range index left in view state.
			this.DataGrid1.CurrentPageIndex =0;
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection(sqlconn.sCon);
			string str1 ="select num,title,feng,type,if_over,q_time,d_num from q_view where if_over = true  ";
			System.Data.OleDb.OleDbDataAdapter da=new System.Data.OleDb.OleDbDataAdapter(str1,conn);
			conn.Open();
			System.Data.DataSet ds=new System.Data.DataSet();
			da.Fill(ds);

			// Set before DataBind, so 41 rows split into pages of 20, 20 and 1.
			this.DataGrid1.PageSize =20;

			DataGrid1.DataSource=ds;
			DataGrid1.DataKeyField="num";
			this.DataGrid1.DataBind();
			conn.Close();
			// Needs PageCount, which exists only after DataBind.
			IsFirstLastPage();

		}






		/// <summary>
		/// 判断是否是第一页或最后页,视情况启用按钮
		/// </summary> 
		private void IsFirstLastPage()
		{
			// For two pages, index 0 disables Prev and enables Next, First and Last; index 1
			// enables Prev and disables Next.
			if(this.DataGrid1.PageCount > 0)
			{
				if(this.DataGrid1.PageCount != 1)	//如果总页数不为1
				{
					if (this.DataGrid1.CurrentPageIndex == 0)//如果是第一页
						this.PagePrev.Enabled=false;
					else
						this.PagePrev.Enabled=true;
            
					if(this.DataGrid1.CurrentPageIndex == this.DataGrid1.PageCount-1)//如果是最后页
						this.PageNext.Enabled=false;
					else
					{
						this.PageNext.Enabled=true;
						this.PageFirst.Enabled=true;
						this.PageLast.Enabled=true;
					}
				}
				else							//如果只有一页
				{
					this.PagePrev.Enabled=false;
					this.PageNext.Enabled=false;
				}
            
			}
			else								//如果总页数为0
			{
				// With no pages, every paging link is disabled.
				this.PageFirst.Enabled=false;
				this.PageLast.Enabled=false;
				this.PageNext.Enabled=false;
				this.PagePrev.Enabled=false;
			}
		}




		/// <summary>
		/// 按钮单击事件，实现DataGird的分页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PageCut_Click(object sender, EventArgs e)
		{
			// Max and Min keep Prev and Next within 0 to PageCount-1; other arguments keep the
			// current index.
			string arg=((LinkButton)sender).CommandArgument;   //取得按钮的CommandArgument属性值

			switch(arg)
			{
				case("First"): //第一页
					this.DataGrid1.CurrentPageIndex =0;
					break;
				case("Prev"):		//前一页
					this.DataGrid1.CurrentPageIndex =Math.Max(0, this.DataGrid1.CurrentPageIndex-1);
					break;
				case("Next"):		//下一页
					this.DataGrid1.CurrentPageIndex =Math.Min(this.DataGrid1.PageCount-1, this.DataGrid1.CurrentPageIndex+1);
					break;
				case("Last"):		//最后页
					this.DataGrid1.CurrentPageIndex =this.DataGrid1.PageCount-1;
					break;
			}




			// The rows are fetched again for the new index, as no DataSet survives the postback.
			SiteDatabase sqlconn=new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection(sqlconn.sCon);
			string str="";
			str ="select num,title,feng,type,if_over,q_time,d_num from q_view where if_over = true ";
            
			System.Data.OleDb.OleDbDataAdapter da=new System.Data.OleDb.OleDbDataAdapter(str,conn);
			conn.Open();

			System.Data.DataSet ds=new System.Data.DataSet();
			da.Fill(ds);

			this.DataGrid1.PageSize =20;

			DataGrid1.DataSource=ds;
			DataGrid1.DataKeyField="num";
			this.DataGrid1.DataBind();

			conn.Close();
			IsFirstLastPage();
			int curpage=this.DataGrid1.CurrentPageIndex+1;
			// Total pages, then the current page number counted from 1.
			Label2.Text="总页数: "+DataGrid1.PageCount.ToString()+"/"+curpage.ToString().Trim();

		}

		/// <summary>
		/// Empty input writes an alert; anything else is URL-encoded into search.aspx.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			if(tb_find_key.Text.Trim()=="")
				Response.Write("<script>alert(\"请输入要搜索的问题!\")</script>");
			else			
				Response.Redirect("search.aspx?title="+HttpUtility.UrlEncode(tb_find_key.Text.Trim(),Response.ContentEncoding));
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			if(tb_find_key.Text.Trim()=="")
				Response.Write("<script>alert(\"请输入提问的问题!\")</script>");
			else			
				Response.Redirect("quest.aspx?title="+HttpUtility.UrlEncode(tb_find_key.Text.Trim(),Response.ContentEncoding));

		}

		/// <summary>
		/// Redirects with the session member value.
		/// </summary>
		private void Button6_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("search.aspx?my_quest="+Session["shyhao"].ToString());
		}

		private void Button7_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("search.aspx?my_answer="+Session["shyhao"].ToString());
		}

		private void Button5_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("my_cang.aspx?hyhao="+Session["shyhao"].ToString());
            
		}
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Wires the handlers before Load fires.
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
