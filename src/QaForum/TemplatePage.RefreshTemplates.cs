/*
 * Regenerates the static, paged listing of mb rows. For each page number it reloads the active
 * HTML template named in the mb table, fills the template's $-placeholders with values read from
 * several OleDb tables, and writes the result to mb/index-N.htm; page 1 is also written to
 * mb/index.htm. Each query opens its own connection, reads its rows and closes before the next
 * query runs. Fields such as SiteDomain and ContactLine are set by earlier queries and read by
 * later HTML builders, so the order of the sections matters. Paging uses PageCount, ItemsPerPage
 * and TotalRecords, which are read after a_num_mb runs.
 */
namespace QaForum
{
    using System;
    using System.Data.OleDb;
    using System.IO;
    using System.Text;
    using System.Web;

    public partial class TemplatePage : System.Web.UI.Page
    {
        /// <summary>
        /// Runs one full pass per page from 1 to PageCount and returns nothing. A failed write is
        /// reported in the response, and later pages are still generated.
        /// </summary>
        private void refresh_mb()
        {
            // str holds each template line while the template is read, and later holds the mapped
            // output file paths.
            string str;
            SiteDatabase database = new SiteDatabase();
            // str2 holds a "/dir/" fragment that the product and article sections overwrite. Its
            // value after the last article section feeds that section's "more" link.
            string str2 = "";
            // Every output path below is built under "../" + p_dir, so all pages land in the mb
            // folder.
            this.p_dir = "mb";
            // Called before the loop, which reads PageCount, and before the paging code, which
            // reads ItemsPerPage and TotalRecords.
            this.a_num_mb();
            string name = "";
            for (int j = 1; j <= this.PageCount; j++)
            {
                // Reset on every page because the pagination code may shrink PageWindow to
                // PageCount. For example, a PageGroupSize of 7 gives a window of 5 page links.
                this.PageWindow = this.PageGroupSize - 2;
                // For j = 3 this gives "../mb/index-3.htm", which is mapped to a disk path only
                // when the file is written.
                name = "../" + this.p_dir + "/index-" + j.ToString().Trim() + ".htm";
                // A new builder is filled from the template on every page. After one page's
                // Replace calls, no placeholders would be left to fill.
                StringBuilder builder = new StringBuilder();
                Encoding encoding = Encoding.GetEncoding("utf-8");
                OleDbConnection selectConnection = new OleDbConnection(database.sCon);
                // If several rows are active, the loop below keeps the paths of the last row read.
                OleDbCommand selectCommand = new OleDbCommand("select * from mb  where if_use = true ", selectConnection);
                selectConnection.Open();
                OleDbDataReader reader = selectCommand.ExecuteReader();
                string url = "";
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // mb_product holds a virtual path to the template file, which MapPath
                        // turns into a disk path for the StreamReader.
                        url = HttpContext.Current.Server.MapPath(reader["mb_product"].ToString().Trim());
                        this.ProductCss = reader["product_css"].ToString().Trim();
                        string indexCss = reader["index_css"].ToString().Trim();
                        // For an index_css of "skin/i.css", BannerPath becomes "skin/". Replace
                        // removes every "i.css" in the value, not only a trailing one.
                        this.BannerPath = indexCss.Replace("i.css", "");
                    }
                }
                reader.Close();
                selectConnection.Close();
                StreamReader Sr = null;
                StreamWriter Sw = null;
                try
                {
                    // The template is read line by line and rejoined with "\r\n", so the generated
                    // page always has CRLF line endings, whatever the template file uses.
                    Sr = new StreamReader(url, encoding);
                    while ((str = Sr.ReadLine()) != null)
                    {
                        builder.Append(str + "\r\n");
                    }
                    Sr.Close();
                }
                catch (Exception exception)
                {
                    // On a read failure the exception message goes into the response, and the
                    // response is then ended.
                    base.Response.Write(exception.Message);
                    base.Response.End();
                    Sr.Close();
                }
                OleDbConnection connection3 = new OleDbConnection(database.sCon);
                // The last active liuliang row wins. With no rows, str4 stays empty and $tj is
                // simply removed from the page.
                OleDbCommand command3 = new OleDbCommand("select * from liuliang  where if_use = true ", connection3);
                connection3.Open();
                OleDbDataReader reader3 = command3.ExecuteReader();
                string str4 = "";
                if (reader3.HasRows)
                {
                    while (reader3.Read())
                    {
                        str4 = reader3["liuliang_code"].ToString().Trim();
                    }
                }
                reader3.Close();
                connection3.Close();
                // StringBuilder.Replace changes every occurrence, so the marker is gone after this
                // call. Text inserted here can still be hit by later Replace calls, for example if
                // it contains "$c".
                builder.Replace("$tj", str4);
                string[] strArray = new string[9];
                strArray[0] = "../";
                strArray[1] = this.BannerPath;
                strArray[2] = "ad1.jpg|../";
                strArray[3] = this.BannerPath;
                strArray[4] = "ad2.jpg|../";
                strArray[5] = this.BannerPath;
                strArray[6] = "ad3.jpg|../";
                strArray[7] = this.BannerPath;
                strArray[8] = "ad4.jpg";
                // With BannerPath "skin/" this yields
                // "../skin/ad1.jpg|../skin/ad2.jpg|../skin/ad3.jpg|../skin/ad4.jpg", four image
                // paths separated by pipes.
                string str47 = strArray[0] + strArray[1] + strArray[2] + strArray[3] + strArray[4] + strArray[5] + strArray[6] + strArray[7] + strArray[8];
                builder.Replace("$2pic", str47);
                builder.Replace("$1ss", this.ProductCss);
                // c_menu runs first because its smenu value is what fills $menu.
                this.c_menu();
                builder.Replace("$menu", this.smenu);
                OleDbConnection connection4 = new OleDbConnection(database.sCon);
                // Every public1 row is read, but each placeholder is consumed by the first row's
                // Replace. Placeholders therefore get the first row's values, while the assigned
                // fields SiteDomain and ContactLine end up with the last row's values.
                OleDbCommand command4 = new OleDbCommand("select  * from public1", connection4);
                connection4.Open();
                OleDbDataReader reader4 = command4.ExecuteReader();
                if (reader4.HasRows)
                {
                    while (reader4.Read())
                    {
                        this.SiteDomain = reader4["yuming"].ToString().Trim();
                        string key = reader4["keyword"].ToString().Trim();
                        // $rt becomes two links that both use the keyword as title and text: one
                        // to the domain root and one to sitemap-1.htm on the same domain.
                        string str55 = "<A href=http://" + this.SiteDomain + " title=" + key + ">" + key + "</A>&nbsp;|&nbsp;<A href=http://" + this.SiteDomain + "/sitemap-1.htm title=" + key + ">" + key + "</A>";
                        string str52 = reader4["email"].ToString().Trim();
                        str52 = "邮箱:<a href=mailto:" + str52 + ">" + str52 + "</a>";
                        // ContactLine is kept in a field because each listing row built later on
                        // the page appends it to its order cell.
                        this.ContactLine = "热线电话:" + reader4["contactus"].ToString().Trim();
                        builder.Replace("$tel", this.ContactLine);
                        builder.Replace("$fax", "Fax:" + reader4["fax"].ToString().Trim());
                        builder.Replace("$mobile", "手机:" + reader4["mobile"].ToString().Trim());
                        builder.Replace("$lx_man", "联系人:" + reader4["lx_man"].ToString().Trim());
                        builder.Replace("$email", str52);
                        builder.Replace("$add", "地址:" + reader4["address"].ToString().Trim());
                        builder.Replace("$gonggao", reader4["gonggao"].ToString().Trim());
                        builder.Replace("$rt", str55);
                        builder.Replace("$ik", key);
                        builder.Replace("$key", key);
                        // "$d" is short, so this call also rewrites the start of any longer marker
                        // beginning with "$d". Such a marker has to be replaced before this line.
                        builder.Replace("$d", reader4["description"].ToString().Trim());
                    }
                }
                reader4.Close();
                connection4.Close();

                string str56 = "qq";
                OleDbConnection connection5 = new OleDbConnection(database.sCon);
                // OleDb binds "?" markers by position, not by name, so the order of AddWithValue
                // calls must match the order of the markers.
                OleDbCommand command5 = new OleDbCommand("select  kf_type,kf_qq,kf_name from kefu where kf_type = ? ", connection5);
                command5.Parameters.AddWithValue("@kf_type", str56);
                connection5.Open();
                OleDbDataReader reader5 = command5.ExecuteReader();
                if (reader5.HasRows)
                {
                    while (reader5.Read())
                    {
                        // Only the first matching kefu row reaches the page, because the first
                        // Replace leaves no $qq behind.
                        builder.Replace("$qq", "QQ:" + reader5["kf_qq"].ToString().Trim());
                    }
                }
                reader5.Close();
                connection5.Close();

                string str58 = "feedburner";
                OleDbConnection connection6 = new OleDbConnection(database.sCon);
                OleDbCommand command6 = new OleDbCommand("select  mail_type,mail_code,mail_name from mail_list where mail_type = ? ", connection6);
                command6.Parameters.AddWithValue("@mail_type", str58);
                connection6.Open();
                OleDbDataReader reader6 = command6.ExecuteReader();
                if (reader6.HasRows)
                {
                    while (reader6.Read())
                    {
                        // As with $qq, only the first mail_list row of this type fills $jmail.
                        builder.Replace("$jmail", reader6["mail_code"].ToString().Trim());
                    }
                }
                reader6.Close();
                connection6.Close();
                string[] strArray2 = new string[5];
                strArray2[0] = "<a href='http://";
                strArray2[1] = this.SiteDomain;
                strArray2[2] = "/rss.xml'><img src='http://";
                strArray2[3] = this.SiteDomain;
                strArray2[4] = "/image/xml.gif' border='0'></a>";
                string str60 = strArray2[0] + strArray2[1] + strArray2[2] + strArray2[3] + strArray2[4];
                builder.Replace("$rss", str60);
                string str61 = "";

                OleDbConnection connection2 = new OleDbConnection(database.sCon);
                OleDbCommand command2 = new OleDbCommand("select  * from link", connection2);
                connection2.Open();
                OleDbDataReader reader2 = command2.ExecuteReader();
                if (reader2.HasRows)
                {
                    while (reader2.Read())
                    {
                        string linkUrl = reader2["link_url"].ToString().Trim();
                        string linkName = reader2["link_name"].ToString().Trim();
                        // Each link is followed by " | ", including the last one. An empty link
                        // table leaves str61 empty, which removes $link.
                        str61 = str61 + "<A href=" + linkUrl + ">" + linkName + "</A> | ";
                    }
                }
                reader2.Close();
                connection2.Close();
                builder.Replace("$link", str61);
                string str62 = "";

                OleDbConnection connection = new OleDbConnection(database.sCon);
                // Reads at most 8 type rows, ordered by p_type and then p_etype. Each of these
                // rows drives a nested product query.
                OleDbCommand command = new OleDbCommand("select top 8 * from pb_type_view order by p_type,p_etype asc ", connection);
                connection.Open();
                OleDbDataReader typeReader = command.ExecuteReader();
                if (typeReader.HasRows)
                {
                    while (typeReader.Read())
                    {
                        string str63 = typeReader["p_type"].ToString().Trim();
                        string str64 = typeReader["p_etype"].ToString().Trim();
                        string linkPaths = "../" + str64 + "/|../" + str64 + "/|../" + str64 + "/|../" + str64 + "/";
                        // $2link is consumed on the first type row. For a p_etype of "abc" it
                        // becomes "../abc/|../abc/|../abc/|../abc/", and later types find nothing
                        // left to replace.
                        builder.Replace("$2link", linkPaths);
                        // num5 counts products within the current type and restarts at 1 for each
                        // type, so the first product of every type carries the heading.
                        int num5 = 1;

                        OleDbConnection connection7 = new OleDbConnection(database.sCon);
                        // A second connection is opened while the outer reader is still open. Each
                        // type gets its own connection, which is closed after its products are
                        // read.
                        OleDbCommand command7 = new OleDbCommand("select  top 8 * from ps_type_view where p_etype = ? ", connection7);
                        command7.Parameters.AddWithValue("@p_etype", str64);
                        connection7.Open();
                        OleDbDataReader productReader = command7.ExecuteReader();
                        if (productReader.HasRows)
                        {
                            while (productReader.Read())
                            {
                                string productName = productReader["p_type2"].ToString().Trim();
                                string productText = productReader["p2_cont"].ToString().Trim();
                                string picPath = productReader["pic_path"].ToString().Trim();
                                // For a p_etype "abc", str2 is "/abc/", and the product URL is
                                // "/abc/" plus xx_website. Both are prefixed with SiteDomain in
                                // the HTML.
                                str2 = "/" + productReader["p_etype"].ToString().Trim() + "/";
                                string productUrl = str2 + productReader["xx_website"].ToString().Trim();
                                // The first product emits a block that starts with the type name
                                // linked to its folder, followed by the product picture, name and
                                // text. Later products emit only the product part. A type with no
                                // products contributes nothing.
                                if (num5 <= 1)
                                {
                                    str62 = str62 + "<DIV class=p>\r\n <DIV class=bb1></DIV>\r\n<DIV class=p2><A href=http://" + this.SiteDomain + str2 + ">" + str63 + "</A>\r\n</DIV></DIV>\r\n<DIV class=c></div>\r\n<DIV class=c>\r\n<DIV class=pp><A href=http://" + this.SiteDomain + productUrl + "><IMG src=http://" + this.SiteDomain + picPath + " width=70 height=80 border =0></a></DIV>\r\n<DIV class=s1>\r\n<A href=http://" + this.SiteDomain + productUrl + ">" + productName + "</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>" + productText + "</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
                                }
                                else
                                {
                                    str62 = str62 + "<DIV class=c>\r\n<DIV class=pp><A href=http://" + this.SiteDomain + productUrl + "><IMG src=http://" + this.SiteDomain + picPath + " width=70 height=80 border =0></a> </DIV>\r\n<DIV class=s1>\r\n<A href=http://" + this.SiteDomain + productUrl + ">" + productName + "</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>" + productText + "</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
                                }
                                num5++;
                            }
                        }
                        productReader.Close();
                        connection7.Close();
                    }
                }
                typeReader.Close();
                connection.Close();
                // $p receives every type's blocks concatenated: at most 8 types with 8 products
                // each.
                builder.Replace("$p", str62);
                // num6 and num7 are the first and last serial on page j. With ItemsPerPage 8 and j
                // = 2 they are 9 and 16; with TotalRecords 20 and j = 3, num7 is clamped from 24
                // to 20.
                int num6 = this.ItemsPerPage * (j - 1);
                num6++;
                int num7 = j * this.ItemsPerPage;
                if (num7 >= this.TotalRecords)
                {
                    num7 = this.TotalRecords;
                }
                // The last page always ends at TotalRecords, even if ItemsPerPage × PageCount is
                // smaller, so any trailing rows land on the last page.
                if (j == this.PageCount)
                {
                    num7 = this.TotalRecords;
                }
                string str65 = "";
                string sc5 = "";

                OleDbConnection connection8 = new OleDbConnection(database.sCon);
                object[] objArray = new object[5];
                // Rows are chosen by serial value, not by position. Gaps in serial numbering
                // therefore shorten a page. The bounds are integers concatenated into the SQL
                // text.
                objArray[0] = "select  serial,mb_name,pic_path from mb where serial >= ";
                objArray[1] = num6;
                objArray[2] = " and serial <= ";
                objArray[3] = num7;
                objArray[4] = "  ";
                OleDbCommand command8 = new OleDbCommand(string.Concat(objArray), connection8);
                connection8.Open();
                OleDbDataReader templateReader = command8.ExecuteReader();
                if (templateReader.HasRows)
                {
                    while (templateReader.Read())
                    {
                        string str66 = "mb";
                        name = "../" + this.p_dir + "/index-" + j.ToString().Trim() + ".htm";
                        this.ArticleUrl = templateReader["pic_path"].ToString().Trim();
                        string str29 = templateReader["mb_name"].ToString().Trim();
                        string str30 = templateReader["serial"].ToString().Trim() + "-" + str29;
                        string str18 = templateReader["serial"].ToString().Trim();
                        // $mulu is consumed by the first row on the page. For a first row with
                        // serial 9 and name "Blue", the breadcrumb shows "9-Blue" linked to the
                        // /mb/ folder.
                        builder.Replace("$mulu", "<A href=http://" + this.SiteDomain + ">首页</A>&nbsp;-&nbsp;<A href=http://" + this.SiteDomain + "/" + str66 + "/>" + str30 + "</A>");
                        // str18 is the serial text that fills the third cell of each row.
                        int num14 = str18.Length + 10;
                        if (num14 >= 170)
                        {
                            str18 = str18.Substring(0, 170);
                        }
                        string str71 = templateReader["mb_name"].ToString().Trim();
                        sc5 = templateReader["pic_path"].ToString().Trim();

                        // Each row adds four LI cells to str65: the picture linked to pic_path
                        // under SiteDomain, the name, the serial, and ContactLine followed by
                        // OrderHtml and an anchor link to #1.
                        string[] strArray5 = new string[23];
                        strArray5[0] = str65;
                        strArray5[1] = "<LI style='WIDTH: 24%; HEIGHT: 220px'>\r\n<A href='http://";
                        strArray5[2] = this.SiteDomain;
                        strArray5[3] = this.ArticleUrl;
                        strArray5[4] = "' >\r\n<IMG alt='";
                        strArray5[5] = str30;
                        strArray5[6] = "' src='";
                        strArray5[7] = sc5;
                        strArray5[8] = "' onload=imgadapter(this,75,82)></A>\r\n  <BR><SPAN style='LINE-HEIGHT: 30px'>详细:<A title=";
                        strArray5[9] = str30;
                        strArray5[10] = " href='http://";
                        strArray5[11] = this.SiteDomain;
                        strArray5[12] = this.ArticleUrl;
                        strArray5[13] = "' >";
                        strArray5[14] = str29;
                        strArray5[15] = "</A></SPAN></LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 220px'>";
                        strArray5[16] = str71;
                        strArray5[17] = "</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 220px; text-align:center; text-indent:0px'>";
                        strArray5[18] = str18;
                        strArray5[19] = "</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 220px'>";
                        strArray5[20] = this.ContactLine;
                        strArray5[21] = this.OrderHtml;
                        strArray5[22] = "<br><a href=#1>更多订购方式</A></LI>\r\n<br>";
                        str65 = strArray5[0] + strArray5[1] + strArray5[2] + strArray5[3] + strArray5[4] + strArray5[5] + strArray5[6] + strArray5[7] + strArray5[8] + strArray5[9] + strArray5[10] + strArray5[11] + strArray5[12] + strArray5[13] + strArray5[14] + strArray5[15] + strArray5[16] + strArray5[17] + strArray5[18] + strArray5[19] + strArray5[20] + strArray5[21] + strArray5[22];
                    }
                }
                // The four column-header cells and the UL wrapper are added even when the page has
                // no rows, so the page then shows only the header line.
                str65 = "<UL class=newpro-ul><LI style='WIDTH: 24%; HEIGHT: 20px'>模板形式</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 20px'>模板名称</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 20px'>模板序号</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 20px'>订购模板</LI>\r\n" + str65 + "</UL>";
                templateReader.Close();
                connection8.Close();

                int num9 = 1;
                string str36 = "";
                str36 = "";
                // When there are fewer pages than the window, every page from j up to PageCount is
                // listed. For example, with PageCount 3 and a window of 5, page 2 lists 2 and 3.
                if (this.PageCount < this.PageWindow)
                {
                    this.PageWindow = this.PageCount;
                    for (num9 = j; num9 <= this.PageWindow; num9++)
                    {
                        string[] strArray6 = new string[6];
                        strArray6[0] = str36;
                        strArray6[1] = "<a href='index-";
                        strArray6[2] = num9.ToString().Trim();
                        strArray6[3] = ".htm'>";
                        strArray6[4] = num9.ToString().Trim();
                        strArray6[5] = "</a> ";
                        str36 = strArray6[0] + strArray6[1] + strArray6[2] + strArray6[3] + strArray6[4] + strArray6[5];
                    }
                }
                else
                {
                    int num10 = 0;
                    // If a window starting at j would pass the last page, the window is shifted
                    // back to end at PageCount. For example, with PageCount 10, a window of 5 and
                    // j = 8, 8 + 4 = 12 > 10, so pages 6 to 10 are listed.
                    if ((j + this.PageWindow - 1) > this.PageCount)
                    {
                        num10 = this.PageCount;
                        for (num9 = (this.PageCount - this.PageWindow) + 1; num9 <= num10; num9++)
                        {
                            string[] strArray7 = new string[6];
                            strArray7[0] = str36;
                            strArray7[1] = "<a href='index-";
                            strArray7[2] = num9.ToString().Trim();
                            strArray7[3] = ".htm'>";
                            strArray7[4] = num9.ToString().Trim();
                            strArray7[5] = "</a> ";
                            str36 = strArray7[0] + strArray7[1] + strArray7[2] + strArray7[3] + strArray7[4] + strArray7[5];
                        }
                    }
                    else
                    {
                        // Otherwise the window starts at the current page. For example, with j = 3
                        // and a window of 5, num10 = 7 and pages 3 to 7 are listed.
                        num10 = j + this.PageWindow;
                        num10--;
                        for (num9 = j; num9 <= num10; num9++)
                        {
                            string[] strArray8 = new string[6];
                            strArray8[0] = str36;
                            strArray8[1] = "<a href='index-";
                            strArray8[2] = num9.ToString().Trim();
                            strArray8[3] = ".htm'>";
                            strArray8[4] = num9.ToString().Trim();
                            strArray8[5] = "</a> ";
                            str36 = strArray8[0] + strArray8[1] + strArray8[2] + strArray8[3] + strArray8[4] + strArray8[5];
                        }
                    }
                }
                int num11 = 0;
                // The "previous" link on page 1 points to page 1 itself.
                if (j == 1)
                {
                    num11 = 1;
                }
                else
                {
                    num11 = j - 1;
                }
                int num12 = 0;
                // On the last page, num12 becomes PageCount - 1, which is always less than
                // PageCount, so it is set to PageCount and the "next" link points to the last page
                // itself.
                if (j < this.PageCount)
                {
                    num12 = j + 1;
                }
                else
                {
                    num12 = this.PageCount - 1;
                    if (num12 < this.PageCount)
                    {
                        num12 = this.PageCount;
                    }
                }
                // The navigation bar reads: first (index.htm), previous, the page window, next,
                // last (index-PageCount.htm).
                string[] strArray4 = new string[9];
                strArray4[0] = "<a href='index.htm'>|<</a> <a href='index-";
                strArray4[1] = num11.ToString().Trim();
                strArray4[2] = ".htm'><</a> ";
                strArray4[3] = str36;
                strArray4[4] = "<a href='index-";
                strArray4[5] = num12.ToString().Trim();
                strArray4[6] = ".htm'>></a> <a href='index-";
                strArray4[7] = this.PageCount.ToString().Trim();
                strArray4[8] = ".htm'>>|</a> ";
                str36 = strArray4[0] + strArray4[1] + strArray4[2] + strArray4[3] + strArray4[4] + strArray4[5] + strArray4[6] + strArray4[7] + strArray4[8];
                // $c receives the listing, then the navigation bar, then a link to /index/ on
                // SiteDomain whose text is FooterHtml.
                string[] strArray9 = new string[8];
                strArray9[0] = str65;
                strArray9[1] = "<DIV style='CLEAR: both'><br>";
                strArray9[2] = str36;
                strArray9[3] = "<br><A href=http://";
                strArray9[4] = this.SiteDomain;
                strArray9[5] = "/index/>";
                strArray9[6] = this.FooterHtml;
                strArray9[7] = "</A>";
                str65 = strArray9[0] + strArray9[1] + strArray9[2] + strArray9[3] + strArray9[4] + strArray9[5] + strArray9[6] + strArray9[7];
                builder.Replace("$c", str65);

                // str27 selects xx_index rows by xx_type and is reassigned for each of the
                // following sections.
                string str27 = "首页二";
                OleDbConnection connection9 = new OleDbConnection(database.sCon);
                OleDbCommand command9 = new OleDbCommand("select  xx_title,xx_cont,find_key from xx_index where xx_type = ? ", connection9);
                command9.Parameters.AddWithValue("@xx_type", str27);
                connection9.Open();
                OleDbDataReader reader9 = command9.ExecuteReader();
                if (reader9.HasRows)
                {
                    while (reader9.Read())
                    {
                        // Only the first matching row fills the section title and content, because
                        // both markers are gone after that row's Replace calls.
                        builder.Replace("$2c-t", reader9["xx_title"].ToString().Trim());
                        string str74 = reader9["xx_cont"].ToString().Trim();
                        // In this section paragraph tags become <br>, while the next section
                        // removes them entirely.
                        str74 = str74.Replace("</p>", "<br>");
                        str74 = str74.Replace("<p>", "<br>");
                        builder.Replace("$index-2c", str74);
                    }
                }
                reader9.Close();
                connection9.Close();

                str27 = "首页三";
                OleDbConnection connection10 = new OleDbConnection(database.sCon);
                OleDbCommand command10 = new OleDbCommand("select  xx_title,xx_cont,find_key from xx_index where xx_type = ? ", connection10);
                command10.Parameters.AddWithValue("@xx_type", str27);
                connection10.Open();
                OleDbDataReader reader10 = command10.ExecuteReader();
                if (reader10.HasRows)
                {
                    while (reader10.Read())
                    {
                        builder.Replace("$3c-t", reader10["xx_title"].ToString().Trim());
                        string str75 = reader10["xx_cont"].ToString().Trim();
                        str75 = str75.Replace("</p>", "");
                        str75 = str75.Replace("<p>", "");
                        builder.Replace("$index-3c", str75);
                    }
                }
                reader10.Close();
                connection10.Close();

                str27 = "首页四";
                string str40 = "";
                string str41 = "";
                OleDbConnection connection11 = new OleDbConnection(database.sCon);
                // This section reads up to 8 article rows; the two sections after it read up to 5
                // each. All three have the same shape.
                OleDbCommand command11 = new OleDbCommand("select top 8 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = ? ", connection11);
                command11.Parameters.AddWithValue("@xx_type", str27);
                connection11.Open();
                OleDbDataReader reader11 = command11.ExecuteReader();
                if (reader11.HasRows)
                {
                    while (reader11.Read())
                    {
                        // After the loop, str2 holds the last row's mulu folder. With no rows it
                        // keeps the value from an earlier section or from the product loop, and
                        // str41 stays empty.
                        str2 = "/" + reader11["mulu"].ToString().Trim() + "/";
                        this.ArticleUrl = str2 + reader11["xx_website"].ToString().Trim();
                        string str35 = reader11["xx_title"].ToString().Trim();
                        string str34 = reader11["fabu_date"].ToString().Trim();
                        str41 = reader11["find_key"].ToString().Trim();
                        // fabu_date is parsed with the current culture and shown as two-digit
                        // month and day. A value that does not parse throws out of this method,
                        // and nothing here catches it.
                        str34 = DateTime.Parse(str34).ToString("MM-dd");
                        str40 = str40 + "<LI><SPAN>" + str34 + "</SPAN><A title=" + str35 + "  href=http://" + this.SiteDomain + this.ArticleUrl + ">" + str35 + "</A></LI>\r\n";
                    }
                }
                reader11.Close();
                connection11.Close();
                // A closing "more" item is appended. It is labelled with today's month and day and
                // links to the folder in str2, with the last row's find_key as its title and text.
                string str73 = DateTime.Now.ToString("MM-dd").Trim();
                string[] array = new string[11];
                array[0] = str40;
                array[1] = "<LI><b>";
                array[2] = str73;
                array[3] = "</b><A title=";
                array[4] = str41;
                array[5] = "  href=http://";
                array[6] = this.SiteDomain;
                array[7] = str2;
                array[8] = ">[ ";
                array[9] = str41;
                array[10] = " ]更多...</A></LI>\r\n";
                str40 = string.Concat(array);
                // $4c-t is filled with the last row's find_key, while the list itself holds every
                // row.
                builder.Replace("$index-4c", str40);
                builder.Replace("$4c-t", str41);

                str27 = "首页五";
                string str42 = "";
                string str43 = "";
                OleDbConnection connection12 = new OleDbConnection(database.sCon);
                OleDbCommand command12 = new OleDbCommand("select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = ? ", connection12);
                command12.Parameters.AddWithValue("@xx_type", str27);
                connection12.Open();
                OleDbDataReader reader12 = command12.ExecuteReader();
                if (reader12.HasRows)
                {
                    while (reader12.Read())
                    {
                        str2 = "/" + reader12["mulu"].ToString().Trim() + "/";
                        this.ArticleUrl = str2 + reader12["xx_website"].ToString().Trim();
                        string str35 = reader12["xx_title"].ToString().Trim();
                        string str34 = reader12["fabu_date"].ToString().Trim();
                        str43 = reader12["find_key"].ToString().Trim();
                        str34 = DateTime.Parse(str34).ToString("MM-dd");
                        str42 = str42 + "<LI><SPAN>" + str34 + "</SPAN><A title=" + str35 + "  href=http://" + this.SiteDomain + this.ArticleUrl + ">" + str35 + "</A></LI>\r\n";
                    }
                }
                reader12.Close();
                connection12.Close();
                // Same layout as section four. str2 is overwritten again here, so each "more" link
                // uses its own section's folder when that section has rows.
                str73 = DateTime.Now.ToString("MM-dd").Trim();
                string[] array33 = new string[11];
                array33[0] = str42;
                array33[1] = "<LI><b>";
                array33[2] = str73;
                array33[3] = "</b><A title=";
                array33[4] = str43;
                array33[5] = "  href=http://";
                array33[6] = this.SiteDomain;
                array33[7] = str2;
                array33[8] = ">[ ";
                array33[9] = str43;
                array33[10] = " ]更多...</A></LI>\r\n";
                str42 = string.Concat(array33);
                builder.Replace("$index-5c", str42);
                builder.Replace("$5c-t", str43);

                str27 = "首页六";
                string str44 = "";
                string str45 = "";
                OleDbConnection connection13 = new OleDbConnection(database.sCon);
                OleDbCommand command13 = new OleDbCommand("select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = ? ", connection13);
                command13.Parameters.AddWithValue("@xx_type", str27);
                connection13.Open();
                OleDbDataReader reader13 = command13.ExecuteReader();
                if (reader13.HasRows)
                {
                    while (reader13.Read())
                    {
                        str2 = "/" + reader13["mulu"].ToString().Trim() + "/";
                        this.ArticleUrl = str2 + reader13["xx_website"].ToString().Trim();
                        string str35 = reader13["xx_title"].ToString().Trim();
                        string str34 = reader13["fabu_date"].ToString().Trim();
                        str45 = reader13["find_key"].ToString().Trim();
                        str34 = DateTime.Parse(str34).ToString("MM-dd");
                        str44 = str44 + "<LI><SPAN>" + str34 + "</SPAN><A title=" + str35 + "  href=http://" + this.SiteDomain + this.ArticleUrl + ">" + str35 + "</A></LI>\r\n";
                    }
                }
                reader13.Close();
                connection13.Close();
                // The third section repeats the same steps with its own xx_type, row limit and
                // markers.
                str73 = DateTime.Now.ToString("MM-dd").Trim();
                string[] array38 = new string[11];
                array38[0] = str44;
                array38[1] = "<LI><b>";
                array38[2] = str73;
                array38[3] = "</b><A title=";
                array38[4] = str45;
                array38[5] = "  href=http://";
                array38[6] = this.SiteDomain;
                array38[7] = str2;
                array38[8] = ">[ ";
                array38[9] = str45;
                array38[10] = " ]更多...</A></LI>\r\n";
                str44 = string.Concat(array38);
                builder.Replace("$index-6c", str44);
                builder.Replace("$6c-t", str45);
                // Page 1 is written twice with the same content, as index.htm and as index-1.htm.
                if (j == 1)
                {
                    string path = "../" + this.p_dir + "/index.htm";
                    Sw = null;
                    try
                    {
                        str = HttpContext.Current.Server.MapPath(path);
                        // The old file is deleted first. A StreamWriter with append set to false
                        // would also replace the file's content.
                        if (File.Exists(str))
                        {
                            File.Delete(str);
                        }
                        Sw = new StreamWriter(str, false, Encoding.GetEncoding("utf-8"));
                        // WriteLine writes the builder's text followed by one newline, encoded as
                        // UTF-8.
                        Sw.WriteLine(builder);
                        Sw.Flush();
                        Sw.Close();
                    }
                    catch (Exception)
                    {
                        // A failed write only adds an alert script to the response. The loop goes
                        // on to the next output file and the next page.
                        base.Response.Write("<script>alert(\"出错啦!..模板动态首页..请重新登录.\")</script>");
                    }
                }
                try
                {
                    // The mapped output path comes from name, which was set at the start of this
                    // page's pass.
                    str = HttpContext.Current.Server.MapPath(name);
                    if (File.Exists(str))
                    {
                        File.Delete(str);
                    }
                    Sw = new StreamWriter(str, false, Encoding.GetEncoding("utf-8"));
                    Sw.WriteLine(builder);
                    Sw.Flush();
                    Sw.Close();
                }
                catch (Exception)
                {
                    base.Response.Write("<script>alert(\"出错啦!..模板动态首页..请重新登录.\")</script>");
                }
            }
        }
    }
}
