/*
 * Regenerates static HTML listing pages for every product category. For each p_etype it makes sure
 * a folder ../p_etype/ exists, then builds one page per page number from the active product
 * template and writes it as index-N.htm, plus index.htm for page 1. Each page starts from a fresh
 * copy of the template, whose $-tokens are filled from database tables and from a slice of
 * p_type_tmp chosen by serial number. StringBuilder.Replace swaps every occurrence of a token, so
 * a token replaced inside a row loop takes the first row's value, and later rows find nothing left
 * to replace. Fields such as SiteDomain, ContactLine, ArticleUrl, PageWindow, BannerPath and
 * ProductCss are shared state: earlier steps set them and later steps read them.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using FredCK.FCKeditorV2;

namespace QaForum
{
    public partial class TemplatePage : System.Web.UI.Page
    {
        /// <summary>
        /// Walks the categories in ascending p_etype order and generates PageCount pages for each.
        /// Nothing is returned; problems are reported by writing to the current response.
        /// </summary>
        private void refresh_product()
        {
            // dt holds a "/folder/" path that the product and news blocks reuse when they build
            // absolute links on SiteDomain.
            SiteDatabase qy = new SiteDatabase();
            string dt = "";
            // The category reader stays open for the whole loop, so every query inside the loop
            // opens its own new connection. reader6 and its connection are closed only after the
            // last category.
            OleDbConnection pb_type_tb = new OleDbConnection(qy.sCon);
            string dts1 = "select  p_etype from pb_type_view order by p_etype asc ";
            OleDbCommand dts1cmd = new OleDbCommand(dts1, pb_type_tb);
            pb_type_tb.Open();
            OleDbDataReader reader6 = dts1cmd.ExecuteReader();
            if (reader6.HasRows)
            while (reader6.Read())    
            {
            // p_dir names the output folder and is part of every page path, relative to the parent
            // of the current request's folder.
            p_dir=  reader6["p_etype"].ToString().Trim();
            // Both calls run before PageCount, ItemsPerPage and TotalRecords are read for this
            // category, so the paging below uses whatever values are current after them.
            qy.refresh_product();
             a_num_product();
         xx_dir = System.Web.HttpContext.Current.Server.MapPath("../"+p_dir+"/");
            //判断产品目录是否存在，如果不存在，则创建目录。
            try
            {
                // The folder must exist before any StreamWriter below can create files in it.
                if (!Directory.Exists(xx_dir))
                    Directory.CreateDirectory(xx_dir);
            }
            catch (Exception w)
            {

                // If creating the folder fails, the message goes to the response and the response
                // is ended. The break then leaves the category loop, so later categories are not
                // generated.
                HttpContext.Current.Response.Write("无权限创建目录.");
                HttpContext.Current.Response.Write(w.Message);
                HttpContext.Current.Response.End();
                break;
            }
            string file_url = "";
            int p;
            // Pages are numbered from 1. If PageCount is 0 or less, no page is written for this
            // category.
            for (p = 1; p <= PageCount; p++)
                {
                    // PageWindow is reset at the start of every page because the paging code below
                    // can shrink it to PageCount. For example, PageGroupSize 10 gives a window of
                    // 8 page links.
                    PageWindow = PageGroupSize - 2;
                    file_url = "../" + p_dir + "/index-" + p.ToString().Trim() + ".htm";
                    StringBuilder html = new StringBuilder();
                    Encoding code = Encoding.GetEncoding("utf-8");
                    // Template settings are reread for every page. If several mb rows have if_use
                    // true, the last row read wins. With no such row, mb_url stays empty and
                    // opening the StreamReader fails.
                    OleDbConnection mb_tb = new OleDbConnection(qy.sCon);
                    string mb1 = "select * from mb  where if_use = true ";
                    OleDbCommand mb1cmd = new OleDbCommand(mb1, mb_tb);
                    mb_tb.Open();
                    OleDbDataReader reader2 = mb1cmd.ExecuteReader();
                    string mb_url = "";
                    if (reader2.HasRows)
                        while (reader2.Read())
                        {
                            mb_url = HttpContext.Current.Server.MapPath(reader2["mb_product"].ToString().Trim()); //产品页模板
                            ProductCss= reader2["product_css"].ToString().Trim();
                            string css_8=reader2["index_css"].ToString().Trim();
                            // BannerPath is index_css with every "i.css" removed. For example,
                            // "tpl/blue/i.css" gives "tpl/blue/", which is the folder the ad
                            // images are taken from.
                            BannerPath=css_8.Replace("i.css","");  //模板图片文件夹
                        }
                    reader2.Close();
                    mb_tb.Close();
                    StreamReader sr = null;
                    StreamWriter sw = null;

                    //重模板得到产品页
                    try
                    {
                        // The template is read as UTF-8 and its lines are rejoined with CRLF, so
                        // the generated file always uses CRLF line endings.
                        sr = new StreamReader(mb_url, code);
                        string str;
                        while ((str = sr.ReadLine()) != null)
                            html.Append(str + "\r\n");
                        sr.Close();
                    }
                    catch (Exception e)
                    {
                        // A template read failure writes the message and ends the response instead
                        // of producing a page.
                        HttpContext.Current.Response.Write(e.Message);
                        HttpContext.Current.Response.End();
                        sr.Close();
                    }
            ////////////////////统计码
            OleDbConnection l_code_tb = new OleDbConnection(qy.sCon);
            // If several liuliang rows are active, the last one read supplies the tracking code.
            // With no rows, $tj is replaced by an empty string.
            string l_code1 = "select * from liuliang  where if_use = true ";
            OleDbCommand l_code1cmd = new OleDbCommand(l_code1, l_code_tb);
            l_code_tb.Open();
            OleDbDataReader l_code_reader = l_code1cmd.ExecuteReader();
            string l_code = "";
            if (l_code_reader.HasRows)
                while (l_code_reader.Read())
                {
                    l_code = l_code_reader["liuliang_code"].ToString().Trim();
	
                }
            l_code_reader.Close();
            l_code_tb.Close();
            html.Replace("$tj", l_code);  
            ////////////////////统计码结束
            /////替换css及pic
            string css_pic = "../"+BannerPath + "ad1.jpg|../"+BannerPath + "ad2.jpg|../"+BannerPath + "ad3.jpg|../"+BannerPath + "ad4.jpg";
		    // The four ad image paths are joined with "|". For example, BannerPath "tpl/blue/"
		    // gives
		    // "../tpl/blue/ad1.jpg|../tpl/blue/ad2.jpg|../tpl/blue/ad3.jpg|../tpl/blue/ad4.jpg".
		    html.Replace("$2pic", css_pic);  
		    html.Replace("$1ss", ProductCss);
            //菜单栏替换
            c_menu();
            // smenu is read only after c_menu has run for this page.
            html.Replace("$menu", smenu);

                    //替换public
            OleDbConnection pulic_tb = new OleDbConnection(qy.sCon);            
            // Every public1 row runs the replacements, but each token is gone after the first row.
            // The page therefore shows the first row's values, while SiteDomain and ContactLine
            // end up holding the last row's values for the later steps.
            string pulic = "select  * from public1";  //调用企业信息
            OleDbCommand publiccmd = new OleDbCommand(pulic, pulic_tb);
            pulic_tb.Open();
            OleDbDataReader dr1 = publiccmd.ExecuteReader();
            if (dr1.HasRows)
            while (dr1.Read())    //替换公共代码
                {
                // SiteDomain is reused by the rss link, the product links, the listing rows, the
                // paging footer and the news lists, so those steps must stay after this query.
                SiteDomain=dr1["yuming"].ToString().Trim(); //替换域名
                string key1=dr1["keyword"].ToString().Trim();  //替换关键字
                // Builds two links labelled with the keyword: one to the domain root and one to
                // sitemap-1.htm on the same domain.
                string rt1="<A href=http://"+SiteDomain+" title="+key1+">"+key1+"</A>&nbsp;|&nbsp;<A href=http://"+SiteDomain+"/sitemap-1.htm title="+key1+">"+key1+"</A>";
                string yx2=dr1["email"].ToString().Trim();  //替换email
                yx2 = "邮箱:<a href=mailto:" + yx2 + ">" + yx2 + "</a>";
                // ContactLine is also appended to the order column of every listing row built
                // further down.
                ContactLine = "热线电话:"+dr1["contactus"].ToString().Trim(); //替换电话 传真 手机
                html.Replace("$tel", ContactLine);
                html.Replace("$fax", "Fax:"+dr1["fax"].ToString().Trim());
                html.Replace("$mobile", "手机:"+dr1["mobile"].ToString().Trim());
                html.Replace("$lx_man", "联系人:" + dr1["lx_man"].ToString().Trim());  
                html.Replace("$email", yx2);
                html.Replace("$add", "地址:"+dr1["address"].ToString().Trim()); //替换地址  
                html.Replace("$gonggao", dr1["gonggao"].ToString().Trim()); //替换公告
		        html.Replace("$rt", rt1);  
		        html.Replace("$ik", key1);  
		        html.Replace("$key", key1);  
		        html.Replace("$d", dr1["description"].ToString().Trim()); 
                }
            dr1.Close();
            pulic_tb.Close();           
            //qq
            string kf_type = "qq";
            OleDbConnection kf_tb = new OleDbConnection(qy.sCon);
            // Only the first kefu row of type qq reaches the page, because later Replace calls
            // find $qq already gone.
            string kf = "select  kf_type,kf_qq,kf_name from kefu where kf_type = '" + kf_type + "' ";
            OleDbCommand kfcmd = new OleDbCommand(kf, kf_tb);
            kf_tb.Open();
            OleDbDataReader kf_dr1 = kfcmd.ExecuteReader();
            if (kf_dr1.HasRows)
            while (kf_dr1.Read())    //替换公共代码
                {
                                string l_code_qq = "QQ:" +kf_dr1["kf_qq"].ToString().Trim();
                                html.Replace("$qq", l_code_qq); 
                }
            kf_dr1.Close();
            kf_tb.Close();               

            //替换feedburner
            string m_type = "feedburner";
            OleDbConnection mail_list_tb = new OleDbConnection(qy.sCon);
            // As with $qq, only the first mail_list row of this type fills $jmail.
            string mail_list = "select  mail_type,mail_code,mail_name from mail_list where mail_type = '" + m_type + "' ";
            OleDbCommand mail_listcmd = new OleDbCommand(mail_list, mail_list_tb);
            mail_list_tb.Open();
            OleDbDataReader mail_list_dr1 = mail_listcmd.ExecuteReader();
            if (mail_list_dr1.HasRows)
            while (mail_list_dr1.Read())    //替换公共代码
                {
                                string l_code_mail = mail_list_dr1["mail_code"].ToString().Trim();
                                html.Replace("$jmail", l_code_mail); 
                }
            mail_list_dr1.Close();
            mail_list_tb.Close();               
           
           //构建rss
            string rss_link = "<a href='http://"+SiteDomain+"/rss.xml'><img src='http://"+SiteDomain+"/image/xml.gif' border='0'></a>";
             // Uses the SiteDomain set during the public1 step, so this line must stay after that
             // query.
             html.Replace("$rss", rss_link);             

            //链接替换
            string ll = "";//链接
            OleDbConnection link_tb = new OleDbConnection(qy.sCon);            
            // All link rows are joined in reader order, each followed by " | ", so the list ends
            // with a trailing separator. With no rows, $link becomes empty.
            string link = "select  * from link";
            OleDbCommand linkcmd = new OleDbCommand(link, link_tb);
            link_tb.Open();
            OleDbDataReader link_reader = linkcmd.ExecuteReader();
            if (link_reader.HasRows)
                while (link_reader.Read())
                {
                    string link_url = link_reader["link_url"].ToString().Trim();
                    string link_name = link_reader["link_name"].ToString().Trim();
                    ll = ll + "<A href=" + link_url + ">" + link_name + "</A> | ";
                }
            link_reader.Close();
            link_tb.Close();
            html.Replace("$link", ll);
            
            
            
            
            //替换产品////
            string pro = "";//产品
            OleDbConnection pro_tb = new OleDbConnection(qy.sCon);
            // Takes up to 8 categories, ordered by p_type and then p_etype. Each one adds up to 8
            // entries to the $p block.
            string pro1 = "select top 8 * from pb_type_view order by p_type,p_etype asc ";
            OleDbCommand procmd = new OleDbCommand(pro1, pro_tb);
            pro_tb.Open();
            OleDbDataReader pro_reader = procmd.ExecuteReader();
            if (pro_reader.HasRows)
            while (pro_reader.Read())
                {
                    string p_type = pro_reader["p_type"].ToString().Trim();
                    string p_etype = pro_reader["p_etype"].ToString().Trim();
                    // $2link gets four copies of the first category's folder path, joined with
                    // "|". Later categories find the token already gone.
                    string p_link = "../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/";
                    html.Replace("$2link",p_link);  //替换图片链接
                    // k restarts at 1 for each category, so only that category's first entry is
                    // preceded by the category header block.
                    int k=1;
                    OleDbConnection ps_tb = new OleDbConnection(qy.sCon);            
                    // OleDb binds parameters by position, so the single ? takes the value added
                    // below whatever name it is given.
                    string ps = "select  top 8 * from ps_type_view where p_etype = ? ";
                    OleDbCommand pscmd = new OleDbCommand(ps, ps_tb);
                    pscmd.Parameters.AddWithValue("@p_etype", p_etype);
                    ps_tb.Open();
                    OleDbDataReader ps_reader = pscmd.ExecuteReader();
                if (ps_reader.HasRows)
                    while (ps_reader.Read())
                        {
                            string p_type2 = ps_reader["p_type2"].ToString().Trim();
                            string p_cont = ps_reader["p2_cont"].ToString().Trim();
                            string p_img = ps_reader["pic_path"].ToString().Trim();
                            // dt is rebuilt from each entry. The header link for an entry
                            // therefore uses that entry's own "/p_etype/" folder.
                            dt = "/" + ps_reader["p_etype"].ToString().Trim() + "/";
                            string p_url = dt + ps_reader["xx_website"].ToString().Trim();
                            // The first entry of a category opens the block with the category
                            // title link to its folder, then shows its picture, name and
                            // description.
                            if (k<=1)
                            {
                                pro = pro + "<DIV class=p>\r\n <DIV class=bb1></DIV>\r\n"
                                +"<DIV class=p2><A href=http://" + SiteDomain + dt + ">" + p_type + "</A>\r\n</DIV></DIV>\r\n"
                                +"<DIV class=c></div>\r\n<DIV class=c>\r\n<DIV class=pp><A href=http://"
                                + SiteDomain + p_url + "><IMG src=http://"+ SiteDomain + p_img+" width=70 height=80 border =0></a></DIV>\r\n"
                                +"<DIV class=s1>\r\n<A href=http://"+ SiteDomain + p_url + ">" + p_type2 + "</A></DIV>\r\n"
                                +"<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>" + p_cont + "</DIV>\r\n"
                                +"<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
                            }
                            else
                            {

                                // Later entries in the same category add only their picture, name
                                // and description blocks.
                                pro = pro + "<DIV class=c>\r\n<DIV class=pp><A href=http://"
                                + SiteDomain + p_url + "><IMG src=http://" + SiteDomain + p_img + " width=70 height=80 border =0></a> </DIV>\r\n"
                                + "<DIV class=s1>\r\n<A href=http://" + SiteDomain + p_url + ">" + p_type2 + "</A></DIV>\r\n"
                                + "<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>" + p_cont + "</DIV>\r\n"
                                + "<DIV style=CLEAR: both></DIV><br></DIV>\r\n";

                            }
                        k = k + 1;
                        }
                    ps_reader.Close();
                    ps_tb.Close();
                }
            pro_reader.Close();
            pro_tb.Close();
            
            // $p gets all categories' blocks concatenated. If no category has entries, it gets an
            // empty string.
            html.Replace("$p", pro);
                    //构建分页页面开始//
                    int start1=ItemsPerPage * (p-1)+1;
                    // Computes this page's serial range. With ItemsPerPage 10 and TotalRecords 23
                    // (PageCount 3), page 2 covers 11 to 20; page 3 computes 21 to 30 and is
                    // clamped to 23.
                    int end1=p*ItemsPerPage;
                    if (end1>= TotalRecords) end1=TotalRecords;
                    // The last page always ends at TotalRecords, even if p*ItemsPerPage is
                    // smaller.
                    if (p== PageCount) end1=TotalRecords;
                    string dd ="";
                    string dd2="";
                    OleDbConnection ps2_tb = new OleDbConnection(qy.sCon);            
                    // Rows are selected by their serial range and then ordered by fabu_date
                    // descending within the page.
                    string ps2 = "select  p_type,p_type2,xx_website,fabu_date,pic_path,p2_cont,p_etype2,p_etype from p_type_tmp where serial >= "+start1+" and serial <= "+end1 + " order by fabu_date desc  ";
                    OleDbCommand ps2cmd = new OleDbCommand(ps2, ps2_tb);
                    ps2_tb.Open();
                    OleDbDataReader ps2_reader = ps2cmd.ExecuteReader();
                  if (ps2_reader.HasRows)
                    while (ps2_reader.Read())   
                       {
                        string p_etype = ps2_reader["p_etype"].ToString().Trim();
                        file_url = "../" + p_dir + "/index-" + p.ToString().Trim() + ".htm";
                        ArticleUrl = "/" + p_etype + "/" + ps2_reader["xx_website"].ToString().Trim();
                        string p_type2 = ps2_reader["p_type2"].ToString().Trim();
                        string p_type = ps2_reader["p_type"].ToString().Trim()+"-"+p_type2;
                        string fdate = ps2_reader["fabu_date"].ToString().Trim();
                        string p_cont = ps2_reader["p2_cont"].ToString().Trim();
                        // $mulu is filled from the first row of the page only, because later rows
                        // find the token already replaced.
                        html.Replace("$mulu", "<A href=http://" + SiteDomain + ">首页</A>&nbsp;-&nbsp;<A href=http://" + SiteDomain + "/" + p_etype + "/>" + p_type + "</A>");

                        int p_con_leng = p_cont.Length;
                        // Descriptions longer than 170 characters are cut to their first 170;
                        // shorter ones are kept whole.
                        if (p_con_leng > 170) p_cont = p_cont.Substring(0, 170);

                        string p_etype2 = ps2_reader["p_etype2"].ToString().Trim();
                        string xx_img = ps2_reader["pic_path"].ToString().Trim();
                        // DateTime.Parse follows the server's current culture, and a value it
                        // cannot parse throws a FormatException that is not caught here. Only
                        // month and day are kept, as MM-dd.
                        DateTime da1 = DateTime.Parse(fdate);
                        fdate = da1.ToString("MM-dd");

                        // Each record adds four list items: picture with title link, version,
                        // description, and contact plus OrderHtml. These line up with the four
                        // header columns built below.
                        dd2 = dd2 +   "<LI style='WIDTH: 24%; HEIGHT: 220px'>\r\n"
                        +"<A href='http://" + SiteDomain+ArticleUrl + "' >\r\n"
                        +"<IMG alt='" + p_type + "' src='"+xx_img+"' onload=imgadapter(this,75,82)></A>\r\n"
                        +"  <BR><SPAN style='LINE-HEIGHT: 30px'>详细:<A title=" + p_type + " href='http://"
                        +SiteDomain + ArticleUrl + "' >" + p_type2 + "</A></SPAN></LI>\r\n"  
                        +"<LI style='WIDTH: 24%; HEIGHT: 220px'>" + p_etype2 + "</LI>\r\n"  
                        +"<LI style='WIDTH: 24%; HEIGHT: 220px; text-align:left; text-indent:0px'>" + p_cont + "</LI>\r\n"           
                        +"<LI style='WIDTH: 24%; HEIGHT: 220px'>"  + ContactLine + OrderHtml + "<br><a href=#1>更多订购方式</A></LI>\r\n<br>";
                      }
               // The header row's four 24% columns sit in front of all record items inside a
               // single UL.
               dd = "<UL class=newpro-ul>" + 
               "<LI style='WIDTH: 24%; HEIGHT: 20px'>产品与服务</LI>\r\n"
            +"<LI style='WIDTH: 24%; HEIGHT: 20px'>型号版本</LI>\r\n"
            +"<LI style='WIDTH: 24%; HEIGHT: 20px'>简介</LI>\r\n"
            +"<LI style='WIDTH: 24%; HEIGHT: 20px'>马上订购</LI>\r\n"
             +dd2+ "</UL>";
            ps2_reader.Close();
            ps2_tb.Close();

            string pagin3;
            int j = 1;
            pagin3 = "";
            // When there are fewer pages than the window, links run from the current page to the
            // last. For example, PageWindow 8, PageCount 5 and p 3 give 3 4 5.
            if (PageCount < PageWindow)
                {
                    PageWindow = PageCount; j = p;
                    for (; j <= PageWindow; j++)
                        {pagin3 = pagin3 + "<a href='index-" + j.ToString().Trim() + ".htm'>" + j.ToString().Trim() + "</a> ";}//分页码
                }
		        else
                {
                    int jj2 = 0;
                    // Near the end, the window is pinned to the last PageWindow pages. For
                    // example, PageWindow 8, PageCount 20 and p 15 give links 13 to 20.
                    if (p + PageWindow - 1 > PageCount) //前面几页页码
                    {
                        jj2 = PageCount;
                        j = PageCount - PageWindow + 1;
                        for (; j <= jj2; j++)
                        {pagin3 = pagin3 + "<a href='index-" + j.ToString().Trim() + ".htm'>" + j.ToString().Trim() + "</a> ";}//分页码
                    }
                    else 
                        {
                        // Otherwise the window starts at the current page, so p 3 gives 3 to 10.
                        // When PageCount equals PageWindow, page 1 takes this branch and later
                        // pages take the one above; either way all pages are listed.
                        jj2 = p + PageWindow-1;
                        j = p;
                        for (; j <= jj2; j++)
                            {pagin3 = pagin3 + "<a href='index-" + j.ToString().Trim() + ".htm'>" + j.ToString().Trim() + "</a> ";}//分页码
                        }
                }
                int tj = 0;
                // The previous link on page 1 points to page 1 itself.
                if (p == 1) tj = 1;
                    else tj = p - 1;
                int tj2 = 0;
                // On the last page the next link points to PageCount itself, because PageCount - 1
                // is always below PageCount and is then replaced.
                if (p < PageCount) tj2 = p + 1;
                else
                {
                    tj2 = PageCount - 1; if (tj2 < PageCount) tj2 = PageCount;
                }
                // The first-page link targets index.htm, which is written with the same content as
                // index-1.htm.
                pagin3 = "<a href='index.htm'>|<</a> <a href='index-" + tj.ToString().Trim() + ".htm'><</a> " + pagin3 +
                "<a href='index-" + tj2.ToString().Trim() + ".htm'>></a> <a href='index-"+PageCount.ToString().Trim()+".htm'>>|</a> ";
            //构建分页页面 完成//
            //替换本页面内容
                html.Replace("$c", dd + "<DIV style='CLEAR: both'><br>" + pagin3   + "<br><A href=http://" + SiteDomain + "/index/>" + FooterHtml + "</A>");
                


                        //首页二
                        
                string xx_type4 ="首页二";  
                OleDbConnection xx_index2_tb = new OleDbConnection(qy.sCon);
                // Fills the second home-page text block, turning paragraph tags into <br>. Only
                // the first matching row reaches the page.
                string xx_index2 = "select  xx_title,xx_cont,find_key from xx_index where xx_type = '" + xx_type4 + "' ";  
                OleDbCommand xx_index2cmd = new OleDbCommand(xx_index2, xx_index2_tb);
                xx_index2_tb.Open();
                OleDbDataReader xx_index2reader = xx_index2cmd.ExecuteReader();
                if (xx_index2reader.HasRows)
                while (xx_index2reader.Read())   
                {
                string xx_title2 = xx_index2reader["xx_title"].ToString().Trim();
                string xx_cont2 = xx_index2reader["xx_cont"].ToString().Trim();
                xx_cont2 = xx_cont2.Replace("</p>","<br>");
                xx_cont2 = xx_cont2.Replace("<p>","<br>");
                html.Replace("$2c-t", xx_title2);
                html.Replace("$index-2c", xx_cont2);
                                }
                xx_index2reader.Close();
                xx_index2_tb.Close();

                
                        //首页3
                string xx_type3 ="首页三";  
                OleDbConnection xx_index3_tb = new OleDbConnection(qy.sCon);
                // Fills the third home-page text block with paragraph tags stripped. Again only
                // the first matching row takes effect.
                string xx_index3 = "select  xx_title,xx_cont,find_key from xx_index where xx_type = '" + xx_type3 + "' ";  
                OleDbCommand xx_index3cmd = new OleDbCommand(xx_index3, xx_index3_tb);
                xx_index3_tb.Open();
                OleDbDataReader xx_index3reader = xx_index3cmd.ExecuteReader();
                if (xx_index3reader.HasRows)
                while (xx_index3reader.Read())   
                {
                string xx_title3 = xx_index3reader["xx_title"].ToString().Trim();
                string xx_cont3 = xx_index3reader["xx_cont"].ToString().Trim();
                xx_cont3 = xx_cont3.Replace("</p>","");
                xx_cont3 = xx_cont3.Replace("<p>","");
                html.Replace("$3c-t", xx_title3);
                html.Replace("$index-3c", xx_cont3);
                                }
                xx_index3reader.Close();
                xx_index3_tb.Close();

                        //首页四新闻
                        
                string xx_type ="首页四";  
                string cc = "";//资讯
                string ke = "";
                dt = "";
                OleDbConnection xx_index_tb = new OleDbConnection(qy.sCon);
                // Lists up to 8 news items. ke and dt keep the last row's keyword and folder,
                // which feed the closing "more" link and $4c-t. With no rows both stay empty, so
                // the "more" link points to the domain root.
                string xx_index = "select top 8 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + xx_type + "' ";
                OleDbCommand xx_indexcmd = new OleDbCommand(xx_index, xx_index_tb);
                xx_index_tb.Open();
                OleDbDataReader reader = xx_indexcmd.ExecuteReader();
                if (reader.HasRows)
                while (reader.Read())   
                {
                string xx_title = reader["xx_title"].ToString().Trim();
                string fabu_date = reader["fabu_date"].ToString().Trim();
		        string find_key = reader["find_key"].ToString().Trim();
                dt = reader["mulu"].ToString().Trim();
                dt = "/"+dt+"/";
                ArticleUrl = dt+reader["xx_website"].ToString().Trim();
                ke = find_key;
                 DateTime da3 = DateTime.Parse(fabu_date);
                 fabu_date = da3.ToString("MM-dd");
                cc = cc + "<LI><SPAN>"+fabu_date+"</SPAN><A title=" + xx_title + "  href=http://" + SiteDomain+ArticleUrl + ">" + xx_title + "</A></LI>\r\n";
                
                }
            reader.Close();
            xx_index_tb.Close();
                // The closing item is stamped with the server's current month and day rather than
                // an article date.
                string fdate_r = System.DateTime.Now.ToString("MM-dd").Trim();
            cc = cc + "<LI><b>"+fdate_r+"</b><A title=" + ke + "  href=http://" + SiteDomain + dt + ">[ " + ke + " ]更多...</A></LI>\r\n";
            html.Replace("$index-4c", cc);
            html.Replace("$4c-t", ke);
            
            //首页资讯（5）
                        
            xx_type ="首页五";  
                cc = "";//资讯
                ke = "";
                dt = "";
                OleDbConnection xx2_tb = new OleDbConnection(qy.sCon);
                // Same list building as the previous block, but limited to 5 items and filling
                // $index-5c and $5c-t.
                xx_index = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + xx_type + "' ";
                OleDbCommand xxcmd2 = new OleDbCommand(xx_index, xx2_tb);
                xx2_tb.Open();
                OleDbDataReader xxreader2 = xxcmd2.ExecuteReader();
                if (xxreader2.HasRows)
                while (xxreader2.Read())   
                {
                string xx_title = xxreader2["xx_title"].ToString().Trim();
                string fabu_date = xxreader2["fabu_date"].ToString().Trim();
		        string find_key = xxreader2["find_key"].ToString().Trim();
                       dt = xxreader2["mulu"].ToString().Trim();
                    dt = "/"+dt+"/";
                    ArticleUrl = dt+xxreader2["xx_website"].ToString().Trim();
                ke = find_key;
                 DateTime da3 = DateTime.Parse(fabu_date);
                 fabu_date = da3.ToString("MM-dd");
                cc = cc + "<LI><SPAN>"+fabu_date+"</SPAN><A title=" + xx_title + "  href=http://" + SiteDomain+ArticleUrl + ">" + xx_title + "</A></LI>\r\n";
                
                }
            xxreader2.Close();
            xx2_tb.Close();
                fdate_r = System.DateTime.Now.ToString("MM-dd").Trim();
            cc = cc + "<LI><b>"+fdate_r+"</b><A title=" + ke + "  href=http://" + SiteDomain + dt + ">[ " + ke + " ]更多...</A></LI>\r\n";
            html.Replace("$index-5c", cc);
            html.Replace("$5c-t", ke);
            //首页资讯（6）
                        
            xx_type ="首页六";  
                cc = "";//资讯
                ke = "";
                dt = "";
                OleDbConnection xx3_tb = new OleDbConnection(qy.sCon);
                // The third news list, again limited to 5 items; the empty-result behaviour
                // matches the lists above.
                xx_index = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + xx_type + "' ";
                OleDbCommand xxcmd3 = new OleDbCommand(xx_index, xx3_tb);
                xx3_tb.Open();
                OleDbDataReader xxreader3 = xxcmd3.ExecuteReader();
                if (xxreader3.HasRows)
                while (xxreader3.Read())   
                {
                string xx_title = xxreader3["xx_title"].ToString().Trim();
                string fabu_date = xxreader3["fabu_date"].ToString().Trim();
		        string find_key = xxreader3["find_key"].ToString().Trim();
                   dt = xxreader3["mulu"].ToString().Trim();
                  dt = "/"+dt+"/";
                  ArticleUrl = dt+xxreader3["xx_website"].ToString().Trim();
                  ke = find_key;
                  DateTime da3 = DateTime.Parse(fabu_date);
                  fabu_date = da3.ToString("MM-dd");
                  cc = cc + "<LI><SPAN>"+fabu_date+"</SPAN><A title=" + xx_title + "  href=http://" + SiteDomain+ArticleUrl + ">" + xx_title + "</A></LI>\r\n";
                }
            xxreader3.Close();
            xx3_tb.Close();
            fdate_r = System.DateTime.Now.ToString("MM-dd").Trim();
            cc = cc + "<LI><b>"+fdate_r+"</b><A title=" + ke + "  href=http://" + SiteDomain + dt + ">[ " + ke + " ]更多...</A></LI>\r\n";
            html.Replace("$index-6c", cc);
            html.Replace("$6c-t", ke);
            // Page 1 is written twice: once as index.htm here, and then as index-1.htm by the
            // common write below, after file_url is restored.
            if (p==1) 
            {
                file_url = "../" + p_dir + "/index.htm";
                try
                {
                    // An existing file is deleted and then rewritten as UTF-8. A failure only adds
                    // an alert script to the response, and generation continues.
                    string url1= HttpContext.Current.Server.MapPath(file_url);
                    if (System.IO.File.Exists(url1))
                        System.IO.File.Delete(url1);
                    sw = new StreamWriter(url1, false,System.Text.Encoding.GetEncoding("utf-8"));
                    // The page text is written followed by one extra line break.
                    sw.WriteLine(html);
                    sw.Flush();
                    sw.Close();
                }
                catch
                {
                    Response.Write("<script>alert(\"出错啦!..动态首页..请重新登录.\")</script>");
                }                 
                file_url = "../" + p_dir + "/index-" + p.ToString().Trim() + ".htm";
            }
                    //写文档
                try
                {
                     // Every page, including page 1, is written to index-N.htm in the category
                     // folder. As above, a write failure only emits an alert and moves on to the
                     // next page.
                     string url6 = HttpContext.Current.Server.MapPath(file_url);
                    if (System.IO.File.Exists(url6))
                        System.IO.File.Delete(url6);
                    sw = new StreamWriter(url6, false,System.Text.Encoding.GetEncoding("utf-8"));
                    sw.WriteLine(html);
                    sw.Flush();
                    sw.Close();
                }
                catch
                {
                    Response.Write("<script>alert(\"出错啦!..动态首页..请重新登录.\")</script>");
                }                 
		}
	   }
            // The category reader is closed only after all categories have been processed.
            reader6.Close();
            pb_type_tb.Close();
    }
    }
}
