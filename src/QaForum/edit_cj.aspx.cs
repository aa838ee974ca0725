/*
 * Backs an ASP.NET admin page that loads, edits and saves one record of the cj table, then
 * regenerates static HTML pages and an RSS feed from template files on disk. Page_Load checks the
 * session, derives the output folder and file name from tb_mulu and tb_fn on every request, and on
 * first load fills the category list and, when a serial query value is present, the form.
 * ImageButton1 saves the form through SiteDatabase, Button2 rewrites the editor content, and
 * Button1 writes either an article page plus paged listing pages or a single index page, and after
 * that the RSS feed. The generators share page fields such as SiteDomain, PicPath, smenu,
 * PageCount and RssItems, so refresh_rss relies on SiteDomain having been set earlier in the same
 * request. Each generator reads a template into a StringBuilder, replaces dollar-prefixed tokens
 * with database values, and overwrites the target file.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.IO;
using FredCK.FCKeditorV2;


namespace QaForum
{
	/// <summary>
	/// Code-behind page whose control fields are bound from the markup by ID. A new page instance
	/// is built for each request, so the public string and int fields below only carry values
	/// between methods within one request.
	/// </summary>
	public class edit_cj : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_keyword;
		protected System.Web.UI.WebControls.TextBox tb_description;
		protected System.Web.UI.WebControls.TextBox tb_xx_title;
		protected System.Web.UI.WebControls.DropDownList cb_xx_type;
		protected System.Web.UI.WebControls.TextBox tb_mulu;
		protected System.Web.UI.WebControls.TextBox tb_fn;
		protected System.Web.UI.WebControls.DropDownList cb_web_type;
		/// <summary>
		/// Rich-text editor whose Value holds the article HTML; the save, both page generators and
		/// Button2_Click all read it, and Button2_Click writes it back.
		/// </summary>
		protected FCKeditor tb_xx_cont;
		protected System.Web.UI.WebControls.TextBox tb_xx_jianjie;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.Button Button1;
		/// <summary>
		/// The selected text of cb_yw is parsed as an integer in Page_Load and becomes PageSize,
		/// the number of serials covered by each listing page.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList cb_yw;
		/// <summary>
		/// The selected text of cb_yp is parsed as an integer and becomes PageLinkCount, the width
		/// of the numbered page-link window on listing pages.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList cb_yp;
		/// <summary>
		/// FileName and OutputFileName receive the same value in Page_Load; the save passes
		/// FileName to SiteDatabase, while refresh_leiye writes its output under OutputFileName.
		/// </summary>
		public string FileName="";
		public string FullFilePath="";
		/// <summary>
		/// Starts as the relative folder "../&lt;tb_mulu&gt;/"; refresh_leiye and refresh_wenzhang
		/// each replace it with the mapped physical path, so only one of them can use it per
		/// request, which Button1_Click keeps by calling one or the other.
		/// </summary>
		public string xx_dir="";
		public string OutputFileName="";
		public string IndexPagePath="";
		public string CategoryPath="";
		public string CategoryAltPath="";
		public string xx_type14="";
		public string xh_index="";
		public string new_cont="";
		public string new_xml="";
		public string htm_file="";
		public string xml_file="";
		/// <summary>
		/// SQL LIKE pattern with a trailing % wildcard, bound as the parameter of list_lm_index.
		/// </summary>
		public string CategoryPattern = "首页%";
		/// <summary>
		/// HTML list items for the site menu, rebuilt from scratch by every c_menu call.
		/// </summary>
		public string smenu = "";
		public string HotlineText = "";
		/// <summary>
		/// Set from the public1 table inside the generators; crss builds every feed link from it,
		/// so it stays empty unless a generator ran earlier in the request.
		/// </summary>
		public string SiteDomain ="";
		public string LatestTitle ="";
		/// <summary>
		/// RecordCount and PageCount are set by a_num; PageCount is RecordCount divided by
		/// PageSize, rounded up.
		/// </summary>
		public int RecordCount = 0;
		public int PageCount = 0;
		/// <summary>
		/// PageSize and PageLinkCount are parsed from cb_yw and cb_yp in Page_Load, which runs
		/// before any click handler, so the generators can rely on them.
		/// </summary>
		public int PageSize = 0;
		public int PageLinkCount = 0;
		/// <summary>
		/// Accumulated by crss and substituted into the RSS template by refresh_rss.
		/// </summary>
		public string RssItems = "";
		public string LeiyeCss = "";
		public string IndexCss = "";
		public string DongtaiCss = "";
		public string ItemUrl = "";
		/// <summary>
		/// The active template's index_css value with "i.css" removed, e.g. "skin/i.css" becomes
		/// "skin/", used as the folder prefix for advertisement images.
		/// </summary>
		public string PicPath = "";

		/// <summary>
		/// Runs on every request, postbacks included, before the control event handlers, so the
		/// fields it derives are ready for them.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{

			// Response.Redirect with only a URL ends the current response, so nothing after a
			// redirect runs for this request.
			if(Session["free"].ToString()=="1")	Response.Redirect ("login.aspx");
			else
			{
			// A second gate: the request continues only when the session holds the expected
			// account value.
			if(Session["shyhao"]==null || Session["shyhao"].ToString()!="seo") Response.Redirect ("login.aspx"); 
			
			// Relative output folder for this request, e.g. tb_mulu "news" gives "../news/".
			xx_dir = "../"+tb_mulu.Text.Trim()+"/";
			// With tb_fn empty the output name is the current local time as yyyyMMddHHmmss (14
			// digits, 24-hour clock) plus ".htm"; otherwise it is tb_fn plus ".htm", e.g. "about"
			// gives "about.htm".
			if(tb_fn.Text.Trim() == "")  OutputFileName = System.DateTime.Now.ToString("yyyyMMddHHmmss").Trim()+".htm";
			else OutputFileName = tb_fn.Text.Trim()+".htm";
			FileName = OutputFileName;
			// A serial in the query string means an existing record is being edited, and the title
			// box is made editable.
			if(Request.QueryString["serial"]!=null)tb_xx_title.ReadOnly=false;
			// The lists and form are filled only on the first GET; on postbacks view state keeps
			// the controls, so user edits are not overwritten by the database values.
			if(!Page.IsPostBack)
			{
				// list_lm must run before disp_xm, because disp_xm selects a category by value and
				// that value has to exist in cb_xx_type already.
				list_lm();
				// int.Parse throws a FormatException when the serial is not a whole number.
				if(Request.QueryString["serial"]!=null) disp_xm(int.Parse(Request.QueryString["serial"]));
		
			}
		// Runs on every request so that PicPath is set even when no generator runs.
		pic_path();
			// These parses run on each request and throw when the selected text is not a whole
			// number.
			PageSize = int.Parse(cb_yw.SelectedItem.Text.Trim());
			PageLinkCount = int.Parse(cb_yp.SelectedItem.Text.Trim());
			}
		}
		
		/////////////////////////////     get  path        begin   /////////         
		private void pic_path()
		{
			// Reads every mb row flagged if_use; when several rows match, the last one read
			// decides IndexCss and PicPath.
			SiteDatabase webuse = new SiteDatabase();
			OleDbConnection yList3=new OleDbConnection(webuse.sCon);
			string mysql3=" select * from mb  where if_use = true ";
			OleDbCommand myCommand3=new OleDbCommand(mysql3,yList3);
			yList3.Open();
			OleDbDataReader dr3=myCommand3.ExecuteReader();
			if(dr3.HasRows)
			{
				while(dr3.Read())
				{
					
					IndexCss = dr3["index_css"].ToString().Trim();
					// Strips the stylesheet file name to leave its folder, as in the PicPath
					// example above.
					PicPath = IndexCss.Replace("i.css","");
				}
						
			}        
			dr3.Close();
			yList3.Close();
			
		}

		/// <summary>
		/// Fills cb_xx_type with xx_type values that match CategoryPattern, newest-sorting first
		/// because of the descending order.
		/// </summary>
		private void list_lm_index()
		{
			SiteDatabase webuse = new SiteDatabase();
			OleDbConnection yList3=new OleDbConnection(webuse.sCon);
			string mysql3="select xx_type from  xx_type_view  where xx_type like ? order by xx_type desc ";
			OleDbCommand myCommand3=new OleDbCommand(mysql3,yList3);
			// OleDb binds "?" placeholders by position, so the parameter name given here is not
			// matched against the SQL text.
			myCommand3.Parameters.AddWithValue("@xx_type",CategoryPattern);
			yList3.Open();
			OleDbDataReader dr3=myCommand3.ExecuteReader();
			if(dr3.HasRows)
			{
				while(dr3.Read())
				{
					cb_xx_type.Items.Add(dr3["xx_type"].ToString().Trim());
				}

			}        
			dr3.Close();
			yList3.Close();
		}
		
		/// <summary>
		/// Appends every lm_name from lanmu to cb_xx_type; the items keep the table's read order
		/// and are added after any items already in the list.
		/// </summary>
		private void list_lm()
		{
			SiteDatabase webuse = new SiteDatabase();
			OleDbConnection yList3=new OleDbConnection(webuse.sCon);
			string mysql3="select * from  lanmu ";
			OleDbCommand myCommand3=new OleDbCommand(mysql3,yList3);
			yList3.Open();
			OleDbDataReader dr3=myCommand3.ExecuteReader();
			if(dr3.HasRows)
			{
				while(dr3.Read())
				{
					cb_xx_type.Items.Add(dr3["lm_name"].ToString().Trim());
				}

			}        
			dr3.Close();
			yList3.Close();
		}
		
		
		
		/// <summary>
		/// Loads one cj record by serial into the form controls; if several rows match, each
		/// overwrites the controls and the last one stays.
		/// </summary>
		private void disp_xm(int sserial)
		{
			SiteDatabase webuse = new SiteDatabase();
			OleDbConnection yList3=new OleDbConnection(webuse.sCon);
			string mysql3="select * from cj where serial =@serial ";
			OleDbCommand myCommand3=new OleDbCommand(mysql3,yList3);
			yList3.Open();
			// The serial is bound as an integer parameter rather than joined into the SQL text.
			myCommand3.Parameters.Add("@serial",System.Data.OleDb.OleDbType.Integer);
			myCommand3.Parameters["@serial"].Value=sserial;
			OleDbDataReader dr3=myCommand3.ExecuteReader();
			if(dr3.HasRows)
			{
				string new_mulu,new_fn;
				while(dr3.Read())
				{
					this.tb_keyword.Text= dr3["keyword"].ToString().Trim();
					this.tb_description.Text= dr3["description"].ToString().Trim();
					this.tb_xx_title.Text= dr3["xx_title"].ToString().Trim();
					// Setting SelectedValue requires the value to be an item of the list, which
					// list_lm provides for cb_xx_type.
					this.cb_xx_type.SelectedValue= dr3["xx_type"].ToString().Trim();
					this.cb_web_type.SelectedValue= dr3["mb_type"].ToString().Trim();
					this.tb_xx_jianjie.Text= dr3["xx_jianjie"].ToString().Trim();
					this.tb_xx_cont.Value = dr3["xx_cont"].ToString().Trim();
					this.tb_find_key.Text= dr3["find_key"].ToString().Trim();
					new_mulu = dr3["mulu"].ToString().Trim();
					tb_mulu.Text = new_mulu;
					new_fn = dr3["xx_website"].ToString().Trim();
					// tb_fn keeps only the base name, e.g. "about.htm" becomes "about"; Page_Load
					// adds ".htm" back on the next request.
					new_fn = new_fn.Replace(".htm","");
					tb_fn.Text = new_fn;
				}
			}
			else
			{
				// With no matching row the label is shown and the controls keep their previous
				// values.
				Label1.Visible = true;
				Label1.Text = "您的资料不存在,请重新输入你注册的准确帐号登录.";
			}        
			dr3.Close();
			yList3.Close();
		}
		
		/// <summary>
		/// Saves the form through SiteDatabase after two checks: the raw title must have 1 to 59
		/// characters, and find_key must not be empty.
		/// </summary>
		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{

			// The length is measured before trimming, so a title of only spaces passes this check.
			if(tb_xx_title.Text.Length<=0 || tb_xx_title.Text.Length>=60)
			{
				Response.Write("<script>alert(\"标题不能够超过60个汉字!相同标题的文章会被覆盖。\")</script>");
			}
			else if(tb_find_key.Text.Length==0)
			{
				Response.Write("<script>alert(\"请输入搜索导航词!\")</script>");
			}
			else
			{
				SiteDatabase webuse = new SiteDatabase();
				string new_file_path = "";
				string xx_title = tb_xx_title.Text.Trim();
				// The single | operators evaluate all five tests; the save runs when at least one
				// of the trimmed fields is non-empty.
				if(xx_title!="" |tb_xx_jianjie.Text.Trim()!="" | tb_xx_cont.Value.Trim()!="" | tb_find_key.Text.Trim()!="" |tb_mulu.Text.Trim()!="")
				{
					// With a serial in the query string update_cj2 receives the record's serial as
					// its last argument; otherwise edit_cj2 is called with the same values minus
					// the serial. Both get FileName from Page_Load, the fixed type "image/pjpeg",
					// an empty path and 0.
					if(Request.QueryString["serial"]!=null) webuse.update_cj2(Session["shyhao"].ToString(),xx_title,cb_xx_type.SelectedItem.Text.Trim(),tb_xx_jianjie.Text.Trim(),tb_xx_cont.Value.Trim(),tb_find_key.Text.Trim(),FileName,"image/pjpeg",new_file_path,0,tb_keyword.Text.Trim(),tb_description.Text.Trim(),System.DateTime.Now,tb_mulu.Text.Trim(),cb_web_type.SelectedItem.Text.Trim(),int.Parse(Int32.Parse(Request.QueryString["serial"]).ToString()));  
					else webuse.edit_cj2(Session["shyhao"].ToString(),xx_title,cb_xx_type.SelectedItem.Text.Trim(),tb_xx_jianjie.Text.Trim(),tb_xx_cont.Value.Trim(),tb_find_key.Text.Trim(),FileName,"image/pjpeg",new_file_path,0,tb_keyword.Text.Trim(),tb_description.Text.Trim(),System.DateTime.Now,tb_mulu.Text.Trim(),cb_web_type.SelectedItem.Text.Trim());  
				}
				else
				{
					Response.Write("<script>alert(\"请按完整输入各项信息!\")</script>");
					// Returns before the completion alert below, so the user sees only the
					// missing-input message.
					return;
				}
				// Shown after either save call returns; generating the pages is left to Button1.
				Response.Write("<script>alert(\"编辑/修改完毕!请执行刷新信息!!!\")</script>");
			}
		}

		/// <summary>
		/// Rebuilds smenu as a home item followed by one list item per lanmu row, each linking to
		/// "../&lt;lme_name&gt;/" and labelled with lm_name.
		/// </summary>
		private void c_menu()
		{
			SiteDatabase webuse = new SiteDatabase();
			smenu = "<LI><A href=../>首页</A></LI>\r\n";
			OleDbConnection yList4=new OleDbConnection(webuse.sCon);
			string mysql4="select lm_name,lme_name from lanmu ";
			OleDbCommand myCommand4=new OleDbCommand(mysql4,yList4);
			yList4.Open();
			OleDbDataReader dr4=myCommand4.ExecuteReader();
			if(dr4.HasRows)
			{
				string dd2;
				while(dr4.Read())
				{
					// CategoryPath is overwritten on each row, so after the loop it holds the last
					// row's folder.
					CategoryPath = "../"+dr4["lme_name"].ToString().Trim()+"/";
					dd2 = dr4["lm_name"].ToString().Trim();
					smenu = smenu+"<LI><A href="+CategoryPath+">"+dd2+"</A></LI>\r\n";
				}
			}
			else
			{
				// With no lanmu rows smenu keeps only the home item and the two path fields get
				// fixed product defaults.
				IndexPagePath = "../product/index.htm";
				CategoryPath = "../product/";
			}
			yList4.Close();

		}

		/// <summary>
		/// Builds one article page from the mb_leiye template and the form, and writes it to
		/// "../&lt;tb_mulu&gt;/&lt;OutputFileName&gt;".
		/// </summary>
		private void refresh_leiye()
		{
			SiteDatabase webuse = new SiteDatabase();
			// Replaces the relative folder with its physical path; xx_dir is not relative any more
			// after this line.
			xx_dir = HttpContext.Current.Server.MapPath(xx_dir); 
			try
			{
				// Creates the output folder on first use; if that fails the message is written and
				// Response.End stops the request.
				if(!Directory.Exists(xx_dir)) Directory.CreateDirectory(xx_dir);
         
			}
			catch (Exception e)
			{
				HttpContext.Current.Response.Write("无权限创建目录.");
				HttpContext.Current.Response.Write(e.Message); 
				HttpContext.Current.Response.End();
				return;
			}
			System.Text.StringBuilder stringBuilder_aa = new System.Text.StringBuilder();
			System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("utf-8");   //utf-8
			OleDbConnection yList4=new OleDbConnection(webuse.sCon);
			// Only the last active mb row decides the template file, the page stylesheet and
			// PicPath.
			string mysql="select * from mb  where if_use = true ";
			OleDbCommand myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			OleDbDataReader dr4=myCommand.ExecuteReader();
			string Template = "";
			if(dr4.HasRows)
			{
				while(dr4.Read())
				{
					Template = HttpContext.Current.Server.MapPath(dr4["mb_leiye"].ToString().Trim());
					LeiyeCss = dr4["leiye_css"].ToString().Trim();
					string index_css = dr4["index_css"].ToString().Trim();
					PicPath = index_css.Replace("i.css","");
				}
            
			}
			dr4.Close();
        
			yList4.Close();
        
			System.IO.StreamReader myPDATA_StreadR_aaa = null;
			System.IO.StreamWriter myDATA_StreadW=null;
			try
			{
				// The template is read as UTF-8 line by line and each line is re-joined with CRLF,
				// so line endings in the output are always CRLF.
				myPDATA_StreadR_aaa = new System.IO.StreamReader(Template,encoding);
				string ssLINE_aaa = "";
				while((ssLINE_aaa = myPDATA_StreadR_aaa.ReadLine()) != null)
				{
					stringBuilder_aa.Append(ssLINE_aaa+"\r\n");

				}
				myPDATA_StreadR_aaa.Close();
			}
			catch(Exception ex)
			{
				// Response.End ends the request, so no page is written when the template cannot be
				// read.
				HttpContext.Current.Response.Write(ex.Message);
				HttpContext.Current.Response.End();
				myPDATA_StreadR_aaa.Close();
			}
			yList4=new OleDbConnection(webuse.sCon);
			// The tracking code is taken from the last active liuliang row; with no rows $tj is
			// replaced by an empty string.
			mysql="select * from liuliang  where if_use = true ";
			myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			dr4=myCommand.ExecuteReader();
			string  new_tj = "";
			if(dr4.HasRows)
			{
              
				while(dr4.Read())
				{
					new_tj = dr4["liuliang_code"].ToString().Trim();
				}
            
			}
			dr4.Close();
        
			yList4.Close();
			stringBuilder_aa.Replace("$tj",new_tj);


			// Joins four advertisement image paths with "|", e.g. PicPath "skin/" gives
			// "../skin/ad1.jpg|../skin/ad2.jpg|../skin/ad3.jpg|../skin/ad4.jpg".
			string ad_pic = "../"+PicPath+"ad1.jpg|../"+PicPath+"ad2.jpg|../"+PicPath+"ad3.jpg|../"+PicPath+"ad4.jpg";
			stringBuilder_aa.Replace("$2pic",ad_pic);
			stringBuilder_aa.Replace("$1ss",LeiyeCss);
			// c_menu must run before the $menu replacement, since it rebuilds smenu.
			c_menu();
			stringBuilder_aa.Replace("$menu",smenu);
			
			// xx_type14 is kept for the breadcrumb written under $mulu further down.
			xx_type14 = cb_xx_type.SelectedItem.Text.Trim();
			string  xx_title = tb_xx_title.Text.Trim();
			stringBuilder_aa.Replace("$tt",xx_title);
			string xx_dir_htm = "../"+tb_mulu.Text.Trim()+"/";
			string  xx_cont = tb_xx_cont.Value.Trim();
			// Paragraph tags become line breaks, e.g. "<p>a</p><p>b</p>" becomes
			// "<br>a<br><br>b<br>".
			xx_cont = xx_cont.Replace("</p>","<br>");
			xx_cont = xx_cont.Replace("<p>","<br>");
			// The article body is inserted before the later tokens ($ik, $key, $d, $tel, and so
			// on) are replaced, so any of those tokens inside the body are replaced too.
			stringBuilder_aa.Replace("$c",xx_cont+"<br>导航页:<A href="+xx_dir_htm+">"+tb_find_key.Text.Trim()+"</A>");
			stringBuilder_aa.Replace("$ik",xx_title);
			stringBuilder_aa.Replace("$key",this.tb_keyword.Text.Trim());
			stringBuilder_aa.Replace("$d",this.tb_description.Text.Trim());
			//============get domain========
       
			yList4=new OleDbConnection(webuse.sCon);
			string  kehu_dd = "";
			string zz_key = "";
			// StringBuilder.Replace changes every occurrence at once, so the first public1 row
			// fills these tokens and later rows find nothing left to replace, while SiteDomain
			// ends with the last row's value.
			mysql="select  * from public1";
			myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			dr4=myCommand.ExecuteReader();

			if(dr4.HasRows)
			{
              
				while(dr4.Read())
				{
					SiteDomain = dr4["yuming"].ToString().Trim();
					zz_key = dr4["keyword"].ToString().Trim();
					// Two links built from the domain and keyword: one to the site root and one to
					// sitemap-1.htm.
					kehu_dd = "<A href=http://"+SiteDomain+" title="+zz_key+">"+zz_key+"</A>&nbsp;|&nbsp;<A href=http://"+SiteDomain+"/sitemap-1.htm title="+zz_key+">"+zz_key+"</A>";
					string zz_email = dr4["email"].ToString().Trim();
					zz_email = "邮箱:<a href=mailto:"+zz_email+">"+zz_email+"</a>";
					HotlineText = "热线电话:"+dr4["contactus"].ToString().Trim();
					stringBuilder_aa.Replace("$tel",HotlineText);
					stringBuilder_aa.Replace("$rt",kehu_dd);
					stringBuilder_aa.Replace("$fax","Fax:"+dr4["fax"].ToString().Trim());
					stringBuilder_aa.Replace("$mobile","手机:"+dr4["mobile"].ToString().Trim());
					stringBuilder_aa.Replace("$lx_man","联系人:"+dr4["lx_man"].ToString().Trim());
					stringBuilder_aa.Replace("$email",zz_email);
					stringBuilder_aa.Replace("$add","地址:"+dr4["address"].ToString().Trim());
					stringBuilder_aa.Replace("$gonggao",dr4["gonggao"].ToString().Trim());
				}
			}
			dr4.Close();
			yList4.Close();
			//==============================
			string new_dir_url = xx_dir_htm+tb_fn.Text.Trim()+".htm";
			// Three-step breadcrumb: site home, the category folder labelled with xx_type14, then
			// this article's title.
			stringBuilder_aa.Replace("$mulu","<A href=http://"+SiteDomain+">首页</A>&nbsp;-&nbsp;<A href="+xx_dir_htm+">"+xx_type14+"</A>&nbsp;-&nbsp;<A href="+new_dir_url+">"+xx_title+"</A>");

			//=====================kefu qq==========================
			string kefu_type = "qq";
			yList4=new OleDbConnection(webuse.sCon);
			string zz_qq = "";
			// Only rows whose kf_type is the literal "qq" are read; the first of them fills $qq.
			mysql="select  kf_type,kf_qq,kf_name from kefu where kf_type = '"+kefu_type+"' ";
			myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			dr4=myCommand.ExecuteReader();
			if(dr4.HasRows)
			{
				while(dr4.Read())
				{  zz_qq = dr4["kf_qq"].ToString().Trim();
					stringBuilder_aa.Replace("$qq","QQ:"+zz_qq);
				}
			}
			dr4.Close();
			yList4.Close();
			//*************************end QQ
			//=====================kefu Mail==========================

			string kefu_Mail = "feedburner";
			yList4=new OleDbConnection(webuse.sCon);
			string Mail = "";
			// The first mail_list row of the fixed type supplies the code for $jmail.
			mysql="select  mail_type,mail_code,mail_name from mail_list where mail_type = '"+kefu_Mail+"' ";
			myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			dr4=myCommand.ExecuteReader();
			if(dr4.HasRows)
			{
				while(dr4.Read())
				{  Mail = dr4["mail_code"].ToString().Trim();
					stringBuilder_aa.Replace("$jmail",Mail);
				}
			}
			dr4.Close();
			yList4.Close();

			//============get rss==========
			string rss_link = "<a href='http://"+SiteDomain+"/rss.xml'><img src='http://"+SiteDomain+"/image/xml.gif' border='0'></a>";
			stringBuilder_aa.Replace("$rss",rss_link);
			//==============================
			string  link_dd = "";


			yList4=new OleDbConnection(webuse.sCon);
			string yurl = "";
			string  yname = "";
			mysql="select  * from link";
			myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			dr4=myCommand.ExecuteReader();
			if(dr4.HasRows)
			{
				while(dr4.Read())
				{
					yurl = dr4["link_url"].ToString().Trim();
					yname = dr4["link_name"].ToString().Trim();
					// Every link, the last one included, is followed by " | ".
					link_dd = link_dd+"<A href="+yurl+">"+yname+"</A> | ";
				}
			}
			dr4.Close();
			yList4.Close();
			stringBuilder_aa.Replace("$link",link_dd);
			//==================link===========================
			string link_y = "";
			string product_dd = "";
			yList4=new OleDbConnection(webuse.sCon);
			string z_link3 = "";
			// Builds the product column: one pb_type_view row per category, and for each one an
			// inner ps_type_view query for its items.
			mysql="select  * from pb_type_view order by p_type,p_etype asc ";
			myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			dr4=myCommand.ExecuteReader();
			if(dr4.HasRows)
			{
				while(dr4.Read())
				{
					string xx_type_zz = dr4["p_type"].ToString().Trim();
					z_link3 = dr4["p_etype"].ToString().Trim();
             
					// The category folder repeated four times, joined with "|"; since Replace
					// changes all occurrences, only the first category row reaches $2link.
					link_y = "../"+z_link3+"/|../"+z_link3+"/|../"+z_link3+"/|../"+z_link3+"/";
					stringBuilder_aa.Replace("$2link",link_y);
					// count_zz restarts at 1 for each category, so each group's first item is
					// preceded by the category heading block.
					int count_zz = 1; 
					OleDbConnection yList3=new OleDbConnection(webuse.sCon);
					string mysql3="select  * from ps_type_view where p_etype = ? ";
					OleDbCommand myCommand3=new OleDbCommand(mysql3,yList3);
					// The inner query binds the category's p_etype positionally and runs on its
					// own connection while the outer reader stays open.
					myCommand3.Parameters.AddWithValue("@p_etype",z_link3);
					yList3.Open();
					OleDbDataReader dr3=myCommand3.ExecuteReader();
					if(dr3.HasRows)
					{
						while(dr3.Read())
						{
							string z_link_lanmu_s = dr3["p_type2"].ToString().Trim();
							string links_content_zz = dr3["p2_cont"].ToString().Trim();
							string zz_pic_link = dr3["pic_path"].ToString().Trim();
							string hh1_url ="/"+dr3["p_etype"].ToString().Trim()+"/";//mulu
							string hh2_url =hh1_url+dr3["xx_website"].ToString().Trim();
							// Example: a category with three items gives one heading block and
							// three item blocks; a category with no items adds nothing.
							if(count_zz<=1)
							{
								product_dd = product_dd+"<DIV class=p>\r\n <DIV class=bb1></DIV>\r\n<DIV class=p2><A href=http://"+SiteDomain+hh1_url+">"+xx_type_zz+"</A>\r\n</DIV></DIV>\r\n<DIV class=c></div>\r\n";
								product_dd = product_dd+"<DIV class=c>\r\n<DIV class=pp><A href=http://"+SiteDomain+hh2_url+"><IMG src=http://"+SiteDomain+zz_pic_link+" width=70 height=80 border =0></a></DIV>\r\n<DIV class=s1>\r\n<A href=http://"+SiteDomain+hh2_url+">"+z_link_lanmu_s+"</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+links_content_zz+"</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
							}
							else
							{
								product_dd = product_dd+"<DIV class=c>\r\n<DIV class=pp><A href=http://"+SiteDomain+hh2_url+"><IMG src=http://"+SiteDomain+zz_pic_link+" width=70 height=80 border =0></a> </DIV>\r\n<DIV class=s1>\r\n<A href=http://"+SiteDomain+hh2_url+">"+z_link_lanmu_s+"</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+links_content_zz+"</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
							}

							count_zz = count_zz+1;
						}
					}
					dr3.Close();
					yList3.Close();
				}
			}
			dr4.Close();
			yList4.Close();		
      
			stringBuilder_aa.Replace("$p",product_dd);

			//==============insert index-3c===============
			string xx_type_3c = "首页三";
			OleDbConnection yList3c=new OleDbConnection(webuse.sCon);
			// Reads xx_index rows of one fixed type; the first row fills the title and body
			// tokens, with paragraph tags removed from the body.
			string mysql3c="select  xx_title,xx_cont,find_key from xx_index where xx_type = '"+xx_type_3c+"' ";
			OleDbCommand myCommand3c=new OleDbCommand(mysql3c,yList3c);
			yList3c.Open();
			OleDbDataReader dr3c=myCommand3c.ExecuteReader();
			if(dr3c.HasRows)
			{
				while(dr3c.Read())
				{
					stringBuilder_aa.Replace("$3c-t",dr3c["xx_title"].ToString().Trim());
					string Dongt_cont = dr3c["xx_cont"].ToString().Trim();
					Dongt_cont = Dongt_cont.Replace("</p>","");
					Dongt_cont = Dongt_cont.Replace("<p>","");
					stringBuilder_aa.Replace("$index-3c",Dongt_cont);
				}
					
			}
			dr3c.Close();
			yList3c.Close();

			try
			{
				// The page goes to "../<tb_mulu>/<OutputFileName>"; any existing file is deleted
				// first and any failure is reported only as an alert.
				FullFilePath = HttpContext.Current.Server.MapPath("../"+tb_mulu.Text.Trim()+"/"+OutputFileName);
				
				if(File.Exists(FullFilePath))
				{
					File.Delete(FullFilePath);
				}
				// The false argument makes the writer overwrite rather than append, and WriteLine
				// adds a final CRLF after the page text.
				myDATA_StreadW=new StreamWriter(FullFilePath,false,System.Text.Encoding.GetEncoding("utf-8"));		//false: 写入或覆盖文件  true: 添加文件
				myDATA_StreadW.WriteLine(stringBuilder_aa);
				myDATA_StreadW.Flush(); 
				myDATA_StreadW.Close();
			}
			catch
			{
				Response.Write("<script>alert(\"出错啦!..内页..请重新登录.\")</script>");
			}
		}

		/// <summary>
		/// Counts xx_info rows into RecordCount and derives PageCount by rounding up, e.g. 23 rows
		/// with PageSize 10 gives 2 full pages plus remainder 3, so PageCount is 3.
		/// </summary>
		private void a_num()
		{
			SiteDatabase webuse = new SiteDatabase();
			OleDbConnection yList3=new OleDbConnection(webuse.sCon);
			string mysql3="SELECT Count(serial) as num FROM xx_info  ";
			OleDbCommand myCommand3=new OleDbCommand(mysql3,yList3);
			yList3.Open();
			OleDbDataReader dr3=myCommand3.ExecuteReader();
			if(dr3.HasRows)
			{
				while(dr3.Read())
				{
					RecordCount = Int32.Parse(dr3["num"].ToString().Trim());
					PageCount = RecordCount/PageSize;
					// Exact multiples add no extra page, e.g. 20 rows with PageSize 10 gives
					// PageCount 2.
					if((RecordCount%PageSize)>0) PageCount = PageCount+1;
				}
					
			}        
			dr3.Close();
			yList3.Close();
		}

		/// <summary>
		/// Writes the paged listing for the selected category: one file "index-N.htm" per page,
		/// with page 1 also written as "index.htm".
		/// </summary>
		private void refresh_index()
		{
			SiteDatabase webuse = new SiteDatabase();
			xx_type14 = cb_xx_type.SelectedItem.Text.Trim();
			// Runs the SiteDatabase refresh for the selected category before the rows are counted.
			webuse.refresh_info(xx_type14);
			// a_num must run before the loop because the loop bound is PageCount; with zero rows
			// PageCount is 0 and no page is written.
			a_num();
			string cc = "";
			int ss = 0;
			ss = 1;
			while(ss<=PageCount)
			{
				// Re-read on each page because the link code below can lower PageLinkCount to
				// PageCount.
				PageLinkCount = int.Parse(cb_yp.SelectedItem.Text.Trim());
				// Relative path of this page's file, e.g. page 2 of folder "news" is
				// "../news/index-2.htm".
				cc = "../"+tb_mulu.Text.Trim()+"/index-"+ss.ToString().Trim()+".htm";
          
				System.Text.StringBuilder stringBuilder_dd = new System.Text.StringBuilder();
				System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("utf-8");   //utf-8
				OleDbConnection yList4=new OleDbConnection(webuse.sCon);
				// The template and every block below are read again for each page; this template
				// uses mb_dongtai and dongtai_css.
				string mysql="select * from mb  where if_use = true ";
				OleDbCommand myCommand=new OleDbCommand(mysql,yList4);
				yList4.Open();
				OleDbDataReader dr4=myCommand.ExecuteReader();
				string Template = "";
				if(dr4.HasRows)
				{
					while(dr4.Read())
					{
						Template = HttpContext.Current.Server.MapPath(dr4["mb_dongtai"].ToString().Trim());
						DongtaiCss = dr4["dongtai_css"].ToString().Trim();
						string index_css = dr4["index_css"].ToString().Trim();
						PicPath = index_css.Replace("i.css","");
					}
             
				}
				dr4.Close();
				yList4.Close();
        
				System.IO.StreamReader myPDATA_StreadR_dd = null;
				System.IO.StreamWriter myDATA_StreadW=null;
				try
				{
					myPDATA_StreadR_dd = new System.IO.StreamReader(Template,encoding);
					string ssLINE_dd = "";
					while((ssLINE_dd = myPDATA_StreadR_dd.ReadLine()) != null)
					{
						stringBuilder_dd.Append(ssLINE_dd+"\r\n");

					}
					myPDATA_StreadR_dd.Close();
				}
				catch(Exception ex)
				{
					HttpContext.Current.Response.Write(ex.Message);
					HttpContext.Current.Response.End();
					myPDATA_StreadR_dd.Close();
				}
        
				yList4=new OleDbConnection(webuse.sCon);
				mysql="select * from liuliang  where if_use = true ";
				myCommand=new OleDbCommand(mysql,yList4);
				yList4.Open();
				dr4=myCommand.ExecuteReader();
				string  new_tj = "";
				if(dr4.HasRows)
				{
              
					while(dr4.Read())
					{
						new_tj = dr4["liuliang_code"].ToString().Trim();
					}
            
				}
				dr4.Close();
        
				yList4.Close();
				stringBuilder_dd.Replace("$tj",new_tj);
				string ad_pic = "../"+PicPath+"ad1.jpg|../"+PicPath+"ad2.jpg|../"+PicPath+"ad3.jpg|../"+PicPath+"ad4.jpg";
				stringBuilder_dd.Replace("$2pic",ad_pic);
				stringBuilder_dd.Replace("$1ss",DongtaiCss);
				c_menu();
				stringBuilder_dd.Replace("$menu",smenu);
				string xx_dir_htm = "../"+tb_mulu.Text.Trim()+"/";
				//============get domain========
       
				yList4=new OleDbConnection(webuse.sCon);
				string  kehu_dd = "";
				string zz_key = "";
				mysql="select  * from public1";
				myCommand=new OleDbCommand(mysql,yList4);
				yList4.Open();
				dr4=myCommand.ExecuteReader();
				if(dr4.HasRows)
				{
              
					while(dr4.Read())
					{
						SiteDomain = dr4["yuming"].ToString().Trim();
						zz_key = dr4["keyword"].ToString().Trim();
						kehu_dd = "<A href=http://"+SiteDomain+" title="+zz_key+">"+zz_key+"</A>&nbsp;|&nbsp;<A href=http://"+SiteDomain+"/sitemap-1.htm title="+zz_key+">"+zz_key+"</A>";
						string zz_email = dr4["email"].ToString().Trim();
						zz_email = "邮箱:<a href=mailto:"+zz_email+">"+zz_email+"</a>";
						HotlineText = "热线电话:"+dr4["contactus"].ToString().Trim();
						stringBuilder_dd.Replace("$tel",HotlineText);
						// Two-step breadcrumb: site home, then the category, with no article step.
						stringBuilder_dd.Replace("$mulu","<A href=http://"+SiteDomain+">首页</A>&nbsp;-&nbsp;<A href="+xx_dir_htm+">"+xx_type14+"</A>");
						stringBuilder_dd.Replace("$fax","Fax:"+dr4["fax"].ToString().Trim());
						stringBuilder_dd.Replace("$mobile","手机:"+dr4["mobile"].ToString().Trim());
						stringBuilder_dd.Replace("$lx_man","联系人:"+dr4["lx_man"].ToString().Trim());
						stringBuilder_dd.Replace("$email",zz_email);
						stringBuilder_dd.Replace("$add","地址:"+dr4["address"].ToString().Trim());
						stringBuilder_dd.Replace("$gonggao",dr4["gonggao"].ToString().Trim());
						stringBuilder_dd.Replace("$rt",kehu_dd);
					}
				}
				dr4.Close();
				yList4.Close();
				yList4=new OleDbConnection(webuse.sCon);
				// The category's own keyword and description fill $key and $d, and $ik becomes
				// "<category>|<keyword>".
				string new_kf = "select keyword,description from lanmu where lm_name = ?";
				myCommand=new OleDbCommand(new_kf,yList4);
				myCommand.Parameters.AddWithValue("@lm_name",xx_type14);
				yList4.Open();
				dr4=myCommand.ExecuteReader();
				if(dr4.HasRows)
				{
              
					while(dr4.Read())
					{
						stringBuilder_dd.Replace("$ik",xx_type14+"|"+dr4["keyword"].ToString().Trim());
						stringBuilder_dd.Replace("$key",dr4["keyword"].ToString().Trim());
						stringBuilder_dd.Replace("$d",dr4["description"].ToString().Trim());
					}
				}
				dr4.Close();
				yList4.Close();
				//=====================kefu qq==========================
				string kefu_type = "qq";
				yList4=new OleDbConnection(webuse.sCon);
				string zz_qq = "";
				mysql="select  kf_type,kf_qq,kf_name from kefu where kf_type = '"+kefu_type+"' ";
				myCommand=new OleDbCommand(mysql,yList4);
				yList4.Open();
				dr4=myCommand.ExecuteReader();
				if(dr4.HasRows)
				{
					while(dr4.Read())
					{  zz_qq = dr4["kf_qq"].ToString().Trim();
						stringBuilder_dd.Replace("$qq","QQ:"+zz_qq);
					}
				}
				dr4.Close();
				yList4.Close();
				//*************************end QQ
				//=====================kefu Mail==========================

				string kefu_Mail = "feedburner";
				yList4=new OleDbConnection(webuse.sCon);
				string Mail = "";
				mysql="select  mail_type,mail_code,mail_name from mail_list where mail_type = '"+kefu_Mail+"' ";
				myCommand=new OleDbCommand(mysql,yList4);
				yList4.Open();
				dr4=myCommand.ExecuteReader();
				if(dr4.HasRows)
				{
					while(dr4.Read())
					{  Mail = dr4["mail_code"].ToString().Trim();
						stringBuilder_dd.Replace("$jmail",Mail);
					}
				}
				dr4.Close();
				yList4.Close();

				//================get rss==============
				string rss_link = "<a href='http://"+SiteDomain+"/rss.xml'><img src='http://"+SiteDomain+"/image/xml.gif' border='0'></a>";
				stringBuilder_dd.Replace("$rss",rss_link);
				//=====================================
				string  link_dd = "";


				yList4=new OleDbConnection(webuse.sCon);
				string yurl = "";
				string  yname = "";
				mysql="select  * from link";
				myCommand=new OleDbCommand(mysql,yList4);
				yList4.Open();
				dr4=myCommand.ExecuteReader();
				if(dr4.HasRows)
				{
					while(dr4.Read())
					{
						yurl = dr4["link_url"].ToString().Trim();
						yname = dr4["link_name"].ToString().Trim();
						link_dd = link_dd+"<A href="+yurl+">"+yname+"</A> | ";
					}
				}
				dr4.Close();
				yList4.Close();
				stringBuilder_dd.Replace("$link",link_dd);
				//==================link===========================
				string link_y = "";
				string product_dd = "";
				yList4=new OleDbConnection(webuse.sCon);
				string z_link = "";
				mysql="select  * from pb_type_view order by p_type,p_etype asc ";
				myCommand=new OleDbCommand(mysql,yList4);
				yList4.Open();
				dr4=myCommand.ExecuteReader();
				if(dr4.HasRows)
				{
					while(dr4.Read())
					{
						string xx_type_zz = dr4["p_type"].ToString().Trim();
						z_link = dr4["p_etype"].ToString().Trim();
        
						link_y =  "../"+z_link+"/|../"+z_link+"/|../"+z_link+"/|../"+z_link+"/";
						stringBuilder_dd.Replace("$2link",link_y);
						int count_zz = 1; 
						OleDbConnection yList3=new OleDbConnection(webuse.sCon);
						string mysql3="select  * from ps_type_view where p_etype = ? ";
						OleDbCommand myCommand3=new OleDbCommand(mysql3,yList3);
						myCommand3.Parameters.AddWithValue("@p_etype",z_link);
						yList3.Open();
						OleDbDataReader dr3=myCommand3.ExecuteReader();
						if(dr3.HasRows)
						{
							while(dr3.Read())
							{
								string z_link_lanmu_s = dr3["p_type2"].ToString().Trim();
								string links_content_zz = dr3["p2_cont"].ToString().Trim();
								string zz_pic_link = dr3["pic_path"].ToString().Trim();
								string hh1_url ="/"+dr3["p_etype"].ToString().Trim()+"/";//mulu
								string hh2_url =hh1_url+dr3["xx_website"].ToString().Trim();
								if(count_zz<=1)
								{
									product_dd = product_dd+"<DIV class=p>\r\n <DIV class=bb1></DIV>\r\n<DIV class=p2><A href=http://"+SiteDomain+hh1_url+">"+xx_type_zz+"</A>\r\n</DIV></DIV>\r\n<DIV class=c></DIV>\r\n";
									product_dd = product_dd+"<DIV class=c>\r\n<DIV class=pp><A href=http://"+SiteDomain+hh2_url+"><IMG src=http://"+SiteDomain+zz_pic_link+" width=70 height=80 border =0></a></DIV>\r\n<DIV class=s1>\r\n<A href=http://"+SiteDomain+hh2_url+">"+z_link_lanmu_s+"</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+links_content_zz+"</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
								}
								else
								{
									product_dd = product_dd+"<DIV class=c>\r\n<DIV class=pp><A href=http://"+SiteDomain+hh2_url+"><IMG src=http://"+SiteDomain+zz_pic_link+" width=70 height=80 border =0></a> </DIV>\r\n<DIV class=s1>\r\n<A href=http://"+SiteDomain+hh2_url+">"+z_link_lanmu_s+"</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+links_content_zz+"</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
								}

								count_zz = count_zz+1;
							}
						}
						dr3.Close();
						yList3.Close();
					}
				}
				dr4.Close();
				yList4.Close();		
      
				stringBuilder_dd.Replace("$p",product_dd);
           
				///--以下是替换分页--
				string xx_page = "";
				int page_s = 0;
				int page_e = 0;
				// Serial range for page ss, e.g. PageSize 10, 23 rows, page 3: page_s = 21 and
				// page_e = 30, clamped to 23.
				page_s = PageSize*(ss-1)+1;
				page_e = ss*PageSize;
				if(page_e>=RecordCount) page_e = RecordCount;
				if(ss==PageCount) page_e = RecordCount;
				OleDbConnection yList5=new OleDbConnection(webuse.sCon);
				// Pages are chosen by the serial values in that range rather than by row position,
				// and rows are then ordered newest first within the page.
				string mysql5=" select xx_title,xx_website,fabu_date,find_key,mulu from xx_info where serial >= "+page_s+" and serial <= "+page_e+" order by fabu_date desc ";
				OleDbCommand myCommand5=new OleDbCommand(mysql5,yList5);
				yList5.Open();
				OleDbDataReader dr5=myCommand5.ExecuteReader();
				if(dr5.HasRows)
				{
					while(dr5.Read())
					{
						string Dong_s = "/"+dr5["mulu"].ToString().Trim()+"/";
						Dong_s = Dong_s+dr5["xx_website"].ToString().Trim();
						string xx_title01 = dr5["xx_title"].ToString().Trim();
						// After the loop LatestTitle holds the last row read, which is the oldest
						// in this page's range.
						LatestTitle = xx_title01;
						string fabu_date01 = dr5["fabu_date"].ToString().Trim();
						DateTime MyDateTime;
						MyDateTime = System.DateTime.Parse(fabu_date01);
						fabu_date01 = MyDateTime.ToString("MM-dd");
  
						// Each entry shows the publish date as MM-dd followed by the linked title.
						xx_page = xx_page+"<LI><SPAN>"+fabu_date01+"</SPAN><A title="+xx_title01+" href=http://"+SiteDomain+Dong_s+">"+xx_title01+"</A></LI>\r\n";
					}

				}        
				dr5.Close();
				yList5.Close();
				xx_page = "<UL class=topnews-ul3>\r\n  "+xx_page+"</UL>" ;
        
				int j = 1;
				string kkf = "";
				// When there are fewer pages than link slots, the links run from the current page
				// to the last, e.g. PageCount 3 on page 2 gives links 2 and 3.
				if(PageCount<PageLinkCount)
				{
					PageLinkCount = PageCount;
					j = ss;
					for(j= ss;j<=PageLinkCount;j++)
					{
						kkf = kkf+"<a href='index-"+j.ToString().Trim()+".htm"+"'>"+j+"</a> ";

					}
				}
				else
				{
					int kk =0;
					// Near the end the window is shifted back to end on the last page, e.g.
					// PageCount 12, width 5, page 10 gives 8 to 12; otherwise page 3 gives 3 to 7.
					if(ss+PageLinkCount-1 >PageCount)
					{
						kk = PageCount;
						j= PageCount-PageLinkCount+1;
						for(;j<=kk;j++)
						{
							kkf = kkf+"<a href='index-"+j.ToString().Trim()+".htm"+"'>"+j+"</a> ";
						}
					}
					else
					{
						kk = ss+PageLinkCount-1;
						j=ss;
						for(;j<=kk;j++)
						{
							kkf = kkf+"<a href='index-"+j.ToString().Trim()+".htm"+"'>"+j+"</a> ";
						}
					}


				}
				// Previous target: page 1 stays on 1, otherwise ss - 1.
				int kk1 = 0;
				if(ss==1)kk1 = 1;
				else kk1 = ss-1;
				// Next target: ss + 1 before the last page; on the last page the two steps below
				// leave it equal to PageCount.
				int kk2 = 0;
				if(ss<PageCount) kk2 = ss+1;
				else
				{
					kk2 = PageCount-1;
					if(kk2<PageCount)kk2=PageCount;
				}
            
				// The bar reads first (index.htm), previous, the numbered window, next, then last
				// (index-<PageCount>.htm).
				kkf = "<a href='index.htm'>|<</a> <a href='index-"+kk1.ToString().Trim()+".htm'><</a> "+kkf;
				kkf = kkf+"<a href='index-"+kk2.ToString().Trim()+".htm'>></a> <a href='index-"+PageCount.ToString().Trim()+".htm'>>|</a> ";

				xx_page = xx_page+"<br><br>"+kkf;
				// Footer link to the category folder, labelled with the category and LatestTitle.
				xx_page = xx_page+"<br><A href=http://"+SiteDomain+"/"+tb_mulu.Text.Trim()+"/>"+cb_xx_type.SelectedItem.Text.Trim()+"&nbsp;-&nbsp;"+LatestTitle+"</A>";
				stringBuilder_dd.Replace("$c",xx_page);
				//==========组建===============首页动态3
				string xx_type_3c ="首页三";
				OleDbConnection yList3c=new OleDbConnection(webuse.sCon);
				string mysql3c="select  xx_title,xx_cont,find_key from xx_index where xx_type = '"+xx_type_3c+"' ";
				OleDbCommand myCommand3c=new OleDbCommand(mysql3c,yList3c);
				yList3c.Open();
				OleDbDataReader dr3c=myCommand3c.ExecuteReader();
				if(dr3c.HasRows)
				{
					while(dr3c.Read())
					{
						stringBuilder_dd.Replace("$3c-t",dr3c["xx_title"].ToString().Trim());
						string Dongt_cont = dr3c["xx_cont"].ToString().Trim();
						Dongt_cont = Dongt_cont.Replace("</p>","");
						Dongt_cont = Dongt_cont.Replace("<p>","");
						stringBuilder_dd.Replace("$index-3c",Dongt_cont);
					}
					
				}
				dr3c.Close();
				yList3c.Close();
				// Page 1 is written twice, as index.htm and as index-1.htm, with the same content.
				if(ss==1)
				{
					string htm_file = "../"+tb_mulu.Text.Trim()+"/index.htm"; 
					try
					{
						string index_path = HttpContext.Current.Server.MapPath(htm_file);
						if(File.Exists(index_path))
						{
							File.Delete(index_path);
						}
						myDATA_StreadW=new StreamWriter(index_path,false,System.Text.Encoding.GetEncoding("utf-8"));		//false: 写入或覆盖文件  true: 添加文件
						myDATA_StreadW.WriteLine(stringBuilder_dd);
						myDATA_StreadW.Flush(); 
						myDATA_StreadW.Close();
					}
					catch
					{
						Response.Write("<script>alert(\"出错啦!..动态首页..请重新登录.\")</script>");
					}
				}
          
				// Every page, page 1 included, is written to its own index-N.htm; failures are
				// reported only as an alert.
				try
				{

					string page_path = HttpContext.Current.Server.MapPath(cc);
					if(File.Exists(page_path))
					{
						File.Delete(page_path);
					}
					myDATA_StreadW=new StreamWriter(page_path,false,System.Text.Encoding.GetEncoding("utf-8"));		//false: 写入或覆盖文件  true: 添加文件
					myDATA_StreadW.WriteLine(stringBuilder_dd);
					myDATA_StreadW.Flush(); 
					myDATA_StreadW.Close();
				}
				catch
				{
					Response.Write("<script>alert(\"出错啦!..动态首页..请重新登录.\")</script>");
				}

				ss = ss+1;
			} 
		}

		/// <summary>
		/// Builds RssItems as an RSS channel from the newest cj records, using the SiteDomain value
		/// set earlier in the request.
		/// </summary>
		private void crss()
		{

			SiteDatabase webuse = new SiteDatabase();
			OleDbConnection y_rss2=new OleDbConnection(webuse.sCon);
			// One item per row among the eight newest by fabu_date; title and category are
			// HTML-encoded, and the description is a CDATA block holding the title and xx_jianjie.
			string mysql2="select top 8 xx_title,xx_website,fabu_date,description,xx_jianjie,keyword,mulu from cj order by fabu_date desc  ";
			OleDbCommand myCommand2=new OleDbCommand(mysql2,y_rss2);
			y_rss2.Open();
			OleDbDataReader dr2=myCommand2.ExecuteReader();
			string xx_title2,dir2,htm_site01,xx_fabu_date,remark01,ff_jj,gjz,xx_m;
			if(dr2.HasRows)
			{
				xx_title2 = "";
				dir2 = "";
				htm_site01 ="";
				xx_fabu_date = "";
				remark01="";
				while(dr2.Read())
				{
					xx_title2 = dr2["xx_title"].ToString().Trim();
					dir2 = "/"+dr2["mulu"].ToString().Trim()+"/";
					htm_site01 = dir2+dr2["xx_website"].ToString().Trim();
					xx_fabu_date = dr2["fabu_date"].ToString().Trim();
					remark01 = dr2["description"].ToString().Trim();
					ff_jj = dr2["xx_jianjie"].ToString().Trim();
					gjz = dr2["keyword"].ToString().Trim();
					xx_m = "Editor";
					// Publish dates are written as year-month-day followed by hours, minutes and
					// seconds, with "hh" giving a 12-hour clock.
					xx_fabu_date = System.DateTime.Parse(xx_fabu_date).ToString("yyyy-MM-dd-hhmmss");
					RssItems = RssItems+"<item>\r\n<title>"+HttpUtility.HtmlEncode(xx_title2)+"</title>\r\n<author>"+xx_m+"</author>\r\n<link>http://"+SiteDomain+htm_site01+"</link>\r\n<pubDate>"+xx_fabu_date+"</pubDate>\r\n<guid>http://"+SiteDomain+htm_site01+"</guid>\r\n<description><![CDATA[<div class=STYLE2 align=center>"+xx_title2+"</div><div align=left>"+ff_jj+"...</p></div>]]></description>\r\n<category>"+HttpUtility.HtmlEncode(gjz)+"</category>\r\n</item>\r\n";
				}
            
			}
			dr2.Close();
			y_rss2.Close();
			//-----------------------------------
			OleDbConnection y_rss3=new OleDbConnection(webuse.sCon);
			// The single newest record supplies the channel title, link, description and date.
			string mysql3="select top 1 xx_title,xx_website,fabu_date,description,xx_jianjie,keyword,mulu from cj order by fabu_date desc  ";
			OleDbCommand myCommand3=new OleDbCommand(mysql3,y_rss3);
			y_rss3.Open();
			OleDbDataReader dr3=myCommand3.ExecuteReader();
			string xx_title3,dir3,htm_site3,xx_fabu_date3,remark3,ff_jj3,gjz3,xx_m3;
			if(dr3.HasRows)
			{
				xx_title3 = "";
				dir3 = "";
				htm_site3 ="";
				xx_fabu_date3 = "";
				remark3="";
				while(dr3.Read())
				{
					xx_title3 = dr3["xx_title"].ToString().Trim();
					dir3 = "/"+dr3["mulu"].ToString().Trim()+"/";
					htm_site3 = dir3+dr3["xx_website"].ToString().Trim();
					xx_fabu_date3 = dr3["fabu_date"].ToString().Trim();
					remark3 = dr3["description"].ToString().Trim();
					ff_jj3 = dr3["xx_jianjie"].ToString().Trim();
					gjz3 = dr3["keyword"].ToString().Trim();
					xx_m3 = "Editor";
					xx_fabu_date3 = System.DateTime.Parse(xx_fabu_date3).ToString("yyyy-MM-dd-hhmmss");
					// The channel header goes in front of the items built above, and a fixed
					// trailing item and the closing channel and rss tags follow them. With no cj
					// rows RssItems stays empty.
					RssItems = "<channel>\r\n<title>"+HttpUtility.HtmlEncode(xx_title3)+"</title>\r\n<link>http://"+SiteDomain+htm_site3+"</link>\r\n<description>"+remark3+"</description>\r\n<generator>Demo Studio Seo 2009</generator>\r\n<language>zh-CN</language>\r\n<copyright>Copyright demo-studio.example Some Rights Reserved.</copyright>\r\n<pubDate>"+xx_fabu_date3+"</pubDate>\r\n"+RssItems+"<item>\r\n<title>企业网络营销策划专家</title>\r\n<author>Editor</author>\r\n<link>http://www.demo-studio.example/z_blog/catalog.asp?cate=15</link>\r\n<pubDate>2004-12-10-024122</pubDate>\r\n<guid>http://www.demo-studio.example/z_blog/catalog.asp?cate=15</guid>\r\n<description><![CDATA[<div class=STYLE2 align=center>企业网络营销策划专家</div>\r\n<div align=left>\r\n专家简介:\r\n创办外贸类垂直跟单网,从事企业跟单流程管理,企业跟单管理系统的研究与开发,\r\n提供丰富的跟单行业的信息,帮助企业解决跟单过程中的大事,杂事,琐碎事,使跟单更加轻松;\r\n04年以来,致力于网络策划、网络营销与网络推广方面的研究与实践,立志于为企业制作真正的网络营销站点，使网站成为企业的直接赢利工具，为企业带来直接的业务与利润。\r\n成功网站:\r\n1.跟单网 www.order-track.example;\r\n2.营销型企业网站 www.demo-studio.example;\r\n3.联系方式:13900000000,0000-00000000;\r\n4.QQ:10000;msn:msn@order-track.example.\r\n</div>]]></description>\r\n<category>企业网络营销策划</category>\r\n</item>\r\n</channel>\r\n</rss>\r\n";
				}
      
			}
			dr3.Close();
			y_rss3.Close();
		}



		
		/// <summary>
		/// Fills the RSS template at "../mb-rss.xml" and writes the result to three places.
		/// </summary>
		private void refresh_rss()
		{

			SiteDatabase webuse = new SiteDatabase();
			System.Text.StringBuilder Tmp = new System.Text.StringBuilder();
			System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("utf-8");   //utf-8
			
			string rss_muban = HttpContext.Current.Server.MapPath("../mb-rss.xml"); 
        
			System.IO.StreamReader myPDATA_StreadR_1 = null;
			System.IO.StreamWriter myDATA_StreadW_1=null;
			try
			{
				myPDATA_StreadR_1 = new System.IO.StreamReader(rss_muban,encoding);
				string ssLINE_1 = "";
				while((ssLINE_1 = myPDATA_StreadR_1.ReadLine()) != null)
				{
					Tmp.Append(ssLINE_1+"\r\n");

				}
				myPDATA_StreadR_1.Close();
			}
			catch(Exception ex)
			{
				HttpContext.Current.Response.Write(ex.Message);
				HttpContext.Current.Response.End();
				myPDATA_StreadR_1.Close();
			}

			//==================================
			crss();
			Tmp.Replace("$stx",RssItems);
			
			string new_dir1;
			try
			{
				// The file is written first as "../skins/2.htm", replacing any existing file.
				new_dir1 = HttpContext.Current.Server.MapPath("../skins/2.htm");
				if(File.Exists(new_dir1))
				{
					File.Delete(new_dir1);
				}
				myDATA_StreadW_1=new StreamWriter(new_dir1,false,System.Text.Encoding.GetEncoding("utf-8"));		//false: 写入或覆盖文件  true: 添加文件
				myDATA_StreadW_1.WriteLine(Tmp);
				myDATA_StreadW_1.Flush(); 
				myDATA_StreadW_1.Close();
				string new_dir2;
				new_dir2 = HttpContext.Current.Server.MapPath("../rss.xml");
				// It is then copied over "../rss.xml" and "../z_blog/rss.xml"; the true argument
				// lets File.Copy overwrite them.
				if(File.Exists(new_dir1))
				{
					File.Copy(new_dir1,new_dir2,true);
				}
				string new_dir3;
				new_dir3 = HttpContext.Current.Server.MapPath("../z_blog/rss.xml");
				if(File.Exists(new_dir1))
				{
					File.Copy(new_dir1,new_dir3,true);
				}

			}
			catch
			{
				Response.Write("<script>alert(\"出错啦!.请重新登录.\")</script>");
			}
		}

		//////////////////////////////////////////////////////
		private void refresh_wenzhang()
		{
			// Builds the folder's index.htm from the mb_jingtai template, using the article form
			// plus two extra lists.
			SiteDatabase webuse = new SiteDatabase();
			// The index path is taken while xx_dir is still relative, because the next line
			// replaces xx_dir with a physical path.
			string home = xx_dir.Trim()+"index.htm";
			string dir_url = "";
			xx_dir = HttpContext.Current.Server.MapPath(xx_dir); 
			try
			{
				if(!Directory.Exists(xx_dir)) Directory.CreateDirectory(xx_dir);
         
			}
			catch (Exception e)
			{
				HttpContext.Current.Response.Write("无权限创建目录.");
				HttpContext.Current.Response.Write(e.Message); 
				HttpContext.Current.Response.End();
				return;
			}
			System.Text.StringBuilder stringBuilder_aa = new System.Text.StringBuilder();
			System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("utf-8");   //utf-8
			OleDbConnection yList4=new OleDbConnection(webuse.sCon);
			string mysql="select * from mb  where if_use = true ";
			OleDbCommand myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			OleDbDataReader dr4=myCommand.ExecuteReader();
			string Template = "";
			if(dr4.HasRows)
			{
				while(dr4.Read())
				{
					// The stylesheet comes from jingtai_css but is stored in LeiyeCss, which fills
					// $1ss below.
					Template = HttpContext.Current.Server.MapPath(dr4["mb_jingtai"].ToString().Trim());
					LeiyeCss = dr4["jingtai_css"].ToString().Trim();
					string index_css = dr4["index_css"].ToString().Trim();
					PicPath = index_css.Replace("i.css","");

				}
            
			}
			dr4.Close();
        
			yList4.Close();
        
			System.IO.StreamReader myPDATA_StreadR_aaa = null;
			System.IO.StreamWriter myDATA_StreadW=null;
			try
			{
				myPDATA_StreadR_aaa = new System.IO.StreamReader(Template,encoding);
				string ssLINE_aaa = "";
				while((ssLINE_aaa = myPDATA_StreadR_aaa.ReadLine()) != null)
				{
					stringBuilder_aa.Append(ssLINE_aaa+"\r\n");

				}
				myPDATA_StreadR_aaa.Close();
			}
			catch(Exception ex)
			{
				HttpContext.Current.Response.Write(ex.Message);
				HttpContext.Current.Response.End();
				myPDATA_StreadR_aaa.Close();
			}
			yList4=new OleDbConnection(webuse.sCon);
			mysql="select * from liuliang  where if_use = true ";
			myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			dr4=myCommand.ExecuteReader();
			string  new_tj = "";
			if(dr4.HasRows)
			{
              
				while(dr4.Read())
				{
					new_tj = dr4["liuliang_code"].ToString().Trim();
				}
            
			}
			dr4.Close();
        
			yList4.Close();
			stringBuilder_aa.Replace("$tj",new_tj);


			string ad_pic = "../"+PicPath+"ad1.jpg|../"+PicPath+"ad2.jpg|../"+PicPath+"ad3.jpg|../"+PicPath+"ad4.jpg";
			stringBuilder_aa.Replace("$2pic",ad_pic);
			stringBuilder_aa.Replace("$1ss",LeiyeCss);
			c_menu();
			stringBuilder_aa.Replace("$menu",smenu);
			
			xx_type14 = cb_xx_type.SelectedItem.Text.Trim();
			string  xx_title = tb_xx_title.Text.Trim();
			stringBuilder_aa.Replace("$tt",xx_title);
			string xx_dir_htm = "../"+tb_mulu.Text.Trim()+"/";
			string  xx_cont = tb_xx_cont.Value.Trim();
			xx_cont = xx_cont.Replace("</p>","<br>");
			xx_cont = xx_cont.Replace("<p>","<br>");
			// The body is inserted before the later token replacements, as in refresh_leiye.
			stringBuilder_aa.Replace("$c",xx_cont+"<br>导航页:<A href="+xx_dir_htm+">"+tb_find_key.Text.Trim()+"</A>");
			stringBuilder_aa.Replace("$ik",xx_title);
			stringBuilder_aa.Replace("$key",this.tb_keyword.Text.Trim());
			stringBuilder_aa.Replace("$d",this.tb_description.Text.Trim());
			//============get domain========
       
			yList4=new OleDbConnection(webuse.sCon);
			string  kehu_dd = "";
			string zz_key = "";
			mysql="select  * from public1";
			myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			dr4=myCommand.ExecuteReader();
			if(dr4.HasRows)
			{
              
				while(dr4.Read())
				{
					SiteDomain = dr4["yuming"].ToString().Trim();
					zz_key = dr4["keyword"].ToString().Trim();
					kehu_dd = "<A href=http://"+SiteDomain+" title="+zz_key+">"+zz_key+"</A>&nbsp;|&nbsp;<A href=http://"+SiteDomain+"/sitemap-1.htm title="+zz_key+">"+zz_key+"</A>";
					string zz_email = dr4["email"].ToString().Trim();
					zz_email = "邮箱:<a href=mailto:"+zz_email+">"+zz_email+"</a>";
					HotlineText = "热线电话:"+dr4["contactus"].ToString().Trim();
					stringBuilder_aa.Replace("$tel",HotlineText);
					stringBuilder_aa.Replace("$rt",kehu_dd);
					stringBuilder_aa.Replace("$fax","Fax:"+dr4["fax"].ToString().Trim());
					stringBuilder_aa.Replace("$mobile","手机:"+dr4["mobile"].ToString().Trim());
					stringBuilder_aa.Replace("$lx_man","联系人:"+dr4["lx_man"].ToString().Trim());
					stringBuilder_aa.Replace("$email",zz_email);
					stringBuilder_aa.Replace("$add","地址:"+dr4["address"].ToString().Trim());
					stringBuilder_aa.Replace("$gonggao",dr4["gonggao"].ToString().Trim());
				}
			}
			dr4.Close();
			yList4.Close();
			string new_dir_url = xx_dir_htm+tb_fn.Text.Trim()+".htm";
			stringBuilder_aa.Replace("$mulu","<A href=http://"+SiteDomain+">首页</A>&nbsp;-&nbsp;<A href="+xx_dir_htm+">"+xx_type14+"</A>&nbsp;-&nbsp;<A href="+new_dir_url+">"+xx_title+"</A>");
			
			
			//=====================kefu qq==========================
			string kefu_type = "qq";
			yList4=new OleDbConnection(webuse.sCon);
			string zz_qq = "";
			mysql="select  kf_type,kf_qq,kf_name from kefu where kf_type = '"+kefu_type+"' ";
			myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			dr4=myCommand.ExecuteReader();
			if(dr4.HasRows)
			{
				while(dr4.Read())
				{  zz_qq = dr4["kf_qq"].ToString().Trim();
					stringBuilder_aa.Replace("$qq","QQ:"+zz_qq);
				}
			}
			dr4.Close();
			yList4.Close();
			//*************************end QQ
			//=====================kefu Mail==========================

			string kefu_Mail = "feedburner";
			yList4=new OleDbConnection(webuse.sCon);
			string Mail = "";
			mysql="select  mail_type,mail_code,mail_name from mail_list where mail_type = '"+kefu_Mail+"' ";
			myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			dr4=myCommand.ExecuteReader();
			if(dr4.HasRows)
			{
				while(dr4.Read())
				{  Mail = dr4["mail_code"].ToString().Trim();
					stringBuilder_aa.Replace("$jmail",Mail);
				}
			}
			dr4.Close();
			yList4.Close();

			//============get rss==========
			string rss_link = "<a href='http://"+SiteDomain+"/rss.xml'><img src='http://"+SiteDomain+"/image/xml.gif' border='0'></a>";
			stringBuilder_aa.Replace("$rss",rss_link);
			//==============================
			//===========getFriendLinks==========
			string  link_dd = "";


			yList4=new OleDbConnection(webuse.sCon);
			string yurl = "";
			string  yname = "";
			mysql="select  * from link";
			myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			dr4=myCommand.ExecuteReader();
			if(dr4.HasRows)
			{
				while(dr4.Read())
				{
					yurl = dr4["link_url"].ToString().Trim();
					yname = dr4["link_name"].ToString().Trim();
					link_dd = link_dd+"<A href="+yurl+">"+yname+"</A> | ";
				}
			}
			dr4.Close();
			yList4.Close();
			stringBuilder_aa.Replace("$link",link_dd);
			//==================link===========================
			string link_y = "";
			string product_dd = "";
			yList4=new OleDbConnection(webuse.sCon);
			string z_link3 = "";
			mysql="select  * from pb_type_view order by p_type,p_etype asc ";
			myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			dr4=myCommand.ExecuteReader();
			if(dr4.HasRows)
			{
				while(dr4.Read())
				{
					string xx_type_zz = dr4["p_type"].ToString().Trim();
					z_link3 = dr4["p_etype"].ToString().Trim();
             
					link_y = "../"+z_link3+"/|../"+z_link3+"/|../"+z_link3+"/|../"+z_link3+"/";
					stringBuilder_aa.Replace("$2link",link_y);
					int count_zz = 1; 
					OleDbConnection yList3=new OleDbConnection(webuse.sCon);
					string mysql3="select  * from ps_type_view where p_etype = ? ";
					OleDbCommand myCommand3=new OleDbCommand(mysql3,yList3);
					myCommand3.Parameters.AddWithValue("@p_etype",z_link3);
					yList3.Open();
					OleDbDataReader dr3=myCommand3.ExecuteReader();
					if(dr3.HasRows)
					{
						while(dr3.Read())
						{
							string z_link_lanmu_s = dr3["p_type2"].ToString().Trim();
							string links_content_zz = dr3["p2_cont"].ToString().Trim();
							string zz_pic_link = dr3["pic_path"].ToString().Trim();
							// dir_url keeps the last product item's folder until it is reset for
							// the list below.
							dir_url ="/"+dr3["p_etype"].ToString().Trim()+"/";//mulu
							string hh2_url =dir_url+dr3["xx_website"].ToString().Trim();
							if(count_zz<=1)
							{
								product_dd = product_dd+"<DIV class=p>\r\n <DIV class=bb1></DIV>\r\n<DIV class=p2><A href=http://"+SiteDomain+dir_url+">"+xx_type_zz+"</A>\r\n</DIV></DIV>\r\n<DIV class=c></div>\r\n";
								product_dd = product_dd+"<DIV class=c>\r\n<DIV class=pp><A href=http://"+SiteDomain+hh2_url+"><IMG src=http://"+SiteDomain+zz_pic_link+" width=70 height=80 border =0></a></DIV>\r\n<DIV class=s1>\r\n<A href=http://"+SiteDomain+hh2_url+">"+z_link_lanmu_s+"</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+links_content_zz+"</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
							}
							else
							{
								product_dd = product_dd+"<DIV class=c>\r\n<DIV class=pp><A href=http://"+SiteDomain+hh2_url+"><IMG src=http://"+SiteDomain+zz_pic_link+" width=70 height=80 border =0></a> </DIV>\r\n<DIV class=s1>\r\n<A href=http://"+SiteDomain+hh2_url+">"+z_link_lanmu_s+"</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+links_content_zz+"</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
							}

							count_zz = count_zz+1;
						}
					}
					dr3.Close();
					yList3.Close();
				}
			}
			dr4.Close();
			yList4.Close();		
      
			stringBuilder_aa.Replace("$p",product_dd);

			//==============insert index-3c===============
			string xx_type_3c = "首页三";
			OleDbConnection yList3c=new OleDbConnection(webuse.sCon);
			string mysql3c="select  xx_title,xx_cont,find_key from xx_index where xx_type = '"+xx_type_3c+"' ";
			OleDbCommand myCommand3c=new OleDbCommand(mysql3c,yList3c);
			yList3c.Open();
			OleDbDataReader dr3c=myCommand3c.ExecuteReader();
			if(dr3c.HasRows)
			{
				while(dr3c.Read())
				{
					stringBuilder_aa.Replace("$3c-t",dr3c["xx_title"].ToString().Trim());
					string Dongt_cont = dr3c["xx_cont"].ToString().Trim();
					Dongt_cont = Dongt_cont.Replace("</p>","");
					Dongt_cont = Dongt_cont.Replace("<p>","");
					stringBuilder_aa.Replace("$index-3c",Dongt_cont);
				}
					
			}
			dr3c.Close();
			yList3c.Close();

			//================insert-5c-list-info=========
			xx_type_3c = "首页五";
			// Reset so that, with no rows, the "more" link points to the site root and its label
			// is empty.
			dir_url = "";
			string xx_type_5c_zt= "";
			string xx_type_5c_nn ="";
			OleDbConnection yList_3c=new OleDbConnection(webuse.sCon);
			string mysql_3c="select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+xx_type_3c+"' ";
			OleDbCommand myCommand_3c=new OleDbCommand(mysql_3c,yList_3c);
			yList_3c.Open();
			OleDbDataReader dr_3c=myCommand_3c.ExecuteReader();
			string xx_title01,fabu_date01;
			if(dr_3c.HasRows)
			{
				while(dr_3c.Read())
				{
					dir_url = "/"+dr_3c["mulu"].ToString().Trim()+"/";
					ItemUrl = dir_url+dr_3c["xx_website"].ToString().Trim();
					xx_title01 = dr_3c["xx_title"].ToString().Trim();
					fabu_date01 = dr_3c["fabu_date"].ToString().Trim();
					xx_type_5c_nn = dr_3c["find_key"].ToString().Trim();
					DateTime MyDateTime;
					MyDateTime = System.DateTime.Parse(fabu_date01);
					fabu_date01 = MyDateTime.ToString("MM-dd");
					xx_type_5c_zt = xx_type_5c_zt+"<LI><SPAN>"+fabu_date01+"</SPAN><A title="+xx_title01+"  href=http://"+SiteDomain+ItemUrl+">"+xx_title01+"</A></LI>\r\n";

				}
					
			}   
			dr_3c.Close();
			yList_3c.Close();
			// The closing "more" entry is dated with today's MM-dd and links to the last row's
			// folder, labelled with its find_key.
			string fabu_dateday = System.DateTime.Now.ToString("MM-dd").Trim();
			xx_type_5c_zt = xx_type_5c_zt+"<LI><b>"+fabu_dateday+"</b><A title="+xx_type_5c_nn+"  href=http://"+SiteDomain+dir_url+">[ "+xx_type_5c_nn+" ]更多...</A></LI>\r\n";
			stringBuilder_aa.Replace("$index-5c",xx_type_5c_zt);
			stringBuilder_aa.Replace("$5c-t",xx_type_5c_nn);

			//--------------insert-6c-list-info=========
			xx_type_3c = "首页六";
			// Same pattern as the list above for a second fixed type, filling $index-6c and $6c-t.
			dir_url = "";
			string xx_type_6c_zt = "";
			string gg_zy  = "";
			OleDbConnection yList_4c=new OleDbConnection(webuse.sCon);
			string mysql_4c="select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+xx_type_3c+"' ";
			OleDbCommand myCommand_4c=new OleDbCommand(mysql_4c,yList_4c);
			string xx_title04,fabu_date04;
			yList_4c.Open();
			OleDbDataReader dr_4c=myCommand_4c.ExecuteReader();
			if(dr_4c.HasRows)
			{
				while(dr_4c.Read())
				{
					dir_url = "/"+dr_4c["mulu"].ToString().Trim()+"/";
					ItemUrl = dir_url+dr_4c["xx_website"].ToString().Trim();
					xx_title04 = dr_4c["xx_title"].ToString().Trim();
					fabu_date04 = dr_4c["fabu_date"].ToString().Trim();
					gg_zy = dr_4c["find_key"].ToString().Trim();
					DateTime MyDateTime;
					MyDateTime = System.DateTime.Parse(fabu_date04);
					fabu_date04 = MyDateTime.ToString("MM-dd");
					xx_type_6c_zt = xx_type_6c_zt+"<LI><SPAN>"+fabu_date04+"</SPAN><A title="+xx_title04+"  href=http://"+SiteDomain+ItemUrl+">"+xx_title04+"</A></LI>\r\n";

				}    
			}
			dr_4c.Close();
			yList_4c.Close();
			fabu_dateday = System.DateTime.Now.ToString("MM-dd").Trim();
			xx_type_6c_zt = xx_type_6c_zt+"<LI><b>"+fabu_dateday+"</b><A title="+gg_zy+"  href=http://"+SiteDomain+dir_url+">[ "+gg_zy+" ]更多...</A></LI>\r\n";
			stringBuilder_aa.Replace("$index-6c",xx_type_6c_zt);
			stringBuilder_aa.Replace("$6c-t",gg_zy);
			
			try
			{
				// Writes to "<tb_mulu>/index.htm", so this output takes the same file name as the
				// listing's first page from refresh_index.
				FullFilePath = HttpContext.Current.Server.MapPath(home);
				if(File.Exists(FullFilePath))
				{
					File.Delete(FullFilePath);
				}
				myDATA_StreadW=new StreamWriter(FullFilePath,false,System.Text.Encoding.GetEncoding("utf-8"));		//false: 写入或覆盖文件  true: 添加文件
				myDATA_StreadW.WriteLine(stringBuilder_aa);
				myDATA_StreadW.Flush(); 
				myDATA_StreadW.Close();
			}
			catch
			{
				Response.Write("<script>alert(\"出错啦!..内页首页为同一页面..请重新登录.\")</script>");
			}
		}


		/// <summary>
		/// Chooses the generators by the literal text of cb_web_type; when the text matches neither
		/// value, only refresh_rss runs and SiteDomain is still empty.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			if(cb_web_type.SelectedItem.Text.Trim()=="目录模板")
			{
				
				// refresh_leiye must come first: it maps xx_dir and creates the folder that
				// refresh_index writes into.
				refresh_leiye();
				refresh_index();
			}
			else if(cb_web_type.SelectedItem.Text.Trim()=="文章模板") refresh_wenzhang();
			// The feed is rebuilt after either branch, using the SiteDomain that branch set.
			refresh_rss();
		}

		/// <summary>
		/// Copies the selected category's lme_name into tb_mulu; with no matching lanmu row tb_mulu
		/// keeps its value, and with several matches the last wins.
		/// </summary>
		private void cb_xx_type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SiteDatabase webuse = new SiteDatabase();
			xx_type14 = cb_xx_type.SelectedItem.Text.Trim();                    
			OleDbConnection yList4=new OleDbConnection(webuse.sCon);
			string mysql="select lm_name,lme_name from lanmu where lm_name = ? ";
			OleDbCommand myCommand=new OleDbCommand(mysql,yList4);
			myCommand.Parameters.AddWithValue("@lm_name",xx_type14);
			yList4.Open();
			OleDbDataReader dr4=myCommand.ExecuteReader();
			
			if(dr4.HasRows)
			{
				while(dr4.Read())
				{
					tb_mulu.Text = dr4["lme_name"].ToString().Trim();
				}
   			}  
			dr4.Close();
			yList4.Close();
		}

		/// <summary>
		/// Rewrites the editor HTML: chosen tags pass through RemoveHTML in protected form, then
		/// each key2 row's keyword is handed to LinkKeyword with its URL.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			SiteDatabase webuse = new SiteDatabase();
			string new_xx_cont = "";
			string new_key = "";
			string new_url = "";
			new_xx_cont = tb_xx_cont.Value.Trim();
			// Each listed tag, fragment and the word "src" is swapped for its own control
			// character, so RemoveHTML sees single characters instead of tag text. "<br />" and
			// "<br>" get separate codes.
			new_xx_cont = new_xx_cont.Replace("<br />","\u0001");
			new_xx_cont = new_xx_cont.Replace("<br>","\u0002");
			new_xx_cont = new_xx_cont.Replace("</p>","\u0003");
			new_xx_cont = new_xx_cont.Replace("<p>","\u0004");
			new_xx_cont = new_xx_cont.Replace("<img","\u0005");
			new_xx_cont = new_xx_cont.Replace("<a","\u0006");
			new_xx_cont = new_xx_cont.Replace("src","\u0007");
			new_xx_cont = new_xx_cont.Replace("</a>","\u0008");
			new_xx_cont = new_xx_cont.Replace("<form","\u000E");
			new_xx_cont = new_xx_cont.Replace("</form>","\u000F");
			new_xx_cont = new_xx_cont.Replace("<input","\u0010");
			new_xx_cont = new_xx_cont.Replace("onSubmit","\u0011");
			new_xx_cont = webuse.RemoveHTML(new_xx_cont);
			// The control characters are turned back into the same strings, so those fragments
			// come out as they went in.
			new_xx_cont = new_xx_cont.Replace("\u0001","<br />");
			new_xx_cont = new_xx_cont.Replace("\u0002","<br>");
			new_xx_cont = new_xx_cont.Replace("\u0003","</p>");
			new_xx_cont = new_xx_cont.Replace("\u0004","<p>");
			new_xx_cont = new_xx_cont.Replace("\u0005","<img");
			new_xx_cont = new_xx_cont.Replace("\u0006","<a");
			new_xx_cont = new_xx_cont.Replace("\u0007","src");
			new_xx_cont = new_xx_cont.Replace("\u0008","</a>");
			new_xx_cont = new_xx_cont.Replace("\u000E","<form");
			new_xx_cont = new_xx_cont.Replace("\u000F","</form>");
			new_xx_cont = new_xx_cont.Replace("\u0010","<input");
			new_xx_cont = new_xx_cont.Replace("\u0011","onSubmit");
			// Both spellings are lowercased after the restore, so "Seo" and "SEO" in the text both
			// become "seo".
			new_xx_cont = new_xx_cont.Replace("Seo","seo");
			new_xx_cont=new_xx_cont.Replace("SEO","seo");
			//-----------key2-----------------------------------------
			OleDbConnection yList4=new OleDbConnection(webuse.sCon);
			string mysql="select key2,url from key2  ";
			OleDbCommand myCommand=new OleDbCommand(mysql,yList4);
			yList4.Open();
			OleDbDataReader dr4=myCommand.ExecuteReader();
   
			if(dr4.HasRows)
			{
				while(dr4.Read())
				{
					new_key = dr4["key2"].ToString().Trim();
					new_url = dr4["url"].ToString().Trim();
					// Applied once per key2 row, each call working on the previous call's output,
					// so the row order decides the order of linking.
					new_xx_cont = webuse.LinkKeyword(new_xx_cont,new_key,new_url);
				}
			}
			dr4.Close();
			yList4.Close();
			// The result goes only back into the editor; nothing is saved until ImageButton1 is
			// clicked.
			tb_xx_cont.Value = new_xx_cont;
		}

		/// <summary>
		/// Event handlers are attached in OnInit, before Load fires, so Page_Load and the click
		/// handlers are all wired in time.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.cb_xx_type.SelectedIndexChanged += new System.EventHandler(this.cb_xx_type_SelectedIndexChanged);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

	}
}
