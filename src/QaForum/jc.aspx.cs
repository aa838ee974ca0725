/*
 * Shows recommended questions from q_view in a 20-per-page grid and builds a sidebar HTML string
 * describing up to three members from m_view. It also switches between two panels depending on the
 * session's shyhao value. For a session value other than "0", Page_Load shows Panel1 and loads
 * that member's points into FengValue. The buttons redirect to search, ask and member pages,
 * passing the typed text or the session value in the query string.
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
	/// FeaturedQaPage 的摘要说明。
	/// </summary>
	public class FeaturedQaPage : System.Web.UI.Page
	{
		/// <summary>
		/// These public strings start empty and keep that value when feng, jj or Page_Load find
		/// nothing to put in them.
		/// </summary>
		public string FengValue="";
		public string MemberCardHtml="";
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton PageFirst;
		protected System.Web.UI.WebControls.LinkButton PagePrev;
		protected System.Web.UI.WebControls.LinkButton PageNext;
		protected System.Web.UI.WebControls.LinkButton PageLast;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button6;
		protected System.Web.UI.WebControls.Button Button7;
		protected System.Web.UI.WebControls.Button Button5;
		public string CurrentUser="";

	
		private void Page_Load(object sender, System.EventArgs e)

		{
			// tj and jj run only on the first request. On a postback MemberCardHtml is not rebuilt
			// and so stays empty, because page fields do not persist between requests.
			if(!Page.IsPostBack)
			{
				tj();
				jj();
			}

			// The panel choice runs on every request. The value "0" selects Panel2 with no points
			// lookup, and any other value selects Panel1 and records the session value as
			// CurrentUser.
			if(Session["shyhao"].ToString()=="0")
			{
				this.Panel2.Visible=true;
				this.Panel1.Visible=false;
			}
			else
			{
				this.Panel2.Visible=false;
				this.Panel1.Visible=true;
				feng(Session["shyhao"].ToString());
				this.CurrentUser=Session["shyhao"].ToString();
			}

		}

		/// <summary>
		/// Reads one member's feng value by parameter. It parses the value as an int and stores its
		/// string form, so " 007" becomes "7"; a non-numeric value throws. With no row, FengValue
		/// keeps its previous value.
		/// </summary>
		private void feng(string shyhao)
		{
			SiteDatabase db=new SiteDatabase();

			string mysql;
			mysql="SELECT TOP 1 feng as d_num FROM member where hyhao = ?";

			OleDbConnection myConnection = new OleDbConnection(db.sCon);
			OleDbCommand myCommand = new OleDbCommand(mysql, myConnection );
			myCommand.Parameters.AddWithValue("?", shyhao);
			myConnection.Open() ;

			OleDbDataReader dr=myCommand.ExecuteReader();
			if(dr.HasRows)
			{
				while(dr.Read())
				{
					int  dd=int.Parse(dr["d_num"].ToString().Trim());
					FengValue=dd.ToString().Trim();
				}

			}
			myConnection.Close();
		}

		/// <summary>
		/// Truncates to 104 characters plus "..."; a value of exactly 104 characters also gets the
		/// suffix.
		/// </summary>
		protected string substr(object obj)
		{

			string st=obj.ToString().Trim();
			if(st.Length>=104)
				return st.Substring(0,104).Trim()+"...";
			else
				return st.Substring(0,st.Length).Trim();

		}



		/// <summary>
		/// For each of up to three m_view rows, it appends member HTML in which query-string values
		/// are URL-encoded with the request's encoding and display text is HTML-encoded. It then
		/// opens a second connection, since the outer reader still occupies the first, and appends
		/// that member's first ma row as a field link and a question link.
		/// </summary>
		private void jj()
		{
			SiteDatabase db=new SiteDatabase();

			string mysql;
			mysql="select TOP 3 hyhao,feng from m_view ";
			OleDbConnection myConnection = new OleDbConnection(db.sCon);
			OleDbCommand myCommand = new OleDbCommand(mysql, myConnection );
			myConnection.Open() ;

			OleDbDataReader dr=myCommand.ExecuteReader();
			if(dr.HasRows)
			{
				while(dr.Read())
				{
					string hyhao=dr["hyhao"].ToString().Trim(); 
					
					MemberCardHtml=this.MemberCardHtml+"<img src='../skins/jd/star1.gif'>会员号:"
						+"<A href='uid.aspx?hyhao="
						+HttpUtility.UrlEncode(hyhao,Request.ContentEncoding)+"'>"+HttpUtility.HtmlEncode(hyhao)+"</a>"+
						"<br><img src='../skins/jd/icn_point.gif'>&nbsp;总积分:"+HttpUtility.HtmlEncode(dr["feng"].ToString().Trim())+"<br>";


					OleDbConnection myConnection2 = new OleDbConnection(db.sCon);
					string mysql2;
					mysql2="select TOP 1 num,title,type from ma where hyhao = ? ";
					OleDbCommand myCommand2 = new OleDbCommand(mysql2, myConnection2 );
					myCommand2.Parameters.AddWithValue("?", hyhao);
					myConnection2.Open() ;

					OleDbDataReader dr2=myCommand2.ExecuteReader();
					if(dr2.HasRows)
					{
						while(dr2.Read())
						{
							MemberCardHtml=this.MemberCardHtml+
								"精通领域:<a title='跟单回答' href='type.aspx?type="+HttpUtility.UrlEncode(dr2["type"].ToString().Trim(),Request.ContentEncoding)+"'>"+HttpUtility.HtmlEncode(dr2["type"].ToString().Trim())+"</a>"+
								"<br><img src='../skins/jd/qj.gif'>精彩问答:<br><a title='跟单回答' href='answer.aspx?num="+HttpUtility.UrlEncode(dr2["num"].ToString().Trim(),Request.ContentEncoding)+"'>"+HttpUtility.HtmlEncode(dr2["title"].ToString().Trim())+
								"</a><br>";
						}

					}
					myConnection2.Close();
					


				}

			}

			myConnection.Close();
		}

		private void tj()
		{
			SiteDatabase db=new SiteDatabase();

			string mysql;
			// This probe only chooses the Label2 caption. The grid below is bound either way, so
			// with no rows it is simply empty.
			mysql=" select TOP 1 num from q_view where if_tj = true  ";

			OleDbConnection myConnection = new OleDbConnection(db.sCon);
			OleDbCommand myCommand = new OleDbCommand(mysql, myConnection );
			myConnection.Open() ;
			if(myCommand.ExecuteScalar()==null)
				this.Label2.Text="";
			else
				this.Label2.Text="精彩推荐.";
			myConnection.Close() ;
		

			DataGrid1.CurrentPageIndex=0;

			OleDbConnection myConnection2 = new OleDbConnection(db.sCon);
			string mysql2="select num,title,feng,type,if_over,q_time,a_num,d_num from q_view where if_tj = true  ";
			OleDbDataAdapter myCommand2 = new OleDbDataAdapter(mysql2, myConnection2);
			myConnection2.Open() ;
			DataSet ds = new DataSet();
			myCommand2.Fill(ds);
			DataGrid1.PageSize=20;//分页大小
			DataGrid1.DataSource= ds;
			// The DataKeys of the grid hold each row's num.
			this.DataGrid1.DataKeyField="num";
			this.DataGrid1.DataBind(); 
			myConnection2.Close();

			IsFirstLastPage();
		}

		/// <summary>
		/// Same pager rules as on the info page. Prev and Next follow the first and last page, and
		/// First and Last are enabled only on a page before the last when there are several pages.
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
		/// Clamps the page index the same way as the info page, then re-runs the
		/// recommended-question query, since the grid cannot page without being rebound. Afterwards
		/// it replaces Label2's caption with the total pages and the 1-based current page.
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
			mysql2="select num,title,feng,type,if_over,q_time,a_num,d_num from q_view where if_tj = true ";
			
			OleDbDataAdapter myCommand2 = new OleDbDataAdapter(mysql2, myConnection2);
			myConnection2.Open() ;
			DataSet ds = new DataSet();
			myCommand2.Fill(ds);
			DataGrid1.PageSize=20;//分页大小
			DataGrid1.DataSource= ds;
			this.DataGrid1.DataKeyField="num";
			this.DataGrid1.DataBind(); 
			myConnection2.Close();

			IsFirstLastPage();

			int iPageIndex=DataGrid1.CurrentPageIndex+1;
			Label2.Text="总页数: "+DataGrid1.PageCount.ToString() +'/'+iPageIndex.ToString().Trim();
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

		
		/// <summary>
		/// Empty input only writes an alert. Otherwise the trimmed text is URL-encoded with the
		/// request's encoding and sent to search.aspx as title.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			if(this.tb_find_key.Text.Trim()=="")
				Response.Write("<script>alert(\"请输入要搜索的问题!\")</script>");
			else
				Response.Redirect("search.aspx?title="+HttpUtility.UrlEncode(this.tb_find_key.Text.Trim(),Request.ContentEncoding));
		}

		/// <summary>
		/// Same check as Button1_Click, but the text is sent to quest.aspx.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			if(this.tb_find_key.Text.Trim()=="")
				Response.Write("<script>alert(\"请输入提问的问题!\")</script>");
			else
				Response.Redirect("quest.aspx?title="+HttpUtility.UrlEncode(this.tb_find_key.Text.Trim(),Request.ContentEncoding));
		}

		/// <summary>
		/// Button6, Button7 and Button5 append the session's shyhao value to the query string as
		/// is, without URL encoding.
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



	}
}
