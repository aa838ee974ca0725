/*
 * Builds the forum home page. On the first (non-postback) load it runs a fixed sequence of OleDb
 * queries using SiteDatabase's connection string, and appends the rows to public HTML string
 * fields such as RecommendedHtml, OpenQuestsHtml and StatsHtml. Session["shyhao"] drives the page:
 * "0" gets the panel without personal data, any other value also loads that member's questions,
 * answers and score, and only "qq" sees Button8. The button handlers redirect to search, ask and
 * collection pages, passing the session value or the typed text. Button8_Click walks the quest
 * numbers in blocks of PageSize, fills two templates per block through sitemap(), and writes
 * numbered sitemap_N.htm files plus sitemap2.xml. StatsHtml and TodayQuestionCount are shared
 * between the stats methods, so their call order in Page_Load matters.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Text;
namespace QaForum
{
    public class _default : System.Web.UI.Page
    {
        /// <summary>
        /// Panel1 is shown when Session["shyhao"] is anything but "0", and Panel2 when it is "0".
        /// Page_Load sets both on every request, postbacks included.
        /// </summary>
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button Button2;
        /// <summary>
        /// tb_find_key holds the text that Button3 searches for and that Button4 passes on as a new
        /// question title. Both handlers refuse it when it trims to empty.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tb_find_key;
        protected System.Web.UI.WebControls.Button Button3;
        protected System.Web.UI.WebControls.Button Button4;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Button Button5;
        /// <summary>
        /// Button8 starts sitemap regeneration and is made visible only when the session value is
        /// "qq".
        /// </summary>
        protected System.Web.UI.WebControls.Button Button8;

        /// <summary>
        /// These strings start empty on each request and are filled only on the first load, by
        /// appending rows. On a postback they stay empty because the loaders do not run.
        /// </summary>
        public string UserScore = "";
        public string MemberRankHtml = "";
        public string StatsHtml = "";
        public string RecommendedHtml = "";
        public string MyQuestItemPrefix = "";
        public string MyAnswerItemPrefix = "";
        public string OpenQuestsHtml = "";
        public string LatestAnsweredHtml = "";
        /// <summary>
        /// TodayQuestionCount is set by jd and then added to by jd2, so jd must run first.
        /// </summary>
        public int TodayQuestionCount = 0;
        public string CurrentUserId = "";
        public string SitemapHtml = "";
        public string SitemapXml = "";
        /// <summary>
        /// LatestQuestNum and PageCount are filled only by a_num, which only Button8_Click calls.
        /// </summary>
        public int LatestQuestNum = 0;
        public int PageCount = 0;
        /// <summary>
        /// PageSize is the width of each block of quest numbers on one sitemap page. PageLinkCount
        /// is how many numbered links the pager aims to show.
        /// </summary>
        public int PageSize = 100;
        public int PageLinkCount = 10;
        
        /// <summary>
        /// Reads Session["shyhao"] with ToString directly, so that session key must already be set
        /// when the page loads.
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {

            if (!this.Page.IsPostBack)
            {
                tj();
                djj();
                xjj();
                jj();
                // wd assigns StatsHtml outright rather than appending. It must run before jd2
                // prepends to StatsHtml and before zc and jzc append to it; moving it later would
                // drop their lines.
                wd();
                jd();
                jd2();
                zc();
                jzc();
                // The personal lists and the score are loaded only for a session value other than
                // "0", and that value is passed as the hyhao query parameter.
                if (Session["shyhao"].ToString() != "0")
                {
                    my_quest(Session["shyhao"].ToString());
                    my_answer(Session["shyhao"].ToString());
                    feng(Session["shyhao"].ToString());
                    CurrentUserId = Session["shyhao"].ToString();
                }
            }


            // Runs on postbacks too, so the panels follow the session value even when the loaders
            // above are skipped.
            if (Session["shyhao"].ToString() == "0")
            {
                Panel2.Visible = true;
                Panel1.Visible = false;
            }
            else
            {
                Panel2.Visible = false;
                Panel1.Visible = true;
            }
            if (Session["shyhao"].ToString() == "qq")
                Button8.Visible = true;
            else
                Button8.Visible = false;
        }
        
        /// <summary>
        /// Builds MemberRankHtml from the first three m_view rows. Each row adds the member number
        /// and total feng, then the single ma row found for that hyhao, shown as a type link and a
        /// question link.
        /// </summary>
        private void jj()
        {
            //连接数据库
            SiteDatabase ss1 = new SiteDatabase();
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            //选取记录
            string s0 = "select TOP 3 hyhao,feng from m_view ";
            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {
                    string hyhao = dr0["hyhao"].ToString().Trim();
                    MemberRankHtml = MemberRankHtml+"<img src='skins/jd/star1.gif'>会员号:<A href='ixberix-manage/uid.aspx?hyhao="+hyhao+"'>" + hyhao + "</a><br><img src='skins/jd/icn_point.gif'>&nbsp;总积分:" + dr0["feng"].ToString().Trim() + "<br>";
                    // A second connection is needed because dr0 is still reading on myConn0 while
                    // the inner query runs. Each inner connection is closed before the next outer
                    // row.
                    OleDbConnection myConn1 = new OleDbConnection(ss1.sCon);
                    string s1 = "select TOP 1 num,title,type from ma where hyhao = ? ";
                    OleDbCommand myComm1 = new OleDbCommand(s1, myConn1);
                    myComm1.Parameters.AddWithValue("?", hyhao);
                    myConn1.Open();
                    OleDbDataReader dr1 = myComm1.ExecuteReader();
                    if (dr1.HasRows)
                    {
                        while (dr1.Read())
						{ MemberRankHtml = MemberRankHtml + "精通领域:<a title='跟单回答' href='ixberix-manage/type.aspx?type=" + UrlText(dr1["type"].ToString().Trim()) + "'>" + HtmlText(dr1["type"].ToString().Trim()) + "</a><br><img src='skins/jd/qj.gif'>精彩问答:<br><a title='跟单回答' href='ixberix-manage/answer.aspx?num=" + dr1["num"].ToString().Trim() + "'>" + HtmlText(dr1["title"].ToString().Trim()) + "</a><br>";}
                    }
                    myConn1.Close();
                }
            }
            myConn0.Close();
        }


        /// <summary>
        /// Counts answer rows whose a_time falls within today and stores that count plus 1000 in
        /// TodayQuestionCount. For example, 37 answers today gives 1037.
        /// </summary>
        private void jd()
        {
            SiteDatabase ss1 = new SiteDatabase();
            // Today's bounds are made by formatting the date in the current culture's short form,
            // appending a time and parsing it back with Convert.ToDateTime. The round trip
            // therefore relies on the same culture in both directions.
            string ss日1 =System.DateTime.Now.ToString("d").Trim()+" 00:00:00";
            string ss日2 = System.DateTime.Now.ToString("d").Trim()+" 23:59:59";

            System.DateTime dt1 = Convert.ToDateTime(ss日1);
            System.DateTime dt2 = Convert.ToDateTime(ss日2);
            
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            string s0 = "SELECT Count(num) AS d_num FROM answer where a_time  between ? and ? ";
            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myComm0.Parameters.Add("?", OleDbType.Date).Value = dt1;
            myComm0.Parameters.Add("?", OleDbType.Date).Value = dt2;
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                // A Count query returns a single row, so this loop body runs once.
                while (dr0.Read())
                    TodayQuestionCount = int.Parse(dr0["d_num"].ToString().Trim()) + 1000;
            }
            myConn0.Close();
        }
        /// <summary>
        /// Adds to TodayQuestionCount the number of quest rows whose q_time lies on the calendar
        /// day fifteen days after today. It then prepends a two-line block to StatsHtml with that
        /// total and the value of ss1.rmd(100, 1000).
        /// </summary>
        private void jd2()
        {
            SiteDatabase ss1 = new SiteDatabase();
            string ss日1 = System.DateTime.Now.AddDays(15).ToString("d").Trim() + " 00:00:00";
            string ss日2 = System.DateTime.Now.AddDays(15).ToString("d").Trim() + " 23:59:59";

            System.DateTime dt1 = Convert.ToDateTime(ss日1);
            System.DateTime dt2 = Convert.ToDateTime(ss日2);
            
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            string s0 = "SELECT Count(num) AS d_num FROM quest where q_time  between ? and ? ";
            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myComm0.Parameters.Add("?", OleDbType.Date).Value = dt1;
            myComm0.Parameters.Add("?", OleDbType.Date).Value = dt2;
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {
                    // Example: if jd left 1037 and this query counts 3, the first line shows 1040.
                    TodayQuestionCount = TodayQuestionCount + int.Parse(dr0["d_num"].ToString().Trim());
                    int jd =ss1.rmd(100, 1000);
                    string s1 = TodayQuestionCount.ToString().Trim();
                    string s2 = jd.ToString().Trim();
                    StatsHtml = "今日帖子数:" + s1 + "<br>在线人数[4H]:" + s2 + "<br>" + StatsHtml;
                }
            }
            myConn0.Close();
        }
        /// <summary>
        /// Sets StatsHtml to three lines derived from the answer count. Example: 600 rows gives jd
        /// = 294600; if ss1.rmd(7500, 10000) returns 8000, then js = 286600 and swjs = 8000. So
        /// swjs always equals the rmd result.
        /// </summary>
        private void wd()
        {
            SiteDatabase ss1 = new SiteDatabase();
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            string s0 = "SELECT Count(num) AS d_num FROM answer ";
            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {
                    // Prefixing "0" lets an empty count string parse as 0 instead of throwing.
                    int jd = int.Parse("0" + dr0["d_num"].ToString().Trim()) + 294000;


                    int js = jd - ss1.rmd(7500, 10000);
                    int swjs = jd - js;
                    string s1 = jd.ToString().Trim();
                    string s2 = js.ToString().Trim();
                    string s3 = swjs.ToString().Trim();
                    StatsHtml = "总问题数:" + s1 + "<br>解决问题数:" + s2 + "<br>待解决问题数:" + s3;                   
                }
            }
            myConn0.Close();
        }
        /// <summary>
        /// Appends the member row count plus 20000 to StatsHtml, so 150 members show as 20150.
        /// </summary>
        private void zc()
        {
            SiteDatabase ss1 = new SiteDatabase();
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            string s0 = "SELECT Count(serial) AS d_num FROM member ";
            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {
                    int jd = int.Parse(dr0["d_num"].ToString().Trim())+20000;
                    string s1 = jd.ToString().Trim();
                    StatsHtml = StatsHtml + "<br>总注册人数:" + s1;
                }
            }
            myConn0.Close();
        }
        /// <summary>
        /// Appends today's count of member rows by a_time, using today's bounds built the same way
        /// as in jd.
        /// </summary>
        private void jzc()
        {
            SiteDatabase ss1 = new SiteDatabase();
            string ss日1 = System.DateTime.Now.ToString("d").Trim() + " 00:00:00";
            string ss日2 = System.DateTime.Now.ToString("d").Trim() + " 23:59:59";

            System.DateTime dt1 = Convert.ToDateTime(ss日1);
            System.DateTime dt2 = Convert.ToDateTime(ss日2);
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            string s0 = "SELECT Count(serial) AS d_num FROM member where a_time  between ? and ? ";
            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myComm0.Parameters.Add("?", OleDbType.Date).Value = dt1;
            myComm0.Parameters.Add("?", OleDbType.Date).Value = dt2;
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {
                    int jd = int.Parse(dr0["d_num"].ToString().Trim());
                    string s1 = "";

                    // When the count for today is 0, the value of ss1.rmd(100, 200) is shown
                    // instead. Any non-zero count is shown as it is.
                    if (jd == 0)
                    {
                        int jz = ss1.rmd(100, 200);
                        s1=jz.ToString().Trim();
                    }
                    else
                        s1 = jd.ToString().Trim();

                    StatsHtml = StatsHtml + "<br>今日注册人数[6H]:" + s1;
                }
            }
            myConn0.Close();
        }
        /// <summary>
        /// Looks up the feng of the first member row with the given hyhao and stores it in
        /// UserScore. If no row matches, UserScore stays empty.
        /// </summary>
        private void feng(string shyhao)
        {
            SiteDatabase ss1 = new SiteDatabase();
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            string s0 = "SELECT TOP 1 feng as d_num FROM member where hyhao = ?";
            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myComm0.Parameters.AddWithValue("?", shyhao);
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {
                    // Parsing and reprinting normalises the number, so " 0120" becomes "120". A
                    // null or non-numeric feng makes int.Parse throw FormatException.
                    int jd = int.Parse(dr0["d_num"].ToString().Trim());
                    string s1 = jd.ToString().Trim();
                    this.UserScore = s1;
                }
            }
            myConn0.Close();
        }

        /// <summary>
        /// HTML-encodes the text and also replaces any remaining apostrophe with &amp;#39;, because
        /// the generated markup puts values inside single-quoted attributes.
        /// </summary>
        private static string HtmlText(string s)
        {
            return HttpUtility.HtmlEncode(s).Replace("'", "&#39;");
        }

        /// <summary>
        /// URL-encodes first and then HTML-encodes the result so it can sit inside an href
        /// attribute. For example, "a b" becomes "a+b".
        /// </summary>
        private static string UrlText(string s)
        {
            return HtmlText(HttpUtility.UrlEncode(s));
        }

        /// <summary>
        /// Trims the text and cuts it to its first 104 characters plus "...". Shorter text is
        /// returned trimmed with no suffix. A 150-character title yields at most 104 characters,
        /// trailing spaces removed, then "...". A null obj throws on ToString.
        /// </summary>
        protected string substr(object obj)
        {
            string s = obj.ToString().Trim();
            if (s.Length >= 104)
                return s.Substring(0, 104).Trim() + "...";
            else
                return s.Substring(0, s.Length).Trim();
        }

        /// <summary>
        /// Builds RecommendedHtml from up to 15 q_view rows with if_tj true. Each entry shows the
        /// picture, the linked title, a type link, a content excerpt and the feng, a_num and d_num
        /// values.
        /// </summary>
        private void tj()
        {
            SiteDatabase ss1 = new SiteDatabase();
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            string s0 = "select TOP 15 num,title,feng,type,a_num,d_num,pic,cont from q_view where if_tj = true ";

            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {

                    string pic = "";
                    // A row with an empty pic falls back to ../skins/jd/pp.jpg.
                    if (dr0["pic"].ToString().Trim() != "")
                        pic = dr0["pic"].ToString().Trim();
                    else
                        pic = "../skins/jd/pp.jpg";

                    string cont = "";
                    // The excerpt is cont after ss1.RemoveHTML. A result of 80 or more characters
                    // is cut to 80 and gets "....", while shorter text gets "...". A 30-character
                    // body therefore shows all 30 characters plus "...".
                    if (ss1.RemoveHTML(dr0["cont"].ToString()).Trim().Length >= 80)
                        cont = ss1.RemoveHTML(dr0["cont"].ToString()).Trim().Substring(0, 80).Trim() + "....";
                    else
                        cont = ss1.RemoveHTML(dr0["cont"].ToString().Trim()) + "...";

                    RecommendedHtml = RecommendedHtml + "<div id='cc'><div id='l'><img src='" + HtmlText(pic) + "' width=100 height=100></div><div id='r'><img src='../skins/jd/q2.gif'><a title='" + HtmlText(dr0["title"].ToString().Trim()) + "' href='ixberix-manage/answer.aspx?num=" + dr0["num"].ToString().Trim() + "'>" + HtmlText(substr(dr0["title"].ToString().Trim())) + "</a>&nbsp;[<a title='" + HtmlText(substr(dr0["title"].ToString().Trim())) + "' href='ixberix-manage/type.aspx?type=" + UrlText(dr0["type"].ToString().Trim()) + "'>" + HtmlText(dr0["type"].ToString().Trim()) + "</a>]<br>内容:"+HtmlText(cont)+"<br><img src='skins/jd/icn_point.gif'>&nbsp;<span class='STYLE3'>赏:" + dr0["feng"].ToString().Trim() + "</span>.回答数:" + dr0["a_num"].ToString().Trim() + ".<span class='STYLE3'>关注度:" + dr0["d_num"].ToString().Trim() + "</span></div></div>";
                }
            }
            myConn0.Close();
        }
        /// <summary>
        /// Lists up to 12 quest_view rows for the given hyhao into MyQuestItemPrefix. Each row
        /// becomes one div with the substr-shortened title, type, feng, q_time and d_num.
        /// </summary>
        private void my_quest(string shyhao)
        {

            SiteDatabase ss1 = new SiteDatabase();
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            string s0 = "select TOP 12 num,title,feng,type,q_time,d_num from quest_view where  hyhao = ? ";

            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myComm0.Parameters.AddWithValue("?", shyhao);
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {
                    MyQuestItemPrefix = MyQuestItemPrefix + "<div id='l9'><img src='../skins/jd/q.gif'><a title='" + HtmlText(substr(dr0["title"].ToString().Trim())) + "' href='ixberix-manage/answer.aspx?num=" + dr0["num"].ToString().Trim() + "'>" + HtmlText(substr(dr0["title"].ToString().Trim())) + "</a>&nbsp;[<a title='" + HtmlText(dr0["title"].ToString().Trim()) + "' href='ixberix-manage/type.aspx?type=" + UrlText(dr0["type"].ToString().Trim()) + "'>" + HtmlText(dr0["type"].ToString().Trim()) + "</a>]-<img src='skins/jd/icn_point.gif'>&nbsp;赏:" + dr0["feng"].ToString().Trim() + "-<img src='skins/jd/clock2.gif' width='20' height='20'>" + dr0["q_time"].ToString().Trim() + ".关注度:" + dr0["d_num"].ToString().Trim() + "</div>";
                }
            }
            myConn0.Close();
        }
        /// <summary>
        /// Uses the same layout as my_quest, reading from qa for the given hyhao and showing a_time
        /// as the time, and writes into MyAnswerItemPrefix.
        /// </summary>
        private void my_answer(string shyhao)
        {
            SiteDatabase ss1 = new SiteDatabase();
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            string s0 = "select TOP 12 num,title,feng,type,a_time,d_num from qa where  hyhao = ? ";

            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myComm0.Parameters.AddWithValue("?", shyhao);
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {
                    MyAnswerItemPrefix = MyAnswerItemPrefix + "<div id='l9'><img src='../skins/jd/q2.gif'><a title='" + HtmlText(substr(dr0["title"].ToString().Trim())) + "' href='ixberix-manage/answer.aspx?num=" + dr0["num"].ToString().Trim() + "'>" + HtmlText(substr(dr0["title"].ToString().Trim())) + "</a>&nbsp;[<a title='" + HtmlText(dr0["title"].ToString().Trim()) + "' href='ixberix-manage/type.aspx?type=" + UrlText(dr0["type"].ToString().Trim()) + "'>" + HtmlText(dr0["type"].ToString().Trim()) + "</a>]-<img src='skins/jd/icn_point.gif'>&nbsp;赏:" + dr0["feng"].ToString().Trim() + "-<img src='skins/jd/clock3.gif' width='20' height='20'>" + dr0["a_time"].ToString().Trim() + ".关注度:" + dr0["d_num"].ToString().Trim() + "</div>";
                }
            }
            myConn0.Close();
        }
        /// <summary>
        /// Lists up to 20 quest_view rows with if_over false into OpenQuestsHtml, using the same
        /// per-row layout as my_quest.
        /// </summary>
        private void djj()
        {
            SiteDatabase ss1 = new SiteDatabase();
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            string s0 = "select TOP 20 num,title,feng,type,q_time,d_num from quest_view where if_over = false ";

            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {
                    OpenQuestsHtml = OpenQuestsHtml + "<div id='l9'><img src='../skins/jd/q.gif'><a title='" + HtmlText(substr(dr0["title"].ToString().Trim())) + "' href='ixberix-manage/answer.aspx?num=" + dr0["num"].ToString().Trim() + "'>" + HtmlText(substr(dr0["title"].ToString().Trim())) + "</a>&nbsp;[<a title='" + HtmlText(dr0["title"].ToString().Trim()) + "' href='ixberix-manage/type.aspx?type=" + UrlText(dr0["type"].ToString().Trim()) + "'>" + HtmlText(dr0["type"].ToString().Trim()) + "</a>]-<img src='skins/jd/icn_point.gif'>&nbsp;<span class='STYLE3'>赏:" + dr0["feng"].ToString().Trim() + "</span>-<img src='skins/jd/clock2.gif' width='20' height='20'>" + dr0["q_time"].ToString().Trim() + ".关注度:" + dr0["d_num"].ToString().Trim() + "</div>";
                }
            }
            myConn0.Close();
        }

        /// <summary>
        /// Lists up to 20 zuixin_view rows with if_over true into LatestAnsweredHtml, showing
        /// a_time and the a_num answer count instead of feng.
        /// </summary>
        private void xjj()
        {
            SiteDatabase ss1 = new SiteDatabase();
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            string s0 = "select TOP 20 num,title,feng,type,a_time,a_num,d_num from zuixin_view where if_over = true ";

            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {
                    LatestAnsweredHtml = LatestAnsweredHtml + "<div id='l9'><img src='../skins/jd/q2.gif'><a title='" + HtmlText(substr(dr0["title"].ToString().Trim())) + "' href='ixberix-manage/answer.aspx?num=" + dr0["num"].ToString().Trim() + "'>" + HtmlText(substr(dr0["title"].ToString().Trim())) + "</a>&nbsp;[<a title='" + HtmlText(dr0["title"].ToString().Trim()) + "' href='ixberix-manage/type.aspx?type=" + UrlText(dr0["type"].ToString().Trim()) + "'>" + HtmlText(dr0["type"].ToString().Trim()) + "</a>]-<img src='skins/jd/clock3.gif' width='20' height='20'>" + dr0["a_time"].ToString().Trim() + "-回答数:" + dr0["a_num"].ToString().Trim() + ".<span class='STYLE3'>关注度:" + dr0["d_num"].ToString().Trim() + "</span></div>";
                }
            }
            myConn0.Close();
        }

        protected override void OnInit(EventArgs e)
        {
            // 这个调用是必需的 by the ASP.NET Web Form Designer。
            InitializeComponent();
            // InitializeComponent attaches the handlers, Page_Load included, before base.OnInit,
            // so they are in place before the Load event fires.
            base.OnInit(e);
        }

        /// <summary>
        /// Designer 支持所需的方法 - 不要使用
        /// 代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Button5.Click += new System.EventHandler(this.Button5_Click);
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            this.Button4.Click += new System.EventHandler(this.Button4_Click);
            this.Button8.Click += new System.EventHandler(this.Button8_Click);
            this.Load += new System.EventHandler(this.Page_Load);
            
        }

        /// <summary>
        /// Sends the session value as the my_quest query value to the search page. Button2 and
        /// Button5 follow the same pattern with other keys and targets.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            Response.Redirect("ixberix-manage/search.aspx?my_quest=" + Session["shyhao"].ToString());
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ixberix-manage/search.aspx?my_answer=" + Session["shyhao"].ToString());
        }

        /// <summary>
        /// Empty or whitespace-only input writes an alert script into the response and leaves the
        /// page where it is. Otherwise the trimmed text is URL-encoded into the title query of the
        /// search page.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            if (tb_find_key.Text.Trim() == "")
                Response.Write("<script>alert(\"请输入要搜索的问题!\")</script>");
            else
                Response.Redirect("ixberix-manage/search.aspx?title=" + HttpUtility.UrlEncode(tb_find_key.Text.Trim()));
        }

        /// <summary>
        /// Applies the same empty check as Button3_Click, but sends the text to the quest page as
        /// the title of a new question.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            if (tb_find_key.Text.Trim() == "")
                Response.Write("<script>alert(\"请输入提问的问题!\")</script>");
            else
                Response.Redirect("ixberix-manage/quest.aspx?title=" + HttpUtility.UrlEncode(tb_find_key.Text.Trim()));
        }
        private void Button5_Click(object sender, EventArgs e)
        {
            Response.Redirect("ixberix-manage/my_cang.aspx?hyhao=" + Session["shyhao"].ToString());
        }

        /// <summary>
        /// Takes the highest quest num as LatestQuestNum and derives PageCount by rounding the
        /// division by PageSize upwards. Example: highest num 250 with PageSize 100 gives (250 +
        /// 99) / 100 = 3 pages. An empty quest table leaves both at 0, so Button8_Click writes no
        /// pages.
        /// </summary>
        private void a_num()
        {
            SiteDatabase ss1 = new SiteDatabase();
            OleDbConnection myConn0 = new OleDbConnection(ss1.sCon);
            string s0 = "SELECT top 1 num FROM quest order by num desc ";
            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {
                    LatestQuestNum = int.Parse(dr0["num"].ToString().Trim());
                    PageCount = (LatestQuestNum + PageSize - 1) / PageSize;
                }
            }
            myConn0.Close();
        }

        /// <summary>
        /// Reads quest rows with num from ss1 to e inclusive, newest first. It rebuilds SitemapHtml
        /// as list items with absolute answer and type links and q_time shown as MM-dd, and appends
        /// one url entry per row to SitemapXml.
        /// </summary>
        private void sitemap(int ss1, int e)
        {
            SiteDatabase ss = new SiteDatabase();
            OleDbConnection myConn0 = new OleDbConnection(ss.sCon);
            string cont;
            string s0 = "select  num,title,type,if_tj,d_num,q_time from quest where num >= ? and num <= ? order by num desc ";

            OleDbCommand myComm0 = new OleDbCommand(s0, myConn0);
            myComm0.Parameters.Add("?", OleDbType.Integer).Value = ss1;
            myComm0.Parameters.Add("?", OleDbType.Integer).Value = e;
            myConn0.Open();
            OleDbDataReader dr0 = myComm0.ExecuteReader();
            // Only SitemapHtml is reset for each block. SitemapXml keeps every earlier block's url
            // entries across Button8_Click's loop, so the XML written on the last pass holds all
            // of them.
            SitemapHtml = "";
            if (dr0.HasRows)
            {
                while (dr0.Read())
                {
                    cont = dr0["title"].ToString().Trim();
                    string type = dr0["type"].ToString().Trim();
                    string q_time = dr0["q_time"].ToString().Trim();
                    // q_time goes through its string form and is parsed back in the current
                    // culture before being reformatted as month and day.
                    DateTime q_time1 = DateTime.Parse(q_time);
                    q_time = q_time1.ToString("MM-dd");
                    string num = dr0["num"].ToString().Trim();

                    SitemapHtml = SitemapHtml + "<li><a href=http://www.qa-site.example/ixberix-manage/answer.aspx?num=" + num + " title='" + HtmlText(cont) + "'>" + HtmlText(cont) + "</a>-[<a href=http://www.qa-site.example/ixberix-manage/type.aspx?type=" + UrlText(type) + " title='" + HtmlText(type) + "'><font color='#FF0000'>" + HtmlText(type) + "</font></a>]-[" + q_time + "]</li>";
                    SitemapXml = SitemapXml + "<url>\r\n<loc>http://www.qa-site.example/ixberix-manage/answer.aspx?num="+num+"</loc>\r\n</url>\r\n";
                }
            }

            myConn0.Close();
        }
        /// <summary>
        /// For each page number q2 from 1 to PageCount, fills the two templates and writes them
        /// through staging files in skins to sitemap2.xml and sitemap_q2.htm. After the last page
        /// it redirects to sitemap_1.htm.
        /// </summary>
        private void Button8_Click(object sender, EventArgs e)
        {
            // a_num must run first, because PageCount bounds the loop and LatestQuestNum caps the
            // last block.
            a_num();
            SiteDatabase ss = new SiteDatabase();
            for (int q2 = 1; q2 <= PageCount; q2++)
            {              
                //拷贝地图
                StringBuilder str_out = new StringBuilder();
                StringBuilder str_out1 = new StringBuilder();
                Encoding htmlEncoding = System.Text.Encoding.GetEncoding("utf-8");
                Encoding htmlEncoding1 = System.Text.Encoding.GetEncoding("utf-8");
                string filePath = HttpContext.Current.Server.MapPath("mb_sitemap.htm");
                StreamReader sr = null;
                StreamWriter sw = null;
                string filePath1 = HttpContext.Current.Server.MapPath("mb_sitemap.xml");
                StreamReader sr1 = null;
                StreamWriter sw1 = null;
                string sTemp1;
                try
                {
                    // The templates are read again on every pass because Replace changes the
                    // builders in place, and the next page needs its placeholders intact.
                    sr = new StreamReader(filePath, htmlEncoding);
                    sTemp1 = "";
                    while ((sTemp1 = sr.ReadLine()) != null)
                        str_out.Append(sTemp1 + "\r\n");
                }
                catch (Exception ex)
                {
                    // On a read error the message is written to the response and Response.End
                    // stops the request.
                    HttpContext.Current.Response.Write(ex.Message);
                    HttpContext.Current.Response.End();
                    sr.Close();
                }
                finally
                {
                    if (sr != null)
                        sr.Close();
                }
                string sTemp2;
                try
                {
                    sr1 = new StreamReader(filePath1, htmlEncoding1);
                    sTemp2 = "";
                    while ((sTemp2 = sr1.ReadLine()) != null)
                        str_out1.Append(sTemp2 + "\r\n");
                }
                catch (Exception ex)
                {
                    HttpContext.Current.Response.Write(ex.Message);
                    HttpContext.Current.Response.End();
                    sr1.Close();
                }
                finally
                {
                    if (sr1 != null)
                        sr1.Close();
                }
                
                // Block bounds for page q2, for example with PageSize 100 and LatestQuestNum 250
                // (PageCount 3): page 1 covers 1 to 100, page 2 covers 101 to 200 and page 3
                // covers 201 to 250. The last page is always capped at LatestQuestNum.
                int ss2 = q2 * PageSize;
                if (ss2 >= LatestQuestNum)
                    ss2 = LatestQuestNum;
                if (q2 == PageCount)
                    ss2 = LatestQuestNum;
                int ss1 = PageSize * (q2 - 1) + 1;
                sitemap(ss1, ss2);
                // The HTML from this block replaces $st in the HTML template, and the accumulated
                // url entries replace $stx in the XML template.
                str_out.Replace("$st", SitemapHtml);
                
                //xml
                str_out1.Replace("$stx", SitemapXml);


                //分页
                int s_p = PageLinkCount + q2 - 1;
                // s_p, the last numbered link, is PageLinkCount - 1 pages past q2 and is capped at
                // PageCount.
                if (s_p > PageCount)
                    s_p = PageCount;
                int q3 = 0;
                string sp = "";
                // This test uses the literal 10. Pages at least 10 from the end list q2 to s_p,
                // and later pages list from q2 - 9 (never below 1) to s_p. With PageCount 25, page
                // 5 lists 5 to 14 and page 20 lists 11 to 25.
                if (q2 <= PageCount - 10)
                {
                    for (q3 = q2; q3 <= s_p; q3++)
                        sp = sp + "<a href='sitemap_" + q3.ToString().Trim() + ".htm'>" + q3.ToString().Trim() + "</a> ";
                }
                else
                {
                    for (q3 = Math.Max(1, q2 - 9); q3 <= s_p; q3++)
                        sp = sp + "<a href='sitemap_" + q3.ToString().Trim() + ".htm'>" + q3.ToString().Trim() + "</a> ";
                }
                int s_s;
                // The previous link s_s steps back one page in the first case and ten in the
                // second, never below 1. With PageCount 25, page 5 links to 4 and page 20 to 10.
                if (q2 <= PageCount - 10)
                    s_s = Math.Max(1, q2 - 1);
                else
                    s_s = Math.Max(1, q2 - 10);
                int s_n;
                // The next link s_n points just past the listed range, capped at PageCount. With
                // PageCount 25, page 5 links to 15 and page 20 to 25.
                if (s_p + 1 < PageCount)
                    s_n = s_p + 1;
                else
                    s_n = PageCount;
                // First and last links to sitemap_1.htm and sitemap_PageCount.htm wrap the
                // previous, numbered and next links, and the result replaces $p.
                sp = "<a href='sitemap_1.htm'>|<</a> <a href='sitemap_" + s_s.ToString().Trim() + ".htm'><</a> " + sp + "<a href='sitemap_" + s_n.ToString().Trim() + ".htm'>></a> <a href='sitemap_" + PageCount.ToString().Trim() + ".htm'>>|</a> ";
                str_out.Replace("$p", sp);

                //生成新的地图
                try
                {
                    // The XML is written to skins/2.htm, replacing any existing file, and then
                    // copied over sitemap2.xml. Each pass overwrites that copy, so the last pass's
                    // content remains.
                    string filePath0 = HttpContext.Current.Server.MapPath("skins/2.htm");
                    if (File.Exists(filePath0))//文件存在
                        File.Delete(filePath0);
                    sw1 = new StreamWriter(filePath0, false, System.Text.Encoding.GetEncoding("utf-8"));             
                    // WriteLine takes the StringBuilder as an object and writes its text followed
                    // by a line break.
                    sw1.WriteLine(str_out1);//此处将stringbuild对象内容写入文件  
                    sw1.Flush();
                    sw1.Close();

                    string filePath3 = HttpContext.Current.Server.MapPath("sitemap2.xml");
                    if (File.Exists(filePath0))
                        File.Copy(filePath0, filePath3, true);          
                }
                catch (Exception ex)
                {
                    HttpContext.Current.Response.Write(ex.Message);
                    HttpContext.Current.Response.End();
                }

                try
                {
                    // The HTML page is staged in skins/1.htm and then copied to sitemap_q2.htm,
                    // overwriting any earlier file with that number.
                    string filePath4 = HttpContext.Current.Server.MapPath("skins/1.htm");
                    if (File.Exists(filePath4))//文件存在
                        File.Delete(filePath4);
                    sw = new StreamWriter(filePath4, false, System.Text.Encoding.GetEncoding("utf-8"));
                    sw.WriteLine(str_out);//此处将stringbuild对象内容写入文件  
                    sw.Flush();
                    sw.Close();

                    string filePath2 = HttpContext.Current.Server.MapPath("sitemap_"+q2.ToString().Trim()+".htm");
                    if (File.Exists(filePath4))
                        File.Copy(filePath4, filePath2, true);
                }
                catch (Exception ex)
                {
                    HttpContext.Current.Response.Write(ex.Message);
                    HttpContext.Current.Response.End();
                }
            }
            // Any write error above ends the request through Response.End, so this redirect runs
            // only when every page was written.
            Response.Redirect("sitemap_1.htm");

        }   
    }
}
