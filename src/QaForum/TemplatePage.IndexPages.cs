/*
 * Builds static, paged index HTML files from a database-driven template. a_num_index sets the
 * shared TotalRecords and PageCount fields, and refresh_index2 calls it first. For each page
 * number, refresh_index2 then loads the active template file named in mb and fills its
 * $-placeholders with values from several tables. It also builds the page's slice of the article
 * list and its page-number navigation, and writes index/index-N.htm; the last page is also written
 * as index.htm. a_num_product and a_num_mb fill the same two fields from row counts instead, so
 * whichever of these runs last decides the paging that later code sees.
 */
using System;




using System.Data.OleDb;


using System.IO;

using System.Text;

using System.Web;

using System.Web.Security;

using System.Web.UI;

using System.Web.UI.HtmlControls;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;

namespace QaForum
{
    public partial class TemplatePage : System.Web.UI.Page
    {

        /// <summary>
        /// Takes the highest serial in zixunxinxi whose xx_type matches ArticleType as the record
        /// total, then derives the page count by rounding up. For example, a top serial of 47 with
        /// ItemsPerPage2 = 20 gives 47 / 20 = 2, remainder 7, so PageCount = 3. If no row matches,
        /// neither field is assigned and both keep whatever values they already held.
        /// </summary>
        private void a_num_index()
        {
            SiteDatabase qymf = new SiteDatabase();
            OleDbConnection DBConn = new OleDbConnection(qymf.sCon);
            String DBComm;

            // TOP 1 with a descending sort returns only the largest serial, so the loop below runs
            // at most once.
            DBComm = "SELECT top 1 serial FROM zixunxinxi  where xx_type like ? order by serial desc ";

            OleDbCommand DBCommand = new OleDbCommand(DBComm, DBConn);
            // OleDb binds parameters by position, not by name, so this value fills the single ?.
            // It is used as a LIKE pattern exactly as given, with no wildcards added, and null
            // becomes an empty pattern.
            DBCommand.Parameters.AddWithValue("@xx_type", ArticleType ?? "");
            DBConn.Open();
            OleDbDataReader DBReader = DBCommand.ExecuteReader();
            if (DBReader.HasRows)

                while (DBReader.Read())
                {

                    // int.Parse throws a FormatException if serial is not numeric, and a DBNull
                    // value converts to an empty string, which also fails.
                    TotalRecords = int.Parse(DBReader["serial"].ToString().Trim());

                    // Integer division drops the remainder; the next line adds one page for any
                    // partial page. ItemsPerPage2 must be non-zero, or this throws a
                    // DivideByZeroException.
                    PageCount = TotalRecords / ItemsPerPage2;

                    if (TotalRecords % ItemsPerPage2 > 0) PageCount++;

                }

            DBConn.Close();
        }




        /// <summary>
        /// Regenerates every static index page in turn. Each iteration re-reads the template and
        /// re-runs every query, so each index-N.htm is built from its own fresh copy of the
        /// template.
        /// </summary>
        private void refresh_index2()
        {

            // Must run first, because the loop bound PageCount and the serial windows computed
            // later both come from the values it sets.
            a_num_index();

            SiteDatabase qymf = new SiteDatabase();
            String source= "";
           

            string destination = "";

            int i=0;


            // Pages are numbered from 1. When PageCount is 0, no file is written at all.
            for (i = 1; i <= PageCount; i++)
            {
                // Re-read on every iteration because the paging code further down can shrink
                // PageGroupSize to PageCount. It throws if nothing is selected in the list or the
                // selected text is not an integer.
                PageGroupSize = int.Parse(PageSizeList.SelectedItem.Text.ToString().Trim());
                // A relative path; it is mapped to a physical file only just before writing.
                destination = "../index/index-" + i.ToString().Trim() + ".htm";
                
                
                StringBuilder sb = new StringBuilder();
                System.Text.Encoding kord;
                kord = System.Text.Encoding.GetEncoding("utf-8");

                OleDbConnection DBConn = new OleDbConnection(qymf.sCon);
                StreamReader SR = null;
                StreamWriter SW = null;

                String DBComm;

                // If several template rows are active, the loop keeps overwriting its variables,
                // so the last row read supplies the template path and CSS values.
                DBComm = " select * from mb  where if_use = true ";

                OleDbCommand DBCommand = new OleDbCommand(DBComm, DBConn);
                DBConn.Open();
                OleDbDataReader DBReader = DBCommand.ExecuteReader();
                string kk = ""; 

                if (DBReader.HasRows)

                    while (DBReader.Read())
                    {
                        kk = HttpContext.Current.Server.MapPath(DBReader["mb_dongtai"].ToString().Trim());
                        ProductCss = DBReader["dongtai_css"].ToString().Trim();
                        string ddsc;
                        ddsc = DBReader["index_css"].ToString().Trim();
                        // Strips the stylesheet file name to leave its folder. For example, an
                        // index_css of skin/blue/i.css gives a BannerPath of skin/blue/.
                        BannerPath = ddsc.Replace("i.css", "");
                    }

                DBReader.Close();
                DBConn.Close();

                try
                {

                    // If no active template row was found, kk is still empty and opening it fails.
                    // The catch then writes the exception message and ends the response.
                    SR = new StreamReader(kk, kord);
                    // 打开一个文件，读取以后赋给变量sb，
                    string line = "";

                    // ReadLine drops each line terminator and \r\n is appended instead, so the
                    // built page uses \r\n line endings whatever the template file used.
                    while ((line = SR.ReadLine()) != null)
                        sb.Append(line + "\r\n");
                    SR.Close();

                }
                catch (Exception kord_newc)
                {

                    HttpContext.Current.Response.Write(kord_newc.Message);
                    HttpContext.Current.Response.End();
                    SR.Close();
                }


                OleDbConnection DBConn2 = new OleDbConnection(qymf.sCon);

                String DBComm2;

                DBComm2 = "select * from liuliang  where if_use = true ";

                OleDbCommand DBCommand2 = new OleDbCommand(DBComm2, DBConn2);
                DBConn2.Open();
                OleDbDataReader DBReader2 = DBCommand2.ExecuteReader();
                string tj;
                tj = "";
                if (DBReader2.HasRows)

                    while (DBReader2.Read())
                    {
                        tj = DBReader2["liuliang_code"].ToString().Trim();

                    }

                DBReader2.Close();
                DBConn2.Close();
                // StringBuilder.Replace swaps every occurrence of a literal substring. A
                // placeholder replaced earlier would therefore also consume the start of any
                // longer token that begins with the same text; for example, $d below would break a
                // token like $date.
                sb.Replace("$tj", tj);


                string temp2007new;

                // Joins four banner image paths with |. A BannerPath of skin/blue/ yields
                // ../skin/blue/ad1.jpg|../skin/blue/ad2.jpg|../skin/blue/ad3.jpg|../skin/blue/ad4.jpg.
                temp2007new = "../" + BannerPath + "ad1.jpg|../" + BannerPath + "ad2.jpg|../" + BannerPath + "ad3.jpg|../" + BannerPath + "ad4.jpg";
                sb.Replace("$2pic", temp2007new);

                sb.Replace("$1ss", ProductCss);
                // c_menu fills smenu, so it has to be called before smenu is substituted.
                c_menu();
                sb.Replace("$menu", smenu);

                OleDbConnection Connequip = new OleDbConnection(qymf.sCon);
                String equip = "select  * from public1";
                OleDbCommand cmndequip = new OleDbCommand(equip, Connequip);
                Connequip.Open();
                OleDbDataReader dtrequip = cmndequip.ExecuteReader();
                // The tokens are replaced inside the loop, so only the first public1 row actually
                // lands in the page, because later rows find no tokens left. SiteDomain, however,
                // ends up holding the last row's yuming.
                if (dtrequip.HasRows)
                    while (dtrequip.Read())
                    {
                        SiteDomain = dtrequip["yuming"].ToString().Trim();
                        string sss1;

                        sss1 = dtrequip["keyword"].ToString().Trim();
                        string news;
                        // Produces two links that both use the keyword as text and title: one to
                        // the site root and one to sitemap-1.htm on the same domain.
                        news = "<A href=http://" + SiteDomain + " title=" + sss1 + ">" + sss1 + "</A>&nbsp;|&nbsp;<A href=http://" + SiteDomain + "/sitemap-1.htm title=" + sss1 + ">" + sss1 + "</A>";
                        string dd44;
                        dd44 = dtrequip["email"].ToString().Trim();

                        dd44 = "邮箱:<a href=mailto:" + dd44 + ">" + dd44 + "</a>";

                        
                        ContactLine = "热线电话:" + dtrequip["contactus"].ToString().Trim();
                        sb.Replace("$tel", ContactLine);
                        sb.Replace("$mulu", "<A href=http://" + SiteDomain + ">首页</A>");
                        sb.Replace("$fax", "Fax:" + dtrequip["fax"].ToString().Trim());
                        sb.Replace("$mobile", "手机:" + dtrequip["mobile"].ToString().Trim());
                        sb.Replace("$lx_man", "联系人:" + dtrequip["lx_man"].ToString().Trim());
                        sb.Replace("$email", dd44);
                        sb.Replace("$add", "地址:" + dtrequip["address"].ToString().Trim());
                        sb.Replace("$gonggao", dtrequip["gonggao"].ToString().Trim());
                        sb.Replace("$rt", news);
                        sb.Replace("$ik", sss1);
                        sb.Replace("$key", sss1);
                        sb.Replace("$d", dtrequip["description"].ToString().Trim());
                    }
                dtrequip.Close();
                Connequip.Close();



                String qq;

                qq = "qq";

                OleDbConnection grouqq = new OleDbConnection(qymf.sCon);
                String dlqq;

                // Only kefu rows whose kf_type equals the literal qq are read. As with public1,
                // the first row's kf_qq replaces $qq and later rows find nothing to replace.
                dlqq = "select  kf_type,kf_qq,kf_name from kefu where kf_type = '" + qq + "' ";

                OleDbCommand OleDbCmndqq = new OleDbCommand(dlqq, grouqq);
                grouqq.Open();
                OleDbDataReader OleDbdtrqq = OleDbCmndqq.ExecuteReader();

                if (OleDbdtrqq.HasRows)
                    while (OleDbdtrqq.Read())
                    {
                        sb.Replace("$qq", "QQ:" + OleDbdtrqq["kf_qq"].ToString().Trim());
                    }
                OleDbdtrqq.Close();
                grouqq.Close();


                String jm;

                jm = "feedburner";

                OleDbConnection mailc = new OleDbConnection(qymf.sCon);
                String maillist;

                // Selects the mail_list rows of type feedburner. The first row's mail_code becomes
                // $jmail.
                maillist = "select  mail_type,mail_code,mail_name from mail_list where mail_type = '" + jm + "' ";

                OleDbCommand mailCmnd = new OleDbCommand(maillist, mailc);
                mailc.Open();
                OleDbDataReader mailtr = mailCmnd.ExecuteReader();

                if (mailtr.HasRows)
                    while (mailtr.Read())
                    {
                        sb.Replace("$jmail", mailtr["mail_code"].ToString().Trim());
                    }
                mailtr.Close();
                mailc.Close();


                string dd;


                // Depends on SiteDomain having been set by the public1 loop above. If that table
                // had no rows, the value from an earlier run is used.
                dd = "<a href='http://" + SiteDomain + "/rss.xml'><img src='http://" + SiteDomain + "/image/xml.gif' border='0'></a>";
                sb.Replace("$rss", dd);

                string newline;
                newline = "";
                OleDbConnection Connnewsline = new OleDbConnection(qymf.sCon);
                String dbnewsline;


                dbnewsline = " select  * from link ";


                OleDbCommand cmndnewsline = new OleDbCommand(dbnewsline, Connnewsline);
                Connnewsline.Open();
                OleDbDataReader dtrnewsline = cmndnewsline.ExecuteReader();
                string ad4645;
                if (dtrnewsline.HasRows)
                    while (dtrnewsline.Read())
                    {
                        ad4645 = dtrnewsline["link_url"].ToString().Trim();
                        string dd444;
                        dd444 = dtrnewsline["link_name"].ToString().Trim();
                        // Every link, including the last one, is followed by " | ".
                        newline = newline + "<A href=" + ad4645 + ">" + dd444 + "</A> | ";

                    }
                dtrnewsline.Close();
                Connnewsline.Close();

                sb.Replace("$link", newline);


                string p;
                p = "";
                OleDbConnection Conn4 = new OleDbConnection(qymf.sCon);
                String db4;


                // Takes up to eight category rows, sorted by p_type and then p_etype. Each row
                // produces its own block of up to eight items.
                db4 = "select top 8 * from pb_type_view order by p_type,p_etype asc ";


                OleDbCommand Cmnd4 = new OleDbCommand(db4, Conn4);
                Conn4.Open();
                OleDbDataReader dtr4 = Cmnd4.ExecuteReader();

                if (dtr4.HasRows)
                    while (dtr4.Read())
                    {




                        string p_t;
                        string p_e;
                        p_t = dtr4["p_type"].ToString().Trim();
                        p_e = dtr4["p_etype"].ToString().Trim();
                        string tmp2;
                        tmp2 = "../" + p_e + "/|../" + p_e + "/|../" + p_e + "/|../" + p_e + "/";
                        // Only the first category row finds the $2link token; it fills it with
                        // four identical links to that category's folder.
                        sb.Replace("$2link",tmp2);

                        int num4;
                        // Reset for each category so that only that category's first item emits
                        // the heading block.
                        num4 = 1;
                        // Uses a second connection because the outer reader dtr4 is still open on
                        // Conn4 while this inner query runs.
                        OleDbConnection Conn5 = new OleDbConnection(qymf.sCon);
                        String db5;


                        db5 = "select  top 8 * from ps_type_view where p_etype = ? ";

                        Conn5.Open();
                        OleDbCommand Cmnd5 = new OleDbCommand(db5, Conn5);
                        Cmnd5.Parameters.AddWithValue("@p_etype", p_e);
                        OleDbDataReader dtr5 = Cmnd5.ExecuteReader();

                        if (dtr5.HasRows)
                            while (dtr5.Read())
                            {

                                string p_t2;
                                string p2_cont;
                                string pic;
                                p_t2 = dtr5["p_type2"].ToString().Trim();
                                p2_cont = dtr5["p2_cont"].ToString().Trim();
                                pic = dtr5["pic_path"].ToString().Trim();
                                // source is a shared variable. After this loop it holds the folder
                                // of the last item read, and later sections overwrite it again.
                                source = "/" + dtr5["p_etype"].ToString().Trim() + "/";
                                string rows_website2;
                                rows_website2 = source + dtr5["xx_website"].ToString().Trim();
                                // The first item of a category outputs the category title bar,
                                // linking to the category folder, followed by the item. Each later
                                // item outputs only its own image, title and text.
                                if (num4 <= 1)
                                {
                                    p += "<DIV class=p>\r\n <DIV class=bb1></DIV>\r\n<DIV class=p2><A href=http://"+SiteDomain+source+">"+p_t+"</A>\r\n</DIV></DIV>\r\n<DIV class=c></DIV>\r\n<DIV class=c>\r\n<DIV class=pp><A href=http://" + SiteDomain + rows_website2 + "><IMG src=http://"+SiteDomain+pic+" width=70 height=80 border =0></a></DIV>\r\n<DIV class=s1>\r\n<A href=http://" + SiteDomain + rows_website2 + ">" + p_t2 + "</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>" + p2_cont + "</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";

                                }
                                else
                                {
                                    p += "<DIV class=c>\r\n<DIV class=pp><A href=http://" + SiteDomain + rows_website2 + "><IMG src=http://"+SiteDomain+pic+" width=70 height=80 border =0></a> </DIV>\r\n<DIV class=s1>\r\n<A href=http://" + SiteDomain + rows_website2 + ">" + p_t2 + "</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>" + p2_cont + "</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
                                     
                                }

                                num4 = num4 + 1;
                            }
                        dtr5.Close();

                        Conn5.Close();



                    }

                dtr4.Close();

                Conn4.Close();




                sb.Replace("$p", p);

                string ts;
                ts = "";

                int bpos = 0;
                int epos = 0;
                // Turns the page number into an inclusive range of serial values. With
                // ItemsPerPage2 = 20 and TotalRecords = 47, page 1 covers 1..20, page 2 covers
                // 21..40, and page 3 is capped at 41..47.
                bpos = ItemsPerPage2* (i - 1) + 1;
                epos = i * ItemsPerPage2;
                if (epos >= TotalRecords) epos = TotalRecords;
                // On the last page the upper bound is always TotalRecords, even if TotalRecords is
                // larger than i * ItemsPerPage2.
                if (i == PageCount) epos = TotalRecords;

                OleDbConnection Conns1 = new OleDbConnection(qymf.sCon);
                String dts1;
                // The range filters serial values in xx_index, not row positions. A page lists
                // whichever rows have serials in that window, newest fabu_date first.
                dts1 = " select xx_title,xx_website,fabu_date,find_key,mulu from xx_index where serial >= " + bpos +" and serial <= "+ epos +" order by fabu_date desc ";

                OleDbCommand Cmnds1 = new OleDbCommand(dts1, Conns1);
                Conns1.Open();
                OleDbDataReader dtrs1 = Cmnds1.ExecuteReader();

                if (dtrs1.HasRows)
                    while (dtrs1.Read())
                    {



                        string rows_sid;
                        string rows_website;
                        string rows_dd;
                        string rows_find_key;
                        string temp;
                        rows_sid = dtrs1["mulu"].ToString().Trim();
                        source = "/" + rows_sid + "/";
                        rows_website = source + dtrs1["xx_website"].ToString().Trim();
                        
                        rows_dd = dtrs1["xx_title"].ToString().Trim();
                        // Overwritten on every row, so it ends up holding the title of the last
                        // row read. That is the oldest article on the page, and it becomes the
                        // footer link text below.
                        FooterHtml = rows_dd;
                        rows_find_key = dtrs1["find_key"].ToString().Trim();
                        temp = dtrs1["fabu_date"].ToString().Trim();
                        DateTime dc;
                        // DateTime.Parse uses the current culture and throws if fabu_date cannot
                        // be parsed, which stops generation of the current page and all later
                        // pages.
                        dc = DateTime.Parse(temp);
                        temp = dc.ToString("MM-dd");
                        // Only the title attribute is HTML-attribute-encoded; the link text is
                        // inserted as stored.
                        ts = ts + "<LI><SPAN>" + temp + "</SPAN><A title=\"" + HttpUtility.HtmlAttributeEncode(rows_dd) + "\" href=http://" + SiteDomain + rows_website + ">" + rows_dd + "</A></LI>\r\n";

                    }
                dtrs1.Close();

                Conns1.Close();


                ts = "<UL class=topnews-ul3>\r\n  " + ts + "</UL>"; 

                int al; al = PageGroupSize + i - 1;
                if (al > PageCount)
                    al = PageCount;

                int num;
                num = 1;
                string page_num = ""; page_num = "";
                // Builds the run of numbered links. When there are fewer pages than the group
                // size, the group shrinks to PageCount and the links run from i to the end. For
                // example, PageCount 3 with group 5 on page 2 gives links 2 and 3.
                if (PageCount < PageGroupSize)
                {
                    PageGroupSize = PageCount;
                    for (num = i; num <= PageGroupSize; num++)
                        page_num = page_num + "<a href='index-" + num.ToString().Trim() + ".htm'>" + num.ToString().Trim() + "</a> ";
                }
                else
                {
                    int cc = 0;
                    // Near the end, the window slides back so that it always shows exactly
                    // PageGroupSize links. With PageCount 10 and group 5, page 8 shows 6..10,
                    // while page 3 takes the else branch and shows 3..7.
                    if (i + PageGroupSize - 1 > PageCount)
                    {
                        cc = PageCount;
                        for (num = (PageCount - PageGroupSize + 1); num <= cc; num++)
                            page_num = page_num + "<a href='index-" + num.ToString().Trim() + ".htm'>" + num.ToString().Trim() + "</a> ";
                    }
                    else
                    {
                        cc = i + PageGroupSize - 1;
                        for (num = i; num <= cc; num++)
                            page_num = page_num + "<a href='index-" + num.ToString().Trim() + ".htm'>" + num.ToString().Trim() + "</a> ";
                    }
                }

                // The previous link stays on page 1 when already there; otherwise it points to i -
                // 1.
                int s_num; s_num = 0;
                if (i == 1) s_num = 1;
                else s_num = i - 1;
                int endd;
                endd = 0;
                // The next link points to i + 1. On the last page, endd is first set to PageCount
                // - 1 and then always raised back to PageCount, so the link points to the current
                // page.
                if (i < PageCount) endd = i + 1;
                else
                {
                    endd = PageCount - 1;
                    if (endd < PageCount) endd = PageCount;
                }

                // The first-page link targets index.htm, which is written only in the iteration
                // where i == PageCount and therefore holds that page's content.
                page_num = "<a href='index.htm'>|<</a> <a href='index-" + s_num.ToString().Trim() + ".htm'><</a> " + page_num + "<a href='index-" + endd.ToString().Trim() + ".htm'>></a> <a href='index-" + PageCount.ToString().Trim() + ".htm'>>|</a> ";
                               

                ts = ts + "<br><br>" + page_num + "";


                // The footer links to the index folder, using as its text the last title read on
                // this page.
                ts = ts + "<br><A href=http://" + SiteDomain + "/index/>" + FooterHtml + "</A>";
                sb.Replace("$c", ts);



                string stati;
                stati = "首页三";
                OleDbConnection Conn6 = new OleDbConnection(qymf.sCon);
                String db6;
                // Reads the xx_index rows of the literal type 首页三. The first row's title and its
                // content, with <p> and </p> tags removed, fill $3c-t and $index-3c.
                db6 = "select  xx_title,xx_cont,find_key from xx_index where xx_type = '" + stati + "' ";
                OleDbCommand Cmnd6 = new OleDbCommand(db6, Conn6);
                Conn6.Open();
                OleDbDataReader dtr6 = Cmnd6.ExecuteReader();
                string aa6= "";
                if (dtr6.HasRows)
                    while (dtr6.Read())
                    {
                        aa6 = dtr6["xx_cont"].ToString().Trim();
                        aa6 = aa6.Replace("</p>", "");
                        aa6 = aa6.Replace("<p>", "");
                        sb.Replace("$3c-t",dtr6["xx_title"].ToString().Trim());
                        sb.Replace("$index-3c", aa6);

                        
                    }
                dtr6.Close();
                Conn6.Close();

                // Both branches currently run the same queries and build the same markup, so the
                // output does not depend on lm_type. Editing one branch leaves the other
                // unchanged.
                if (lm_type == "文章模板")
                {
                    
                    stati = "首页五";
                    string msg;
                    string key = "";
                    msg = "";
                    OleDbConnection Conn7 = new OleDbConnection(qymf.sCon);
                    String db7;
                    // TOP 5 without ORDER BY, so which five rows appear, and in what order, is
                    // left to the provider.
                    db7 = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + stati + "' ";
                    OleDbCommand Cmnd7 = new OleDbCommand(db7, Conn7);
                    Conn7.Open();
                    OleDbDataReader dtr7 = Cmnd7.ExecuteReader();
                    string 标题;
                    if (dtr7.HasRows)
                        while (dtr7.Read())
                        {
                            // source and key keep the values from the last row read, and the
                            // trailing "more" link uses them. If no rows match, key stays empty
                            // and source still holds the folder from the article list above.
                            source = "/" + dtr7["mulu"].ToString().Trim() + "/";
                            ArticleUrl = source + dtr7["xx_website"].ToString().Trim();
                            标题 = dtr7["xx_title"].ToString().Trim();
                            string deta = dtr7["fabu_date"].ToString().Trim();
                            key = dtr7["find_key"].ToString().Trim();
                            DateTime dc;
                            dc = DateTime.Parse(deta);
                            deta = dc.ToString("MM-dd");
                            msg = msg + "<LI><SPAN>" + deta + "</SPAN><A title=\"" + HttpUtility.HtmlAttributeEncode(标题) + "\"  href=http://" + SiteDomain + ArticleUrl + ">" + 标题 + "</A></LI>\r\n";

                        }
                    dtr7.Close();
                    Conn7.Close();
                    string tt1;
                    // The "more" line is stamped with today's date, not an article date.
                    tt1 = DateTime.Now.ToString("MM-dd").Trim();
                    msg = msg + "<LI><b>" + tt1 + "</b><A title=" + key + "  href=http://" + SiteDomain + source + ">[ " + key + " ]更多...</A></LI>\r\n";
                    sb.Replace("$index-5c", msg);
                    sb.Replace("$5c-t", key);



                    stati = "首页六";
                    string msg1;
                    string keyx = "";
                    msg1 = "";
                    OleDbConnection Conn7x = new OleDbConnection(qymf.sCon);
                    String db7x;
                    // Same pattern for type 首页六, writing $index-6c and $6c-t. Like the 首页五
                    // section, it overwrites the shared source and ArticleUrl fields.
                    db7x = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + stati + "' ";
                    OleDbCommand Cmnd7x = new OleDbCommand(db7x, Conn7x);
                    Conn7x.Open();
                    OleDbDataReader dtr7x = Cmnd7x.ExecuteReader();
                    string 标题x;
                    if (dtr7x.HasRows)
                        while (dtr7x.Read())
                        {
                            source = "/" + dtr7x["mulu"].ToString().Trim() + "/";
                            ArticleUrl = source + dtr7x["xx_website"].ToString().Trim();
                            标题x = dtr7x["xx_title"].ToString().Trim();
                            string deta = dtr7x["fabu_date"].ToString().Trim();
                            keyx = dtr7x["find_key"].ToString().Trim();
                            DateTime dc;
                            dc = DateTime.Parse(deta);
                            deta = dc.ToString("MM-dd");
                            msg1 = msg1 + "<LI><SPAN>" + deta + "</SPAN><A title=" + 标题x + "  href=http://" + SiteDomain + ArticleUrl + ">" + 标题x + "</A></LI>\r\n";

                        }
                    dtr7x.Close();
                    Conn7x.Close();
                    string tt1x;
                    tt1x = DateTime.Now.ToString("MM-dd").Trim();
                    msg1 = msg1 + "<LI><b>" + tt1x + "</b><A title=" + keyx + "  href=http://" + SiteDomain + source + ">[ " + keyx + " ]更多...</A></LI>\r\n";
                    sb.Replace("$index-6c", msg1);
                    sb.Replace("$6c-t", keyx);

                }
                else
                {
                    stati = "首页五";
                    string msg;
                    string key = "";
                    msg = "";
                    OleDbConnection Conn7 = new OleDbConnection(qymf.sCon);
                    String db7;
                    // Identical to the 首页五 query in the other branch.
                    db7 = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + stati + "' ";
                    OleDbCommand Cmnd7 = new OleDbCommand(db7, Conn7);
                    Conn7.Open();
                    OleDbDataReader dtr7 = Cmnd7.ExecuteReader();
                    string 标题;
                    if (dtr7.HasRows)
                        while (dtr7.Read())
                        {
                            source = "/" + dtr7["mulu"].ToString().Trim() + "/";
                            ArticleUrl = source + dtr7["xx_website"].ToString().Trim();
                            标题 = dtr7["xx_title"].ToString().Trim();
                            string deta = dtr7["fabu_date"].ToString().Trim();
                            key = dtr7["find_key"].ToString().Trim();
                            DateTime dc;
                            dc = DateTime.Parse(deta);
                            deta = dc.ToString("MM-dd");
                            msg = msg + "<LI><SPAN>" + deta + "</SPAN><A title=\"" + HttpUtility.HtmlAttributeEncode(标题) + "\"  href=http://" + SiteDomain + ArticleUrl + ">" + 标题 + "</A></LI>\r\n";

                        }
                    dtr7.Close();
                    Conn7.Close();
                    string tt1;
                    tt1 = DateTime.Now.ToString("MM-dd").Trim();
                    msg = msg + "<LI><b>" + tt1 + "</b><A title=" + key + "  href=http://" + SiteDomain + source + ">[ " + key + " ]更多...</A></LI>\r\n";
                    sb.Replace("$index-5c", msg);
                    sb.Replace("$5c-t", key);



                    stati = "首页六";
                    string msg1;
                    string keyx = "";
                    msg1 = "";
                    OleDbConnection Conn7x = new OleDbConnection(qymf.sCon);
                    String db7x;
                    // Identical to the 首页六 query in the other branch.
                    db7x = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + stati + "' ";
                    OleDbCommand Cmnd7x = new OleDbCommand(db7x, Conn7x);
                    Conn7x.Open();
                    OleDbDataReader dtr7x = Cmnd7x.ExecuteReader();
                    string 标题x;
                    if (dtr7x.HasRows)
                        while (dtr7x.Read())
                        {
                            source = "/" + dtr7x["mulu"].ToString().Trim() + "/";
                            ArticleUrl = source + dtr7x["xx_website"].ToString().Trim();
                            标题x = dtr7x["xx_title"].ToString().Trim();
                            string deta = dtr7x["fabu_date"].ToString().Trim();
                            keyx = dtr7x["find_key"].ToString().Trim();
                            DateTime dc;
                            dc = DateTime.Parse(deta);
                            deta = dc.ToString("MM-dd");
                            msg1 = msg1 + "<LI><SPAN>" + deta + "</SPAN><A title=" + 标题x + "  href=http://" + SiteDomain + ArticleUrl + ">" + 标题x + "</A></LI>\r\n";

                        }
                    dtr7x.Close();
                    Conn7x.Close();
                    string tt1x;
                    tt1x = DateTime.Now.ToString("MM-dd").Trim();
                    msg1 = msg1 + "<LI><b>" + tt1x + "</b><A title=" + keyx + "  href=http://" + SiteDomain + source + ">[ " + keyx + " ]更多...</A></LI>\r\n";
                    sb.Replace("$index-6c", msg1);
                    sb.Replace("$6c-t", keyx);
                
                
                
                }




                 // The last generated page is also saved as index.htm, which is the target of
                 // every page's first-page link.
                 if (i == PageCount)
                {
                    string final_html;

                    final_html = "../index/index.htm";

                    try
                    {

                        final_html = HttpContext.Current.Server.MapPath(final_html);

                        if (File.Exists(final_html))
                            File.Delete(final_html);

                        SW = new StreamWriter(final_html, false, System.Text.Encoding.GetEncoding("utf-8"));
                        // WriteLine(sb) writes sb.ToString() followed by a line terminator, so
                        // each file ends with one extra \r\n.
                        SW.WriteLine(sb);

                        SW.Flush();
                        SW.Close();



                    }
                    catch
                    {
                        // A failure here only queues an alert script in the response; the loop
                        // goes on to write index-N.htm.
                        Response.Write("<script>alert(\"出错啦!..动态首页808index.htm..请重新登录.\")</script>");



                    }
                   

                }









                // Runs for every page, including the last one, so the last page is written both as
                // index.htm and as index-PageCount.htm.
                try
                {

                    destination = HttpContext.Current.Server.MapPath(destination);
                    if (File.Exists(destination))
                        File.Delete(destination);

                    SW = new StreamWriter(destination, false, System.Text.Encoding.GetEncoding("utf-8"));
                    SW.WriteLine(sb);

                    SW.Flush();
                    SW.Close();

                }
                catch
                {
                    // A write failure for one page is reported with an alert and the loop carries
                    // on with the next page.
                    Response.Write("<script>alert(\"出错啦!..动态首页..请重新登录.\")</script>");
                }



            }

        }




        /// <summary>
        /// Sets the same shared TotalRecords and PageCount fields from the number of p_type_tmp
        /// rows, using ItemsPerPage. For example, 25 rows at 10 per page gives 2 remainder 5, so
        /// PageCount = 3.
        /// </summary>
        private void a_num_product()
        {
            SiteDatabase qymf_new = new SiteDatabase();
            OleDbConnection DBConn_new = new OleDbConnection(qymf_new.sCon);
            String DBComm_new;

            // COUNT always returns exactly one row, so the loop runs once and an empty table
            // yields 0 records and 0 pages.
            DBComm_new = "SELECT Count(serial) as num FROM p_type_tmp  ";


            OleDbCommand DBCommand_new = new OleDbCommand(DBComm_new, DBConn_new);

            DBConn_new.Open();
            OleDbDataReader DBReader_new = DBCommand_new.ExecuteReader();
            if (DBReader_new.HasRows)

                while (DBReader_new.Read())
                {

                    TotalRecords = int.Parse(DBReader_new["num"].ToString().Trim());

                    // ItemsPerPage must be non-zero, or this throws a DivideByZeroException.
                    PageCount = TotalRecords / ItemsPerPage;

                    if (TotalRecords % ItemsPerPage > 0) PageCount++;

                }

            DBConn_new.Close();
        }






        /// <summary>
        /// Same calculation as a_num_product, but over the number of template rows in mb. Calling
        /// it replaces whatever paging values a_num_index or a_num_product set earlier.
        /// </summary>
        private void a_num_mb()
        {
            SiteDatabase qymf_new = new SiteDatabase();
            OleDbConnection DBConn_new = new OleDbConnection(qymf_new.sCon);
            String DBComm_new;

            DBComm_new = "SELECT Count(serial) as num FROM mb  ";


            OleDbCommand DBCommand_new = new OleDbCommand(DBComm_new, DBConn_new);

            DBConn_new.Open();
            OleDbDataReader DBReader_new = DBCommand_new.ExecuteReader();
            if (DBReader_new.HasRows)

                while (DBReader_new.Read())
                {

                    TotalRecords = int.Parse(DBReader_new["num"].ToString().Trim());

                    // Rounds up in the same way: a whole number of pages, plus one for any
                    // remainder.
                    PageCount = TotalRecords / ItemsPerPage;

                    if (TotalRecords % ItemsPerPage > 0) PageCount++;

                }

            DBConn_new.Close();
        }

    }



}
