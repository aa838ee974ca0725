/*
 * Admin page that lists xx_index entries in an eight-row paged DataGrid and writes the entries of
 * one category into a PDF file under the ../pdf folder. The list leaves out rows whose xx_type
 * matches the pattern in xx. Page_Load turns away sessions not logged in as "seo" and, on the
 * first request, fills the category drop-down from lanmu and binds the grid. The search button
 * rebinds filtered by the chosen category, and the four paging links rebind with a new page index,
 * after which IsFirstLastPage switches those links on or off. The PDF button builds an iTextSharp
 * document with one chapter per row of the chosen category, then redirects the browser to the new
 * file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;


namespace QaForum
{
	public class PdfGeneratorPage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DropDownList cb_xx_type;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox tb_fn;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton PageFirst;
		protected System.Web.UI.WebControls.LinkButton PagePrev;
		protected System.Web.UI.WebControls.LinkButton PageNext;
		protected System.Web.UI.WebControls.LinkButton PageLast;
		protected System.Web.UI.WebControls.TextBox tb_fname;
		protected System.Web.UI.WebControls.TextBox tb_pwd;
		protected System.Web.UI.WebControls.TextBox tb_url;
	
		/// <summary>
		/// LIKE pattern bound as the last parameter of every listing query; used with NOT LIKE, it
		/// drops rows whose xx_type starts with the text before the '%'.
		/// </summary>
		public string xx="首页%";

		/// <summary>
		/// Either check redirects to login.aspx, and Redirect ends the request, so binding runs
		/// only when shyhao is "seo" and free is not "1". Binding is skipped on postback so that
		/// event handlers see the grid and drop-down state restored from view state.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["free"].ToString()=="1")
				this.Response.Redirect("login.aspx");
			SiteDatabase cson=new SiteDatabase();
			// 在此处放置用户代码以初始化页面
			if((String)this.Session["shyhao"].ToString()!="seo")
				this.Response.Redirect("login.aspx");
			if(!this.IsPostBack)
			{
				list_lm();
				find_data_grid();
			}
		}
		/// <summary>
		/// Appends each lanmu.lm_name, trimmed, to the category drop-down in reader order; it runs
		/// only on the first load, because items persist in view state and a second call would add
		/// them again.
		/// </summary>
		private void list_lm()
		{
			SiteDatabase cson=new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection(cson.sCon);
			string  strcon="select * from lanmu ";

			System.Data.OleDb.OleDbCommand CON=new System.Data.OleDb.OleDbCommand(strcon,conn);
			conn.Open();
			System.Data.OleDb.OleDbDataReader conread=CON.ExecuteReader();

			if(conread.HasRows)
			{
				while(conread.Read())
				{
					this.cb_xx_type.Items.Add(conread["lm_name"].ToString().Trim());
				}
			}								
			conread.Close();
			conn.Close();

		}
		/// <summary>
		/// Trims the bound value's text; obj must not be null, since ToString is called on it
		/// directly.
		/// </summary>
		protected string formatstr(object obj)
		{
			return obj.ToString().Trim();
		}
		/// <summary>
		/// Text of 48 or more characters is cut to 48, trimmed and given "...": a 60-character
		/// title becomes its first 48 characters plus "...", and exactly 48 characters also gets
		/// "...". Shorter text is returned unchanged.
		/// </summary>
		protected string substr2(object obj)
		{
			string s=obj.ToString().Trim();
			if(s!=null)
			{
				if(s.Length>=48)
				{
					return s.Substring(0,48).Trim()+"...";
				}
				else
				{				
					return s.Substring(0,s.Length).Trim();
				
				}

			}
			else
			{
				return "...";
			}
		}
		/// <summary>
		/// Same rule as substr2 with a 74-character limit, e.g. 80 characters become the first 74
		/// plus "...".
		/// </summary>
		protected string substr(object obj)
		{
			string s=obj.ToString().Trim();
			if(s!=null)
			{
				if(s.Length>=74)
				{
					return s.Substring(0,74).Trim()+"...";
				}
				else
				{				
					return s.Substring(0,s.Length).Trim();
				
				}

			}
			else
			{
				return "...";
			}
		}

		/// <summary>
		/// Same rule with a 16-character limit, e.g. a 20-character value becomes 16 characters
		/// plus "...".
		/// </summary>
		protected string substr16(object obj)
		{
			string s=obj.ToString().Trim();
			if(s!=null)
			{
				if(s.Length>=16)
				{
					return s.Substring(0,16).Trim()+"...";
				}
				else
				{				
					return s.Substring(0,s.Length).Trim();
				
				}
			}
			else
			{
				return "...";
			}
		}
		/// <summary>
		/// The scalar query only tests whether any row survives the filter: ExecuteScalar gives
		/// null when there are no rows, and then only Label1 is set and the grid is left unbound.
		/// Otherwise the page index is reset to 0 before binding, so an index kept from a longer
		/// listing cannot exceed the new page count.
		/// </summary>
		private void find_data_grid()
		{
			SiteDatabase cson=new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection(cson.sCon);
			string  strcon="select serial from xx_index where xx_type not like ? ";
			System.Data.OleDb.OleDbCommand CON=new System.Data.OleDb.OleDbCommand(strcon,conn);
			CON.Parameters.Add(new System.Data.OleDb.OleDbParameter("@xx",xx));
			conn.Open();
			if(CON.ExecuteScalar()==null)
			{
				this.Label1.Text="没有记录.";
				conn.Close();
			}
			else
			{
				conn.Close();
				this.DataGrid1.CurrentPageIndex=0;

				System.Data.OleDb.OleDbConnection conn1=new System.Data.OleDb.OleDbConnection(cson.sCon);
				string  strcon1="select hyhao,serial,xx_type,xx_title,xx_jianjie,fabu_date,find_key,xx_website from xx_index where xx_type not like ? ";
				System.Data.OleDb.OleDbDataAdapter ADAPTER=new System.Data.OleDb.OleDbDataAdapter(strcon1,conn1);
				ADAPTER.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@xx",xx));
				conn1.Open();
				System.Data.DataSet DS1=new DataSet();
				ADAPTER.Fill(DS1);
			
				// Eight rows per page; DataKeyField lets later handlers read each row's serial
				// from DataKeys.
				this.DataGrid1.PageSize=8;
				this.DataGrid1.DataSource=DS1;
				this.DataGrid1.DataKeyField="serial";
				this.DataGrid1.DataBind();
				conn1.Close();
				IsFirstLastPage();
			}
		}

		/// <summary>
		/// Lists only rows whose xx_type equals the chosen category, ordered by xx_website. Unlike
		/// find_data_grid, an empty result still binds the grid, which then shows no rows, and the
		/// message goes to Label2.
		/// </summary>
		private void find_data_grid2(string szx_type)
		{
			SiteDatabase cson=new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection(cson.sCon);
			string strcon="select hyhao,serial from xx_index  where xx_type =  ? and  xx_type not like ? ";
			System.Data.OleDb.OleDbCommand CON=new System.Data.OleDb.OleDbCommand(strcon,conn);
			// OleDb binds parameters by position, not by name, so the category must be added
			// before xx to match the order of the two '?' marks.
			CON.Parameters.Add(new System.Data.OleDb.OleDbParameter("@xx_type",szx_type));
			CON.Parameters.Add(new System.Data.OleDb.OleDbParameter("@xx",xx));
			conn.Open();
			if(CON.ExecuteScalar()==null)
				this.Label2.Text="没有记录.";
			conn.Close();
			this.DataGrid1.CurrentPageIndex=0;

			System.Data.OleDb.OleDbConnection conn1=new System.Data.OleDb.OleDbConnection(cson.sCon);
			string strcon1="select hyhao,serial,xx_type,xx_title,xx_jianjie,fabu_date,find_key,xx_website from xx_index  where xx_type =  ? and  xx_type not like ? order by xx_website ";
			System.Data.OleDb.OleDbDataAdapter ADAPTER=new System.Data.OleDb.OleDbDataAdapter(strcon1,conn1);
			ADAPTER.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@xx_type",szx_type));
			ADAPTER.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@xx",xx));
			conn1.Open();
			System.Data.DataSet DS1=new DataSet();
			ADAPTER.Fill(DS1);
			
			this.DataGrid1.PageSize=8;
			this.DataGrid1.DataSource=DS1;
			this.DataGrid1.DataKeyField="serial";
			this.DataGrid1.DataBind();
			conn1.Close();
			IsFirstLastPage();
		}
		//分页
		private void PageCut_Click(object sender, System.EventArgs e)
		{

			// The sender's CommandArgument picks the new page index. Prev and Next are clamped to
			// 0 and PageCount-1, so on page index 4 of 5 pages, Next stays at 4. An argument that
			// matches no case leaves the index as it is and only rebinds.
			string CommandArgument=((LinkButton)sender).CommandArgument;
			switch (CommandArgument)
			{
				case "First":
					this.DataGrid1.CurrentPageIndex=0;
					break;
				case "Prev":
					this.DataGrid1.CurrentPageIndex=Math.Max(0,this.DataGrid1.CurrentPageIndex-1);
					break;
				case "Next":
					this.DataGrid1.CurrentPageIndex=Math.Min(this.DataGrid1.PageCount-1,this.DataGrid1.CurrentPageIndex+1);
					break;
				case "Last":   
					this.DataGrid1.CurrentPageIndex=this.DataGrid1.PageCount-1;
                    break;
			}

			SiteDatabase cson=new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection(cson.sCon);
			string strcon="";
			// The category filter applies only while tb_find_key has text, which the drop-down's
			// change handler fills; an empty box lists every row, as find_data_grid does. Both
			// tests must agree so that the parameter count matches the '?' marks in the chosen
			// query.
			if(this.tb_find_key.Text.Trim()!="")
			{
				strcon="select hyhao,serial,xx_type,xx_title,xx_jianjie,fabu_date,find_key,xx_website from xx_index where xx_type =  ? and  xx_type not like ?  order by xx_website  ";
			}
			else
				strcon="select hyhao,serial,xx_type,xx_title,xx_jianjie,fabu_date,find_key,xx_website from xx_index where xx_type not like ?  ";
			System.Data.OleDb.OleDbDataAdapter ADAPTER=new System.Data.OleDb.OleDbDataAdapter(strcon,conn);
			if(this.tb_find_key.Text.Trim()!="")
				ADAPTER.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@xx_type",cb_xx_type.SelectedItem.Text.Trim()));
			ADAPTER.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@xx",xx));
			conn.Open();
			System.Data.DataSet DS1=new DataSet();
			ADAPTER.Fill(DS1);
			
			this.DataGrid1.PageSize=8;
			this.DataGrid1.DataSource=DS1;
			this.DataGrid1.DataBind();
			conn.Close();
			IsFirstLastPage();

			// Shows the page count followed by the 1-based current page, e.g. "总页数: 5/2" on the
			// second of five pages.
			int n=this.DataGrid1.CurrentPageIndex+1;
			this.Label2.Text="总页数: "+this.DataGrid1.PageCount.ToString()+'/'+n.ToString().Trim();
		}

		/// <summary>
		/// With no pages, all four links are off; with one page, Prev and Next are off. With
		/// several pages, Prev is off on the first page and Next is off on the last. First and Last
		/// are switched on only in the not-last-page branch; otherwise they keep their previous
		/// state.
		/// </summary>
		private void IsFirstLastPage()
		{
			if(DataGrid1.PageCount > 0)
			{
				if(DataGrid1.PageCount != 1)
				{  
					if(DataGrid1.CurrentPageIndex == 0)
						PagePrev.Enabled = false;
					else
						PagePrev.Enabled = true;

					if(DataGrid1.CurrentPageIndex == (DataGrid1.PageCount - 1))
						PageNext.Enabled = false;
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
		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent attaches the Load and click handlers; without it, neither Page_Load
		/// nor any button handler would run.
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
			this.cb_xx_type.SelectedIndexChanged += new System.EventHandler(this.cb_xx_type_SelectedIndexChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.PageFirst.Click+=new EventHandler(PageCut_Click);
			this.PagePrev.Click+=new EventHandler(PageCut_Click);
			this.PageNext.Click+=new EventHandler(PageCut_Click);
			this.PageLast.Click+=new EventHandler(PageCut_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// The copied category makes tb_find_key non-empty, which in turn makes PageCut_Click
		/// filter by the drop-down's selection.
		/// </summary>
		private void cb_xx_type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.tb_find_key.Text=this.cb_xx_type.SelectedItem.Text.Trim();
		}

		/// <summary>
		/// Lists only the selected category, starting from page one.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			this.find_data_grid2(this.cb_xx_type.SelectedItem.Text.Trim());
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			//建立pdf文档
			String pdfDir=Path.GetFullPath(System.Web.HttpContext.Current.Server.MapPath("../pdf/")).TrimEnd(Path.DirectorySeparatorChar)+Path.DirectorySeparatorChar;
			// The name from tb_fname is resolved against the pdf folder, whose path is forced to
			// end in exactly one separator. A name whose full path leaves that folder, e.g.
			// "..\x.pdf", is refused before any file is created, and so is an empty name, which
			// resolves to the folder itself.
			String fn=Path.GetFullPath(Path.Combine(pdfDir,this.tb_fname.Text.Trim()));
			if(!fn.StartsWith(pdfDir,StringComparison.OrdinalIgnoreCase) || fn.Length==pdfDir.Length)
			{
				Response.Write("<script>alert(\"文件名无效!\")</script>");
				return;
			}
			iTextSharp.text.Document document=new iTextSharp.text.Document();		//文档当前内存中
			// FileMode.Create overwrites an existing file of the same name.
			PdfWriter write=PdfWriter.GetInstance(document,new FileStream(fn, FileMode.Create));			//生成PDF文档Stream

			write.ViewerPreferences=524288;
			write.ViewerPreferences=128;
			write.ViewerPreferences=256;

			//pdf权限
			write.SetEncryption(false,tb_pwd.Text.Trim(),tb_pwd.Text.Trim(),PdfWriter.AllowCopy);  

// 1，使用CreateFont创建一个字体
			String font=HttpContext.Current.Server.MapPath("../pdf/SIMHEI.TTF");		//装入字体
			// Identity-H encoding lets the TrueType font from the pdf folder render the Chinese
			// text. FontChapter (14 point) serves the header and the chapter titles.
			BaseFont objT=BaseFont.CreateFont(font, BaseFont.IDENTITY_H,false); 
			iTextSharp.text.Font FontChapter=new iTextSharp.text.Font(objT,14);

//2，创建第一个标头
			HeaderFooter header=new HeaderFooter(new Phrase(this.tb_fn.Text.Trim()+"-------Sampleware www.sampleware.example pdf生成工具生成",FontChapter),false);	
			// The header and the metadata below are set before document.Open; iTextSharp takes
			// metadata only before the document is opened.
			document.Header=header;
			//加载字体

			String font1=HttpContext.Current.Server.MapPath("../pdf/SIMHEI.TTF");		//装入字体
			BaseFont objT1=BaseFont.CreateFont(font1, BaseFont.IDENTITY_H,false); 
		 // Same font at 16 point, used for the chapter bodies.
		 iTextSharp.text.Font FontChapter1=new iTextSharp.text.Font(objT1,16);

			document.AddTitle("2009网络营销秘笈");
			document.AddAuthor("www.sampleware.example sampleware pdf工具生成");
			document.AddSubject("网络营销探秘");
			document.AddKeywords("中小企业网络营销");
			document.AddCreator("Sampleware");

			document.AddCreationDate();
			document.AddProducer();
			// Content can be added only after Open.
			document.Open();
			//迭加连接
			Anchor anchorTarget = new Anchor("I WANT TO DOWNLOAD:THIS RAR\tPACKAGE!"
				,FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 12, iTextSharp.text.Font.UNDERLINE, new iTextSharp.text.Color(0, 0   , 255)));

		// A single Anchor, pointing at tb_url and named from tb_fn, is appended to the end of
		// every chapter body.
		anchorTarget.Reference=(this.tb_url.Text.Trim());
		anchorTarget.Name=(this.tb_fn.Text.Trim());

			//数据读取部分
			String nlm=this.cb_xx_type.SelectedItem.Text.Trim();
			SiteDatabase cson=new SiteDatabase();
			System.Data.OleDb.OleDbConnection conn=new System.Data.OleDb.OleDbConnection(cson.sCon);
			// Reads every row of the chosen category in serial order; this query has no NOT LIKE
			// filter, unlike the listings.
			string strcon="select xx_title,xx_cont from xx_index  where xx_type = ? order by serial  ";
			System.Data.OleDb.OleDbCommand CON=new System.Data.OleDb.OleDbCommand(strcon,conn);
			CON.Parameters.Add(new System.Data.OleDb.OleDbParameter("@xx_type",nlm));
			conn.Open();
			System.Data.OleDb.OleDbDataReader conread=CON.ExecuteReader();
			int chapterNo=0;
			if(conread.HasRows)
			{
				while(conread.Read())
				{


					Paragraph pChapter=new Paragraph(conread["xx_title"].ToString().Trim(),FontChapter);
					// The pre-increment numbers the chapters 1, 2, 3 in read order.
					Chapter chapter=new Chapter(pChapter,++chapterNo);
					document.Add(chapter);

					// HTML is stripped first, then the replacements run in order. Whole entities
					// are removed before the bare '&'; otherwise "&nbsp;" would leave "nbsp;". The
					// "dquo;" pass removes what is left of other quote entities once '&' is gone.
					String xt=cson.RemoveHTML(conread["xx_cont"].ToString().Trim());
					//过滤
					xt=xt.Replace("&nbsp;","");			
					xt=xt.Replace("&rdquo;","");
					xt=xt.Replace("&ldquo;","");
					xt=xt.Replace("&","");
					xt=xt.Replace("dquo;","");
					xt=xt.Replace("pub-0000000000000000","");
					xt=xt.Replace("google_ad_","");
					// The trailing newline puts the appended link on its own line after the body.
					xt=xt+"\n";
					Paragraph pxt=new Paragraph(xt,FontChapter1);
					//向文本对象添加rar申请链接
					pxt.Add(anchorTarget);

					document.Add(pxt);
				}
			}
			conread.Close();
			conn.Close();


			//关闭文档
			document.Close();
			Response.Write("<script>alert(\"生成一个pdf文件:\"+'"+fn+"')</script>");
			// The redirect uses the name as typed, relative to ../pdf, which is the folder fn was
			// written into.
			Response.Redirect("../pdf/"+this.tb_fname.Text.Trim());
		}
	}
}
