/*
 * Rebuilds the site's static pages from template files and database content. rebuild_index finds
 * the active template set, reads five templates (home, search, ask, feedback, customer) into
 * StringBuilders, then runs a long series of queries whose results replace $-prefixed placeholder
 * tokens in those builders. Page-level fields such as SiteDomain, BannerPath, ArticleUrl, xx_dir
 * and FooterHtml carry values from one section to the next, so the sections depend on running in
 * the order written. At the end each non-home page goes through a shared scratch file that is
 * copied over its target, and the home builder is written directly to two files.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FredCK.FCKeditorV2;
using System.Data.OleDb;

namespace QaForum
{
public partial class TemplatePage : System.Web.UI.Page
{
#region 把url式转换为非连机的index.htm
/// <summary>
/// Works as one pass: read the templates, fill the tokens, write the files. StringBuilder.Replace
/// swaps every occurrence of a plain substring, so two rules hold throughout. First, a short token
/// that is a prefix of a longer one must be replaced after it, or it cuts the longer token. Second,
/// a Replace inside a row loop takes effect only on the first row, because the token is gone once
/// it has been replaced and later rows find nothing to swap.
/// </summary>
private void rebuild_index()
{
// mydb supplies the connection string sCon used by every connection below, and the RemoveHTML
// helper used by the article-style sections.
SiteDatabase mydb = new SiteDatabase();

     // Output paths are relative to this page. The home and search outputs sit one folder up,
     // while the ask, feedback and customer outputs sit in the tiwen subfolder one level deeper.
     // This is why those three later receive image and link lists with an extra "../" prefix.
     xh_index =   "../index.htm";
	 xx_find  =   "../find.aspx";
	 xx_quest  =   "../tiwen/index.aspx";
	 xx_feedback =  "../tiwen/feedback.aspx";
     xx_cust    =   "../tiwen/cust.aspx";

	// b is a scratch directory fragment, usually of the form "/name/", reused by many sections.
	// Several sections reset it to "" first so that, when they read no rows, their "more" link
	// points at the bare site root.
	string b = "";
	String  str = "";
	// One builder per output page. Every replacement below edits these in place, and nothing
	// reaches disk until the write blocks at the end.
	System.Text.StringBuilder index = new System.Text.StringBuilder();
	System.Text.StringBuilder find = new System.Text.StringBuilder();
	System.Text.StringBuilder quest = new System.Text.StringBuilder();
	System.Text.StringBuilder feedback = new System.Text.StringBuilder();
	System.Text.StringBuilder cust = new System.Text.StringBuilder();

	// Templates are read and outputs written as UTF-8, so the Chinese labels and content pass
	// through unchanged.
	System.Text.Encoding utf8 = System.Text.Encoding.GetEncoding("utf-8");

	System.Data.OleDb.OleDbConnection myConnn2 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
	 // Selects the template rows flagged as in use. The columns read below give the stylesheet
	 // paths and the home and search template paths.
	 string strSqll = "select * from mb  where if_use = true ";
     System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(strSqll , myConnn2);
	                   myConnn2.Open();
	    OleDbDataReader myReader = myCommand.ExecuteReader();

     	string Mb_index  = "";
		string Mb_find   = "";
		string Mb_quest   = "";
		string Mb_feedback  = "";
		string Mb_cust  = "";

		// With several active rows each iteration overwrites the values, so the last row read
		// decides which templates and stylesheets are used. With no rows every Mb_ path stays
		// empty, and opening the home template below fails.
		if(myReader.HasRows)
		while( myReader.Read() )
		{
			 IndexCssName   = myReader["index_css"].ToString().Trim();
	    	 PageCss        = myReader["leiye_css"].ToString().Trim();

		     // BannerPath is the home stylesheet path with "i.css" removed. For example,
		     // "skins/blue/i.css" gives "skins/blue/". That folder is then used for the sub-page
		     // templates, ad images and more.gif. Replace removes every occurrence, not only a
		     // trailing one.
		     BannerPath     = IndexCssName.Replace("i.css","");

			Mb_index   =  myReader["mb_index"].ToString().Trim();
			Mb_find   =  myReader["mb_find"].ToString().Trim();

			 // The home and search template paths come straight from the table and are mapped as
			 // given. The three sub-page templates are found by fixed file names inside the
			 // BannerPath folder.
			 Mb_find   = Server.MapPath(Mb_find);
			 Mb_quest   = Server.MapPath("../" + BannerPath.Trim() + "mb-quest.aspx");
			 Mb_feedback   = Server.MapPath("../" + BannerPath.Trim() + "mb-feedback.aspx");
			 Mb_cust   = Server.MapPath("../" + BannerPath.Trim() + "mb-cust.aspx");

			 Mb_index   = Server.MapPath(Mb_index);
		}

            // The template row is fully read before anything is closed. The values now held in the
            // page fields feed every later section.
            myReader.Close();
             myConnn2.Close();

		System.IO.StreamReader reader_index = null;
		System.IO.StreamWriter writer_index = null;

		System.IO.StreamReader reader_find  = null;
		System.IO.StreamWriter writer_find  = null;

		System.IO.StreamReader reader_quest = null;
		System.IO.StreamWriter writer_quest = null;

		System.IO.StreamReader reader_feedback = null;
		System.IO.StreamWriter writer_feedback = null;

		System.IO.StreamReader reader_cust = null;
		System.IO.StreamWriter writer_cust = null;

        // Gathers each home-template line that begins with $ad. It is used only for the check in
        // the ad block.
        string str_ad = "";

		// 在index.htm里读取
		try
			   {
			  // Each template is read line by line and joined with CRLF. The builder therefore
			  // uses CRLF line endings whatever the template used, and ends with a trailing CRLF.
			  reader_index = new System.IO.StreamReader(Mb_index, utf8);
			   str = "";
			   while( ( str = reader_index.ReadLine()) != null )
				 {
				 index.Append( str + "\r\n");

                     // IndexOf equal to 0 means the line starts with $ad. A line with leading
                     // spaces or tabs before $ad is not counted.
                     if (str.IndexOf("$ad") == 0)
					 {
						 str_ad = str_ad + str;
					 }
				 }
			   }
       catch(Exception exee)
			  {
							// Response.End stops the request, so an unreadable home template
							// aborts the whole rebuild before any file is written.
							Response.Write( exee.Message);
							Response.End();
							reader_index.Close();
			  }
		// 在find里读取
		try{
			   // The search template is read the same way. A failure here also ends the request
			   // before any output exists.
			   reader_find = new System.IO.StreamReader(Mb_find, utf8);
			   string strFind = "";
			   while( (strFind = reader_find.ReadLine()) != null )
					find.Append( strFind + "\r\n");
			   }
           catch( Exception findEx )
			    {
							Response.Write(findEx.Message);
							Response.End();
							reader_find.Close();
			   }
		  // 在quest模板里读取
		try{
			   // The ask-page template comes from the BannerPath folder, so a template set without
			   // this file stops the rebuild.
			   reader_quest = new System.IO.StreamReader(Mb_quest, utf8);
			   string strquest = "";
			   while( (strquest = reader_quest.ReadLine()) != null )
					quest.Append( strquest + "\r\n");
			}
        catch(Exception quesEx)
			   {
							Response.Write(quesEx.Message);
							Response.End();
							reader_quest.Close();
			   }
		// 在feadback模板里读取
		try{
			   // The feedback template follows the same read-and-join pattern, and its failure
			   // handling also ends the request.
			   reader_feedback = new System.IO.StreamReader(Mb_feedback, utf8);
			   string strfeadback = "";
			   while( (strfeadback = reader_feedback.ReadLine()) != null )
					feedback.Append( strfeadback + "\r\n");
						}
            catch(Exception feaEx)
			   {
							Response.Write(feaEx.Message);
							Response.End();
							reader_feedback.Close();
			   }
			   // 在cust模板里读取
		try{
			   // The customer template is the last of the five reads. From here on all five
			   // builders hold raw template text.
			   reader_cust = new System.IO.StreamReader(Mb_cust, utf8);
			   string strcust = "";
			   while( (strcust = reader_cust.ReadLine()) != null )
					cust.Append( strcust + "\r\n");
			   }
           catch(Exception custEx)
			  {
							Response.Write(custEx.Message);
							Response.End();
							reader_cust.Close();
			  }

             //广告内容
		  if (Session["free"].ToString() == "1")
		  {

			  // If no home-template line began with $ad, str_ad is still empty, so IndexOf returns
			  // -1. In that case the method alerts and returns without writing any page. This
			  // check only runs when the session's free flag equals "1".
			  if (str_ad.IndexOf("$ad") != 0)
			  {
				  Response.Write("<script>alert(\"首页模板参数丢失,请与qq:10000000或tel:0000-00000000联系!\")</script>");
				  return;
              }

			  string mb_ad;
			   mb_ad = "\r<iframe src=\"http://www.amazon.cn/mn/assocLinkApp?action=asso_easy&e=5&source=netcontrol\" width=\"600\" height=\"60\" scrolling=\"no\" marginwidth=\"0\" marginheight=\"0\" frameborder=\"0\"></iframe>\r";

			   // Only the home builder is changed here. Every $ad occurrence in it becomes the
			   // iframe markup, padded with carriage returns on both sides.
			   index.Replace("$ad",mb_ad);

		  }
			//流量代码处理
			 System.Data.OleDb.OleDbConnection myConn_liuliang = new System.Data.OleDb.OleDbConnection(mydb.sCon);
	         // Reads the tracking code rows that are in use. If there are several, the last one
	         // read wins because he_liuliang is overwritten on each row.
	         string strsql_liuliang = "select * from liuliang  where if_use = true ";
            System.Data.OleDb.OleDbCommand myCommand_liuliang = new System.Data.OleDb.OleDbCommand(strsql_liuliang , myConn_liuliang);
	                   myConn_liuliang.Open();
	       OleDbDataReader myReader_liuliang = myCommand_liuliang.ExecuteReader();

		string he_liuliang = "";

		if(myReader_liuliang.HasRows)
		while( myReader_liuliang.Read() )
		{
			he_liuliang =  myReader_liuliang["liuliang_code"].ToString().Trim();
		}

            myReader_liuliang.Close();
             myConn_liuliang.Close();

             // The same tracking code goes into all five pages. With no active row, he_liuliang
             // stays empty and the $tj tokens are simply removed.
             find.Replace("$tj",he_liuliang);
			 index.Replace("$tj",he_liuliang);
			 quest.Replace("$tj",he_liuliang);
			 feedback.Replace("$tj",he_liuliang);
             cust.Replace("$tj",he_liuliang);

			// 处理图片路径

		string pics1 = BannerPath + "ad1.jpg|" + BannerPath + "ad2.jpg|" + BannerPath + "ad3.jpg|" + BannerPath + "ad4.jpg";
		// Both strings are pipe-separated lists of four ad images. For example, with BannerPath
		// "skins/blue/", pics1 starts "skins/blue/ad1.jpg|skins/blue/ad2.jpg" and pics2 starts
		// "../skins/blue/ad1.jpg|../skins/blue/ad2.jpg". The "../" form goes to the three pages
		// written one folder deeper.
		string pics2 = "../" + BannerPath + "ad1.jpg|../"  + BannerPath + "ad2.jpg|../" + BannerPath + "ad3.jpg|../" +  BannerPath + "ad4.jpg";

            index.Replace("$2pic",pics1);
            find.Replace("$2pic",pics1);
            quest.Replace("$2pic",pics2);
            feedback.Replace("$2pic",pics2);
            cust.Replace("$2pic",pics2);

			// The home and search pages get the home stylesheet. The three sub-pages get the
			// inner-page stylesheet read from the leiye_css column.
			index.Replace("$1ss",IndexCssName);
            find.Replace("$1ss",IndexCssName);
            quest.Replace("$1ss",PageCss);
            feedback.Replace("$1ss",PageCss);
            cust.Replace("$1ss",PageCss);

        //top_nav链接菜单

             c_menu();

			 // smenu is read only after the c_menu call above, and the same menu markup is dropped
			 // into all five pages.
			 index.Replace("$menu",smenu);
             find.Replace("$menu",smenu);
            quest.Replace("$menu",smenu);
            feedback.Replace("$menu",smenu);
            cust.Replace("$menu",smenu);

         //  读取楼层信息

		System.Data.OleDb.OleDbConnection myConn = new System.Data.OleDb.OleDbConnection(mydb.sCon);
	    // public1 holds the site-wide settings: keyword, domain, contact details, notice text and
	    // description.
	    string strSql = "select  * from public1";

	System.Data.OleDb.OleDbCommand myCommandd = new System.Data.OleDb.OleDbCommand(strSql , myConn);
	    myConn.Open();
	    OleDbDataReader myReader2 = myCommandd.ExecuteReader();
      string keyword = "";
		string ftop_navlink = "";

		string fax_index = "";
		string mobile_index = "";
		string man_index = "";
		string email_index = "";
		string address_index = "";
		string gonggao_index = "";
		string d_index = "";
		string ik_index = "";
		string key_index = "";
		string mulu_index = "";

		// The replacements run inside the row loop. With several rows, the first row's values fill
		// the tokens and later rows find them already gone. SiteDomain and ContactLine still end
		// with the last row's values, and every later section builds absolute links from
		// SiteDomain.
		if(myReader2.HasRows)
		while( myReader2.Read() )
		{
			keyword = myReader2["keyword"].ToString().Trim();
			SiteDomain = myReader2["yuming"].ToString().Trim();
		// $rt becomes two links that both show the keyword text: one to the site root and one to
		// /sitemap-1.htm on the same domain.
		ftop_navlink = "<A href=http://" + SiteDomain + " title=" + keyword + ">" + keyword + "</A>&nbsp;|&nbsp;<A href=http://" + SiteDomain + "/sitemap-1.htm title=" + keyword + ">" + keyword + "</A>";
		// $mulu is substituted only in the four non-home pages. The home builder never receives
		// it.
		mulu_index = "<A href=http://" + SiteDomain + ">首页</A>";

		// ContactLine is a page field, so it keeps the labelled hotline text after this method
		// moves on.
		ContactLine = "热线电话:" + myReader2["contactus"].ToString().Trim();
		fax_index = myReader2["fax"].ToString().Trim();
		mobile_index = myReader2["mobile"].ToString().Trim();
		man_index = myReader2["lx_man"].ToString().Trim();
		email_index = myReader2["email"].ToString().Trim();
		address_index = myReader2["address"].ToString().Trim();
		gonggao_index = myReader2["gonggao"].ToString().Trim();
		d_index = myReader2["description"].ToString().Trim();
		ik_index = keyword;
		key_index = keyword;

		 // Each contact value gets its display label after being read, so an empty column still
		 // produces the bare label, for example "Fax:".
		 fax_index = "Fax:" + fax_index;
         mobile_index = "手机:" + mobile_index;
         man_index = "联系人:" + man_index;
         // The email becomes a mailto link whose visible text is the address itself.
         email_index = "邮箱:<a href=mailto:" + email_index + ">" + email_index + "</a>";
		 address_index = "地址:" + address_index;

		index.Replace("$tel",ContactLine);
		index.Replace("$fax",fax_index);
		index.Replace("$mobile",mobile_index);
		index.Replace("$lx_man",man_index);
		index.Replace("$email",email_index);
		index.Replace("$add",address_index);
		index.Replace("$gonggao",gonggao_index);
		index.Replace("$rt",ftop_navlink);

		find.Replace("$tel",ContactLine);
        find.Replace("$mulu",mulu_index);
		find.Replace("$fax",fax_index);
		find.Replace("$mobile",mobile_index);
		find.Replace("$lx_man",man_index);
		find.Replace("$email",email_index);
		find.Replace("$add",address_index);
		find.Replace("$gonggao",gonggao_index);
		find.Replace("$rt",ftop_navlink);
		find.Replace("$ik",ik_index);
		find.Replace("$key",key_index);
		find.Replace("$d",d_index);

		quest.Replace("$tel",ContactLine);
        quest.Replace("$mulu",mulu_index);
		quest.Replace("$fax",fax_index);
		quest.Replace("$mobile",mobile_index);
		quest.Replace("$lx_man",man_index);
		quest.Replace("$email",email_index);
		quest.Replace("$add",address_index);
		quest.Replace("$gonggao",gonggao_index);
		quest.Replace("$rt",ftop_navlink);
	    quest.Replace("$ik",ik_index);
		quest.Replace("$key",key_index);
		quest.Replace("$d",d_index);

		feedback.Replace("$tel",ContactLine);
		feedback.Replace("$mulu",mulu_index);
		feedback.Replace("$fax",fax_index);
		feedback.Replace("$mobile",mobile_index);
		feedback.Replace("$lx_man",man_index);
		feedback.Replace("$email",email_index);
		feedback.Replace("$add",address_index);
		feedback.Replace("$gonggao",gonggao_index);
		feedback.Replace("$rt",ftop_navlink);
		feedback.Replace("$ik",ik_index);
		feedback.Replace("$key",key_index);
		feedback.Replace("$d",d_index);

		cust.Replace("$tel",ContactLine);
		cust.Replace("$mulu",mulu_index);
		cust.Replace("$fax",fax_index);
		cust.Replace("$mobile",mobile_index);
		cust.Replace("$lx_man",man_index);
		cust.Replace("$email",email_index);
		cust.Replace("$add",address_index);
		cust.Replace("$gonggao",gonggao_index);
		cust.Replace("$rt",ftop_navlink);
		cust.Replace("$ik",ik_index);
		cust.Replace("$key",key_index);
		cust.Replace("$d",d_index);

		// The home page gets $key, $ik and $d last. $ik and $key both carry the site keyword, and
		// $d carries the description.
		index.Replace("$key",key_index);
		index.Replace("$ik",ik_index);
		index.Replace("$d",d_index);

		}

            myReader2.Close();
             myConn.Close();

            //在线客服

             string mytype = "qq";

		    System.Data.OleDb.OleDbConnection myConn_order = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        // Looks up the online-service rows whose kf_type equals the fixed type string in
 	        // mytype.
 	        string strSql_order = "select  kf_type,kf_qq,kf_name from kefu where kf_type = '" + mytype + "' ";

	        System.Data.OleDb.OleDbCommand myCommand1 = new System.Data.OleDb.OleDbCommand(strSql_order , myConn_order);
	                  myConn_order.Open();
	       OleDbDataReader myReader3 = myCommand1.ExecuteReader();

		// Only the first row's kf_qq value reaches each page, prefixed with its label, because $qq
		// is consumed on the first replacement.
		if(myReader3.HasRows)
		while( myReader3.Read())
			          {
		       				find.Replace("$qq","QQ:" + myReader3["kf_qq"].ToString().Trim()) ;
		    				quest.Replace("$qq","QQ:" + myReader3["kf_qq"].ToString().Trim()) ;
		    				feedback.Replace("$qq","QQ:" + myReader3["kf_qq"].ToString().Trim()) ;
		    				cust.Replace("$qq","QQ:" + myReader3["kf_qq"].ToString().Trim()) ;
							index.Replace("$qq","QQ:" + myReader3["kf_qq"].ToString().Trim()) ;
			     	   }

            myReader3.Close();
             myConn_order.Close();

		    // The first reader and connection are closed above before these variables are
		    // reassigned. The second query therefore reuses the names without leaving the earlier
		    // pair open.
		    mytype = "feedburner";

             myConn_order= new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	         strSql_order = "select  mail_type,mail_code,mail_name from mail_list where mail_type = '" + mytype + "' ";

	         myCommand1 = new System.Data.OleDb.OleDbCommand(strSql_order , myConn_order);
	                  myConn_order.Open();
	         myReader3 = myCommand1.ExecuteReader();

		 if(myReader3.HasRows)
		 while( myReader3.Read())
			          {
		       				// mail_code is inserted as raw markup into every page. Again only the
		       				// first matching row has any effect.
		       				find.Replace("$jmail",myReader3["mail_code"].ToString().Trim()) ;
		    				quest.Replace("$jmail",myReader3["mail_code"].ToString().Trim()) ;
		    				feedback.Replace("$jmail",myReader3["mail_code"].ToString().Trim()) ;
		    				cust.Replace("$jmail",myReader3["mail_code"].ToString().Trim()) ;
							index.Replace("$jmail",myReader3["mail_code"].ToString().Trim()) ;
			     	   }

            myReader3.Close();
             myConn_order.Close();

			 // rss
				 string rss;
                // The RSS link and icon are absolute URLs on SiteDomain, so they reflect the
                // domain read in the public1 section.
                rss = "<a href='http://" + SiteDomain + "/rss.xml'>" + "<img src='http://" + SiteDomain + "/image/xml.gif' border='0'>" + "</a>";

                index.Replace("$rss",rss);;
                find.Replace("$rss",rss);;
                quest.Replace("$rss",rss);;
                feedback.Replace("$rss",rss);;
                cust.Replace("$rss",rss);;

                 //友情链接
                string link = "";

				// Every row in the link table becomes a friendly link.
				System.Data.OleDb.OleDbConnection myConn_link = new System.Data.OleDb.OleDbConnection(mydb.sCon);
                string strSql_link = "select  * from link";

                System.Data.OleDb.OleDbCommand myCommand2 = new System.Data.OleDb.OleDbCommand(strSql_link , myConn_link);
                      myConn_link.Open();
                      OleDbDataReader myReader4 = myCommand2.ExecuteReader();

		        string link_name;
		        string link_url;

		     if(myReader4.HasRows)
		            while( myReader4.Read() )
		            {
			            link_url  = myReader4["link_url"].ToString().Trim();
			            link_name = myReader4["link_name"].ToString().Trim();

			        // Each link is followed by " | ", including the last one. For example, rows A
			        // and B give "<A href=urlA>A</A> | <A href=urlB>B</A> | ".
			        link = link + "<A href=" + link_url + ">" +  link_name  + "</A> | ";
		            }

                myReader4.Close();
                myConn_link.Close();

                index.Replace("$link",link);
                find.Replace("$link",link);
                quest.Replace("$link",link);
                feedback.Replace("$link",link);
                cust.Replace("$link",link);

            //产品
		string pblist = "";
		string xx_title = "";

		System.Data.OleDb.OleDbConnection p_conn = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	    // Takes up to eight categories, ordered by p_type then p_etype. Each one contributes a
 	    // header and its items to the $p block.
 	    string p_itemsql = "select top 8 * from pb_type_view order by p_type,p_etype asc ";

	    System.Data.OleDb.OleDbCommand p_cmd = new System.Data.OleDb.OleDbCommand(p_itemsql , p_conn);
	          p_conn.Open();
	    OleDbDataReader p_rd = p_cmd.ExecuteReader();

		if(p_rd.HasRows)
		while( p_rd.Read() )
		{
		    // $tt exists only in the search page and receives the first category's title. xx_title
		    // keeps the current category's title for the header block below.
		    xx_title = p_rd["p_type"].ToString().Trim();
            find.Replace("$tt",xx_title);

			string sNo;
			sNo = p_rd["p_etype"].ToString().Trim();
			// Repeats the category folder four times to pair with the four ad images in $2pic. For
			// example, sNo "tea" gives "tea/|tea/|tea/|tea/", and link3 gives
			// "../tea/|../tea/|../tea/|../tea/". Only the first category lands, since the tokens
			// are consumed.
			string link2 = sNo + "/" + "|" + sNo + "/" + "|" + sNo + "/" + "|" + sNo + "/";
			string link3 = "../" + sNo + "/" + "|../" + sNo + "/" + "|../" + sNo + "/" + "|../" + sNo + "/";
			index.Replace("$2link",link2);
            find.Replace("$2link",link2);
            quest.Replace("$2link",link3);
            feedback.Replace("$2link",link3);
            cust.Replace("$2link",link3);

			// Resets for each category, so only the first item of each category is preceded by the
			// category header.
			int my_int = 1;

			System.Data.OleDb.OleDbConnection p2_conn = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        // OleDb binds ? placeholders by position, so the "@p_etype" name is never matched
 	        // against the SQL. Up to eight items are fetched per category.
 	        string p2_itemsql = "select  top 8 * from ps_type_view where p_etype = ? ";

	        System.Data.OleDb.OleDbCommand p2_cmd = new System.Data.OleDb.OleDbCommand(p2_itemsql , p2_conn);
	        p2_cmd.Parameters.AddWithValue("@p_etype", sNo);
	                  p2_conn.Open();
	       OleDbDataReader p2_rd = p2_cmd.ExecuteReader();

		if(p2_rd.HasRows)
		while( p2_rd.Read() )
		{
		    string p2_type;
		    string p2_cont;
			string pic_path;

		    p2_type = p2_rd["p_type2"].ToString().Trim();
		    p2_cont = p2_rd["p2_cont"].ToString().Trim();
			pic_path = p2_rd["pic_path"].ToString().Trim();

			b = "/" + p2_rd["p_etype"].ToString().Trim() + "/";
			string p2_url = b + p2_rd["xx_website"].ToString().Trim();

			string pbs;
            // The first item of a category (my_int 1) gets the category header with a rule and a
            // title link before the item block. Items 2 and later get only the item block.
            if (my_int <= 1)
	        {

		       pbs = pblist +

	  "<DIV class=p>\r\n" +
	  " <DIV class=bb1></DIV>\r\n" +
	  "<DIV class=p2><A href=http://" + SiteDomain + b + ">" + xx_title + "</A>\r\n" +
	  "</DIV></DIV>\r\n" +
	  "<DIV class=c></div>\r\n" +
	   "<DIV class=c>\r\n"+
	  "<DIV class=pp><A href=http://" + SiteDomain +  p2_url + "><IMG src=http://" + SiteDomain + pic_path + " width=70 height=80 border =0></a></DIV>\r\n" +
	  "<DIV class=s1>\r\n" +
	  "<A href=http://" + SiteDomain +  p2_url + ">" + p2_type + "</A></DIV>\r\n" +
	  "<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>" + p2_cont  + "</DIV>\r\n" +
	  "<DIV style=CLEAR: both></DIV><br></DIV>\r\n";

				}
				else
				{
					 pbs = pblist +

	   "<DIV class=c>\r\n"+
	  "<DIV class=pp><A href=http://" + SiteDomain +  p2_url + "><IMG src=http://" + SiteDomain + pic_path + " width=70 height=80 border =0></a> </DIV>\r\n" +
	  "<DIV class=s1>\r\n" +
	  "<A href=http://" + SiteDomain +  p2_url + ">" + p2_type + "</A></DIV>\r\n" +
	  "<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>" + p2_cont  + "</DIV>\r\n" +
	  "<DIV style=CLEAR: both></DIV><br></DIV>\r\n";

				}
	     // pblist keeps growing across all categories. Eight categories with eight items each give
	     // at most 64 item blocks.
	     pblist = pbs;
		 my_int = my_int + 1;
		      }
           p2_rd.Close();
             p2_conn.Close();

		}

            p_rd.Close();
             p_conn.Close();

			// $p is filled only after $2pic has already been replaced in every builder, so the
			// short $p token cannot cut into that longer one.
			index.Replace("$p",pblist);
            find.Replace("$p",pblist);
            quest.Replace("$p",pblist);
            feedback.Replace("$p",pblist);
            cust.Replace("$p",pblist);

			 // 最新推荐内容
         //  读取最新推荐2内容
		 string mytype2 = "首页二";
		// Section two reads a single xx_index entry of its fixed type. Its title and content fill
		// $2c-t and $index-2c.
		string xx_cont2 = "";

		 System.Data.OleDb.OleDbConnection connxx2 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	     string strsql_xx2 = "select top 1  xx_title,xx_cont,find_key from xx_index where xx_type = '" + mytype2 + "' ";

	     System.Data.OleDb.OleDbCommand cmdxx2 = new System.Data.OleDb.OleDbCommand(strsql_xx2 , connxx2);
	          connxx2.Open();
	     OleDbDataReader rdxx2 = cmdxx2.ExecuteReader();

		if(rdxx2.HasRows)
		while( rdxx2.Read() )
		{
		    xx_cont2 = rdxx2["xx_cont"].ToString().Trim();

		// Section two turns paragraph tags into <br>, so its paragraphs become line breaks.
		xx_cont2 = xx_cont2.Replace("</p>","<br>");
		xx_cont2 = xx_cont2.Replace("<p>","<br>");

			// The title and content go into all five pages. With no matching row, both tokens are
			// left in place.
			index.Replace("$index-2c",xx_cont2);
			find.Replace("$2c-t",rdxx2["xx_title"].ToString().Trim());
			find.Replace("$index-2c",xx_cont2);
			quest.Replace("$2c-t",rdxx2["xx_title"].ToString().Trim());
			feedback.Replace("$2c-t",rdxx2["xx_title"].ToString().Trim());
			cust.Replace("$2c-t",rdxx2["xx_title"].ToString().Trim());
			quest.Replace("$index-2c",xx_cont2);
			feedback.Replace("$index-2c",xx_cont2);
			cust.Replace("$index-2c",xx_cont2);
			index.Replace("$2c-t",rdxx2["xx_title"].ToString().Trim());

		}

            rdxx2.Close();
             connxx2.Close();

		// 最新推荐内容
         //  读取最新推荐3内容
		mytype2 = "首页三";
		// Section three repeats the single-entry read with the next type literal. Its output fills
		// $3c-t and $index-3c.
		string xx_cont3 = "";

		connxx2 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	    strsql_xx2 = "select top 1  xx_title,xx_cont,find_key from xx_index where xx_type = '" + mytype2 + "' ";

	    cmdxx2 = new System.Data.OleDb.OleDbCommand(strsql_xx2 , connxx2);
	          connxx2.Open();
	    rdxx2 = cmdxx2.ExecuteReader();

		if(rdxx2.HasRows)
		while( rdxx2.Read() )
		{
			 find.Replace("$3c-t",rdxx2["xx_title"].ToString().Trim());
		    xx_cont3 = rdxx2["xx_cont"].ToString().Trim();

		    // Unlike section two, paragraph tags are removed with nothing put in their place, so
		    // paragraphs run together.
		    xx_cont3 = xx_cont3.Replace("</p>","");
		    xx_cont3 = xx_cont3.Replace("<p>","");

			index.Replace("$index-3c",xx_cont3);
			find.Replace("$index-3c",xx_cont3);
			quest.Replace("$3c-t",rdxx2["xx_title"].ToString().Trim());
			feedback.Replace("$3c-t",rdxx2["xx_title"].ToString().Trim());
			cust.Replace("$3c-t",rdxx2["xx_title"].ToString().Trim());
			quest.Replace("$index-3c",xx_cont3);
			feedback.Replace("$index-3c",xx_cont3);
			cust.Replace("$index-3c",xx_cont3);
			index.Replace("$3c-t",rdxx2["xx_title"].ToString().Trim());
		}
            rdxx2.Close();
             connxx2.Close();

			 //   首页四

              string mytype4 = "首页四";
              // Sections four through twelve repeat one pattern, each with its own type literal
              // and token number: a list of up to 20 entries, then a trailing "more" item. b is
              // reset so that, with no rows, the more item links to the site root.
              b = "";
		    	string xx_cont4 = "";
			 	string xx_title4 = "";
			 	string fabu_date = "";
			 	DateTime t1;

			 System.Data.OleDb.OleDbConnection connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        // There is no order by clause, so which 20 rows appear and in what order depends on
 	        // the database's default row order.
 	        string strsql_xx4 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + mytype4 + "' ";

	        System.Data.OleDb.OleDbCommand cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	        OleDbDataReader rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
			 // b keeps the last row's folder after the loop ends. The trailing more item links
			 // there.
			 b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			 ArticleUrl = b + rdxx4["xx_website"].ToString().Trim();

			xx_title = rdxx4["xx_title"].ToString().Trim();
			fabu_date = rdxx4["fabu_date"].ToString().Trim();
			// xx_title4 ends up holding the last row's find_key. It serves both as the more item's
			// label and as the $4c-t heading.
			xx_title4 = rdxx4["find_key"].ToString().Trim();

		    // DateTime.Parse follows the server's current culture and throws FormatException on a
		    // value it cannot read, which ends the whole rebuild. MM-dd then keeps only a
		    // two-digit month and day.
		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

		     // The title is attribute-encoded in the title attribute but inserted raw as the link
		     // text.
		     xx_cont4 = xx_cont4 + "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + HttpUtility.HtmlAttributeEncode(xx_title) + "\"  href=http://" + SiteDomain + ArticleUrl + ">" + xx_title + "</A></LI>\r\n";

		}

            rdxx4.Close();
             connxx4.Close();

			        // Appends a final bold item showing the current month-day. It links to the
			        // last row's folder with the label "[ key ]更多...". When there are no rows,
			        // both the label and the folder are empty.
			        string my_today = DateTime.Now.ToString("MM-dd").Trim();
			   xx_cont4 = xx_cont4 + "<LI><b>" + my_today + "</b>" + "<A title=" + xx_title4 + "  href=http://" + SiteDomain + b + ">" + "[ " + xx_title4 + " ]更多..." + "</A></LI>\r\n";

		     // The list and its heading go into all five pages under the section's numbered
		     // tokens.
		     index.Replace("$index-4c",xx_cont4);
            index.Replace("$4c-t",xx_title4);
            find.Replace("$index-4c",xx_cont4);
            find.Replace("$4c-t",xx_title4);
            quest.Replace("$index-4c",xx_cont4);
            quest.Replace("$4c-t",xx_title4);
            feedback.Replace("$index-4c",xx_cont4);
             feedback.Replace("$4c-t",xx_title4);
            cust.Replace("$index-4c",xx_cont4);
           cust.Replace("$4c-t",xx_title4);

			 //   首页五

              mytype4 = "首页五";
              // Section five uses the same list-plus-more pattern, with its own builder variables
              // and $index-5c / $5c-t tokens.
              b = "";
		    string xx_cont4_5 = "";
			string xx_title4_5 = "";

			 connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        strsql_xx4 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + mytype4 + "' ";

	        cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	        rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
				 // b and ArticleUrl are overwritten per row. Once the loop ends, b still holds the
				 // last row's folder, which the more item links to.
				 b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			     ArticleUrl = b + rdxx4["xx_website"].ToString().Trim();

			     xx_title = rdxx4["xx_title"].ToString().Trim();
			     fabu_date = rdxx4["fabu_date"].ToString().Trim();
			     xx_title4_5 = rdxx4["find_key"].ToString().Trim();

		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

		     xx_cont4_5 = xx_cont4_5 + "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + HttpUtility.HtmlAttributeEncode(xx_title) + "\"  href=http://" + SiteDomain + ArticleUrl + ">" + xx_title + "</A></LI>\r\n";

		}

            rdxx4.Close();
             connxx4.Close();

		  my_today = DateTime.Now.ToString("MM-dd").Trim();
		  // With no rows, the only item is the dated more link with empty text pointing at the
		  // site root.
		  xx_cont4_5 = xx_cont4_5 + "<LI><b>" + my_today + "</b>" + "<A title=" + xx_title4_5 + "  href=http://" + SiteDomain + b + ">" + "[ " + xx_title4_5 + " ]更多..." + "</A></LI>\r\n";

		   index.Replace("$index-5c",xx_cont4_5);
            index.Replace("$5c-t",xx_title4_5);
             find.Replace("$index-5c",xx_cont4_5);
            find.Replace("$5c-t",xx_title4_5);
             quest.Replace("$index-5c",xx_cont4_5);
            quest.Replace("$5c-t",xx_title4_5);
            feedback.Replace("$index-5c",xx_cont4_5);
             feedback.Replace("$5c-t",xx_title4_5);
             cust.Replace("$index-5c",xx_cont4_5);
           cust.Replace("$5c-t",xx_title4_5);

			 //   首页六

              mytype4 = "首页六";
              // Section six repeats the pattern. Its tokens end in 6c and 6c-t.
              b = "";
		    string xx_cont4_6 = "";
			string xx_title4_6 = "";

			 connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        strsql_xx4 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + mytype4 + "' ";

	        cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	        rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
				 b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			     ArticleUrl = b + rdxx4["xx_website"].ToString().Trim();

			     xx_title = rdxx4["xx_title"].ToString().Trim();
			     fabu_date = rdxx4["fabu_date"].ToString().Trim();
			     // As before, only the last row's find_key survives into xx_title4_6 and so
			     // becomes the section heading.
			     xx_title4_6 = rdxx4["find_key"].ToString().Trim();

		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

		     xx_cont4_6 = xx_cont4_6 + "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + HttpUtility.HtmlAttributeEncode(xx_title) + "\"  href=http://" + SiteDomain + ArticleUrl + ">" + xx_title + "</A></LI>\r\n";

		}

            rdxx4.Close();
             connxx4.Close();

		  my_today = DateTime.Now.ToString("MM-dd").Trim();
		  xx_cont4_6 = xx_cont4_6 + "<LI><b>" + my_today + "</b>" + "<A title=" + xx_title4_6 + "  href=http://" + SiteDomain + b + ">" + "[ " + xx_title4_6 + " ]更多..." + "</A></LI>\r\n";

		   index.Replace("$index-6c",xx_cont4_6);
            index.Replace("$6c-t",xx_title4_6);
             find.Replace("$index-6c",xx_cont4_6);
            find.Replace("$6c-t",xx_title4_6);
             quest.Replace("$index-6c",xx_cont4_6);
            quest.Replace("$6c-t",xx_title4_6);
            feedback.Replace("$index-6c",xx_cont4_6);
             feedback.Replace("$6c-t",xx_title4_6);
             cust.Replace("$index-6c",xx_cont4_6);
           cust.Replace("$6c-t",xx_title4_6);

			 //   首页七

              mytype4 = "首页七";
              // Section seven repeats the pattern for the next type literal.
              b = "";
		    string xx_cont4_7 = "";
			string xx_title4_7 = "";

			 connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        strsql_xx4 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + mytype4 + "' ";

	        cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	        rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
				 b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			     ArticleUrl = b + rdxx4["xx_website"].ToString().Trim();

			     xx_title = rdxx4["xx_title"].ToString().Trim();
			     fabu_date = rdxx4["fabu_date"].ToString().Trim();
			     // The heading comes from the last row's find_key.
			     xx_title4_7 = rdxx4["find_key"].ToString().Trim();

		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

		     xx_cont4_7 = xx_cont4_7 + "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + HttpUtility.HtmlAttributeEncode(xx_title) + "\"  href=http://" + SiteDomain + ArticleUrl + ">" + xx_title + "</A></LI>\r\n";

		}

            rdxx4.Close();
             connxx4.Close();

		    my_today = DateTime.Now.ToString("MM-dd").Trim();
		  xx_cont4_7 = xx_cont4_7 + "<LI><b>" + my_today + "</b>" + "<A title=" + xx_title4_7 + "  href=http://" + SiteDomain + b + ">" + "[ " + xx_title4_7 + " ]更多..." + "</A></LI>\r\n";

		   index.Replace("$index-7c",xx_cont4_7);
            index.Replace("$7c-t",xx_title4_7);
             find.Replace("$index-7c",xx_cont4_7);
            find.Replace("$7c-t",xx_title4_7);
             quest.Replace("$index-7c",xx_cont4_7);
            quest.Replace("$7c-t",xx_title4_7);
            feedback.Replace("$index-7c",xx_cont4_7);
             feedback.Replace("$7c-t",xx_title4_7);
             cust.Replace("$index-7c",xx_cont4_7);
           cust.Replace("$7c-t",xx_title4_7);

			 //   首页八

              mytype4 = "首页八";
              // Section eight repeats the pattern for the next type literal.
              b = "";
		    string xx_cont4_8 = "";
			string xx_title4_8 = "";

			 connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        strsql_xx4 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + mytype4 + "' ";

	        cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	        rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
				 b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			     ArticleUrl = b + rdxx4["xx_website"].ToString().Trim();

			     xx_title = rdxx4["xx_title"].ToString().Trim();
			     fabu_date = rdxx4["fabu_date"].ToString().Trim();
			     // The heading comes from the last row's find_key.
			     xx_title4_8 = rdxx4["find_key"].ToString().Trim();

		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

		     xx_cont4_8 = xx_cont4_8 + "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + HttpUtility.HtmlAttributeEncode(xx_title) + "\"  href=http://" + SiteDomain + ArticleUrl + ">" + xx_title + "</A></LI>\r\n";

		}

            rdxx4.Close();
             connxx4.Close();

		    my_today = DateTime.Now.ToString("MM-dd").Trim();
		  xx_cont4_8 = xx_cont4_8 + "<LI><b>" + my_today + "</b>" + "<A title=" + xx_title4_8 + "  href=http://" + SiteDomain + b + ">" + "[ " + xx_title4_8 + " ]更多..." + "</A></LI>\r\n";

		   index.Replace("$index-8c",xx_cont4_8);
            index.Replace("$8c-t",xx_title4_8);
            find.Replace("$index-8c",xx_cont4_8);
            find.Replace("$8c-t",xx_title4_8);
            quest.Replace("$index-8c",xx_cont4_8);
            quest.Replace("$8c-t",xx_title4_8);
            feedback.Replace("$index-8c",xx_cont4_8);
             feedback.Replace("$8c-t",xx_title4_8);
             cust.Replace("$index-8c",xx_cont4_8);
           cust.Replace("$8c-t",xx_title4_8);

			 //   首页九

              mytype4 = "首页九";
              // Section nine repeats the pattern for the next type literal.
              b = "";
		    string xx_cont4_9 = "";
			string xx_title4_9 = "";

			 connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        strsql_xx4 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + mytype4 + "' ";

	        cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	        rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
				 b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			     ArticleUrl = b + rdxx4["xx_website"].ToString().Trim();

			     xx_title = rdxx4["xx_title"].ToString().Trim();
			     fabu_date = rdxx4["fabu_date"].ToString().Trim();
			     // The heading comes from the last row's find_key.
			     xx_title4_9 = rdxx4["find_key"].ToString().Trim();

		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

		     xx_cont4_9 = xx_cont4_9 + "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + HttpUtility.HtmlAttributeEncode(xx_title) + "\"  href=http://" + SiteDomain + ArticleUrl + ">" + xx_title + "</A></LI>\r\n";

		}

            rdxx4.Close();
             connxx4.Close();

		    my_today = DateTime.Now.ToString("MM-dd").Trim();
		  xx_cont4_9 = xx_cont4_9 + "<LI><b>" + my_today + "</b>" + "<A title=" + xx_title4_9 + "  href=http://" + SiteDomain + b + ">" + "[ " + xx_title4_9 + " ]更多..." + "</A></LI>\r\n";

		   index.Replace("$index-9c",xx_cont4_9);
            index.Replace("$9c-t",xx_title4_9);
             find.Replace("$index-9c",xx_cont4_9);
            find.Replace("$9c-t",xx_title4_9);
             quest.Replace("$index-9c",xx_cont4_9);
            quest.Replace("$9c-t",xx_title4_9);
            feedback.Replace("$index-9c",xx_cont4_9);
             feedback.Replace("$9c-t",xx_title4_9);
             cust.Replace("$index-9c",xx_cont4_9);
           cust.Replace("$9c-t",xx_title4_9);

			 //   首页十

              mytype4 = "首页十";
              // Section ten repeats the pattern. Its tokens carry a two-digit number, $index-10c
              // and $10c-t.
              b = "";
		    string xx_cont4_10 = "";
			string xx_title4_10 = "";

			 connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        strsql_xx4 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + mytype4 + "' ";

	        cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	        rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
				 b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			     ArticleUrl = b + rdxx4["xx_website"].ToString().Trim();

			     xx_title = rdxx4["xx_title"].ToString().Trim();
			     fabu_date = rdxx4["fabu_date"].ToString().Trim();
			     // The heading comes from the last row's find_key.
			     xx_title4_10 = rdxx4["find_key"].ToString().Trim();

		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

		     xx_cont4_10 = xx_cont4_10 + "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + HttpUtility.HtmlAttributeEncode(xx_title) + "\"  href=http://" + SiteDomain + ArticleUrl + ">" + xx_title + "</A></LI>\r\n";

		}

            rdxx4.Close();
             connxx4.Close();

		    my_today = DateTime.Now.ToString("MM-dd").Trim();
		  xx_cont4_10 = xx_cont4_10 + "<LI><b>" + my_today + "</b>" + "<A title=" + xx_title4_10 + "  href=http://" + SiteDomain + b + ">" + "[ " + xx_title4_10 + " ]更多..." + "</A></LI>\r\n";

		   index.Replace("$index-10c",xx_cont4_10);
            index.Replace("$10c-t",xx_title4_10);
            find.Replace("$index-10c",xx_cont4_10);
            find.Replace("$10c-t",xx_title4_10);
            quest.Replace("$index-10c",xx_cont4_10);
             quest.Replace("$10c-t",xx_title4_10);
            feedback.Replace("$index-10c",xx_cont4_10);
            feedback.Replace("$10c-t",xx_title4_10);
            cust.Replace("$index-10c",xx_cont4_10);
            cust.Replace("$10c-t",xx_title4_10);

			 //   首页十一

              mytype4 = "首页十一";
              // Section eleven repeats the pattern for the next type literal.
              b = "";
		    string xx_cont4_11 = "";
			string xx_title4_11 = "";

			 connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        strsql_xx4 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + mytype4 + "' ";

	        cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	        rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
				 b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			     ArticleUrl = b + rdxx4["xx_website"].ToString().Trim();

			     xx_title = rdxx4["xx_title"].ToString().Trim();
			     fabu_date = rdxx4["fabu_date"].ToString().Trim();
			     // The heading comes from the last row's find_key.
			     xx_title4_11 = rdxx4["find_key"].ToString().Trim();

		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

		     xx_cont4_11 = xx_cont4_11 + "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + HttpUtility.HtmlAttributeEncode(xx_title) + "\"  href=http://" + SiteDomain + ArticleUrl + ">" + xx_title + "</A></LI>\r\n";

		}

            rdxx4.Close();
             connxx4.Close();

		    my_today = DateTime.Now.ToString("MM-dd").Trim();
		  xx_cont4_11 = xx_cont4_11 + "<LI><b>" + my_today + "</b>" + "<A title=" + xx_title4_11 + "  href=http://" + SiteDomain + b + ">" + "[ " + xx_title4_11 + " ]更多..." + "</A></LI>\r\n";

		   index.Replace("$index-11c",xx_cont4_11);
            index.Replace("$11c-t",xx_title4_11);
             find.Replace("$index-11c",xx_cont4_11);
            find.Replace("$11c-t",xx_title4_11);
             quest.Replace("$index-11c",xx_cont4_11);
            quest.Replace("$11c-t",xx_title4_11);
            feedback.Replace("$index-11c",xx_cont4_11);
              feedback.Replace("$11c-t",xx_title4_11);
             cust.Replace("$index-11c",xx_cont4_11);
           cust.Replace("$11c-t",xx_title4_11);

			 //   首页十二

              mytype4 = "首页十二";
              // Section twelve is the last list-plus-more section.
              b = "";
		    string xx_cont4_12 = "";
			string xx_title4_12 = "";

			 connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        strsql_xx4 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + mytype4 + "' ";

	        cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	        rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
				 b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			     ArticleUrl = b + rdxx4["xx_website"].ToString().Trim();

			     xx_title = rdxx4["xx_title"].ToString().Trim();
			     fabu_date = rdxx4["fabu_date"].ToString().Trim();
			     // The heading comes from the last row's find_key.
			     xx_title4_12 = rdxx4["find_key"].ToString().Trim();

		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

		     xx_cont4_12 = xx_cont4_12 + "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + HttpUtility.HtmlAttributeEncode(xx_title) + "\"  href=http://" + SiteDomain + ArticleUrl + ">" + xx_title + "</A></LI>\r\n";

		}

            rdxx4.Close();
             connxx4.Close();

		    my_today = DateTime.Now.ToString("MM-dd").Trim();
		  xx_cont4_12 = xx_cont4_12 + "<LI><b>" + my_today + "</b>" + "<A title=" + xx_title4_12 + "  href=http://" + SiteDomain + b + ">" + "[ " + xx_title4_12 + " ]更多..." + "</A></LI>\r\n";

		   index.Replace("$index-12c",xx_cont4_12);
            index.Replace("$12c-t",xx_title4_12);
             find.Replace("$index-12c",xx_cont4_12);
            find.Replace("$12c-t",xx_title4_12);
             quest.Replace("$index-12c",xx_cont4_12);
            quest.Replace("$12c-t",xx_title4_12);
             feedback.Replace("$index-12c",xx_cont4_12);
            feedback.Replace("$12c-t",xx_title4_12);
             cust.Replace("$index-12c",xx_cont4_12);
               cust.Replace("$12c-t",xx_title4_12);

     //第六个调用读取内容
		 mytype4 = "首页一1";
		 // Starts the first of four home-only blocks. Each block is shaped by the selected index
		 // style in cb_index_type: article, list or product style. The block's markup goes into
		 // $index-1c1, and its heading uses a fixed label.
		 b = "";
		 string xx_content = "";
		 string find_content = "";
		 string test1 = "";
		 int my_int_p = 0;

		 string xx_title4_1 = "";
		 string p_mulu = "";
		 string p_type = "";
		 connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	     // The column list names mulu twice. Row values are read by name below, so only the first
 	     // mulu column is used.
 	     strsql_xx4 = "select top 20  xx_title,xx_website,fabu_date,find_key,mulu,xx_cont,mulu from xx_index where xx_type = '" + mytype4 + "'  ";

	     cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	     rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
 			// In article style each row overwrites xx_content, so the block shows only the last
 			// row's article. xx_dir, a page field, keeps that article's URL.
 			if (cb_index_type.SelectedItem.Text.Trim() == "文章样式")
			{

              b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			  xx_dir = b + rdxx4["xx_website"].ToString().Trim();
		       xx_title =   rdxx4["xx_title"].ToString().Trim();

			   test1 = rdxx4["xx_cont"].ToString().Trim();
		 // Changes <br />, </p> and <p> into control characters before RemoveHTML runs and
		 // restores them afterwards. This keeps those three tags out of what RemoveHTML sees as
		 // markup, while other tags are stripped.
		 test1 = test1.Replace("<br />","\u0001");
		 test1 = test1.Replace("</p>","\u0003");
		 test1 = test1.Replace("<p>","\u0004");
		 test1 = mydb.RemoveHTML(test1);
		 test1 = test1.Replace("\u0001","<br />");
		 test1 = test1.Replace("\u0003","</p>");
		 test1 = test1.Replace("\u0004","<p>");

			    // Cuts the text for the excerpt. Length 700 gives i = 600, which is 500 or more,
			    // so the first 400 characters are kept. Length 300 gives i = 200, so 200
			    // characters are kept. Length 50 gives i = -50, so i becomes 49. Length 0 gives i
			    // = 0 and an empty excerpt. An ellipsis is always appended.
			    int i = test1.Length - 100;
			    string test2 ="";

			  	if (i >= 500 )
			   test2 = test1.Substring(0,400) + "......";
			   else
			   {
			   if(i <= 0)
				 i = Math.Max(test1.Length - 1, 0);

			   test2 = test1.Substring(0,i) + "......";
			   }

			    // The excerpt ends with a line break and a "view details" link to the article's
			    // absolute URL.
			    test2  = test2 + "<br>" + "<a href=http://" + SiteDomain + xx_dir + ">查看详细</A>";

		       find_content = rdxx4["find_key"].ToString().Trim();
			   xx_title4_1 =find_content;

			   // The article block has an id=gg header with the article title and a more.gif link
			   // to the article's folder, followed by the excerpt.
			   xx_content =

"<DIV id=gg>\r\n" +
"<DIV class=cc>" + xx_title + "</DIV>\r\n" +
"<DIV class=more><a href=http://" + SiteDomain + b + "><IMG src='" + BannerPath + "more.gif'></A> </DIV></DIV>\r\n" +
"<DIV class=jj>" +  test2 + "</div>";

			}

       // List style adds one dated item per row. FooterHtml is overwritten on each row, so it ends
       // with the last row's title.
       if (cb_index_type.SelectedItem.Text.Trim() == "目录样式")
			{

              b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			  xx_dir = b + rdxx4["xx_website"].ToString().Trim();
		       xx_title =   rdxx4["xx_title"].ToString().Trim();
               FooterHtml =      xx_title;

		       find_content = rdxx4["find_key"].ToString().Trim();

			   fabu_date = rdxx4["fabu_date"].ToString().Trim();

		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

			   xx_content = xx_content +

		 "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + HttpUtility.HtmlAttributeEncode(xx_title) + "\" href=http://" + SiteDomain + xx_dir + ">" + xx_title + "</A></LI>\r\n";

			}
		}

		// The accumulated items are wrapped after the loop. The heading is the last row's title
		// and the more link goes to the last row's folder. With no rows, the list is empty and
		// both the heading and the folder are empty.
		if (cb_index_type.SelectedItem.Text.Trim() == "目录样式")
			{
              xx_content =

"<DIV id=gg>\r\n" +
 "<DIV class=cc>" + FooterHtml + "</DIV>\r\n" +
 "<DIV class=more><a href=http://" + SiteDomain + b + "><IMG src='" + BannerPath + "more.gif'></A> </DIV></DIV>\r\n"+
"<UL class=topnews-ul3>\r\n  " +
 xx_content + "</UL><br>";

			  xx_title4_1 =find_content;

			}

             // The reader is closed only after the wrap above, which reads values already copied
             // out of it.
             rdxx4.Close();
             connxx4.Close();

             // 产品
		  if (cb_index_type.SelectedItem.Text.Trim() == "产品样式")
			{

            // In product style both branches above were skipped, so the xx_index rows play no
            // part. The block is built from the p_type table instead, filtered by this fixed
            // product label.
            xx_title4_1 = "推荐产品";

			 xx_content = "";
			 // The product-count dropdown text must parse as an integer; int.Parse throws
			 // otherwise. The values 4, 8 and 12 select the matching row limit, newest first by
			 // fabu_date.
			 my_int_p = int.Parse(cb_product_type.SelectedItem.Text.Trim());

		System.Data.OleDb.OleDbConnection p_conn4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
			p_mulu = "";
            p_type = "";

			if ( my_int_p == 4 )
			 strsql_xx4 = "select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + xx_title4_1 + "' order by fabu_date desc ";
			 else
				 if ( my_int_p == 8 )
					strsql_xx4 = "select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + xx_title4_1 + "' order by fabu_date desc ";
				else
					 if ( my_int_p == 12 )
						strsql_xx4 = "select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + xx_title4_1 + "' order by fabu_date desc ";

	    System.Data.OleDb.OleDbCommand p_cmd4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , p_conn4);
	          p_conn4.Open();
	    OleDbDataReader p_rd4 = p_cmd4.ExecuteReader();

		if(p_rd4.HasRows)
		while( p_rd4.Read() )
		{
			 // b ends with the last product's folder, which the more link uses. Since b was reset
			 // at the section start, no rows means the link goes to the site root.
			 b = "/" + p_rd4["p_etype"].ToString().Trim() + "/";
			     ArticleUrl = b + p_rd4["xx_website"].ToString().Trim();

			    string p_etype = p_rd4["p_type2"].ToString().Trim();
			 // p_mulu joins the category and product name with a hyphen. It becomes the image alt
			 // text and the link title.
			 p_mulu = p_rd4["p_type"].ToString().Trim() + "-" + p_etype;

			 p_type = p_rd4["ptype"].ToString().Trim();

			    fabu_date = p_rd4["fabu_date"].ToString().Trim();
			 find_content = p_rd4["pic_path"].ToString().Trim();
			    t1 = DateTime.Parse(fabu_date);
		         fabu_date = t1.ToString("MM-dd");

		  // Each product is a list item 24% wide, so four fit on a row. The image is shown at a
		  // fixed 75×82.
		  xx_content = xx_content +
"<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://" + SiteDomain + ArticleUrl + "' >\r\n" +
 "<IMG alt='"+ p_mulu + "' src='" + find_content +  "' width=75 height=82></A>\r\n" +
 "  <BR><SPAN style='LINE-HEIGHT: 30px'><A title=" + p_mulu + " href='http://" + SiteDomain + ArticleUrl + "' >" + p_etype + "</A></SPAN></LI>\r\n";

		}

        // The heading is the last product's ptype value. With no rows it is empty, and the block
        // still renders an empty list.
        xx_content =

"<DIV id=gg>\r\n" +
 "<DIV class=cc>" + p_type + "</DIV>\r\n" +
 "<DIV class=more><a href=http://" + SiteDomain + b + "><IMG src='" + BannerPath + "more.gif'></A> </DIV></DIV>\r\n" +

"<UL class=newpro-ul>" + xx_content +

"</UL>";

          p_rd4.Close();
             p_conn4.Close();
		   }

 // 第六个调用的语句

		     index.Replace("$index-1c1",xx_content);
             // The home page's first block heading is a fixed label, whichever style was chosen.
             index.Replace("$1c1-t","最新推荐");

		   // $z becomes the absolute order-page URL on SiteDomain.
		   string tt_order = "http://" + SiteDomain + "/order/";
		   index.Replace("$z",tt_order);

		 // 第七个调用读取第二个信息内容

		     string mytype4_1 = "首页一2";
		     // The second home block repeats the first with the next type literal. Article style
		     // uses id=gg2 here, and product style uses a different product label.
		     b = "";

			string find_content4_1 = "";
			 xx_title4 = "";
		string p_content4_1 = "";

         connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        strsql_xx4 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu,xx_cont from xx_index  where xx_type = '" + mytype4_1 + "'";

	        cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	        rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
 			// Article style here records the link in ArticleUrl rather than xx_dir, so xx_dir
 			// keeps the value set by the first block.
 			if (cb_index_type.SelectedItem.Text.Trim() == "文章样式")
			{

              b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			  ArticleUrl = b + rdxx4["xx_website"].ToString().Trim();
		       xx_title =   rdxx4["xx_title"].ToString().Trim();

			   test1 = rdxx4["xx_cont"].ToString().Trim();
		 test1 = test1.Replace("<br />","\u0001");
		 test1 = test1.Replace("</p>","\u0003");
		 test1 = test1.Replace("<p>","\u0004");
		 test1 = mydb.RemoveHTML(test1);
		 test1 = test1.Replace("\u0001","<br />");
		 test1 = test1.Replace("\u0003","</p>");
		 test1 = test1.Replace("\u0004","<p>");

			    int i = test1.Length - 100;
			    string test2 ="";

			  	if (i >= 500 )
			   test2 = test1.Substring(0,400) + "......";
			   else
			   {
			   if(i <= 0)
				 i = Math.Max(test1.Length - 1, 0);

			   test2 = test1.Substring(0,i) + "......";
			   }

			    test2  = test2 + "<br>" + "<a href=http://" + SiteDomain + ArticleUrl + ">查看详细</A>";

		       find_content4_1 = rdxx4["find_key"].ToString().Trim();
			   xx_title4 =find_content4_1;

			   // As in the first block, only the last row's article remains in p_content4_1.
			   p_content4_1 =

"<DIV id=gg2>\r\n" +
"<DIV class=cc>" + xx_title + "</DIV>\r\n" +
"<DIV class=more><a href=http://" + SiteDomain + b + "><IMG src='" + BannerPath + "more.gif'></A> </DIV></DIV>\r\n" +
"<DIV class=jj>" +  test2 + "</div>";

		}

       // List style accumulates dated items, and FooterHtml ends with the last title.
       if (cb_index_type.SelectedItem.Text.Trim() == "目录样式")
			{

              b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			  xx_dir = b + rdxx4["xx_website"].ToString().Trim();
		       xx_title =   rdxx4["xx_title"].ToString().Trim();
              FooterHtml =      xx_title;
              find_content4_1 = rdxx4["find_key"].ToString().Trim();

			   fabu_date = rdxx4["fabu_date"].ToString().Trim();

		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

			   p_content4_1 = p_content4_1 +

		 "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + HttpUtility.HtmlAttributeEncode(xx_title) + "\" href=http://" + SiteDomain + xx_dir + ">" + xx_title + "</A></LI>\r\n";

			}
		}

		// The wrap uses id=gg, the last row's title as the heading and the last row's folder for
		// the more link.
		if (cb_index_type.SelectedItem.Text.Trim() == "目录样式")
			{
              p_content4_1 =

"<DIV id=gg>\r\n" +
 "<DIV class=cc>" + FooterHtml + "</DIV>\r\n" +
 "<DIV class=more><a href=http://" + SiteDomain + b + "><IMG src='" + BannerPath + "more.gif'></A> </DIV></DIV>\r\n"+
"<UL class=topnews-ul3>\r\n  " +
 p_content4_1 + "</UL><br>";

			  xx_title4 =find_content4_1;

			}

             rdxx4.Close();
             connxx4.Close();

             // 产品
		  if (cb_index_type.SelectedItem.Text.Trim() == "产品样式")
			{

             // Product style takes its products from the p_type rows carrying this label.
             xx_title4 = "促销产品";

		    p_content4_1 = "";
			 // The same 4/8/12 rule as the first block sets how many products are fetched.
			 my_int_p = int.Parse(cb_product_type.SelectedItem.Text.Trim());

		System.Data.OleDb.OleDbConnection p_conn4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
			p_mulu = "";
            p_type = "";

			if ( my_int_p == 4 )
			 strsql_xx4 = "select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + xx_title4 + "' order by fabu_date desc ";
			 else
				 if ( my_int_p == 8 )
					strsql_xx4 = "select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + xx_title4 + "' order by fabu_date desc ";
				else
					 if ( my_int_p == 12 )
						strsql_xx4 = "select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + xx_title4 + "' order by fabu_date desc ";

	    System.Data.OleDb.OleDbCommand p_cmd4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , p_conn4);
	          p_conn4.Open();
	    OleDbDataReader p_rd4 = p_cmd4.ExecuteReader();

		if(p_rd4.HasRows)
		while( p_rd4.Read() )
		{
			 // b and ArticleUrl follow each product, so the more link points to the last product's
			 // folder.
			 b = "/" + p_rd4["p_etype"].ToString().Trim() + "/";
			     ArticleUrl = b + p_rd4["xx_website"].ToString().Trim();

			    string p_etype = p_rd4["p_type2"].ToString().Trim();
			 p_mulu = p_rd4["p_type"].ToString().Trim() + "-" + p_etype;

			 p_type = p_rd4["ptype"].ToString().Trim();

			    fabu_date = p_rd4["fabu_date"].ToString().Trim();
			 find_content4_1 = p_rd4["pic_path"].ToString().Trim();
			    t1 = DateTime.Parse(fabu_date);
		         fabu_date = t1.ToString("MM-dd");

		  p_content4_1 = p_content4_1 +
"<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://" + SiteDomain + ArticleUrl + "' >\r\n" +
 "<IMG alt='"+ p_mulu + "' src='" + find_content4_1 +  "' width=75 height=82></A>\r\n" +
 "  <BR><SPAN style='LINE-HEIGHT: 30px'><A title=" + p_mulu + " href='http://" + SiteDomain + ArticleUrl + "' >" + p_etype + "</A></SPAN></LI>\r\n";

		}

        // The product list is wrapped under the last product's ptype heading.
        p_content4_1 =

"<DIV id=gg>\r\n" +
 "<DIV class=cc>" + p_type + "</DIV>\r\n" +
 "<DIV class=more><a href=http://" + SiteDomain + b + "><IMG src='" + BannerPath + "more.gif'></A> </DIV></DIV>\r\n" +

"<UL class=newpro-ul>" + p_content4_1 +

"</UL>";

          p_rd4.Close();
             p_conn4.Close();
		   }

 // 第七个调用的语句

		     index.Replace("$index-1c2",p_content4_1);
             // The second block's heading is a fixed label.
             index.Replace("$1c2-t","经典资讯");

		 // 第八个调用读取第三个信息内容

		     string mytype4_2 = "首页一3";
		     // The third home block repeats the pattern with the next type literal, id=gg3 for
		     // article style and its own product label.
		     b = "";

			string find_content4_2 = "";
			  xx_title4 = "";
		 string p_content4_2 = "";

         connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        strsql_xx4 = "select top 20 xx_title,xx_website,fabu_date,find_key,mulu,xx_cont from xx_index where xx_type = '" + mytype4_2 + "'  ";

	        cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	        rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
 			// In article style only the last row's excerpt survives.
 			if (cb_index_type.SelectedItem.Text.Trim() == "文章样式")
			{

              b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			  ArticleUrl = b + rdxx4["xx_website"].ToString().Trim();
		       xx_title =   rdxx4["xx_title"].ToString().Trim();

			   test1 = rdxx4["xx_cont"].ToString().Trim();
		 test1 = test1.Replace("<br />","\u0001");
		 test1 = test1.Replace("</p>","\u0003");
		 test1 = test1.Replace("<p>","\u0004");
		 test1 = mydb.RemoveHTML(test1);
		 test1 = test1.Replace("\u0001","<br />");
		 test1 = test1.Replace("\u0003","</p>");
		 test1 = test1.Replace("\u0004","<p>");

			    int i = test1.Length - 100;
			    string test2 ="";

			  	if (i >= 500 )
			   test2 = test1.Substring(0,400) + "......";
			   else
			   {
			   if(i <= 0)
				 i = Math.Max(test1.Length - 1, 0);

			   test2 = test1.Substring(0,i) + "......";
			   }

			    test2  = test2 + "<br>" + "<a href=http://" + SiteDomain + ArticleUrl + ">查看详细</A>";

		       find_content4_2 = rdxx4["find_key"].ToString().Trim();
			   xx_title4 =find_content4_2;

			   p_content4_2 =

"<DIV id=gg3>\r\n" +
"<DIV class=cc>" + xx_title + "</DIV>\r\n" +
"<DIV class=more><a href=http://" + SiteDomain + b + "><IMG src='" + BannerPath + "more.gif'></A> </DIV></DIV>\r\n" +
"<DIV class=jj>" +  test2 + "</div>";

		}

       // List style items are gathered here and wrapped after the loop.
       if (cb_index_type.SelectedItem.Text.Trim() == "目录样式")
			{

               b = "/" + rdxx4["mulu"].ToString().Trim() + "/";
			  xx_dir = b + rdxx4["xx_website"].ToString().Trim();
		       xx_title =   rdxx4["xx_title"].ToString().Trim();
			   FooterHtml = xx_title;
               find_content4_2 = rdxx4["find_key"].ToString().Trim();

			   fabu_date = rdxx4["fabu_date"].ToString().Trim();

		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

			   p_content4_2 = p_content4_2 +

		 "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + HttpUtility.HtmlAttributeEncode(xx_title) + "\" href=http://" + SiteDomain + xx_dir + ">" + xx_title + "</A></LI>\r\n";

			}
		}
		if (cb_index_type.SelectedItem.Text.Trim() == "目录样式")
			{
              p_content4_2 =

"<DIV id=gg>\r\n" +
 "<DIV class=cc>" + FooterHtml + "</DIV>\r\n" +
 "<DIV class=more><a href=http://" + SiteDomain + b + "><IMG src='" + BannerPath + "more.gif'></A> </DIV></DIV>\r\n"+
"<UL class=topnews-ul3>\r\n  " +
 p_content4_2 + "</UL><br>";

			  xx_title4 =find_content4_2;

			}

             rdxx4.Close();
             connxx4.Close();

			        // 产品
		  if (cb_index_type.SelectedItem.Text.Trim() == "产品样式")
			{

             // Product style draws its products from rows tagged with this label.
             xx_title4 = "赠送产品";

		    p_content4_2 = "";
			 my_int_p = int.Parse(cb_product_type.SelectedItem.Text.Trim());

		System.Data.OleDb.OleDbConnection p_conn4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
			p_mulu = "";
            p_type = "";

			if ( my_int_p == 4 )
			 strsql_xx4 = "select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + xx_title4 + "' order by fabu_date desc ";
			 else
				 if ( my_int_p == 8 )
					strsql_xx4 = "select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + xx_title4 + "' order by fabu_date desc ";
				else
					 if ( my_int_p == 12 )
						strsql_xx4 = "select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + xx_title4 + "' order by fabu_date desc ";

	    System.Data.OleDb.OleDbCommand p_cmd4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , p_conn4);
	          p_conn4.Open();
	    OleDbDataReader p_rd4 = p_cmd4.ExecuteReader();

		if(p_rd4.HasRows)
		while( p_rd4.Read() )
		{
			 b = "/" + p_rd4["p_etype"].ToString().Trim() + "/";
			     ArticleUrl = b + p_rd4["xx_website"].ToString().Trim();

			    string p_etype = p_rd4["p_type2"].ToString().Trim();
			 p_mulu = p_rd4["p_type"].ToString().Trim() + "-" + p_etype;

			 p_type = p_rd4["ptype"].ToString().Trim();

			    fabu_date = p_rd4["fabu_date"].ToString().Trim();
			  find_content4_2 = p_rd4["pic_path"].ToString().Trim();
			    t1 = DateTime.Parse(fabu_date);
		         fabu_date = t1.ToString("MM-dd");

		  p_content4_2 = p_content4_2 +
"<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://" + SiteDomain + ArticleUrl + "' >\r\n" +
 "<IMG alt='"+ p_mulu + "' src='" + find_content4_2 +  "' width=75 height=82></A>\r\n" +
 "  <BR><SPAN style='LINE-HEIGHT: 30px'><A title=" + p_mulu + " href='http://" + SiteDomain + ArticleUrl + "' >" + p_etype + "</A></SPAN></LI>\r\n";

		}

        p_content4_2 =

"<DIV id=gg>\r\n" +
 "<DIV class=cc>" + p_type + "</DIV>\r\n" +
 "<DIV class=more><a href=http://" + SiteDomain + b + "><IMG src='" + BannerPath + "more.gif'></A> </DIV></DIV>\r\n" +

"<UL class=newpro-ul>" + p_content4_2 +

"</UL>";

          p_rd4.Close();
             p_conn4.Close();
		   }

 // 第八个调用的语句

		     index.Replace("$index-1c3",p_content4_2);
             // The third block's heading is a fixed label.
             index.Replace("$1c3-t","看爆眼");

			    // 第九个调用

		     string p_content4_4 = "";
		     // The fourth home block lists open questions instead of articles. In the product
		     // style it falls back to products.
		     b = "";
			string find_content4_4 = "";
			  xx_title4 = "";

         connxx4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
 	        // Takes up to 60 questions whose if_over flag is false, with no ordering.
 	        strsql_xx4 = "select top 60 title,num,q_time,cont from quest_view where if_over = false  ";

	        cmdxx4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , connxx4);
	          connxx4.Open();
	        rdxx4 = cmdxx4.ExecuteReader();

		if(rdxx4.HasRows)
		while( rdxx4.Read() )
		{
 			if (cb_index_type.SelectedItem.Text.Trim() == "文章样式")
			{

              // Here b is a query-string prefix, not a folder. After the loop the more link
              // therefore points at answer.aspx?num= with no number.
              b = "/ixberix-manage/answer.aspx?num=";
			  ArticleUrl = b + rdxx4["num"].ToString().Trim();
		       // Question titles are HTML-encoded once, then used as both the link text and the
		       // title attribute without further encoding.
		       xx_title =   HttpUtility.HtmlEncode(rdxx4["title"].ToString().Trim());

			   test1 = rdxx4["cont"].ToString().Trim();
		 test1 = test1.Replace("<br />","\u0001");
		 test1 = test1.Replace("</p>","\u0003");
		 test1 = test1.Replace("<p>","\u0004");
		 test1 = mydb.RemoveHTML(test1);
		 test1 = test1.Replace("\u0001","<br />");
		 test1 = test1.Replace("\u0003","</p>");
		 test1 = test1.Replace("\u0004","<p>");

			    int i = test1.Length - 100;
			    string test2 ="";

			  	if (i >= 500 )
			   test2 = test1.Substring(0,400) + "......";
			   else
			   {
			   if(i <= 0)
				 i = Math.Max(test1.Length - 1, 0);

			   test2 = test1.Substring(0,i) + "......";
			   }

			    test2  = test2 + "<br>" + "<a href=http://" + SiteDomain + ArticleUrl + ">查看详细</A>";

		       // Question rows have no key column, so the article-style heading value is left
		       // empty.
		       find_content4_4 = "";
			   xx_title4 =find_content4_4;

			   p_content4_4 =

"<DIV id=gg3>\r\n" +
"<DIV class=cc>" + xx_title + "</DIV>\r\n" +
"<DIV class=more><a href=http://" + SiteDomain + b + "><IMG src='" + BannerPath + "more.gif'></A> </DIV></DIV>\r\n" +
"<DIV class=jj>" +  test2 + "</div>";

		}

       if (cb_index_type.SelectedItem.Text.Trim() == "目录样式")
			{

               b = "/ixberix-manage/answer.aspx?num=";
			  xx_dir = b + rdxx4["num"].ToString().Trim();
		       xx_title =   HttpUtility.HtmlEncode(rdxx4["title"].ToString().Trim());
			   FooterHtml = xx_title;
               find_content4_4 = "";

			   // List items are dated from q_time rather than fabu_date. The same DateTime.Parse
			   // rule applies.
			   fabu_date = rdxx4["q_time"].ToString().Trim();

		    t1 = DateTime.Parse(fabu_date);
		     fabu_date = t1.ToString("MM-dd");

			   p_content4_4 = p_content4_4 +

		 "<LI><SPAN>" + fabu_date + "</SPAN>" + "<A title=\"" + xx_title + "\" href=http://" + SiteDomain + xx_dir + ">" + xx_title + "</A></LI>\r\n";

			}
		}

             rdxx4.Close();
             connxx4.Close();

		     // FooterHtml is overwritten with a fixed heading before the wrap, so the question
		     // list's heading never shows a question title.
		     FooterHtml = "最新提问与最后解决期限";

 			if (cb_index_type.SelectedItem.Text.Trim() == "目录样式")
			{

			p_content4_4 =

"<DIV id=gg>\r\n" +
 "<DIV class=cc>" + FooterHtml + "</DIV>\r\n" +
 "<DIV class=more><a href=http://" + SiteDomain + b + "><IMG src='" + BannerPath + "more.gif'></A> </DIV></DIV>\r\n"+
"<UL class=topnews-ul3>\r\n  " +
 p_content4_4 + "</UL><br>";

			 xx_title4 = find_content4_4;

			}

			if (cb_index_type.SelectedItem.Text.Trim() == "产品样式")
			{

			 // In product style the question rows are ignored and products with this label are
			 // listed instead.
			 xx_title4 = "其他产品";

			 p_content4_4 = "";
			 // The same 4/8/12 row-limit rule applies.
			 my_int_p = int.Parse(cb_product_type.SelectedItem.Text.Trim());

		System.Data.OleDb.OleDbConnection p_conn4 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
			p_mulu = "";
            p_type = "";

			if ( my_int_p == 4 )
			 strsql_xx4 = "select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + xx_title4 + "' order by fabu_date desc ";
			 else
				 if ( my_int_p == 8 )
					strsql_xx4 = "select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + xx_title4 + "' order by fabu_date desc ";
				else
					 if ( my_int_p == 12 )
						strsql_xx4 = "select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + xx_title4 + "' order by fabu_date desc ";

	    System.Data.OleDb.OleDbCommand p_cmd4 = new System.Data.OleDb.OleDbCommand(strsql_xx4 , p_conn4);
	          p_conn4.Open();
	    OleDbDataReader p_rd4 = p_cmd4.ExecuteReader();

		if(p_rd4.HasRows)
		while( p_rd4.Read() )
		{
			 b = "/" + p_rd4["p_etype"].ToString().Trim() + "/";
			     ArticleUrl = b + p_rd4["xx_website"].ToString().Trim();

			    string p_etype = p_rd4["p_type2"].ToString().Trim();
			 p_mulu = p_rd4["p_type"].ToString().Trim() + "-" + p_etype;

			 p_type = p_rd4["ptype"].ToString().Trim();

			    fabu_date = p_rd4["fabu_date"].ToString().Trim();
			 find_content4_4 = p_rd4["pic_path"].ToString().Trim();
			    t1 = DateTime.Parse(fabu_date);
		         fabu_date = t1.ToString("MM-dd");

		  p_content4_4 = p_content4_4 +
"<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://" + SiteDomain + ArticleUrl + "' >\r\n" +
 "<IMG alt='"+ p_mulu + "' src='" + find_content4_4 +  "' width=75 height=82></A>\r\n" +
 "  <BR><SPAN style='LINE-HEIGHT: 30px'><A title=" + p_mulu + " href='http://" + SiteDomain + ArticleUrl + "' >" + p_etype + "</A></SPAN></LI>\r\n";

		}

        p_content4_4 =

"<DIV id=gg>\r\n" +
 "<DIV class=cc>" + p_type + "</DIV>\r\n" +
 "<DIV class=more><a href=http://" + SiteDomain + b + "><IMG src='" + BannerPath + "more.gif'></A> </DIV></DIV>\r\n" +

"<UL class=newpro-ul>" + p_content4_4 +

"</UL>";

          p_rd4.Close();
             p_conn4.Close();
		   }

             //第九个调用结束

		 index.Replace("$index-1c4",p_content4_4);
             // The fourth block's heading is a fixed label. The four home-only blocks are now
             // filled.
             index.Replace("$1c4-t","百科最新内容");

		// 首页产品图片信息
		  string p_content =  "";

		 // Builds the home page's product picture strip ($c) from the same product label the first
		 // block used.
		 string p_pic  = "";

		 string tuiJiandd = "推荐产品";

		 // The selected count again sets the limit. The query string starts empty and is set only
		 // for 4, 8 or 12.
		 my_int_p = int.Parse(cb_product_type.SelectedItem.Text.Trim());

		 System.Data.OleDb.OleDbConnection p_conn5 = new System.Data.OleDb.OleDbConnection(mydb.sCon);
		p_itemsql = "";

			if ( my_int_p == 4 )
			 p_itemsql = "select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + tuiJiandd + "' order by fabu_date desc ";
			 else
				 if ( my_int_p == 8 )
					p_itemsql = "select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + tuiJiandd + "' order by fabu_date desc ";
				else
					 if ( my_int_p == 12 )
						p_itemsql = "select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='" + tuiJiandd + "' order by fabu_date desc ";

	    System.Data.OleDb.OleDbCommand p_cmd5 = new System.Data.OleDb.OleDbCommand(p_itemsql , p_conn5);
	          p_conn5.Open();
	     OleDbDataReader p_rd5 = p_cmd5.ExecuteReader();

		if(p_rd5.HasRows)
		{

		while( p_rd5.Read() )
		{
			 b = "/" + p_rd5["p_etype"].ToString().Trim() + "/";
			     ArticleUrl = b + p_rd5["xx_website"].ToString().Trim();

			    string p_etype = p_rd5["p_type2"].ToString().Trim();
			 p_mulu = p_rd5["p_type"].ToString().Trim() + "-" + p_etype;

			    fabu_date = p_rd5["fabu_date"].ToString().Trim();
			 // Unlike the blocks above, these images have no fixed size. Their onload calls the
			 // page script function imgadapter with 75 and 82.
			 p_pic = p_rd5["pic_path"].ToString().Trim();
			    t1 = DateTime.Parse(fabu_date);
		         fabu_date = t1.ToString("MM-dd");

		  p_content = p_content +
 			"<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://" + SiteDomain + ArticleUrl + "' >\r\n" +
		     "<IMG alt='"+ p_mulu + "' src='" + p_pic +  "' onload=imgadapter(this,75,82)></A>\r\n" +
		    "  <BR><SPAN style='LINE-HEIGHT: 30px'><A title=" + p_mulu + " href='http://" + SiteDomain + ArticleUrl + "' >" + p_etype + "</A></SPAN></LI>\r\n";

		}
		}

        // The list is wrapped even with no rows, which gives an empty <UL class=newpro-ul></UL>.
        p_content =  "<UL class=newpro-ul>" + p_content + "</UL>";

          p_rd5.Close();
             p_conn5.Close();

		 // $c is the last token replaced in the home builder. As a two-character token it would
		 // cut any longer token beginning with $c that was still in place.
		 index.Replace("$c",p_content);
		 // 第10个调用结束

try
       {

                 // Each sub-page is written to the shared scratch file ../skins/1.htm and then
                 // copied over its real path. The four blocks reuse that one scratch path, so they
                 // must run one after another, each copy finishing before the next block deletes
                 // and rewrites the file.
                 string mb_tofind;
                 mb_tofind =  Server.MapPath("../skins/1.htm");

                 if (System.IO.File.Exists(mb_tofind))
                 System.IO.File.Delete(mb_tofind);

                // append is false, so the file is created fresh. The delete above makes sure no
                // earlier page's content is left in it.
                writer_find = new System.IO.StreamWriter( mb_tofind, false, System.Text.Encoding.GetEncoding("utf-8"));
                       // WriteLine with a StringBuilder writes the builder's text followed by one
                       // more line break.
                       writer_find.WriteLine(find);
                          writer_find.Flush();
                          writer_find.Close();

			 string findfile;

				 findfile = Server.MapPath(xx_find);

                 if (System.IO.File.Exists(mb_tofind)){

				 // Copy with overwrite true replaces the existing ../find.aspx.
				 System.IO.File.Copy(mb_tofind, findfile, true);
				 }

         }
          catch(Exception)
          {
                 // Any failure here produces only an alert script. The remaining write blocks
                 // still run, so other pages can update while this one does not.
                 Response.Write("<script>alert(\"出错啦!..搜索..请重新登录.\")</script>");

          }

try
       {

                 string mb_quest;
                 // The ask page goes through the same scratch file and is then copied to
                 // ../tiwen/index.aspx.
                 mb_quest =  Server.MapPath("../skins/1.htm");

                 if (System.IO.File.Exists(mb_quest))
                 System.IO.File.Delete(mb_quest);

                writer_quest = new System.IO.StreamWriter( mb_quest, false, System.Text.Encoding.GetEncoding("utf-8"));
                       writer_quest.WriteLine(quest);
                          writer_quest.Flush();
                          writer_quest.Close();

			 string questfile;

				 questfile = Server.MapPath(xx_quest);

                 if (System.IO.File.Exists(mb_quest)){

				 System.IO.File.Copy(mb_quest, questfile, true);
				 }

         }
          catch(Exception)
          {
                 // A failure here also ends with an alert only, and the customer, feedback and
                 // home writes still follow.
                 Response.Write("<script>alert(\"出错啦!..提问..请重新登录.\")</script>");

          }

try
       {

                 string mb_cust;
                 // The customer page uses the same scratch cycle and is copied to
                 // ../tiwen/cust.aspx.
                 mb_cust =  Server.MapPath("../skins/1.htm");

                 if (System.IO.File.Exists(mb_cust))
                 System.IO.File.Delete(mb_cust);

                writer_cust = new System.IO.StreamWriter( mb_cust, false, System.Text.Encoding.GetEncoding("utf-8"));
                       writer_cust.WriteLine(cust);
                          writer_cust.Flush();
                          writer_cust.Close();

			 string custfile;

				 custfile = Server.MapPath(xx_cust);

                 if (System.IO.File.Exists(mb_cust)){

				 System.IO.File.Copy(mb_cust, custfile, true);
				 }

         }
          catch(Exception)
          {
                 Response.Write("<script>alert(\"出错啦!..客户信息..请重新登录.\")</script>");

          }

try
       {

                 string mb_tofeedback;
                 // The feedback page uses the same scratch cycle and is copied to
                 // ../tiwen/feedback.aspx.
                 mb_tofeedback =  Server.MapPath("../skins/1.htm");

                 if (System.IO.File.Exists(mb_tofeedback))
                 System.IO.File.Delete(mb_tofeedback);

                writer_feedback = new System.IO.StreamWriter( mb_tofeedback, false, System.Text.Encoding.GetEncoding("utf-8"));
                       writer_feedback.WriteLine(feedback);
                          writer_feedback.Flush();
                          writer_feedback.Close();

			 string feebackfile;

				 feebackfile = Server.MapPath(xx_feedback);

                 if (System.IO.File.Exists(mb_tofeedback)){

				 System.IO.File.Copy(mb_tofeedback, feebackfile, true);
				 }

         }
          catch(Exception)
          {
                 Response.Write("<script>alert(\"出错啦!..回答..请重新登录.\")</script>");

          }

try
       {

                 string mb_toindex;
                 // The home page is written straight to ../index.htm with no scratch copy. Its old
                 // file is deleted first.
                 mb_toindex =  Server.MapPath(xh_index);

                 if (System.IO.File.Exists(mb_toindex))
                 System.IO.File.Delete(mb_toindex);

                writer_index = new System.IO.StreamWriter( mb_toindex, false, System.Text.Encoding.GetEncoding("utf-8"));
                       writer_index.WriteLine(index);
                          writer_index.Flush();
                          writer_index.Close();

         }
          catch(Exception)
          {
                 Response.Write("<script>alert(\"出错啦!..首页..请重新登录.\")</script>");

          }

   try
       {

                 string mb_toindex_1;
                 // The same home content is also written to ../1.htm. The writer variable is
                 // reused after being closed in the previous block.
                 mb_toindex_1 =  Server.MapPath("../1.htm");

                 if (System.IO.File.Exists(mb_toindex_1))
                 System.IO.File.Delete(mb_toindex_1);

                writer_index = new System.IO.StreamWriter( mb_toindex_1, false, System.Text.Encoding.GetEncoding("utf-8"));
                       writer_index.WriteLine(index);
                          writer_index.Flush();
                          writer_index.Close();

         }
          catch(Exception)
          {
                 // A failed second home write only alerts. ../index.htm, written before, is kept
                 // as it is.
                 Response.Write("<script>alert(\"出错啦!..首页1.htm..请重新登录.\")</script>");

          }

}

#endregion

}
}
