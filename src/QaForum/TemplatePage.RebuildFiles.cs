/*
 * Builds a static HTML page for each article in table zixunxinxi by filling placeholders in the
 * active template, for all articles or only those whose xx_type matches the type picked in
 * cb_xx_type. For every article row it opens fresh connections to read the template, traffic code,
 * keyword links, public site data, contact and subscription codes, friend links, category products
 * and the index-page lists, then substitutes each into one StringBuilder. The article body is
 * stripped down to a small set of allowed tags and has keyword links added before it is inserted.
 * Each StringBuilder.Replace changes every occurrence across the whole page, including text that
 * earlier calls put in, so the order of the calls matters. The page is written to
 * ../mulu/xx_website under the site root, replacing any existing file. Class fields such as
 * PageCss, BannerPath, SiteDomain, ContactLine, ArticleUrl and OutputPath carry values between
 * steps and keep the last article's values afterwards.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace QaForum
{
    public partial class TemplatePage :System.Web.UI.Page
    {
        /// <summary>
        /// 重建文件
        /// </summary>
        private void rebuild_file()
        {
            //开始生成HTML文件
            //开始按所选类型生成文件
            string str_type = cb_xx_type.SelectedItem.Text.Trim().ToString();
            // SiteDatabase supplies the connection string sCon and the RemoveHTML and LinkKeyword
            // helpers used on the article body below.
            SiteDatabase qyssdbtemp = new SiteDatabase();
            // s6 is shared by the product block and the index lists five and six, which reset it
            // before use.
            string s6="";
		    OleDbConnection conn_temp = new OleDbConnection(qyssdbtemp.sCon);
		    string cmdText_temp="";
		    // The fixed item text selects every article; any other selected text becomes the
		    // xx_type filter.
		    if (str_type=="所有栏目")
            {
                cmdText_temp="select  xx_title,xx_website,fabu_date,description,xx_jianjie,keyword,xx_cont,mulu,find_key,xx_type from zixunxinxi order by serial ";

            }else
               cmdText_temp="select  xx_title,xx_website,fabu_date,description,xx_jianjie,keyword,xx_cont,mulu,find_key,xx_type from zixunxinxi where xx_type = ? order by serial " ;
		   
		    // OleDb binds "?" parameters by position, so the name given to AddWithValue is only a
		    // label.
		    OleDbCommand cmd_temp = new OleDbCommand(cmdText_temp, conn_temp);
		    if (str_type!="所有栏目")
		        cmd_temp.Parameters.AddWithValue("@xx_type", str_type);
		    conn_temp.Open();
		    // This reader stays open on conn_temp for the whole loop, so every lookup inside the
		    // loop opens its own connection instead of sharing this one.
		    OleDbDataReader nwReader_temp = cmd_temp.ExecuteReader();
		    if (nwReader_temp.HasRows) 
		    {
			    // Each pass builds and writes one complete page for the current article row.
			    while (nwReader_temp.Read()) 
			    {
				    //开始根据MODEL生成HTML文件
				    //首先取model 
				    StringBuilder _htmlCode=new StringBuilder();
				    // The template file is read as UTF-8, and the page is written as UTF-8 below.
				    System.Text.Encoding myEncode = System.Text.Encoding.GetEncoding("utf-8");
				     
						    OleDbConnection conn10 = new OleDbConnection(qyssdbtemp.sCon); 
						    // The query runs again for every article, so a template change made
						    // during the loop affects the remaining pages.
						    string cmdText10="select * from mb  where if_use = true " ;
						    OleDbCommand cmd10 = new OleDbCommand(cmdText10, conn10);
						    conn10.Open();
						    OleDbDataReader nwReader10 = cmd10.ExecuteReader();
						    string xn1="";
						    // If no template row has if_use set, xn1 stays empty and opening the
						    // template fails in the try below, which writes the message and ends
						    // the response.
						    if (nwReader10.HasRows) 
						    {
							    // When several rows are active, the last row read sets the
							    // template path, PageCss and BannerPath.
							    while(nwReader10.Read()) 
							    {
								    // mb_leiye holds a site-relative path, and MapPath turns it
								    // into the physical file path for StreamReader.
								    xn1=System.Web.HttpContext.Current.Server.MapPath(nwReader10["mb_leiye"].ToString().Trim());
                                    PageCss = nwReader10["leiye_css"].ToString().Trim();
                                    string m_pic_test = nwReader10["index_css"].ToString().Trim();
                                     // BannerPath is the index stylesheet path with "i.css"
                                     // removed, so it is that stylesheet's folder. For example,
                                     // "skin/blue/i.css" becomes "skin/blue/", and $2pic then gets
                                     // "../skin/blue/ad1.jpg|…|../skin/blue/ad4.jpg".
                                     BannerPath = m_pic_test.Replace("i.css","");
							    }
						    }
						    nwReader10.Close();
						    conn10.Close();
				    StreamReader objfile = null;
                    StreamWriter streamwrite = null;
				    string old_str=""; 
				      
				    try
				    {
					    //打开当前选中行的模板文件,取内容:
					    objfile = new System.IO.StreamReader(xn1, myEncode);
					    //将模板内容读入待生成html文件内容内
                        while ((old_str = objfile.ReadLine()) != null)
                          {
                              // Every line, the last one included, gets "\r\n", so the page always
                              // uses CRLF line endings whatever the template used.
                              _htmlCode.Append(old_str + "\r\n");
                          }
                          objfile.Close();
					    
				    }
				    catch (Exception ee)
				    {
					    //捕捉并显示异常
					    System.Web.HttpContext.Current.Response.Write(ee.Message);
					    // Response.End stops the request, so no page is written for this or any
					    // later article.
					    System.Web.HttpContext.Current.Response.End();
					    //关闭文件,结束本事件
					    objfile.Close();
				    }
				      
				   
				    #region 取流量代码
				    //取出流量相关代码
						    OleDbConnection conn54 = new OleDbConnection(qyssdbtemp.sCon); 
						    // Only the last active liuliang row's code is kept, and $tj becomes
						    // empty when none is active.
						    string cmdText54="select * from liuliang  where if_use = true " ;
						    OleDbCommand cmd54 = new OleDbCommand(cmdText54, conn54);
						    conn54.Open();
						    OleDbDataReader nwReader54 = cmd54.ExecuteReader();
						    string xn54="";
						    if (nwReader54.HasRows) 
						    {
							    while(nwReader54.Read()) 
							    {
								    xn54=nwReader54["liuliang_code"].ToString().Trim();
							    }
						    }
						    nwReader54.Close();
						    conn54.Close();
				    //流量代码置换
				    _htmlCode=_htmlCode.Replace("$tj",xn54);
				    #endregion
				      //替换相关字段
			       
				    #region 图片层
				    //取图片层
					   _htmlCode.Replace("$2pic","../"+BannerPath+"ad1.jpg|../"+BannerPath+"ad2.jpg|../"+BannerPath+"ad3.jpg|../"+BannerPath+"ad4.jpg");
				    #endregion

                    #region css plus
                       // $1ss gets the leiye_css value taken from the active template row.
                       _htmlCode.Replace("$1ss",PageCss);
                        #endregion
				
				    #region 取菜单开始
				    //菜单
				    //该函数用于取菜单
				    c_menu();
				    // smenu is a class field, read again for each article right after c_menu()
				    // runs.
				    _htmlCode.Replace("$menu",smenu);
				    #endregion
				    #region 取当前栏目名
				     // xx_type14 keeps the article's category name for the breadcrumb built into
				     // $mulu further down.
				     xx_type14 = nwReader_temp["xx_type"].ToString().Trim();
				    #endregion
				    //取标题
				    string lsbt = nwReader_temp["xx_title"].ToString().Trim();
				    // $tt and $ik (below) both receive the article title.
				    _htmlCode.Replace("$tt",lsbt);
				    //取栏目目录
				    string mulu2="../"+nwReader_temp["mulu"].ToString().Trim()+"/";
				    
				    //取内容
				    string txtNewsContent = nwReader_temp["xx_cont"].ToString().Trim();
				    //置换回车及TABLE字段
				    #region 回车,表格字段替换成英文
				    txtNewsContent=txtNewsContent.Replace("</p>","<br />");
				    // Only these four spellings become "<br />". Other forms, such as an uppercase
				    // opening P tag, are left for the tag filter below.
				    txtNewsContent=txtNewsContent.Replace("<p>","<br />");
				    txtNewsContent=txtNewsContent.Replace("</P>","<br />");
				    txtNewsContent=txtNewsContent.Replace("<BR>","<br />");
				    #endregion

                    #region 替换敏感词
                    // The whole phrase is removed first because it contains the word swapped on
                    // the next line. Swapping first would leave a changed phrase behind.
                    txtNewsContent = txtNewsContent.Replace("健康网社区", "");
                    txtNewsContent = txtNewsContent.Replace("健康", "性福");

					
				       //开始排除不替换的字段
				
				    #region 开始排除不替换的字段
					    string key_2="";
					    string key2_href="";
					    string key_rvs1="";
					    string key_rvs="";

				
				    //开始排除
				    key_rvs=txtNewsContent.Trim().ToString();
				    // Each allowed tag opening or closing is swapped for a control character so
				    // that RemoveHTML does not get it as markup. The character is swapped back
				    // afterwards. Matching is case-sensitive and by prefix, so "<a" also covers
				    // any tag whose name starts with "a".
				    key_rvs=key_rvs.Replace("<br />","\u0001");
				    key_rvs=key_rvs.Replace("<br>","\u0002");
				    key_rvs=key_rvs.Replace("</p>","\u0003");
				    key_rvs=key_rvs.Replace("<p>","\u0004");
				    key_rvs=key_rvs.Replace("<img","\u0005");
				    key_rvs=key_rvs.Replace("<a","\u0006");
				    // The bare text "src" is masked wherever it appears, not only inside tags, and
				    // it is restored the same way.
				    key_rvs=key_rvs.Replace("src","\u0007");
				    key_rvs=key_rvs.Replace("</a>","\u0008");
				    // Codes U+0009 to U+000D (tab, line feed, vertical tab, form feed, carriage
				    // return) are skipped, so whitespace already in the content is never turned
				    // back into a tag.
				    key_rvs=key_rvs.Replace("<form","\u000E");
				    key_rvs=key_rvs.Replace("</form>","\u000F");
				    key_rvs=key_rvs.Replace("<input","\u0010");
				    key_rvs=key_rvs.Replace("onSubmit","\u0011");
				    key_rvs=key_rvs.Replace("<font","\u0015");
				    key_rvs=key_rvs.Replace("</font>","\u0016");
				    key_rvs=key_rvs.Replace("<strong>","\u0017");
				    key_rvs=key_rvs.Replace("</strong>","\u0018");
				    key_rvs=key_rvs.Replace("<ul","\u0019");
                    key_rvs = key_rvs.Replace("</ul>", "\u001A");
                    key_rvs = key_rvs.Replace("<li>", "\u001B");
                    key_rvs = key_rvs.Replace("</li>", "\u001C");

                    //清除所有的HTML标签
                    key_rvs = qyssdbtemp.RemoveHTML(key_rvs);

                    // The restores use the same character-to-tag pairs as the masking above, so
                    // any change to one list has to be made in the other.
                    key_rvs=key_rvs.Replace("\u0001","<br />");
				    key_rvs=key_rvs.Replace("\u0002","<br>");
				    key_rvs=key_rvs.Replace("\u0003","</p>");
				    key_rvs=key_rvs.Replace("\u0004","<p>");
				    key_rvs=key_rvs.Replace("\u0005","<img");
				    key_rvs=key_rvs.Replace("\u0006","<a");
				    key_rvs=key_rvs.Replace("\u0007","src");
				    key_rvs=key_rvs.Replace("\u0008","</a>");
				    key_rvs=key_rvs.Replace("\u000E","<form");
				    key_rvs=key_rvs.Replace("\u000F","</form>");
				    key_rvs=key_rvs.Replace("\u0010","<input");
				    key_rvs=key_rvs.Replace("\u0011","onSubmit");
                    // These case changes run while the tags are still masked, so they also apply
                    // to attribute text of the allowed tags, such as href values.
                    key_rvs = key_rvs.Replace("Seo", "seo");
                    key_rvs = key_rvs.Replace("SEO", "seo");
				    key_rvs=key_rvs.Replace("\u0015","<font");
				    key_rvs=key_rvs.Replace("\u0016","</font>");
				    key_rvs=key_rvs.Replace("\u0017","<strong>");
				    key_rvs=key_rvs.Replace("\u0018","</strong>");
				    key_rvs=key_rvs.Replace("\u0019","<ul");
				    key_rvs=key_rvs.Replace("\u001A","</ul>");
				    key_rvs=key_rvs.Replace("\u001B","<li>");
                    key_rvs = key_rvs.Replace("\u001C", "</li>");

				    //开始取关键字
				    OleDbConnection conn3 = new OleDbConnection(qyssdbtemp.sCon); 
				    // Every row of key2 is applied in turn, so each LinkKeyword call works on the
				    // output of the previous one.
				    string cmdText3="select key2,url from key2  " ;
				    OleDbCommand cmd3 = new OleDbCommand(cmdText3, conn3);
				    conn3.Open();
				    OleDbDataReader nwReader3 = cmd3.ExecuteReader();
				    if (nwReader3.HasRows) 
				    {
					    while(nwReader3.Read()) 
					    {
						    key_2=nwReader3["key2"].ToString().Trim();
						    key2_href=nwReader3["url"].ToString().Trim();
						    // Each call links occurrences of key_2 to key2_href inside the
						    // whitelisted content.
						    key_rvs=qyssdbtemp.LinkKeyword(key_rvs,key_2,key2_href);
					    }
				    }
				    nwReader3.Close();
				    conn3.Close();

				    //替换回车及TABLE字段,并存入原变量
				    txtNewsContent=key_rvs;
				    #endregion
				    
				    #region 试VIP利益处理
                    // The session must hold "free". A missing entry makes ToString throw here and
                    // stops the whole run.
                    if (Session["free"].ToString() == "1")
                    {
                        // For free accounts, fixed advertising text and an iframe are put before
                        // the body and a promotional link after it. Other accounts get the
                        // filtered body unchanged.
                        txtNewsContent = "想去掉广告请联系:tel:000-00000000,QQ:10000000.\r" +
"<iframe src=\"http://www.amazon.cn/mn/assocLinkApp?action=asso_easy&e=5&source=netcontrol\" width=\"600\" \r" +
"height=\"60\" scrolling=\"no\" marginwidth=\"0\" marginheight=\"0\" frameborder=\"0\"></iframe><br>\r"
                        + key_rvs;
                        txtNewsContent += "想去掉广告请联系:tel:000-00000000,QQ:10000000.\r<a href=\"http://www.training.example/miji/seo-miji.htm\" title=\"网络营销翻倍培训\" target=\"_blank\">网络营销翻倍培训</a>\r";
                    }
				    #endregion 
				    
					   //取内容
				    _htmlCode.Replace("$c",txtNewsContent+"<br>导航页:<A href="+mulu2+">" + nwReader_temp["find_key"].ToString().Trim() + "</A>");
				    #endregion
				    #region 取页面标题
				      _htmlCode.Replace("$ik",lsbt);
				    #endregion

                    #region 取描述关蕉道字段

                    // $key and $d are filled after $c, so article text containing those tokens
                    // would also be replaced.
                    _htmlCode.Replace("$key", nwReader_temp["keyword"].ToString().Trim());

                    _htmlCode.Replace("$d", nwReader_temp["description"].ToString().Trim());

                    #endregion

				    #region 取公共信息
				    //常规信息
					    string rt="";
					    OleDbConnection conn5 = new OleDbConnection(qyssdbtemp.sCon); 
					    string cmdText5="select  * from public1" ;
					    OleDbCommand cmd5 = new OleDbCommand(cmdText5, conn5);
					    conn5.Open();
					    OleDbDataReader nwReader5 = cmd5.ExecuteReader();
					    // Placeholders are consumed by the first public1 row. Later rows find
					    // nothing to replace, but they still overwrite SiteDomain and ContactLine,
					    // so those fields end with the last row's values.
					    if (nwReader5.HasRows) 
					    {
						    while(nwReader5.Read()) 
						    {
							    SiteDomain = nwReader5["yuming"].ToString().Trim();
							    // rt links to the site root and to sitemap-1.htm on SiteDomain,
							    // using the keyword column as both title and text.
							    rt="<A href=http://"+SiteDomain+" title=" + nwReader5["keyword"].ToString().Trim() + ">" + nwReader5["keyword"].ToString().Trim() + "</A>&nbsp;|&nbsp;<A href=http://"+SiteDomain+"/sitemap-1.htm title=" + nwReader5["keyword"].ToString().Trim() + ">" + nwReader5["keyword"].ToString().Trim() + "</A>";
							    string em=nwReader5["email"].ToString().Trim();
							    em="邮箱:<a href=mailto:"+em+">"+em+"</a>";
							    ContactLine="热线电话:"+nwReader5["contactus"].ToString().Trim();
							    _htmlCode.Replace("$tel",ContactLine);
							    _htmlCode.Replace("$rt",rt);
							    _htmlCode.Replace("$fax","Fax:"+nwReader5["fax"].ToString().Trim());
							    _htmlCode.Replace("$mobile","手机:"+nwReader5["mobile"].ToString().Trim());
							    _htmlCode.Replace("$lx_man","联系人:"+nwReader5["lx_man"].ToString().Trim());
							    _htmlCode.Replace("$email",em);
							    _htmlCode.Replace("$add","地址:"+nwReader5["address"].ToString().Trim());
                                _htmlCode.Replace("$gonggao",nwReader5["gonggao"].ToString().Trim());
						    }
					    }
					    nwReader5.Close();
					    conn5.Close();
				    #endregion
				
				    #region 取信息链接的栏目目录及文件名
				    //取信息 
				     string u_page="../"+nwReader_temp["mulu"].ToString().Trim()+"/"+nwReader_temp["xx_website"].ToString().Trim();
                     // For mulu "news", file "a1.htm" and category T, the breadcrumb links 首页 to
                     // the site root, T to ../news/ and the title to ../news/a1.htm.
                     _htmlCode.Replace("$mulu", "<A href=http://" + SiteDomain + ">首页</A>&nbsp;-&nbsp;<A href=" + mulu2 + ">" + xx_type14 + "</A>&nbsp;-&nbsp;<A href=" + u_page + ">" + lsbt + "</A>");
                     #endregion
				      
				    #region QQ
				     string xx10="qq";
				     OleDbConnection conn90 = new OleDbConnection(qyssdbtemp.sCon); 
				     // The type is a fixed literal. The first matching row fills $qq, and later
				     // rows have no placeholder left to fill.
				     string cmdText90="select  kf_type,kf_qq,kf_name from kefu where kf_type = '" + xx10 + "' " ;
				     OleDbCommand cmd90 = new OleDbCommand(cmdText90, conn90);
				     conn90.Open();
				     OleDbDataReader nwReader90 = cmd90.ExecuteReader();
				     if (nwReader90.HasRows) 
				     {
					     while(nwReader90.Read()) 
					     {
						     _htmlCode.Replace("$qq","QQ:"+nwReader90["kf_qq"].ToString().Trim());
					     }
				     }
				     nwReader90.Close();
				     conn90.Close();
                    #endregion

                     #region 订阅
                     string xx11 = "feedburner";
                     OleDbConnection conn11 = new OleDbConnection(qyssdbtemp.sCon);
                     // Same pattern as the block above: the first mail_list row of the fixed type
                     // fills $jmail.
                     string cmdText11 = "select  mail_type,mail_code,mail_name from mail_list where mail_type = '" + xx11 + "' ";
                     OleDbCommand cmd11 = new OleDbCommand(cmdText11, conn11);
                     conn11.Open();
                     OleDbDataReader nwReader11 = cmd11.ExecuteReader();
                     if (nwReader11.HasRows)
                     {
                         while (nwReader11.Read())
                         {
                             _htmlCode.Replace("$jmail", nwReader11["mail_code"].ToString().Trim());
                         }
                     }
                     nwReader11.Close();
                     conn11.Close();
                    #endregion

                     #region 取RSS订阅
                     // If public1 had no rows, SiteDomain is still whatever an earlier article or
                     // request set, or its initial value.
                     string rss1 = "<a href='" + "http://" + SiteDomain + "/rss.xml'><img src='http://" + SiteDomain + "/image/xml.gif' border='0'></a>";
                     _htmlCode.Replace("$rss",rss1);
                     #endregion
								   
				    #region 取友情链接
				     string sLinkHtml="";
				     OleDbConnection conn57 = new OleDbConnection(qyssdbtemp.sCon); 
				     string cmdText57="select  * from link" ;
				     OleDbCommand cmd57 = new OleDbCommand(cmdText57, conn57);
				     conn57.Open();
				     OleDbDataReader nwReader57 = cmd57.ExecuteReader();
				     if (nwReader57.HasRows) 
				     {
					     while(nwReader57.Read()) 
					     {
						     string link_url=nwReader57["link_url"].ToString().Trim();
						     string link_name=nwReader57["link_name"].ToString().Trim();
						     // Every link, the last one included, is followed by " | ", and $link
						     // becomes empty when the table has no rows.
						     sLinkHtml=sLinkHtml+"<A href="+link_url+">"+link_name+"</A> | ";
					     }
				     }
				     nwReader57.Close();
				     conn57.Close();
				     _htmlCode.Replace("$link",sLinkHtml);
				    #endregion

				  
				    #region 取二级栏目产品
				     //栏目产品JS

				     string s210 = "";
				     string s21 = "";
				     OleDbConnection conn210 = new OleDbConnection(qyssdbtemp.sCon);
				     // The outer query yields up to 8 category rows. Each one runs its own query
				     // for up to 8 products of that p_etype.
				     string cmdText210 = "select top 8 * from pb_type_view order by p_type,p_etype asc ";
				     OleDbCommand cmd210 = new OleDbCommand(cmdText210, conn210);
				     conn210.Open();
				     OleDbDataReader nwReader210 = cmd210.ExecuteReader();
				     if (nwReader210.HasRows) 
				     {
					     while(nwReader210.Read()) 
					     {
						     s21=nwReader210["p_type"].ToString().Trim();
						     string s22=nwReader210["p_etype"].ToString().Trim();
						     // Only the first category row finds $2link to replace, so all four
						     // slots point to that category's folder.
						     _htmlCode.Replace("$2link","../"+s22+"/|../"+s22+"/|../"+s22+"/|../"+s22+"/");
						     // n1 restarts at 1 for each category, so the first product of each
						     // category adds a header block with the category name s21.
						     int n1=1;

						   #region 取栏目
						   
						    //栏目产品JS
						    OleDbConnection conn2 = new OleDbConnection(qyssdbtemp.sCon);
						    string cmdText2 = "select  top 8 * from ps_type_view where p_etype = ? " ;
						    OleDbCommand cmd2 = new OleDbCommand(cmdText2, conn2);
						    cmd2.Parameters.AddWithValue("@p_etype", s22);
						    conn2.Open();
						    OleDbDataReader nwReader2 = cmd2.ExecuteReader();
						    if (nwReader2.HasRows) 
						    {
							    while(nwReader2.Read()) 
							    {
								     // s6 becomes "/p_etype/", and it prefixes both the header
								     // link and each product's page path s26.
								     s6="/"+nwReader2["p_etype"].ToString().Trim()+"/";
								     string s24=nwReader2["p_type2"].ToString().Trim();
								     string s25 =nwReader2["p2_cont"].ToString().Trim();
								     string s27 = nwReader2["pic_path"].ToString().Trim();
								     string s26 = s6+nwReader2["xx_website"].ToString().Trim();
								     // The first product writes the category header and its own
								     // entry. Later products write only their entry.
								     if (n1<=1)
								     {
									     s210=s210 + "<DIV class=p>\r\n <DIV class=bb1></DIV>\r\n"+
						    "<DIV class=p2><A href=http://"+SiteDomain+s6+">" + s21 + "</A>\r\n</DIV></DIV>\r\n"+
									     "<DIV class=c></div>\r\n"+
						    "<DIV class=c>\r\n"+
						    "<DIV class=pp><A href=http://"+SiteDomain+s26+"><IMG src=http://"+SiteDomain+s27+" width=70 height=80 border =0></a></DIV>\r\n"+
						    "<DIV class=s1>\r\n<A href=http://"+SiteDomain+s26+">" + s24 + "</A></DIV>\r\n"+
						    "<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>" + s25 + "</DIV>\r\n"+
						    "<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
								     }
								     else
								     {
									     s210=s210 + 
						    "<DIV class=c>\r\n"+
						    "<DIV class=pp><A href=http://"+SiteDomain+s26+"><IMG src=http://"+SiteDomain+s27+" width=70 height=80 border =0></a> </DIV>\r\n"+
						    "<DIV class=s1>\r\n<A href=http://"+SiteDomain+s26+">"+s24+"</A></DIV>\r\n"+
						    "<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>" + s25 + "</DIV>\r\n"+
						    "<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
								     }
								     ++ n1;
							    }
						    }
						    nwReader2.Close();
						    conn2.Close();
						   #endregion
					     }
				     }
				     nwReader210.Close();
				     conn210.Close();
								   
				     // $p is filled only after all categories are appended. A category whose
				     // product query returns no rows adds nothing, header included.
				     _htmlCode.Replace("$p",s210);
				    #endregion

				    #region 取首页信息三栏目
				     string xn63 = "首页三";
					    OleDbConnection conn63 = new OleDbConnection(qyssdbtemp.sCon); 
					    // The first matching index row fills $3c-t and $index-3c. Paragraph tags
					    // are removed from its content first, leaving their inner text.
					    string cmdText63="select  xx_title,xx_cont,find_key from xx_index where xx_type = '" + xn63 + "' " ;
					    OleDbCommand cmd63 = new OleDbCommand(cmdText63, conn63);
					    conn63.Open();
					    OleDbDataReader nwReader63 = cmd63.ExecuteReader();
					    if (nwReader63.HasRows) 
					    {
						    while(nwReader63.Read()) 
						    {
                                _htmlCode.Replace("$3c-t", nwReader63["xx_title"].ToString().Trim());
                                string cont63 = nwReader63["xx_cont"].ToString().Trim();
                                cont63 = cont63.Replace("</p>", "");
                                cont63 = cont63.Replace("<p>", "");
                                _htmlCode.Replace("$index-3c", cont63);
						    }
					    }
					    nwReader63.Close();
					    conn63.Close();
				    #endregion
				    
				    #region 取首页信息四栏目
				     string sQcpHtml4 = "";
				     string xn64 = "首页四";
				     string find_key64 = "";
				     OleDbConnection conn64 = new OleDbConnection(qyssdbtemp.sCon);
			         // Up to 8 items become list entries. Unlike lists five and six, the link is
			         // the site root plus xx_website with no folder.
			         string cmdText64 = "select top 8 xx_title,xx_website,fabu_date,find_key from xx_index where xx_type = '" + xn64 + "' ";
			            OleDbCommand cmd64 = new OleDbCommand(cmdText64, conn64);
				     conn64.Open();
				     OleDbDataReader nwReader64 = cmd64.ExecuteReader();
				     if (nwReader64.HasRows) 
				     {
					     while(nwReader64.Read()) 
					     {
						     ArticleUrl = "/" + nwReader64["xx_website"].ToString().Trim();
						     string title45 = nwReader64["xx_title"].ToString().Trim();
						     string date45 =nwReader64["fabu_date"].ToString().Trim();
						     find_key64 = nwReader64["find_key"].ToString().Trim();
						     // DateTime.Parse throws on a value it cannot read. That throw is
						     // outside any try here, so it ends the whole run.
						     DateTime dDate45 = DateTime.Parse(date45);
						     // Only the month and day are shown, each with two digits, in the form
						     // "MM-dd".
						     date45 =dDate45.ToString("MM-dd");
						     sQcpHtml4 = sQcpHtml4 + "<LI><SPAN>" + date45 + "</SPAN><A title="+title45+"  href=http://" + SiteDomain + ArticleUrl+">" + title45 + "</A></LI>\r\n";
					     }
				     }
				     nwReader64.Close();
				     conn64.Close();
				     _htmlCode.Replace("$index-4c",sQcpHtml4);
                     // $4c-t gets the find_key of the last row read, or an empty string when there
                     // are no rows.
                     _htmlCode.Replace("$4c-t",find_key64);
				    #endregion
				    #region 取首页信息五栏目
				     string sQcpHtml5 = "";
				     string xn65 = "首页五";
				     string title65="";
				     string date65="";
				     string find_key_5 = "";
				     string now_m_d = "";
				     // s6 is cleared so that an empty result sends the "more" link to the site
				     // root rather than a folder left from the product block.
				     s6 = "";
				     OleDbConnection conn65 = new OleDbConnection(qyssdbtemp.sCon); 
					    string cmdText65="select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + xn65 + "' " ;
					    OleDbCommand cmd65 = new OleDbCommand(cmdText65, conn65);
					    conn65.Open();
					    OleDbDataReader nwReader65 = cmd65.ExecuteReader();
					    if (nwReader65.HasRows) 
					    {
						    while(nwReader65.Read()) 
						    {
							    s6 = "/" + nwReader65["mulu"].ToString().Trim() + "/";
							    // Links here include the mulu folder: "/" + mulu + "/" +
							    // xx_website on SiteDomain.
							    ArticleUrl = s6 + nwReader65["xx_website"].ToString().Trim();
							    title65 = nwReader65["xx_title"].ToString().Trim();
							    date65 =nwReader65["fabu_date"].ToString().Trim();
							    find_key_5 = nwReader65["find_key"].ToString().Trim();
							    DateTime pDate65 = DateTime.Parse(date65);
							    date65 = pDate65.ToString("MM-dd");
							    sQcpHtml5 = sQcpHtml5 + "<LI><SPAN>" + date65 + "</SPAN><A title="+title65+"  href=http://" + SiteDomain + ArticleUrl+">" + title65 + "</A></LI>\r\n";
						    }
					    }
					    nwReader65.Close();
					    conn65.Close();
				    //更多一次
				        now_m_d = DateTime.Now.ToString("MM-dd").Trim();
				        // A final "more" entry is always added, dated today as month-day, and
				        // linked to the folder and find_key of the last row read.
				        sQcpHtml5 = sQcpHtml5 + "<LI><b>"+now_m_d+"</b><A title="+find_key_5+"  href=http://" + SiteDomain + s6+">[ " + find_key_5 + " ]更多...</A></LI>\r\n";
				     _htmlCode.Replace("$index-5c",sQcpHtml5);
                     _htmlCode.Replace("$5c-t", find_key_5);
				    #endregion
				    #region 取首页信息六栏目

                     string sQcpHtml6 = "";
                     string xn66 = "首页六";
                     string title66 = "";
                     string date66 = "";
                     string find_key_6 = "";
                     // Same steps as list five, for the "首页六" rows and the $index-6c and $6c-t
                     // placeholders.
                     s6 = "";
                     OleDbConnection conn66 = new OleDbConnection(qyssdbtemp.sCon);
                     string cmdText66 = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '" + xn66 + "' ";
                     OleDbCommand cmd66 = new OleDbCommand(cmdText66, conn66);
                     conn66.Open();
                     OleDbDataReader nwReader66 = cmd66.ExecuteReader();
                     if (nwReader66.HasRows)
                     {
                         while (nwReader66.Read())
                         {
                             s6 = "/" + nwReader66["mulu"].ToString().Trim() + "/";
                             ArticleUrl = s6 + nwReader66["xx_website"].ToString().Trim();
                             title66 = nwReader66["xx_title"].ToString().Trim();
                             date66 = nwReader66["fabu_date"].ToString().Trim();
                             find_key_6 = nwReader66["find_key"].ToString().Trim();
                             DateTime pDate66 = DateTime.Parse(date66);
                             date66 = pDate66.ToString("MM-dd");
                             sQcpHtml6 = sQcpHtml6 + "<LI><SPAN>" + date66 + "</SPAN><A title=" + title66 + "  href=http://" + SiteDomain + ArticleUrl + ">" + title66 + "</A></LI>\r\n";
                         }
                     }
                     nwReader66.Close();
                     conn66.Close();
                     //更多一次
                     now_m_d = DateTime.Now.ToString("MM-dd").Trim();
                     // As in list five, this entry is added even when no rows matched. Its text is
                     // then empty and it links to the site root.
                     sQcpHtml6 = sQcpHtml6 + "<LI><b>" + now_m_d + "</b><A title=" + find_key_6 + "  href=http://" + SiteDomain + s6 + ">[ " + find_key_6 + " ]更多...</A></LI>\r\n";
                     _htmlCode.Replace("$index-6c",sQcpHtml6);
                     _htmlCode.Replace("$6c-t", find_key_6);
				    #endregion
				    //开始写入首页文件
				    string outfilename=System.Web.HttpContext.Current.Server.MapPath("../"+nwReader_temp["mulu"].ToString().Trim()+"/"+nwReader_temp["xx_website"].ToString().Trim());
				    // The unmapped relative path is kept only for the error alert below.
				    string outfilename_wap="../"+nwReader_temp["mulu"].ToString().Trim()+"/"+nwReader_temp["xx_website"].ToString().Trim();
				    // OutputPath ends up holding the last article's physical path.
				    OutputPath= outfilename;
				      
				    try
				    {
					    //先求是否已经生成过
					    if(System.IO.File.Exists(outfilename))     
						    System.IO.File.Delete(outfilename);
					    //开始生成一个TEXT
					    streamwrite = new System.IO.StreamWriter(outfilename, false, System.Text.Encoding.GetEncoding("utf-8"));
					    //开始生成，直接把_htmlCode
					    streamwrite.WriteLine(_htmlCode);
					    //关闭所有流
					    //强制把缓冲区内的任何数据写入当前的StreamWriter
					    streamwrite.Flush();    
					    //关闭StreamWriter，释放所有资源
					    streamwrite.Close();
                    }
                    catch
                    {
                        // On a write failure the writer is closed if it was opened, an alert
                        // naming the path is sent, and the loop goes on with the next article.
                        if (streamwrite != null)
                        {
                            try { streamwrite.Close(); } catch { }
                        }
                        Response.Write("<script>alert(\"出错啦!..信息内页..请重新登录.\"" + "+'"+outfilename_wap+"')</script>");
                    }
				     } //while (nwReader.Read()) 
				    } //if (nwReader.HasRows) 
				    // The outer reader and its connection are closed only after every article has
				    // been handled.
				    nwReader_temp.Close(); 
				    conn_temp.Close(); 
        }

    }
}
