/*
 * Renders one question page, chosen by the integer query-string value num, from an OLE DB
 * database. It shows the question, its accepted answer, a pageable grid of answers not yet
 * accepted, related and open questions of the same type, and a top-three member block. Most parts
 * are built as HTML strings in public fields, and the answers are bound to DataGrid4. The session
 * value shyhao decides access: "0" shows the logged-out panel and sends write actions to the login
 * page, "qq" reveals extra buttons and the full editor toolbar, and any other value must match the
 * question's asker before an answer can be accepted or pinned. Each query opens its own
 * OleDbConnection from a new SiteDatabase's sCon, so helpers can call each other from inside an
 * open reader loop. Button and grid handlers post, quote and accept answers, show contact cards,
 * and write static HTML pages from a template, one file per block of answers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.IO;
using System.Web;
using System.Data.OleDb;
namespace QaForum
{
    public class answer : System.Web.UI.Page
    {
        /// <summary>
        /// These fields live for one request only, because ASP.NET builds a new page object for
        /// every request. The Html fields are appended to, not assigned, so a helper called twice
        /// in one request doubles its output unless the field is cleared first, as create_answer
        /// does for each page. sname is set by hyhao() and compared with the session in the grid
        /// command handlers.
        /// </summary>
        public string sname = "";
        public string BestAnswerHtml = "";
        public string RelatedHtml = "";
        public string TitleText = "";
        public string PointsText = "";
        public string QuestionListHtml = "";
        public string QuestionTitle = "";
        public string MemberCardHtml = "";
        /// <summary>
        /// Filled only by add_xiang, with the contact card of the member who wrote one answer.
        /// </summary>
        public string xiang = "";
        public string QuestionDetailHtml = "";
        public string PagerHtml = "";
        public string OtherAnswersHtml = "";
        public string CurrentUser = "";
        public string ReplyContent = "";
        /// <summary>
        /// Set by a_num. PageCount is AnswerCount / PageSize in integer division, raised to at
        /// least 1, so 25 answers give 2 pages, and create_answer lets the last page absorb the
        /// remainder.
        /// </summary>
        public int AnswerCount = 0;//总记录数
        public int PageCount = 0; //总页数
        public int PageSize = 10;
        /// <summary>
        /// Width of the numbered link window in the generated pager: page ii links pages ii through
        /// ii + PageStart - 1, capped at PageCount.
        /// </summary>
        public int PageStart = 10;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected System.Web.UI.WebControls.Panel Panel6;
        protected System.Web.UI.WebControls.Panel Panel8;
        protected System.Web.UI.WebControls.TextBox tb_find_key;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Button Button3;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.DataGrid DataGrid4;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox tb_cankao;
        protected System.Web.UI.WebControls.LinkButton PageFirst;
        protected System.Web.UI.WebControls.LinkButton PagePrev;
        protected System.Web.UI.WebControls.LinkButton PageNext;
        protected System.Web.UI.WebControls.LinkButton PageLast;
        protected System.Web.UI.WebControls.Button Button4;
        protected FredCK.FCKeditorV2.FCKeditor tb_cont;
        protected System.Web.UI.WebControls.Button Button6;
        protected System.Web.UI.WebControls.Button Button7;
        protected System.Web.UI.WebControls.Button Button5;
        protected System.Web.UI.WebControls.ImageButton BackImageButton;
        protected System.Web.UI.WebControls.ImageButton btnYin;
        protected System.Web.UI.WebControls.ImageButton btnupdate;
        protected System.Web.UI.WebControls.ImageButton TopImageButton;
        protected System.Web.UI.WebControls.Button Button8;
        protected System.Web.UI.WebControls.TextBox tb_num;
        protected System.Web.UI.WebControls.Button Button9;
        protected System.Web.UI.WebControls.Button Button10;
        protected System.Web.UI.WebControls.Button Button11;
        protected System.Web.UI.WebControls.Button Button12;
        /// <summary>
        /// Created and enabled in InitializeComponent and disposed in Page_Unload, once for each
        /// request.
        /// </summary>
        protected System.Timers.Timer timer1;
        protected System.Web.UI.WebControls.Button Button13;
        //page_load
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Work inside this block runs only on the first request; postback handlers rebind what
            // they need themselves. Session["shyhao"] must exist and num must parse as an integer,
            // or ToString and int.Parse throw.
            if (!Page.IsPostBack)
            {
                jj();
            // The code treats the value "0" as a visitor without a login: Panel2 shows and no
            // points are looked up; any other value shows Panel1 and loads PointsText through
            // feng.
            if (Session["shyhao"].ToString() == "0") 
            { 
                Panel2.Visible = true; 
                Panel1.Visible = false; 
}
            else 
            { 
                Panel2.Visible = false; 
                Panel1.Visible = true;
                feng(Session["shyhao"].ToString()); 
            }
            // Only the session value "qq" sees Button8 to Button13, the tb_num box and the Default
            // editor toolbar; every other value gets the Basic toolbar and hidden controls.
            if (Session["shyhao"].ToString() == "qq") 
            {
                Button8.Visible = true;
                Button9.Visible = true;
                Button10.Visible = true;
                Button11.Visible = true;
                Button12.Visible = true;
                Button13.Visible = true;
                tb_cont.ToolbarSet = "Default";
                tb_num.Visible = true;
            }
            else 
            {
                Button8.Visible = false;
                Button9.Visible = false;
                Button10.Visible = false;
                Button11.Visible = false;
                Button12.Visible = false;
                Button13.Visible = false;
                tb_cont.ToolbarSet = "Basic";
                tb_num.Visible = false;
            }
            //更新浏览数量
            SiteDatabase q = new SiteDatabase();
            q.jc();
            //取出要求的内容
            type(int.Parse(Request.QueryString["num"]));//问题类别及.problem
            q.d_num(int.Parse(Request.QueryString["num"]));
            list_answer2(int.Parse(Request.QueryString["num"]));
            if_other(int.Parse(Request.QueryString["num"]));
            list_answer(int.Parse(Request.QueryString["num"]));
            CurrentUser = Session["shyhao"].ToString();
            
            }
            // These three calls run on every request, postbacks included, so the title and
            // question detail are rebuilt after each button click. display runs before if_ok, and
            // the detail builders called by if_ok set Label2 again, so the text display gives
            // Label2 is replaced; the DataGrid4 visibility it sets stays.
            display(int.Parse(Request.QueryString["num"]));//已解决 未解决
           
            list_title(int.Parse(Request.QueryString["num"]));
            if_ok(int.Parse(Request.QueryString["num"]));
            
            
            
        }
    /// <summary>
    /// Builds a local 5000 ms System.Timers.Timer whose Elapsed event calls Timer1_Elapsed; no
    /// field keeps a reference to it.
    /// </summary>
    private void CreateTimer()
    {
        //调用Timer类的构造函数，创建一个名为myTimer的Timer实例
        System.Timers.Timer myTimer = new System.Timers.Timer();
        //设置interval属性，触发elapsed事件的时间间隔，单位：毫秒
        myTimer.Enabled = true;
        myTimer.Interval = 5000;
        //将myTimer的Elasped事件（每个interval）触发的时候调用的函数为Timer1_Elapsed
        myTimer.Elapsed +=
            new System.Timers.ElapsedEventHandler(Timer1_Elapsed);
}
    /// <summary>
    /// Runs on a thread-pool thread when the timer fires and writes an alert script to this page's
    /// Response.
    /// </summary>
    private void Timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        Response.Write("<script>alert(\"暂时关闭!\")</script>");
    }
    
///type_分类
        private void type(int snum)
    {
        //取出问题类型
        SiteDatabase q = new SiteDatabase();
        // Reads the type and title of question snum. For the row found it fills QuestionListHtml
        // through djj and sets QuestionTitle; with no row both keep their values. djj opens its
        // own connection, so it can run while this reader is still open.
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 type,title from quest where num =@num ";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();
        mycomm.Parameters.Add("@num", OleDbType.Integer);
        mycomm.Parameters["@num"].Value = snum;
        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
            while (myread.Read())
            {
                djj(myread["type"].ToString().Trim());
                QuestionTitle = myread["title"].ToString().Trim();
            }
        myconn.Close();
    }
#region info4
    //最新分类信息
    private void djj(string stype)
    {
        // Appends up to six open questions (if_over = false) of type stype from quest_view to
        // QuestionListHtml, as links back to this page. Titles go through substr before they are
        // encoded.
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 6 num,title,feng,type,q_time,d_num from quest_view where if_over = false and type = @type";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        mycomm.Parameters.Add("@type", OleDbType.VarWChar);
        mycomm.Parameters["@type"].Value = stype;
        myconn.Open();
       

        OleDbDataReader myread;
        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        
            while (myread.Read())
               
                {
                    QuestionListHtml = QuestionListHtml + "<div id='l7'><img src='../skins/jd/q." + "gif'><a title='" + HttpUtility.HtmlEncode(substr(myread["title"].ToString().Trim())) + "' href='answer.aspx?num=" + HttpUtility.HtmlEncode(myread["num"].ToString().Trim()) + "'>" + HttpUtility.HtmlEncode(substr(myread["title"].ToString().Trim())) +"</a></div>"; ;
                }
            
        myconn.Close();
    }
    #endregion info6
    #region info7
    //会员积分
    private void feng(string shyhao)
    {
        // Looks up the feng column of member shyhao, aliased d_num, and stores it in PointsText
        // after an int.Parse round trip. A value of "0120" becomes "120", a non-integer value
        // throws FormatException, and no row leaves PointsText empty.
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "SELECT TOP 1 feng as d_num FROM member where hyhao = @hyhao";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        mycomm.Parameters.Add("@hyhao", OleDbType.VarWChar);
        mycomm.Parameters["@hyhao"].Value = shyhao;
        myconn.Open();
        OleDbDataReader myread;
        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
           
        while (myread.Read())
            PointsText = int.Parse(myread["d_num"].ToString().Trim()).ToString().Trim();
        }
        myconn.Close();
    }
    #endregion info7
    #region substr 问题处理
    /// <summary>
    /// Strings of 104 characters or more are cut to their first 20 characters plus "...", and
    /// shorter ones are returned trimmed: a 150-character title becomes 20 characters and "...",
    /// while a 60-character one is kept whole. A null obj throws on ToString.
    /// </summary>
    protected string substr(object obj)
    {
        string str = obj.ToString().Trim();
        if (str.Length >=104) return str.Substring(0, 20).Trim() + "...";
        else return str.Substring(0, str.Length).Trim();

    }
    #endregion
#region 积分排行榜 3名 jj
private void jj()
    {
        // Builds MemberCardHtml from the first three rows of m_view. For each member it adds a
        // name link, the feng total and, from the first matching row in ma, a type link and a
        // question link.
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 3 hyhao,feng from m_view ";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();
        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
            while (myread.Read())
            {
                string hyhaos = myread["hyhao"].ToString().Trim();
        MemberCardHtml = MemberCardHtml + "<img src='../skins/jd/star1.gif'>会员号:<A href='uid.aspx?hyhao=" + HttpUtility.HtmlEncode(hyhaos) + "'>" + HttpUtility.HtmlEncode(hyhaos) + "</a><br><img src='../skins/jd/icn_point.gif'>&nbsp;总积分:" + HttpUtility.HtmlEncode(myread["feng"].ToString().Trim()) + "<br>";
        // A second connection is needed because an OleDb connection cannot run another command
        // while its own data reader is still open in the outer loop.
        OleDbConnection myconn2 = new OleDbConnection(q.sCon);
                string mysql2 = "select TOP 1 num,title,type from ma where hyhao = @hyhao ";
                OleDbCommand mycomm2 = new OleDbCommand(mysql2, myconn2);
                mycomm2.Parameters.Add("@hyhao", OleDbType.VarWChar);
                mycomm2.Parameters["@hyhao"].Value = hyhaos;
                myconn2.Open();
                OleDbDataReader myread2;

                myread2 = mycomm2.ExecuteReader();

                if (myread2.HasRows)
                {
                    while (myread2.Read())
                    {
                        MemberCardHtml = MemberCardHtml+ "精通领域:<a title='跟单回答' href='type.aspx?type=" + HttpUtility.HtmlEncode(myread2["type"].ToString().Trim()) + "'>" + HttpUtility.HtmlEncode(myread2["type"].ToString().Trim()) + "</a><br><img src='../skins/jd/qj.gif'>精彩问答:<br><a title='跟单回答' href='answer.aspx?num=" + HttpUtility.HtmlEncode(myread2["num"].ToString().Trim()) + "'>" + HttpUtility.HtmlEncode(myread2["title"].ToString().Trim()) + "</a><br>";
                    }
                }
                myconn2.Close();
         }
                
        myconn.Close();
    }
    #endregion jj
    #region //选中的问题详细内容
private void list_quest(int snum)
    {
        // Used for resolved questions (if_over = true). It sets Label2 first, then appends one
        // detail block to QuestionDetailHtml. The block uses the pic column, or a default image
        // when pic is blank, and links the asker to uid.aspx.
        Label2.Text = "已解决.";
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 num,title,cont,feng,q_time,hyhao,type,d_num,pingpai,pic from quest where if_over =true and num = " + snum + "";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();
        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            string p = "";
            while (myread.Read())
            { if (myread["pic"].ToString().Trim() != "") p = myread["pic"].ToString().Trim(); else p = "../skins/jd/fb.gif";

                QuestionDetailHtml = QuestionDetailHtml + "<div id='l4'>关注度:" + HttpUtility.HtmlEncode(myread["d_num"].ToString().Trim()) + "-问题类别:<a title='"+HttpUtility.HtmlEncode(myread["title"].ToString().Trim())+"' href='search.aspx?type="+HttpUtility.HtmlEncode(myread["type"].ToString().Trim())+"'>"+HttpUtility.HtmlEncode(myread["type"].ToString().Trim())+"</a><img src='../skins/jd/q2."+ "gif'>" + HttpUtility.HtmlEncode(myread["title"].ToString().Trim()) + "<br><img src='../skins/jd/icn_point.gif'>悬赏分:" + HttpUtility.HtmlEncode(myread["feng"].ToString().Trim()) + "->最后解决日期:" + HttpUtility.HtmlEncode(myread["q_time"].ToString().Trim()) + "<br><img src='../skins/jd/q1.bmp' width='20' height='20'><br>相关图片:<img src='"+HttpUtility.HtmlEncode(p)+"'><br>" + myread["cont"].ToString().Trim() + "<br>提问者:<A href='uid.aspx?hyhao=" + HttpUtility.HtmlEncode(myread["hyhao"].ToString().Trim()) + "'>" + HttpUtility.HtmlEncode(myread["hyhao"].ToString().Trim()) + "</a></div>";
            }
        }
        myconn.Close();

    }
    //待解决问题 myquest
    private void list_quest2(int snum)
    {
        // Counterpart for unresolved questions (if_over = false). Its block has no picture line
        // and shows the asker as plain text instead of a link.
        Label2.Text = "待解决.";
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 num,title,cont,feng,q_time,hyhao,type,d_num,pingpai,pic from quest where if_over =false and  num = " + snum + "";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();
        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            string p = "";
            while (myread.Read())
            {
                if (myread["pic"].ToString().Trim() != "") p = myread["pic"].ToString().Trim(); else p = "../skins/jd/fb.gif"; QuestionDetailHtml = QuestionDetailHtml + "<div id='l4'>关注度:" + HttpUtility.HtmlEncode(myread["d_num"].ToString().Trim()) + "-问题类别:<a title='" + HttpUtility.HtmlEncode(myread["title"].ToString().Trim()) + "' href='search.aspx?type=" + HttpUtility.HtmlEncode(myread["type"].ToString().Trim()) + "'>" + HttpUtility.HtmlEncode(myread["type"].ToString().Trim()) + "</a><img src='../skins/jd/q2." + "gif'>" + HttpUtility.HtmlEncode(myread["title"].ToString().Trim()) + "<br><img src='../skins/jd/icn_point.gif'>悬赏分:" + HttpUtility.HtmlEncode(myread["feng"].ToString().Trim()) + "->最后解决日期:" + HttpUtility.HtmlEncode(myread["q_time"].ToString().Trim()) + "<br><img src='../skins/jd/q1.bmp' width='20' height='20'>" + myread["cont"].ToString().Trim() + "<br>提问者:" + HttpUtility.HtmlEncode(myread["hyhao"].ToString().Trim()) + "</div>";

            }
        }
        myconn.Close();

    }

    #endregion question
    #region 是否解决
    private void if_ok(int snum)
    {
        // Picks which detail builder runs. A resolved row calls list_quest. No row shows Panel8
        // and calls list_quest2, which also happens when num matches no question; list_quest2 then
        // adds nothing but still sets Label2. Both builders read num from the query string, not
        // from snum.
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 title from quest where num =@num and if_over =true ";

        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();

        mycomm.Parameters.Add("@num", OleDbType.Integer);
        mycomm.Parameters["@num"].Value = snum;


        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            while (myread.Read())
            {
                //显示问题
                list_quest(int.Parse(Request.QueryString["num"]));
            }
        }
        else 
        { //待解决.
            Panel8.Visible = true;
            list_quest2(int.Parse(Request.QueryString["num"]));
        }

        myconn.Close();
    }

    #endregion
    #region 问题标题
    private void list_title(int snum)
    {
        // Sets TitleText to the question's title; with no row it keeps its earlier value, which is
        // empty on a fresh request.
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 title from quest where num =@num ";

        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();

        mycomm.Parameters.Add("@num", OleDbType.Integer);
        mycomm.Parameters["@num"].Value = snum;


        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            while (myread.Read())
            {
                TitleText = myread["title"].ToString().Trim();
            }
        }

        myconn.Close();
    }
    #endregion
    //是否已有最佳答案
    private void display(int snum)
    {
        // ExecuteScalar returns null when the query yields no row, meaning no answer to this
        // question has if_ok = true. A row makes DataGrid4 visible.
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = " select TOP 1 num from answer where if_ok=true and num =  " + snum;
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();
        if (mycomm.ExecuteScalar()==null)
            Label2.Text = "没有记录.";
        else
         {
             DataGrid4.Visible = true;
            Label2.Text = "问题已解决.";
        }


        myconn.Close();
    }
    //最佳答案
    private void list_answer(int snum)
    {
        // Appends the accepted answer (if_ok = true) to BestAnswerHtml. The reference link's href
        // is cankao passed through feedback.SafeHref and then HTML-encoded, and its text is the
        // answer's title.
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 num,cont,a_time,hyhao,cankao,title from answer where if_ok=true and num = " + snum;
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();
        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            while (myread.Read())
            {

                BestAnswerHtml = BestAnswerHtml + "<div id='l4'>最佳答案<img src='../skins/jd/qj." + "gif'>" + myread["cont"].ToString().Trim() + "<br>回答者:" + HttpUtility.HtmlEncode(myread["hyhao"].ToString().Trim()) + ".参考:<a title='" + HttpUtility.HtmlEncode(myread["title"].ToString().Trim()) + "' href='" + HttpUtility.HtmlEncode(feedback.SafeHref(myread["cankao"])) + "'>" + HttpUtility.HtmlEncode(myread["title"].ToString().Trim()) + "</a></div>";
            }
        }
        myconn.Close();

    }
    //待采纳的回答列表
    private void list_answer2(int snum)
    {
        // Binds every answer to question snum not yet accepted, from answer_member, to DataGrid4
        // at eight rows per page, then sets the pager links. DataKeyField = serial is what the
        // grid command handlers read back through DataKeys.
        SiteDatabase q = new SiteDatabase();
        Panel6.Visible = true;
        DataGrid4.Visible = true;
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        // This first query only decides whether Label2 gets the no-record text; Panel6 is visible
        // either way.
        string mysql = " select TOP 1 num from answer_member where if_ok=false and num =  " + snum;
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();
        if (mycomm.ExecuteScalar() == null)
            Label2.Text = "没有记录.";
        else
            Panel6.Visible = true;
        myconn.Close();

        // Resetting to the first page before binding keeps the index inside the new page count, so
        // after an answer is posted the grid shows page one.
        DataGrid4.CurrentPageIndex = 0;
        OleDbConnection myconn2 = new OleDbConnection(q.sCon);
        string mysql2 = "select serial,num,cont,a_time,hyhao,cankao,title,qq,pic,email,tel from answer_member where if_ok=false and num = " + snum + "";
        OleDbDataAdapter myadp;
        myadp = new OleDbDataAdapter(mysql2, myconn2);
        myconn2.Open();
        DataSet myds;
        myds = new DataSet();
        myadp.Fill(myds);
        DataGrid4.PageSize =8;
        DataGrid4.DataSource = myds;
        DataGrid4.DataKeyField = "serial";
        DataGrid4.DataBind();
        myconn2.Close();
        IsFirstLastPage();
    }
    #region 翻页

    //改变页码，绑定导航关键字
    void IsFirstLastPage()
    {
        // With PageCount 3: on index 0 Prev is off while Next, First and Last are on; on index 1
        // all four are on; on index 2 Prev is on and Next off, and First and Last keep their
        // previous state. A single page turns off only Prev and Next, and an empty grid (PageCount
        // 0) turns off all four.
        if (DataGrid4.PageCount > 0)
        {
            if (DataGrid4.PageCount != 1)
            {
                if (DataGrid4.CurrentPageIndex == 0)
                {
                    PagePrev.Enabled = false;
                }
                else
                {
                    PagePrev.Enabled = true;
                }

                if (DataGrid4.CurrentPageIndex == DataGrid4.PageCount - 1)
                {
                    PageNext.Enabled = false;
                }
                else
                {
                    PageNext.Enabled = true;
                    PageFirst.Enabled = true;
                    PageLast.Enabled = true;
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
            PageFirst.Enabled = false;
            PageLast.Enabled = false;
            PageNext.Enabled = false;
            PagePrev.Enabled = false;
        }
    }
    private void PageCut_Click(object sender, System.EventArgs e)
    {
        // The four pager link buttons share this handler and are told apart by CommandArgument.
        // Prev and Next are clamped to 0..PageCount-1 of the grid as last bound, so Next on the
        // last of 3 pages stays at index 2.
        string strOper = ((System.Web.UI.WebControls.LinkButton)sender).CommandArgument;

        switch (strOper)
        {
            case "First":
                DataGrid4.CurrentPageIndex = 0;
                break;
            case "Prev":
                DataGrid4.CurrentPageIndex = Math.Max(0, DataGrid4.CurrentPageIndex - 1);
                break;
            case "Next":
                DataGrid4.CurrentPageIndex = Math.Min(DataGrid4.PageCount - 1, DataGrid4.CurrentPageIndex + 1);
                break;
            case "Last":
                DataGrid4.CurrentPageIndex = DataGrid4.PageCount - 1;
                break;
            default:
                break;
        }
        // The grid is bound again from the database with the new index, because Page_Load does not
        // bind it on postback. The same query and page size as list_answer2 keep row positions
        // consistent.
        SiteDatabase q = new SiteDatabase();
               
        Panel6.Visible = true;
        DataGrid4.Visible = true;
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        
        string mysql = "select  serial,num,cont,a_time,hyhao,cankao,title,qq,pic,email,tel from answer_member where if_ok=false and num = " + int.Parse(Request.QueryString["num"]) + "";
        OleDbDataAdapter myadp;
        myadp = new OleDbDataAdapter(mysql, myconn);
        myconn.Open();
        DataSet myds;
        myds = new DataSet();
        myadp.Fill(myds);
        DataGrid4.PageSize = 8;
        DataGrid4.DataSource = myds;
        DataGrid4.DataKeyField = "serial";
        DataGrid4.DataBind();
        myconn.Close();
        IsFirstLastPage();
        // One-based page number for the label, so page index 1 of 3 pages shows "3/2", total first
        // and current second.
        int a = DataGrid4.CurrentPageIndex + 1;
        Label2.Text = "总页数: " + DataGrid4.PageCount.ToString() + "/" + a.ToString().Trim();

    }
    #endregion

    //相关问题检测
    private void if_other(int snum)
    {
        // Looks up the type of question snum and passes it to list_other, which appends to
        // RelatedHtml; no row adds nothing.
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 type from quest where num =@num ";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();
        mycomm.Parameters.Add("@num", OleDbType.Integer);
        mycomm.Parameters["@num"].Value = snum;
        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            while (myread.Read())
            {

                list_other(myread["type"].ToString().Trim());
            }
        }
        myconn.Close();
    }
    #region 相关问题
    private void list_other(string stype)
    {
        // Lists up to four questions of the same type in the order the database returns them.
        // Nothing excludes the current question, so it can appear in its own related list.
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 4 num,title,d_num from quest where type =@type ";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        mycomm.Parameters.Add("@type", OleDbType.VarWChar);
        mycomm.Parameters["@type"].Value = stype;
        myconn.Open();
        OleDbDataReader myread;
        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            while (myread.Read())
            {
                RelatedHtml = RelatedHtml + "<div id='l4'>相关内容:<br><img src='../skins/jd/49.gif' border='0'>&nbsp;&nbsp;<a title='" + HttpUtility.HtmlEncode(myread["title"].ToString().Trim()) + "' href='answer.aspx?num=" + HttpUtility.HtmlEncode(myread["num"].ToString().Trim()) + "'>" + HttpUtility.HtmlEncode(myread["title"].ToString().Trim()) + "</a>.关注度:" + HttpUtility.HtmlEncode(myread["d_num"].ToString().Trim()) + "</div>";
            }
        }
        myconn.Close();
    }
    #endregion answer2

    #region 开始载入内容
    /// <summary>
    /// InitializeComponent must run before base.OnInit, so the handlers, Page_Load included, are
    /// attached before the page raises Load and the postback events.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        // - 用于支持设计器所需的方法 - 不使用代码编辑器修改
        InitializeComponent();
        base.OnInit(e);
    }
    /// <summary>
    /// Attaches each control event to its handler; all four pager link buttons go to PageCut_Click.
    /// timer1 is set up between BeginInit and EndInit through ISupportInitialize.
    /// </summary>
    private void InitializeComponent()
    {
        this.timer1 = new System.Timers.Timer();
        ((System.ComponentModel.ISupportInitialize)(this.timer1)).BeginInit();
        this.Button6.Click += new System.EventHandler(this.Button6_Click);
        this.Button7.Click += new System.EventHandler(this.Button7_Click);
        this.Button5.Click += new System.EventHandler(this.Button5_Click);
        this.Button1.Click += new System.EventHandler(this.Button1_Click);
        this.Button2.Click += new System.EventHandler(this.Button2_Click);
        this.Button4.Click += new System.EventHandler(this.Button4_Click);
        this.Button9.Click += new System.EventHandler(this.Button9_Click);
        this.DataGrid4.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid4_CancelCommand);
        this.DataGrid4.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid4_EditCommand);
        this.DataGrid4.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid4_UpdateCommand);
        this.DataGrid4.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid4_DeleteCommand);
        this.DataGrid4.SelectedIndexChanged += new System.EventHandler(this.DataGrid4_SelectedIndexChanged);
        this.PageFirst.Click += new System.EventHandler(this.PageCut_Click);
        this.PagePrev.Click += new System.EventHandler(this.PageCut_Click);
        this.PageNext.Click += new System.EventHandler(this.PageCut_Click);
        this.PageLast.Click += new System.EventHandler(this.PageCut_Click);
        this.Button12.Click += new System.EventHandler(this.Button12_Click);
        this.Button3.Click += new System.EventHandler(this.Button3_Click);
        this.Button8.Click += new System.EventHandler(this.Button8_Click);
        this.Button10.Click += new System.EventHandler(this.Button10_Click);
        this.Button13.Click += new System.EventHandler(this.Button13_Click);
        this.Button11.Click += new System.EventHandler(this.Button11_Click);
        this.timer1.Enabled = true;
        this.Load += new System.EventHandler(this.Page_Load);
        this.Unload += new System.EventHandler(this.Page_Unload);
        ((System.ComponentModel.ISupportInitialize)(this.timer1)).EndInit();
    }
    private void Page_Unload(object sender, System.EventArgs e)
    {
        // Runs at the end of every request, so the timer created in InitializeComponent does not
        // outlive the page object.
        this.timer1.Dispose();
    }
    #endregion
    #region check_uid
    //老会员检测
    private void old_uid(string shyhao)
    {
        // Creates a member account for shyhao only when the member table has no row for it. The
        // call passes "qq", an address built from QuestionTitle, the current time and a value from
        // q.rmd(111111, 11111111). An existing member is left alone. QuestionTitle is whatever
        // type() stored earlier in the same request.
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "SELECT TOP 1 hyhao as d_num FROM member where hyhao = @hyhao";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        mycomm.Parameters.Add("@hyhao", OleDbType.VarWChar);
        mycomm.Parameters["@hyhao"].Value = shyhao;
        myconn.Open();
        OleDbDataReader myread;
        myread = mycomm.ExecuteReader();
        //新帐号
        if (!myread.HasRows)
        {
            //密码 dl
            string pass;
            pass = q.rmd(111111, 11111111).ToString().Trim();
            q.add_uid(shyhao,"qq",QuestionTitle+"@126.com",DateTime.Now, pass);
        }
        myconn.Close();
    }
    #endregion
    #region 回答标题 qu_title([
    private void qu_title(int snum)
    {
        //问题名 标题文
        SiteDatabase q = new SiteDatabase();
        // Posts one answer to question snum, calling login_feng for the session user before
        // anything else. The logged-out check sits inside the read loop, so nothing is posted, and
        // no redirect happens, when the question does not exist.
        q.login_feng(Session["shyhao"].ToString());
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 title from quest where num =@num ";

        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();

        mycomm.Parameters.Add("@num", OleDbType.Integer);
        mycomm.Parameters["@num"].Value = snum;


        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            while (myread.Read())
            {
                if (Session["shyhao"].ToString() == "0")
                { Response.Redirect("z-login.aspx"); }
                else
                {
                   string qs = "";
        // For the session value "qq" the answer is filed under a generated name, q.rmd(500, 5000)
        // followed by "m"; every other user answers under their own session value.
        if (Session["shyhao"].ToString() == "qq") 
        {
            qs = q.rmd(500, 5000).ToString().Trim() + "m";
        } 
        else
             qs = Session["shyhao"].ToString();
                // Callers are expected to set ReplyContent first; an empty value falls back to a
                // fixed default body.
                if (ReplyContent == "") ReplyContent = "顶ing....<p><img alt='强贴啊.' src='/FCKeditor/editor/images/smiley/msn/13.gif' /></p>";
                // add_a receives the answerer name, the question title, the body, the reference
                // box text, the current time and the question number from the query string.
                q.add_a(qs, myread["title"].ToString().Trim(), ReplyContent, tb_cankao.Text.Trim(), DateTime.Now, int.Parse(Request.QueryString["num"]));

                q.d_num(int.Parse(Request.QueryString["num"]));
                //更新状态                  
                tb_cont.Value = "";
                tb_cankao.Text = "";
                //老回答者检测
                old_uid(qs);
                //更新问题页
                list_answer2(int.Parse(Request.QueryString["num"]));
            }
            }
        }
        myconn.Close();

    }
    #endregion
    #region//11生成的文件进行分页 创造另外10个文件 定长10页 条道 个数call 生成answer 用 html?
    //查询记录数目
    private void a_num(int snum)
    {

        // Counts rows in answer for question snum and derives PageCount: 25 answers with PageSize
        // 10 give 2 pages, and 9 answers give 0, which is raised to 1.
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "SELECT Count(num) as num  FROM answer where num= " + snum + " ";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();

        OleDbDataReader myread;
        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            while (myread.Read())
            {
                AnswerCount = int.Parse(myread["num"].ToString().Trim());
                PageCount = AnswerCount / PageSize;
                if (PageCount < 1)
                    PageCount = 1;
            }
        }
        myconn.Close();
    }
    //按页数载入会员的回答信息
    private void other_answer(int ss1, int e, int snum)
    {
        // Renders answers whose serial lies between ss1 and e inclusive, in ascending order from
        // answer_tmp_view, into OtherAnswersHtml, which it clears first. q.other_a(snum) is called
        // before the query each time.
        SiteDatabase q = new SiteDatabase();
        q.other_a(snum);
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select  serial,num,cont,a_time,hyhao,cankao,title,qq,pic,email,tel from answer_tmp_view where   serial >= " + ss1 + " and serial <= " + e + " order by serial asc ";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();
        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        string hyhao = "", qq = "", email = "", tel = "", pic = "",cont="",date="",
                a_time="",cankao="",xu="",sss;
        DateTime mydatetime;
        TitleText = "";
        OtherAnswersHtml = "";
        sss = snum.ToString().Trim();
        if (myread.HasRows)
        {
            while (myread.Read())
            {
                hyhao = HttpUtility.HtmlEncode(myread["hyhao"].ToString().Trim());
                    a_time = myread["a_time"].ToString().Trim();
                    // DateTime.Parse throws on an a_time value it cannot read; the date is shown
                    // as yyyy-MM-dd.
                    mydatetime = DateTime.Parse(a_time);
                    date = mydatetime.ToString("yyyy-MM-dd");
                    xu = myread["serial"].ToString().Trim();
                    qq = HttpUtility.HtmlEncode(myread["qq"].ToString().Trim());
                    tel = HttpUtility.HtmlEncode(myread["tel"].ToString().Trim());
                    email = HttpUtility.HtmlEncode(myread["email"].ToString().Trim());
                    pic = HttpUtility.HtmlEncode(myread["pic"].ToString().Trim());
                    cont = myread["cont"].ToString().Trim();
                    // Line-break tags are turned into the ℡ character before q.RemoveHTML and back
                    // into <br> afterwards, so breaks survive the stripping. For example
                    // "a<br>b</p>" comes out as "a<br>b<br>", provided RemoveHTML leaves ℡ in
                    // place.
                    cont = cont.Replace("<br>", "℡");
                    cont = cont.Replace("<br />", "℡");
                    cont =cont.Replace("</p>", "℡");
                    //去除HTML
                    cont = q.RemoveHTML(cont);
                    cont = cont.Replace("℡", "<br>");
                    
                    cankao = myread["cankao"].ToString().Trim();
                    // The reference href is the literal text $ck; create_answer has no Replace for
                    // it.
                    OtherAnswersHtml = OtherAnswersHtml + "<div id='l48'>\r\n" +
"<div id='ll8'>回答者:<a href='uid.aspx?hyhao=" + hyhao + "'>" + hyhao + "</a><br>\r\n" +
"<a target=blank href='tencent://message/?uin=" + qq + "&Site=www.qa-site.example&Menu=yes'>\r\n" +
"<img border='0'SRC='http://wpa.qq.com/pa?p=1:" + qq + ":1 alt='有事请QQ我，谢谢。''></a><br>\r\n" +
tel + "\r\n" +
"<br>\r\n" +
"<a href='" + email + "'>\r\n" +
email + "\r\n" +
"</a>\r\n" +
"<br>\r\n" +
"<img src='" + pic + "' width='95'  border='0'>\r\n" +
"</div>\r\n" +
"<div id='lr8'>\r\n" +
"<div id='l44'>\r\n" +
"<div id='ll6'>\r\n" +
"发布时间:" + date + "&nbsp;<a href='uid.aspx?hyhao=" + hyhao + "'>查看回答者详细资料</a>-在线翻译,轻轻一划鼠标:<span id='dict_status'></span></div>\r\n" +
"<div id='rr6'>#序号:" + xu + "</div>\r\n" +
"</div>\r\n" +
"<div id='l7'><img src='../skins/jd/q3." + "gif'>" + cont + "</div>\r\n" +
"<div id='l45'>\r\n" +
"<div id='ll'>参考:<a title='" + TitleText + "' href='$ck'>" + TitleText + "</a></div>\r\n" +
"<div id='rr'><a href='../ixberix-manage/answer.aspx?num=" + sss + "'>我来回答</a></div>\r\n" +
"</div>\r\n" +
"</div>\r\n" +
"</div>" ;
            // TitleText is set after the row's markup is appended, so each block's reference link
            // carries the title of the row before it, and the first block's link is empty.
            TitleText = HttpUtility.HtmlEncode(myread["title"].ToString().Trim());
            }
        }
        myconn.Close();
    }
    //生成html 11
    private void create_answer()
    {   //回答总页数
        // Writes one static page per block of answers. For each page ii it reloads the template,
        // fills every placeholder, writes ../skins/1.htm and copies it over
        // ../zhidao/zhidao-{num}-{ii}.htm, then redirects to page 1.
        a_num(int.Parse(Request.QueryString["num"]));
        string snum = Request.QueryString["num"].Trim();
        SiteDatabase q = new SiteDatabase();
        // PageCount总页数
        int ii = 0;
        for (ii = 1; ii <= PageCount; ii++)
        {
            StringBuilder getword = new StringBuilder();
            StringBuilder gettitle = new StringBuilder();
            Encoding Encode = Encoding.GetEncoding("utf-8");
            string FilePath = HttpContext.Current.Server.MapPath("../zhidao/mb_z.htm");
            StreamReader ss = null;
            StreamWriter sw = null;
            // The builders called below append to these fields, so they are cleared for each page;
            // otherwise page 2 would carry page 1's blocks as well.
            QuestionDetailHtml = "";
            PagerHtml = "";
            QuestionTitle = "";
            PointsText = "";
            QuestionListHtml = "";
            MemberCardHtml = "";
            BestAnswerHtml = "";
            RelatedHtml = "";
            try
            {
                // If the template cannot be read, the exception message is written and the
                // response is ended.
                ss = new StreamReader(FilePath, Encode);
                string _string = "";
                while ((_string = ss.ReadLine()) != null)
                {
                    getword.Append(_string + "\r\n");
                }
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Write(
                    ex.Message); HttpContext.Current.Response.End(); ss.Close();
            }
            // Serial range for page ii: with 25 answers (PageCount 2), page 1 covers 1–10 and page
            // 2 starts at 11 and, being the last page, ends at 25 rather than 20. With 5 answers
            // the single page covers 1–5.
            int e1 = ii * PageSize;
            if (e1 >= AnswerCount) e1 = AnswerCount;
            if (ii == PageCount) e1 = AnswerCount;
            //开始值
            int l1 = PageSize * (ii - 1) + 1;

            // tb_cankao collects one range note per generated page, such as start 1, end 10, page
            // 1.
            tb_cankao.Text = tb_cankao.Text + "始:" + l1.ToString().Trim() + "-末" + e1.ToString().Trim() + "-i" + ii.ToString().Trim() + "-";
            //读取会员信息
            other_answer(l1, e1, int.Parse(Request.QueryString["num"]));
            // $ta is replaced first, so every later Replace call also acts on text inside the
            // inserted answers.
            getword = getword.Replace("$ta", OtherAnswersHtml);
            //处理翻页
            int e5 = PageStart + ii - 1;
            if (e5 > PageCount) e5 = PageCount;
            int i = 0; string sp = "";
            if (ii <= PageCount - 10 || PageCount > 10 || ii < 10)
            {
                for (i = ii; i <= e5; i++)
                {
                    sp = sp + "<a href='zhidao-" + snum + "-" + i.ToString().Trim() + ".htm'>" + i.ToString().Trim() + "</a> ";
                }
            }
            else
            {
                for (i = ii - 9; i <= e5; i++)
                {
                    sp = sp + "<a href='zhidao-" + snum + "-" + i.ToString().Trim() + ".htm'>" + i.ToString().Trim() + "</a> ";
                }

            }
            //<<
            int se = 0;
            // Same trace: se = ii - 1 = 1 and, since e5 + 1 = 4 is not below 3, se2 = 3. The
            // header becomes |< to 1, < to 1, pages 2 and 3, > to 3 and >| to 3.
            if (ii <= PageCount - 10 || PageCount > 10 || ii < 10) se = ii - 1; else se = ii - 10;
            //>>
            int se2 = 0;
            if ((e5 + 1) < PageCount) se2 = e5 + 1; else se2 = PageCount;
            sp = "<a href='zhidao-" + snum + "-"+1+".htm'>|<</a> <a href='zhidao-" + snum + "-" + se.ToString().Trim() + ".htm'><</a> " + sp + "<a href='zhidao-" + snum + "-" + se2.ToString().Trim() + ".htm'>></a> <a href='zhidao-" + snum + "-" + PageCount.ToString().Trim() + ".htm'>>|</a> ";
            getword.Replace("$p", sp);
            //问题ok on 回答者 问题.问题同下
            if_ok(int.Parse(Request.QueryString["num"]));
            // $qq must be replaced before $q; replacing $q first would also rewrite the start of
            // every $qq.
            getword.Replace("$qq", QuestionDetailHtml);
            //最佳信誉 
            list_answer(int.Parse(Request.QueryString["num"]));
            getword.Replace("$la", BestAnswerHtml);
            //相关问题
            if_other(int.Parse(Request.QueryString["num"]));
            getword.Replace("$lo", RelatedHtml);
            //类型
            type(int.Parse(Request.QueryString["num"]));
            getword.Replace("$q", QuestionListHtml);
            //积分排行
            jj();
            getword.Replace("$jj1", MemberCardHtml);

            // Both $s and $tt receive the question title.
            getword.Replace("$s", QuestionTitle);
            getword.Replace("$tt", QuestionTitle);
            getword.Replace("$num", snum);
            //删除原有文件
            try
            { 
                // A single scratch file is overwritten for every page and every request, and then
                // copied to the numbered page name.
                string vFileName = HttpContext.Current.Server.MapPath("../skins/1.htm");
                if (File.Exists(vFileName)) { File.Delete(vFileName); }
                //生成文件
                sw = new StreamWriter(vFileName, false, System.Text.Encoding.GetEncoding("utf-8"));
                sw.WriteLine(getword);
                sw.Flush();
                sw.Close();
                string vFileName2 =
                    HttpContext.Current.Server.MapPath("../zhidao/zhidao-" + snum + "-" + ii.ToString().Trim() + ".htm");
                // The copy overwrites an existing page of the same name; a write failure only
                // shows an alert and the loop goes on to the next page.
                if (File.Exists(vFileName)) { File.Copy(vFileName, vFileName2, true); }
            }
            catch{Response.Write("<script>alert(\"出错啦!.请重新登录.\")</script>");}
        }
        // PageCount is at least 1, so page 1 has been attempted before this redirect.
        Response.Redirect("../zhidao/zhidao-" + snum + "-1.htm");
    }
    
    #endregion
    #region,查找,new quest提问,new answer回答, 加入收藏
    private void Button3_Click(object sender, System.EventArgs e)
    {
        //回答提问者问题
        string qs = "";
        // The "qq" session posts the editor's HTML unchanged; everyone else has it passed through
        // q.RemoveHTML first. Both are wrapped in a font tag and posted by qu_title.
        SiteDatabase q = new SiteDatabase();
        if (Session["shyhao"].ToString() == "qq")
        {
            qs = tb_cont.Value.Trim();
        }
        else
            qs = q.RemoveHTML(tb_cont.Value.Trim());
        ReplyContent = "<font size='2'>" + qs + "</font>"; 
        qu_title(int.Parse(Request.QueryString["num"]));
        
    }

    /// <summary>
    /// An empty box only raises an alert; otherwise the text is URL-encoded in the response
    /// encoding and passed to quest.aspx as title.
    /// </summary>
    private void Button2_Click(object sender, System.EventArgs e)
    {
        //询问
        if (tb_find_key.Text.Trim() == "")
            Response.Write("<script>alert(\"请输入提问的内容!\")</script>");
        else
            Response.Redirect("quest.aspx?title=" + HttpUtility.UrlEncode(tb_find_key.Text.Trim(), Response.ContentEncoding));
    }

    /// <summary>
    /// Same pattern as Button2_Click, sending the text to search.aspx instead.
    /// </summary>
    private void Button1_Click(object sender, System.EventArgs e)
    {
        //搜索
        if (tb_find_key.Text.Trim() == "")
            Response.Write("<script>alert(\"请输入要搜索的内容!\")</script>");
        else
            Response.Redirect("search.aspx?title=" + HttpUtility.UrlEncode(tb_find_key.Text.Trim(), Response.ContentEncoding));
    }
    #endregion ,查找,new quest提问,new answer回答, 加入收藏 11,12,13,timer,page13
    #region,,cai 采纳内容 cai ,取出责任人数
    //分成处理
    private void jxs_feng(int snum)
    {
        // Reads the question's feng and passes it with snum to q.xs_feng. A missing row does
        // nothing, and a non-integer feng throws FormatException.
        SiteDatabase q = new SiteDatabase();
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 feng from quest where num = @num ";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();
        mycomm.Parameters.Add("@num", OleDbType.Integer);
        mycomm.Parameters["@num"].Value = snum;
        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            while (myread.Read())
            {
                //更新积分
                q.xs_feng(int.Parse(myread["feng"].ToString().Trim()), snum);

            }
        }
        myconn.Close();
    }
    //添加回复信息
    private void add_yin(int sserial)
    {
        // Replaces the editor content with a quote of answer sserial: its member name, then its
        // stored content.
        SiteDatabase q = new SiteDatabase();
    //取出回复内容
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 cont,hyhao from answer where serial = @serial ";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();
        mycomm.Parameters.Add("@serial", OleDbType.Integer);
        mycomm.Parameters["@serial"].Value = sserial;
        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            while (myread.Read())
            {
                 tb_cont.Value = "引用用户:[ " + myread["hyhao"].ToString().Trim() + " ]的内容<br>"
                     + myread["cont"].ToString().Trim();
            }

        }
        myconn.Close();
    }
    //回答者联系信息
    private void add_xiang(int sserial)
    {
        // Builds xiang, the contact card for the member who wrote answer sserial, from a second
        // query on member. Blank company, email, tel and address become a fixed placeholder text,
        // a blank qq becomes a fixed fallback number, and a blank pic becomes a default image.
        SiteDatabase q = new SiteDatabase();
        //取出回复地址
        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 cont,hyhao from answer where serial = @serial ";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();
        mycomm.Parameters.Add("@serial", OleDbType.Integer);
        mycomm.Parameters["@serial"].Value = sserial;
        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            while (myread.Read())
            {
                string shyhao = myread["hyhao"].ToString().Trim();
                //连接
                OleDbConnection myconn2 = new OleDbConnection(q.sCon);
                string mysql2 = "select TOP 1 qq,company,tel,email,pic,area,feng,address from member where hyhao = @hyhao ";
                OleDbCommand mycomm2 = new OleDbCommand(mysql2, myconn2);
                myconn2.Open();
                mycomm2.Parameters.Add("@hyhao", OleDbType.VarWChar, 16);
                mycomm2.Parameters["@hyhao"].Value = shyhao;
                OleDbDataReader myread2;

                myread2 = mycomm2.ExecuteReader();
                if (myread2.HasRows)
                {
                    while (myread2.Read())
                    {
                        string qqxiang = ""; if (myread2["qq"].ToString().Trim() != "") qqxiang = myread2["qq"].ToString().Trim(); else qqxiang = "10000000";
                        string com = ""; if (myread2["company"].ToString().Trim() != "") com = myread2["company"].ToString().Trim(); else com = "没有填写.";
                        string ema = ""; if (myread2["email"].ToString().Trim() != "") ema = myread2["email"].ToString().Trim(); else ema = "没有填写.";
                        string tls = ""; if (myread2["tel"].ToString().Trim() != "") tls = myread2["tel"].ToString().Trim(); else tls = "没有填写.";
                        //add
                        string add = ""; if (myread2["address"].ToString().Trim() != "") add = myread2["address"].ToString().Trim(); else add = "没有填写.";
                      string p ="";
                      if (myread2["pic"].ToString().Trim() != "") p = myread2["pic"].ToString().Trim(); else p = "../skins/jd/fb.gif";
                      xiang = "<div id='b'><img src='skins/jd/qiye." + "jpg'>:" + HttpUtility.HtmlEncode(com) + ";<br><img src='skins/jd/tel." +
                          "gif'>:" + HttpUtility.HtmlEncode(tls) + ";" +
                                          "<br><img src='skins/jd/email." + "gif'>:<a href='mailto:" + HttpUtility.HtmlEncode(ema) + "'>" + HttpUtility.HtmlEncode(ema) +
                                          "</A>;" +
                                          "<br><img src='skins/jd/add." + "gif'>:" + HttpUtility.HtmlEncode(add) + ";" +
                                          "<br><img src='skins/jd/qq." + "jpg'>:" + HttpUtility.HtmlEncode(qqxiang) + ",<a target=blank href='tencent://message/?uin=" +
                                          HttpUtility.HtmlEncode(qqxiang) +
                                          "&Site=www.qa-site.example&Menu=yes'>" +
                                          "<img border='0'SRC='http://wpa.qq.com/pa?p=1:" + HttpUtility.HtmlEncode(qqxiang) +
                                          ":1' alt='积分:" + HttpUtility.HtmlEncode(myread2["feng"].ToString().Trim()) +
                                          ",地区:" + HttpUtility.HtmlEncode(myread2["area"].ToString().Trim()) + "'></A><br>图片:<img src='" + HttpUtility.HtmlEncode(p) + "'></div>";
                    }
                }
                myconn2.Close();
            }

        }
        myconn.Close();
    }

//查找问题hyhao
    private void hyhao(int snum) 
    {
        // Sets sname to the asker of question snum; when no row matches, sname keeps its earlier
        // value, which is empty on a fresh request.
        SiteDatabase q = new SiteDatabase();

        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 hyhao from quest where num =@num ";
        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);

        myconn.Open();
        mycomm.Parameters.Add("@num", OleDbType.Integer);
        mycomm.Parameters["@num"].Value = snum;
        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            while (myread.Read())
            {
                sname = myread["hyhao"].ToString().Trim();
            }
        }
        myconn.Close();
    }

    #endregion ,,cai 采纳内容 cai ,取出责任人等
    #region 删除

    private void DataGrid4_DeleteCommand(object source,
       System.Web.UI.WebControls.DataGridCommandEventArgs e)
    {
        // The grid's Delete command is used here to accept an answer. A session of "0" is sent to
        // the login page.
        if (Session["shyhao"].ToString() == "0")
        {
            Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
            Response.Redirect("z-login.aspx");
        }
        else
        {
            //检测问题是否已经解决
            if (Session["shyhao"].ToString() != "qq")
            {
                SiteDatabase q = new SiteDatabase();

                OleDbConnection myconn = new OleDbConnection(q.sCon);
                string mysql = "select TOP 1 num,cont,a_time,hyhao,cankao,title from answer where if_ok=true and num = " + int.Parse(Request.QueryString["num"]);
                OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
                myconn.Open();
                OleDbDataReader myread;
                myread = mycomm.ExecuteReader();
                if (myread.HasRows)
                {
                    //已解决，不可再操作
                    Response.Write("<script>alert(\"已有最佳信誉信息,不可再操作!\")</script>");
                    myconn.Close(); return;
                }
                myconn.Close();
            }
            {
                //检测问题发布者
                int ss = int.Parse(DataGrid4.DataKeys[e.Item.ItemIndex].ToString().Trim());
                int si = int.Parse(Request.QueryString["num"]);
                hyhao(si);
                // The single & evaluates both sides. Access needs the session value to equal the
                // asker in sname or to be "qq".
                if (Session["shyhao"].ToString().Trim() != sname & Session["shyhao"].ToString().Trim() != "qq")
                { Response.Write("<script>alert(\"您不是发布者或超级用户,无权确定最佳答案!\")</script>"); }
                else
                {
                    //更新最佳回答信誉信息
                    SiteDatabase q = new SiteDatabase();
                    // The calls run in this order: zj_quest on the question, zj_feng on the
                    // session user, jxs_feng on the question, and zj_answer on the chosen serial.
                    q.zj_quest(si);
                    //超级上户更新用户积分
                    q.zj_feng(Session["shyhao"].ToString());
                    //回答分成
                    jxs_feng(si);
                    //转换问题状态 回答是否解决
                    q.zj_answer(ss);

                    string q1 = "回答:[ " + ss.ToString().Trim() + " ]标识为最佳答案!";
                    Response.Redirect("../baike/");
                    //更新解决办法
                    if_ok(si);
                    list_answer(si);
                }

            }
        }
    }
    #endregion
    private void DataGrid4_CancelCommand(object source,
       System.Web.UI.WebControls.DataGridCommandEventArgs e)
    {
        // The grid's Cancel command is used here to pin an answer, after clearing any edit row.
        DataGrid4.EditItemIndex = -1;
        SiteDatabase q = new SiteDatabase();
        if (Session["shyhao"].ToString() == "0")
        {
            Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>");
            Response.Redirect("z-login.aspx");
        }
        else
        {
            //检测是否已有置顶
            if (Session["shyhao"].ToString() != "qq")
            {
                
                OleDbConnection myconn = new OleDbConnection(q.sCon);
                string mysql = "select TOP 1 num,cont,a_time,hyhao,cankao,title from answer where if_top=true and num = " + int.Parse(Request.QueryString["num"]);
                OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
                myconn.Open();
                OleDbDataReader myread;
                myread = mycomm.ExecuteReader();
                if (myread.HasRows)
                {
                    //已置顶，不可再操作
                    Response.Write("<script>alert(\"已有置顶信息,不可再操作!\")</script>");
                    myread.Close(); myconn.Close(); return;
                }
                myread.Close();
                myconn.Close();
            }
            {
                //检测问题发布者
                int ss = int.Parse(DataGrid4.DataKeys[e.Item.ItemIndex].ToString().Trim());
                int si = int.Parse(Request.QueryString["num"]);
                hyhao(si);
                if (Session["shyhao"].ToString().Trim() != sname & Session["shyhao"].ToString().Trim() != "qq")
                {
                    Response.Write("<script>alert(\"您不是发布者或超级用户,无权确定置顶信息!\")</script>");
                    return;
                }
                else
                {
                    //超级上户更新用户积分
                    q.zj_feng(Session["shyhao"].ToString());
                    //回答分成
                    jxs_feng(si);
                    //数据库操作
                    OleDbConnection myconn = new OleDbConnection(q.sCon);
                    string mysql = "select TOP 1 num,cont,a_time,hyhao,cankao,title from answer where if_top=true and num = " + int.Parse(Request.QueryString["num"]);
                    OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
                    myconn.Open();
                    OleDbDataReader myread;
                    myread = mycomm.ExecuteReader();
                    // An existing pinned answer leads to zj_top_f and none leads to zj_top, both
                    // called with the question number, not the row serial.
                    if (myread.HasRows)
                    {
                        q.zj_top_f(si);
                    }
                    else
                    {
                        //更新设置置顶
                        q.zj_top(si);
                    }
                    myread.Close();
                    myconn.Close();
                    string q1 = "问题:[ " + ss.ToString().Trim() + " ]置顶!";
                    Response.Write("<script>alert('" + q1 + "')</script>");
                    Response.Redirect("../baike/");
                }

            }
        }
        list_answer2(int.Parse(Request.QueryString["num"]));
    }
    #region ,,12否 show for see FCKEditor 11,timer 引用,12,3收藏,6最新,7相关 8
    //引用
    private void DataGrid4_EditCommand(object source,
       System.Web.UI.WebControls.DataGridCommandEventArgs e)
    {
        // The Edit command quotes an answer. Its serial goes into tb_find_key, where Button10
        // reads it back as the answer to update, and add_yin fills the editor.
        int sda = int.Parse(DataGrid4.DataKeys[e.Item.ItemIndex].ToString().Trim());

        tb_find_key.Text = sda.ToString().Trim();
//引用
        add_yin(sda);
    }

    private void Button4_Click(object sender, System.EventArgs e)
    {
        //问题收藏
        SiteDatabase q = new SiteDatabase();
        // Adds the question to the session user's saved list through add_cang, with its number and
        // title. TOP 1 means at most one row is added and one alert shown; a missing question does
        // nothing.
        int ss = int.Parse(Request.QueryString["num"]);

        OleDbConnection myconn = new OleDbConnection(q.sCon);
        string mysql = "select TOP 1 title from quest where num =@num ";

        OleDbCommand mycomm = new OleDbCommand(mysql, myconn);
        myconn.Open();

        mycomm.Parameters.Add("@num", OleDbType.Integer);
        mycomm.Parameters["@num"].Value = ss;


        OleDbDataReader myread;

        myread = mycomm.ExecuteReader();
        if (myread.HasRows)
        {
            while (myread.Read())
            {
                q.add_cang(Session["shyhao"].ToString(), ss, myread["title"].ToString().Trim());
                Response.Write("<script>alert(\"加入收藏完毕.\")</script>");
            }
        }
        myconn.Close();
    }
    //我的提问
    private void Button6_Click(object sender, System.EventArgs e)
    {
        // Button6, Button7 and Button5 each redirect with the session value appended to the query
        // string as it stands.
        Response.Redirect("search.aspx?my_quest=" + Session["shyhao"].ToString());

    }
    //我的回答
    private void Button7_Click(object sender, System.EventArgs e)
    {
        Response.Redirect("search.aspx?my_answer=" + Session["shyhao"].ToString());
    }
    //我的收藏
    private void Button5_Click(object sender, System.EventArgs e)
    {
        Response.Redirect(
            "my_cang.aspx?hyhao=" + Session["shyhao"].ToString());
    }
    private void DataGrid4_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Replaces the editor content with a reply prefix followed by the selected row's serial.
        string str = DataGrid4.DataKeys[DataGrid4.SelectedIndex].ToString();
        tb_cont.Value = "回复" + str + "<br>";
    }
    private void DataGrid4_UpdateCommand(object source,
       System.Web.UI.WebControls.DataGridCommandEventArgs e)
    {
        //联系人
        int sda = int.Parse(DataGrid4.DataKeys[e.Item.ItemIndex].ToString().Trim());
        // The Update command shows the contact card of the clicked answer's member by filling
        // xiang.
        add_xiang(sda);

    }

    private void Button8_Click(object sender, System.EventArgs e)
    {
        //指定回答条数
        int zd = int.Parse(tb_num.Text);
        string qs = "";

            // Unlike Button3_Click, the content here is not passed through RemoveHTML. On each
            // pass qu_title calls q.rmd again for the generated answer name.
            qs = tb_cont.Value.Trim();
        
        ReplyContent = "<font size='2'>" + qs + "</font>";
        for (int i = 0; i < zd; i++)
        {
            qu_title(int.Parse(Request.QueryString["num"]));
        }
    }
    private void Button9_Click(object sender, System.EventArgs e)
    {
        //q
        SiteDatabase q = new SiteDatabase();
        // Passes the question number, the search box text and the wrapped editor content to
        // q.update_q, then redirects away from the page.
        q.update_q(int.Parse(Request.QueryString["num"]), tb_find_key.Text.Trim(), "<font size='2'>" + tb_cont.Value.Trim() + "</font>");
        Response.Redirect("../baike/");

    }

    private void Button10_Click(object sender, System.EventArgs e)
    {
        //a
        SiteDatabase q = new SiteDatabase();
        // The answer serial comes from tb_find_key, which DataGrid4_EditCommand fills; an empty or
        // non-numeric box throws FormatException.
        q.update_a(int.Parse(tb_find_key.Text), "<font size='2'>" + tb_cont.Value.Trim() + "</font>");
        Response.Redirect("../baike/");

    }

    private void Button11_Click(object sender, System.EventArgs e)
    {
        //ok
        SiteDatabase q = new SiteDatabase();
        // Passes the question number and the wrapped editor content to q.update_ok, then
        // redirects.
        q.update_ok(int.Parse(Request.QueryString["num"]), "<font size='2'>" + tb_cont.Value.Trim() + "</font>");
        Response.Redirect("../baike/");
    }

    private void Button12_Click(object sender, System.EventArgs e)
    {
        //参考
        SiteDatabase q = new SiteDatabase();
        string sh = Request.QueryString["num"].Trim();
        // Cuts num at its first "#", so "57#x" becomes "57". A "#" at index 0 is not cut, because
        // IndexOf must be above 0, and int.Parse then throws.
        if (sh.IndexOf("#") > 0)
            sh = sh.Substring(0, sh.IndexOf("#"));

        // The same reference text goes to both update_qt and update_at for that number.
        q.update_qt(int.Parse(sh), tb_cankao.Text.Trim());
        q.update_at(int.Parse(sh), tb_cankao.Text.Trim());
        Response.Redirect("../baike/");
    }
    /// <summary>
    /// Writes the static answer pages; create_answer ends by redirecting to the first of them.
    /// </summary>
    private void Button13_Click(object sender, System.EventArgs e)
    {
        //批量生成问题
        create_answer();
    }
    #endregion
}

}
