/*
 * Serves the forum's question search page. On first load it reads the query string (title, type,
 * my_answer or my_quest) to choose which question list to bind, and on postbacks its button and
 * pager handlers rebind the same grids. DataGrid1 in Panel3 holds the resolved, per-type or
 * own-question lists, and it is the only grid the pager drives. DataGrid2 in Panel4 holds the
 * all-matches, pending or answered lists. Side content is built as HTML strings in public fields:
 * jj fills MemberCard, djj appends to ItemPrefix and list_other appends to RelatedItem. Each query
 * opens its own OleDb connection from SiteDatabase.sCon.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace QaForum
{
	/// <summary>
	/// search 的摘要说明
	/// </summary>
	public class search : System.Web.UI.Page
	{
		/// <summary>
		/// Panel1 and Panel2 are swapped by login state in Page_Load. Panel3 with DataGrid1 and
		/// Panel4 with DataGrid2 are the two result areas, and each panel is toggled together with
		/// its grid.
		/// </summary>
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Panel Panel3;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.DataGrid DataGrid2;
		protected System.Web.UI.WebControls.Panel Panel4;
		/// <summary>
		/// All four pager links are wired to PageCut_Click, which tells them apart by
		/// CommandArgument.
		/// </summary>
		protected System.Web.UI.WebControls.LinkButton PageFirst;
		protected System.Web.UI.WebControls.LinkButton PagePrev;
		protected System.Web.UI.WebControls.LinkButton PageNext;
		protected System.Web.UI.WebControls.LinkButton PageLast;
		protected System.Web.UI.WebControls.Panel Panel5;
		protected System.Web.UI.WebControls.Button Button6;
		protected System.Web.UI.WebControls.Button Button7;
		protected System.Web.UI.WebControls.Button Button5;
	
		/// <summary>
		/// Does its work only on the first request and not on postbacks, so on a postback the
		/// public fields stay empty unless an event handler refills them. The query-string branches
		/// are independent: a URL carrying several keys runs each in turn, and later branches
		/// override the grid and label visibility set by earlier ones.
		/// </summary>
		private void  Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.Page.IsPostBack)
			{
				// jj fills MemberCard, and djj starts ItemPrefix with the open questions of the
				// default type. The branches below may append more entries.
				this.jj();
				this.djj("跟单新人");
	
				if(Request.QueryString["title"]!= null)  //问题连接 *************************************
				{	
					tb_find_key.Text = Request.QueryString["title"];
					find = Request.QueryString["title"];
					string stitle;
					// A trailing % turns the typed text into a prefix LIKE pattern, so 'abc'
					// becomes 'abc%'. list_quest1, if_other and type all expect the % to be
					// appended already.
					stitle = tb_find_key.Text.Trim() + "%";
					list_quest1(stitle);
					this.if_other(stitle);
					this.type(stitle); 
				}
				if(Request.QueryString["type"]!= null)  //类目连接 *************************************
				{	
					// This one type value is replaced by a longer value before it is used as both
					// the search key and the type filter.
					if(Request.QueryString["type"] == "找跟单工")
					{
						this.tb_find_key.Text = "找跟单工作";
						this.find = "找跟单工作";
					}
					else
					{
						this.tb_find_key.Text = Request.QueryString["type"];
						this.find = Request.QueryString["type"];
					}
					// list_type binds DataGrid1, and djj then appends that type's open questions
					// to the ItemPrefix list that already holds the default type.
					this.list_type(find);
					this.djj(find);
				}
				if(Request.QueryString["my_answer"]!= null)  //我的回答连接 *************************************
				{	
					tb_find_key.Text = Request.QueryString["my_answer"];
					find = Request.QueryString["my_answer"];
					// The member key comes from the URL value, not from the session.
					this.my_answer(Request.QueryString["my_answer"]);
					this.djj("跟单新人");
					this.Panel3.Visible = false;
					this.DataGrid1.Visible = false;
					this.Label3.Visible = true;
					this.Label2.Visible = false;
				}
				if(Request.QueryString["my_quest"]!= null)  //我的问题连接 *************************************
				{	
					tb_find_key.Text = Request.QueryString["my_quest"];
					find = Request.QueryString["my_quest"];
					this.my_quest(Request.QueryString["my_quest"]);
					this.djj("跟单新人");
					this.Label2.Visible = true;
					this.Label3.Visible = false;
				}
				// Session["shyhao"] must be set on every first load, or ToString throws. A value
				// of "0" shows Panel2. Any other value is treated as a member id: feng loads that
				// member's points into CurrentPoints and the id is kept in CurrentMemberId.
				if(Session["shyhao"].ToString() == "0") 	//判断是否登陆 *************************************
				{
					this.Panel2.Visible = true;
					this.Panel1.Visible = false;
				}
				else
				{
					this.Panel2.Visible = false;
					this.Panel1.Visible = true;
					this.feng(Session["shyhao"].ToString());
					this.CurrentMemberId = Session["shyhao"].ToString();
				}
			}
		}
		/// <summary>
		/// Takes the first question whose title matches the pattern, appends the open questions of
		/// its type to ItemPrefix through djj, and records its title in LastTitle. TOP 1 has no
		/// ORDER BY, so the database decides which row comes first. With no match, both fields stay
		/// unchanged.
		/// </summary>
		private void type(string stitle)
		{
			SiteDatabase mydb  =new SiteDatabase();
			OleDbConnection mycon = new OleDbConnection(mydb.sCon);
			string mysql;
			mysql = "select TOP 1 type,title from quest where title like @title ";
			OleDbCommand mycom = new OleDbCommand(mysql,mycon);	
			mycon.Open();
			// OleDb binds parameters by position, so this single value fills the one placeholder
			// whatever its name.
			mycom.Parameters.Add("@title",OleDbType.Char).Value= stitle;
			OleDbDataReader myreader = mycom.ExecuteReader();
			if(myreader.HasRows)
			{
				while(myreader.Read())
				{
					this.djj(myreader["type"].ToString().Trim());
					LastTitle = myreader["title"].ToString().Trim();
			
				}		
			
			}
			myreader.Close();
			mycon.Close();
			
		}
		/// <summary>
		/// Appends up to six unresolved questions of the given type to ItemPrefix as link divs. It
		/// never clears the field, so each call adds to what earlier calls built; on a title link
		/// the default type's list comes first and the match's type list follows.
		/// </summary>
		private void djj(string stype)
		{
			SiteDatabase mydb  =new SiteDatabase();
			OleDbConnection mycon = new OleDbConnection(mydb.sCon);
			string mysql;
			mysql = "select TOP 6 num,title,feng,type,q_time,d_num from quest_view where if_over = false and type = @type";
			OleDbCommand mycom = new OleDbCommand(mysql,mycon);	
			mycon.Open();
			mycom.Parameters.Add("@type",OleDbType.VarChar).Value = stype;
			
			OleDbDataReader myreader = mycom.ExecuteReader();
			if(myreader.HasRows)
			{
				while(myreader.Read())
				{
					// Titles pass through substr for length and HtmlEncode for both the tooltip
					// attribute and the link text; num is encoded for the href.
					ItemPrefix = ItemPrefix + "<div id='l7'><img src='../skins/jd/q.gif'><a title='" + HttpUtility.HtmlEncode(substr(myreader["title"].ToString().Trim())) + "' href='answer.aspx?num=" + HttpUtility.HtmlEncode(myreader["num"].ToString().Trim()) + "'>" +  HttpUtility.HtmlEncode(substr(myreader["title"].ToString().Trim())) + "</a></div>";
				}	
			}	
			mycon.Close();	
		}
		/// <summary>
		/// Loads the member's points (the feng column aliased as d_num) into CurrentPoints. The int
		/// round trip normalises the text, so "0120" becomes "120". A non-integer value throws
		/// FormatException, and an unknown member leaves CurrentPoints empty.
		/// </summary>
		private void feng(string shyhao)
		{
			SiteDatabase mydb  =new SiteDatabase();
			OleDbConnection mycon = new OleDbConnection(mydb.sCon);
			string mysql;
			mysql = "SELECT TOP 1 feng as d_num FROM member where hyhao = @hyhao";
			OleDbCommand mycom = new OleDbCommand(mysql,mycon);	
			mycon.Open();
			mycom.Parameters.Add("@hyhao",OleDbType.VarChar).Value = shyhao;
			
			OleDbDataReader myreader = mycom.ExecuteReader();
			if(myreader.HasRows)
			{
				while(myreader.Read())
				{
					int i = int.Parse(myreader["d_num"].ToString().Trim());
					this.CurrentPoints =	i.ToString().Trim();
				}	
			}	
			mycon.Close();	
		
		}
		
		/// <summary>
		/// Shortens text for display. Text of 104 characters or more keeps its first 104, trimmed,
		/// plus "...": a 150-character title shows 104 characters and three dots, and a title of
		/// exactly 104 also gets the dots. Shorter text is only trimmed. obj must not be null.
		/// </summary>
		protected string substr(object obj)
		{
			string sTemp = obj.ToString().Trim();
			if (sTemp.Length >= 104)
				return sTemp.Substring(0,104).Trim() +"...";
			else
				return sTemp.Substring(0,sTemp.Length).Trim();
		}
		/// <summary>
		/// Builds MemberCard from the first three rows of m_view. Each member gets a link to
		/// uid.aspx and their total points. If a row exists in ma for that member, a nested query
		/// then adds one area link to type.aspx and one question link to answer.aspx.
		/// </summary>
		private void jj()
		{
			SiteDatabase mydb  =new SiteDatabase();
			OleDbConnection mycon = new OleDbConnection(mydb.sCon);
			string mysql;
			mysql = "select TOP 3 hyhao,feng from m_view ";
	
			OleDbCommand mycom = new OleDbCommand(mysql,mycon);	
			mycon.Open();
			
			OleDbDataReader myreader = mycom.ExecuteReader();
			if(myreader.HasRows)
			{
				while(myreader.Read())
				{
					string sid = myreader["hyhao"].ToString().Trim();
					this.MemberCard = this.MemberCard + "<img src='../skins/jd/star1.gif'>会员号:<A href='uid.aspx?hyhao=" + HttpUtility.HtmlEncode(sid) + "'>" + HttpUtility.HtmlEncode(myreader["hyhao"].ToString().Trim()) +  "</a><br>";
					this.MemberCard = this.MemberCard + "<img src='../skins/jd/icn_point.gif'>&nbsp;总积分:" + HttpUtility.HtmlEncode(myreader["feng"].ToString().Trim()) + "<br>";
					
					// A second connection is opened because mycon is still held by the open outer
					// reader.
					OleDbConnection mycon1 = new OleDbConnection(mydb.sCon);
					string mysql1;
					mysql1 = "select TOP 1 num,title,type from ma where hyhao = @hyhao ";
	
					OleDbCommand mycom1 = new OleDbCommand(mysql1,mycon1);	
					mycon1.Open();
					mycom1.Parameters.Add("@hyhao",OleDbType.VarChar).Value = sid;
					
					OleDbDataReader myreader1 = mycom1.ExecuteReader();
					if(myreader1.HasRows)
					{
						while(myreader1.Read())
						{
							this.MemberCard = this.MemberCard + "精通领域:<a title='跟单回答' href='type.aspx?type="+ HttpUtility.HtmlEncode(myreader1["type"].ToString().Trim()) +"'>" + HttpUtility.HtmlEncode(myreader1["type"].ToString().Trim()) +  "</a><br>";
							this.MemberCard = this.MemberCard + "<img src='../skins/jd/qj.gif'>精彩问答:<br><a title='跟单回答' href='answer.aspx?num=" + HttpUtility.HtmlEncode(myreader1["num"].ToString().Trim()) + "'>" + HttpUtility.HtmlEncode(myreader1["title"].ToString().Trim()) +  "</a><br>";		
						}	
					}	
					mycon1.Close();		
			
				}	
			}	
			mycon.Close();	
		
		}
		/// <summary>
		/// Shows the Panel3/DataGrid1 area and fills it with every question of the type, newest
		/// first. A TOP 1 probe sets Label2 first.
		/// </summary>
		private void list_type(string stype)
		{
			SiteDatabase mydb  =new SiteDatabase();
	
			this.Panel3.Visible = true;
			this.DataGrid1.Visible = true;
			this.Panel4.Visible= false;
			this.DataGrid2.Visible = false;
			OleDbConnection mycon2 = new OleDbConnection(mydb.sCon);
			string mysql2;
			mysql2 = " select TOP 1 num from quest where type = @type ";
			OleDbCommand mycom2 = new OleDbCommand(mysql2,mycon2);		
			mycon2.Open();
			mycom2.Parameters.Add("@type",OleDbType.VarChar).Value = stype;
		
			// ExecuteScalar returns null when the probe finds no row, which selects the no-records
			// text.
			if(mycom2.ExecuteScalar() == null)
			{
				this.Label2.Text = "没有记录.";
			}
			else
			{
				this.Label2.Text = "所有该类的问题. ";
			}
	
			mycon2.Close();
	
			// DataBind renders the page at CurrentPageIndex, so the index is set to the first page
			// before binding.
			DataGrid1.CurrentPageIndex = 0;	 
			OleDbConnection mycon1 = new OleDbConnection(mydb.sCon);
			string mysql1;
			mysql1 = "select  num,title,cont,feng,q_time,type,d_num from quest where type = @type ORDER BY q_time DESC ";
			OleDbDataAdapter mycom = new OleDbDataAdapter(mysql1,mycon1);
			mycom.SelectCommand.Parameters.Add("@type",OleDbType.VarChar).Value = stype;
			mycon1.Open();
			DataSet myds = new DataSet();
			mycom.Fill(myds);
			// Rows are paged at 20. IsFirstLastPage then sets the pager links from the resulting
			// PageCount; for example, 45 rows give 3 pages.
			DataGrid1.PageSize = 20;
			DataGrid1.DataSource = myds;
			DataGrid1.DataKeyField="num"; 
			DataGrid1.DataBind();
			
			mycon1.Close();
			IsFirstLastPage();
	
		}
		/// <summary>
		/// Lists the member's rows from qa in DataGrid2 and hides the DataGrid1 area; Label3
		/// carries the empty or found text. There is no ORDER BY, so rows come in table order.
		/// DataGrid2 is not reset to page 0, and the pager does not move it.
		/// </summary>
		private void my_answer(string shyhao)
		{
			SiteDatabase mydb  =new SiteDatabase();
			this.Panel3.Visible = false;
			this.DataGrid1.Visible = false;
			this.Panel4.Visible= true;
			this.DataGrid2.Visible= true;
			this.Label2.Visible= false;
			this.Label3.Visible = true;
			
			OleDbConnection mycon2 = new OleDbConnection(mydb.sCon);
			string mysql2;
			mysql2 = " select TOP 1 num from qa where   hyhao = @hyhao  ";
			OleDbCommand mycom2 = new OleDbCommand(mysql2,mycon2);	
			mycon2.Open();
			mycom2.Parameters.Add("@hyhao",OleDbType.VarChar).Value = shyhao;
		
			if(mycom2.ExecuteScalar() == null)
			{
				this.Label3.Text = "没有记录.";
			}
			else
			{
				this.Label3.Text = "我回答的问题..";
			}
	
			mycon2.Close();
	
			OleDbConnection mycon1 = new OleDbConnection(mydb.sCon);
			string mysql1;
			mysql1 = "select num,title,cont,feng,q_time,d_num from qa where  hyhao = @hyhao  ";

			OleDbDataAdapter mycom = new OleDbDataAdapter(mysql1,mycon1);
			mycom.SelectCommand.Parameters.Add("@hyhao",OleDbType.VarChar).Value = shyhao;
			mycon1.Open();
			DataSet myds = new DataSet();
			mycom.Fill(myds);
			DataGrid2.PageSize = 20;
			DataGrid2.DataSource = myds;
			DataGrid2.DataKeyField="num"; 
			DataGrid2.DataBind();
			
			mycon1.Close();
		}
		/// <summary>
		/// Lists the member's own questions in DataGrid1, where the pager works on them;
		/// PageCut_Click rebuilds the same hyhao filter when my_quest is in the URL. With no
		/// questions, Label2 is blanked instead of showing the no-records text.
		/// </summary>
		private void my_quest(string shyhao)
		{
			SiteDatabase mydb  =new SiteDatabase();
	
			this.Panel3.Visible = true;
			this.DataGrid1.Visible = true;
			this.Panel4.Visible= false;
			this.DataGrid2.Visible = false;
			
			this.Label3.Visible = false;
			this.Label2.Visible = true;
			OleDbConnection mycon2 = new OleDbConnection(mydb.sCon);
			string mysql2;
			mysql2 = " select TOP 1 num from quest where   hyhao = @hyhao  ";
			OleDbCommand mycom2 = new OleDbCommand(mysql2,mycon2);	
			mycon2.Open();
			mycom2.Parameters.Add("@hyhao",OleDbType.VarChar).Value = shyhao;
		
			if(mycom2.ExecuteScalar() == null)
			{
				this.Label2.Text = "";
			}
			else
			{
				this.Label2.Text = "我提出的问题.";
			}
	
			mycon2.Close();
	
	
			DataGrid1.CurrentPageIndex = 0;	 
			OleDbConnection mycon1 = new OleDbConnection(mydb.sCon);
			string mysql1;
			mysql1 = "select num,title,cont,feng,q_time,d_num from quest where  hyhao = @hyhao  ";

			OleDbDataAdapter mycom = new OleDbDataAdapter(mysql1,mycon1);
			mycom.SelectCommand.Parameters.Add("@hyhao",OleDbType.VarChar).Value = shyhao;
			mycon1.Open();
			DataSet myds = new DataSet();
			mycom.Fill(myds);
			DataGrid1.PageSize = 20;
			DataGrid1.DataSource = myds;
			DataGrid1.DataKeyField="num"; 
			DataGrid1.DataBind();
			
			mycon1.Close();
			IsFirstLastPage();
		}
		/// <summary>
		/// Binds resolved questions (if_over true) whose title starts with the raw text, newest
		/// first. It appends % itself, so callers pass the text without one. The label probe does
		/// not filter on if_over.
		/// </summary>
		private void list_quest(string stitle)
		{
			SiteDatabase mydb  =new SiteDatabase();
		
			OleDbConnection mycon2 = new OleDbConnection(mydb.sCon);
			string mysql2;
			mysql2 = " select TOP 1 num from quest where  title like @title ";
			OleDbCommand mycom2 = new OleDbCommand(mysql2,mycon2);	
			mycon2.Open();
			mycom2.Parameters.Add("@title",OleDbType.VarChar).Value = stitle + "%";
		
			if(mycom2.ExecuteScalar() == null)
			{
				this.Label2.Text = "没有记录.";
			}
			else
			{
				this.Label2.Text = "已解决的问题. ";
			}
	
			mycon2.Close();
	
	
			DataGrid1.CurrentPageIndex = 0;	 
			OleDbConnection mycon1 = new OleDbConnection(mydb.sCon);
			string mysql1;
			mysql1 = "select num,title,cont,feng,q_time,d_num from quest where if_over =true and  title like @title  ORDER BY q_time DESC  ";

			OleDbDataAdapter mycom = new OleDbDataAdapter(mysql1,mycon1);
			mycom.SelectCommand.Parameters.Add("@title",OleDbType.VarChar).Value = stitle + "%";
			mycon1.Open();
			DataSet myds = new DataSet();
			mycom.Fill(myds);
			DataGrid1.PageSize = 20;
			DataGrid1.DataSource = myds;
			DataGrid1.DataKeyField="num"; 
			DataGrid1.DataBind();
			
			mycon1.Close();
			IsFirstLastPage();
		}
		/// <summary>
		/// Counterpart of list_quest for unresolved questions (if_over false), bound to DataGrid2
		/// newest first. It also appends % itself, leaves panel visibility to the caller, and does
		/// not reset the grid's page index.
		/// </summary>
		private void list_quest2(string stitle)
		{
			SiteDatabase mydb  =new SiteDatabase();
		
			OleDbConnection mycon2 = new OleDbConnection(mydb.sCon);
			string mysql2;
			mysql2 = " select TOP 1 num from quest where title like @title  ";
			OleDbCommand mycom2 = new OleDbCommand(mysql2,mycon2);	
			mycon2.Open();
			mycom2.Parameters.Add("@title",OleDbType.VarChar).Value = stitle + "%";
		
			if(mycom2.ExecuteScalar() == null)
			{
				this.Label2.Text = "没有记录.";
			}
			else
			{
				this.Label2.Text = "待解决的问题. ";
			}
	
			mycon2.Close();
	
			OleDbConnection mycon1 = new OleDbConnection(mydb.sCon);
			string mysql1;
			mysql1 = "select num,title,cont,feng,q_time,d_num from quest where if_over =false and title like @title  ORDER BY q_time DESC  ";
			
			OleDbDataAdapter mycom = new OleDbDataAdapter(mysql1,mycon1);
			mycom.SelectCommand.Parameters.Add("@title",OleDbType.VarChar).Value = stitle + "%";
			mycon1.Open();
			DataSet myds = new DataSet();
			mycom.Fill(myds);
			DataGrid2.PageSize = 20;
			DataGrid2.DataSource = myds;
			DataGrid2.DataKeyField="num"; 
			DataGrid2.DataBind();
			
			mycon1.Close();	
		}
		/// <summary>
		/// Binds every question whose title matches the pattern, resolved or not, into DataGrid2
		/// and shows Panel4. Unlike list_quest and list_quest2, it uses stitle as given, so callers
		/// must append the %.
		/// </summary>
		private void list_quest1(string stitle)
		{
			SiteDatabase mydb  =new SiteDatabase();
	
			this.Panel4.Visible= true;
			this.DataGrid2.Visible= true;
	
			OleDbConnection mycon2 = new OleDbConnection(mydb.sCon);
			string mysql2;
			mysql2 = " select TOP 1 num from quest where title like @title  ";
			OleDbCommand mycom2 = new OleDbCommand(mysql2,mycon2);	
			mycon2.Open();
			mycom2.Parameters.Add("@title",OleDbType.VarChar).Value = stitle;
		
			if(mycom2.ExecuteScalar() == null)
			{
				this.Label2.Text = "没有记录.";
			}
			else
			{
				this.Label2.Text = "显示所有相关问题. ";
			}
	
			mycon2.Close();
	
			OleDbConnection mycon1 = new OleDbConnection(mydb.sCon);
			string mysql1;
			mysql1 = "select num,title,cont,feng,q_time,d_num from quest where  title like @title  ORDER BY q_time DESC  ";

			
			OleDbDataAdapter mycom = new OleDbDataAdapter(mysql1,mycon1);
			mycom.SelectCommand.Parameters.Add("@title",OleDbType.VarChar).Value = stitle;
			mycon1.Open();
			DataSet myds = new DataSet();
			mycom.Fill(myds);
			DataGrid2.PageSize = 20;
			DataGrid2.DataSource = myds;
			DataGrid2.DataKeyField="num"; 
			DataGrid2.DataBind();
			
			mycon1.Close();	
		}
		/// <summary>
		/// Chooses between the two tabs. If any resolved question matches the pattern, it shows
		/// DataGrid1 filled by list_quest; otherwise it shows DataGrid2 filled by list_quest2. Both
		/// lists take the trimmed text box value, not stitle, so stitle only decides which tab
		/// opens.
		/// </summary>
		private void if_ok(string stitle)
		{
			this.Button4.Visible = true;
			this.Button3.Visible = true;
			SiteDatabase mydb  =new SiteDatabase();
			OleDbConnection mycon = new OleDbConnection(mydb.sCon);
			string mysql;
			mysql = "select TOP 1 if_over from quest where if_over =true and title like @title ";
			OleDbCommand mycom = new OleDbCommand(mysql,mycon);	
			mycon.Open();
			mycom.Parameters.Add("@title",OleDbType.Char).Value = stitle;
			OleDbDataReader myreader = mycom.ExecuteReader();
			if(myreader.HasRows)
			{
				while(myreader.Read())
				{
					// TOP 1 limits the query to one row, so this body runs at most once.
					this.Panel4.Visible= false;
					this.DataGrid2.Visible = false;
					this.Panel3.Visible = true;
					this.DataGrid1.Visible = true;
					this.list_quest(tb_find_key.Text.Trim());
		
				}		
			}
			else
			{
				this.Panel3.Visible = false;
				this.DataGrid1.Visible = false;
				this.Panel4.Visible= true;
				this.DataGrid2.Visible = true;
				this.list_quest2(tb_find_key.Text.Trim()); 
			}
		}
		/// <summary>
		/// Reveals the resolved and pending tab buttons, then takes the type of the first question
		/// matching the pattern and passes it to list_other. With no match, RelatedItem stays as it
		/// was.
		/// </summary>
		private void if_other(string stitle)
		{
			this.Button4.Visible = true;
			this.Button3.Visible = true;
	
			SiteDatabase mydb  =new SiteDatabase();
			OleDbConnection mycon = new OleDbConnection(mydb.sCon);
			string mysql;
			mysql = "select TOP 1 type from quest where title like @title ";
			OleDbCommand mycom = new OleDbCommand(mysql,mycon);	
			mycon.Open();
			mycom.Parameters.Add("@title",OleDbType.Char).Value = stitle;
			OleDbDataReader myreader = mycom.ExecuteReader();
			if(myreader.HasRows)
			{
				while(myreader.Read())
				{
					list_other(myreader["type"].ToString().Trim());
		
				}		
			}
			myreader.Close();
			mycon.Close();
	
		
		}
		/// <summary>
		/// Appends up to four questions of the type to RelatedItem, each as a link followed by its
		/// d_num count, with the heading repeated inside every div. Nothing excludes the searched
		/// question itself, so it can appear in the list.
		/// </summary>
		private void list_other(string stype)
		{
			SiteDatabase mydb  =new SiteDatabase();
			OleDbConnection mycon = new OleDbConnection(mydb.sCon);
			string mysql;
			mysql = "select TOP 4 num,title,d_num from quest where type =@type ";
			
			OleDbCommand mycom = new OleDbCommand(mysql,mycon);	
			mycon.Open();
			mycom.Parameters.Add("@type",OleDbType.VarChar).Value = stype;
			OleDbDataReader myreader = mycom.ExecuteReader();
			if(myreader.HasRows)
			{
				while(myreader.Read())
				{
					RelatedItem = RelatedItem + "<div id='l4'>相关内容:<br><img src='../skins/jd/49.gif' border='0'>&nbsp;&nbsp;<a title='" + HttpUtility.HtmlEncode(myreader["title"].ToString().Trim()) + "' href='answer.aspx?num=" + HttpUtility.HtmlEncode(myreader["num"].ToString().Trim()) + "'>" + HttpUtility.HtmlEncode(myreader["title"].ToString().Trim()) +  "</a>.关注度:" + HttpUtility.HtmlEncode(myreader["d_num"].ToString().Trim()) + "</div>";
				}	
			}	
			mycon.Close();	
			
		
		}
		/// <summary>
		/// Sets the pager links from DataGrid1 only. With no pages, all four links are disabled.
		/// With one page, Prev and Next are disabled and First and Last keep their earlier state.
		/// Otherwise Prev is off on page 0 and Next is off on the last page, and First and Last are
		/// switched on only away from the last page: with 3 pages at index 2 they keep their
		/// earlier state.
		/// </summary>
		private void IsFirstLastPage()
		{
			// 如果数据表中记录数大于0
			if (this.DataGrid1.PageCount > 0)
			{
				// 如果共有1页
				if (this.DataGrid1.PageCount == 1)
				{
					this.PagePrev.Enabled = false;
					this.PageNext.Enabled = false;
				}
				else
				{
					// 如果当前位于第1页
					if (this.DataGrid1.CurrentPageIndex == 0)
					{
						this.PagePrev.Enabled = false;
					}
					else
					{
						this.PagePrev.Enabled = true;
					}
					// 如果当前位于最后1页
					if (this.DataGrid1.CurrentPageIndex == this.DataGrid1.PageCount - 1)
					{
						this.PageNext.Enabled = false;
					}
					else
					{
						this.PageNext.Enabled = true;
						this.PageFirst.Enabled = true;   
						this.PageLast.Enabled = true;   
					}
				}
			}
			else
			{
				this.PageFirst.Enabled = false;   
				this.PageLast.Enabled = false;   
				this.PageNext.Enabled = false;
				this.PagePrev.Enabled = false;   
			}
		}
		/// <summary>
		/// Moves DataGrid1 according to the clicked link's CommandArgument, then re-queries and
		/// rebinds, because a DataGrid's data source is not kept across postbacks. Next and Last
		/// use the PageCount from before this rebind.
		/// </summary>
		private void PageCut_Click(object sender, System.EventArgs e)
		{
			string arg = ((LinkButton)sender).CommandArgument;
			switch(arg)
			{
				case "First":
					this.DataGrid1.CurrentPageIndex = 0;
					break;   
				case "Prev":
					this.DataGrid1.CurrentPageIndex = Math.Max(0 ,this.DataGrid1.CurrentPageIndex - 1);
					break;   
				case "Next":
					// Next is clamped to the last index: with 3 pages at index 2, it stays at 2.
					this.DataGrid1.CurrentPageIndex = Math.Min(this.DataGrid1.PageCount - 1 ,this.DataGrid1.CurrentPageIndex + 1);
					break;   
				case "Last":
					this.DataGrid1.CurrentPageIndex = this.DataGrid1.PageCount - 1;
					break;   
			}   
			//下面过程是重新显示数据
			SiteDatabase mydb  =new SiteDatabase();
			OleDbConnection mycon1 = new OleDbConnection(mydb.sCon);
			string mysql1="";
			
			// The filter is picked from the URL in the same order as Page_Load's listings: type,
			// then my_quest, else title. All three bind the text box value as @key. The title case
			// adds no %, so LIKE matches the text as written. None of the three has an ORDER BY,
			// so page contents can differ from the first listing.
			if(Request.QueryString["type"] != null && Request.QueryString["type"] != "")
			{
				mysql1 = "select  num,title,cont,feng,q_time,type,d_num from quest where type = @key";
			}
			else if(Request.QueryString["my_quest"] != null && Request.QueryString["my_quest"] != "")
			{
				mysql1 = "select num,title,cont,feng,q_time,d_num from quest where  hyhao = @key  ";
			}
			else
			{
				mysql1 = "select  num,title,cont,feng,q_time,d_num from quest where title like @key";
			}
			OleDbDataAdapter mycom = new OleDbDataAdapter(mysql1,mycon1);
			mycom.SelectCommand.Parameters.Add("@key",OleDbType.VarChar).Value = tb_find_key.Text.Trim();
			mycon1.Open();
			DataSet myds = new DataSet();
			mycom.Fill(myds);
			DataGrid1.PageSize = 20;
			DataGrid1.DataSource = myds;
			DataGrid1.DataKeyField="num"; 
			DataGrid1.DataBind();
			
			mycon1.Close();
			//更新状态
			IsFirstLastPage();
			// Label2 shows the total page count first, then the current page: 3 pages at index 1
			// gives "3/2".
			int CurrentPage  = this.DataGrid1.CurrentPageIndex + 1;   
			// 将当前页传给 Label 进行显示   
			this.Label2.Text = "总页数: " +  this.DataGrid1.PageCount.ToString() + '/' + CurrentPage.ToString().Trim();  
		}
	
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the Click and Load handlers are attached
		/// before those events fire.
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
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			this.PageFirst.Click += new System.EventHandler(this.PageCut_Click);   
			this.PagePrev.Click += new System.EventHandler(this.PageCut_Click);   
			this.PageNext.Click += new System.EventHandler(this.PageCut_Click);   
			this.PageLast.Click += new System.EventHandler(this.PageCut_Click);   
			this.Load += new System.EventHandler(this.Page_Load);
		
		}
		#endregion
		/// <summary>
		/// ASP.NET builds a new page object for each request, so these fields start empty every
		/// time. find holds the search key. The others hold the member's points, HTML fragments,
		/// the matched title and the session member id filled in by Page_Load and its helpers.
		/// </summary>
		public string find="";
		public string CurrentPoints="";
		public string ItemPrefix="";
		public string LastTitle="";
		public string MemberCard="";
		public string CurrentMemberId="";
		public string RelatedItem="";
		/// <summary>
		/// Asks a new question. Empty input writes an alert script into the response. Otherwise the
		/// page redirects to quest.aspx with the text URL-encoded in the response's encoding, so
		/// non-ASCII text survives.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			if(tb_find_key.Text.Trim() == "")
			{
				Response.Write("<script>alert(\"请输入提问的问题!\")</script>");
			}
			else
			{
			
				Response.Redirect("quest.aspx?title=" + HttpUtility.UrlEncode(this.tb_find_key.Text.Trim(), Response.ContentEncoding));
			}
		}
	
		/// <summary>
		/// Runs the same search as the title link in Page_Load: all matches go into DataGrid2,
		/// related items into RelatedItem, and the first match's type list into ItemPrefix.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			if(tb_find_key.Text.Trim() == "")
			{
				Response.Write("<script>alert(\"请输入要搜索的问题!\")</script>");
			}
			else
			{
				string stitle;
				stitle = tb_find_key.Text.Trim() + "%";
			
				this.find = tb_find_key.Text.Trim();
				list_quest1(stitle);
				this.if_other(stitle);
				this.type(stitle);
			}
	
		}
	
		/// <summary>
		/// Resolved tab: shows DataGrid1, underlines Button3 as the active tab and lists the
		/// resolved matches. list_quest gets the bare text, while if_other gets it with %.
		/// </summary>
		private void Button3_Click(object sender, System.EventArgs e)
		{
			if(tb_find_key.Text.Trim() == "")
			{
				Response.Write("<script>alert(\"请输入问题类别!\")</script>");
			}
			else
			{
				this.Panel4.Visible= false;
				this.DataGrid2.Visible = false;
				this.Panel3.Visible = true;
				this.DataGrid1.Visible = true;
				this.Button3.Font.Underline = true;
				this.Button4.Font.Underline = false;
				this.list_quest(tb_find_key.Text.Trim());
				string stitle;
				stitle = tb_find_key.Text.Trim() + "%";
				this.if_other(stitle);
			}		
		}
	
		/// <summary>
		/// Pending tab: mirrors Button3_Click using DataGrid2 and list_quest2, and underlines
		/// Button4 instead.
		/// </summary>
		private void Button4_Click(object sender, System.EventArgs e)
		{
			if(tb_find_key.Text.Trim() == "")
			{
				Response.Write("<script>alert(\"请输入问题类别!\")</script>");
			}
			else
			{
				this.Panel4.Visible= true;
				this.DataGrid2.Visible = true;
				this.DataGrid1.Visible = false;
				this.Panel3.Visible = false;
				this.Button4.Font.Underline = true;
				this.Button3.Font.Underline = false;
				this.list_quest2(tb_find_key.Text.Trim());
				string stitle;
				stitle = tb_find_key.Text.Trim() + "%";
				this.if_other(stitle);
			}		
		}	
		/// <summary>
		/// Reloads this page with the session member id as my_quest, so Page_Load lists that
		/// member's questions on a fresh first load.
		/// </summary>
		private void Button6_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("search.aspx?my_quest=" + Session["shyhao"].ToString());
		}
	
		/// <summary>
		/// Same as Button6_Click, but through the my_answer branch, which fills DataGrid2 from qa.
		/// </summary>
		private void Button7_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("search.aspx?my_answer=" + Session["shyhao"].ToString());
		}	
		/// <summary>
		/// Sends the session member id to my_cang.aspx as hyhao.
		/// </summary>
		private void Button5_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("my_cang.aspx?hyhao=" + Session["shyhao"].ToString());
		}	
	}
}
