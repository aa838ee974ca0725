using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Data.OleDb; 


namespace QaForum
{
	public class public_set : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox CompanyNameBox;
		protected System.Web.UI.WebControls.TextBox tb_description;
		protected System.Web.UI.WebControls.TextBox tb_pic_file;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.TextBox tb_keyword;
		protected System.Web.UI.WebControls.TextBox tb_contactus;
		protected System.Web.UI.WebControls.TextBox FaxBox;
		protected System.Web.UI.WebControls.TextBox tb_yuming;		
		protected System.Web.UI.WebControls.TextBox tb_gonggao;			
		protected System.Web.UI.WebControls.TextBox tb_email;	
		protected System.Web.UI.WebControls.TextBox tb_address;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.TextBox tb_mobile;
		protected System.Web.UI.WebControls.TextBox ContactPersonBox;
		protected FredCK.FCKeditorV2.FCKeditor tb_fukuang;
		protected FredCK.FCKeditorV2.FCKeditor tb_other;
		protected System.Web.UI.HtmlControls.HtmlInputFile upfile;
	
	private void Page_Load(object sender, System.EventArgs e)
		{
			tb_yuming.ReadOnly=true;
			if(Session["shyhao"]==null || Session["shyhao"].ToString()!="seo"){
				Response.Redirect("login.aspx");
			}
			SiteDatabase qyssdb1=new SiteDatabase();
			if (!Page.IsPostBack)
			{
				OleDbConnection sqlconn = new OleDbConnection(qyssdb1.sCon);
				string  sql="select * from public1";
				OleDbCommand knalayer=new OleDbCommand(sql, 
					sqlconn);
				sqlconn.Open();
				OleDbDataReader reader=knalayer.ExecuteReader();
				if(reader.HasRows)
				{
					while(reader.Read())
					{
						tb_description.Text=reader["description"].ToString().Trim();
						tb_contactus.Text=reader["contactus"].ToString().Trim();						
						tb_keyword.Text=reader["keyword"].ToString().Trim();
						tb_email.Text=reader["email"].ToString().Trim();
						tb_yuming.Text=reader["yuming"].ToString().Trim();
						tb_gonggao.Text=reader["gonggao"].ToString().Trim();	
						tb_address.Text=reader["address"].ToString().Trim();	
						FaxBox.Text=reader["fax"].ToString().Trim();
						tb_mobile.Text=reader["mobile"].ToString().Trim();
						ContactPersonBox.Text=reader["lx_man"].ToString().Trim();
						tb_fukuang.Value=reader["fukuang"].ToString().Trim();
						tb_other.Value=reader["other"].ToString().Trim();
						Image1.ImageUrl="image/logo/logo.jpg";
						CompanyNameBox.Text=reader["qiye"].ToString().Trim();				
					}
				}
				reader.Close();
				sqlconn.Close();
			 
			}	
		}
		#region Web 窗体设计器生成的代码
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
		this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			SiteDatabase qyssdb1=new SiteDatabase();
			string ha=Session["ym888"].ToString().Trim();
			OleDbConnection conn=new OleDbConnection(qyssdb1.sCon);
			string sql= "select yuming from public1 where yuming = ?";
			OleDbCommand cmd=new OleDbCommand (sql,conn);
			cmd.Parameters.AddWithValue("?", ha);
			conn.Open();
			OleDbDataReader dr=null;
			try
			{
			dr=cmd.ExecuteReader();
			if(!dr.HasRows)
			{
				qyssdb1.dao();
			
				string filename = HttpContext.Current.Server.MapPath("../index.htm");
				
				if(File.Exists(filename))
				{
					FileInfo fi=new FileInfo(filename);
					fi.Attributes=FileAttributes.ReadOnly;
					fi.Attributes=FileAttributes.Hidden;
					fi.Attributes=FileAttributes.System;
				}
				

			}
			else
			{	if (tb_description.Text.Trim().Length>300)
				{
					Response.Write("<script>alert(\"请输入最多100个汉字或200个英文\")</script>");
					dr.Close();
					conn.Close();
					   return;                
				}
				 HttpFileCollection uploadfiles =HttpContext.Current.Request.Files;     
				HttpPostedFile postedfile =uploadfiles[0];   
				 string uppath=HttpContext.Current.Request.MapPath("../ixberix-manage/image/logo/")+Path.GetFileName(postedfile.FileName)  ;
				Stream mystream=upfile.PostedFile.InputStream;
				byte[] u= new byte[upfile.PostedFile .ContentLength]; 
				tb_pic_file.Text=upfile.PostedFile.FileName.Trim();
				if( tb_pic_file.Text.Trim()=="")
				{
					Response.Write("<script>alert(\"请选择您公司的logo文件!\")</script>");
					dr.Close();
					conn.Close();
					return;
				}
				if(!IsImageFileName(postedfile.FileName))
				{
					Response.Write("<script>alert(\"请选择图片格式的logo文件!\")</script>");
					dr.Close();
					conn.Close();
					return;
				}
						
					if (CompanyNameBox.Text.Trim()!="" && tb_description.Text.Trim()!="")
				{
					postedfile.SaveAs(uppath);
				   try
				{
						mystream.Read(u,0,upfile.PostedFile .ContentLength)  ;    			
						qyssdb1.edit_qiye(CompanyNameBox.Text.Trim(),tb_description.Text.Trim(),tb_keyword.Text.Trim(),tb_yuming.Text.Trim(),tb_gonggao.Text.Trim(),tb_contactus.Text.Trim(),tb_email.Text.Trim(),upfile.PostedFile.ContentType,"/ixberix-manage/image/logo/"+Path.GetFileName(postedfile.FileName),tb_address.Text.Trim(),FaxBox.Text.Trim(),u,tb_mobile.Text.Trim(),ContactPersonBox.Text.Trim(),tb_fukuang.Value.Trim(),tb_other.Value.Trim());		 
				}
					catch(Exception ex)
					{
						throw new Exception(ex.Message,ex);				        
					}
					
				}
				else
				{
					Response.Write("<script>alert(\"请按实际输入您的信息!\")</script>");
					return;
				}
				Image1.ImageUrl="/ixberix-manage/image/logo/"+Path.GetFileName(postedfile.FileName);
				 Response.Write("<script>alert(\"保存完毕!\")</script>");
			
				
			}
			
			}
			finally
			{
				if(dr!=null)
					dr.Close();
				conn.Close();
			}
		}

		private static bool IsImageFileName(string fileName)
		{
			string ext = Path.GetExtension(Path.GetFileName(fileName));
			if (string.IsNullOrEmpty(ext))
				return false;
			foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageDecoders())
			{
				foreach (string pattern in codec.FilenameExtension.Split(';'))
				{
					if (string.Equals(pattern.Trim().TrimStart('*'), ext, StringComparison.OrdinalIgnoreCase))
						return true;
				}
			}
			return false;
		}
	
	}
}
