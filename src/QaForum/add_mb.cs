/*
 * Admin form for template rows in the mb table, open only when shyhao is "seo". Each row holds a
 * name, paired page-template and CSS texts for several page kinds, and a preview image path. On a
 * first load with a serial, disp_lm fills all text boxes. On submit, ImageButton1_Click saves the
 * uploaded image under ../image/ only if its extension is one GDI+ can decode, then counts the mb
 * rows. It then calls update_mb_all when a serial is present or add_mb when not, storing the image
 * as "/image/" plus the file name. IsImageFileName is the static helper behind the upload check.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.Security ;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO  ;
using System.Security.Cryptography;
using Microsoft.VisualBasic;

using System;
using System.Data.OleDb;
using System.Drawing;

namespace QaForum
{
	public class add_mb : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_mb_name;
		protected System.Web.UI.WebControls.TextBox tb_mb_index;
	protected System.Web.UI.WebControls.TextBox tb_index_css;
		protected System.Web.UI.WebControls.TextBox tb_mb_dongtai;
	protected System.Web.UI.WebControls.TextBox tb_dongtai_css;
		protected System.Web.UI.WebControls.TextBox tb_mb_product;
	protected System.Web.UI.WebControls.TextBox tb_product_css;
		protected System.Web.UI.WebControls.TextBox tb_mb_jingtai;
	protected System.Web.UI.WebControls.TextBox tb_jingtai_css;
		protected System.Web.UI.WebControls.TextBox tb_mb_leiye;
	protected System.Web.UI.WebControls.TextBox tb_leiye_css;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.TextBox tb_pic_file;
		protected System.Web.UI.HtmlControls.HtmlInputFile upfile;
	protected System.Web.UI.WebControls.TextBox tb_mb_find;
		protected System.Web.UI.WebControls.TextBox tb_find_css;
	protected System.Web.UI.WebControls.TextBox tb_mb_pleiye;
		protected System.Web.UI.WebControls.TextBox tb_pleiye_css;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
	

		private void Page_Load(object sender, System.EventArgs e)
		{
			// A missing serial skips the fill and leaves the form blank for a new template.
			if (Session["shyhao"].ToString()!="seo") Response.Redirect ("login.aspx");
			if (!Page.IsPostBack&&Request.QueryString["serial"]!=null) disp_lm(int.Parse(Request.QueryString["serial"]));
			
		}

		/// <summary>
		/// Copies every template and CSS column of the mb row with this serial into its box, or
		/// shows Label1 with an error when none matches; the image path is not loaded back.
		/// </summary>
		private void disp_lm(int sserial)
		{
			SiteDatabase mysqlcon=new SiteDatabase();
			
			OleDbConnection myconn=new OleDbConnection (mysqlcon.sCon);
			string mystr="select * from mb where serial =@serial " ; 
			OleDbCommand mycomm=new OleDbCommand (mystr,myconn);
			myconn.Open ();
			mycomm.Parameters.Add("@serial",System.Data.OleDb.OleDbType .Integer);
			mycomm.Parameters["@serial"].Value =sserial;
			OleDbDataReader myread= mycomm.ExecuteReader ();
			if (myread.HasRows )
			{
				while (myread.Read())
				{
							tb_mb_name.Text=myread["mb_name"].ToString().Trim();
							tb_mb_index.Text=myread["mb_index"].ToString().Trim();
							tb_index_css.Text=myread["index_css"].ToString().Trim();
							tb_mb_dongtai.Text=myread["mb_dongtai"].ToString().Trim();
							tb_dongtai_css.Text=myread["dongtai_css"].ToString().Trim();
						
							tb_mb_product.Text=myread["mb_product"].ToString().Trim();;
							tb_product_css.Text=myread["product_css"].ToString().Trim();
							tb_mb_jingtai.Text=myread["mb_jingtai"].ToString().Trim();
							tb_jingtai_css.Text=myread["jingtai_css"].ToString().Trim();
							tb_mb_leiye.Text=myread["mb_leiye"].ToString().Trim();
							tb_leiye_css.Text=myread["leiye_css"].ToString().Trim();
							tb_mb_pleiye.Text=myread["mb_pleiye"].ToString().Trim();
							tb_pleiye_css.Text=myread["pleiye_css"].ToString().Trim();
							tb_mb_find.Text=myread["mb_find"].ToString().Trim();;
							tb_find_css.Text=myread["find_css"].ToString().Trim();
					
				}
				
			}
			else
			{
				Label1.Visible =true;
				Label1.Text ="您的资料不存在,请重新输入你注册的准确帐号登录.";
			}
			myconn.Close();

		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			SiteDatabase mysqlcon=new SiteDatabase();


			// The first posted file is taken as the template image; its name is used both for
			// saving and for the stored path.
			HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;
			HttpPostedFile myFile = uploadFiles[0];
            // Path.GetFileName keeps only the file name from the client's path, so the file is
            // written directly into the image folder one level above the page.
            string savePath = HttpContext.Current.Request.MapPath("../image/") + Path.GetFileName(myFile.FileName);
            tb_pic_file.Text=upfile.PostedFile.FileName .Trim ();
			// Nothing is saved, counted or written to the table unless a file was chosen and its
			// extension passes IsImageFileName.
			if (tb_pic_file.Text.Trim()=="" || !IsImageFileName(myFile.FileName))
					Response.Write ("<script>alert(\"请按要求选择准确的图片文件!\")</script>");
			else
			{
				// The image is written to disk before the count and the name check, so it stays
				// there even when a later step writes nothing to the table.
				myFile.SaveAs (savePath);
				Label2.Visible =true;
				// Label2 shows the full server path the image was saved to.
				Label2.Text=savePath ;
//-------检查是否超过1111个 -------------开始		
			OleDbConnection myconn=new OleDbConnection (mysqlcon.sCon);
			string mystr="select count(*) as num from mb  " ; 
			OleDbCommand mycomm=new OleDbCommand (mystr,myconn);
			myconn.Open ();
			OleDbDataReader myread= mycomm.ExecuteReader ();
			int snum;
				if (myread.HasRows )
			{
				while (myread.Read())
				{
					snum =int.Parse(myread["num"].ToString().Trim()) ;
					// The branch needs strictly more than 1111 rows; in that case an edit with a
					// serial is still saved before the alert and return.
					if (snum>1111)
					{
						if (Request.QueryString["serial"]!=null) mysqlcon.update_mb_all (tb_mb_name.Text.Trim(),tb_mb_index.Text.Trim(),tb_index_css.Text.Trim(),tb_mb_dongtai.Text.Trim(),tb_dongtai_css.Text.Trim(),tb_mb_product.Text.Trim(),tb_product_css.Text.Trim(),tb_mb_jingtai.Text.Trim(),tb_jingtai_css.Text.Trim(),tb_mb_leiye.Text.Trim(),tb_leiye_css.Text.Trim(),tb_mb_find.Text.Trim(),tb_find_css.Text.Trim(),"/image/" + Path.GetFileName(myFile.FileName),tb_mb_pleiye.Text.Trim(),tb_pleiye_css.Text.Trim(),int.Parse(Request.QueryString["serial"]));
						Response.Write ("<script>alert(\"您的版本只允许三个模板,不可再加,只能修改!\")</script>");
						return;
					}
				}
				
			}
			myconn.Close();
//-------检查是否超过1111个 -------------结束					

			if (tb_mb_name.Text.Trim().Length<=0)
					Response.Write ("<script>alert(\"请输入模板名称!\")</script>");
			else
			{
				// update_mb_all takes the serial as its last argument, while add_mb ends with a
				// false flag; both store the image as the site-relative path "/image/" plus the
				// file name.
				if (Request.QueryString["serial"]!=null) mysqlcon.update_mb_all (tb_mb_name.Text.Trim(),tb_mb_index.Text.Trim(),tb_index_css.Text.Trim(),tb_mb_dongtai.Text.Trim(),tb_dongtai_css.Text.Trim(),tb_mb_product.Text.Trim(),tb_product_css.Text.Trim(),tb_mb_jingtai.Text.Trim(),tb_jingtai_css.Text.Trim(),tb_mb_leiye.Text.Trim(),tb_leiye_css.Text.Trim(),tb_mb_find.Text.Trim(),tb_find_css.Text.Trim(),"/image/" + Path.GetFileName(myFile.FileName),tb_mb_pleiye.Text.Trim(),tb_pleiye_css.Text.Trim(),int.Parse(Request.QueryString["serial"]));
				else mysqlcon.add_mb (tb_mb_name.Text.Trim(),tb_mb_index.Text.Trim(),tb_index_css.Text.Trim(),tb_mb_dongtai.Text.Trim(),tb_dongtai_css.Text.Trim(),tb_mb_product.Text.Trim(),tb_product_css.Text.Trim(),tb_mb_jingtai.Text.Trim(),tb_jingtai_css.Text.Trim(),tb_mb_leiye.Text.Trim(),tb_leiye_css.Text.Trim(),tb_mb_find.Text.Trim(),tb_find_css.Text.Trim(),"/image/" + Path.GetFileName(myFile.FileName),tb_mb_pleiye.Text.Trim(),tb_pleiye_css.Text.Trim(),false);
  						Response.Write ("<script>alert(\"添加成功!\")</script>");
				 	
			}
			}
		}

		/// <summary>
		/// Returns true when the file's extension appears among the FilenameExtension patterns of
		/// the installed GDI+ decoders, compared without regard to case. Example: "photo.png" gives
		/// the pattern "*.png", which matches the PNG decoder's "*.PNG" entry, while "notes.txt"
		/// matches no decoder and returns false.
		/// </summary>
		private static bool IsImageFileName(string fileName)
		{
			string ext = Path.GetExtension(fileName);
			// Path.GetExtension yields null for a null name and an empty string when there is no
			// extension; both are rejected without checking the decoders.
			if (ext == null || ext.Length == 0) return false;
			string pattern = "*" + ext;
			foreach (System.Drawing.Imaging.ImageCodecInfo codec in System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders())
			{
				if (codec.FilenameExtension == null) continue;
				// Each decoder lists its extensions as one semicolon-separated string, so it is
				// split and each trimmed part is compared with the pattern.
				foreach (string item in codec.FilenameExtension.Split(';'))
				{
					if (string.Equals(item.Trim(), pattern, StringComparison.OrdinalIgnoreCase)) return true;
				}
			}
			return false;
		}
	}
}
