/*
 * Regenerates static HTML pages for site columns listed in the lanmu table: every column, or only
 * the one picked in cb_xx_type. For each column it makes sure the output folder exists. It then
 * builds pages k = 1..PageCount: it loads the active template from mb, fills its $-placeholders
 * from many tables with StringBuilder.Replace, and writes index-k.htm, plus index.htm on page 1.
 * Directory templates (目录模板) get a paged title list with page links, and article templates (文章模板)
 * get article text and always write index.htm. Blocks pass values through page fields such as
 * SiteDomain, BannerPath, ProductCss and sub_dir, so their order matters.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls; 
using System.Security.Cryptography;
using System.Text;
using System.IO;
using FredCK.FCKeditorV2;
using QaForum; 

namespace QaForum
{
    public partial class TemplatePage: System.Web.UI.Page
    {
        /// <summary>
        /// Returns nothing. Its output is files on disk, plus text written to the Response on
        /// errors. The whole page loop runs once per lanmu row, so choosing 所有栏目 multiplies the
        /// work by the number of columns.
        /// </summary>
        private void rebuild_lanmu()
		{
			// cn supplies the connection string sCon used by every query here, and the helpers
			// refresh_info, RemoveHTML and LinkKeyword.
			SiteDatabase cn=new SiteDatabase();  
			string type = this.cb_xx_type.SelectedItem.Text.Trim();
			OleDbConnection objConnection=new OleDbConnection(cn.sCon); 
			string sQuery=""; 

			// The dropdown text 所有栏目 selects every column. Any other trimmed text must equal
			// lm_name exactly, or the reader is empty and nothing is written.
			if (type == "所有栏目")
				sQuery = "select * from lanmu  order by serial ";
			else 
				sQuery = "select * from lanmu where lm_name = ?  order by serial ";
			
			OleDbCommand myQueryCmd=new OleDbCommand(sQuery, objConnection);
			// OleDb binds parameters by position, so this value fills the single ? in the query;
			// the name given is not used for matching.
			if (type != "所有栏目")
				myQueryCmd.Parameters.AddWithValue("@lm_name", type);
			// sub_dir is shared by the product, list and home-page blocks below, and each block
			// overwrites it with the mulu or p_etype of the row it last read.
			string sub_dir="";
			objConnection.Open();
			// This reader stays open for the whole page loop. The $ik, $key and $d replacements
			// read from its current row, so every other query below opens its own connection.
			OleDbDataReader myQueryReader=myQueryCmd.ExecuteReader(); 
			if (myQueryReader.HasRows)
				while(myQueryReader.Read())
				{
					// xx_type14, dm2 and lm_type hold the current column's name, folder name and
					// template kind. Later blocks read them from these fields.
					xx_type14=myQueryReader["lm_name"].ToString().Trim();
					dm2=myQueryReader["lme_name"].ToString().Trim();
					lm_type = myQueryReader["mb_type"].ToString().Trim();
					// The path is resolved one level above the current page's folder. With dm2
					// "news", the folder is ../news/.
					string lmdir = Server.MapPath("../"+dm2+"/");
					try
					{ 
						if (!Directory.Exists(lmdir)==true)
							Directory.CreateDirectory(lmdir);
					}
					catch (Exception objI)
					{
						// If the folder cannot be created, the method writes the message, closes
						// the outer reader and connection, and ends the response. No page of any
						// column is written after that.
						Response.Write("无权限创建目录."); 
						Response.Write(objI.Message); 
						myQueryReader.Close();   
						objConnection.Close();  
						Response.End();
						return;
					}  
					// refresh_info and a_num run once per column, before the loop reads PageCount,
					// and before the list block reads ItemsPerPage2 and TotalRecords.
					cn.refresh_info(xx_type14); 
					a_num();


					for (int k=1;k<=PageCount;k++)
					{
						// PageGroupSize is re-read for every page because the link builder below
						// can shrink it to PageCount. Without this line the shrunken value would
						// carry over to later pages and columns.
						PageGroupSize = int.Parse(this.PageSizeList.SelectedItem.Text.Trim());
						string strStrFileName ="../"+dm2+"/index-"+k.ToString().Trim()+".htm";
						string strStrFileName2 ="../"+dm2+"/index.htm";
						StringBuilder strHtmlStr = new StringBuilder();
						System.Text.Encoding encode = System.Text.Encoding.GetEncoding("utf-8");  
						OleDbConnection cnn=new OleDbConnection(cn.sCon);  
						// Each mb row with if_use true overwrites the template path, so the last
						// such row wins. If lm_type is neither template kind, strMubanFile stays
						// empty, the read below fails, and the response is ended.
						string sql="select * from mb  where if_use = true "; 
						OleDbCommand cmd1=new OleDbCommand(sql,cnn); 
						cnn.Open(); 
						OleDbDataReader dr=cmd1.ExecuteReader(); 
						string strMubanFile="";
						string UseCss_sql ="";  

						if (dr.HasRows)
						while (dr.Read())
						{  
							UseCss_sql = dr["index_css"].ToString().Trim(); 
							// BannerPath is the CSS path with "i.css" removed. For example,
							// "skin/blue/i.css" becomes "skin/blue/", which is the folder used for
							// the ad images below.
							BannerPath = UseCss_sql.Replace("i.css",""); 
							if (lm_type == "目录模板")
							{
								strMubanFile = Server.MapPath(dr["mb_dongtai"].ToString().Trim()); 
								ProductCss = dr["dongtai_css"].ToString().Trim();	
							} 
							if (lm_type == "文章模板")
							{
								strMubanFile = Server.MapPath(dr["mb_jingtai"].ToString().Trim()); 
								ProductCss = dr["jingtai_css"].ToString().Trim();	
								// Article-template columns write to index.htm on every k, so all
								// their pages land in that one file.
								strStrFileName = strStrFileName2;
							} 
						}
						dr.Close(); 
						cnn.Close();
  
						StreamReader readFile = null;
						StreamWriter writeFile = null;

						try
						{

							readFile = new StreamReader(strMubanFile, encode);
							string nowLine="";
							while((nowLine=readFile.ReadLine())!=null)
							{
								// Lines are joined with CRLF, so the template's own line endings
								// are normalised in the output.
								strHtmlStr.Append(nowLine+"\r\n");
							}
							readFile.Close(); 
						}
						catch (Exception objException)
						{
							// A missing or unreadable template writes the exception message and
							// ends the response, which stops all remaining pages.
							Response.Write(objException.Message); 
							Response.End();
							readFile.Close(); 
						}

 
	#region  -------------------缝补访问流量统计--------------------------
						OleDbConnection cnn_tj=new OleDbConnection(cn.sCon);  
						string sql_tj="select * from liuliang  where if_use = true ";
						OleDbCommand cmd_tj=new OleDbCommand(sql_tj,cnn_tj); 
						cnn_tj.Open(); 
						OleDbDataReader dr_tj=cmd_tj.ExecuteReader(); 
						// tj_code keeps the last active liuliang row. With no rows, $tj is
						// replaced by an empty string.
						string tj_code="";  
						if (dr_tj.HasRows)
							while (dr_tj.Read())
							{ 
								tj_code = dr_tj["liuliang_code"].ToString().Trim();
							}
						dr_tj.Close(); 
						cnn_tj.Close();

						// StringBuilder.Replace swaps every occurrence, and once a placeholder is
						// gone, later calls for it change nothing. That is why, in the row loops
						// below, only the first row's values reach the page.
						strHtmlStr.Replace("$tj",tj_code); 
	#endregion


	#region    -------------------缝补图片插入--------------------------
						// Four ad image paths are joined with "|", e.g.
						// ../skin/blue/ad1.jpg|…|../skin/blue/ad4.jpg. They follow whatever
						// BannerPath the mb loop left.
						string strReplace="../"+BannerPath+"ad1.jpg|../"+BannerPath+"ad2.jpg|../"+BannerPath+"ad3.jpg|../"+BannerPath+"ad4.jpg"; 
						strHtmlStr.Replace("$2pic", strReplace);

						strHtmlStr.Replace("$1ss",ProductCss); 

	#endregion
						// c_menu runs right before smenu is substituted, for each page.
						c_menu();
						strHtmlStr.Replace("$menu",smenu); 

						OleDbConnection cnn2=new OleDbConnection(cn.sCon);  
						string sql2="select  * from public1"; 
						OleDbCommand cmd=new OleDbCommand(sql2,cnn2); 
						cnn2.Open(); 
						OleDbDataReader dr2=cmd.ExecuteReader(); 
						if (dr2.HasRows)
							while (dr2.Read())
							{  
								// SiteDomain is set here and used by every absolute link built
								// later. If public1 has no rows, it keeps its previous value.
								SiteDomain = dr2["yuming"].ToString().Trim(); 

								// Two links use the keyword as both title and text: one to the
								// domain root and one to sitemap-1.htm.
								string rt = "<A href=http://"+SiteDomain+" title="+dr2["keyword"].ToString().Trim()+">"+dr2["keyword"].ToString().Trim()+"</A>&nbsp;|&nbsp;<A href=http://"+SiteDomain+"/sitemap-1.htm title="+dr2["keyword"].ToString().Trim()+">"+dr2["keyword"].ToString().Trim()+"</A>";


								string email = dr2["email"].ToString().Trim();

								email = "邮箱:<a href=mailto:"+email+">"+email+"</a>";

								ContactLine = "热线电话:"+dr2["contactus"].ToString().Trim();
							
								strHtmlStr.Replace("$tel",ContactLine); 


								string lm_dir = "../"+dm2+"/";  
								// The breadcrumb links the site home and this column's folder,
								// labelled with the column name.
								strHtmlStr.Replace("$mulu","<A href=http://"+SiteDomain+">首页</A>&nbsp;-&nbsp;<A href="+lm_dir+">"+xx_type14+"</A>");
								
								strHtmlStr.Replace("$fax","Fax:"+dr2["fax"].ToString().Trim());
								strHtmlStr.Replace("$mobile","手机:"+dr2["mobile"].ToString().Trim());
								strHtmlStr.Replace("$lx_man","联系人:"+dr2["lx_man"].ToString().Trim());

								strHtmlStr.Replace("$email",email); 

								strHtmlStr.Replace("$add","地址:"+dr2["address"].ToString().Trim());
								strHtmlStr.Replace("$gonggao",dr2["gonggao"].ToString().Trim());
                                strHtmlStr.Replace("$rt",rt);
							}
						dr2.Close();
						cnn2.Close();

						// $ik becomes "column name|keyword", taken from the lanmu row that the
						// outer reader is still positioned on.
						strHtmlStr.Replace("$ik",xx_type14+"|"+myQueryReader["keyword"].ToString().Trim()); 
						strHtmlStr.Replace("$key",myQueryReader["keyword"].ToString().Trim());
						strHtmlStr.Replace("$d",myQueryReader["description"].ToString().Trim());
 

 
						string kefutype =  "qq";
 
						OleDbConnection cnns_qq=new OleDbConnection(cn.sCon);  
						// Only the first kefu row of type qq fills $qq. Later rows find no
						// placeholder left.
						string sqlq_qq="select  kf_type,kf_qq,kf_name from kefu where kf_type = '"+kefutype+"' ";  
						OleDbCommand cmsq_qq=new OleDbCommand(sqlq_qq,cnns_qq); 
						cnns_qq.Open(); 
						OleDbDataReader drs_qq=cmsq_qq.ExecuteReader(); 
						if (drs_qq.HasRows)
							while(drs_qq.Read())
							{  
								strHtmlStr.Replace("$qq","QQ:"+drs_qq["kf_qq"].ToString().Trim());
							}
						drs_qq.Close(); 
						cnns_qq.Close();

						string first = "feedburner";

						OleDbConnection cnns0=new OleDbConnection(cn.sCon);  
						// mail_code of the first feedburner row replaces $jmail.
						string sqlq0="select  mail_type,mail_code,mail_name from mail_list where mail_type = '"+first+"' ";  
						OleDbCommand cmsq0=new OleDbCommand(sqlq0,cnns0); 
						cnns0.Open(); 
						OleDbDataReader drs0=cmsq0.ExecuteReader(); 
						if (drs0.HasRows)
							while(drs0.Read())
							{  
								strHtmlStr.Replace("$jmail",drs0["mail_code"].ToString().Trim());
							}
						drs0.Close(); 
						cnns0.Close();
 
						// The RSS icon links to rss.xml and xml.gif under the site domain.
						string fdburner="<a href='http://"+SiteDomain+"/rss.xml'><img src='http://"+SiteDomain+"/image/xml.gif' border='0'></a>";

						strHtmlStr.Replace("$rss",fdburner); 

						string link_show="" ;
						OleDbConnection cnns2=new OleDbConnection(cn.sCon);  
						string sqlq2="select  * from link" ;  
						OleDbCommand cmsq2=new OleDbCommand(sqlq2,cnns2); 
						cnns2.Open(); 
						OleDbDataReader drs2=cmsq2.ExecuteReader(); 
						if (drs2.HasRows)
							while(drs2.Read())
							{  
								string link_name = drs2["link_name"].ToString().Trim();
								string link_url = drs2["link_url"].ToString().Trim();
								// Every link row is appended as an anchor followed by " | ", so a
								// non-empty list always ends with a separator.
								link_show = link_show + "<A href="+link_url+">"+link_name+"</A> | "; 
							}
						drs2.Close(); 
						cnns2.Close();
 
						strHtmlStr.Replace("$link",link_show); 

						string p = "";
						
						OleDbConnection cnnsp=new OleDbConnection(cn.sCon);  
						// Builds the product block. For each of up to 8 types, ordered by p_type
						// then p_etype, it lists up to 8 items from ps_type_view.
						string sqlp = "select top 8 * from pb_type_view order by p_type,p_etype asc " ;  
						OleDbCommand cmdp=new OleDbCommand(sqlp,cnnsp); 
						cnnsp.Open(); 
						OleDbDataReader drsp=cmdp.ExecuteReader(); 
						if (drsp.HasRows)
							while(drsp.Read())
							{  
								string p_type = drsp["p_type"].ToString().Trim();
								string p_etype = drsp["p_etype"].ToString().Trim();
								string strlink="../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/";		
								// Only the first type's folder survives in $2link. It is repeated
								// four times with "|" to match the four-item shape of $2pic.
								strHtmlStr.Replace("$2link", strlink); 
								// num counts items within one type. It is reset for each type, so
								// each type starts with its own heading block.
								int num=1;

								OleDbConnection cnnsp1=new OleDbConnection(cn.sCon);  
								string sqlp1 = "select  top 8 * from ps_type_view where p_etype = ? " ;  
								OleDbCommand cmdp1=new OleDbCommand(sqlp1,cnnsp1); 
								cmdp1.Parameters.AddWithValue("@p_etype", p_etype);
								cnnsp1.Open(); 
								OleDbDataReader drsp1=cmdp1.ExecuteReader(); 
								if (drsp1.HasRows)
								while(drsp1.Read())
								{  
									string p_type2 = drsp1["p_type2"].ToString().Trim();
									string p2_cont = drsp1["p2_cont"].ToString().Trim();
									string pic_path = drsp1["pic_path"].ToString().Trim();
									sub_dir = "/"+drsp1["p_etype"].ToString().Trim()+"/";
									string strwebsite = sub_dir+drsp1["xx_website"].ToString().Trim(); 

									// The first item of a type opens with a heading DIV that links
									// to the type folder. Later items (num 2 to 8) emit only the
									// picture and text block.
									if (num <= 1)
									{
										p = p+"<DIV class=p>\r\n"
											+" <DIV class=bb1></DIV>\r\n"
											+"<DIV class=p2><A href=http://"+SiteDomain+sub_dir+">"+p_type+"</A>\r\n"
											+"</DIV></DIV>\r\n"
											+"<DIV class=c></div>\r\n"
											+"<DIV class=c>\r\n"
											+"<DIV class=pp><A href=http://"+SiteDomain+strwebsite+"><IMG src=http://"+SiteDomain+pic_path+" width=70 height=80 border =0></a></DIV>\r\n"
											+"<DIV class=s1>\r\n"
											+"<A href=http://"+SiteDomain+strwebsite+">"+p_type2+"</A></DIV>\r\n"
											+"<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+p2_cont+"</DIV>\r\n"
											+"<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
										
									}
									else
									{
										p = p+"<DIV class=c>\r\n"
											+"<DIV class=pp><A href=http://"+SiteDomain+strwebsite+"><IMG src=http://"+SiteDomain+pic_path+" width=70 height=80 border =0></a> </DIV>\r\n"
											+"<DIV class=s1>\r\n"
											+"<A href=http://"+SiteDomain+strwebsite+">"+p_type2+"</A></DIV>\r\n"
											+"<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+p2_cont+"</DIV>\r\n"
											+"<DIV style=CLEAR: both></DIV><br></DIV>\r\n"; 
									} 
									num++;  
								}
									drsp1.Close(); 
									cnnsp1.Close(); 
							}
						drsp.Close();
						cnnsp.Close();

						// $p gets the whole product HTML, or an empty string when pb_type_view has
						// no rows.
						strHtmlStr.Replace("$p",p); 

						if (lm_type == "目录模板")
						{
							string con_zt = "";

							// With ItemsPerPage2 = 10 and k = 3, the range is serials 21..30. If
							// TotalRecords is 25, zt_e is clamped to 25, and on the last page zt_e
							// is always TotalRecords.
							int zt_s = ItemsPerPage2 * (k-1) + 1;
							int zt_e = k*ItemsPerPage2; 
							if (zt_e >= TotalRecords) zt_e = TotalRecords;
							if (k == PageCount) zt_e = TotalRecords;
 
							
							OleDbConnection cnns_list=new OleDbConnection(cn.sCon);
							// The query selects xx_info rows by serial range alone, then orders
							// them newest first by fabu_date.
							string sqlq_list=" select xx_title,xx_website,fabu_date,find_key,mulu from xx_info where serial >= "+zt_s+" and serial <= "+zt_e+" order by fabu_date desc "; 
							OleDbCommand cmsq_list=new OleDbCommand(sqlq_list,cnns_list); 
							cnns_list.Open(); 
							OleDbDataReader drs_list=cmsq_list.ExecuteReader(); 
							if (drs_list.HasRows)
								while(drs_list.Read())
								{    
									sub_dir = "/"+drs_list["mulu"].ToString().Trim()+"/";
									string website = sub_dir+drs_list["xx_website"].ToString().Trim();
									string title = drs_list["xx_title"].ToString().Trim();
									// FooterHtml ends as the title of the last row read, which is
									// the oldest fabu_date in the range. It labels the footer link
									// below.
									FooterHtml = title;
									string find_key = drs_list["find_key"].ToString().Trim();
									string date = drs_list["fabu_date"].ToString().Trim(); 
									// A fabu_date that DateTime.Parse cannot read throws out of
									// the method, and no later page is written.
									DateTime dt = DateTime.Parse(date);
									date = dt.ToString("MM-dd"); 
									con_zt = con_zt+"<LI><SPAN>"+date+"</SPAN><A title="+title+" href=http://"+SiteDomain+website+">"+title+"</A></LI>\r\n"; 
								}
							drs_list.Close(); 
							cnns_list.Close();
			
							con_zt = "<UL class=topnews-ul3>\r\n  "+con_zt+"</UL>"; 
							 
							   
							int p_num = PageGroupSize + k -1;
							if (p_num > PageCount) p_num = PageCount;
							int num2 = 1;

							string listpage="";   
							listpage = "";
							// This builds a window of page links. With PageGroupSize 5 and
							// PageCount 12, k = 3 gives 3..7, and k = 10 gives 8..12. With
							// PageCount 3, the window shrinks to 3, and k = 2 gives 2..3.
							if (PageCount < PageGroupSize)
							{ 
								PageGroupSize = PageCount;
								num2 = k;
								for(;num2 <= PageGroupSize;num2++)
								{
									listpage = listpage+"<a href='index-"+num2.ToString().Trim()+".htm'>"+num2.ToString().Trim()+"</a> "; 
								}
							}
							else
							{
								int num3 = 0;
								if (k+PageGroupSize-1 > PageCount)
								{
									num3 = PageCount;
									num2 = PageCount-PageGroupSize+1;
									for(;num2 <= num3;num2++)
									{
										listpage = listpage+"<a href='index-"+num2.ToString().Trim()+".htm'>"+num2.ToString().Trim()+"</a> "; 
									} 
									 
								}
								else
								{
									num3 = k+PageGroupSize-1;
									num2 = k;
									for(;num2 <= num3;num2++)
									{
										listpage = listpage+"<a href='index-"+num2.ToString().Trim()+".htm'>"+num2.ToString().Trim()+"</a> "; 
									}

								} 
							}
							// The previous link points to page 1 on the first page, and to k-1
							// otherwise.
							int up_num = 0;
							if (k == 1)
								up_num = 1;
							else
								up_num = k-1;

							// The next link points to k+1 before the last page. On the last page,
							// PageCount-1 is raised back to PageCount, e.g. 11 becomes 12 when
							// PageCount is 12.
							int down_num = 0;
							if (k < PageCount)
								down_num = k+1;
							else
							{
								down_num = PageCount-1;
								if (down_num < PageCount) down_num = PageCount;
							}

							// The first and last links point at index.htm and index-PageCount.htm,
							// with the window placed between previous and next.
							listpage = "<a href='index.htm'>|<</a> <a href='index-"+up_num.ToString().Trim()+".htm'><</a> "+listpage+"<a href='index-"+down_num.ToString().Trim()+".htm'>></a> <a href='index-"+PageCount.ToString().Trim()+".htm'>>|</a> ";

							// The column's list, page links and a footer link labelled "column -
							// FooterHtml" fill $c.
							con_zt = con_zt+"<br><br>"+listpage+"<br><A href=http://"+SiteDomain+"/"+dm2+"/>"+xx_type14+"&nbsp;-&nbsp;"+FooterHtml+"</A>";

							strHtmlStr.Replace("$c",con_zt); 

						} 
						else if (lm_type == "文章模板")
						{

							OleDbConnection cnns_art=new OleDbConnection(cn.sCon);  // 单篇信息
							// Articles are matched by column name, newest first. Only the first
							// row fills $tt and $c, because later rows find the placeholders gone.
							string sqlq_art=" select xx_title,xx_cont,fabu_date,find_key,mulu from zixunxinxi where xx_type =? order by fabu_date desc "; 
							OleDbCommand cmsq_art=new OleDbCommand(sqlq_art,cnns_art); 
							cmsq_art.Parameters.AddWithValue("@xx_type", xx_type14);
							cnns_art.Open(); 
							OleDbDataReader drs_art=cmsq_art.ExecuteReader(); 
							if (drs_art.HasRows)
								while(drs_art.Read())
								{    

									string find_key = drs_art["find_key"].ToString().Trim(); 
									string title = drs_art["xx_title"].ToString().Trim(); 

									strHtmlStr.Replace("$tt",title);
									 
	
									string dir = "../"+drs_art["mulu"].ToString().Trim()+"/";

									string con = drs_art["xx_cont"].ToString().Trim();
									// Paragraph tags become <br /> before the tag-protection step
									// below.
									con = con.Replace("</p>","<br />"); 
									con = con.Replace("<p>","<br />"); 
			
				
									string content = "";
									string keyword = "";
									string keyurl = "";
									content = con.Trim();
									// Each tag or word to keep is swapped for a control character
									// so RemoveHTML cannot strip it, then restored after. Tags
									// with no placeholder, such as <div> or <span>, are exposed to
									// RemoveHTML.
									content = content.Replace("<br />","\u0001"); 
									content = content.Replace("<br>","\u0002");  
									content = content.Replace("</p>","\u0003"); 
									content = content.Replace("<p>","\u0004");  
									content = content.Replace("<img","\u0005");  
									content = content.Replace("<a","\u0006");  
									content = content.Replace("src","\u0007");  
									content = content.Replace("</a>","\u0008");  
									content = content.Replace("<form","\u000E");  
									content = content.Replace("</form>","\u000F");  
									content = content.Replace("<input","\u0010");  
									content = content.Replace("onSubmit","\u0011"); 
									content = content.Replace("<font","\u0015");   
									content = content.Replace("</font>","\u0016");   
									content = content.Replace("<strong>","\u0017");   
									content = content.Replace("</strong>","\u0018");   
									content = content.Replace("<ul","\u0019");   
									content = content.Replace("</ul>","\u001A");   
									content = content.Replace("<li>","\u001B");   
									content = content.Replace("</li>","\u001C");   

									// RemoveHTML sees only the placeholder-substituted text, so
									// the protected tags reach it as single control characters.
									content = cn.RemoveHTML(content);
									
									
									content = content.Replace("\u0001","<br />");  
									content = content. Replace("\u0002","<br>");  
									content = content.Replace("\u0003","</p>"); 
									content = content.Replace("\u0004","<p>");  
									content = content.Replace("\u0005","<img");  
									content = content.Replace("\u0006","<a");  
									content = content.Replace("\u0007","src");  
									content = content.Replace("\u0008","</a>");   
									content = content.Replace("\u000E","<form");   
									content = content.Replace("\u000F","</form>");   
									content = content.Replace("\u0010","<input");   
									content = content.Replace("\u0011","onSubmit");  

									// "Seo" and "SEO" are lowercased after the placeholders for
									// form and link tags are restored, and before the font, strong
									// and list tags are restored.
									content = content.Replace("Seo","seo"); 
									content = content.Replace("SEO","seo"); 

									content = content.Replace("\u0015","<font");    
									content = content.Replace("\u0016","</font>");     
									content = content.Replace("\u0017","<strong>");    
									content = content.Replace("\u0018","</strong>");   
									content = content.Replace("\u0019","<ul");    
									content = content.Replace("\u001A","</ul>");    
									content = content.Replace("\u001B","<li>");    
									content = content.Replace("\u001C","</li>");    
									 
 
								


									// Each key2 row is applied in turn through LinkKeyword, so
									// later keywords run over text that earlier keywords have
									// already processed.
									OleDbConnection cnns=new OleDbConnection(cn.sCon);  // 超级链接
									string sqlq="select key2,url from key2  ";  
									OleDbCommand cmsq=new OleDbCommand(sqlq,cnns); 
									cnns.Open(); 
									OleDbDataReader drs=cmsq.ExecuteReader(); 
									if (drs.HasRows)
										while(drs.Read())
										{  
											keyword= drs["key2"].ToString().Trim();
											keyurl= drs["url"].ToString().Trim();
											content = cn.LinkKeyword(content,keyword,keyurl);
										}
									drs.Close(); 
									cnns.Close();
									
									con = content;

									// The article body is followed by a link to the article's mulu
									// folder, labelled with find_key.
									strHtmlStr.Replace("$c",con+"<br>导航页:<A href="+dir+">"+find_key+"</A>"); 
										
								}
							drs_art.Close(); 
							cnns_art.Close();
						}

						// The first 首页三 row fills the $3c-t title and the $index-3c body, with
						// paragraph tags removed.
						string xx_type= "首页三";
						OleDbConnection cnns0_4=new OleDbConnection(cn.sCon);  
						string sqlq0_4="select  xx_title,xx_cont,find_key from xx_index where xx_type = '"+xx_type+"' ";  
						OleDbCommand cmsq0_4=new OleDbCommand(sqlq0_4,cnns0_4); 
						cnns0_4.Open();  
						OleDbDataReader drs0_4=cmsq0_4.ExecuteReader(); 
						if (drs0_4.HasRows)
							while(drs0_4.Read())
							{    
								strHtmlStr.Replace("$3c-t",drs0_4["xx_title"].ToString().Trim()); 
								string index_3c = drs0_4["xx_cont"].ToString().Trim();
								index_3c = index_3c.Replace("</p>","");
								index_3c = index_3c.Replace("<p>","");

								strHtmlStr.Replace("$index-3c",index_3c); 
							}
						drs0_4.Close(); 
						cnns0_4.Close();

						// Both branches build the same two lists from the 首页五 and 首页六 rows; only
						// their local variable names differ.
						if (lm_type == "文章模板")
							{
							xx_type= "首页五"; 
							string index_5c = ""; 
							string key_5c = "";
							sub_dir = "";
							OleDbConnection cnns7=new OleDbConnection(cn.sCon);  
							string sqlq7="select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+xx_type+"' ";  
							OleDbCommand cmsq7=new OleDbCommand(sqlq7,cnns7); 
							cnns7.Open(); 
							OleDbDataReader drs7=cmsq7.ExecuteReader(); 
							if (drs7.HasRows)
								while(drs7.Read())
									{     
										sub_dir = "/"+drs7["mulu"].ToString().Trim()+"/"; 
										// ArticleUrl is a page field overwritten for each row. It
										// joins the row's mulu folder and xx_website.
										ArticleUrl = sub_dir+drs7["xx_website"].ToString().Trim(); 
										string tt7 = drs7["xx_title"].ToString().Trim();
										string date7 = drs7["fabu_date"].ToString().Trim(); 
										key_5c = drs7["find_key"].ToString().Trim(); 
										DateTime dt7 = DateTime.Parse(date7);
										date7 = dt7.ToString("MM-dd"); 

										index_5c = index_5c +"<LI><SPAN>"+date7+"</SPAN><A title="+tt7+"  href=http://"+SiteDomain+ArticleUrl+">"+tt7+"</A></LI>\r\n";
									}
							drs7.Close(); 
							cnns7.Close();
							string riq = System.DateTime.Now.ToString("MM-dd").Trim();
							// The trailing "more" item links to the sub_dir of the last row read.
							// With no rows, sub_dir stays empty, so it links to the domain root
							// with an empty label.
							index_5c = index_5c +"<LI><b>"+riq+"</b><A title="+key_5c+"  href=http://"+SiteDomain+sub_dir+">[ "+key_5c+" ]更多...</A></LI>\r\n";
							strHtmlStr.Replace("$index-5c",index_5c); 
							strHtmlStr.Replace("$5c-t",key_5c); 
							 
							xx_type= "首页六"; 
							string index_6c = ""; 
							string key_6c = "";
							sub_dir = "";
							OleDbConnection cnns5=new OleDbConnection(cn.sCon);  
							string sqlq5="select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+xx_type+"' ";  
							OleDbCommand cmsq5=new OleDbCommand(sqlq5,cnns5); 
							cnns5.Open(); 
							OleDbDataReader drs5=cmsq5.ExecuteReader(); 
							if (drs5.HasRows)
								while(drs5.Read())
									{     
										sub_dir = "/"+drs5["mulu"].ToString().Trim()+"/"; 
										ArticleUrl = sub_dir+drs5["xx_website"].ToString().Trim(); 
										string tt6 = drs5["xx_title"].ToString().Trim();
										string date6 = drs5["fabu_date"].ToString().Trim(); 
										key_6c = drs5["find_key"].ToString().Trim(); 
										DateTime dt6 = DateTime.Parse(date6);
										date6 = dt6.ToString("MM-dd"); 

										index_6c = index_6c +"<LI><SPAN>"+date6+"</SPAN><A title="+tt6+"  href=http://"+SiteDomain+ArticleUrl+">"+tt6+"</A></LI>\r\n";
									}
							drs5.Close(); 
							cnns5.Close(); 
							
							riq = System.DateTime.Now.ToString("MM-dd").Trim();
							index_6c = index_6c +"<LI><b>"+riq+"</b><A title="+key_6c+"  href=http://"+SiteDomain+sub_dir+">[ "+key_6c+" ]更多...</A></LI>\r\n";
							strHtmlStr.Replace("$index-6c",index_6c); 
							strHtmlStr.Replace("$6c-t",key_6c); 
						}
						else
						{
							xx_type= "首页五"; 
							string index_5c = ""; 
							string key_5c = "";
							sub_dir = "";
							OleDbConnection cnns3=new OleDbConnection(cn.sCon);  
							string sqlq3="select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+xx_type+"' ";  
							OleDbCommand cmsq3=new OleDbCommand(sqlq3,cnns3); 
							cnns3.Open(); 
							OleDbDataReader drs3=cmsq3.ExecuteReader(); 
							if (drs3.HasRows)
								while(drs3.Read())
									{     
										sub_dir = "/"+drs3["mulu"].ToString().Trim()+"/"; 
										ArticleUrl = sub_dir+drs3["xx_website"].ToString().Trim(); 
										string tt7 = drs3["xx_title"].ToString().Trim();
										string date7 = drs3["fabu_date"].ToString().Trim(); 
										key_5c = drs3["find_key"].ToString().Trim(); 
										DateTime dt7 = DateTime.Parse(date7);
										date7 = dt7.ToString("MM-dd"); 

										index_5c = index_5c +"<LI><SPAN>"+date7+"</SPAN><A title="+tt7+"  href=http://"+SiteDomain+ArticleUrl+">"+tt7+"</A></LI>\r\n";
									}
							drs3.Close(); 
							cnns3.Close();

							string riq = System.DateTime.Now.ToString("MM-dd").Trim();
							index_5c = index_5c +"<LI><b>"+riq+"</b><A title="+key_5c+"  href=http://"+SiteDomain+sub_dir+">[ "+key_5c+" ]更多...</A></LI>\r\n";
							strHtmlStr.Replace("$index-5c",index_5c); 
							strHtmlStr.Replace("$5c-t",key_5c); 
							 
							xx_type= "首页六"; 
							string index_6c = ""; 
							string key_6c = "";
							sub_dir = "";
							OleDbConnection cnns4=new OleDbConnection(cn.sCon);  
							string sqlq4="select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+xx_type+"' ";  
							OleDbCommand cmsq4=new OleDbCommand(sqlq4,cnns4); 
							cnns4.Open(); 
							OleDbDataReader drs4=cmsq4.ExecuteReader(); 
							if (drs4.HasRows)
								while(drs4.Read())
									{     
										sub_dir = "/"+drs4["mulu"].ToString().Trim()+"/"; 
										ArticleUrl = sub_dir+drs4["xx_website"].ToString().Trim(); 
										string tt6 = drs4["xx_title"].ToString().Trim();
										string date6 = drs4["fabu_date"].ToString().Trim(); 
										key_6c = drs4["find_key"].ToString().Trim(); 
										DateTime dt6 = DateTime.Parse(date6);
										date6 = dt6.ToString("MM-dd"); 

										index_6c = index_6c +"<LI><SPAN>"+date6+"</SPAN><A title="+tt6+"  href=http://"+SiteDomain+ArticleUrl+">"+tt6+"</A></LI>\r\n";
									}
							drs4.Close(); 
							cnns4.Close(); 
							
							riq = System.DateTime.Now.ToString("MM-dd").Trim();
							index_6c = index_6c +"<LI><b>"+riq+"</b><A title="+key_6c+"  href=http://"+SiteDomain+sub_dir+">[ "+key_6c+" ]更多...</A></LI>\r\n";
							strHtmlStr.Replace("$index-6c",index_6c); 
							strHtmlStr.Replace("$6c-t",key_6c); 
						}  

						// Page 1 is also written as index.htm, so the folder's default page shows
						// the first page. A failure there only shows an alert and the loop goes
						// on.
						if (k == 1)
						{
							try
							{ 
								string html_file2 = Server.MapPath(strStrFileName2);  
								if (System.IO.File.Exists(html_file2)==true)
									System.IO.File.Delete(html_file2); 
								writeFile = new StreamWriter(html_file2,false,System.Text.Encoding.GetEncoding("utf-8"));
								writeFile.WriteLine(strHtmlStr); 
								writeFile.Flush();
								writeFile.Close();
							}
							catch
							{
								base.Response.Write("<script>alert(\"出错啦!..动态首页..请重新登录..\")</script>"); 
							}
						}

						// Any existing file is deleted, then rewritten as UTF-8 with append off. A
						// write failure shows an alert, and the loop moves to the next page.
						try
						{ 
							string html_file = Server.MapPath(strStrFileName); 
							if (System.IO.File.Exists(html_file)==true)
								System.IO.File.Delete(html_file); 
							writeFile = new StreamWriter(html_file,false,System.Text.Encoding.GetEncoding("utf-8"));
							writeFile.WriteLine(strHtmlStr); 
							writeFile.Flush();
							writeFile.Close();
						}
						catch
						{
							string t = "-出错啦!..动态首页..请重新登录88."; 
							base.Response.Write("<script>alert('"+t+"')</script>");  
						} 
					}
 
				} 
			// The outer reader and its connection are closed only after every column's pages are
			// built.
			myQueryReader.Close();   
			objConnection.Close();  
		}
    }
}
