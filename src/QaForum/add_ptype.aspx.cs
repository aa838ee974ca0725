/*
 * An admin page that saves a product category record with an uploaded picture and rebuilds the
 * site's static HTML pages and RSS feed from template files. Page_Load checks the login session,
 * works out the output folder and page file name from the form, and on a first request with a
 * "serial" query value fills the form from that record. ImageButton1_Click saves the picture and
 * inserts or updates the record through SiteDatabase. Button1_Click runs refresh_product,
 * refresh_index and refresh_rss in that order; each loads template text into StringBuilders and
 * replaces $-placeholders with database and form values. Fields such as SiteDomain, PicPrefix,
 * PhoneText, QqText and CategoryTitle carry values from one step to the next, so the call order
 * matters. Button2_Click cleans the editor text and adds keyword links to it.
 */
namespace QaForum
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;
	using System.IO;

	/// <summary>
	///		add_ptype 的摘要说明。
	/// </summary>
	public class add_ptype : System.Web.UI.Page
	{
		/// <summary>
		/// Chinese category name. Also used in breadcrumbs, titles and the "$p2_type" value
		/// "name:subname" on the detail page.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tb_p_type;
	    /// <summary>
	    /// Set in Page_Load to FileNameWithExt on every request. ImageButton1_Click stores it as
	    /// the record's page name, so the saved record names the page that Button1_Click writes for
	    /// the same form values.
	    /// </summary>
	    public string CurrentFileName="";
        public string CurrentFilePath="";
        /// <summary>
        /// Name of the detail page written into the category folder. It is FileNameText plus
        /// ".htm", or a time-based name when that box is empty.
        /// </summary>
        public string FileNameWithExt="";
        /// <summary>
        /// Starts as the relative category folder, for example "../shoes/". refresh_product first
        /// derives its index path from it, then replaces it with the physical folder path, and
        /// later reuses it as a link path while building home-page lists.
        /// </summary>
        public string xx_dir="";
        /// <summary>
        /// Hotline text, "热线电话:" plus the public1 contactus value. It is set while the public1 row
        /// is read and then copied into every product row of the listing tables.
        /// </summary>
        public string PhoneText="";
        public string SiteDomain="";
        /// <summary>
        /// Title of the last xx_index row read in list mode. refresh_index also uses it as the text
        /// of the closing link on each listing page, so it holds whatever refresh_product last left
        /// in it.
        /// </summary>
        public string CategoryTitle="";
        public string MenuLinkPrefix="";
        /// <summary>
        /// Menu HTML: a home link followed by one list item per lanmu row. It is built by
        /// refresh_product and by c_menu.
        /// </summary>
        public string smenu="";
        public string ProductIndexPath="";
        public string OtherLinkPrefix="";
        public string xx_type14="";
        /// <summary>
        /// Virtual path of the site home page; refresh_product sets it to "../index.htm" and later
        /// writes the filled home template there.
        /// </summary>
        public string xh_index=""; 
        public string new_cont="";
        public string new_xml="";
        public string htm_file="";
        /// <summary>
        /// QQ number from the kefu row of type "qq". It is kept in this field because the product
        /// listing cells built later append it after PhoneText.
        /// </summary>
        public string QqText="";




		
		protected System.Web.UI.WebControls.TextBox tb_p_etype;
		protected System.Web.UI.WebControls.TextBox tb_p_type2;
		protected System.Web.UI.WebControls.TextBox tb_p_etype2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_p2_cont;
		protected System.Web.UI.WebControls.TextBox tb_pic_file;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.HtmlControls.HtmlInputFile upfile;
		protected System.Web.UI.WebControls.TextBox tb_keyword;
		protected System.Web.UI.WebControls.TextBox tb_description;
		/// <summary>
		/// Its selected text is stored with the record as the web type in both the insert and the
		/// update call.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList cb_web_type;
		/// <summary>
		/// Rich-text editor holding the main content. Its Value is stored with the record, written
		/// into the detail page as "$c", and cleaned by Button2_Click.
		/// </summary>
		protected FredCK.FCKeditorV2.FCKeditor tb_xx_cont;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.TextBox FileNameText;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.Button Button1;
        /// <summary>
        /// Chooses how the three home-page blocks are built. The code compares its text with "文章样式"
        /// (one excerpt with a detail link), "目录样式" (a dated title list) and "产品样式" (a product
        /// picture grid).
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList cb_index_type; 
        /// <summary>
        /// Its text is parsed as an integer. The values 4, 8 and 12 choose the TOP count of the
        /// product picture grids on the home page.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList cb_product_type; 
        protected System.Web.UI.WebControls.DropDownList cb_ptype;
        /// <summary>
        /// Number of products per listing page. Page_Load parses its text into PageSize on every
        /// request.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList PerPageList;
        /// <summary>
        /// Number of page-number links shown in each listing page's pager. It is parsed into
        /// PageLinkCount in Page_Load and again for each page in refresh_index.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList PageLinkCountList;
        /// <summary>
        /// Row count of p_type_tmp and the matching page count, both filled in by a_num_product.
        /// </summary>
        public int TotalProducts=0;
        public int TotalPages=0;
        /// <summary>
        /// Products per listing page and the pager width. Both come from the two dropdowns, so they
        /// are set before any click handler runs.
        /// </summary>
        public int PageSize=0;
        public int PageLinkCount=0;
        /// <summary>
        /// RSS channel XML built by crss. It starts empty on each request because the page object
        /// is created per request.
        /// </summary>
        public string RssItems="";
        public string LeftCss="";
        public string IndexCss="";
        public string ProductCss="";
        /// <summary>
        /// Scratch link path ("/folder/page.htm") that each list loop overwrites for the row it is
        /// rendering.
        /// </summary>
        public string ItemUrl="";
        /// <summary>
        /// Skin folder prefix, taken from the mb index_css value with "i.css" removed. For example
        /// "skins/red/i.css" becomes "skins/red/", which then prefixes ad1.jpg to ad4.jpg and
        /// more.gif.
        /// </summary>
        public string PicPrefix="";
        protected System.Web.UI.WebControls.Button Button2;
		
		/// <summary>
		/// Runs on every request before any click handler. The values it sets (xx_dir,
		/// FileNameWithExt, PicPrefix, PageSize, PageLinkCount) are what the handlers later read.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
             if(Session["shyhao"]==null||Session["shyhao"].ToString()!="seo")
              {
              // Any request whose session does not hold "shyhao" equal to "seo" is sent to
              // login.aspx; Response.Redirect ends the response, so nothing below runs for it.
              Response.Redirect("login.aspx");
              }


             // Built from the English category box, for example "shoes" becomes "../shoes/".
             // Because this runs before the click handlers, they see the value currently posted in
             // the form.
             xx_dir="../"+tb_p_etype.Text.Trim()+"/";
             // An empty name box yields a name taken from the clock. At 14:05:09 the page is named
             // "140509.htm", so a save and a later rebuild in a different second produce different
             // names unless the box is filled.
             if(FileNameText.Text.Trim()=="")
             {
               FileNameWithExt=System.DateTime.Now.ToString("HHmmss").Trim()+".htm";
             }
             else
             {
                FileNameWithExt=FileNameText.Text.Trim()+".htm";
             }
             CurrentFileName=FileNameWithExt;
             // The record is loaded only on the first GET. On postbacks the values the user
             // edited, kept in view state, are not overwritten.
             if(!this.Page.IsPostBack)
 	         {
               if(Request.QueryString["serial"]!=null)
               {
                 // The "serial" query value picks the record to edit. The same value later makes
                 // ImageButton1_Click update that record instead of inserting a new one.
                 disp_p(Int32.Parse(Request.QueryString["serial"]));

               }





              }
              // Runs on every request so that PicPrefix is ready for any handler that needs it.
              pic_path();
             // Both dropdown texts must be integers, or Int32.Parse throws before any handler
             // runs.
             PageSize=Int32.Parse(PerPageList.SelectedItem.Text.Trim());
             PageLinkCount=Int32.Parse(PageLinkCountList.SelectedItem.Text.Trim());

		}

        /// <summary>
        /// Reads every mb row marked in use and sets IndexCss and PicPrefix from it. When several
        /// rows match, the last one read wins.
        /// </summary>
        private void pic_path()
        {
            SiteDatabase q1=new SiteDatabase();
            OleDbConnection cn1 = new OleDbConnection(q1.sCon);
            string sql1=" select * from mb  where if_use = true ";
            OleDbCommand cm1 = new OleDbCommand(sql1, cn1);
             cn1.Open(); 
            OleDbDataReader dr1=cm1.ExecuteReader();
             if(dr1.HasRows)
             {
               while(dr1.Read())
               {
               IndexCss =dr1["index_css"].ToString().Trim();
               PicPrefix =IndexCss.Replace("i.css","");
               }
             }
             dr1.Close();
             cn1.Close();

        }

        /// <summary>
        /// Copies one p_type row into the form controls. When no row has that serial, the label is
        /// shown instead and the controls keep their current values.
        /// </summary>
        private void disp_p(int sserial)
        {
            SiteDatabase q1=new SiteDatabase();
            OleDbConnection cn1 = new OleDbConnection(q1.sCon);
            // The serial goes in as an OleDb parameter. OleDb binds parameters by position, so the
            // one added parameter fills the single placeholder.
            string sql1="select * from p_type where serial =@serial ";
            OleDbCommand cm1 = new OleDbCommand(sql1, cn1);
             cn1.Open(); 
            cm1.Parameters.Add("@serial",OleDbType.Integer);
            cm1.Parameters["@serial"].Value=sserial;
            OleDbDataReader dr1=cm1.ExecuteReader();
             if(dr1.HasRows)
             {
               while(dr1.Read())
               {
               tb_p_type.Text=dr1["p_type"].ToString().Trim();
               tb_p_etype.Text=dr1["p_etype"].ToString().Trim();
               tb_p_type2.Text=dr1["p_type2"].ToString().Trim();
               tb_p_etype2.Text=dr1["p_etype2"].ToString().Trim();
               tb_p2_cont.Text=dr1["p2_cont"].ToString().Trim();
               // Selects the dropdown entry whose value equals the stored ptype text.
               cb_ptype.SelectedValue=dr1["ptype"].ToString().Trim();
               tb_keyword.Text=dr1["keyword"].ToString().Trim();
               tb_description.Text=dr1["description"].ToString().Trim();
               tb_xx_cont.Value=dr1["xx_cont"].ToString().Trim();
               tb_find_key.Text=dr1["find_key"].ToString().Trim();
               // The stored page name includes ".htm". It is removed here, for example "a1.htm"
               // becomes "a1", because Page_Load adds the extension back when it builds
               // FileNameWithExt.
               string sowebs1=dr1["xx_website"].ToString().Trim();
               sowebs1=sowebs1.Replace(".htm","");
               FileNameText.Text=sowebs1;
               }
             }
             else
             {
               // Shown only when the query returned no rows for the requested serial.
               Label1.Visible=true;
               Label1.Text="您的资料不存在,请重新输入你注册的准确帐号登录."; 
             }
             cn1.Close();
        }
       
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Hooks up the click and load handlers before base.OnInit, so they are in place before the
		/// Load event fires.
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Saves the picture and the record. It does not rebuild any pages; Button1_Click does
		/// that.
		/// </summary>
		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
            SiteDatabase q1=new SiteDatabase();
            string sp_type=tb_p_type.Text.Trim();
            string sp_etype=tb_p_etype.Text.Trim();
            string sp_type2=tb_p_type2.Text.Trim();
            string sp_etype2=tb_p_etype2.Text.Trim();




            // Requires all four type boxes to be filled, and both the English type and the file
            // name to pass IsPathSegment. An empty file name passes that check ("" has no invalid
            // characters), and then Page_Load's time-based name is used.
            if(tb_p_type.Text.Trim().Length<=0||tb_p_etype.Text.Trim().Length<=0||tb_p_type2.Text.Trim().Length<=0||tb_p_etype2.Text.Trim().Length<=0||!IsPathSegment(tb_p_etype.Text.Trim())||!IsPathSegment(FileNameText.Text.Trim()))
            {
                Response.Write("<script>alert(\"请输入相关内容!\")</script>");
            }
            else
            {


           // Takes the first posted file in the request, which on this form is the upfile input.
           HttpFileCollection hfc = HttpContext.Current.Request.Files;
           HttpPostedFile uploadfile = hfc[0] ;

           // Path.GetFileName keeps only the last part of the client-supplied name, for example
           // "C:\pics\cat.jpg" becomes "cat.jpg". The file is saved into the site's image folder
           // under that name.
           string savepath=HttpContext.Current.Request.MapPath("../image/")+Path.GetFileName(uploadfile.FileName) ; 
           tb_pic_file.Text="../image/"+Path.GetFileName(uploadfile.FileName);
           // The text box always starts with "../image/", so it is never empty here. The real test
           // is IsImageFileName; with no file chosen the name is empty and that check fails.
           if(tb_pic_file.Text.Trim()==""||!IsImageFileName(uploadfile.FileName))
           {
            Response.Write("<script>alert(\"请按要求选择准确的图片文件!\")</script>");
           }
           else
           {
 		      // The picture is saved before the database call, so a failing insert or update still
 		      // leaves the file on disk.
 		      uploadfile.SaveAs(savepath);
              // With a serial in the query string the existing record is updated; without one a
              // new record is added. Both calls store the picture as "/image/name", the current
              // page name, a fixed "image/pjpeg" type and the current time.
              if(Request.QueryString["serial"]!=null)
              {
                 q1.update_ptype_all(tb_p_type.Text.Trim(),tb_p_etype.Text.Trim(),tb_p_type2.Text.Trim(),tb_p_etype2.Text.Trim(),tb_p2_cont.Text.Trim(),"/image/"+Path.GetFileName(uploadfile.FileName),CurrentFileName,tb_xx_cont.Value.Trim(),tb_find_key.Text.Trim(),"image/pjpeg",0,tb_keyword.Text.Trim(),tb_description.Text.Trim(),System.DateTime.Now,cb_web_type.SelectedItem.Text.Trim(),cb_ptype.SelectedItem.Text.Trim(),Int32.Parse(Request.QueryString["serial"]));
              }
              else
              {
               q1.add_ptype(tb_p_type.Text.Trim(),tb_p_etype.Text.Trim(),tb_p_type2.Text.Trim(),tb_p_etype2.Text.Trim(),tb_p2_cont.Text.Trim(),"/image/"+Path.GetFileName(uploadfile.FileName),CurrentFileName,tb_xx_cont.Value.Trim(),tb_find_key.Text.Trim(),"image/pjpeg",0,tb_keyword.Text.Trim(),tb_description.Text.Trim(),System.DateTime.Now,cb_web_type.SelectedItem.Text.Trim(),cb_ptype.SelectedItem.Text.Trim());
              }          
            }
            }

		}

        /// <summary>
        /// Rebuilds three pages from three templates: the product detail page (c), the site home
        /// page (c1) and the category index (c2). It fills each template's placeholders from the
        /// form and many tables, then writes them out. It also sets SiteDomain, PhoneText, QqText,
        /// CategoryTitle and PicPrefix, which the later steps reuse.
        /// </summary>
        private void refresh_product()
        {
            SiteDatabase q1=new SiteDatabase();
            // Computed from xx_dir while xx_dir is still relative, for example
            // "../shoes/index.htm". This must happen before the next lines turn xx_dir into a
            // physical path.
            string p_index=xx_dir.Trim()+"index.htm";
            string p_htm="";
            
            xh_index="../index.htm";
            // The physical category folder is created if it does not exist. If that fails, the
            // error text is written and the response is ended.
            xx_dir=HttpContext.Current.Server.MapPath(xx_dir);
	         try
	         {       // Determine whether the directory exists.
		        if(!System.IO.Directory.Exists(xx_dir))
		        {
		            System.IO.Directory.CreateDirectory(xx_dir);
		        }
	         }
	         catch(Exception e)
	         {
		        HttpContext.Current.Response.Write("无权限创建目录.");
                HttpContext.Current.Response.Write(e.Message);
		        HttpContext.Current.Response.End();
                return;
	         }
            

            // c receives the detail template (mb_pleiye), c1 the home template (mb_index) and c2
            // the category template (mb_product). The three file writes at the end of the method
            // use them in that pairing.
            System.Text.StringBuilder c=new System.Text.StringBuilder();
	        System.Text.StringBuilder c1=new System.Text.StringBuilder();
	        System.Text.StringBuilder c2=new System.Text.StringBuilder();
	        System.Text.Encoding UTF8=System.Text.Encoding.GetEncoding("utf-8");
            OleDbConnection cn1 = new OleDbConnection(q1.sCon);
            string sql1="select * from mb  where if_use = true ";
            OleDbCommand cm1 = new OleDbCommand(sql1, cn1);
             cn1.Open(); 
             OleDbDataReader dr1=cm1.ExecuteReader();
             string p_file="";
             string p_file1="";
             string p_file2="";

             if(dr1.HasRows)
             {
               // Each in-use mb row overwrites the template paths and stylesheet names, so the
               // last row read decides them.
               while(dr1.Read())
               {
                p_file=HttpContext.Current.Server.MapPath(dr1["mb_index"].ToString().Trim());
               p_file2=HttpContext.Current.Server.MapPath(dr1["mb_product"].ToString().Trim());
               LeftCss=dr1["leiye_css"].ToString().Trim();
               IndexCss =dr1["index_css"].ToString().Trim();
               PicPrefix =IndexCss.Replace("i.css","");
               ProductCss =dr1["product_css"].ToString().Trim();
               p_file1=HttpContext.Current.Server.MapPath(dr1["mb_pleiye"].ToString().Trim());
               }
             }
             dr1.Close();
             cn1.Close();
	        System.IO.StreamReader sr1=null;
	        System.IO.StreamWriter sw=null;
	        System.IO.StreamReader sr=null;
	        System.IO.StreamWriter sw2=null;

	        System.IO.StreamReader sr2=null;
	        System.IO.StreamWriter sw3=null;





	        try
	        {
		       // Each template is read line by line and every line is rejoined with "\r\n", so the
		       // output uses CRLF line ends whatever the template file used.
		       sr1=new System.IO.StreamReader(p_file1,UTF8);
		       string line1;
		       while((line1=sr1.ReadLine())!=null)
		       {
			       c.Append(line1 + "\r\n");
		       }
		       sr1.Close();
		
				
 	        }
	        catch(Exception e)
	        {
		        HttpContext.Current.Response.Write(e.Message);
 		        HttpContext.Current.Response.End();
		        sr1.Close();
 	        }

	        try
	        {
		       sr=new System.IO.StreamReader(p_file,UTF8);
		       string line;
		       while((line=sr.ReadLine())!=null)
		       {
			       c1.Append(line + "\r\n");
		       }
		       sr.Close();
		
				
 	        }
	        catch(Exception e)
	        {
		        HttpContext.Current.Response.Write(e.Message);
 		        HttpContext.Current.Response.End();
		        sr.Close();
 	        }

	        try
	        {
		       sr2=new System.IO.StreamReader(p_file2,UTF8);
		       string line2;
		       while((line2=sr2.ReadLine())!=null)
		       {
			       c2.Append(line2 + "\r\n");
		       }
		       sr2.Close();
		
				
 	        }
	        catch(Exception e)
	        {
		        HttpContext.Current.Response.Write(e.Message);
 		        HttpContext.Current.Response.End();
		        sr2.Close();
 	        }

             // The liuliang code from the last in-use row replaces "$tj" in the detail and home
             // templates only; the category template is not given it here.
             OleDbConnection cn1lr = new OleDbConnection(q1.sCon);
             string sql1lr="select * from liuliang  where if_use = true ";
             OleDbCommand cm1lr = new OleDbCommand(sql1lr, cn1lr);
              cn1lr.Open(); 
              OleDbDataReader dr1lr=cm1lr.ExecuteReader();
              string liul="";
              if(dr1lr.HasRows)
              {
                while(dr1lr.Read())
                {
                 liul=dr1lr["liuliang_code"].ToString().Trim();
                }
               }
                 dr1lr.Close();
                 cn1lr.Close();
                // StringBuilder.Replace changes every occurrence, so one call fills all copies of
                // a placeholder in a template.
                c1.Replace("$tj",liul);
                c.Replace("$tj",liul);
             // The home page sits at the site root and uses the prefix as it is, while pages one
             // folder down need "../". With PicPrefix "skins/red/", the home page gets
             // "skins/red/ad1.jpg|..." and the other two get "../skins/red/ad1.jpg|...".
             string p21pic=PicPrefix+"ad1.jpg|"+PicPrefix+"ad2.jpg|"+PicPrefix+"ad3.jpg|"+PicPrefix+"ad4.jpg";
            string pr21pic="../"+PicPrefix+"ad1.jpg|../"+PicPrefix+"ad2.jpg|../"+PicPrefix+"ad3.jpg|../"+PicPrefix+"ad4.jpg";
            c1.Replace("$2pic",p21pic);
            c.Replace("$2pic",pr21pic);
            c2.Replace("$2pic",pr21pic);
            // Each template gets its own stylesheet: the index css for the home page, the leiye
            // css for the detail page and the product css for the category page.
            c1.Replace("$1ss",IndexCss);
            c.Replace("$1ss",LeftCss);
            c2.Replace("$1ss",ProductCss);
            // The menu always starts with the home link. If lanmu has no rows, only that item
            // remains and the fallback product paths are set instead.
            smenu="<LI><A href=../>首页</A></LI>\r\n";
            OleDbConnection cn1a = new OleDbConnection(q1.sCon);
            string sql1a="select lm_name,lme_name from lanmu ";
            OleDbCommand cm1a = new OleDbCommand(sql1a, cn1a);
            cn1a.Open(); 
            OleDbDataReader dr1a=cm1a.ExecuteReader();
             if(dr1a.HasRows)
             {
               while(dr1a.Read())
               {
               string lm_name=dr1a["lm_name"].ToString().Trim();
               MenuLinkPrefix="../"+dr1a["lme_name"].ToString().Trim()+"/";
               smenu=smenu +"<LI><A href="+MenuLinkPrefix +">"+lm_name+"</A></LI>\r\n";
               }
             }
             else
             {
               ProductIndexPath="../product/index.htm";
               MenuLinkPrefix="../product/";
             }
             cn1a.Close();
             // The same menu HTML goes into all three templates.
             c.Replace("$menu",smenu);
             c1.Replace("$menu",smenu);
             c2.Replace("$menu",smenu);
             // Fills the detail page's placeholders from the form. "$p" is replaced much later,
             // after these longer names ("$pic", "$p_type", "$p2_type", "$p2_cont", "$p_etype2"),
             // so that it does not cut into them first.
             c.Replace("$tt",tb_p_type2.Text.Trim());
             c.Replace("$pic",tb_pic_file.Text.Trim());
             c.Replace("$p_type",tb_p_type.Text.Trim());
             c.Replace("$p2_type",tb_p_type.Text.Trim()+":"+tb_p_type2.Text.Trim());
             c.Replace("$p_etype2",tb_p_etype2.Text.Trim());
             c.Replace("$p2_cont",tb_p2_cont.Text.Trim());
             // The search keyword becomes a link to "./", the category index in the same folder as
             // the detail page.
             c.Replace("$find_key","<a href=./ title="+tb_find_key.Text.Trim()+">"+tb_find_key.Text.Trim()+"</a>");
             string p_htm0="../"+tb_p_etype.Text.Trim()+"/";
             string xx_cont=tb_xx_cont.Value.Trim();
             // Paragraph tags from the editor are turned into line breaks, so "<p>a</p><p>b</p>"
             // becomes "<br>a<br><br>b<br>".
             xx_cont=xx_cont.Replace("</p>","<br>");
             xx_cont=xx_cont.Replace("<p>","<br>");
             // The content is followed by a navigation link back to the category folder, labelled
             // with the search keyword.
             c.Replace("$c",xx_cont+"<br>导航页:<A href="+p_htm0+">"+tb_find_key.Text.Trim()+"</A>");
             c.Replace("$ik",tb_p_type.Text.Trim()+"|"+tb_p_type2.Text.Trim());
             c.Replace("$key",tb_keyword.Text.Trim());
             c.Replace("$d",tb_description.Text.Trim());
             // Breadcrumb: the category name, then the subcategory name linked to "../folder/".
             c.Replace("$mulu",tb_p_type.Text.Trim()+"&nbsp;-&nbsp;<A href="+p_htm0+">"+tb_p_type2.Text.Trim()+"</A>");

             // Contact and site details from public1 go into all three templates. Only the detail
             // page gets "$fukuang" and "$other". On the home page "$key", "$ik" and "$d" come
             // from the site keyword and description rather than the form.
             OleDbConnection cn1d = new OleDbConnection(q1.sCon);
             string sql1d="select  * from public1";
             OleDbCommand cm1d = new OleDbCommand(sql1d, cn1d);
             cn1d.Open(); 
             OleDbDataReader dr1d=cm1d.ExecuteReader();
             if(dr1d.HasRows)
             {
               while(dr1d.Read())
               {
                string tjj=dr1d["keyword"].ToString().Trim();
                string myy=dr1d["yuming"].ToString().Trim();
                SiteDomain=myy;
                // Two links labelled with the site keyword: one to the domain root and one to
                // sitemap-1.htm on the same domain.
                string ry1="<A href=http://"+SiteDomain+" title="+tjj+">"+tjj+"</A>&nbsp;|&nbsp;<A href=http://"+SiteDomain+"/sitemap-1.htm title="+tjj+">"+tjj+"</A>";
                string rlxfs=dr1d["email"].ToString().Trim();
                rlxfs="邮箱:<a href=mailto:"+rlxfs+">"+rlxfs+"</a>";
                PhoneText="热线电话:"+dr1d["contactus"].ToString().Trim();
                c.Replace("$tel",PhoneText);
                c.Replace("$rt",ry1);
                c.Replace("$fax","Fax:"+dr1d["fax"].ToString().Trim());
                c.Replace("$mobile","手机:"+dr1d["mobile"].ToString().Trim());
                c.Replace("$lx_man","联系人:"+dr1d["lx_man"].ToString().Trim());
                c.Replace("$email",rlxfs);
                c.Replace("$add","地址:"+dr1d["address"].ToString().Trim());
                c.Replace("$gonggao",dr1d["gonggao"].ToString().Trim());
                c.Replace("$fukuang",dr1d["fukuang"].ToString().Trim());
                c.Replace("$other",dr1d["other"].ToString().Trim());
                c1.Replace("$tel",PhoneText);
                c1.Replace("$fax","Fax:"+dr1d["fax"].ToString().Trim());
                c1.Replace("$mobile","手机:"+dr1d["mobile"].ToString().Trim());
                c1.Replace("$lx_man","联系人:"+dr1d["lx_man"].ToString().Trim());
                c1.Replace("$email",rlxfs);
                c1.Replace("$add","地址:"+dr1d["address"].ToString().Trim());
                c1.Replace("$gonggao",dr1d["gonggao"].ToString().Trim());
                c1.Replace("$rt",ry1);
                c2.Replace("$tel",PhoneText);
                c2.Replace("$fax","Fax:"+dr1d["fax"].ToString().Trim());
                c2.Replace("$mobile","手机:"+dr1d["mobile"].ToString().Trim());
                c2.Replace("$lx_man","联系人:"+dr1d["lx_man"].ToString().Trim());
                c2.Replace("$email",rlxfs);
                c2.Replace("$add","地址:"+dr1d["address"].ToString().Trim());
                c2.Replace("$gonggao",dr1d["gonggao"].ToString().Trim());
                c2.Replace("$rt",ry1);
                // On the category page "$ik" is the site keyword, while "$key" and "$d" are filled
                // below from the matching lanmu row.
                c2.Replace("$ik",tjj);
                c1.Replace("$key",tjj);
                c1.Replace("$ik",tjj);
                c1.Replace("$d",dr1d["description"].ToString().Trim());
               }
             }
              dr1d.Close();
              cn1d.Close();
             OleDbConnection cn1h = new OleDbConnection(q1.sCon);
             // Looks up the menu entry whose English name equals this category. Its keyword and
             // description fill the category page, and the form's keyword and description are used
             // only when no entry matches.
             string sql1h="select lm_name,lme_name,keyword,description from lanmu where lme_name=@lme_name ";
             OleDbCommand cm1h = new OleDbCommand(sql1h, cn1h);
             cm1h.Parameters.Add("@lme_name",OleDbType.VarWChar);
             cm1h.Parameters["@lme_name"].Value=tb_p_etype.Text.Trim();
             cn1h.Open(); 
             OleDbDataReader dr1h=cm1h.ExecuteReader();
             if(dr1h.HasRows)
             {
               while(dr1h.Read())
               {
                string idtj=dr1h["keyword"].ToString().Trim();
                string iddes=dr1h["description"].ToString().Trim();
                string idurl="/"+dr1h["lme_name"].ToString().Trim()+"/";
                string idname=dr1h["lm_name"].ToString().Trim();
               c2.Replace("$key",idtj);
               c2.Replace("$d",iddes);
               // The breadcrumb points to absolute URLs, so SiteDomain must already hold the value
               // read from public1 just above.
               c2.Replace("$mulu","<A href=http://"+SiteDomain+">首页</A>&nbsp;-&nbsp;<A href=http://"+SiteDomain+"/"+tb_p_etype.Text.Trim()+"/>"+tb_p_type2.Text.Trim()+"</A>");
               }
             }
             else
             {
               c2.Replace("$key",tb_keyword.Text.Trim());
               c2.Replace("$d",tb_description.Text.Trim());
               c2.Replace("$mulu","<A href=http://"+SiteDomain+">首页</A>&nbsp;-&nbsp;<A href=http://"+SiteDomain+"/"+tb_p_etype.Text.Trim()+"/>"+tb_p_type2.Text.Trim()+"</A>");
             }
              dr1h.Close();
              cn1h.Close();
             // The QQ contact row is fetched by the fixed type "qq". Its number is stored in
             // QqText, which the listing tables later append after PhoneText.
             string id1pic="qq";
             OleDbConnection cn1k = new OleDbConnection(q1.sCon);
             string sql1k="select  kf_type,kf_qq,kf_name from kefu where kf_type = '"+id1pic+"' ";
             OleDbCommand cm1k = new OleDbCommand(sql1k, cn1k);
             cn1k.Open(); 
             OleDbDataReader dr1k=cm1k.ExecuteReader();
             if(dr1k.HasRows)
             {
               while(dr1k.Read())
               {
                QqText=dr1k["kf_qq"].ToString().Trim();
                c.Replace("$qq","QQ:"+QqText);
                c1.Replace("$qq","QQ:"+QqText);
                c2.Replace("$qq","QQ:"+QqText);
               }
             }
             dr1k.Close();
             cn1k.Close();
             // The mail_list row of type "feedburner" supplies the code that replaces "$jmail" in
             // all three templates.
             string id1pic1="feedburner";
             OleDbConnection cn1k1 = new OleDbConnection(q1.sCon);
             string sql1k1="select  mail_type,mail_code,mail_name from mail_list where mail_type = '"+id1pic1+"' ";
             OleDbCommand cm1k1 = new OleDbCommand(sql1k1, cn1k1);
             cn1k1.Open(); 
             OleDbDataReader dr1k1=cm1k1.ExecuteReader();
             if(dr1k1.HasRows)
             {
               while(dr1k1.Read())
               {
                c1.Replace("$jmail",dr1k1["mail_code"].ToString().Trim());
                c.Replace("$jmail",dr1k1["mail_code"].ToString().Trim());
                c2.Replace("$jmail",dr1k1["mail_code"].ToString().Trim());
               }
             }
             dr1k1.Close();
             cn1k1.Close();
             // RSS badge linking to rss.xml at the domain root, which refresh_rss later writes.
             string ryss="<a href='http://"+SiteDomain+"/rss.xml'><img src='http://"+SiteDomain+"/image/xml.gif' border='0'></a>";
             c.Replace("$rss",ryss);
             c1.Replace("$rss",ryss);
             c2.Replace("$rss",ryss);
             // Friend links are joined with " | ", and every entry, including the last, is
             // followed by a separator.
             string link="";
             OleDbConnection cn1e = new OleDbConnection(q1.sCon);
             string sql1e="select  * from link";
             OleDbCommand cm1e = new OleDbCommand(sql1e, cn1e);
             cn1e.Open(); 
             OleDbDataReader dr1e=cm1e.ExecuteReader();
             if(dr1e.HasRows)
             {
               while(dr1e.Read())
               {
                string link_url=dr1e["link_url"].ToString().Trim();
                string link_name=dr1e["link_name"].ToString().Trim();
                link=link+"<A href="+link_url+">"+link_name+"</A> | ";
               }
             }
             dr1e.Close();
             cn1e.Close();
             c.Replace("$link",link);
             c1.Replace("$link",link);
             c2.Replace("$link",link);
             // Lists every category from pb_type_view and, inside it, that category's
             // subcategories from ps_type_view. The result goes into "$p" on all three pages.
             string xx_mulu="";
             OleDbConnection cn1c = new OleDbConnection(q1.sCon);
             string sql1c="select  * from pb_type_view order by p_type,p_etype asc ";
             OleDbCommand cm1c = new OleDbCommand(sql1c, cn1c);
             cn1c.Open(); 
             OleDbDataReader dr1c=cm1c.ExecuteReader();
             if(dr1c.HasRows)
             {
               while(dr1c.Read())
               {
                 string p_type=dr1c["p_type"].ToString().Trim();
                 string p_etype=dr1c["p_etype"].ToString().Trim();
                 // Four copies of the same folder link joined by "|", matching the four ad
                 // pictures in "$2pic". Replace changes every occurrence on the first loop pass,
                 // so the first category in this order supplies the value and later passes find
                 // nothing left to replace.
                 string p1url=p_etype+"/|"+p_etype+"/|"+p_etype+"/|"+p_etype+"/";
                 string p11url="../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/";
                 c1.Replace("$2link",p1url);
                 c.Replace("$2link",p11url);
                 c2.Replace("$2link",p11url);
                 // Per-category counter. The first subcategory row also emits the category heading
                 // block; later rows emit only their own item block.
                 int tm=1;
                 OleDbConnection cn1k2 = new OleDbConnection(q1.sCon);
                 string sql1k2="select  * from ps_type_view where p_etype = @p_etype ";
                 OleDbCommand cm1k2 = new OleDbCommand(sql1k2, cn1k2);
                 cm1k2.Parameters.Add("@p_etype",OleDbType.VarWChar);
                 cm1k2.Parameters["@p_etype"].Value=p_etype;
                 cn1k2.Open(); 
                 OleDbDataReader dr1k2=cm1k2.ExecuteReader();
                 if(dr1k2.HasRows)
                 {
                   while(dr1k2.Read())
                   {
                    string p2_type=dr1k2["p_type2"].ToString().Trim();
                    string p2_cont=dr1k2["p2_cont"].ToString().Trim();
                    string pic_path=dr1k2["pic_path"].ToString().Trim();
                    p_htm="/"+dr1k2["p_etype"].ToString().Trim()+"/";
                    string p_htm2=p_htm+dr1k2["xx_website"].ToString().Trim();
                    if(tm<=1)
                    {
                    xx_mulu=xx_mulu+"<DIV class=p>"+"\r\n"+" <DIV class=bb1></DIV>\r\n<DIV class=p2><A href=http://"+SiteDomain+p_htm+">"+p_type+"</A>\r\n</DIV></DIV>\r\n<DIV class=c></div>\r\n<DIV class=c>\r\n<DIV class=pp><A href=http://"+SiteDomain+p_htm2+"><IMG src=http://"+SiteDomain+pic_path+" width=70 height=80 border =0></a></DIV>\r\n<DIV class=s1>\r\n<A href=http://"+SiteDomain+p_htm2+">"+p2_type+"</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+p2_cont+"</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
                    }
                    else
                    {
                    xx_mulu=xx_mulu+"<DIV class=c>\r\n<DIV class=pp><A href=http://"+SiteDomain+p_htm2+"><IMG src=http://"+SiteDomain+pic_path+" width=70 height=80 border =0></a> </DIV>\r\n<DIV class=s1>\r\n<A href=http://"+SiteDomain+p_htm2+">"+p2_type+"</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+p2_cont+"</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
                    }
                       tm=tm+1;
                    }
                    }
                   dr1k2.Close();
                    cn1k2.Close();
               }
             }
             dr1c.Close();
             cn1c.Close();
             // Replaced only after every longer "$p..." placeholder has been filled, so no other
             // placeholder is cut short.
             c.Replace("$p",xx_mulu);
             c1.Replace("$p",xx_mulu);
             c2.Replace("$p",xx_mulu);
             // Builds the product table for the category page from every p_type row, newest first.
             // Each product gives four cells: picture and link, model, summary, and ordering
             // contacts.
             string xx_mulu3="";
           
           OleDbConnection cn1x = new OleDbConnection(q1.sCon);
           string ssw="";
            ssw="select  p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype,p2_cont,p_etype2 from p_type order by fabu_date desc ";
           string sql1x=ssw;
             OleDbCommand cm1x = new OleDbCommand(sql1x, cn1x);
             cn1x.Open(); 
             OleDbDataReader dr1x=cm1x.ExecuteReader();
             if(dr1x.HasRows)
             {
               while(dr1x.Read())
               {
                  string p_etype=dr1x["p_etype"].ToString().Trim();
                  p_htm="/"+p_etype+"/";
                  ItemUrl=p_htm+dr1x["xx_website"].ToString().Trim();
                 string p2_type=dr1x["p_type2"].ToString().Trim();
                 string p_type=dr1x["p_type"].ToString().Trim()+"-"+p2_type;
                 string fdate=dr1x["fabu_date"].ToString().Trim();
                 string p2_cont1=dr1x["p2_cont"].ToString().Trim();
                 int lt11=p2_cont1.Length;
                 // Summaries are cut to 170 characters: a 200-character text keeps its first 170,
                 // while one of 169 or fewer stays whole.
                 if(lt11>=170)
                 {
                  p2_cont1=p2_cont1.Substring(0,170);
                 }
                 string p_etype2=dr1x["p_etype2"].ToString().Trim();
                 string pic_path=dr1x["pic_path"].ToString().Trim();
                 // fabu_date must parse as a DateTime, or DateTime.Parse throws and the rebuild
                 // stops.
                 System.DateTime fs6=System.DateTime.Parse(fdate);
                 fdate=fs6.ToString("MM-dd");
                 xx_mulu3=xx_mulu3+"<LI style='WIDTH: 24%; HEIGHT: 220px'>\r\n<A href='http://"+SiteDomain+ItemUrl+"' >\r\n<IMG alt='"+p_type+"' src='"+pic_path+"' onload=imgadapter(this,75,82)></A>\r\n  <BR><SPAN style='LINE-HEIGHT: 30px'>详细:<A title="+p_type+" href='http://"+SiteDomain+ItemUrl+"' >"+p2_type+"</A></SPAN></LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 220px'>"+p_etype2+"</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 220px; text-align:left; text-indent:0px'>"+p2_cont1+"</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 220px'>"+PhoneText+""+QqText+"<br><a href=#1>更多订购方式</A></LI>\r\n<br>";
                  }
               }
               // A header row of four cells is put in front of the product rows, and the whole
               // table is wrapped in a newpro-ul list.
               xx_mulu3="<UL class=newpro-ul><LI style='WIDTH: 24%; HEIGHT: 20px'>产品与服务</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 20px'>型号版本</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 20px'>简介</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 20px'>马上订购</LI>\r\n"+xx_mulu3+"</UL>";
               
               OleDbConnection cn1w = new OleDbConnection(q1.sCon);
             string sql1w="select Count(p_type) as num from p_type ";
             OleDbCommand cm1w = new OleDbCommand(sql1w, cn1w);
             cn1w.Open(); 
             OleDbDataReader dr1w=cm1w.ExecuteReader();
             if(dr1w.HasRows)
             {
               while(dr1w.Read())
               {
               int y34=Int32.Parse(dr1w["num"].ToString().Trim());
               if(y34<=8)
               {
                string p_htm01="../"+tb_p_etype.Text.Trim()+"/";
                string xx_cont1=tb_xx_cont.Value.Trim();
                xx_cont1=xx_cont1.Replace("</p>","<br>");
                xx_cont1=xx_cont1.Replace("<p>","<br>");
                xx_cont1="<DIV class=jj>"+xx_cont1+"</div>";
                xx_cont1="<br><div align=center>最新产品信息:"+tb_p_type2.Text.Trim()+"</div>"+xx_cont1+"导航页:<A href="+p_htm01+">"+tb_find_key.Text.Trim()+"</A>";
               }
               }
             }
               dr1x.Close();
               cn1x.Close(); 
             // The category page's "$c" gets the product table, while the detail page's "$c" was
             // already filled with the editor content.
             c2.Replace("$c",xx_mulu3);

             // The xx_index rows of type "首页二" supply a title and a text block for all three
             // pages; paragraph tags become line breaks.
             string id3b="首页二";
             OleDbConnection cn3 = new OleDbConnection(q1.sCon);
             string sql3="select  xx_title,xx_cont,find_key from xx_index where xx_type = '"+id3b+"' ";
             OleDbCommand cm3 = new OleDbCommand(sql3, cn3);
             cn3.Open(); 
             OleDbDataReader dr3=cm3.ExecuteReader();
             if(dr3.HasRows)
             {
               while(dr3.Read())
               {
                 c2.Replace("$2c-t",dr3["xx_title"].ToString().Trim());
                 c1.Replace("$2c-t",dr3["xx_title"].ToString().Trim());
                 c.Replace("$2c-t",dr3["xx_title"].ToString().Trim());
                 string cont_tt=dr3["xx_cont"].ToString().Trim();
                 cont_tt=cont_tt.Replace("</p>","<br>");
                 cont_tt=cont_tt.Replace("<p>","<br>");
                 c.Replace("$index-2c",cont_tt);
                 c2.Replace("$index-2c",cont_tt);
                 c1.Replace("$index-2c",cont_tt);

               }
             }
             dr3.Close();
             cn3.Close();
             // The rows of type "首页三" are handled the same way, except that paragraph tags are
             // removed instead of being turned into breaks.
             string id3b2="首页三";
             OleDbConnection cn32 = new OleDbConnection(q1.sCon);
             string sql32="select  xx_title,xx_cont,find_key from xx_index where xx_type = '"+id3b2+"' ";
             OleDbCommand cm32 = new OleDbCommand(sql32, cn32);
             cn32.Open(); 
             OleDbDataReader dr32=cm32.ExecuteReader();
             if(dr32.HasRows)
             {
               while(dr32.Read())
               {
                 c.Replace("$3c-t",dr32["xx_title"].ToString().Trim());
                 c1.Replace("$3c-t",dr32["xx_title"].ToString().Trim());
                 c2.Replace("$3c-t",dr32["xx_title"].ToString().Trim());
                 // Only the exact lower-case "<p>" and "</p>" are removed; other tags stay.
                 string cont_tt2=dr32["xx_cont"].ToString().Trim();
                 cont_tt2=cont_tt2.Replace("</p>","");
                 cont_tt2=cont_tt2.Replace("<p>","");
                 c2.Replace("$index-3c",cont_tt2);
                 c.Replace("$index-3c",cont_tt2);
                 c1.Replace("$index-3c",cont_tt2);
               }
             }
             dr32.Close();
             cn32.Close();

             // Up to 8 rows of type "首页四" become dated links, then a closing "more" line is added.
             // That line uses today's month-day and the find_key and folder of the last row read.
             // With no rows the keyword is empty and the link points to the domain itself.
             string id1b="首页四";
             p_htm="";
             string xx_mulu1="";
             string find_key4="";
             OleDbConnection cn14 = new OleDbConnection(q1.sCon);
             // No ORDER BY is given, so the database decides which 8 rows come back.
             string sql14="select top 8 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+id1b+"' ";
             OleDbCommand cm14 = new OleDbCommand(sql14, cn14);
             cn14.Open(); 
             OleDbDataReader dr14=cm14.ExecuteReader();
             if(dr14.HasRows)
             {
               while(dr14.Read())
               {
                 p_htm="/"+dr14["mulu"].ToString().Trim()+"/";
                 ItemUrl=p_htm+dr14["xx_website"].ToString().Trim();
                 string xx_title=dr14["xx_title"].ToString().Trim();
                 string fdate=dr14["fabu_date"].ToString().Trim();
                 find_key4=dr14["find_key"].ToString().Trim();
                 System.DateTime ft=System.DateTime.Parse(fdate);
                 fdate=ft.ToString("MM-dd");
                 // The title attribute goes through HtmlAttributeEncode, so quotes in a title
                 // cannot end the attribute early; the link text is inserted as it is.
                 xx_mulu1=xx_mulu1+"<LI><SPAN>"+fdate+"</SPAN><A title=\""+HttpUtility.HtmlAttributeEncode(xx_title)+"\"  href=http://"+SiteDomain+ItemUrl+">"+xx_title+"</A></LI>\r\n";
               }
             }
             dr14.Close();
             cn14.Close();
             string ft1=System.DateTime.Now.ToString("MM-dd").Trim();
             xx_mulu1=xx_mulu1+"<LI><b>"+ft1+"</b><A title="+find_key4+"  href=http://"+SiteDomain+p_htm+">[ "+find_key4+" ]更多...</A></LI>\r\n";

             c.Replace("$index-4c",xx_mulu1);
             c.Replace("$4c-t",find_key4);
             c1.Replace("$index-4c",xx_mulu1);
             c1.Replace("$4c-t",find_key4);
             c2.Replace("$index-4c",xx_mulu1);
             c2.Replace("$4c-t",find_key4);

             // Same pattern as the block above, for type "首页五" with at most 5 rows.
             string id1b5="首页五";
             p_htm="";
             string xx_mulu5="";
             string find_key5="";
             OleDbConnection cn15 = new OleDbConnection(q1.sCon);
             string sql15="select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+id1b5+"' ";
             OleDbCommand cm15 = new OleDbCommand(sql15, cn15);
             cn15.Open(); 
             OleDbDataReader dr15=cm15.ExecuteReader();
             if(dr15.HasRows)
             {
               while(dr15.Read())
               {
                 p_htm="/"+dr15["mulu"].ToString().Trim()+"/";
                 ItemUrl=p_htm+dr15["xx_website"].ToString().Trim();
                 string xx_title=dr15["xx_title"].ToString().Trim();
                 string fdate=dr15["fabu_date"].ToString().Trim();
                 find_key5=dr15["find_key"].ToString().Trim();
                 System.DateTime ft=System.DateTime.Parse(fdate);
                 fdate=ft.ToString("MM-dd");
                 xx_mulu5=xx_mulu5+"<LI><SPAN>"+fdate+"</SPAN><A title=\""+HttpUtility.HtmlAttributeEncode(xx_title)+"\"  href=http://"+SiteDomain+ItemUrl+">"+xx_title+"</A></LI>\r\n";
               }
             }
             dr15.Close();
             cn15.Close();
             string ft5=System.DateTime.Now.ToString("MM-dd").Trim();
             xx_mulu5=xx_mulu5+"<LI><b>"+ft5+"</b><A title="+find_key5+"  href=http://"+SiteDomain+p_htm+">[ "+find_key5+" ]更多...</A></LI>\r\n";

             c.Replace("$index-5c",xx_mulu5);
             c.Replace("$5c-t",find_key5);
             c1.Replace("$index-5c",xx_mulu5);
             c1.Replace("$5c-t",find_key5);
             c2.Replace("$index-5c",xx_mulu5);
             c2.Replace("$5c-t",find_key5);

             // Same pattern again, for type "首页六" with at most 5 rows.
             string id1b6="首页六";
             p_htm="";
             string xx_mulu6="";
             string find_key6="";
             OleDbConnection cn16 = new OleDbConnection(q1.sCon);
             string sql16="select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+id1b6+"' ";
             OleDbCommand cm16 = new OleDbCommand(sql16, cn16);
             cn16.Open(); 
             OleDbDataReader dr16=cm16.ExecuteReader();
             if(dr16.HasRows)
             {
               while(dr16.Read())
               {
                 p_htm="/"+dr16["mulu"].ToString().Trim()+"/";
                 ItemUrl=p_htm+dr16["xx_website"].ToString().Trim();
                 string xx_title=dr16["xx_title"].ToString().Trim();
                 string fdate=dr16["fabu_date"].ToString().Trim();
                 find_key6=dr16["find_key"].ToString().Trim();
                 System.DateTime ft=System.DateTime.Parse(fdate);
                 fdate=ft.ToString("MM-dd");
                 xx_mulu6=xx_mulu6+"<LI><SPAN>"+fdate+"</SPAN><A title=\""+HttpUtility.HtmlAttributeEncode(xx_title)+"\"  href=http://"+SiteDomain+ItemUrl+">"+xx_title+"</A></LI>\r\n";
               }
             }
             dr16.Close();
             cn16.Close();
             string ft6=System.DateTime.Now.ToString("MM-dd").Trim();
             xx_mulu6=xx_mulu6+"<LI><b>"+ft6+"</b><A title="+find_key6+"  href=http://"+SiteDomain+p_htm+">[ "+find_key6+" ]更多...</A></LI>\r\n";

             c.Replace("$index-6c",xx_mulu6);
             c.Replace("$6c-t",find_key6);
             c1.Replace("$index-6c",xx_mulu6);
             c1.Replace("$6c-t",find_key6);
             c2.Replace("$index-6c",xx_mulu6);
             c2.Replace("$6c-t",find_key6);


            // Builds home block one from rows of type "首页一1", newest first, in the style chosen by
            // cb_index_type. In article style each row overwrites new_c1, so the last row read,
            // the oldest, decides the block. In list style the rows are added one after another.
            string c11pic="";
            string c2pic="";
             string id1b1="首页一1";
             string new_c1="";
             string find_key1="";
             string find_key11="";
             string list_key="";
             OleDbConnection cn11 = new OleDbConnection(q1.sCon);
             string sql11="select xx_title,xx_website,fabu_date,find_key,mulu,xx_cont from xx_index where xx_type = '"+id1b1+"' order by fabu_date desc ";
             OleDbCommand cm11 = new OleDbCommand(sql11, cn11);
             int ttyt=0;
             cn11.Open(); 
             OleDbDataReader dr11=cm11.ExecuteReader();
             if(dr11.HasRows)
             {
               while(dr11.Read())
               {
               if(cb_index_type.SelectedItem.Text.Trim()=="文章样式")
               {
                 p_htm="/"+dr11["mulu"].ToString().Trim()+"/";
                 xx_dir=p_htm+dr11["xx_website"].ToString().Trim();
                 string xx_title=dr11["xx_title"].ToString().Trim();
                  c11pic=dr11["xx_cont"].ToString().Trim();
                  // br and p tags are swapped for control characters before RemoveHTML and
                  // restored afterwards, so they survive whatever that call removes.
                  c11pic=c11pic.Replace("<br />","\u0001");
                  c11pic=c11pic.Replace("</p>","\u0003");
                  c11pic=c11pic.Replace("<p>","\u0004");
                  c11pic=q1.RemoveHTML(c11pic);
                  c11pic=c11pic.Replace("\u0001","<br />");
                  c11pic=c11pic.Replace("\u0003","</p>");
                  c11pic=c11pic.Replace("\u0004","<p>");
 
                  // Excerpt length: with 700 characters, zs is 600 (at least 500), so the first
                  // 400 are kept; with 350, zs is 250 and 250 are kept; with 80, zs is negative
                  // and all 80 are kept. "......" is added in every case.
                  int zs=c11pic.Length-100;
                  string fh1111="";
                  if(zs>=500)
                  {
                   fh1111= c11pic.Substring(0,400)+"......";
                  }
                  else
                  {
                   fh1111= c11pic.Substring(0,zs>0?zs:c11pic.Length)+"......";
                  }
                  fh1111=fh1111+"<br><a href=http://"+SiteDomain+xx_dir+">查看详细</A>";
                 find_key1=dr11["find_key"].ToString().Trim();
                 find_key11=find_key1;
                 // Block header with the row title and a more.gif link to the row's folder,
                 // followed by the excerpt and its detail link.
                 new_c1="<DIV id=gg>\r\n<DIV class=cc>"+xx_title+"</DIV>\r\n<DIV class=more><a href=http://"+SiteDomain+p_htm+"><IMG src='"+PicPrefix+"more.gif'></A> </DIV></DIV>\r\n<DIV class=jj>"+fh1111+"</div>";
 
               }
               else
               {
                 p_htm="/"+dr11["mulu"].ToString().Trim()+"/";
                 xx_dir=p_htm+dr11["xx_website"].ToString().Trim();
                 string xx_title=dr11["xx_title"].ToString().Trim();
                 // CategoryTitle and list_key keep the last row's values, which the "目录样式" wrapper
                 // below uses for its header and block keyword.
                 CategoryTitle=xx_title;
                 list_key=dr11["find_key"].ToString().Trim();
                 string fdate=dr11["fabu_date"].ToString().Trim();
                 System.DateTime ft=System.DateTime.Parse(fdate);
                 fdate=ft.ToString("MM-dd");
                 new_c1=new_c1+"<LI><SPAN>"+fdate+"</SPAN><A title=\""+HttpUtility.HtmlAttributeEncode(xx_title)+"\" href=http://"+SiteDomain+xx_dir+">"+xx_title+"</A></LI>\r\n";
               }
               }
             }
               // In list style, the items gathered above are wrapped in a header with the last
               // row's title and a topnews-ul3 list.
               if(cb_index_type.SelectedItem.Text.Trim()=="目录样式")
               {
                 new_c1="<DIV id=gg>\r\n<DIV class=cc>"+CategoryTitle+"</DIV>\r\n<DIV class=more><a href=http://"+SiteDomain+p_htm+"><IMG src='"+PicPrefix+"more.gif'></A> </DIV></DIV>\r\n<UL class=topnews-ul3>\r\n  "+new_c1+"</UL><br>";
                 find_key1=list_key;
               }
             dr11.Close();             
             cn11.Close();
             // In product style, whatever the loop built is thrown away and replaced by a picture
             // grid of p_type rows whose ptype is "最新产品".
             if(cb_index_type.SelectedItem.Text.Trim()=="产品样式")
               {
               find_key1="最新产品";
               new_c1="";
               ttyt=Int32.Parse(cb_product_type.SelectedItem.Text.Trim());
             OleDbConnection cn11p = new OleDbConnection(q1.sCon);
             string p2_type="";
             string p_type3="";
             string ptype="";
             // Only 4, 8 and 12 set the SELECT here; the grid size comes from cb_product_type.
             if(ttyt==4)
             {
             sql11="select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='"+find_key1+"' order by fabu_date desc ";
             }
             else if(ttyt==8)
             {
             sql11="select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='"+find_key1+"' order by fabu_date desc ";
             }
             else if(ttyt==12)
             {
             sql11="select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='"+find_key1+"' order by fabu_date desc ";
             }
             OleDbCommand cm11p = new OleDbCommand(sql11, cn11p);
             cn11p.Open(); 
             OleDbDataReader dr11p=cm11p.ExecuteReader();
             if(dr11p.HasRows)
             {
               while(dr11p.Read())
               {
                 p_htm="/"+dr11p["p_etype"].ToString().Trim()+"/";
                 ItemUrl=p_htm+dr11p["xx_website"].ToString().Trim();
                 p2_type=dr11p["p_type2"].ToString().Trim();
                 p_type3=dr11p["p_type"].ToString().Trim()+"-"+p2_type;
                 ptype=dr11p["ptype"].ToString().Trim();
                 string fdate=dr11p["fabu_date"].ToString().Trim();
                 // find_key11 is reused here to hold each product's picture path.
                 find_key11=dr11p["pic_path"].ToString().Trim();
                 System.DateTime fs6=System.DateTime.Parse(fdate);
                 fdate=fs6.ToString("MM-dd");
                 new_c1=new_c1+"<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://"+SiteDomain+ItemUrl+"' >\r\n<IMG alt='"+p_type3+"' src='"+find_key11+"' width=75 height=82></A>\r\n  <BR><SPAN style='LINE-HEIGHT: 30px'><A title="+p_type3+" href='http://"+SiteDomain+ItemUrl+"' >"+p2_type+"</A></SPAN></LI>\r\n";
               }
             }
 
               // The header uses the ptype and folder of the last product read; with no products
               // both stay empty.
               new_c1="<DIV id=gg>\r\n<DIV class=cc>"+ptype+"</DIV>\r\n<DIV class=more><a href=http://"+SiteDomain+p_htm+"><IMG src='"+PicPrefix+"more.gif'></A> </DIV></DIV>\r\n<UL class=newpro-ul>"+new_c1+"</UL>";
              dr11p.Close();             
              cn11p.Close();
              }
             // Block one and its keyword go only into the home template.
             c1.Replace("$index-1c1",new_c1);
             c1.Replace("$1c1-t",find_key1);
             // Order-page link, filled into the detail and home templates.
             string z1="http://"+SiteDomain+"/order/";
             c.Replace("$z",z1);
             c1.Replace("$z",z1);
             // Home block two, with the same three styles as block one, reading rows of type
             // "首页一2". Its product style uses ptype "促销产品".
             string id1b2="首页一2";             
             string new_c21="";
             string find_key2="";
             string find_key21="";
             OleDbConnection cn12 = new OleDbConnection(q1.sCon);
             string sql12="select xx_title,xx_website,fabu_date,find_key,mulu,xx_cont from xx_index  where xx_type = '"+id1b2+"' order by fabu_date desc ";
             OleDbCommand cm12 = new OleDbCommand(sql12, cn12);
             cn12.Open(); 
             OleDbDataReader dr12=cm12.ExecuteReader();
             if(dr12.HasRows)
             {

 // Here the style check sits outside the read loop, but the result matches block one: in article
 // style each row overwrites new_c21, so the last row read decides it.
 if(cb_index_type.SelectedItem.Text.Trim()=="文章样式")
               {
               while(dr12.Read())
               {
 
                 p_htm="/"+dr12["mulu"].ToString().Trim()+"/";
                 ItemUrl=p_htm+dr12["xx_website"].ToString().Trim();
                 string xx_title=dr12["xx_title"].ToString().Trim();
                  c2pic=dr12["xx_cont"].ToString().Trim();
                  c2pic=c2pic.Replace("<br />","\u0001");
                  c2pic=c2pic.Replace("</p>","\u0003");
                  c2pic=c2pic.Replace("<p>","\u0004");
                  c2pic=q1.RemoveHTML(c2pic);
                  c2pic=c2pic.Replace("\u0001","<br />");
                  c2pic=c2pic.Replace("\u0003","</p>");
                  c2pic=c2pic.Replace("\u0004","<p>");
 
 
                  int zs=c2pic.Length-100;
                  string fh1112="";
                  if(zs>=500)
                  {
                   fh1112= c2pic.Substring(0,400)+"......";
                  }
                  else
                  {
                   fh1112= c2pic.Substring(0,zs>0?zs:c2pic.Length)+"......";
                  }
                  fh1112=fh1112+"<br><a href=http://"+SiteDomain+ItemUrl+">查看详细</A>";
 
 
                 find_key21=dr12["find_key"].ToString().Trim();
                 find_key2=find_key21;
                 // The article-style wrapper of this block uses div id gg2, not gg.
                 new_c21="<DIV id=gg2>\r\n<DIV class=cc>"+xx_title+"</DIV>\r\n<DIV class=more><a href=http://"+SiteDomain+p_htm+"><IMG src='"+PicPrefix+"more.gif'></A> </DIV></DIV>\r\n<DIV class=jj>"+fh1112+"</div>";
 
               }

		     }
               else
               {
                 while(dr12.Read())
               {
                 p_htm="/"+dr12["mulu"].ToString().Trim()+"/";
                 xx_dir=p_htm+dr12["xx_website"].ToString().Trim();
                 string xx_title=dr12["xx_title"].ToString().Trim();
                 CategoryTitle=xx_title;
                 list_key=dr12["find_key"].ToString().Trim();
                 string fdate=dr12["fabu_date"].ToString().Trim();
                 System.DateTime ft=System.DateTime.Parse(fdate);
                 fdate=ft.ToString("MM-dd");
                 new_c21=new_c21+"<LI><SPAN>"+fdate+"</SPAN><A title=\""+HttpUtility.HtmlAttributeEncode(xx_title)+"\" href=http://"+SiteDomain+xx_dir+">"+xx_title+"</A></LI>\r\n";
               
               }


               }
               }
             dr12.Close();
             cn12.Close();


               // The list-style wrapper is applied after the reader is closed, using the
               // CategoryTitle and list_key left by the last row.
               if(cb_index_type.SelectedItem.Text.Trim()=="目录样式")
               {
                 new_c21="<DIV id=gg>\r\n<DIV class=cc>"+CategoryTitle+"</DIV>\r\n<DIV class=more><a href=http://"+SiteDomain+p_htm+"><IMG src='"+PicPrefix+"more.gif'></A> </DIV></DIV>\r\n<UL class=topnews-ul3>\r\n  "+new_c21+"</UL><br>";
                 find_key21=list_key;
               }

             // Product style replaces the block with the newest "促销产品" products, up to the count
             // chosen in cb_product_type.
             if(cb_index_type.SelectedItem.Text.Trim()=="产品样式")
               {
               find_key21="促销产品";
               new_c21="";
               ttyt=Int32.Parse(cb_product_type.SelectedItem.Text.Trim());
             OleDbConnection cn12p = new OleDbConnection(q1.sCon);
             string p2_type="";
             string p_type3="";
             string ptype="";
             if(ttyt==4)
             {
             sql12="select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='"+find_key21+"' order by fabu_date desc ";
             }
             else if(ttyt==8)
             {
             sql12="select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='"+find_key21+"' order by fabu_date desc ";
             }
             else if(ttyt==12)
             {
             sql12="select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='"+find_key21+"' order by fabu_date desc ";
             }

             OleDbCommand cm12p = new OleDbCommand(sql12, cn12p);
             cn12p.Open(); 
             OleDbDataReader dr12p=cm12p.ExecuteReader();
             if(dr12p.HasRows)
             {
               while(dr12p.Read())
               {
                 p_htm="/"+dr12p["p_etype"].ToString().Trim()+"/";
                 ItemUrl=p_htm+dr12p["xx_website"].ToString().Trim();
                 p2_type=dr12p["p_type2"].ToString().Trim();
                 p_type3=dr12p["p_type"].ToString().Trim()+"-"+p2_type;
                 ptype=dr12p["ptype"].ToString().Trim();
                 string fdate=dr12p["fabu_date"].ToString().Trim();
                 find_key2=dr12p["pic_path"].ToString().Trim();
                 System.DateTime fs6=System.DateTime.Parse(fdate);
                 fdate=fs6.ToString("MM-dd");
                 new_c21=new_c21+"<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://"+SiteDomain+ItemUrl+"' >\r\n<IMG alt='"+p_type3+"' src='"+find_key2+"'  width=75 height=82></A>\r\n  <BR><SPAN style='LINE-HEIGHT: 30px'><A title="+p_type3+" href='http://"+SiteDomain+ItemUrl+"' >"+p2_type+"</A></SPAN></LI>\r\n";
               }
             }
 
               new_c21="<DIV id=gg>\r\n<DIV class=cc>"+ptype+"</DIV>\r\n<DIV class=more><a href=http://"+SiteDomain+p_htm+"><IMG src='"+PicPrefix+"more.gif'></A> </DIV></DIV>\r\n<UL class=newpro-ul>"+new_c21+"</UL>";
              dr12p.Close();             
              cn12p.Close();
              }
             c1.Replace("$index-1c2",new_c21);
             c1.Replace("$1c2-t",find_key21);
             // Home block three, rows of type "首页一3", built the same way; its product style uses
             // ptype "赠送产品". Only "$index-1c3" is filled for this block.
             string id1b3="首页一3";             
             string new_c31="";
             string find_key3="";
             string find_key31="";
             OleDbConnection cn13 = new OleDbConnection(q1.sCon);
             string sql13="select xx_title,xx_website,fabu_date,find_key,mulu,xx_cont from xx_index where xx_type = '"+id1b3+"' order by fabu_date desc ";
             OleDbCommand cm13 = new OleDbCommand(sql13, cn13);
             cn13.Open(); 
             OleDbDataReader dr13=cm13.ExecuteReader();
             if(dr13.HasRows)
             {
               while(dr13.Read())
               {

 // The style is checked for every row here, unlike block two, but the output is the same.
 if(cb_index_type.SelectedItem.Text.Trim()=="文章样式")
               {
                 p_htm="/"+dr13["mulu"].ToString().Trim()+"/";
                 ItemUrl=p_htm+dr13["xx_website"].ToString().Trim();
                 string xx_title=dr13["xx_title"].ToString().Trim();
                c2pic=dr13["xx_cont"].ToString().Trim();
                  c2pic=c2pic.Replace("<br />","\u0001");
                  c2pic=c2pic.Replace("</p>","\u0003");
                  c2pic=c2pic.Replace("<p>","\u0004");
                  c2pic=q1.RemoveHTML(c2pic);
                  c2pic=c2pic.Replace("\u0001","<br />");
                  c2pic=c2pic.Replace("\u0003","</p>");
                  c2pic=c2pic.Replace("\u0004","<p>");
 
 
                  int zs=c2pic.Length-100;
                  string fh1113="";
                  if(zs>=500)
                  {
                   fh1113= c2pic.Substring(0,400)+"......";
                  }
                  else
                  {
                   fh1113= c2pic.Substring(0,zs>0?zs:c2pic.Length)+"......";
                  }
                  fh1113=fh1113+"<br><a href=http://"+SiteDomain+ItemUrl+">查看详细</A>";
 
 
 
                 find_key31=dr13["find_key"].ToString().Trim();
                 find_key3=find_key31;
                 // The article-style wrapper of this block uses div id gg3.
                 new_c31="<DIV id=gg3>\r\n<DIV class=cc>"+xx_title+"</DIV>\r\n<DIV class=more><a href=http://"+SiteDomain+p_htm+"><IMG src='"+PicPrefix+"more.gif'></A> </DIV></DIV>\r\n<DIV class=jj>"+fh1113+"</div>";
 
               }
else
               {

                 p_htm="/"+dr13["mulu"].ToString().Trim()+"/";
                 xx_dir=p_htm+dr13["xx_website"].ToString().Trim();
                 string xx_title=dr13["xx_title"].ToString().Trim();
                 CategoryTitle=xx_title;
                 list_key=dr13["find_key"].ToString().Trim();
                 string fdate=dr13["fabu_date"].ToString().Trim();
                 System.DateTime ft=System.DateTime.Parse(fdate);
                 fdate=ft.ToString("MM-dd");
                 new_c31=new_c31+"<LI><SPAN>"+fdate+"</SPAN><A title=\""+HttpUtility.HtmlAttributeEncode(xx_title)+"\" href=http://"+SiteDomain+xx_dir+">"+xx_title+"</A></LI>\r\n";
               }


               }
               }
             dr13.Close();
             cn13.Close();

               if(cb_index_type.SelectedItem.Text.Trim()=="目录样式")
               {
                 new_c31="<DIV id=gg>\r\n<DIV class=cc>"+CategoryTitle+"</DIV>\r\n<DIV class=more><a href=http://"+SiteDomain+p_htm+"><IMG src='"+PicPrefix+"more.gif'></A> </DIV></DIV>\r\n<UL class=topnews-ul3>\r\n  "+new_c31+"</UL><br>";
                 find_key31=list_key;
               }


             // Product style again discards the text built above and lists "赠送产品" products
             // instead.
             if(cb_index_type.SelectedItem.Text.Trim()=="产品样式")
               {
               find_key31="赠送产品";
               new_c31="";
               ttyt=Int32.Parse(cb_product_type.SelectedItem.Text.Trim());
             OleDbConnection cn13p = new OleDbConnection(q1.sCon);
             string p2_type="";
             string p_type3="";
             string ptype="";
             if(ttyt==4)
             {
             sql13="select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='"+find_key31+"' order by fabu_date desc ";
             }
             else
             if(ttyt==8)
             {
             sql13="select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='"+find_key31+"' order by fabu_date desc ";
             }
             else
             if(ttyt==12)
             {
             sql13="select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='"+find_key31+"' order by fabu_date desc ";
             }
             OleDbCommand cm13p = new OleDbCommand(sql13, cn13p);
             cn13p.Open(); 
             OleDbDataReader dr13p=cm13p.ExecuteReader();
             if(dr13p.HasRows)
             {
               while(dr13p.Read())
               {
                 p_htm="/"+dr13p["p_etype"].ToString().Trim()+"/";
                 ItemUrl=p_htm+dr13p["xx_website"].ToString().Trim();
                 p2_type=dr13p["p_type2"].ToString().Trim();
                 p_type3=dr13p["p_type"].ToString().Trim()+"-"+p2_type;
                 ptype=dr13p["ptype"].ToString().Trim();
                 string fdate=dr13p["fabu_date"].ToString().Trim();
                 find_key3=dr13p["pic_path"].ToString().Trim();
                 System.DateTime fs6=System.DateTime.Parse(fdate);
                 fdate=fs6.ToString("MM-dd");
                 new_c31=new_c31+"<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://"+SiteDomain+ItemUrl+"' >\r\n<IMG alt='"+p_type3+"' src='"+find_key3+"' width=75 height=82></A>\r\n  <BR><SPAN style='LINE-HEIGHT: 30px'><A title="+p_type3+" href='http://"+SiteDomain+ItemUrl+"' >"+p2_type+"</A></SPAN></LI>\r\n";
               }
             }
 
               new_c31="<DIV id=gg>\r\n<DIV class=cc>"+ptype+"</DIV>\r\n<DIV class=more><a href=http://"+SiteDomain+p_htm+"><IMG src='"+PicPrefix+"more.gif'></A> </DIV></DIV>\r\n<UL class=newpro-ul>"+new_c31+"</UL>";
              dr13p.Close();             
              cn13p.Close();
              }


             c1.Replace("$index-1c3",new_c31);

             // Recommended products ("推荐产品") form a picture grid that fills the home page's "$c".
             // The count comes from cb_product_type whatever the block style is.
             string new_c4="";
             string pic4="";
             string id1b4="推荐产品";
             ttyt=Int32.Parse(cb_product_type.SelectedItem.Text.Trim());
             OleDbConnection cn1r = new OleDbConnection(q1.sCon);
             string sql1r="";
             if(ttyt==4)
             {
             sql1r="select top 4 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='"+id1b4+"' order by fabu_date desc ";
             }
             else if(ttyt==8)
             {
             sql1r="select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='"+id1b4+"' order by fabu_date desc ";
             }
             else if(ttyt==12)
             {
             sql1r="select top 12 p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype from p_type where ptype ='"+id1b4+"' order by fabu_date desc ";
             }
             OleDbCommand cm1r = new OleDbCommand(sql1r, cn1r);
             cn1r.Open(); 
             OleDbDataReader dr1r=cm1r.ExecuteReader();
             if(dr1r.HasRows)
             {
               while(dr1r.Read())
               {
                 p_htm="/"+dr1r["p_etype"].ToString().Trim()+"/";
                 ItemUrl=p_htm+dr1r["xx_website"].ToString().Trim();
                 string p2_type=dr1r["p_type2"].ToString().Trim();
                 string p_type3=dr1r["p_type"].ToString().Trim()+"-"+p2_type;
                 string fdate=dr1r["fabu_date"].ToString().Trim();
                 pic4=dr1r["pic_path"].ToString().Trim();
                 System.DateTime fs6=System.DateTime.Parse(fdate);
                 fdate=fs6.ToString("MM-dd");
                 new_c4=new_c4+"<LI style='WIDTH: 24%; HEIGHT: 120px'>\r\n<A href='http://"+SiteDomain+ItemUrl+"' >\r\n<IMG alt='"+p_type3+"' src='"+pic4+"' onload=imgadapter(this,75,82)></A>\r\n  <BR><SPAN style='LINE-HEIGHT: 30px'><A title="+p_type3+" href='http://"+SiteDomain+ItemUrl+"' >"+p2_type+"</A></SPAN></LI>\r\n";
               }
             }
             // The list wrapper is added even when no product matched, which leaves an empty ul.
             new_c4="<UL class=newpro-ul>"+new_c4+"</UL>";
             dr1r.Close();
             cn1r.Close();
             // "$c" on the home page is filled last, after all "$index-..." and "$1c..."
             // placeholders, which start with different characters.
             c1.Replace("$c",new_c4);

             // The three pages are written one after another, each in its own try. A failed write
             // shows an alert and the next write still runs.
             try
             {
                string filePath1 = HttpContext.Current.Server.MapPath(p_index);
                //判断文件是否存在，如果存在则删除
                if (System.IO.File.Exists(filePath1))
                {
                System.IO.File.Delete(filePath1);
                }

	            // Written as UTF-8. The StringBuilder is passed to WriteLine, which writes its
	            // text followed by a line break.
	            sw3=new System.IO.StreamWriter(filePath1,false,System.Text.Encoding.GetEncoding("utf-8"));
	            sw3.WriteLine(c2);
	            sw3.Flush();
	            sw3.Close();
             }
             catch
             {
              Response.Write("<script>alert(\"出错啦!..动态首页..请重新登录.\")</script>");
             }
             try
             {
                // The filled home template goes to the site root index.htm.
                string filePath2 = HttpContext.Current.Server.MapPath(xh_index);
                //判断文件是否存在，如果存在则删除
                if (System.IO.File.Exists(filePath2))
                {
                System.IO.File.Delete(filePath2);
                }

	            sw2=new System.IO.StreamWriter(filePath2,false,System.Text.Encoding.GetEncoding("utf-8"));
	            sw2.WriteLine(c1);
	            sw2.Flush();
	            sw2.Close();
             }
             catch
             {
              Response.Write("<script>alert(\"出错啦!..首页..请重新登录.\")</script>");
             }
             try
             {
                // The detail page is written into the category folder under the same
                // FileNameWithExt that ImageButton1_Click stored as the record's page name.
                CurrentFilePath = HttpContext.Current.Server.MapPath("../"+tb_p_etype.Text.Trim()+"/"+FileNameWithExt);
                //判断文件是否存在，如果存在则删除
                if (System.IO.File.Exists(CurrentFilePath))
                {
                System.IO.File.Delete(CurrentFilePath);
                }

	            sw=new System.IO.StreamWriter(CurrentFilePath,false,System.Text.Encoding.GetEncoding("utf-8"));
	            sw.WriteLine(c);
	            sw.Flush();
	            sw.Close();
             }
             catch
             {
              Response.Write("<script>alert(\"出错啦!..内页..请重新登录.\")</script>");
             }
		}
	    /// <summary>
	    /// Rebuilds only the menu HTML into smenu (home link plus one item per lanmu row) for
	    /// refresh_index, which has no menu step of its own.
	    /// </summary>
	    private void c_menu()
     {
         SiteDatabase q1=new SiteDatabase();
             smenu="<LI><A href=../>首页</A></LI>\r\n";
                         OleDbConnection cn11a = new OleDbConnection(q1.sCon);
             string sql11a="select lm_name,lme_name from lanmu ";
             OleDbCommand cm11a = new OleDbCommand(sql11a, cn11a);
             cn11a.Open(); 
             OleDbDataReader dr11a=cm11a.ExecuteReader();
             if(dr11a.HasRows)
             {
               while(dr11a.Read())
               {
               string lm_name=dr11a["lm_name"].ToString().Trim();
               MenuLinkPrefix="../"+dr11a["lme_name"].ToString().Trim()+"/";
               smenu=smenu +"<LI><A href="+MenuLinkPrefix +">"+lm_name+"</A></LI>\r\n";
               }
             }
             else
             {
               ProductIndexPath="../product/index.htm";
               MenuLinkPrefix="../product/";
             }
             cn11a.Close();


     }

       /// <summary>
       /// Counts the rows of p_type_tmp and works out the page count with ceiling division. With 23
       /// rows and PageSize 10: 23/10 = 2, and the remainder 3 &gt; 0 adds one page, giving 3. With
       /// 0 rows the count is 0 and refresh_index writes no pages.
       /// </summary>
       private void a_num_product()
       {
            SiteDatabase q1=new SiteDatabase();
            OleDbConnection cn1k1 = new OleDbConnection(q1.sCon);
             string sql1k1="SELECT Count(serial) as num FROM p_type_tmp  ";
             OleDbCommand cm1k1 = new OleDbCommand(sql1k1, cn1k1);
             cn1k1.Open(); 
             OleDbDataReader dr1k1=cm1k1.ExecuteReader();
             if(dr1k1.HasRows)
             {
               while(dr1k1.Read())
               {
                TotalProducts=Int32.Parse(dr1k1["num"].ToString().Trim());

                // PageSize comes from PerPageList; a zero there would make this division throw.
                TotalPages=(TotalProducts/PageSize);

                if(TotalProducts%PageSize>0)
                {
                TotalPages++;
                }




               }
             }
             dr1k1.Close();
             cn1k1.Close();

       }
     /// <summary>
     /// Writes paged category listing pages index-1.htm to index-N.htm from the product template.
     /// Each page gets the shared placeholders plus its own slice of p_type_tmp and a pager. Page 1
     /// is also written as index.htm.
     /// </summary>
     private void refresh_index()
        {
            SiteDatabase q1=new SiteDatabase();

            // This SiteDatabase call runs before p_type_tmp is counted. The slice queries below
            // select rows of that table by serial.
            q1.refresh_product();

            a_num_product();

            string p_htm="";
            string p_name="";
            int hiv=0;
            hiv=1;
            // Runs once per page. The template and all shared data are read again on every pass,
            // because the placeholders are replaced inside each page's own StringBuilder.
            for(;hiv<=TotalPages;hiv++)
            {
                // Read again on each pass because the pager code below may lower PageLinkCount to
                // TotalPages.
                PageLinkCount=Int32.Parse(PageLinkCountList.SelectedItem.Text.Trim());
                // Page file path, for example page 3 of "shoes" becomes "../shoes/index-3.htm".
                p_name="../"+tb_p_etype.Text.Trim()+"/index-"+hiv.ToString().Trim()+".htm";
                System.Text.StringBuilder c=new System.Text.StringBuilder();
	        System.Text.Encoding UTF8=System.Text.Encoding.GetEncoding("utf-8");
            OleDbConnection cn1 = new OleDbConnection(q1.sCon);
            string sql1="select * from mb  where if_use = true ";
            OleDbCommand cm1 = new OleDbCommand(sql1, cn1);
             cn1.Open(); 
             OleDbDataReader dr1=cm1.ExecuteReader();
             string p_file="";
             if(dr1.HasRows)
             {
               while(dr1.Read())
               {

               p_file=HttpContext.Current.Server.MapPath(dr1["mb_product"].ToString().Trim());
               ProductCss =dr1["product_css"].ToString().Trim();
               string ccm1=dr1["index_css"].ToString().Trim();
               PicPrefix =ccm1.Replace("i.css","");
               }
             }
             dr1.Close();
             cn1.Close();
	        System.IO.StreamReader sr=null;
	        System.IO.StreamWriter sw=null;
	        try
	        {
		       sr=new System.IO.StreamReader(p_file,UTF8);
		       string line;
		       while((line=sr.ReadLine())!=null)
		       {
			       c.Append(line + "\r\n");
		       }
		       sr.Close();
		
				
 	        }
	        catch(Exception e)
	        {
		        HttpContext.Current.Response.Write(e.Message);
 		        HttpContext.Current.Response.End();
		        sr.Close();
 	        }
              OleDbConnection cn1lr = new OleDbConnection(q1.sCon);
             string sql1lr="select * from liuliang  where if_use = true ";
             OleDbCommand cm1lr = new OleDbCommand(sql1lr, cn1lr);
              cn1lr.Open(); 
              OleDbDataReader dr1lr=cm1lr.ExecuteReader();
              string liul="";
              if(dr1lr.HasRows)
              {
                while(dr1lr.Read())
                {
                 liul=dr1lr["liuliang_code"].ToString().Trim();
                }
               }
                 dr1lr.Close();
                 cn1lr.Close();

                c.Replace("$tj",liul);

            // Listing pages sit one folder down, so the ad picture paths get the "../" prefix.
            string p2m1pic="../"+PicPrefix+"ad1.jpg|../"+PicPrefix+"ad2.jpg|../"+PicPrefix+"ad3.jpg|../"+PicPrefix+"ad4.jpg";
            c.Replace("$2pic",p2m1pic);
            c.Replace("$1ss",ProductCss);

            // c_menu fills smenu, which is needed by the replacement on the next line.
            c_menu();
            c.Replace("$menu",smenu);


             OleDbConnection cn1d = new OleDbConnection(q1.sCon);
             string sql1d="select  * from public1";
             OleDbCommand cm1d = new OleDbCommand(sql1d, cn1d);
             cn1d.Open(); 
             OleDbDataReader dr1d=cm1d.ExecuteReader();
             if(dr1d.HasRows)
             {
               while(dr1d.Read())
               {
                string tjj=dr1d["keyword"].ToString().Trim();
                string myy=dr1d["yuming"].ToString().Trim();
                SiteDomain=myy;
                string ry1="<A href=http://"+SiteDomain+" title="+tjj+">"+tjj+"</A>&nbsp;|&nbsp;<A href=http://"+SiteDomain+"/sitemap-1.htm title="+tjj+">"+tjj+"</A>";
                string rlxfs=dr1d["email"].ToString().Trim();
                rlxfs="邮箱:<a href=mailto:"+rlxfs+">"+rlxfs+"</a>";
                PhoneText="热线电话:"+dr1d["contactus"].ToString().Trim();
                c.Replace("$tel",PhoneText);
                // The breadcrumb here is labelled with the category name, while refresh_product's
                // category page uses the subcategory name.
                c.Replace("$mulu","<A href=http://"+SiteDomain+">首页</A>&nbsp;-&nbsp;<A href=http://"+SiteDomain+"/"+tb_p_etype.Text.Trim()+"/>"+tb_p_type.Text.Trim()+"</A>");
                c.Replace("$fax","Fax:"+dr1d["fax"].ToString().Trim());
                c.Replace("$mobile","手机:"+dr1d["mobile"].ToString().Trim());
                c.Replace("$lx_man","联系人:"+dr1d["lx_man"].ToString().Trim());
                c.Replace("$email",rlxfs);
                c.Replace("$add","地址:"+dr1d["address"].ToString().Trim());
                c.Replace("$gonggao",dr1d["gonggao"].ToString().Trim());
                c.Replace("$rt",ry1);
                // On listing pages "$ik", "$key" and "$d" all come from the site-wide public1 row.
                c.Replace("$ik",tjj);
                c.Replace("$key",tjj);
                c.Replace("$d",dr1d["description"].ToString().Trim());
               }
             }
             dr1d.Close();
             cn1d.Close();
             string id1pic="qq";
             OleDbConnection cn1k = new OleDbConnection(q1.sCon);
             string sql1k="select  kf_type,kf_qq,kf_name from kefu where kf_type = '"+id1pic+"' ";
             OleDbCommand cm1k = new OleDbCommand(sql1k, cn1k);
             cn1k.Open(); 
             OleDbDataReader dr1k=cm1k.ExecuteReader();
             if(dr1k.HasRows)
             {
               while(dr1k.Read())
               {
                c.Replace("$qq","QQ:"+dr1k["kf_qq"].ToString().Trim());
               }
             }
             dr1k.Close();
             cn1k.Close();
             string id1pic1="feedburner";
             OleDbConnection cn1k1 = new OleDbConnection(q1.sCon);
             string sql1k1="select  mail_type,mail_code,mail_name from mail_list where mail_type = '"+id1pic1+"' ";
             OleDbCommand cm1k1 = new OleDbCommand(sql1k1, cn1k1);
             cn1k1.Open(); 
             OleDbDataReader dr1k1=cm1k1.ExecuteReader();
             if(dr1k1.HasRows)
             {
               while(dr1k1.Read())
               {
                c.Replace("$jmail",dr1k1["mail_code"].ToString().Trim());
               }
             }
             dr1k1.Close();
             cn1k1.Close();
             string ryss="<a href='http://"+SiteDomain+"/rss.xml'><img src='http://"+SiteDomain+"/image/xml.gif' border='0'></a>";
             c.Replace("$rss",ryss);
             string link="";
             OleDbConnection cn1e = new OleDbConnection(q1.sCon);
             string sql1e="select  * from link";
             OleDbCommand cm1e = new OleDbCommand(sql1e, cn1e);
             cn1e.Open(); 
             OleDbDataReader dr1e=cm1e.ExecuteReader();
             if(dr1e.HasRows)
             {
               while(dr1e.Read())
               {
                string link_url=dr1e["link_url"].ToString().Trim();
                string link_name=dr1e["link_name"].ToString().Trim();
                link=link+"<A href="+link_url+">"+link_name+"</A> | ";
               }
             }
             dr1e.Close();
             cn1e.Close();
             c.Replace("$link",link);
             string xx_mulu="";
             OleDbConnection cn1c = new OleDbConnection(q1.sCon);
             string sql1c="select  * from pb_type_view order by p_type,p_etype asc ";
             OleDbCommand cm1c = new OleDbCommand(sql1c, cn1c);
             cn1c.Open(); 
             OleDbDataReader dr1c=cm1c.ExecuteReader();
             if(dr1c.HasRows)
             {
               while(dr1c.Read())
               {
                 string p_type=dr1c["p_type"].ToString().Trim();
                 string p_etype=dr1c["p_etype"].ToString().Trim();
                 // The same four-link folder string as on the category page; only the first
                 // category in this order fills "$2link".
                 string p11url="../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/";
                 c.Replace("$2link",p11url);
                 int tm=1;
                 OleDbConnection cn1k2 = new OleDbConnection(q1.sCon);
                 string sql1k2="select  * from ps_type_view where p_etype = @p_etype ";
                 OleDbCommand cm1k2 = new OleDbCommand(sql1k2, cn1k2);
                 cm1k2.Parameters.Add("@p_etype",OleDbType.VarWChar);
                 cm1k2.Parameters["@p_etype"].Value=p_etype;
                 cn1k2.Open(); 
                 OleDbDataReader dr1k2=cm1k2.ExecuteReader();
                 if(dr1k2.HasRows)
                 {
                   while(dr1k2.Read())
                   {
                    string p2_type=dr1k2["p_type2"].ToString().Trim();
                    string p2_cont=dr1k2["p2_cont"].ToString().Trim();
                    string pic_path=dr1k2["pic_path"].ToString().Trim();
                    p_htm="/"+dr1k2["p_etype"].ToString().Trim()+"/";;
                    string p_htm2=p_htm+dr1k2["xx_website"].ToString().Trim();
                    if(tm<=1)
                    {
                    xx_mulu=xx_mulu+"<DIV class=p>"+"\r\n"+" <DIV class=bb1></DIV>\r\n<DIV class=p2><A href=http://"+SiteDomain+p_htm+">"+p_type+"</A>\r\n</DIV></DIV>\r\n<DIV class=c></DIV>\r\n<DIV class=c>\r\n<DIV class=pp><A href=http://"+SiteDomain+p_htm2+"><IMG src=http://"+SiteDomain+pic_path+" width=70 height=80 border =0></a></DIV>\r\n<DIV class=s1>\r\n<A href=http://"+SiteDomain+p_htm2+">"+p2_type+"</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+p2_cont+"</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
                    }
                    else
                    {
                    xx_mulu=xx_mulu+"<DIV class=c>\r\n<DIV class=pp><A href=http://"+SiteDomain+p_htm2+"><IMG src=http://"+SiteDomain+pic_path+" width=70 height=80 border =0></a> </DIV>\r\n<DIV class=s1>\r\n<A href=http://"+SiteDomain+p_htm2+">"+p2_type+"</A></DIV>\r\n<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+p2_cont+"</DIV>\r\n<DIV style=CLEAR: both></DIV><br></DIV>\r\n";
                    }
                       tm=tm+1;
                    }
                    }
                   dr1k2.Close();
                    cn1k2.Close();
               }
             }
             dr1c.Close();
             cn1c.Close();
             c.Replace("$p",xx_mulu);



             int j12p=0;
             int k12p=0;
             string xx_mulu3p="";
             // Serial range for page hiv: with PageSize 10, page 3 covers serials 21 to 30. The
             // end is clamped to TotalProducts, and the last page always runs to TotalProducts.
             j12p=(PageSize*(hiv-1))+1;
             k12p=(PageSize*hiv);
             if(k12p>=TotalProducts)
             {
               k12p=TotalProducts;
             }
             if(hiv==TotalPages)
             {
               k12p=TotalProducts;
             }
           
           OleDbConnection cn1xp = new OleDbConnection(q1.sCon);
           // Selecting by serial gives PageSize rows per page only when p_type_tmp serials run one
           // after another from 1. The numbers inserted here are integers computed above.
           string sql1xp="select p_type,p_etype,p_type2,xx_website,fabu_date,pic_path,ptype,p2_cont,p_etype2 from p_type_tmp where serial >= "+j12p+" and serial <= "+k12p+" order by fabu_date desc  ";
             OleDbCommand cm1xp = new OleDbCommand(sql1xp, cn1xp);
             cn1xp.Open(); 
             OleDbDataReader dr1xp=cm1xp.ExecuteReader();
             if(dr1xp.HasRows)
             {
               while(dr1xp.Read())
               {
                  string p_etype=dr1xp["p_etype"].ToString().Trim();
                  p_htm="/"+p_etype+"/";
                  ItemUrl=p_htm+dr1xp["xx_website"].ToString().Trim();
                 string p2_type=dr1xp["p_type2"].ToString().Trim();
                 string p_type=dr1xp["p_type"].ToString().Trim()+"-"+p2_type;
                 string fdate=dr1xp["fabu_date"].ToString().Trim();
                 string p2_cont1=dr1xp["p2_cont"].ToString().Trim();
                 int lt11=p2_cont1.Length;
                 if(lt11>=170)
                 {
                  p2_cont1=p2_cont1.Substring(0,170);
                 }
                 string p_etype2=dr1xp["p_etype2"].ToString().Trim();
                 string pic_path=dr1xp["pic_path"].ToString().Trim();
                 System.DateTime fs6=System.DateTime.Parse(fdate);
                 fdate=fs6.ToString("MM-dd");
                 xx_mulu3p=xx_mulu3p+"<LI style='WIDTH: 24%; HEIGHT: 220px'>\r\n<A href='http://"+SiteDomain+ItemUrl+"' >\r\n<IMG alt='"+p_type+"' src='"+pic_path+"' onload=imgadapter(this,75,82)></A>\r\n  <BR><SPAN style='LINE-HEIGHT: 30px'>详细:<A title="+p_type+" href='http://"+SiteDomain+ItemUrl+"' >"+p2_type+"</A></SPAN></LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 220px'>"+p_etype2+"</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 220px; text-align:left; text-indent:0px'>"+p2_cont1+"</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 220px'>"+PhoneText+""+QqText+"<br><a href=#1>更多订购方式</A></LI>\r\n<br>";
                 }
               }
               // The same four-column header as the category page table.
               xx_mulu3p="<UL class=newpro-ul><LI style='WIDTH: 24%; HEIGHT: 20px'>产品与服务</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 20px'>型号版本</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 20px'>简介</LI>\r\n<LI style='WIDTH: 24%; HEIGHT: 20px'>马上订购</LI>\r\n"+xx_mulu3p+"</UL>";
               dr1xp.Close();
               cn1xp.Close(); 

               int j12=0;
               int k12=0;
               j12=PageLinkCount+hiv-1;

               if(j12>TotalPages)
               {
               j12=TotalPages;
               }
               k12=1;
               string p_htm21="";
               p_htm21="";
 // Page-number links. When there are fewer pages than PageLinkCount, the count is lowered to
 // TotalPages and numbers run from the current page to the end: with 3 pages, a width of 5 and
 // page 2, the links are 2 and 3.
 if(TotalPages<PageLinkCount)
               {
               PageLinkCount=TotalPages;
                            k12=hiv;
               for(;k12<=PageLinkCount;k12++)
               {
               p_htm21=p_htm21+"<a href='index-"+k12.ToString().Trim()+".htm'>"+k12.ToString().Trim()+"</a> ";

               }

               }
               else
               {
               int j122=0;
               j122=0;
               // When the window would run past the end, the last PageLinkCount pages are shown:
               // with 10 pages, a width of 5 and page 8, 8+5-1 = 12 > 10, so the links are 6 to
               // 10.
               if((hiv+PageLinkCount-1)>TotalPages)
               {
               j122=TotalPages;
               k12=TotalPages-PageLinkCount+1;

               for(;k12<=j122;k12++)
               {
               p_htm21=p_htm21+"<a href='index-"+k12.ToString().Trim()+".htm'>"+k12.ToString().Trim()+"</a> ";

               }

               }
               else
               {
               // Otherwise the window starts at the current page: with a width of 5, page 3 shows
               // 3 to 7.
               j122=hiv+PageLinkCount-1;
               k12=hiv;

               for(;k12<=j122;k12++)
               {
               p_htm21=p_htm21+"<a href='index-"+k12.ToString().Trim()+".htm'>"+k12.ToString().Trim()+"</a> ";

               }

               }

               }

               // Previous link: page 1 points to itself, any other page to hiv-1.
               int j121=0;
               if(hiv==1)
               {
               j121=1;
               }
               else
               {
               j121=hiv-1;
               }
               // Next link: hiv+1 before the last page. On the last page TotalPages-1 is always
               // below TotalPages, so it is raised back and the link points to the last page
               // itself; with 5 pages, page 5 links to 5.
               int j12z=0;
               if(hiv<TotalPages)
               {
               j12z=hiv+1;
               
               }
               else
               {
               j12z=TotalPages-1;
               if(j12z<TotalPages)
               {
               j12z=TotalPages;
               }
               }


               // Pager order: first (index.htm), previous, the numbered window, next, last
               // (index-N.htm).
               p_htm21="<a href='index.htm'>|<</a> <a href='index-"+j121.ToString().Trim()+".htm'><</a> "+p_htm21+"<a href='index-"+j12z.ToString().Trim()+".htm'>></a> <a href='index-"+TotalPages.ToString().Trim()+".htm'>>|</a> ";
               // The closing link uses CategoryTitle as left by refresh_product, and it is empty
               // when no list-style block set it.
               xx_mulu3p=xx_mulu3p+"<DIV style='CLEAR: both'></DIV><br>"+p_htm21+"<br><A href=http://"+SiteDomain+"/index/>"+CategoryTitle+"</A>";

             // "$c" takes the product table plus pager, after which the shared home blocks are
             // filled as in refresh_product.
             c.Replace("$c",xx_mulu3p);


             // The "首页二" to "首页六" blocks are rebuilt for every page exactly as in refresh_product,
             // but only into this single template.
             string id3b="首页二";
             OleDbConnection cn3 = new OleDbConnection(q1.sCon);
             string sql3="select  xx_title,xx_cont,find_key from xx_index where xx_type = '"+id3b+"' ";
             OleDbCommand cm3 = new OleDbCommand(sql3, cn3);
             cn3.Open(); 
             OleDbDataReader dr3=cm3.ExecuteReader();
             if(dr3.HasRows)
             {
               while(dr3.Read())
               {
                 c.Replace("$2c-t",dr3["xx_title"].ToString().Trim());
                 string cont_tt=dr3["xx_cont"].ToString().Trim();
                 cont_tt=cont_tt.Replace("</p>","<br>");
                 cont_tt=cont_tt.Replace("<p>","<br>");
                 c.Replace("$index-2c",cont_tt);
               }
             }
             dr3.Close();
             cn3.Close();
             string id3b2="首页三";
             OleDbConnection cn32 = new OleDbConnection(q1.sCon);
             string sql32="select  xx_title,xx_cont,find_key from xx_index where xx_type = '"+id3b2+"' ";
             OleDbCommand cm32 = new OleDbCommand(sql32, cn32);
             cn32.Open(); 
             OleDbDataReader dr32=cm32.ExecuteReader();
             if(dr32.HasRows)
             {
               while(dr32.Read())
               {
                 c.Replace("$3c-t",dr32["xx_title"].ToString().Trim());
                 string cont_tt2=dr32["xx_cont"].ToString().Trim();
                 cont_tt2=cont_tt2.Replace("</p>","");
                 cont_tt2=cont_tt2.Replace("<p>","");
                 c.Replace("$index-3c",cont_tt2);
               }
             }
             dr32.Close();
             cn32.Close();

             string id1b="首页四";
             p_htm="";
             string xx_mulu1="";
             string find_key4="";
             OleDbConnection cn14 = new OleDbConnection(q1.sCon);
             string sql14="select top 8 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+id1b+"' ";
             OleDbCommand cm14 = new OleDbCommand(sql14, cn14);
             cn14.Open(); 
             OleDbDataReader dr14=cm14.ExecuteReader();
             if(dr14.HasRows)
             {
               while(dr14.Read())
               {
                 p_htm="/"+dr14["mulu"].ToString().Trim()+"/";
                 ItemUrl=p_htm+dr14["xx_website"].ToString().Trim();
                 string xx_title=dr14["xx_title"].ToString().Trim();
                 string fdate=dr14["fabu_date"].ToString().Trim();
                 find_key4=dr14["find_key"].ToString().Trim();
                 System.DateTime ft=System.DateTime.Parse(fdate);
                 fdate=ft.ToString("MM-dd");
                 xx_mulu1=xx_mulu1+"<LI><SPAN>"+fdate+"</SPAN><A title=\""+HttpUtility.HtmlAttributeEncode(xx_title)+"\"  href=http://"+SiteDomain+ItemUrl+">"+xx_title+"</A></LI>\r\n";
               }
             }
             dr14.Close();
             cn14.Close();
             string ft1=System.DateTime.Now.ToString("MM-dd").Trim();
             xx_mulu1=xx_mulu1+"<LI><b>"+ft1+"</b><A title="+find_key4+"  href=http://"+SiteDomain+p_htm+">[ "+find_key4+" ]更多...</A></LI>\r\n";
             c.Replace("$index-4c",xx_mulu1);
             c.Replace("$4c-t",find_key4);

             string id1b5="首页五";
             p_htm="";
             string xx_mulu5="";
             string find_key5="";
             OleDbConnection cn15 = new OleDbConnection(q1.sCon);
             string sql15="select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+id1b5+"' ";
             OleDbCommand cm15 = new OleDbCommand(sql15, cn15);
             cn15.Open(); 
             OleDbDataReader dr15=cm15.ExecuteReader();
             if(dr15.HasRows)
             {
               while(dr15.Read())
               {
                 p_htm="/"+dr15["mulu"].ToString().Trim()+"/";
                 ItemUrl=p_htm+dr15["xx_website"].ToString().Trim();
                 string xx_title=dr15["xx_title"].ToString().Trim();
                 string fdate=dr15["fabu_date"].ToString().Trim();
                 find_key5=dr15["find_key"].ToString().Trim();
                 System.DateTime ft=System.DateTime.Parse(fdate);
                 fdate=ft.ToString("MM-dd");
                 xx_mulu5=xx_mulu5+"<LI><SPAN>"+fdate+"</SPAN><A title=\""+HttpUtility.HtmlAttributeEncode(xx_title)+"\"  href=http://"+SiteDomain+ItemUrl+">"+xx_title+"</A></LI>\r\n";
               }
             }
             dr15.Close();
             cn15.Close();
             string ft5=System.DateTime.Now.ToString("MM-dd").Trim();
             xx_mulu5=xx_mulu5+"<LI><b>"+ft5+"</b><A title="+find_key5+"  href=http://"+SiteDomain+p_htm+">[ "+find_key5+" ]更多...</A></LI>\r\n";

             c.Replace("$index-5c",xx_mulu5);
             c.Replace("$5c-t",find_key5);

             string id1b6="首页六";
             p_htm="";
             string xx_mulu6="";
             string find_key6="";
             OleDbConnection cn16 = new OleDbConnection(q1.sCon);
             string sql16="select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+id1b6+"' ";
             OleDbCommand cm16 = new OleDbCommand(sql16, cn16);
             cn16.Open(); 
             OleDbDataReader dr16=cm16.ExecuteReader();
             if(dr16.HasRows)
             {
               while(dr16.Read())
               {
                 p_htm="/"+dr16["mulu"].ToString().Trim()+"/";
                 ItemUrl=p_htm+dr16["xx_website"].ToString().Trim();
                 string xx_title=dr16["xx_title"].ToString().Trim();
                 string fdate=dr16["fabu_date"].ToString().Trim();
                 find_key6=dr16["find_key"].ToString().Trim();
                 System.DateTime ft=System.DateTime.Parse(fdate);
                 fdate=ft.ToString("MM-dd");
                 xx_mulu6=xx_mulu6+"<LI><SPAN>"+fdate+"</SPAN><A title=\""+HttpUtility.HtmlAttributeEncode(xx_title)+"\"  href=http://"+SiteDomain+ItemUrl+">"+xx_title+"</A></LI>\r\n";
               }
             }
             dr16.Close();
             cn16.Close();
             string ft6=System.DateTime.Now.ToString("MM-dd").Trim();
             xx_mulu6=xx_mulu6+"<LI><b>"+ft6+"</b><A title="+find_key6+"  href=http://"+SiteDomain+p_htm+">[ "+find_key6+" ]更多...</A></LI>\r\n";
             c.Replace("$index-6c",xx_mulu6);
             c.Replace("$6c-t",find_key6);

                // Page 1 is also saved as the folder's index.htm, which is the target of the
                // pager's first-page link.
                if(hiv==1)
                {
                 string p_name_m="../"+tb_p_etype.Text.Trim()+"/index.htm";
 
                try{     

                     string filePath1 = HttpContext.Current.Server.MapPath(p_name_m);
                    //判断文件是否存在，如果存在则删除
                    if (System.IO.File.Exists(filePath1))
                    {
                    System.IO.File.Delete(filePath1);
                    }


	                sw=new System.IO.StreamWriter(filePath1,false,System.Text.Encoding.GetEncoding("utf-8"));
	                sw.WriteLine(c);
	                sw.Flush();
	                sw.Close();
                }
              catch
              {
               Response.Write("<script>alert(\"出错啦!..动态首页..请重新登录.\")</script>");
               }                    
                 
                 }
                      // Every page, page 1 included, is also written as index-N.htm. A failure
                      // only shows an alert and the loop goes on to the next page.
                      try{  
string filePath2 = HttpContext.Current.Server.MapPath(p_name);
                    //判断文件是否存在，如果存在则删除
                    if (System.IO.File.Exists(filePath2))
                    {
                    System.IO.File.Delete(filePath2);
                    }


	                sw=new System.IO.StreamWriter(filePath2,false,System.Text.Encoding.GetEncoding("utf-8"));
	                sw.WriteLine(c);
	                sw.Flush();
	                sw.Close();
                      }
              catch
              {
               Response.Write("<script>alert(\"出错啦!..动态首页..请重新登录.\")</script>");
               }   




            }

     }
     /// <summary>
     /// Builds RssItems in two steps. First one item per newest product (up to 8) is added. Then
     /// the newest product supplies the channel header, which is wrapped around those items
     /// together with a fixed closing item and the closing channel and rss tags. With no products
     /// RssItems stays empty.
     /// </summary>
     private void crss()
        {
            SiteDatabase q1=new SiteDatabase();
            OleDbConnection cn1 = new OleDbConnection(q1.sCon);
            // Links are built from SiteDomain, so the domain must have been read earlier in the
            // request.
            string sql1="select top 8 p_type,p_etype,p_type2,xx_website,fabu_date,description,p2_cont,keyword from p_type order by fabu_date desc  ";
            OleDbCommand cm1 = new OleDbCommand(sql1, cn1);
             cn1.Open(); 
             OleDbDataReader dr1=cm1.ExecuteReader();
             if(dr1.HasRows)
             {
               while(dr1.Read())
               {
                  string ftt="";
                  string uu1="";
                  string description1="";
                  string p2_cont1="";
                  string keyword1="";
                  ftt=dr1["p_type"].ToString().Trim()+":"+dr1["p_type2"].ToString().Trim();
                  string p_etype1=dr1["p_etype"].ToString().Trim();
                  string xx_website1=dr1["xx_website"].ToString().Trim();
                  string fabu_date1=dr1["fabu_date"].ToString().Trim();
                  description1=dr1["description"].ToString().Trim();
                  p2_cont1=dr1["p2_cont"].ToString().Trim();
                  keyword1=dr1["keyword"].ToString().Trim();
                  string au1="Alex Sample";
                  uu1="/"+p_etype1+"/"+xx_website1;
                  // pubDate uses the pattern "yyyy-MM-dd-hhmmss", where hh is the 12-hour clock: a
                  // time of 14:05:09 is written as "020509".
                  fabu_date1=System.DateTime.Parse(fabu_date1).ToString("yyyy-MM-dd-hhmmss");
                   // Title and category are HTML-encoded. The summary sits inside a CDATA section,
                   // so its markup is passed through as it is.
                   RssItems=RssItems+"<item>\r\n<title>"+HttpUtility.HtmlEncode(ftt)+"</title>\r\n<author>"+au1+"</author>\r\n<link>http://"+SiteDomain+uu1+"</link>\r\n<pubDate>"+fabu_date1+"</pubDate>\r\n<guid>http://"+SiteDomain+uu1+"</guid>\r\n<description><![CDATA[<div class=STYLE2 align=center>"+ftt+"</div><div align=left>"+p2_cont1+"...</p></div>]]></description>\r\n<category>"+HttpUtility.HtmlEncode(keyword1)+"</category>\r\n</item>\r\n";

               
               }
             }
             dr1.Close();
             cn1.Close();
              OleDbConnection cn11 = new OleDbConnection(q1.sCon);
            // The second query reads only the newest row, which gives the channel title, link,
            // description and date.
            string sql11="select top 1 p_type,p_etype,p_type2,xx_website,fabu_date,description,p2_cont,keyword from p_type order by fabu_date desc  ";
            OleDbCommand cm11 = new OleDbCommand(sql11, cn11);
             cn11.Open(); 
             OleDbDataReader dr11=cm11.ExecuteReader();
             if(dr11.HasRows)
             {
               while(dr11.Read())
               {
                  string ftt="";
                  string uu1="";
                  string description1="";
                  string p2_cont1="";
                  string keyword1="";
                   ftt=dr11["p_type"].ToString().Trim()+":"+dr11["p_type2"].ToString().Trim();
                  string p_etype1=dr11["p_etype"].ToString().Trim();
                  string xx_website1=dr11["xx_website"].ToString().Trim();
                  string fabu_date1=dr11["fabu_date"].ToString().Trim();
                  description1=dr11["description"].ToString().Trim();
                  p2_cont1=dr11["p2_cont"].ToString().Trim();
                  keyword1=dr11["keyword"].ToString().Trim();
                  string au1="Alex Sample";
                  uu1="/"+p_etype1+"/"+xx_website1;
                  fabu_date1=System.DateTime.Parse(fabu_date1).ToString("yyyy-MM-dd-hhmmss");
                   // RssItems is replaced, not added to: the items built above are put inside the
                   // channel header, and the fixed closing item and end tags follow them.
                   RssItems="<channel>\r\n<title>"+HttpUtility.HtmlEncode(ftt)+"</title>\r\n<link>http://"+SiteDomain+uu1+"</link>\r\n<description>"+description1+"</description>\r\n<generator>Sample Works Seo 2009</generator>\r\n<language>zh-CN</language>\r\n<copyright>Copyright marketing-sample.example Some Rights Reserved.</copyright>\r\n<pubDate>"+fabu_date1+"</pubDate>\r\n"+RssItems+"<item>\r\n<title>企业网络营销策划专家</title>\r\n<author>Alex Sample</author>\r\n<link>http://www.marketing-sample.example/z_blog/catalog.asp?cate=15</link>\r\n<pubDate>2004-12-10-024122</pubDate>\r\n<guid>http://www.marketing-sample.example/z_blog/catalog.asp?cate=15</guid>\r\n<description><![CDATA[<div class=STYLE2 align=center>企业网络营销策划专家</div>\r\n<div align=left>\r\n专家简介:\r\n创办外贸类垂直跟单网,从事企业跟单流程管理,企业跟单管理系统的研究与开发,\r\n提供丰富的跟单行业的信息,帮助企业解决跟单过程中的大事,杂事,琐碎事,使跟单更加轻松;\r\n04年以来,致力于网络策划、网络营销与网络推广方面的研究与实践,立志于为企业制作真正的网络营销站点，使网站成为企业的直接赢利工具，为企业带来直接的业务与利润。\r\n成功网站:\r\n1.示例网 www.trade-sample.example;\r\n2.营销型企业网站 www.marketing-sample.example;\r\n3.联系方式:13800000000,0571-00000000;\r\n4.QQ:10000000;msn:msn@trade-sample.example.\r\n</div>]]></description>\r\n<category>企业网络营销策划</category>\r\n</item>\r\n</channel>\r\n</rss>\r\n";

               
               }
             }
             dr11.Close();
             cn11.Close();



        }
        /// <summary>
        /// Fills the RSS template and publishes it. "$stx" in ../mb-rss.xml is replaced with the
        /// output of crss. The result is written to ../skins/2.htm, then copied over ../rss.xml and
        /// ../z_blog/rss.xml.
        /// </summary>
        private void refresh_rss()
        {
            SiteDatabase q1=new SiteDatabase();
            System.Text.StringBuilder c=new System.Text.StringBuilder();
	        System.Text.StringBuilder c2=new System.Text.StringBuilder();
	        System.Text.Encoding UTF8=System.Text.Encoding.GetEncoding("utf-8");
             string p_file="";
               p_file=HttpContext.Current.Server.MapPath("../mb-rss.xml");
	        System.IO.StreamReader sr=null;
	        System.IO.StreamWriter sw=null;
	        try
	        {
		       sr=new System.IO.StreamReader(p_file,UTF8);
		       string line;
		       while((line=sr.ReadLine())!=null)
		       {
			       c2.Append(line + "\r\n");
		       }
		       sr.Close();
		
				
 	        }
	        catch(Exception e)
	        {
		        HttpContext.Current.Response.Write(e.Message);
 		        HttpContext.Current.Response.End();
		        sr.Close();
 	        }

                // crss must run after the template is loaded and before "$stx" is replaced; it
                // reads SiteDomain, set by the earlier rebuild steps.
                crss();
                c2.Replace("$stx",RssItems);
            try
            {
               string filePath2 = HttpContext.Current.Server.MapPath("../skins/2.htm");
                    //判断文件是否存在，如果存在则删除
              if (System.IO.File.Exists(filePath2))
              {
                  System.IO.File.Delete(filePath2);
              }
 
	           sw=new System.IO.StreamWriter(filePath2,false,System.Text.Encoding.GetEncoding("utf-8"));
	           sw.WriteLine(c2);
	           sw.Flush();
	           sw.Close();

               // The copies are made only when 2.htm exists, and the true argument makes File.Copy
               // overwrite existing copies.
               string filePath3 = HttpContext.Current.Server.MapPath("../rss.xml");
               if (System.IO.File.Exists(filePath2))
               {
                  System.IO.File.Copy(filePath2,filePath3,true);
              }

                string filePath4 = HttpContext.Current.Server.MapPath("../z_blog/rss.xml");
               if (System.IO.File.Exists(filePath2))
               {
                  System.IO.File.Copy(filePath2,filePath4,true);
              }

            }
            catch
            {
            Response.Write("<script>alert(\"出错啦!.请重新登录.\")</script>");
            }

        }

		/// <summary>
		/// Accepts a name only if it is a single file or folder name. "." and ".." are rejected,
		/// and so is any name containing a character from GetInvalidFileNameChars, which includes
		/// the path separators. "shoes" passes, while "a/b" and ".." fail. The empty string passes.
		/// </summary>
		private static bool IsPathSegment(string name)
		{
			return name!="." && name!=".." && name.IndexOfAny(Path.GetInvalidFileNameChars())<0;
		}

		/// <summary>
		/// Checks the extension against the file patterns of the installed GDI+ image decoders.
		/// "photo.jpeg" becomes "*.JPEG", which is compared case-insensitively with each pattern in
		/// lists such as "*.JPG;*.JPEG;*.JPE;*.JFIF".
		/// </summary>
		private static bool IsImageFileName(string fileName)
		{
			string ext="*"+Path.GetExtension(Path.GetFileName(fileName)).ToUpperInvariant();
			// Names without an extension give "*", and are rejected before the decoders are
			// searched.
			if(ext=="*"||ext=="*.")
			{
				return false;
			}
			foreach(System.Drawing.Imaging.ImageCodecInfo codec in System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders())
			{
				// FilenameExtension holds several patterns separated by ';'. Each one is trimmed
				// and upper-cased before the compare.
				foreach(string pattern in codec.FilenameExtension.Split(';'))
				{
					if(pattern.Trim().ToUpperInvariant()==ext)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Checks the folder and file names, then rebuilds pages in a fixed order. refresh_product
		/// sets SiteDomain, PicPrefix and CategoryTitle; refresh_index uses them for the listing
		/// pages; refresh_rss uses SiteDomain for the feed.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
		    // The same name check as in ImageButton1_Click, because both values become parts of
		    // file paths on disk.
		    if(!IsPathSegment(tb_p_etype.Text.Trim())||!IsPathSegment(FileNameText.Text.Trim()))
		    {
		        Response.Write("<script>alert(\"请输入相关内容!\")</script>");
		        return;
		    }
            refresh_product();
		    refresh_index();
            refresh_rss();
		}

		/// <summary>
		/// Cleans the editor text and adds keyword links, then puts the result back into the editor
		/// without saving it. Saving is left to ImageButton1_Click.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
    		SiteDatabase q1=new SiteDatabase();
   	        string b="";
   	        string c="";
   	        string d="";
            b=tb_xx_cont.Value.Trim();
            b=b.Replace("<br />","\u0001");
            b=b.Replace("<br>","\u0002");
            b=b.Replace("</p>","\u0003"); 
            b=b.Replace("<p>","\u0004");
            b=b.Replace("<img","\u0005");    
            b=b.Replace("<a","\u0006");    
            b=b.Replace("src","\u0007");    
            b=b.Replace("</a>","\u0008"); 
            b=b.Replace("<form","\u000E");    
            b=b.Replace("</form>","\u000F");    
            b=b.Replace("<input","\u0010");    
            b=b.Replace("onSubmit","\u0011");    
            // What RemoveHTML strips is decided in SiteDatabase. The sequences swapped out above
            // come back whatever it removes.
            b=q1.RemoveHTML(b);
            b=b.Replace("\u0001","<br />");
            b=b.Replace("\u0002","<br>");
            b=b.Replace("\u0003","</p>");
            b=b.Replace("\u0004","<p>");
            b=b.Replace("\u0005","<img"); 
            b=b.Replace("\u0006","<a"); 
            b=b.Replace("\u0007","src");    
            b=b.Replace("\u0008","</a>"); 
            b=b.Replace("\u000E","<form");    
            b=b.Replace("\u000F","</form>");    
            b=b.Replace("\u0010","<input");    
            b=b.Replace("\u0011","onSubmit"); 
            // Only the exact spellings "Seo" and "SEO" are lowercased; other mixed-case forms are
            // left alone.
            b=b.Replace("Seo","seo");
            b=b.Replace("SEO","seo");

            OleDbConnection cn1 = new OleDbConnection(q1.sCon);
            // Every key2 row is applied in turn, so each keyword's LinkKeyword call sees the text
            // as already changed by the rows before it.
            string sql1="select key2,url from key2  ";
            OleDbCommand cm1 = new OleDbCommand(sql1, cn1);
             cn1.Open(); 
             OleDbDataReader dr1=cm1.ExecuteReader();
             if(dr1.HasRows)
             {
               while(dr1.Read())
               {
                c=dr1["key2"].ToString().Trim();
                d=dr1["url"].ToString().Trim();
                b=q1.LinkKeyword(b,c,d);

               }
             }
              dr1.Close();
              cn1.Close();
              // The result replaces the editor content so the user can review it before saving.
              tb_xx_cont.Value=b;
        }
	}
}
