/*
 * Renders one forum question, chosen by the integer "num" query-string value. On a first request
 * it fills public HTML string fields with the question, its best answer, and related or same-type
 * questions, and binds the non-accepted answers into a paged DataGrid. Each helper opens its own
 * OleDb connection from SiteDatabase.sCon, runs one query and appends markup, passing most values
 * through HtmlText while content columns are inserted as stored. Postback handlers post an answer,
 * page the grid, quote an answer or show an answerer's profile, and pick a best answer.
 * Session["shyhao"] names the current user: "0" means not logged in and "qq" takes its own
 * branches.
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
	/// Code-behind page whose public string fields hold markup built on the server, and whose
	/// DataGrid4 lists answer_member rows keyed by serial.
	/// </summary>
	public class feedback : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid DataGrid4;
		protected System.Web.UI.WebControls.Panel Panel6;
		protected System.Web.UI.WebControls.LinkButton PageFirst;
		protected System.Web.UI.WebControls.LinkButton PagePrev;
		protected System.Web.UI.WebControls.LinkButton PageNext;
		protected System.Web.UI.WebControls.LinkButton PageLast;
		protected FredCK.FCKeditorV2.FCKeditor tb_cont;
		protected System.Web.UI.WebControls.TextBox tb_cankao;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.TextBox tb_num;
		protected System.Web.UI.WebControls.Panel Panel8;
		/// <summary>
		/// Poster of the question, filled by hyhao() and compared with the session user before a
		/// best answer may be chosen.
		/// </summary>
		public string sname = "";
		/// <summary>
		/// Best-answer block appended by list_answer; empty when no answer has if_ok set.
		/// </summary>
		public string BestAnswerHtml = "";
		/// <summary>
		/// One div per same-type question, appended by list_other.
		/// </summary>
		public string OtherQuestionsHtml = "";
		/// <summary>
		/// HTML-encoded question title, rebuilt by list_title on every request.
		/// </summary>
		public string TitleText = "" ;
		public string FeedHtml = "";
		/// <summary>
		/// Up to six short links to open questions of the same type, appended by djj.
		/// </summary>
		public string RelatedHtml = "";
		/// <summary>
		/// Raw trimmed title set by type(), so it only has a value on the first, non-postback load.
		/// </summary>
		public string QuestionTitle = "";
		public string ExtraHtml = "";
		/// <summary>
		/// Contact block for an answer's author, set by add_xiang.
		/// </summary>
		public string xiang = "";
		/// <summary>
		/// Question block built by list_quest or list_quest2, depending on whether the question is
		/// solved.
		/// </summary>
		public string QuestionHtml = "";
		public string PageHtml = "";
		public string TitleHtml  = "";
		/// <summary>
		/// Editor text for a new answer, set by Button3_Click; qu_title replaces an empty value
		/// with default text.
		/// </summary>
		public string AnswerContent = "";
		public string UserName = ""; 
		

	
		/// <summary>
		/// Postback events run after this method. int.Parse throws when "num" is missing or not
		/// numeric, so every path needs a valid number.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{   
			// The HTML fields and the grid are only filled on the first request; after a postback,
			// the grid comes back from view state.
			if(!Page.IsPostBack)
			{	
				SiteDatabase cs = new SiteDatabase();
				cs.jc();  
				
				// type() runs before anything that needs QuestionTitle, and it also builds
				// RelatedHtml through djj.
				type(int.Parse(Request.QueryString["num"]));
				cs.d_num(int.Parse(Request.QueryString["num"]));
				
				// Sets Label2 and QuestionHtml. list_answer2 and display run later and can
				// overwrite Label2.
				if_ok(int.Parse(Request.QueryString["num"]));			
				
				list_answer2(int.Parse(Request.QueryString["num"]));
				
				if_other(int.Parse(Request.QueryString["num"]));
				
			    list_answer(int.Parse(Request.QueryString["num"]));			

				// Throws NullReferenceException if the session has no "shyhao" entry.
				UserName = Session["shyhao"].ToString();
			}

			// Runs on every request after the first-load block, so its Label2 text replaces the
			// text set above.
			display(int.Parse(Request.QueryString["num"]));			
			list_title(int.Parse(Request.QueryString["num"]));
		}

		#region 截取
		/// <summary>
		/// Shortens only long text. A 150-character title becomes its first 20 characters plus
		/// "...", while a 60-character title comes back whole and trimmed.
		/// </summary>
		protected string substr(object obj)
		{   string a = obj.ToString().Trim();
			if(a.Length>=104)
				
				return a.Substring(0,20).Trim()+"...";
			else return a.Substring(0,a.Length).Trim();
		}
		#endregion

		private static string HtmlText(object obj)
		{
			// Encodes text for HTML and replaces any apostrophe left over with &#39;, because the
			// attributes built on this page are quoted with single quotes.
			return HttpUtility.HtmlEncode(obj.ToString()).Replace("'", "&#39;");
		}

		internal static string SafeHref(object obj)
		{
			string u = obj.ToString().Trim();
			string l = u.ToLower();
			if(l.StartsWith("http://") || l.StartsWith("https://") || l.IndexOf(':') < 0)
				return u;
			return "";
		}
		#region 问题类型
		/// <summary>
		/// Reads the question's type and title. djj is called while this reader is still open,
		/// which works because djj uses its own connection.
		/// </summary>
		private void type(int snum)
		{   
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 1 type,title from quest where num =@num " ;

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();

			com.Parameters.Add("@num",System.Data.OleDb.OleDbType.Integer);
 
			com.Parameters["@num"].Value =snum;      
           
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{   					 						
					djj(sdr["type"].ToString().Trim());

					QuestionTitle = sdr["title"].ToString().Trim();

				} 
			}
			con.Close();
		}
		#endregion



		/// <summary>
		/// Appends a link for each of up to six quest_view rows that have if_over false and the
		/// given type. The title is shortened by substr before encoding and is used both as the
		/// tooltip and as the link text.
		/// </summary>
		private void djj(string stype)
		{   
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 6 num,title,feng,type,q_time,d_num from quest_view where if_over = false and type = @type";

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();

			com.Parameters.Add("@type",System.Data.OleDb.OleDbType.VarWChar);

			com.Parameters["@type"].Value =stype;
 
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{   					 

					RelatedHtml=RelatedHtml+"<div id='l7'><img src='../skins/jd/q.gif'><a title='"+ 
						HtmlText(substr(sdr["title"].ToString().Trim()))+"' href='answer.aspx?num="+
						HtmlText(sdr["num"].ToString().Trim())+"'>"+
						HtmlText(substr(sdr["title"].ToString().Trim()))+"</a></div>";
				} 
			}
			con.Close();
		}
		/// <summary>
		/// Builds the solved-question block from the row that has if_over true. The poster gets a
		/// link to the user page, and a blank pic column falls back to the default image.
		/// </summary>
		private void list_quest(int snum)
		{   
			Label2.Text = "已解决.";
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			// snum is an int, so only digits are added to the query text.
			string sql = "select TOP 1 num,title,cont,feng,q_time,hyhao,type,d_num,pingpai,pic from quest where if_over =true and num = ";

			sql = sql + snum;

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();
 
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{   
					string jjsg_pic = "";
					if(sdr["pic"].ToString().Trim()!="")
						jjsg_pic = sdr["pic"].ToString().Trim();
					else
						jjsg_pic = "../skins/jd/fb.gif";
                    // cont is inserted without encoding, so stored rich-text markup renders as
                    // HTML.
                    QuestionHtml=QuestionHtml+"<div id='l4'>关注度:"+HtmlText(sdr["d_num"].ToString().Trim())+
						"-问题类别:<a title='"+HtmlText(sdr["title"].ToString().Trim())+
						"' href='../ixberix-manage/search.aspx?type="+HtmlText(sdr["type"].ToString().Trim())+"'>"+HtmlText(sdr["type"].ToString().Trim())+
						"</a><img src='../skins/jd/q2.gif'>"+  HtmlText(sdr["title"].ToString().Trim())+"<br><img src='../skins/jd/icn_point.gif'>悬赏分:"+
						HtmlText(sdr["feng"].ToString().Trim())+"->最后解决日期:"+
						HtmlText(sdr["q_time"].ToString().Trim())+"<br><img src='../skins/jd/q1.bmp' width='20' height='20'><br>相关图片:<img src='"+HtmlText(jjsg_pic)+"'><br>"+sdr["cont"].ToString().Trim()+
						"<br>提问者:<A href='../ixberix-manage/uid.aspx?hyhao="+HtmlText(sdr["hyhao"].ToString().Trim())+"'>"+HtmlText(sdr["hyhao"].ToString().Trim())+"</a></div>";

				} 
			}
			con.Close();
		}
		/// <summary>
		/// Unsolved counterpart of list_quest: it matches if_over false, shows the poster as plain
		/// text, and has no image line.
		/// </summary>
		private void list_quest2(int snum)
		{   
			Label2.Text = "待解决.";
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 1 num,title,cont,feng,q_time,hyhao,type,d_num,pingpai,pic from quest where if_over =false and  num = ";

			sql = sql + snum;

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();
 
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{   
					string jjsg_pic = "";
					if(sdr["pic"].ToString().Trim()!="")
						jjsg_pic = sdr["pic"].ToString().Trim();
					else
						jjsg_pic = "../skins/jd/fb.gif";
                    QuestionHtml=QuestionHtml+"<div id='l4'>关注度:"+HtmlText(sdr["d_num"].ToString().Trim())+
						"-问题类别:<a title='"+HtmlText(sdr["title"].ToString().Trim())+
						"' href='../ixberix-manage/search.aspx?type="+HtmlText(sdr["type"].ToString().Trim())+"'>"+HtmlText(sdr["type"].ToString().Trim())+
						"</a><img src='../skins/jd/q2.gif'>"+  HtmlText(sdr["title"].ToString().Trim())+"<br><img src='../skins/jd/icn_point.gif'>悬赏分:"+
						HtmlText(sdr["feng"].ToString().Trim())+"->最后解决日期:"+
						HtmlText(sdr["q_time"].ToString().Trim())+"<br><img src='../skins/jd/q1.bmp' width='20' height='20'>"+sdr["cont"].ToString().Trim()+
						"<br>提问者:"+HtmlText(sdr["hyhao"].ToString().Trim())+"</div>";

				} 
			}
			con.Close();
		}
		/// <summary>
		/// Sends the page to the solved or the unsolved renderer. A number with no solved row,
		/// including one with no question at all, takes the else branch, which shows Panel8 and
		/// calls list_quest2.
		/// </summary>
		private void if_ok(int snum)
		{   
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 1 title from quest where num =@num and if_over =true ";

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();

			com.Parameters.Add("@num",System.Data.OleDb.OleDbType.Integer);
 
			com.Parameters["@num"].Value =snum;      
           
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{   
				while(sdr.Read())
				{     					 
					 // Parses "num" again instead of using snum. From Page_Load both hold the same
					 // value.
					 list_quest(int.Parse(Request.QueryString["num"]));		     
				} 
			}
			else
			{  Panel8.Visible = true;
			    list_quest2(int.Parse(Request.QueryString["num"]));
			}
			con.Close();
		}
		/// <summary>
		/// Sets TitleText. The field stays at its last value if no question matches.
		/// </summary>
		private void list_title(int snum)
		{   
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 1 title from quest where num =@num " ;

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();

			com.Parameters.Add("@num",System.Data.OleDb.OleDbType.Integer);
 
			com.Parameters["@num"].Value =snum;      
           
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{  
					TitleText=HtmlText(sdr["title"].ToString().Trim());

				} 
			}
			con.Close();
		}

		#region 搜索回答
		/// <summary>
		/// Checks whether an accepted answer exists. ExecuteScalar returns null when no row
		/// matches, and otherwise the grid is shown and the status text reports the question as
		/// solved.
		/// </summary>
		private void display(int snum)
		{   
			SiteDatabase cs = new SiteDatabase();
			
			OleDbConnection con = new OleDbConnection(cs.sCon);
			
			string sql = " select TOP 1 num from answer where if_ok=true and num =  " ;

			sql = sql + snum;

			OleDbCommand com = new OleDbCommand(sql,con);
			
			con.Open();
			
			if(com.ExecuteScalar()==null)
				Label2.Text = "没有记录.";
			else
			{
				DataGrid4.Visible=true;
				Label2.Text = "问题已解决.";
			}
			
			con.Close();
		}
		#endregion
		#region 最佳答案
		/// <summary>
		/// Builds the best-answer block. cont is inserted as stored, and the cankao link goes
		/// through SafeHref before it is encoded into href.
		/// </summary>
		private void list_answer(int snum)
		{   
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 1 num,cont,a_time,hyhao,cankao,title from answer where if_ok=true and num = ";

			sql = sql + snum;

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();
 
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{
                    BestAnswerHtml=BestAnswerHtml+"<div id='l4'>最佳答案<img src='../skins/jd/qj.gif'>"+  sdr["cont"].ToString().Trim()+"<br>回答者:"+
						HtmlText(sdr["hyhao"].ToString().Trim())+
						".参考:<a title='"+HtmlText(sdr["title"].ToString().Trim())+"' href='"+HtmlText(SafeHref(sdr["cankao"]))+"'>"+HtmlText(sdr["title"].ToString().Trim())
						+"</a></div>";
				} 
			}
			con.Close();
		}
		#endregion
		#region 搜索回答
		/// <summary>
		/// Binds all answer_member rows with if_ok false for the question. The panel and the grid
		/// are made visible even when there are no rows, in which case only the status text
		/// changes.
		/// </summary>
		private void list_answer2(int snum)
		{   
			SiteDatabase cs = new SiteDatabase();
			Panel6.Visible=true;
			DataGrid4.Visible=true;			
			
			OleDbConnection con = new OleDbConnection(cs.sCon);
			
			string sql = " select TOP 1 num from answer_member where if_ok=false and num =  " ;

			sql = sql + snum;

			OleDbCommand com = new OleDbCommand(sql,con);
			
			con.Open();
			
			if(com.ExecuteScalar()==null)
				Label2.Text = "没有记录.";
			else
				Panel6.Visible=true;
			
			con.Close();

			// A fresh bind always starts at the first page, including after a new answer is posted
			// or an edit is cancelled.
			DataGrid4.CurrentPageIndex =0;

			OleDbConnection cons = new OleDbConnection(cs.sCon);

			string sqlStr = "select  serial,num,cont,a_time,hyhao,cankao,title,qq,pic,email,tel from answer_member where if_ok=false and num = " ;

			sqlStr = sqlStr + snum;

			OleDbDataAdapter da = new OleDbDataAdapter(sqlStr, cons);
			
			cons.Open();
			
			System.Data.DataSet ds = new DataSet();
					
			da.Fill(ds);
			
			DataGrid4.PageSize=8;				
			
			DataGrid4.DataSource=ds;
			
			// Row serials feed DataKeys, which the edit, update and delete handlers read through
			// e.Item.ItemIndex.
			DataGrid4.DataKeyField="serial";			
	
			DataGrid4.DataBind();		   			
			
			cons.Close();
 			
 			// PageCount is only known after DataBind, so the pager state is set last.
 			IsFirstLastPage();
		}

		#endregion
		#region 翻页判断
		/// <summary>
		/// Enables pager links from PageCount and CurrentPageIndex. With no pages, all four are
		/// disabled. With one page, Prev and Next are disabled and First and Last are left as they
		/// were. With 20 rows and a page size of 8 there are 3 pages: on index 2, Prev is enabled
		/// and Next is disabled; on index 1, Next, First and Last are all enabled.
		/// </summary>
		private void IsFirstLastPage()
		{
			if(DataGrid4.PageCount > 0)
			{
				if(DataGrid4.PageCount!=1)

				{
					if (DataGrid4.CurrentPageIndex == 0) 
						
						PagePrev.Enabled=false; 
					
					else 
						
						PagePrev.Enabled=true;

					if(DataGrid4.CurrentPageIndex == DataGrid4.PageCount - 1)

						PageNext.Enabled=false;

					else
					{
                        PageNext.Enabled=true;
                        PageFirst.Enabled=true;
						PageLast .Enabled=true;

					}

				}
				else
				{
					PagePrev.Enabled = false;
					PageNext.Enabled = false;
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
		#region 翻页判断

		/// <summary>
		/// Shared click handler for the four pager links. CommandArgument must be exactly "First",
		/// "Prev", "Next" or "Last"; any other value keeps the current index.
		/// </summary>
		private void PageCut_Click(object sender, System.EventArgs e)
		{

			string strArg = ((LinkButton) sender).CommandArgument;
			switch (strArg)
			{
				case "First" :

					DataGrid4.CurrentPageIndex = 0;

					break;

				case "Prev":

					// Clamps the index so that Prev on page 0 stays at 0 and Next on the last page
					// stays there.
					DataGrid4.CurrentPageIndex = Math.Max(0, DataGrid4.CurrentPageIndex - 1);

					break;

				case "Next":

					DataGrid4.CurrentPageIndex =  Math.Min(DataGrid4.PageCount - 1, DataGrid4.CurrentPageIndex + 1);

					break;

				case "Last":

					DataGrid4.CurrentPageIndex = DataGrid4.PageCount - 1;

					break;

			}

			SiteDatabase cs = new SiteDatabase();            
			Panel6.Visible=true;
			DataGrid4.Visible=true;															   			

			OleDbConnection cons = new OleDbConnection(cs.sCon);

			// Repeats list_answer2's query without resetting the index, so the page chosen above
			// is the one that renders.
			string sqlStr = "select  serial,num,cont,a_time,hyhao,cankao,title,qq,pic,email,tel from answer_member where if_ok=false and num = " ;

			sqlStr = sqlStr + int.Parse(Request.QueryString["num"]);

			OleDbDataAdapter da = new OleDbDataAdapter(sqlStr, cons);	
									
			cons.Open();
			
			System.Data.DataSet ds = new DataSet();
					
			da.Fill(ds);
			
			DataGrid4.PageSize=8;				
			
			DataGrid4.DataSource=ds;
			
			DataGrid4.DataKeyField="serial";			
	
			DataGrid4.DataBind();									
			
			cons.Close();			

			IsFirstLastPage();
			
			int n = DataGrid4.CurrentPageIndex + 1;

			// Shows the page count and then the 1-based current page. With 3 pages on index 1, the
			// text ends with "3/2".
			Label2.Text = "总页数: " + DataGrid4.PageCount.ToString() + '/' + n.ToString().Trim();
		}
		#endregion
		#region 相关内容

		/// <summary>
		/// Looks up the question's type and hands it to list_other.
		/// </summary>
		private void if_other(int snum)
		{   
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 1 type from quest where num =@num ";

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();

			com.Parameters.Add("@num",System.Data.OleDb.OleDbType.Integer);
 
			com.Parameters["@num"].Value =snum;      
           
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{     					 
					list_other(sdr["type"].ToString().Trim());		     
				} 
			}
			con.Close();
		}
		/// <summary>
		/// Appends up to four questions of the given type, open or solved, each with its attention
		/// count.
		/// </summary>
		private void list_other(string stype)
		{   
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 4 num,title,d_num from quest where type =@type " ;

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();

			com.Parameters.Add("@type",System.Data.OleDb.OleDbType.VarWChar);

			com.Parameters["@type"].Value =stype;
 
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{    
                    OtherQuestionsHtml=OtherQuestionsHtml+"<div id='l4'>相关内容:<br><img src='../skins/jd/49.gif' border='0'>&nbsp;&nbsp;<a title='"+
						HtmlText(sdr["title"].ToString().Trim())+"' href='../ixberix-manage/answer.aspx?num="+
						HtmlText(sdr["num"].ToString().Trim())+"'>"+HtmlText(sdr["title"].ToString().Trim())+"</a>.关注度:"+
						HtmlText(sdr["d_num"].ToString().Trim())+"</div>";
				} 
			}
			con.Close();
		}
		#endregion
		/// <summary>
		/// Looks up the author name in member. If no row exists, it calls add_uid with a value from
		/// rmd and an address made from QuestionTitle. QuestionTitle is only set on a first load,
		/// so it is empty when Button3's postback reaches this method.
		/// </summary>
		private void old_uid(string shyhao)
		{   
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "SELECT TOP 1 hyhao as d_num FROM member where hyhao = @hyhao";

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();

			com.Parameters.Add("@hyhao",System.Data.OleDb.OleDbType.VarWChar);

			com.Parameters["@hyhao"].Value =shyhao;
 
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(!sdr.HasRows)
			{
				string c = cs.rmd(111111, 11111111).ToString().Trim(); 
				cs.add_uid(shyhao,"qq",QuestionTitle+"@126.com",DateTime.Now,c);
			
			} 
			con.Close();
		}
		/// <summary>
		/// Posts an answer to the question. It calls login_feng for the session user first, then
		/// stores the answer only if the question row exists.
		/// </summary>
		private void qu_title(int snum)
		{   
			SiteDatabase cs = new SiteDatabase();
			cs.login_feng(Session["shyhao"].ToString());

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 1 title from quest where num =@num " ;

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();

			com.Parameters.Add("@num",System.Data.OleDb.OleDbType.Integer);
 
			com.Parameters["@num"].Value =snum;      
           
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{   
					// Response.Redirect ends the response by default, so a user who is not logged
					// in never reaches add_a.
					if(Session["shyhao"].ToString() == "0")
					{
						con.Close();
						Response.Redirect("login.aspx");
					}
					else
					{
						string s = "";
						// The "qq" session user posts under a name made from rmd(500, 5000)
						// followed by "m", and other users post under their own session name.
						if(Session["shyhao"].ToString()=="qq")
						
							s = cs.rmd(500, 5000).ToString().Trim()+"m";

						else
							s = Session["shyhao"].ToString() ;
                          if(AnswerContent == "")
                          AnswerContent = "顶ing....<p><img alt='强贴啊.' src='/FCKeditor/editor/images/smiley/msn/13.gif' /></p>";
					    // The title comes from the question row. tb_cankao is stored as typed, and
					    // SafeHref screens it only when it is displayed.
					    cs.add_a(s,sdr["title"].ToString().Trim(),AnswerContent,tb_cankao.Text.Trim(),DateTime.Now,int.Parse(Request.QueryString["num"]));
	                    cs.d_num(int.Parse(Request.QueryString["num"]));
						tb_cont.Value="";
						tb_cankao.Text="";						
						// Rebinds the grid so the new answer shows up, starting again at page 1.
						list_answer2(int.Parse(Request.QueryString["num"]));
	                    // Given the name actually used, which is the generated name for "qq".
	                    old_uid(s);						
					}

				} 
			}
			con.Close();
		}
		
		private void Button3_Click(object sender, System.EventArgs e)
		{
			// Keeps the trimmed editor value so qu_title can fall back to its default text when
			// the editor is empty.
			AnswerContent= tb_cont.Value.Trim();
			qu_title(int.Parse(Request.QueryString["num"]));
		}
		private void Button2_Click(object sender, System.EventArgs e)
		{  
			// An empty box writes an alert script. Otherwise the user is sent to index.aspx with
			// the URL-encoded text as the title parameter.
			if(tb_find_key.Text.Trim()=="")
				Response.Write("<script>alert(\"请输入提问的内容!\")</script>");
			else
				Response.Redirect("index.aspx?title="+HttpUtility.UrlEncode(tb_find_key.Text.Trim()));			
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{  
			// Same check as Button2, but the target is the search page.
			if(tb_find_key.Text.Trim()=="")
				Response.Write("<script>alert(\"请输入要搜索的内容!\")</script>");
			else
				Response.Redirect("../ixberix-manage/search.aspx?title="+HttpUtility.UrlEncode(tb_find_key.Text.Trim()));
			
		}

		/// <summary>
		/// Reads the question's feng value and passes it to xs_feng together with the question
		/// number. int.Parse throws if feng is blank or not numeric.
		/// </summary>
		private void jxs_feng(int snum)
		{   
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 1 feng from quest where num = @num " ;

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();

		    com.Parameters.Add("@num",System.Data.OleDb.OleDbType.Integer);
 
			com.Parameters["@num"].Value =snum;          
			
           
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{  cs.xs_feng(int.Parse(sdr["feng"].ToString().Trim()),snum);		    
					
				} 
			}
			con.Close();
		}
		
		/// <summary>
		/// Puts a quote of the answer with the given serial into the editor: an encoded author
		/// header followed by the stored content, unencoded.
		/// </summary>
		private void add_yin(int sserial)
		{   
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 1 cont,hyhao from answer where serial = @serial " ;

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();

			com.Parameters.Add("@serial",System.Data.OleDb.OleDbType.Integer);
 
			com.Parameters["@serial"].Value =sserial;      
           
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{  
					tb_cont.Value = "引用用户:[ " + HtmlText(sdr["hyhao"].ToString().Trim()) + " ]的内容<br>"+sdr["cont"].ToString().Trim();  

				} 
			}
			con.Close();
		}

		/// <summary>
		/// For the answer with the given serial, reads its author's member row on a second
		/// connection while the outer reader is open, and builds xiang.
		/// </summary>
		private void add_xiang(int sserial)
		{   
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 1 cont,hyhao from answer where serial = @serial " ;

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();

			com.Parameters.Add("@serial",System.Data.OleDb.OleDbType.Integer);
 
			com.Parameters["@serial"].Value =sserial;      
           
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{  
					string s = sdr["hyhao"].ToString().Trim();

					OleDbConnection conn = new OleDbConnection(cs.sCon);

					string sqlS = "select TOP 1 qq,company,tel,email,pic,area,feng,address from member where hyhao = @hyhao " ;

					OleDbCommand coms = new OleDbCommand(sqlS,conn);

					conn.Open();
					coms.Parameters.Add("@hyhao",System.Data.OleDb.OleDbType.Char,16);
 
					coms.Parameters["@hyhao"].Value =s;        
           
					OleDbDataReader sdrs = coms.ExecuteReader();
 
					if(sdrs.HasRows)
					{
						while(sdrs.Read())
						{  string sqq = "";
							if(sdrs["qq"].ToString().Trim()!="")
							    sqq = sdrs["qq"].ToString().Trim();
							else
								sqq = "123456789";

							string scompany = "";
							if(sdrs["company"].ToString().Trim()!="")
								scompany = sdrs["company"].ToString().Trim();
							else
								scompany = "没有填写.";

							string semail = "";
							if(sdrs["email"].ToString().Trim()!="")
								semail = sdrs["email"].ToString().Trim();
							else
								semail = "没有填写.";

							string stel = "";
							if(sdrs["tel"].ToString().Trim()!="")
								stel = sdrs["tel"].ToString().Trim();
							else
								stel = "没有填写.";		

							string saddress = "";
							if(sdrs["address"].ToString().Trim()!="")
								saddress = sdrs["address"].ToString().Trim();
							else
								saddress = "没有填写.";				
						
						
							string sp = "";
							if(sdrs["pic"].ToString().Trim()!="")
								sp = sdrs["pic"].ToString().Trim();
							else
								sp = "../skins/jd/fb.gif";
 
						   // Every field is encoded before being placed in the block. The qq value
						   // is also used inside an external link and an image URL.
						   xiang = "<div id='b'><img src='skins/jd/qiye.jpg'>:"+HtmlText(scompany)+";<br>"+
							   "<img src='skins/jd/tel.gif'>:"+HtmlText(stel)+";<br>"+
							   "<img src='skins/jd/email.gif'>:<a href='mailto:"+HtmlText(semail)+"'>"+ HtmlText(semail)+"</A>;<br><img src='skins/jd/add.gif'>:"+HtmlText(saddress)+";<br>"+
						   "<img src='skins/jd/qq.jpg'>:"+HtmlText(sqq)+",<a target=blank href='tencent://message/?uin="+HtmlText(sqq)+"&Site=www.qa-site.example&Menu=yes'><img border='0'SRC='http://wpa.qq.com/pa?p=1:"+HtmlText(sqq)+":1' alt='积分:"+HtmlText(sdrs["feng"].ToString().Trim())+",地区:"+HtmlText(sdrs["area"].ToString().Trim())+"'></A>"+
                           "<br>图片:<img src='"+HtmlText(sp)+"'></div>";
					
						} 
					}					

					sdrs.Close();
					conn.Close();
				} 
			}
			con.Close();
		}
		
		/// <summary>
		/// Stores the question's poster in sname. If no row exists, sname keeps its earlier value.
		/// </summary>
		private void hyhao(int snum)
		{   
			SiteDatabase cs = new SiteDatabase();

			OleDbConnection con = new OleDbConnection(cs.sCon);

			string sql = "select TOP 1 hyhao from quest where num =@num " ;

			OleDbCommand com = new OleDbCommand(sql,con);

			con.Open();

			com.Parameters.Add("@num",System.Data.OleDb.OleDbType.Integer);
 
			com.Parameters["@num"].Value =snum;      
           
			OleDbDataReader sdr = com.ExecuteReader();
 
			if(sdr.HasRows)
			{
				while(sdr.Read())
				{  
					sname = sdr["hyhao"].ToString().Trim();		       

				} 
			}
			con.Close();
		}

		/// <summary>
		/// Wired to the grid's DeleteCommand, but it marks the clicked row as the best answer
		/// rather than deleting it.
		/// </summary>
		private void DataGrid4_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{   if(Session["shyhao"].ToString() == "0")
			{
				Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
				Response.Redirect("login.aspx");
			}
			else	
			{			
								
				// Apart from "qq", users are stopped once an accepted answer already exists.
				if(Session["shyhao"].ToString() != "qq")
				{
					SiteDatabase cs = new SiteDatabase();

					OleDbConnection con = new OleDbConnection(cs.sCon);

					string sql = "select TOP 1 num,cont,a_time,hyhao,cankao,title from answer where if_ok=true and num = " ;

					sql = sql + int.Parse(Request.QueryString["num"]);

					OleDbCommand com = new OleDbCommand(sql,con);

					con.Open();
 
					OleDbDataReader sdr = com.ExecuteReader();
 
					if(sdr.HasRows)
					{
						Response.Write("<script>alert(\"已有最佳信誉信息,不可再操作!\")</script>");            
						con.Close();
						return;
					}                
					con.Close();
				}
				hyhao(int.Parse(Request.QueryString["num"]));
				// The non-short-circuit & evaluates both tests, and only someone who is neither
				// the poster nor "qq" gets the refusal message.
				if(Session["shyhao"].ToString().Trim() !=sname & Session["shyhao"].ToString().Trim() !="qq")


                Response.Write("<script>alert(\"您不是发布者或超级用户,无权确定最佳答案!\")</script>");
				else
				{
					// Serial of the clicked row, taken from DataKeys, which list_answer2 set to
					// the serial column.
					int n = int.Parse(DataGrid4.DataKeys[e.Item.ItemIndex].ToString().Trim());               
					
					int numq = int.Parse(Request.QueryString["num"]);

					SiteDatabase bb=new SiteDatabase();

					// zj_quest, zj_feng and zj_answer are called on a separate SiteDatabase
					// instance, with jxs_feng called between them, before the redirect ends the
					// response.
					bb.zj_quest(numq);
					bb.zj_feng(Session["shyhao"].ToString());
					jxs_feng(numq);
					bb.zj_answer(n);


					Response.Redirect("../default.aspx");

					if_ok(numq);
					list_answer(numq);
				}
			}
		}
		
		/// <summary>
		/// Leaves edit mode and rebinds from page 1.
		/// </summary>
		private void DataGrid4_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid4.EditItemIndex = -1;
           list_answer2(int.Parse(Request.QueryString["num"]));
		}
		
		/// <summary>
		/// Copies the row's serial into the search box and quotes that answer into the editor
		/// through add_yin.
		/// </summary>
		private void DataGrid4_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			int n = int.Parse(DataGrid4.DataKeys[e.Item.ItemIndex].ToString().Trim());  
            
			tb_find_key.Text  = n.ToString().Trim();
			add_yin(n);
		}

		private void DataGrid4_SelectedIndexChanged(object sender, System.EventArgs e)
		{  string s = DataGrid4.DataKeys[DataGrid4.SelectedIndex].ToString();
			  tb_cont.Value="回复"+ s+ "<br>";
		}

	

		/// <summary>
		/// Fills xiang with the contact block for the clicked row's author.
		/// </summary>
		private void DataGrid4_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{  int n = int.Parse(DataGrid4.DataKeys[e.Item.ItemIndex].ToString().Trim());         
			   add_xiang(n);
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches the button, pager, grid and Load handlers; it runs before
		/// base.OnInit.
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.DataGrid4.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid4_CancelCommand);
			this.DataGrid4.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid4_EditCommand);
			this.DataGrid4.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid4_UpdateCommand);
			this.DataGrid4.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid4_DeleteCommand);
			this.PageFirst.Click += new System.EventHandler(this.PageCut_Click);
			this.PagePrev.Click += new System.EventHandler(this.PageCut_Click);
			this.PageNext.Click += new System.EventHandler(this.PageCut_Click);
			this.PageLast.Click += new System.EventHandler(this.PageCut_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
