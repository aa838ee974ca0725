/*
 * Lets the account "seo" define a collection item and run it in two stages against remote pages.
 * The item holds a list address plus start and end markers for the link region, the title and the
 * body. The settings are saved through update_cj_item or edit_cj_item, and disp_xm loads them back
 * when a serial is given. The index stage fetches one list page or a numbered range, cuts the text
 * between the link markers, pulls href links out with a regular expression and stores them through
 * add_cj_web_list. The article stage reads those links back from cj_web_list, cuts title and body
 * out of each page by their markers, cleans them and stores articles whose title is not yet in
 * zixunxinxi through add_cj. Settings come from the form controls on every postback, so the index
 * stage must run before the article stage or the test, and cj_s must fill IndexCountMessage before
 * cj_num reads it.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace QaForum
{
	/// <summary>
	/// add_cj_item 的摘要说明。
	/// </summary>
	public class add_cj_item : System.Web.UI.Page
    {
        /// <summary>
        /// Hidden until disp_xm finds no row for the requested serial; it then shows the not-found
        /// message.
        /// </summary>
        protected System.Web.UI.WebControls.Label Label1;
        /// <summary>
        /// Item name; besides being saved, its text is inserted after every relative href= in the
        /// link region, so it works as the base address for relative links.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tb_itemname;
        protected System.Web.UI.WebControls.TextBox tb_webname;
        /// <summary>
        /// Filled by list_lm with every lm_name from lanmu; its selected text is saved as the
        /// item's category and passed to add_cj with each article.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList cb_xx_type;
        /// <summary>
        /// Directory text: stored with each collected link, and lowercased and stripped of slashes
        /// it prefixes each article file name.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tb_mulu;
        protected System.Web.UI.WebControls.DropDownList cb_web_type;
        /// <summary>
        /// List page address: used as is in single-page mode; in paged mode the page number and
        /// UrlSuffixBox are appended to it.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tb_list_web;
        /// <summary>
        /// Start marker of the region on the list page that holds the article links; it and
        /// tb_lostring must both be non-empty for index collection.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tb_lsstring;
        protected System.Web.UI.WebControls.TextBox tb_lostring;
        protected System.Web.UI.WebControls.Button Button1;
        /// <summary>
        /// Text that, when found in a collected link after its first character, cuts the link one
        /// character before it; only applied in single-page mode.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tb_listpagestr;
        protected System.Web.UI.WebControls.Button Button2;
        /// <summary>
        /// Title start and end markers, used by the article stage and the test to cut the title out
        /// of each fetched page.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tb_tsstring;
        protected System.Web.UI.WebControls.TextBox tb_tostring;
        /// <summary>
        /// Body start and end markers used by the article stage to cut the article text.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tb_csstring;
        protected System.Web.UI.WebControls.TextBox tb_costring;
        /// <summary>
        /// Loaded by disp_xm and saved with the item; the collection handlers on this page never
        /// read these four marker boxes.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tb_ksstring;
        protected System.Web.UI.WebControls.TextBox tb_kostring;
        protected System.Web.UI.WebControls.TextBox tb_descstring;
        protected System.Web.UI.WebControls.TextBox tb_descostring;
        /// <summary>
        /// Output log: collected links, extracted titles and "无" for skipped rows are appended
        /// here; it also feeds the hanzi test of Button5.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tb_list;
        protected System.Web.UI.WebControls.TextBox AccountBox;
        protected System.Web.UI.WebControls.ImageButton ImageButton1;
        /// <summary>
        /// Keyword appended to every title and content string that the article stage builds; set
        /// from the category name when the item loads or the category changes.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tb_find_key;
        protected System.Web.UI.WebControls.Button Button3;
        protected System.Web.UI.WebControls.Button Button4;
        protected System.Web.UI.WebControls.Button Button5;
        /// <summary>
        /// First and last page number and the address suffix for paged index collection; they are
        /// ignored when ck_one is checked.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tb_start;
        protected System.Web.UI.WebControls.TextBox tb_end;
        protected System.Web.UI.WebControls.TextBox UrlSuffixBox;
        protected System.Web.UI.WebControls.Button Button6;
        /// <summary>
        /// When checked, the index handlers fetch only tb_list_web itself and treat the page range
        /// as 0 to 0.
        /// </summary>
        protected System.Web.UI.WebControls.CheckBox ck_one;
        protected System.Web.UI.WebControls.Button Button7;
        /// <summary>
        /// Page encoding choice: the item text "Default" selects Encoding.Default for GetPage, any
        /// other item selects UTF-8.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList cb_zf_type;

        /// <summary>
        /// Set from the category drop-down in its change handler and used there as the lanmu query
        /// parameter.
        /// </summary>
        public string xx_type14 = "";//专题定义
        /// <summary>
        /// Built by cj_num for the alert after article collection.
        /// </summary>
        public string ArticleCountMessage = "0个";
        /// <summary>
        /// Built by cj_s; keeps the initial "0个" until cj_s runs in the current request, because
        /// page fields are rebuilt on every request.
        /// </summary>
        public string IndexCountMessage = "0个";
        public string ColumnFilter = "首页%";
		/// <summary>
		/// Runs on every request after OnInit has attached it to Load; it gates access and loads
		/// the form on the first visit.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
            // The session entries are read with ToString, so a missing "free" or "shyhao" entry
            // throws here instead of redirecting.
            if (Session["free"].ToString() == "1")
            {
                this.Response.Redirect("login.aspx");
            }
            else if (Session["free"].ToString() == "1")
            {
                this.Response.Redirect("login.aspx");
            }
            else
            {
                // Only the account "seo" may stay; Response.Redirect with one argument ends the
                // response, so nothing below runs for other accounts.
                if (Session["shyhao"].ToString() != "seo") this.Response.Redirect("login.aspx");

                // A serial in the query string means an existing item is being edited; item name
                // stays writable in that case.
                if (Request.QueryString["serial"] != null)
                {
                    this.tb_itemname.ReadOnly = false;
                }
                // Loading only on the first request matters: list_lm appends with Items.Add, so
                // running it again on a postback would duplicate every category.
                if (!Page.IsPostBack)
                {
                    // list_lm must run before disp_xm so the stored category can be selected among
                    // the listed items.
                    list_lm();
                    if (Request.QueryString["serial"] != null)
                    {
                        // int.Parse throws FormatException for a serial that is not a whole
                        // number.
                        disp_xm(int.Parse(Request.QueryString["serial"]));
                    }
                }
            }
		}

        #region 
        //列出全部栏目
        private void list_lm()
        {
            // Reads every row of lanmu, with no filter or order, and adds each trimmed lm_name as
            // a drop-down item whose text and value are the same.
            SiteDatabase ixberix = new SiteDatabase();
            System.Data.OleDb.OleDbConnection conn = new OleDbConnection(ixberix.sCon);
            string mysql = "select * from lanmu ";
            System.Data.OleDb.OleDbCommand comm = new OleDbCommand(mysql, conn);
            conn.Open();
            System.Data.OleDb.OleDbDataReader dr = comm.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    // Item text and value are equal, which lets disp_xm select a category by
                    // setting SelectedValue to the stored name.
                    this.cb_xx_type.Items.Add(dr["lm_name"].ToString().Trim());
                }
            }
            // The reader is closed before the connection; both are only closed when no exception
            // occurs on the way.
            dr.Close();
            conn.Close();
        }

        #endregion

        //列出选择的专题衍生的关键词或网址
        private void cb_xx_type_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Looks up the newly chosen category in lanmu and copies its lme_name into tb_mulu and
            // its lm_name into tb_find_key; only fires on a postback.
            SiteDatabase ixberix = new SiteDatabase();
            //如果不同专题定义则此处重定义专题type
            this.xx_type14 = this.cb_xx_type.SelectedItem.Text.Trim(); ;
            System.Data.OleDb.OleDbConnection conn = new OleDbConnection(ixberix.sCon);
            // OleDb binds parameters by position, so the single AddWithValue fills @lm_name.
            string mysql = "select lm_name,lme_name from lanmu where lm_name =@lm_name ";
            System.Data.OleDb.OleDbCommand comm = new OleDbCommand(mysql, conn);
            comm.Parameters.AddWithValue("@lm_name", this.xx_type14);
            conn.Open();
            System.Data.OleDb.OleDbDataReader dr = comm.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    // With several rows of the same name the loop overwrites the boxes each time,
                    // so the last row read wins.
                    this.tb_mulu.Text = dr["lme_name"].ToString().Trim();
                    this.tb_find_key.Text = dr["lm_name"].ToString().Trim();
                }
            }
            dr.Close();
            conn.Close();
        }

        #region 声明变量属性过程
        //显示出资料
        private void disp_xm(int sserial)
        {
            // Loads one cj_item row by serial into the form; the same column-to-control mapping
            // has to stay in step with the argument order used when saving.
            SiteDatabase ixberix = new SiteDatabase();
            System.Data.OleDb.OleDbConnection conn = new OleDbConnection(ixberix.sCon);
            string mysql = "select * from cj_item where serial =@serial ";
            System.Data.OleDb.OleDbCommand comm = new OleDbCommand(mysql, conn);
            conn.Open();
            // Adding the parameter after Open still works; it only has to be in place before
            // ExecuteReader.
            comm.Parameters.Add("@serial", System.Data.OleDb.OleDbType.Integer);
            comm.Parameters["@serial"].Value = sserial;
            System.Data.OleDb.OleDbDataReader dr = comm.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    this.tb_itemname.Text = dr["itemname"].ToString().Trim();
                    this.tb_webname.Text = dr["webname"].ToString().Trim();
                    // xx_type fills both the category drop-down and the keyword box, so an edited
                    // item starts with the category name as its keyword.
                    this.cb_xx_type.SelectedValue = dr["xx_type"].ToString().Trim();
                    this.tb_find_key.Text = dr["xx_type"].ToString().Trim();
                    this.cb_web_type.SelectedValue = dr["mb_type"].ToString().Trim();
                    this.tb_list_web.Text = dr["list_web"].ToString().Trim();
                    this.tb_lsstring.Text = dr["lsstring"].ToString().Trim();
                    this.tb_lostring.Text = dr["lostring"].ToString().Trim();
                    string sssss = dr["mulu"].ToString().Trim();
                    this.tb_mulu.Text = sssss;
                    this.tb_listpagestr.Text = dr["listpagestr"].ToString().Trim();
                    this.tb_tsstring.Text = dr["tsstring"].ToString().Trim();
                    this.tb_tostring.Text = dr["tostring"].ToString().Trim();
                    this.tb_csstring.Text = dr["csstring"].ToString().Trim();
                    this.tb_costring.Text = dr["costring"].ToString().Trim();
                    this.tb_ksstring.Text = dr["ksstring"].ToString().Trim();
                    // Reads the column as "koString"; the name lookup on the reader is
                    // case-insensitive when no exact match exists.
                    this.tb_kostring.Text = dr["koString"].ToString().Trim();
                    this.tb_descstring.Text = dr["descstring"].ToString().Trim();
                    this.tb_descostring.Text = dr["descostring"].ToString().Trim();
                    this.AccountBox.Text = dr["hyhao"].ToString().Trim();
                }
            }
            else
            {
                // Shown only when no row has the serial; the form then keeps its empty defaults.
                this.Label1.Visible = true;
                this.Label1.Text = "您的资料不存在,请重新输入你注册的准确帐号登录.";
            }

            // Closing the connection is the only cleanup here; the reader is not closed on its
            // own.
            conn.Close();
        }

        #endregion

        #region 图像按钮过程
        /// <summary>
        /// Saves the form as a collection item: a serial in the query string updates that row,
        /// otherwise edit_cj_item is called without a serial.
        /// </summary>
        private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // A length is never negative, so only names of 30 or more characters are rejected
            // here.
            if (this.tb_itemname.Text.Length < 0|| this.tb_itemname.Text.Length >= 30)
            {
                Response.Write("<script>alert(\"项目不能够超过60个汉字!\")</script>");
            }
            else if (this.tb_webname.Text.Length == 0)
            {
                Response.Write("<script>alert(\"请输入采集网址!\")</script>");
            }
            else
            {
                SiteDatabase ixberix = new SiteDatabase();


                    string fname = this.tb_itemname.Text.Trim();
                    // Besides a site address, the item name, list address, both link markers and
                    // the directory must be non-empty after trimming.
                    if (fname != "" && this.tb_list_web.Text.Trim() != "" && tb_lsstring.Text.Trim() != "" && tb_lostring.Text.Trim() != "" && tb_mulu.Text.Trim() != "")
                    {
                        //修改
                        {
                            if (Request.QueryString["serial"] != null)
                            {
                                // Arguments are positional, with the end link marker right after
                                // the category and fixed "", 0, "" and false filling some slots; a
                                // reorder would silently move values into other parameters.
                                ixberix.update_cj_item(Session["shyhao"].ToString(), this.cb_xx_type.SelectedItem.Text.Trim(), this.tb_lostring.Text.Trim(), this.tb_itemname.Text.Trim(), this.tb_webname.Text.Trim(), this.tb_list_web.Text.Trim(), this.tb_lsstring.Text.Trim(), this.tb_listpagestr.Text.Trim(), "", 0, "", this.tb_tsstring.Text.Trim(), System.DateTime.Now, this.tb_mulu.Text.Trim(), this.cb_web_type.SelectedItem.Text.Trim(), this.tb_tostring.Text.Trim(), this.tb_csstring.Text.Trim(), this.tb_costring.Text.Trim(), this.tb_ksstring.Text.Trim(), this.tb_kostring.Text.Trim(), this.tb_descstring.Text.Trim(), this.tb_descostring.Text.Trim(), false, int.Parse(Request.QueryString["serial"]));
                            }
                            else
                            {
                                // Same argument list as the update call, minus the trailing
                                // serial.
                                ixberix.edit_cj_item(Session["shyhao"].ToString(), this.cb_xx_type.SelectedItem.Text.Trim(), this.tb_lostring.Text.Trim(), this.tb_itemname.Text.Trim(), this.tb_webname.Text.Trim(), this.tb_list_web.Text.Trim(), this.tb_lsstring.Text.Trim(), this.tb_listpagestr.Text.Trim(), "", 0, "", this.tb_tsstring.Text.Trim(), System.DateTime.Now, this.tb_mulu.Text.Trim(), this.cb_web_type.SelectedItem.Text.Trim(), this.tb_tostring.Text.Trim(), this.tb_csstring.Text.Trim(), this.tb_costring.Text.Trim(), this.tb_ksstring.Text.Trim(), this.tb_kostring.Text.Trim(), this.tb_descstring.Text.Trim(), this.tb_descostring.Text.Trim(), false);

                            }

                            // The alert is written into the response before the page markup, so it
                            // shows when the reloaded page is parsed.
                            Response.Write("<script>alert(\"编辑/修改完毕!请执行刷新信息!!!\")</script>");
                        }
                    }
                    else
                    {
                        Response.Write("<script>alert(\"请按完整输入各项信息!\")</script>");
                        return;
                    }

            }
        }
        #endregion

        #region 指定处理程序
        /// <summary>
        /// InitializeComponent attaches all handlers, including Page_Load, before base.OnInit;
        /// attaching them later would miss events raised in this request.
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
            this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
            this.Button6.Click += new System.EventHandler(this.Button6_Click);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Button4.Click += new System.EventHandler(this.Button4_Click);
            this.Button7.Click += new System.EventHandler(this.Button7_Click);
            this.cb_xx_type.SelectedIndexChanged += new System.EventHandler(this.cb_xx_type_SelectedIndexChanged);
            this.Button5.Click += new System.EventHandler(this.Button5_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        #region 采集索引列表
        /// <summary>
        /// Index stage: clears the stored link list, fetches one list page or a numbered range,
        /// cuts the link region, extracts links and stores each accepted one with add_cj_web_list.
        /// </summary>
        private void Button1_Click(object sender, System.EventArgs e)
        {
            // Only the two link markers are required; title and body markers are not used by this
            // stage.
            if (this.tb_lsstring.Text.Trim() == "" || this.tb_lostring.Text.Trim() == "")
            {
                Response.Write("<script>alert(\"请设置好索引开始与结束标识.\")</script>");
                return;
            }
            // The link table is cleared before the page range is checked, so a rejected range
            // still leaves cj_web_list empty.
            SiteDatabase ixberix = new SiteDatabase();

            //索引分析
            string listpagestr = this.tb_listpagestr.Text.Trim();//list排除页面匹配

            //清空曾经采集过的列表
            ixberix.del_cj_web_list();

            //采集翻页索引
            int i = 0;
            // In single-page mode both bounds are 0; otherwise int.Parse throws on an empty or
            // non-numeric box.
            int start = this.ck_one.Checked ? 0 : int.Parse(this.tb_start.Text.Trim());
            int end = this.ck_one.Checked ? 0 : int.Parse(this.tb_end.Text.Trim());
            // Equal bounds are allowed and fetch exactly one numbered page, e.g. 3 to 3.
            if (start > end)
            {
                Response.Write("<script>alert(\"起始数字要小于结束数字.\")</script>");
                return;
            }
            string url = "";//采集网址
            if (this.ck_one.Checked == true)
            {
                // Single-page mode fetches the list address unchanged, without page number or
                // suffix.
                url = this.tb_list_web.Text.Trim();

                string lstring = this.tb_lsstring.Text;
                string rstring = this.tb_lostring.Text;

                string html = "";

                if (url.Trim().IndexOf("www") > 0)
                {
                    if (this.cb_zf_type.SelectedItem.Text == "Default")
                    {
                        html = ixberix.GetPage(url.Trim(), System.Text.Encoding.Default);
                    }
                    else
                    {
                        html = ixberix.GetPage(url.Trim(), System.Text.Encoding.UTF8);
                    }

                }
                else
                {
                    html = ixberix.gethtml(url.Trim());
                }

                // The markers are turned into single characters so the region can be found with
                // IndexOf; when a marker occurs more than once only its first occurrence bounds
                // the region.
                html = html.Replace(lstring, "Ф");
                html = html.Replace(rstring, "Э");

                string hstring = "\"";
                string xg = "href=";

                //some code for single instance.
                if (html.IndexOf("Ф") > 0 && html.IndexOf("Ф") < html.IndexOf("Э"))
                {
                    // The region is taken only if the start marker is after the first character
                    // and before the first end marker, which also rejects a missing end marker
                    // (IndexOf gives -1). With Ф at 10 and Э at 50 it takes 39 characters,
                    // positions 11 to 49, markers excluded.
                    html = html.Substring(html.IndexOf("Ф") + 1, html.IndexOf("Э") - html.IndexOf("Ф") - 1);

                    html = html.Replace(hstring, "");
                    if (html.IndexOf("http://") <= 0)
                    {
                        if (html.IndexOf(xg) > 0)
                        {
                            html = html.Replace(xg, xg.Trim() + this.tb_itemname.Text.Trim() + "/");
                        }
                    }

                    //采集网页文章网址列表
                    System.Collections.ArrayList htmllink = new System.Collections.ArrayList();
                    string Linkpattern = @"href=http://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?";
                    System.Text.RegularExpressions.Regex gs = new System.Text.RegularExpressions.Regex(Linkpattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    System.Text.RegularExpressions.MatchCollection matches = gs.Matches(html);
                    for (i = 0; i < matches.Count; i++)
                    {
                        bool matchfound = false;
                        string linkhref = matches[i].ToString();
                        linkhref = linkhref.Replace("href=", "");

                        if (listpagestr != "")
                        {
                            if (linkhref.IndexOf(listpagestr) > 0)
                            {
                                linkhref = linkhref.Substring(0, linkhref.IndexOf(listpagestr) - 1);
                            }
                        }

                        if (linkhref.IndexOf("title=") > 0)
                        {
                            linkhref = linkhref.Substring(0, linkhref.IndexOf("title=") - 1);
                        }
                        if (linkhref.IndexOf("target=") > 0)
                        {
                            linkhref = linkhref.Substring(0, linkhref.IndexOf("target=") - 1);
                        }
                        if (linkhref.IndexOf("class=") > 0)
                        {
                            linkhref = linkhref.Substring(0, linkhref.IndexOf("class=") - 1);
                        }
                        if (linkhref.IndexOf("</FONT>") > 0)
                        {
                            linkhref = linkhref.Substring(0, linkhref.IndexOf("</FONT>"));
                        }
                        linkhref = linkhref.Replace(" class=a06 target=_blank", "");
                        //重复网址 
                        foreach (string href in htmllink)
                        {
                            // Linear scan of the links already accepted from this region; an exact
                            // string match marks the link as repeated.
                            if (linkhref == href)
                            {
                                matchfound = true;
                                break;
                            }
                        }
                        // A link is kept only if it is new and contains "htm" after the first
                        // character, which also covers "html"; it is then stored with the
                        // directory and shown in tb_list.
                        if (!matchfound && (linkhref.IndexOf("html") > 0 || linkhref.IndexOf("htm") > 0))
                        {
                            htmllink.Add(linkhref);
                            //存入列表库
                            ixberix.add_cj_web_list("", "", "", "", this.tb_mulu.Text.Trim(), linkhref);

                            //显示截获的网址
                            this.tb_list.Text = this.tb_list.Text + linkhref + "\n";
                        }
                    }
                   

                }
            }
            else
            {

            i = start;
            for (; i <= end; i++)
            {
                url = this.tb_list_web.Text.Trim() + i.ToString().Trim() + this.UrlSuffixBox.Text.Trim();
                string lstring = this.tb_lsstring.Text;
                string rstring = this.tb_lostring.Text;

                    string html = "";
                    // Here the fetch choice depends on "bbs" after the first character (gethtml)
                    // instead of "www" as in single-page mode; every other address uses GetPage.
                    if (url.Trim().IndexOf("bbs") > 0)
                    {
                        //采集汉字编码为GB2312
                        html = ixberix.gethtml(url.Trim());
                    }
                    else
                    {


                        if (this.cb_zf_type.SelectedItem.Text == "Default")
                        {
                            html = ixberix.GetPage(url.Trim(), System.Text.Encoding.Default);
                        }
                        else
                        {

                            html = ixberix.GetPage(url.Trim(), System.Text.Encoding.UTF8);
                        }
                    }

                    html = html.Replace(lstring, "Ф");
                html = html.Replace(rstring, "Э");

                string hstring = "\"";
                string xg = "href=";

                // Pages without a valid marker region are skipped silently and the loop moves on
                // to the next number.
                if (html.IndexOf("Ф") > 0 && html.IndexOf("Ф") < html.IndexOf("Э"))
                {
                    html = html.Substring(html.IndexOf("Ф") + 1, html.IndexOf("Э") - html.IndexOf("Ф") - 1);

                    html = html.Replace(hstring, "");
                    if (html.IndexOf("http://") <= 0)
                    {
                        if (html.IndexOf(xg) > 0)
                        {
                            html = html.Replace(xg, xg.Trim() + this.tb_itemname.Text.Trim() + "/");
                        }
                    }

                    //采集网页文章网址列表
                    System.Collections.ArrayList htmllink = new System.Collections.ArrayList();
                    // The accepted-link list is recreated for every page, so a link that appears
                    // on two pages is stored twice; listpagestr and the class= cut are not applied
                    // in this mode.
                    string Linkpattern = @"href=http://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?";
                    System.Text.RegularExpressions.Regex gs = new System.Text.RegularExpressions.Regex(Linkpattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    System.Text.RegularExpressions.MatchCollection matches = gs.Matches(html);
                    // A separate counter j is needed because i holds the current page number of
                    // the outer loop.
                    for (int j = 0; j < matches.Count; j++)
                    {
                        bool matchfound = false;
                            string linkhref = matches[j].ToString();
                            linkhref = linkhref.Replace("href=", "");

                            if (linkhref.IndexOf("title=") > 0)
                        {
                            linkhref = linkhref.Substring(0, linkhref.IndexOf("title=") - 1);
                        }
                        if (linkhref.IndexOf("target=") > 0)
                        {
                            linkhref = linkhref.Substring(0, linkhref.IndexOf("target=") - 1);
                        }
                        if (linkhref.IndexOf("</FONT>") > 0)
                        {
                            linkhref = linkhref.Substring(0, linkhref.IndexOf("</FONT>"));
                        }
                        linkhref = linkhref.Replace(" class=a06 target=_blank", "");
                        //重复网址 
                        foreach (string href in htmllink)
                        {
                            if (linkhref == href)
                            {
                                matchfound = true;
                                break;
                            }
                        }
                        // Same acceptance rule as in single-page mode: new within this page and
                        // containing "htm" after the first character.
                        if (!matchfound && (linkhref.IndexOf("html") > 0 || linkhref.IndexOf("htm") > 0))
                        {
                            htmllink.Add(linkhref);
                            //存入列表库
                            ixberix.add_cj_web_list("", "", "", "", this.tb_mulu.Text.Trim(), linkhref);

                            //显示截获的网址
                            this.tb_list.Text = this.tb_list.Text + linkhref + "\n";
                        }
                    }
                }
            }
            }

            // cj_s recounts all rows in cj_web_list, so the alert reports the table total rather
            // than the links added in this run.
            cj_s();
            // The message is placed inside single quotes in the script, so text containing an
            // apostrophe would break the alert.
            Response.Write("<script>alert('" + this.IndexCountMessage + "')</script>");
        }

        #endregion

        #region 统计数据
        /// <summary>
        /// Counts rows in cj_web_list and stores the text in IndexCountMessage; the leading " / "
        /// lets cj_num append it after the article count.
        /// </summary>
        private void cj_s()
        {
            // 索引总数
            SiteDatabase ixberix = new SiteDatabase();
            System.Data.OleDb.OleDbConnection conn = new OleDbConnection(ixberix.sCon);
            // Count(serial) counts rows where serial is not null and always returns exactly one
            // row.
            string mysql = "SELECT Count(serial) AS d_num FROM cj_web_list ";
            System.Data.OleDb.OleDbCommand comm = new OleDbCommand(mysql, conn);
            conn.Open();
            System.Data.OleDb.OleDbDataReader dr = comm.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    // d_num goes through ToString and int.Parse before being placed into the
                    // message, e.g. 25 gives " / 采集索引文章数量为:25个.".
                    this.IndexCountMessage = " / 采集索引文章数量为:" + int.Parse(dr["d_num"].ToString().Trim()) + "个.";

                }
            }
            conn.Close();
        }

        //采集总数量
        private void cj_num()
        {
            // 采集总数
            SiteDatabase ixberix = new SiteDatabase();
            // Counts rows in cj and builds ArticleCountMessage from that count, the current
            // IndexCountMessage and a fixed hint.
            System.Data.OleDb.OleDbConnection conn = new OleDbConnection(ixberix.sCon);
            // cj is the table add_cj fills during article collection and Button7 prunes.
            string mysql = "SELECT Count(serial) AS d_num FROM cj ";
            System.Data.OleDb.OleDbCommand comm = new OleDbCommand(mysql, conn);
            conn.Open();
            System.Data.OleDb.OleDbDataReader dr = comm.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    // The hint about a zero article count is appended whatever the count is;
                    // IndexCountMessage must already have been set by cj_s in this request.
                    ArticleCountMessage = "采集文章数量为:" + int.Parse(dr["d_num"].ToString().Trim()) + "个." + this.IndexCountMessage + "索引量大于0,采集量=0,可能资料被上次完全采集了,网站还未更新.";

                }
            }
            else
            {
                // Used only when the count query returns no row.
                ArticleCountMessage = "采集文章数量为:0个." + this.IndexCountMessage;
            }
            conn.Close();
        }
        #endregion

        #region 文章采集
        /// <summary>
        /// Article stage: reads the stored links, fetches each page, cuts and cleans title and
        /// body, skips titles already in zixunxinxi and stores the rest through add_cj, then
        /// reports counts.
        /// </summary>
        private void Button2_Click(object sender, System.EventArgs e)
        {
            SiteDatabase ixberix = new SiteDatabase();
            //清空临时采集提示表
            ixberix.del_cj();
            // del_cj and re_cj both run before any page is fetched.
            ixberix.re_cj();

            //采集文章内容
            System.Data.OleDb.OleDbConnection conn = new OleDbConnection(ixberix.sCon);
            // Links are processed newest serial first, the reverse of the order the index stage
            // stored them.
            string mysql = "select url,serial from cj_web_list order by serial desc  ";

            System.Data.OleDb.OleDbCommand comm = new OleDbCommand(mysql, conn);
            conn.Open();
            System.Data.OleDb.OleDbDataReader dr = comm.ExecuteReader();
            if (dr.HasRows)
            {

                string url = "";
                string gethtml = "";
                string strInner = "";
                string title = "";
                string content = "";
                string filename = "";
                
                while (dr.Read())
                {
                    // The trimmed url column is the full address stored by the index stage.
                    url = dr["url"].ToString().Trim();
                    


                    if (url.IndexOf("ttp://") > 0)
                    {
                        // The fetch choice depends on the list address starting with "www" (index
                        // 0), not on the article address.
                        if (this.tb_list_web.Text.Trim().IndexOf("www") == 0)
                        {
                            //采集汉字编码为GB2312
                            gethtml = ixberix.gethtml(url);

                        }
                        else
                        {
                            // Otherwise the encoding chosen in cb_zf_type decides how GetPage
                            // decodes the article page.
                            if (this.cb_zf_type.SelectedItem.Text == "Default")
                            {
                                gethtml = ixberix.GetPage(url, System.Text.Encoding.Default);
                            }
                            else
                            {
                                gethtml = ixberix.GetPage(url, System.Text.Encoding.UTF8);
                            }
                        }

                        //文件名
                        filename = this.tb_mulu.Text.ToLower().Trim() + "-" + dr["serial"].ToString().Trim() + ".htm";
                        // Example: directory "News/" and serial 42 give "news/-42.htm", and
                        // removing slashes leaves "news-42.htm".
                        filename = filename.Replace("/", "");

                        // Title markers become Ф and Э in a copy of the page; gethtml keeps the
                        // original for the body step.
                        strInner = gethtml.Replace(this.tb_tsstring.Text, "Ф");

                        strInner = strInner.Replace(this.tb_tostring.Text, "Э");

                        // The title is cut only when Ф is after the first character and Э is more
                        // than two characters past it: Ф at 100 and Э at 103 give a two-character
                        // title, Э at 102 is refused and strInner keeps the whole page text.
                        if (strInner.IndexOf("Ф") > 0 && strInner.IndexOf("Ф") + 2 < strInner.IndexOf("Э"))
                        {

                            // The extracted title is logged to tb_list before any cleaning.
                            strInner = strInner.Substring(strInner.IndexOf("Ф") + 1, strInner.IndexOf("Э") - strInner.IndexOf("Ф") - 1);
                            this.tb_list.Text = this.tb_list.Text + strInner + "\n";
                        }

                        // The title, or the whole page when no title region was found, passes
                        // through hanzi before the phrase cleanup.
                        strInner = ixberix.hanzi(strInner);

                        // A fixed phrase is swapped for the marker あ and the title is cut at the
                        // first あ found after the first character.
                        strInner = strInner.Replace("新浪女性", "あ");

                        if (strInner.IndexOf("あ") > 0)
                        {
                            strInner = strInner.Substring(0, strInner.IndexOf("あ"));
                        }

                        // Further fixed phrases are removed or replaced, and a second phrase
                        // truncates the title in the same way as above.
                        strInner = strInner.Replace("专题性爱健康网", "あ");
                        strInner = strInner.Replace("健康门户", "");
                        strInner = strInner.Replace("夫唯", "seo");
                        strInner = strInner.Replace("十万个为什么", "");

                        if (strInner.IndexOf("あ") > 0)
                        {
                            strInner = strInner.Substring(0, strInner.IndexOf("あ"));
                        }



                        // Title and content both receive the cleaned title plus the keyword; the
                        // article body travels separately in gethtml.
                        title = strInner + this.tb_find_key.Text.Trim();
                        content = strInner + this.tb_find_key.Text.Trim();
                        //文章内容
                        gethtml = gethtml.Replace(this.tb_csstring.Text, "Ф");

                        // Body markers become Ф and Э in the original page text.
                        gethtml = gethtml.Replace(this.tb_costring.Text, "Э");

                        // A body marker at the very start of the page ends the whole run: reader
                        // and connection are closed and the remaining links, del_cj_null and the
                        // counts are skipped.
                        if (gethtml.IndexOf("Э") == 0)
                        {
                            Response.Write("<script>alert(\"无资料.\")</script>");
                            dr.Close();
                            conn.Close();
                            return;
                        }
                        if (gethtml.IndexOf("Ф") == 0)
                        {
                            Response.Write("<script>alert(\"无资料.\")</script>");
                            dr.Close();
                            conn.Close();
                            return;
                        }


                        // The body is cut only when Ф is after the first character and Э is more
                        // than ten characters past it: Ф at 200 and Э at 211 give ten characters,
                        // Э at 210 is refused.
                        if (gethtml.IndexOf("Ф") > 0 && (gethtml.IndexOf("Э") - gethtml.IndexOf("Ф") - 10) > 0)
                        {
                            // Markers are excluded from the cut body, just like in the title step.
                            gethtml = gethtml.Substring(gethtml.IndexOf("Ф") + 1, gethtml.IndexOf("Э") - gethtml.IndexOf("Ф") - 1);

                            //替换元素
                            if (this.tb_list_web.Text.Trim().IndexOf("www") == 0) { }//临时验证的所以不分析网页文章
                            else
                            {

                                // With a list address that does not start with "www", the body is
                                // stripped of HTML while some tags are kept, by swapping them for
                                // control characters around RemoveHTML.
                                gethtml = gethtml.Replace("#top", "");

                                gethtml = gethtml.Replace("<BR>", "\u0001");
                                gethtml = gethtml.Replace("<br />", "\u0001");
                                gethtml = gethtml.Replace("</p>", "\u0003");
                                gethtml = gethtml.Replace("</P>", "\u0012");
                                gethtml = gethtml.Replace("<CENTER>", "\u0013");
                                gethtml = gethtml.Replace("</CENTER>", "\u0014");
                                gethtml = gethtml.Replace("<p>", "\u0004");
                                gethtml = gethtml.Replace("<img", "\u0005");
                                gethtml = gethtml.Replace("<IMG", "\u0005");
                                // Every "src" in the body is swapped, including any in plain text,
                                // and restored afterwards.
                                gethtml = gethtml.Replace("src", "\u0007");



                                // RemoveHTML sees only the tags that were not swapped out above.
                                gethtml = ixberix.RemoveHTML(gethtml);



                                gethtml = gethtml.Replace("\u0001", "<BR>");
                                gethtml = gethtml.Replace("\u0001", "<br />");


                                gethtml = gethtml.Replace("\u0003", "</p>");
                                gethtml = gethtml.Replace("\u0012", "</P>");
                                gethtml = gethtml.Replace("\u0013", "<CENTER>");
                                gethtml = gethtml.Replace("\u0014", "</CENTER>");

                                gethtml = gethtml.Replace("\u0004", "<p>");
                                gethtml = gethtml.Replace("\u0005", "<img");
                                gethtml = gethtml.Replace("\u0007", "src");


                                // Trim only runs in the tag-stripping branch; the uncut or "www"
                                // body is not trimmed until later.
                                gethtml = gethtml.Trim();
                            }
                        }

                        // When no body region was cut, the text is still the whole page; cutting
                        // at the first end marker after position 0 keeps the page up to it.
                        if (gethtml.IndexOf("Э") > 0)
                        {
                            gethtml = gethtml.Substring(0, gethtml.IndexOf("Э"));
                        }
                        gethtml = gethtml.Replace("看了本文的网友", "あ");
                        // Any remaining marker characters are removed so they never reach the
                        // stored body.
                        gethtml = gethtml.Replace("Ф", "");
                        gethtml = gethtml.Replace("Э", "");


                        // A trailing phrase is used as a cut point: everything from its first
                        // occurrence onward is dropped.
                        if (gethtml.IndexOf("あ") > 0)
                        {
                            gethtml = gethtml.Substring(0, gethtml.IndexOf("あ"));
                        }

                        // The specific phrases that contain the generic word are removed first,
                        // because after the general replacement two lines below they would no
                        // longer match.
                        gethtml = gethtml.Replace("、", ".");
                        gethtml = gethtml.Replace("来源", "");
                        gethtml = gethtml.Replace("查看原帖", "");
                        gethtml = gethtml.Replace("点击这里查看全部内容", "");
                        gethtml = gethtml.Replace("健康网社区", "");
                        gethtml = gethtml.Replace("健康门户", "");
                        gethtml = gethtml.Replace("健康", "性福");
                        // The body is cut three characters before the first occurrence of this
                        // phrase, and only when that occurrence is past index 3: あ at 120 keeps
                        // the first 117 characters.
                        gethtml = gethtml.Replace("编辑", "あ");
                        if (gethtml.IndexOf("あ") - 3 > 0)
                        {

                            gethtml = gethtml.Substring(0, gethtml.IndexOf("あ") - 3);
                        }

                        // A <br> is inserted after each full-width full stop, exclamation mark and
                        // colon so each sentence starts a new line.
                        gethtml = gethtml.Replace("。", "。<br>");
                        gethtml = gethtml.Replace("！", "！<br>");
                        gethtml = gethtml.Replace("：", "：<br>");
                        // One fixed host name in the body is swapped for another.
                        gethtml = gethtml.Replace("51fashion.com.cn", "portal.example");
                        // A full stop is always appended; the next step turns a trailing "<"
                        // followed by it into just the full stop.
                        gethtml = gethtml.Trim() + "。";

                        gethtml = gethtml.Replace("<。", "。");

                        //查重
                        OleDbConnection conn1 = new OleDbConnection(ixberix.sCon);
                        // Duplicate check by the cleaned title alone, without the keyword, against
                        // the published table on a second connection opened per link.
                        string mysql1 = "SELECT xx_title AS d_num FROM zixunxinxi where xx_title = @xx_title ";
                        OleDbCommand comm1 = new OleDbCommand(mysql1, conn1);
                        comm1.Parameters.AddWithValue("@xx_title", strInner);
                        conn1.Open();
                        OleDbDataReader dr1 = comm1.ExecuteReader();
                        // Only a title with no existing row in zixunxinxi is stored; duplicates
                        // are dropped without a log entry.
                        if (!dr1.HasRows)
                        {
                            //单一出现一次，没有重复的资料
                            //写入临时库，提示用户已经采集文章数量
                            ixberix.add_cj(Session["shyhao"].ToString(), strInner, this.cb_xx_type.SelectedItem.Text.Trim(), strInner, gethtml, this.tb_find_key.Text.Trim(), filename, "", "", 0, title, content, DateTime.Now, this.tb_mulu.Text.Trim(), this.cb_web_type.SelectedItem.Text.Trim());

                        }
                        // The second connection is closed for every link, inserted or not.
                        conn1.Close();
                    }
                    else
                    {
                        // Non-http rows only get a "无" line in the log.
                        this.tb_list.Text += "无\n";
                    }
                }
            }
            // Reader and connection are closed before del_cj_null and the count queries, which
            // open their own connections.
            dr.Close();

            conn.Close();
            //清空空记录
            ixberix.del_cj_null("");
            // cj_s must run before cj_num because cj_num copies IndexCountMessage into the article
            // message.
            cj_s();
            cj_num();
            // The combined message is placed in single quotes inside the script, like the index
            // alert.
            Response.Write("<script>alert('" + this.ArticleCountMessage + "')</script>");
        }


        #endregion

        #region 测试索引
        /// <summary>
        /// Test run: clears the temporary article data and, for the newest ten stored links,
        /// fetches each page and logs only the extracted title, storing nothing.
        /// </summary>
        private void Button3_Click(object sender, System.EventArgs e)
        {
            // All six markers must be filled in, although only the title markers are applied in
            // this test.
            if (this.tb_lsstring.Text.Trim() == "" || this.tb_lostring.Text.Trim() == "" || this.tb_tsstring.Text.Trim() == "" || this.tb_tostring.Text.Trim() == "" || this.tb_csstring.Text.Trim() == "" || this.tb_costring.Text.Trim() == "")
            {
                Response.Write("<script>alert(\"请设置好所有采集参数的开始与结束标识.\")</script>");
                return;
            }

            SiteDatabase ixberix = new SiteDatabase();
            // del_cj runs before the test, as in the article stage.
            ixberix.del_cj();
            System.Data.OleDb.OleDbConnection conn = new OleDbConnection(ixberix.sCon);
            // "top 10" with descending serial picks the ten most recently stored links.
            string mysql = "select top 10 url from cj_web_list order by serial desc  ";

            System.Data.OleDb.OleDbCommand comm = new OleDbCommand(mysql, conn);
            conn.Open();
            System.Data.OleDb.OleDbDataReader dr = comm.ExecuteReader();
            if (dr.HasRows)
            {

                string url = "";
                string gethtml = "";
                string strInner = "";
                string filename = "";
                while (dr.Read())
                {
                    url = dr["url"].ToString().Trim();


                    if (url.IndexOf("ttp://") > 0)
                    {
                        // Unlike the article stage, the fetch choice here tests the list address
                        // for "bbs" after the first character.
                        if (this.tb_list_web.Text.Trim().IndexOf("bbs") > 0)
                        {


                            //采集汉字编码为GB2312
                            gethtml = ixberix.gethtml(url);

                        }
                        else
                        {
                            if (this.cb_zf_type.SelectedItem.Text == "Default")
                            {
                                gethtml = ixberix.GetPage(url, System.Text.Encoding.Default);

                            }
                            else
                            {

                                gethtml = ixberix.GetPage(url, System.Text.Encoding.UTF8);

                            }
                        }

                        filename = this.tb_mulu.Text.ToLower().Trim() + url.Substring(url.IndexOf(".") - 5, 5) + ".htm";


                        strInner = gethtml.Replace(this.tb_tsstring.Text, "Ф");

                        strInner = strInner.Replace(this.tb_tostring.Text, "Э");

                        // Same title rule as the article stage: at least two characters between
                        // the markers, with the start marker after the first character.
                        if (strInner.IndexOf("Ф") > 0 && strInner.IndexOf("Ф") + 2 < strInner.IndexOf("Э"))
                        {

                            strInner = strInner.Substring(strInner.IndexOf("Ф") + 1, strInner.IndexOf("Э") - strInner.IndexOf("Ф") - 1);
                            this.tb_list.Text = this.tb_list.Text + strInner + "\n";
                        }


                    }
                    else
                    {
                        this.tb_list.Text += "无\n";
                    }
                }
            }
            dr.Close();

            conn.Close();
            // Success is judged by tb_list being non-empty; the box is not cleared first, so text
            // already in it from earlier runs also counts as success.
            if (this.tb_list.Text.Trim() == "")
            {
                Response.Write("<script>alert(\"测试完成,抓取失败,请重新抓取.\")</script>");
            }
            else
            {
                Response.Write("<script>alert(\"测试完成,抓取成功前10条.\")</script>");
            }

        }
        #endregion

        #region 返回过程
        /// <summary>
        /// Returns to the item list page without saving the form.
        /// </summary>
        private void Button4_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("cj_list.aspx");
        }
        #endregion

        #region 测试按钮过程
        /// <summary>
        /// Runs hanzi on the trimmed log text and replaces the log with the result, so its effect
        /// can be checked by hand.
        /// </summary>
        private void Button5_Click(object sender, System.EventArgs e)
        {
            SiteDatabase ixberix = new SiteDatabase();
            string str = this.tb_list.Text.Trim();

            this.tb_list.Text = ixberix.hanzi(str);
        }

        #endregion

        #region 采集阅读文章索引列表
        /// <summary>
        /// Index stage variant: same fetching and link extraction as Button1, but the count alert
        /// or a failure alert is written for each list page processed.
        /// </summary>
        private void Button6_Click(object sender, System.EventArgs e)
        {
            // Only the two link markers are required here as well.
            if (this.tb_lsstring.Text.Trim() == "" || this.tb_lostring.Text.Trim() == "")
            {
                Response.Write("<script>alert(\"请设置好索引开始与结束标识.\")</script>");
                return;
            }
            // The link table is cleared before the range check, so an invalid range still empties
            // cj_web_list.
            SiteDatabase ixberix = new SiteDatabase();

            //索引分析
            string listpagestr = this.tb_listpagestr.Text.Trim();//list排除页面匹配

            //清空曾经采集过的列表
            ixberix.del_cj_web_list();

            //采集索引
            int i = 0;
            // In single-page mode the bounds are 0; otherwise int.Parse throws on an empty or
            // non-numeric box.
            int start = this.ck_one.Checked ? 0 : int.Parse(this.tb_start.Text.Trim());
            int end = this.ck_one.Checked ? 0 : int.Parse(this.tb_end.Text.Trim());
            if (start > end)
            {
                Response.Write("<script>alert(\"起始数字要小于结束数字.\")</script>");
                return;
            }
            string url = "";//采集网址
            // Single-page mode fetches the list address as is.
            if (this.ck_one.Checked == true)
            {
                url = this.tb_list_web.Text.Trim();

                string lstring = this.tb_lsstring.Text;
                string rstring = this.tb_lostring.Text;
                string html = "";
                    // Single-page mode uses GetPage only when "www" appears after the first
                    // character, otherwise gethtml.
                    if (url.Trim().IndexOf("www") > 0)
                    {
                        if (this.cb_zf_type.SelectedItem.Text == "Default")
                        {
                            html = ixberix.GetPage(url.Trim(), System.Text.Encoding.Default);
                        }
                        else
                        {
                            html = ixberix.GetPage(url.Trim(), System.Text.Encoding.UTF8);
                        }
                    }
                    else
                    {
                        //采集汉字编码为GB2312
                        html = ixberix.gethtml(url.Trim());
                    }

                    // Only the first occurrence of each link marker bounds the region.
                    html = html.Replace(lstring, "Ф");
                html = html.Replace(rstring, "Э");

                string hstring = "\"";
                string xg = "href=";

                //some code for single instance.
                if (html.IndexOf("Ф") > 0 && html.IndexOf("Ф") < html.IndexOf("Э"))
                {
                    // Markers are excluded from the region; with Ф at 10 and Э at 50, positions 11
                    // to 49 are taken.
                    html = html.Substring(html.IndexOf("Ф") + 1, html.IndexOf("Э") - html.IndexOf("Ф") - 1);

                    // Removing quotes and prefixing relative links with the item name prepares the
                    // text for the absolute-link pattern below.
                    html = html.Replace(hstring, "");
                    if (html.IndexOf("http://") <= 0)
                    {
                        if (html.IndexOf(xg) > 0)
                        {
                            html = html.Replace(xg, xg.Trim() + this.tb_itemname.Text.Trim() + "/");
                        }
                    }


                    //采集网页文章网址列表
                    System.Collections.ArrayList htmllink = new System.Collections.ArrayList();
                    // Same link pattern as in Button1, so the same attribute trimming follows.
                    string Linkpattern = @"href=http://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?";
                    System.Text.RegularExpressions.Regex gs = new System.Text.RegularExpressions.Regex(Linkpattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    System.Text.RegularExpressions.MatchCollection matches = gs.Matches(html);
                    for (i = 0; i < matches.Count; i++)
                    {
                        bool matchfound = false;

                            string linkhref = matches[i].ToString();
                            linkhref = linkhref.Replace("href=", "");
                            // The listpagestr cut keeps the text up to one character before its
                            // match, as in Button1.
                            if (listpagestr != "")
                            {
                                if (linkhref.IndexOf(listpagestr) > 0)
                                {
                                    linkhref = linkhref.Substring(0, linkhref.IndexOf(listpagestr) - 1);
                                }
                            }
                            if (linkhref.IndexOf("title=") > 0)
                            {
                                linkhref = linkhref.Substring(0, linkhref.IndexOf("title=") - 1);
                            }
                            if (linkhref.IndexOf("target=") > 0)
                            {
                                linkhref = linkhref.Substring(0, linkhref.IndexOf("target=") - 1);
                            }
                            if (linkhref.IndexOf("</FONT>") > 0)
                            {
                                linkhref = linkhref.Substring(0, linkhref.IndexOf("</FONT>"));
                            }
                            linkhref = linkhref.Replace(" class=a06 target=_blank", "");
                            //重复网址 
                            foreach (string href in htmllink)
                            {
                                if (linkhref == href)
                                {
                                    matchfound = true;
                                    break;
                                }
                            }
                            if (linkhref.IndexOf("html") > 0 || linkhref.IndexOf("htm") > 0)
                            {
                                //存入列表库
                                ixberix.add_cj_web_list("", "", "", "", this.tb_mulu.Text.Trim(), linkhref);

                                //显示截获的网址
                                this.tb_list.Text = this.tb_list.Text + linkhref + "\n";
                            }
                        
                    }
                    // Count and alert come after the whole region is processed, and only when the
                    // region was found.
                    cj_s();
                    Response.Write("<script>alert('" + this.IndexCountMessage + "')</script>");
                }
                else
                {
                    // Written when the start marker is missing, sits at position 0, or does not
                    // come before the end marker.
                    Response.Write("<script>alert(\"抓取索引列表失败,请重新抓取.\")</script>");
                }
            }
            else
            {
                // Each page number from start to end is fetched in turn, with the page number
                // placed between the list address and the suffix.
                i = start;
                for (; i <= end; i++)
                {
                    url = this.tb_list_web.Text.Trim() + i.ToString().Trim() + this.UrlSuffixBox.Text.Trim();
                    string lstring = this.tb_lsstring.Text;
                    string rstring = this.tb_lostring.Text;

                        string html = "";
                        // Paged mode chooses gethtml for addresses with "bbs" after the first
                        // character, otherwise GetPage with the chosen encoding.
                        if (url.Trim().IndexOf("bbs") > 0)
                        {
                            //采集汉字编码为GB2312
                            html = ixberix.gethtml(url.Trim());
                        }
                        else
                        {
                            if (this.cb_zf_type.SelectedItem.Text == "Default")
                            {
                                html = ixberix.GetPage(url.Trim(), System.Text.Encoding.Default);
                            }
                            else
                            {
                                html = ixberix.GetPage(url.Trim(), System.Text.Encoding.UTF8);
                            }
                        }

                        html = html.Replace(lstring, "Ф");
                    html = html.Replace(rstring, "Э");

                    string hstring = "\"";
                    string xg = "href=";

                    // Each page is judged on its own; a page without a valid region gets the
                    // failure alert and the loop continues.
                    if (html.IndexOf("Ф") > 0 && html.IndexOf("Ф") < html.IndexOf("Э"))
                    {
                        // The region cut here follows the same start and end rules as in
                        // single-page mode.
                        html = html.Substring(html.IndexOf("Ф") + 1, html.IndexOf("Э") - html.IndexOf("Ф") - 1);

                        html = html.Replace(hstring, "");
                        if (html.IndexOf("http://") <= 0)
                        {
                            if (html.IndexOf(xg) > 0)
                            {
                                html = html.Replace(xg, xg.Trim() + this.tb_itemname.Text.Trim() + "/");
                            }
                        }


                        //采集网页文章网址列表
                        System.Collections.ArrayList htmllink = new System.Collections.ArrayList();
                        string Linkpattern = @"href=http://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?";
                        System.Text.RegularExpressions.Regex gs = new System.Text.RegularExpressions.Regex(Linkpattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        System.Text.RegularExpressions.MatchCollection matches = gs.Matches(html);
                        // j keeps the page counter i intact for the outer loop.
                        for (int j = 0; j < matches.Count; j++)
                        {
                            bool matchfound = false;


                                string linkhref = matches[j].ToString();
                                linkhref = linkhref.Replace("href=", "");
                                if (linkhref.IndexOf("title=") > 0)
                                {
                                    linkhref = linkhref.Substring(0, linkhref.IndexOf("title=") - 1);
                                }
                                if (linkhref.IndexOf("target=") > 0)
                                {
                                    linkhref = linkhref.Substring(0, linkhref.IndexOf("target=") - 1);
                                }
                                if (linkhref.IndexOf("</FONT>") > 0)
                                {
                                    linkhref = linkhref.Substring(0, linkhref.IndexOf("</FONT>"));
                                }
                                linkhref = linkhref.Replace(" class=a06 target=_blank", "");
                                //重复网址 
                                foreach (string href in htmllink)
                                {
                                    if (linkhref == href)
                                    {
                                        matchfound = true;
                                        break;
                                    }
                                }


                                // Links are stored when they contain "htm" after the first
                                // character; listpagestr is not applied in this mode.
                                if (linkhref.IndexOf("html") > 0 || linkhref.IndexOf("htm") > 0)
                                {
                                    //存入列表库
                                    ixberix.add_cj_web_list("", "", "", "", this.tb_mulu.Text.Trim(), linkhref);

                                    //显示截获的网址
                                    this.tb_list.Text = this.tb_list.Text + linkhref + "\n";
                                }
                        }
                        // The count and its alert are written once per successful page, so a range
                        // of pages produces several alerts, each with the running table total.
                        cj_s();
                        Response.Write("<script>alert('" + this.IndexCountMessage + "')</script>");
                    }
                    else
                    {
                        Response.Write("<script>alert(\"抓取索引列表失败,请重新抓取.\")</script>");
                    }
                }
            }
        }
        #endregion

        #region 删除无用数据
        /// <summary>
        /// Scans every collected article, newest first, and deletes through del_cj1 those whose
        /// stored content still holds page header markup.
        /// </summary>
        private void Button7_Click(object sender, System.EventArgs e)
        {
            SiteDatabase ixberix = new SiteDatabase();
            System.Data.OleDb.OleDbConnection conn = new OleDbConnection(ixberix.sCon);
            // Only content and serial are read; each deletion goes by serial while this reader is
            // still open.
            string mysql = "select xx_cont,serial from cj order by serial desc  ";
            System.Data.OleDb.OleDbCommand comm = new OleDbCommand(mysql, conn);
            conn.Open();
            string str = "";
            System.Data.OleDb.OleDbDataReader dr = comm.ExecuteReader();
            if (dr.HasRows)
            {

                while (dr.Read())
                {
                    str = dr["xx_cont"].ToString().Trim();
                    // "<head>" or "meta name" after the first character marks the content as a
                    // whole page rather than a cut article body.
                    if (str.IndexOf("<head>") > 0 || str.IndexOf("meta name") > 0)
                    {
                        // The serial goes through ToString and int.Parse before being passed to
                        // del_cj1.
                        ixberix.del_cj1(int.Parse(dr["serial"].ToString().Trim()));
                    }
                }
            }
            dr.Close();

            conn.Close();
            // The completion alert is written whether or not any row was deleted.
            Response.Write("<script>alert(\"删除错误资料完成.\")</script>");
        }
        #endregion

        
        
    }
}
