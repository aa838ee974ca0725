using System;
using System.Web.UI;

namespace QaForum
{
	// The piece of TemplatePage that the others use and none holds: the shared fields and the event wiring.
	public partial class TemplatePage
	{
		public int TotalRecords, PageCount;
		// the columns whose last article bounds the dynamic home pages (refresh_index2), as the other admin pages name them
		public string ArticleType = "首页%";
		public string ProductCss, PageCss, SiteDomain, ContactLine, ArticleUrl, xx_dir, FooterHtml, xh_index, xx_find,
			xx_quest, xx_feedback, xx_cust, p_dir, xx_type14, dm2, lm_type, OutputPath, OrderHtml;

		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.btnYin.Click += (s, e) => rebuild_index();
			this.btnYin2.Click += (s, e) => refresh_index2();
			this.btnYin3.Click += (s, e) => refresh_product();
			this.btnYin4.Click += (s, e) => refresh_mb();
			this.btnYin5.Click += (s, e) => rebuild_lanmu();
			this.btnYin6.Click += (s, e) => rebuild_file();
			this.PageFirst.Click += new EventHandler(this.PageCut_Click);
			this.PagePrev.Click += new EventHandler(this.PageCut_Click);
			this.PageNext.Click += new EventHandler(this.PageCut_Click);
			this.PageLast.Click += new EventHandler(this.PageCut_Click);
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.Load += new EventHandler(this.Page_Load);
		}
	}
}
