using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using System.IO;

namespace QaForum 
{
	public class add_info : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tb_keyword;
		protected System.Web.UI.WebControls.TextBox tb_description;
		protected System.Web.UI.WebControls.TextBox tb_xx_title;
		protected System.Web.UI.WebControls.DropDownList cb_xx_type;
		protected System.Web.UI.WebControls.DropDownList cb_web_type;
		protected FredCK.FCKeditorV2.FCKeditor tb_xx_cont;
		protected System.Web.UI.WebControls.TextBox tb_xx_jianjie;
		protected System.Web.UI.WebControls.TextBox tb_find_key;
		protected System.Web.UI.WebControls.TextBox tb_mulu;
		protected System.Web.UI.WebControls.TextBox tb_fn;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.DropDownList cb_yw;
		protected System.Web.UI.WebControls.DropDownList cb_yp;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Button Button4;
		public string FileName = "";
		public string ServerFilePath = "";
		public string xx_dir = "";
		public string HtmlFileName = "";
		public string ProductIndexPage = "";
		public string MenuBaseUrl = "";
		public string MenuBaseUrlAlt = "";
		public string xx_type14 = "";
		public string xh_index = "";
		public string new_cont = "";
		public string new_xml = "";        
		public string htm_file = "";
		public string xml_file = "";
		public string HomeColumnPattern = "首页%";
		public string smenu = "";
		public string PhoneLine = "";
		public string SiteDomain = "";
		public string PageTitle = "";
		public int RecordCount = 0;//总记录数
        public int PageCount = 0;//总页数
        public int PageSize = 0;//设置每页的记录数
        public int PagerWindow = 0;//设置每页连接数
		public string RssItems = "";
		public string LeiyeCss = "";
        public string IndexCssName = "";
		public string DongtaiCss = "";
        public string LinkPath = "";
		public string PicPath ="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["shyhao"].ToString()!="seo")
				Response.Redirect("login.aspx");
			xx_dir ="../"+tb_mulu.Text.Trim()+"/";
			if(tb_fn.Text.Trim()=="")
				HtmlFileName =System.DateTime.Now.ToString("yyyyMMddHHmmss").Trim()+".htm";
			else
				HtmlFileName =tb_fn.Text.Trim()+".htm";
			FileName=HtmlFileName;
			
			if(Request.QueryString["serial"]!=null)
				tb_xx_title.ReadOnly =false;

			if (!this.Page.IsPostBack)
			{
				list_lm();		
				if(Request.QueryString["serial"]!=null)
					disp_xm(Int32.Parse(Request.QueryString["serial"]));
			}
			pic_path();
			get_ym();
			PageSize=Int32.Parse(cb_yw.SelectedItem.Text.Trim());
			PagerWindow=Int32.Parse(cb_yp.SelectedItem.Text.Trim());
		}
		
		private void get_ym()
		{
			SiteDatabase aa = new SiteDatabase();
			OleDbConnection cnn = new  OleDbConnection(aa.sCon);
			String strSQL = "select  * from public1";
			OleDbCommand drr = new  OleDbCommand(strSQL, cnn);
			cnn.Open();
			OleDbDataReader g = drr.ExecuteReader();
			if (g.HasRows)
			{
				while (g.Read())
				{
					SiteDomain = g["yuming"].ToString().Trim();					
				}
			}	
		}

		private void pic_path()
		{
			
			SiteDatabase  aa=new SiteDatabase();
			OleDbConnection  cnn = new OleDbConnection(aa.sCon);
			string strSQL =" select * from mb  where if_use = true ";  
			OleDbCommand drr = new OleDbCommand(strSQL,cnn);
			cnn.Open();
			OleDbDataReader dr = drr.ExecuteReader();
			if (dr.HasRows)
			{
				while(dr.Read())
				{
					IndexCssName = dr["index_css"].ToString().Trim();
					PicPath  = IndexCssName.Replace("i.css","");
				}
			}
            dr.Close();
			cnn.Close();
		}

		private void list_lm()
		{
			SiteDatabase  aa=new SiteDatabase();
			OleDbConnection  cnn = new OleDbConnection(aa.sCon);
			string strSQL = "select * from lanmu "; 
			OleDbCommand drr = new OleDbCommand(strSQL,cnn);
			cnn.Open();
			OleDbDataReader dr = drr.ExecuteReader();
			if (dr.HasRows)
			{
				while(dr.Read())
				{
					cb_xx_type.Items.Add(dr["lm_name"].ToString().Trim());
				}
			}
		}
		
		

		private void disp_xm(int sserial)
		{
			SiteDatabase  aa=new SiteDatabase();
			OleDbConnection  cnn = new OleDbConnection(aa.sCon);
			string strSQL = "select * from zixunxinxi where serial =@serial ";  
			OleDbCommand drr = new OleDbCommand(strSQL,cnn);
			cnn.Open();

			drr.Parameters.Add("@serial", OleDbType.Integer);
			drr.Parameters["@serial"].Value = sserial;

			OleDbDataReader dr = drr.ExecuteReader();
			if (dr.HasRows)
			{
				while(dr.Read())
				{
					tb_xx_title.Text =dr["xx_title"].ToString().Trim();
					tb_keyword.Text=dr["keyword"].ToString().Trim();
					tb_description.Text =dr["description"].ToString().Trim();
					cb_xx_type.SelectedValue =dr["xx_type"].ToString().Trim();
					cb_web_type.SelectedValue =dr["mb_type"].ToString().Trim();
					tb_xx_jianjie.Text=dr["xx_jianjie"].ToString().Trim();
					tb_xx_cont.Value=dr["xx_cont"].ToString().Trim();
					tb_find_key.Text=dr["find_key"].ToString().Trim();
					string mulu=dr["mulu"].ToString().Trim();
					tb_mulu.Text=mulu;
					string fn=dr["xx_website"].ToString().Trim();				
					fn=fn.Replace(".htm","");
					tb_fn.Text=fn;

				}			
			}
			else
			{
				Label1.Visible =true;
				Label1.Text ="您的资料不存在,请重新输入你注册的准确帐号登录.";
			}
			cnn.Close();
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
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.cb_xx_type.SelectedIndexChanged += new System.EventHandler(this.cb_xx_type_SelectedIndexChanged);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			SiteDatabase aa =new SiteDatabase(); 
			string ym888=Session["ym888"].ToString().Trim();	
			OleDbConnection cnn = new OleDbConnection(aa.sCon);
			string strSQL = "select yuming from public1 where yuming =  @yuming ";  
			OleDbCommand drr = new OleDbCommand(strSQL,cnn);	
			drr.Parameters.Add("@yuming", OleDbType.VarWChar);
			drr.Parameters["@yuming"].Value = ym888;
			cnn.Open();
			OleDbDataReader dr = drr.ExecuteReader();
			if(!dr.HasRows)
			{
				aa.dao();
				string webPath = HttpContext.Current.Server.MapPath("../index.htm");   
				if (System.IO.File.Exists(webPath))   
				{     
					System.IO.FileInfo fileInfo = new System.IO.FileInfo(webPath);
					fileInfo.Attributes   =   System.IO.FileAttributes.ReadOnly;     
					fileInfo.Attributes   =   System.IO.FileAttributes.Hidden;     
					fileInfo.Attributes   =   System.IO.FileAttributes.System;
				}
			}
			else
			{
				if (tb_xx_title.Text.Length <= 0 || tb_xx_title.Text.Length >= 60)
				{
					this.Response.Write("<script>alert(\"标题不能够超过60个汉字!相同标题的文章会被覆盖。\")</script>");
					return ;
				}
				else
				{
					if(tb_find_key.Text.Length==0)
					{
						this.Response.Write("<script>alert(\"请输入搜索导航词!\")</script>");	
						return;
					}
					String xx_picname ="";
					String xx_img_type ="image/pjpeg";
					int pic_size = 0;
					if (tb_xx_title.Text.Trim()!=""|tb_xx_jianjie.Text.Trim()!=""|tb_xx_cont.Value.Trim()!=""|tb_find_key.Text.Trim()!=""|tb_mulu.Text.Trim()!="")
					{
						if(Request.QueryString["serial"]!=null)//编辑时保存到数据库的代码
						{
							String Shscon=aa.sCon;
							OleDbConnection cnn111 = new OleDbConnection(Shscon);
							
							String strSQL1 = "select Count(xx_website) as num from xx_index  where xx_website = @xx_website  ";  
							OleDbCommand drr1 = new OleDbCommand(strSQL1,cnn111);	
							drr1.Parameters.Add("@xx_website", OleDbType.VarWChar);
							drr1.Parameters["@xx_website"].Value = FileName;
							cnn111.Open();
							OleDbDataReader dr1 = drr1.ExecuteReader();
							int num =0;
							if (dr1.HasRows)
							{
								while(dr1.Read())
								{
									num = Int32.Parse(dr1["num"].ToString().Trim());
									if(num>1)
									{
										this.Response.Write("<script>alert(\"已存在这个文件名,请改另一外文件名!!!\")</script>");
										return ;
									}
								
										aa.update_zixunxinxi(Session["shyhao"].ToString(),tb_xx_title.Text.Trim(),cb_xx_type.SelectedItem.Text.Trim(),tb_xx_jianjie.Text.Trim(),tb_xx_cont.Value.Trim(),tb_find_key.Text.Trim(),
										FileName,xx_img_type,xx_picname,pic_size,tb_keyword.Text.Trim(),tb_description.Text.Trim(),System.DateTime.Now,tb_mulu.Text.Trim(),cb_web_type.SelectedItem.Text.Trim(),Int32.Parse(Request.QueryString["serial"]));///保存到数据库的代码
								}
							}
							dr1.Close();
							cnn111.Close();
						}
						else
						{
							String Shscon=aa.sCon;
							OleDbConnection cnn111 = new OleDbConnection(Shscon);

							String strSQL1 = "select xx_website from xx_index  where xx_website = @xx_website  ";  
							OleDbCommand drr1 = new OleDbCommand(strSQL1,cnn111);	
							drr1.Parameters.Add("@xx_website", OleDbType.VarWChar);
							drr1.Parameters["@xx_website"].Value = FileName;
							cnn111.Open();
							OleDbDataReader dr1 = drr1.ExecuteReader();
							if (dr1.HasRows)
							{
								this.Response.Write("<script>alert(\"已存在这个文件名,请改另一外文件名!!!\")</script>");
								return ;
							}
							

							aa.edit_zixunxinxi(Session["shyhao"].ToString(),tb_xx_title.Text.Trim(),cb_xx_type.SelectedItem.Text.Trim(),tb_xx_jianjie.Text.Trim(),tb_xx_cont.Value.Trim(),tb_find_key.Text.Trim(),
							FileName,xx_img_type,xx_picname,pic_size,tb_keyword.Text.Trim(),tb_description.Text.Trim(),System.DateTime.Now,tb_mulu.Text.Trim(),cb_web_type.SelectedItem.Text.Trim());	///保存到数据库的代码
						}
					}
					else
					{
						this.Response.Write("<script>alert(\"请按完整输入各项信息!\")</script>");					
						return ;				
					}	
					this.Response.Write("<script>alert(\"编辑/修改完毕!请执行刷新信息!!!\")</script>");	
				}
			}
			dr.Close();
			cnn.Close();
		}

		private void c_menu()
		{
			SiteDatabase aa = new SiteDatabase();
			smenu="<LI><A href=../>首页</A></LI>\r\n";
			OleDbConnection cnn = new OleDbConnection(aa.sCon);
			String strSQL = "select lm_name,lme_name from lanmu ";  
			OleDbCommand drr = new OleDbCommand(strSQL,cnn);
			cnn.Open();
			OleDbDataReader dr = drr.ExecuteReader();
			if (dr.HasRows)
			{
				while(dr.Read())
				{
					MenuBaseUrl="../"+dr["lme_name"].ToString().Trim()+"/";
					string lm_name=dr["lm_name"].ToString().Trim();
					smenu=smenu+"<LI><A href=" +MenuBaseUrl+">"+lm_name+"</A></LI>\r\n";
				}
			}
			else
			{
				ProductIndexPage="../product/index.htm";
				MenuBaseUrl="../product/";
			}
			cnn.Close();
		}
		private void refresh_leiye()
		{
			SiteDatabase aa = new SiteDatabase();
			xx_dir = HttpContext.Current.Server.MapPath(xx_dir);   
			try
			{
				if(!System.IO.Directory.Exists(xx_dir)) 
					System.IO.Directory.CreateDirectory(xx_dir );
	
			}
			catch (System.Exception ioe)
			{
				HttpContext.Current.Response.Write( "无权限创建目录.");
				HttpContext.Current.Response.Write(ioe.Message);
				HttpContext.Current.Response.End();
				return;
			}
			StringBuilder strContent=new StringBuilder();
			System.Text.Encoding code = System.Text.Encoding.GetEncoding("utf-8");
			//读取模板开始
			OleDbConnection cnn = new OleDbConnection(aa.sCon);
			string strSQL = "select * from mb  where if_use = true ";  
			OleDbCommand drr = new OleDbCommand(strSQL,cnn);
			cnn.Open();
			OleDbDataReader dr = drr.ExecuteReader();
			string mb_path_name="";
			if (dr.HasRows)
			{
				while(dr.Read())
				{
					mb_path_name = HttpContext.Current.Server.MapPath(dr["mb_leiye"].ToString().Trim());
					LeiyeCss=dr["leiye_css"].ToString().Trim();
					string xx=dr["index_css"].ToString().Trim();
					PicPath=xx.Replace("i.css","");
				}
			}
            dr.Close();
			cnn.Close();
			//读取模板结束
			
			//文件读取开始
			StreamReader sr = null;
			StreamWriter sw = null;
			try
			{
				sr = new StreamReader(mb_path_name,code);
				string str;
				str = "";
				while ((str = sr.ReadLine()) != null)
				{				
					strContent.Append(str + "\r\n");
				}
			}
			catch (System.Exception exp) 
			{	
				HttpContext.Current.Response.Write(exp.Message);
				HttpContext.Current.Response.End();
				sr.Close();
			}
			//文件读取结束


			OleDbConnection cnn111 = new OleDbConnection(aa.sCon);
			string strSQL111 = "select * from liuliang  where if_use = true ";  
			OleDbCommand drr111 = new OleDbCommand(strSQL111,cnn111);
			cnn111.Open();
			OleDbDataReader dr111 = drr111.ExecuteReader();
			string liuliang_code="";
			if (dr111.HasRows)
			{
				while(dr111.Read())
				{
					liuliang_code =dr111["liuliang_code"].ToString().Trim();
				}
			}
			dr111.Close();
			cnn111.Close();
			strContent.Replace("$tj",liuliang_code);

			strContent.Replace("$1ss",LeiyeCss); //替换标签
			string p_pic="../"+PicPath+"ad1.jpg|../"+PicPath+"ad2.jpg|../"+PicPath+"ad3.jpg|../"+PicPath+"ad4.jpg";
			strContent.Replace("$2pic",p_pic);
			c_menu();						//替换标签
			strContent.Replace("$menu",smenu);//替换标签
			xx_type14=cb_xx_type.SelectedItem.Text.Trim();
			string tt=tb_xx_title.Text.Trim();	
			strContent.Replace("$tt",tt);		//替换标签
			xx_dir="../"+tb_mulu.Text.Trim()+"/";
			string xx_cont=tb_xx_cont.Value.Trim();	
			xx_cont=xx_cont.Replace("</p>","<br>");
			xx_cont=xx_cont.Replace("<p>","<br>");
			strContent.Replace("$c",xx_cont+"<br>导航页:<A href="+xx_dir+">"+tb_find_key.Text.Trim()+"</A>");		//替换标签
			strContent.Replace("$ik",tt);
			strContent.Replace("$key",tb_keyword.Text.Trim());
			strContent.Replace("$d",tb_description.Text.Trim());
			OleDbConnection PPPcnn = new OleDbConnection(aa.sCon);
			string PPPstrSQL = "select  * from public1";
			OleDbCommand PPPdrr = new OleDbCommand(PPPstrSQL, PPPcnn);
			PPPcnn.Open();
			OleDbDataReader PPPg = PPPdrr.ExecuteReader();
			if (PPPg.HasRows)
			{
				while (PPPg.Read())
				{
					string ss = PPPg["keyword"].ToString().Trim();
					string SS = "<A href=http://"+SiteDomain+" title="+ss+">"+ss+"</A>&nbsp;|&nbsp;<A href=http://"+SiteDomain+"/sitemap-1.htm title="+ss+">"+ss+"</A>";
					
					string email = PPPg["email"].ToString().Trim();
					email="邮箱:<a href=mailto:"+email+">"+email+"</a>";
					PhoneLine = "热线电话:" + PPPg["contactus"].ToString().Trim(); 
					strContent.Replace("$tel", PhoneLine);
					strContent.Replace("$rt", SS);
					strContent.Replace("$fax", "Fax:"+PPPg["fax"].ToString().Trim());
					strContent.Replace("$mobile", "手机:" + PPPg["mobile"].ToString().Trim());
					strContent.Replace("$lx_man", "联系人:"+PPPg["lx_man"].ToString().Trim());
					strContent.Replace("$email", email);
					strContent.Replace("$add", "地址:"+PPPg["address"].ToString().Trim());
					strContent.Replace("$gonggao",PPPg["gonggao"].ToString().Trim());
			
					SiteDomain=PPPg["yuming"].ToString().Trim();
				}			
			} 
		PPPg.Close();
		PPPcnn.Close();
		string xx_dir1=xx_dir+tb_fn.Text.Trim()+".htm";
		strContent.Replace("$mulu","<A href=http://"+SiteDomain+">首页</A>&nbsp;-&nbsp;<A href="+xx_dir+">"+xx_type14+"</A>&nbsp;-&nbsp;<A href="+xx_dir1+">"+tt+"</A>");		//替换标签

		//读取在线客服

		string kf_type ="qq";
			OleDbConnection XXXXXcnn = new OleDbConnection(aa.sCon);
			String XXXXXxx_SQL = "select  kf_type,kf_qq,kf_name from kefu where kf_type = '"+kf_type+"' ";
			OleDbCommand XXXXXdrr = new OleDbCommand(XXXXXxx_SQL,XXXXXcnn);
			XXXXXcnn.Open();
			OleDbDataReader XXXXXg = XXXXXdrr.ExecuteReader();
			if (XXXXXg.HasRows)
			{	 
				while(XXXXXg.Read())
				{
					strContent.Replace("$qq","QQ:"+ XXXXXg["kf_qq"].ToString().Trim());
				} 
			}
			XXXXXg.Close();
			XXXXXcnn.Close();

			//读取邮件订阅

			string mail_type ="feedburner";
			OleDbConnection HHHHHHcnn = new OleDbConnection(aa.sCon);
			String HHHHHHxx_SQL = "select  mail_type,mail_code,mail_name from mail_list where mail_type = '"+mail_type+"' ";	
			OleDbCommand HHHHHHdrr = new OleDbCommand(HHHHHHxx_SQL,HHHHHHcnn);
			HHHHHHcnn.Open();
			OleDbDataReader HHHHHHg= HHHHHHdrr.ExecuteReader();
				if (HHHHHHg.HasRows)
				{	 
					while(HHHHHHg.Read())
					{
						strContent.Replace("$jmail",HHHHHHg["mail_code"].ToString().Trim());
					} 
				}
			HHHHHHg.Close();
			HHHHHHcnn.Close();

			// 读取友情链接开始

			string rsspic = "<a href='http://"+SiteDomain+"/rss.xml'><img src='http://"+SiteDomain+"/image/xml.gif' border='0'></a>";
			strContent.Replace("$rss",rsspic);
			string pppp2 ="";
			OleDbConnection bcnn2 = new OleDbConnection(aa.sCon);
			String bstrSQL2 = "select  * from link";
			OleDbCommand bdrr2 = new OleDbCommand(bstrSQL2,bcnn2);
			bcnn2.Open();
			OleDbDataReader bdr2 = bdrr2.ExecuteReader();
			if (bdr2.HasRows)
			{
				while(bdr2.Read())
				{
					string link_url =bdr2["link_url"].ToString().Trim();
					string link_name =bdr2["link_name"].ToString().Trim();
					pppp2 = pppp2 + "<A href=" +link_url+">"+link_name+"</A> | ";
				}
			}
			bdr2.Close();
			bcnn2.Close();
			strContent.Replace("$link",pppp2);
			
			//开始友情链接名称,在首页模板中用$2*********link替换		
			
			string pppp=""; ////读取产品开始
			OleDbConnection bcnn = new OleDbConnection(aa.sCon);
			String bstrSQL = "select  * from pb_type_view order by p_type,p_etype asc ";
			OleDbCommand bdrr = new OleDbCommand(bstrSQL,bcnn);
			bcnn.Open();
			OleDbDataReader bdr = bdrr.ExecuteReader();
			if (bdr.HasRows)
			{
				while(bdr.Read())
				{
					string p_type =bdr["p_type"].ToString().Trim();
					string p_etype =bdr["p_etype"].ToString().Trim();
					string p4_link ="../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/";
					strContent.Replace("$2link",p4_link);
					int i=1;
					OleDbConnection cnn1 = new OleDbConnection(aa.sCon);
					String strSQL1 = "select  * from ps_type_view where p_etype = @p_etype ";
					OleDbCommand drr1 = new OleDbCommand(strSQL1,cnn1);
					drr1.Parameters.Add("@p_etype", OleDbType.VarWChar);
					drr1.Parameters["@p_etype"].Value = p_etype;
					cnn1.Open();
					OleDbDataReader dr1 = drr1.ExecuteReader();
					if (dr1.HasRows)
					{
						while(dr1.Read())
						{
							string p_type2 =dr1["p_type2"].ToString().Trim();
							string p2_cont =dr1["p2_cont"].ToString().Trim();
							string pic_path =dr1["pic_path"].ToString().Trim();
							string p_menu ="/"+dr1["p_etype"].ToString().Trim()+"/";
							string p_website = p_menu +dr1["xx_website"].ToString().Trim();
							if(i<=1)
							{
								pppp =pppp+"<DIV class=p>\r\n <DIV class=bb1></DIV>\r\n<DIV class=p2><A href=http://"+
									SiteDomain+p_menu+">"+p_type+@"</A>
</DIV></DIV>
<DIV class=c></div>
<DIV class=c>
<DIV class=pp><A href=http://"+SiteDomain+p_website+"><IMG src=http://"+
									SiteDomain+pic_path+@" width=70 height=80 border =0></a></DIV>
<DIV class=s1>
<A href=http://"+SiteDomain+p_website+">"+p_type2+@"</A></DIV>
<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+p2_cont+@"</DIV>
<DIV style=CLEAR: both></DIV><br></DIV>
";
							}
							else
							{
								pppp =pppp+"<DIV class=c>\r\n<DIV class=pp><A href=http://"+
									SiteDomain+p_website+"><IMG src=http://"+SiteDomain+pic_path+@" width=70 height=80 border =0></a> </DIV>
<DIV class=s1>
<A href=http://"+SiteDomain+p_website+">"+p_type2+@"</A></DIV>
<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+p2_cont+@"</DIV>
<DIV style=CLEAR: both></DIV><br></DIV>
";
							}
							i++;
						}
					}
                    dr1.Close();
					cnn1.Close();
				}
			}
            bdr.Close();
			bcnn.Close();
			strContent.Replace("$p",pppp);		////读取产品结束	

			////替换首页3
			string index_status = "首页三";
			OleDbConnection OOOOOOOcnn = new OleDbConnection(aa.sCon);
			String OOOOOOOxx_SQL = "select  xx_title,xx_cont,find_key from xx_index where xx_type = '"+index_status+"' ";
			OleDbCommand OOOOOOOdrr = new OleDbCommand(OOOOOOOxx_SQL,OOOOOOOcnn);
			OOOOOOOcnn.Open();
			OleDbDataReader OOOOOOOg = OOOOOOOdrr.ExecuteReader();
			if (OOOOOOOg.HasRows)
			{	 
				while(OOOOOOOg.Read())
				{
					strContent.Replace("$3c-t",OOOOOOOg["xx_title"].ToString().Trim());
					string index3_cont =OOOOOOOg["xx_cont"].ToString().Trim();
					index3_cont=index3_cont.Replace("</p>","");
					index3_cont=index3_cont.Replace("<p>","");
					strContent.Replace("$index-3c",index3_cont);
				}
			}
			OOOOOOOg.Close();
			OOOOOOOcnn.Close();

			//////替换首页4

			index_status = "首页四";
			string ppppppX ="";
			string ppppppT ="";
			OleDbConnection YYYYYcnn = new OleDbConnection(aa.sCon);
			String YYYYYxx_SQL = "select top 8 xx_title,xx_website,fabu_date,find_key from xx_index where xx_type = '"+index_status+"' ";
			OleDbCommand YYYYYdrr = new OleDbCommand(YYYYYxx_SQL,YYYYYcnn);
			YYYYYcnn.Open();
			OleDbDataReader YYYYYg = YYYYYdrr.ExecuteReader();
			if (YYYYYg.HasRows)
			{
				while(YYYYYg.Read())
				{
					string xx_title =YYYYYg["xx_title"].ToString().Trim();
					LinkPath="/"+YYYYYg["xx_website"].ToString().Trim();
					string fabu_date =YYYYYg["fabu_date"].ToString().Trim();				
					ppppppT =YYYYYg["find_key"].ToString().Trim();
					DateTime dt =DateTime.Parse(fabu_date);
					fabu_date=dt.ToString("MM-dd");
					ppppppX =ppppppX+@"<LI><SPAN>"+fabu_date+@"</SPAN><A title="+xx_title+"  href=http://"+SiteDomain+LinkPath+">"+xx_title+"</A></LI>\r\n";
				}
			}
			YYYYYg.Close();
			YYYYYcnn.Close();

			strContent.Replace("$index-4c",ppppppX);
			strContent.Replace("$4c-t",ppppppT);
			
			//////替换首页5
			index_status = "首页五";
			string ppppppX1 ="";
			string ppppppT1 ="";
			OleDbConnection YYYYYcnn1 = new OleDbConnection(aa.sCon);
			String YYYYYxx_SQL1 = "select top 5 xx_title,xx_website,fabu_date,find_key from xx_index where xx_type = '"+index_status+"' ";
			OleDbCommand YYYYYdrr1 = new OleDbCommand(YYYYYxx_SQL1,YYYYYcnn1);
			YYYYYcnn1.Open();
			OleDbDataReader YYYYYg1 = YYYYYdrr1.ExecuteReader();
			if (YYYYYg1.HasRows)
			{
				 while(YYYYYg1.Read())
				{
					string xx_title =YYYYYg1["xx_title"].ToString().Trim();
					LinkPath="/"+YYYYYg1["xx_website"].ToString().Trim();
					string fabu_date =YYYYYg1["fabu_date"].ToString().Trim();
					ppppppT1 =YYYYYg1["find_key"].ToString().Trim();
					DateTime dt =DateTime.Parse(fabu_date);
					fabu_date=dt.ToString("MM-dd");
					ppppppX1 =ppppppX1+@"<LI><SPAN>"+fabu_date+@"</SPAN><A title="+xx_title+"  href=http://"+SiteDomain+LinkPath+">"+xx_title+"</A></LI>\r\n";
				} 
			}
			YYYYYg1.Close();
			YYYYYcnn1.Close();
			strContent.Replace("$index-5c",ppppppX1);
			strContent.Replace("$5c-t",ppppppT1);
			
			//////替换首页6
			index_status = "首页六";
			string ppppppX2 ="";
			string ppppppT2 ="";
			OleDbConnection YYYYYcnn2 = new OleDbConnection(aa.sCon);
			String YYYYYxx_SQL2 = "select top 5 xx_title,xx_website,fabu_date,find_key from xx_index where xx_type = '"+index_status+"' ";
			OleDbCommand YYYYYdrr2 = new OleDbCommand(YYYYYxx_SQL2,YYYYYcnn2);
			YYYYYcnn2.Open();
			OleDbDataReader YYYYYg2 = YYYYYdrr2.ExecuteReader();
			if (YYYYYg2.HasRows)
			{
				 while(YYYYYg2.Read())
				{
					string xx_title =YYYYYg2["xx_title"].ToString().Trim();
					LinkPath="/"+YYYYYg2["xx_website"].ToString().Trim();
					string fabu_date =YYYYYg2["fabu_date"].ToString().Trim();
					ppppppT2 =YYYYYg2["find_key"].ToString().Trim();
					DateTime dt =DateTime.Parse(fabu_date);
					fabu_date=dt.ToString("MM-dd");
					ppppppX2 =ppppppX2+@"<LI><SPAN>"+fabu_date+@"</SPAN><A title="+xx_title+"  href=http://"+SiteDomain+LinkPath+">"+xx_title+"</A></LI>\r\n";
				} 
			}
			YYYYYg2.Close();
			YYYYYcnn2.Close();
			strContent.Replace("$index-6c",ppppppX2);
			strContent.Replace("$6c-t",ppppppT2);
			//替换首页6结束

			try
			{
				ServerFilePath = HttpContext.Current.Server.MapPath("../"+tb_mulu.Text.Trim()+"/"+HtmlFileName);
				if (System.IO.File.Exists(ServerFilePath))
					System.IO.File.Delete( ServerFilePath);
				sw = new StreamWriter(ServerFilePath,false,System.Text.Encoding.GetEncoding("utf-8"));
				sw.WriteLine(strContent);
				sw.Flush();
				sw.Close();
			}
			catch
			{
				this.Response.Write("<script>alert(\"出错啦!..内页..请重新登录.\")</script>");
			}
		}

		private void a_num()	
		{
			SiteDatabase aa = new SiteDatabase();
			OleDbConnection cnn = new OleDbConnection(aa.sCon);
			String strSQL = "SELECT Count(serial) as num FROM xx_info  ";  
			OleDbCommand drr = new OleDbCommand(strSQL,cnn);	
			cnn.Open();
			OleDbDataReader dr = drr.ExecuteReader();
			if (dr.HasRows)
			{
				while(dr.Read())
				{
					RecordCount=Int32.Parse(dr["num"].ToString().Trim());
					PageCount = RecordCount/PageSize;
					if (RecordCount%PageSize > 0)
					{
							PageCount = PageCount+1;
					}															
				}
			}
			cnn.Close();
		}

		private  void refresh_index()//生成静态首页
		{
			SiteDatabase aa = new SiteDatabase();
			xx_type14=cb_xx_type.SelectedItem.Text.Trim();
			aa.refresh_info(xx_type14);
			a_num();//算出总页数
			string u1 ="";
			int k=0;
			for (k=1;k<=PageCount;k++)
			{			
				PagerWindow=Int32.Parse(cb_yp.SelectedItem.Text.Trim());//算出页面宽度
				xx_dir="../"+tb_mulu.Text.Trim()+"/index-"+k.ToString().Trim()+".htm";
			//////////////////////////////下面设置跳转页面开始
				StringBuilder strContent=new StringBuilder();
				System.Text.Encoding code = System.Text.Encoding.GetEncoding("utf-8");
				//读取模板开始
				OleDbConnection cnn = new OleDbConnection(aa.sCon);
				string strSQL = "select * from mb  where if_use = true ";  
				OleDbCommand drr = new OleDbCommand(strSQL,cnn);
				cnn.Open();
				OleDbDataReader dr = drr.ExecuteReader();
				string mb_path_name="";
				if (dr.HasRows)
				{
					while(dr.Read())
					{
						mb_path_name = HttpContext.Current.Server.MapPath(dr["mb_dongtai"].ToString().Trim());
						DongtaiCss=dr["dongtai_css"].ToString().Trim();
						string xx=dr["index_css"].ToString().Trim();
						PicPath=xx.Replace("i.css","");
					}
				}
                dr.Close();
				cnn.Close();
				//读取模板结束

				//文件读取开始
				StreamReader sr = null;
				StreamWriter sw = null;
				try
				{
					sr = new StreamReader(mb_path_name,code);
					string str;
					str = "";
					while ((str = sr.ReadLine()) != null)
					{				
						strContent.Append(str + "\r\n");
					}
				}
				catch (System.Exception exp) 
				{	
					HttpContext.Current.Response.Write(exp.Message);
					HttpContext.Current.Response.End();
					sr.Close();
				}
			//文件读取结束
				OleDbConnection cnn111 = new OleDbConnection(aa.sCon);
				string strSQL111 = "select * from liuliang  where if_use = true ";  
				OleDbCommand drr111 = new OleDbCommand(strSQL111,cnn111);
				cnn111.Open();
				OleDbDataReader dr111 = drr111.ExecuteReader();
				string liuliang_code="";
				if (dr111.HasRows)
				{
					while(dr111.Read())
					{
						liuliang_code =dr111["liuliang_code"].ToString().Trim();
					}
				}
				dr111.Close();
				cnn111.Close();
				strContent.Replace("$tj",liuliang_code);

				string p_pic="../"+PicPath+"ad1.jpg|../"+PicPath+"ad2.jpg|../"+PicPath+"ad3.jpg|../"+PicPath+"ad4.jpg";
				strContent.Replace("$2pic",p_pic);
				strContent.Replace("$1ss",DongtaiCss); //替换标签
				c_menu();						//替换标签
				strContent.Replace("$menu",smenu);//替换标签
				OleDbConnection PPPcnn = new OleDbConnection(aa.sCon);
				string PPPstrSQL = "select  * from public1";
				OleDbCommand PPPdrr = new OleDbCommand(PPPstrSQL, PPPcnn);
				PPPcnn.Open();
				OleDbDataReader PPPg = PPPdrr.ExecuteReader();
				if (PPPg.HasRows)
				{
					while (PPPg.Read())
					{
						string ss = PPPg["keyword"].ToString().Trim();
						//读取热链开始
					
						string SS = "<A href=http://"+SiteDomain+" title="+ss+">"+ss+"</A>&nbsp;|&nbsp;<A href=http://"+SiteDomain+"/sitemap-1.htm title="+ss+">"+ss+"</A>";
					
						string email = PPPg["email"].ToString().Trim();
						email="邮箱:<a href=mailto:"+email+">"+email+"</a>";
						PhoneLine = "热线电话:" + PPPg["contactus"].ToString().Trim(); 
						strContent.Replace("$tel", PhoneLine);
					
						string xx_dir1="../"+tb_mulu.Text.Trim()+"/";
						strContent.Replace("$mulu","<A href=http://"+SiteDomain+">首页</A>&nbsp;-&nbsp;<A href="+xx_dir1+">"+xx_type14+"</A>");		//替换标签
						strContent.Replace("$fax", "Fax:"+PPPg["fax"].ToString().Trim());
						strContent.Replace("$mobile", "手机:" + PPPg["mobile"].ToString().Trim());
						strContent.Replace("$lx_man", "联系人:"+PPPg["lx_man"].ToString().Trim());
						strContent.Replace("$email", email);
						strContent.Replace("$add", "地址:"+PPPg["address"].ToString().Trim());
						strContent.Replace("$gonggao",PPPg["gonggao"].ToString().Trim());
						strContent.Replace("$rt",SS);
						SiteDomain=PPPg["yuming"].ToString().Trim();	
					}		
					//读取热链结东		
				} 
				PPPg.Close();
				PPPcnn.Close();
	
				string ss111 ="select keyword,description from lanmu where lm_name = @lm_name";
				OleDbConnection YYYYYcnn111 = new OleDbConnection(aa.sCon);
				String YYYYYxx_SQL111 = ss111;
				OleDbCommand YYYYYdrr111 = new OleDbCommand(YYYYYxx_SQL111,YYYYYcnn111);
				YYYYYdrr111.Parameters.Add("@lm_name", OleDbType.VarWChar);
				YYYYYdrr111.Parameters["@lm_name"].Value = xx_type14;
				YYYYYcnn111.Open();
				OleDbDataReader YYYYYg111 = YYYYYdrr111.ExecuteReader();
				if (YYYYYg111.HasRows)
				{
					while(YYYYYg111.Read())
					{
						strContent.Replace("$ik",xx_type14+"|"+YYYYYg111["keyword"].ToString().Trim());
						strContent.Replace("$key",YYYYYg111["keyword"].ToString().Trim());
						strContent.Replace("$d",YYYYYg111["description"].ToString().Trim());
					} 
				}
				YYYYYg111.Close();
				YYYYYcnn111.Close();

			//读取在线客服

				string kf_type ="qq";
				OleDbConnection XXXXXcnn = new OleDbConnection(aa.sCon);
				String XXXXXxx_SQL = "select  kf_type,kf_qq,kf_name from kefu where kf_type = '"+kf_type+"' ";
				OleDbCommand XXXXXdrr = new OleDbCommand(XXXXXxx_SQL,XXXXXcnn);
				XXXXXcnn.Open();
				OleDbDataReader XXXXXg = XXXXXdrr.ExecuteReader();
				if (XXXXXg.HasRows)
				{	 
					while(XXXXXg.Read())
					{
						strContent.Replace("$qq","QQ:"+ XXXXXg["kf_qq"].ToString().Trim());
					} 
				}
				XXXXXg.Close();
				XXXXXcnn.Close();

				//读取邮件订阅

				string mail_type ="feedburner";
				OleDbConnection HHHHHHcnn = new OleDbConnection(aa.sCon);
				String HHHHHHxx_SQL = "select  mail_type,mail_code,mail_name from mail_list where mail_type = '"+mail_type+"' ";	
				OleDbCommand HHHHHHdrr = new OleDbCommand(HHHHHHxx_SQL,HHHHHHcnn);
				HHHHHHcnn.Open();
				OleDbDataReader HHHHHHg= HHHHHHdrr.ExecuteReader();
				if (HHHHHHg.HasRows)
				{	 
					while(HHHHHHg.Read())
					{
						strContent.Replace("$jmail",HHHHHHg["mail_code"].ToString().Trim());
					} 
				}
				HHHHHHg.Close();
				HHHHHHcnn.Close();

				// 读取友情链接开始

				string rsspic = "<a href='http://"+SiteDomain+"/rss.xml'><img src='http://"+SiteDomain+"/image/xml.gif' border='0'></a>";
				strContent.Replace("$rss",rsspic);
				string pppp2 ="";
				OleDbConnection bcnn2 = new OleDbConnection(aa.sCon);
				String bstrSQL2 = "select  * from link";
				OleDbCommand bdrr2 = new OleDbCommand(bstrSQL2,bcnn2);
				bcnn2.Open();
				OleDbDataReader bdr2 = bdrr2.ExecuteReader();
				if (bdr2.HasRows)
				{
					while(bdr2.Read())
					{
						string link_url =bdr2["link_url"].ToString().Trim();
						string link_name =bdr2["link_name"].ToString().Trim();
						pppp2 = pppp2 + "<A href=" +link_url+">"+link_name+"</A> | ";
					}
				}
				bdr2.Close();
				bcnn2.Close();
				strContent.Replace("$link",pppp2);
			
				//开始友情链接名称,在首页模板中用$2*********link替换		
			
				string pppp=""; ////读取产品开始
				OleDbConnection bcnn = new OleDbConnection(aa.sCon);
				String bstrSQL = "select  * from pb_type_view order by p_type,p_etype asc ";
				OleDbCommand bdrr = new OleDbCommand(bstrSQL,bcnn);
				bcnn.Open();
				OleDbDataReader bdr = bdrr.ExecuteReader();
				if (bdr.HasRows)
				{
					while(bdr.Read())
					{
						string p_type =bdr["p_type"].ToString().Trim();
						string p_etype =bdr["p_etype"].ToString().Trim();
						string p4_link ="../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/";
						strContent.Replace("$2link",p4_link);
						int i=1;
						OleDbConnection cnn1 = new OleDbConnection(aa.sCon);
						String strSQL1 = "select  * from ps_type_view where p_etype = @p_etype ";
						OleDbCommand drr1 = new OleDbCommand(strSQL1,cnn1);
						drr1.Parameters.Add("@p_etype", OleDbType.VarWChar);
						drr1.Parameters["@p_etype"].Value = p_etype;
						cnn1.Open();
						OleDbDataReader dr1 = drr1.ExecuteReader();
						if (dr1.HasRows)
						{
							while(dr1.Read())
							{
								string p_type2 =dr1["p_type2"].ToString().Trim();
								string p2_cont =dr1["p2_cont"].ToString().Trim();
								string pic_path =dr1["pic_path"].ToString().Trim();
								string p_menu ="/"+dr1["p_etype"].ToString().Trim()+"/";
								string p_website = p_menu +dr1["xx_website"].ToString().Trim();
								if(i<=1)
								{
									pppp =pppp+"<DIV class=p>\r\n <DIV class=bb1></DIV>\r\n<DIV class=p2><A href=http://"+
										SiteDomain+p_menu+">"+p_type+@"</A>
</DIV></DIV>
<DIV class=c></DIV>
<DIV class=c>
<DIV class=pp><A href=http://"+SiteDomain+p_website+"><IMG src=http://"+
										SiteDomain+pic_path+@" width=70 height=80 border =0></a></DIV>
<DIV class=s1>
<A href=http://"+SiteDomain+p_website+">"+p_type2+@"</A></DIV>
<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+p2_cont+@"</DIV>
<DIV style=CLEAR: both></DIV><br></DIV>
";
								}
								else
								{
									pppp =pppp+"<DIV class=c>\r\n<DIV class=pp><A href=http://"+
										SiteDomain+p_website+"><IMG src=http://"+SiteDomain+pic_path+@" width=70 height=80 border =0></a> </DIV>
<DIV class=s1>
<A href=http://"+SiteDomain+p_website+">"+p_type2+@"</A></DIV>
<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+p2_cont+@"</DIV>
<DIV style=CLEAR: both></DIV><br></DIV>
";
								}
								i++;
							}
						}
						dr1.Close();
						cnn1.Close();
					}
				}
				bdr.Close();
				bcnn.Close();
				strContent.Replace("$p",pppp);		////读取产品结束	
				u1="";
				string strSQLv;
				int p3;
				int q3;
				p3 = (PageSize * (k-1))+1;
				q3 = k*PageSize;
				if(q3>=RecordCount)
					q3=RecordCount;				
				if (k==PageCount)
					q3=RecordCount;
			
				OleDbConnection cnnv = new OleDbConnection(aa.sCon);
				//读取产品开始
				strSQLv = @" select xx_title,xx_website,fabu_date,find_key,mulu from xx_info where serial >= "+p3+" and serial <= "+ q3+" order by fabu_date desc ";
				OleDbCommand drrv = new OleDbCommand(strSQLv,cnnv);	
				cnnv.Open();
				OleDbDataReader drv = drrv.ExecuteReader();
				if (drv.HasRows)
				{
					while(drv.Read())
					{
						string xx_title =drv["xx_title"].ToString().Trim();
						PageTitle = xx_title;
						string find_key =drv["find_key"].ToString().Trim();
						string fabu_date =drv["fabu_date"].ToString().Trim();	
						DateTime dt =DateTime.Parse(fabu_date);
						fabu_date=dt.ToString("MM-dd");
						string xx_dir111 ="/"+drv["mulu"].ToString().Trim()+"/";
						LinkPath=xx_dir111 + drv["xx_website"].ToString().Trim();
						u1 = u1 +@"<LI><SPAN>"+fabu_date+@"</SPAN><A title="+xx_title+@" href=http://"+SiteDomain+LinkPath+">"+xx_title+"</A></LI>\r\n";
					}	
				}
				drv.Close();
				cnnv.Close();

				u1="<UL class=topnews-ul3>\r\n  "+u1+"</UL>";
				//读取产品结束
				//设置分页开始	
				int q1;//用于判断显示几条记录
				q1 = PagerWindow + k-1;
				if (q1>PageCount)
					q1 = PageCount;
				int k1=1;
				string mmm = "";

				mmm = "";
				if (PageCount<PagerWindow)
				{
					PagerWindow=PageCount;
					for (k1=k;k1<=PagerWindow;k1++)
					{
						mmm = mmm + "<a href='index-"+k1.ToString().Trim()+".htm'>"+k1.ToString().Trim()+"</a> ";
					}					
				}
				else
				{
					int p5=0;
					int q5=0;
					if (k+PagerWindow-1>PageCount)
					{
						p5 = PageCount;
						for (k1=PageCount-PagerWindow+1;k1<=p5;k1++)
						{
							mmm = mmm + "<a href='index-"+k1.ToString().Trim()+".htm'>"+k1.ToString().Trim()+"</a> ";
						}	
					}
					else
					{
						q5 = k + PagerWindow -1;//k+yp-1是最大的页数
						for (k1=k;k1<=q5;k1++)
						{
							mmm = mmm + "<a href='index-"+k1.ToString().Trim()+".htm'>"+k1.ToString().Trim()+"</a> ";
						}	
					}	
				}
				int n3 = 0;
				int n4 = 0;

				if(k==1)
					n3=1;
				else
					n3 = k-1;
				if (k<PageCount)	
					n4=k+1;
				else
				{
					n4 =PageCount-1;
					if (n4<PageCount)
						n4 = PageCount;	
				}
						
				mmm = "<a href='index.htm'>|<</a> <a href='index-"+n3.ToString().Trim()+".htm'><</a> "+mmm+"<a href='index-"+n4.ToString().Trim()+".htm'>></a> <a href='index-"+PageCount.ToString().Trim()+".htm'>>|</a> ";	
				////////////////////////

				u1=u1+"<br><br>"+mmm+"<br><A href=http://"+SiteDomain+"/"+tb_mulu.Text.Trim()+"/>"+cb_xx_type.SelectedItem.Text.Trim()+"&nbsp;-&nbsp;"+PageTitle+"</A>";
				
				strContent.Replace("$c",u1);		//替换标签
			
				//设置分页结束

				//读取用于输出首页数据开始
				string index_status = "首页三";
				OleDbConnection OOOOOcnn = new OleDbConnection(aa.sCon);
				String OOOOOxx_SQL = "select  xx_title,xx_cont,find_key from xx_index where xx_type = '"+index_status+"' ";
				OleDbCommand OOOOOdrr = new OleDbCommand(OOOOOxx_SQL,OOOOOcnn);
				OOOOOcnn.Open();
				OleDbDataReader OOOOOg = OOOOOdrr.ExecuteReader();
				if (OOOOOg.HasRows)
				{	 
					while(OOOOOg.Read())
					{
						strContent.Replace("$3c-t",OOOOOg["xx_title"].ToString().Trim());
						string xx_cont =OOOOOg["xx_cont"].ToString().Trim();
						xx_cont=xx_cont.Replace("</p>","");
						xx_cont=xx_cont.Replace("<p>","");
						strContent.Replace("$index-3c",xx_cont);
					}
				}
				OOOOOg.Close();
				OOOOOcnn.Close();
					
				//读取用于输出首页数据结束
				if (k==1)///生成index.htm首页
				{
					string index_dir = "../"+tb_mulu.Text.Trim()+"/index.htm";
					try
					{
						ServerFilePath = HttpContext.Current.Server.MapPath(index_dir);
						if (System.IO.File.Exists(ServerFilePath))
							System.IO.File.Delete( ServerFilePath);
						sw = new StreamWriter(ServerFilePath,false,System.Text.Encoding.GetEncoding("utf-8"));
						sw.WriteLine(strContent);
						sw.Flush();
						sw.Close();
					}
					catch
					{
						this.Response.Write("<script>alert(\"出错啦!..动态首页..请重新登录.\")</script>");
					}
				}
				try//生成index-x.htm动态首页
				{
					ServerFilePath = HttpContext.Current.Server.MapPath(xx_dir);
					if (System.IO.File.Exists(ServerFilePath))
						System.IO.File.Delete( ServerFilePath);
					sw = new StreamWriter(ServerFilePath,false,System.Text.Encoding.GetEncoding("utf-8"));
					sw.WriteLine(strContent);
					sw.Flush();
					sw.Close();
				}
				catch
				{
					this.Response.Write("<script>alert(\"出错啦!..动态首页..请重新登录.\")</script>");
				}
			}	
		}

		private  void crss()
		{
			SiteDatabase aa = new SiteDatabase();
			OleDbConnection cnn = new OleDbConnection(aa.sCon);
			String strSQL = "select top 8 xx_title,xx_website,fabu_date,description,xx_jianjie,keyword,mulu from zixunxinxi order by fabu_date desc  ";  
			OleDbCommand drr = new OleDbCommand(strSQL,cnn);
			cnn.Open();
			OleDbDataReader dr = drr.ExecuteReader();
			if (dr.HasRows)
			{
				string xx_title ="";
				string xx_dir ="";
				string xx_date ="";
				string xx_miaoshu ="";
				string xx_jianjie ="";
				string xx_guanjian ="";
				string xx_author ="Alnovio";
				while(dr.Read())
				{
					xx_title =dr["xx_title"].ToString().Trim();
					xx_dir="/"+dr["mulu"].ToString().Trim()+"/";
					xx_dir =xx_dir+dr["xx_website"].ToString().Trim();
					xx_date =dr["fabu_date"].ToString().Trim();
					xx_miaoshu =dr["description"].ToString().Trim();
					xx_jianjie=dr["xx_jianjie"].ToString().Trim();
					xx_guanjian =dr["keyword"].ToString().Trim();
					xx_date=DateTime.Parse(xx_date).ToString("yyyy-MM-dd-hhmmss");
					RssItems =RssItems +"<item>\r\n"+
						"<title>"+HttpUtility.HtmlEncode(xx_title)+"</title>\r\n"+
						"<author>"+xx_author+"</author>\r\n"+
						"<link>http://"+SiteDomain+xx_dir+"</link>\r\n"+
						"<pubDate>"+xx_date+"</pubDate>\r\n"+
						"<guid>http://"+SiteDomain+xx_dir+"</guid>\r\n"+
						"<description><![CDATA[<div class=STYLE2 align=center>"+xx_title+"</div><div align=left>"+xx_jianjie+"...</p></div>]]></description>\r\n"+
						"<category>"+HttpUtility.HtmlEncode(xx_guanjian)+"</category>\r\n"+
						"</item>\r\n";
				}
			}
			cnn.Close();

			////自已博客RSS开始
			OleDbConnection mcnn = new OleDbConnection(aa.sCon);
			String strSQLm = "select top 1 xx_title,xx_website,fabu_date,description,xx_jianjie,keyword,mulu from zixunxinxi order by fabu_date desc  ";  
			OleDbCommand drrm = new OleDbCommand(strSQLm,mcnn);
			mcnn.Open();
			OleDbDataReader drm = drrm.ExecuteReader();
			if (drm.HasRows)
			{
				string mxx_title ="";
				string mxx_dir ="";
				string mxx_date ="";
				string mxx_miaoshu ="";
				string mxx_jianjie ="";
				string mxx_guanjian ="";
				string mxx_author ="Alnovio";
				while(drm.Read())
				{
					mxx_title =drm["xx_title"].ToString().Trim();
					mxx_dir="/"+drm["mulu"].ToString().Trim()+"/";
					mxx_dir =mxx_dir+drm["xx_website"].ToString().Trim();
					mxx_date =drm["fabu_date"].ToString().Trim();
					mxx_miaoshu =drm["description"].ToString().Trim();
					mxx_jianjie=drm["xx_jianjie"].ToString().Trim();
					mxx_guanjian =drm["keyword"].ToString().Trim();
					DateTime tempDT = DateTime.Parse(mxx_date);
					mxx_date = tempDT.ToString("yyyy-MM-dd-hhmmss");
					RssItems = "<channel>\r\n"+
						"<title>"+HttpUtility.HtmlEncode(mxx_title)+"</title>\r\n"+
						"<link>http://"+SiteDomain+mxx_dir+"</link>\r\n"+
						"<description>"+mxx_miaoshu+"</description>\r\n"+
						"<generator>Ixvoro Studio Seo 2009</generator>\r\n"+
						"<language>zh-CN</language>\r\n"+
						"<copyright>Copyright studio.example Some Rights Reserved.</copyright>\r\n"+
						"<pubDate>"+mxx_date+"</pubDate>\r\n"+
						RssItems + 
						"<item>\r\n"+
						"<title>企业网络营销策划专家</title>\r\n"+
						"<author>Alnovio</author>\r\n"+
						"<link>http://www.studio.example/z_blog/catalog.asp?cate=15</link>\r\n"+
						"<pubDate>2004-12-10-024122</pubDate>\r\n"+
						"<guid>http://www.studio.example/z_blog/catalog.asp?cate=15</guid>\r\n"+
						"<description><![CDATA[<div class=STYLE2 align=center>企业网络营销策划专家</div>\r\n"+
						"<div align=left>\r\n" +
						"专家简介:\r\n" +
						"创办外贸类垂直跟单网,从事企业跟单流程管理,企业跟单管理系统的研究与开发,\r\n" +
						"提供丰富的跟单行业的信息,帮助企业解决跟单过程中的大事,杂事,琐碎事,使跟单更加轻松;\r\n" +
						"04年以来,致力于网络策划、网络营销与网络推广方面的研究与实践,立志于为企业制作真正的网络营销站点，使网站成为企业的直接赢利工具，为企业带来直接的业务与利润。\r\n" +
						"成功网站:\r\n" +
						"1.跟单网 www.orders.example;\r\n" +
						"2.营销型企业网站 www.studio.example;\r\n" +
						"3.联系方式:13800000000,0000-00000000;\r\n" +
						"4.QQ:10000;msn:msn@orders.example.\r\n" + 
						@"</div>]]></description>
<category>企业网络营销策划</category>
</item>
</channel>
</rss>
";

				}
			}
			mcnn.Close();
			////自已博客RSS结束
			

		}
		
		private  void refresh_rss()
		{
			SiteDatabase aa = new SiteDatabase();
			StringBuilder strContent=new StringBuilder();
			StringBuilder strContent1=new StringBuilder();
			System.Text.Encoding code = System.Text.Encoding.GetEncoding("utf-8");
			string mb_path_name = HttpContext.Current.Server.MapPath("../mb-rss.xml");
			//文件读取开始
			StreamReader sr = null;
			StreamWriter sw = null;
			try
			{
				sr = new StreamReader(mb_path_name,code);
				string str;
				str = "";
				while ((str = sr.ReadLine()) != null)
				{				
					strContent1.Append(str + "\r\n");
				}
			}
			catch (System.Exception exp) 
			{	
				HttpContext.Current.Response.Write(exp.Message);
				HttpContext.Current.Response.End();
				sr.Close();
			}
			//文件读取结束
			//写入XML文件前备份开始
			crss();
			strContent1.Replace("$stx",RssItems);
			//写入XML文件前备份结束
			try
			{
				//写入静态备份文件
				string mb_path_name3 ="";
				mb_path_name3 = HttpContext.Current.Server.MapPath("../skins/2.htm");
				if (System.IO.File.Exists(mb_path_name3))
					System.IO.File.Delete( mb_path_name3);
						sw = new StreamWriter(mb_path_name3,false,System.Text.Encoding.GetEncoding("utf-8"));
				sw.WriteLine(strContent1);
				sw.Flush();
				sw.Close();
				//写入XML文件
				string mb_path_name1 ="";
				mb_path_name1 = HttpContext.Current.Server.MapPath("../rss.xml");
				if (System.IO.File.Exists(mb_path_name3))
					System.IO.File.Copy(mb_path_name3,mb_path_name1,true);
				string mb_path_name2 ="";
				mb_path_name2 = HttpContext.Current.Server.MapPath("../z_blog/rss.xml");
				if (System.IO.File.Exists(mb_path_name3))
					System.IO.File.Copy(mb_path_name3,mb_path_name2,true);

			}
			catch
			{
				this.Response.Write("<script>alert(\"出错啦!.请重新登录.\")</script>");
			}
			
		}


		private  void refresh_wenzhang()//生成静态内页
		{
			SiteDatabase aa = new SiteDatabase();
			string xx_dir12=xx_dir.Trim()+"index.htm";
			string ss12 ="";
			////////////////////////////下面为生成静态//////////
			xx_dir = HttpContext.Current.Server.MapPath(xx_dir);   
			try
			{
				if(!System.IO.Directory.Exists(xx_dir)) 
					System.IO.Directory.CreateDirectory(xx_dir );
	
			}
			catch (System.Exception ioe)
			{
				HttpContext.Current.Response.Write( "无权限创建目录.");
				HttpContext.Current.Response.Write(ioe.Message);
				HttpContext.Current.Response.End();
				return;
			}
			//////////////////////
			StringBuilder strContent=new StringBuilder();
			System.Text.Encoding code = System.Text.Encoding.GetEncoding("utf-8");
			//读取模板开始

			OleDbConnection cnn = new OleDbConnection(aa.sCon);
			string strSQL = "select * from mb  where if_use = true ";  
			OleDbCommand drr = new OleDbCommand(strSQL,cnn);
			cnn.Open();
			OleDbDataReader dr = drr.ExecuteReader();
			string mb_path_name="";
			if (dr.HasRows)
			{
				while(dr.Read())
				{
					mb_path_name = HttpContext.Current.Server.MapPath(dr["mb_jingtai"].ToString().Trim());
					LeiyeCss=dr["jingtai_css"].ToString().Trim();
					string xx=dr["index_css"].ToString().Trim();
					PicPath=xx.Replace("i.css","");
				}
			}
            dr.Close();
			cnn.Close();
			//读取模板结束

			//文件读取开始
			StreamReader sr = null;
			StreamWriter sw = null;
			try
			{
				sr = new StreamReader(mb_path_name,code);
				string str;
				str = "";
				while ((str = sr.ReadLine()) != null)
				{				
					strContent.Append(str + "\r\n");
				}
			}
			catch (System.Exception exp) 
			{	
				HttpContext.Current.Response.Write(exp.Message);
				HttpContext.Current.Response.End();
				sr.Close();
			}
			//文件读取结束

			OleDbConnection cnn111 = new OleDbConnection(aa.sCon);
			string strSQL111 = "select * from liuliang  where if_use = true ";  
			OleDbCommand drr111 = new OleDbCommand(strSQL111,cnn111);
			cnn111.Open();
			OleDbDataReader dr111 = drr111.ExecuteReader();
			string liuliang_code="";
			if (dr111.HasRows)
			{
				while(dr111.Read())
				{
					liuliang_code =dr111["liuliang_code"].ToString().Trim();
				}
			}
			dr111.Close();
			cnn111.Close();
			strContent.Replace("$tj",liuliang_code);

			strContent.Replace("$1ss",LeiyeCss);//替换标签
			string p_pic="../"+PicPath+"ad1.jpg|../"+PicPath+"ad2.jpg|../"+PicPath+"ad3.jpg|../"+PicPath+"ad4.jpg";
			strContent.Replace("$2pic",p_pic);
			c_menu();//替换标签
			strContent.Replace("$menu",smenu);//替换标签
			xx_type14=cb_xx_type.SelectedItem.Text.Trim();
			PageTitle=tb_xx_title.Text.Trim();	
			strContent.Replace("$tt",PageTitle);		//替换标签
			xx_dir="../"+tb_mulu.Text.Trim()+"/";
			string xx_cont=tb_xx_cont.Value.Trim();	
			xx_cont=xx_cont.Replace("</p>","<br>");
			xx_cont=xx_cont.Replace("<p>","<br>");
			strContent.Replace("$c",xx_cont+"<br>导航页:<A href="+xx_dir+">"+tb_find_key.Text.Trim()+"</A>");		//替换标签
			strContent.Replace("$ik",PageTitle);
			strContent.Replace("$key",tb_keyword.Text.Trim());
			strContent.Replace("$d",tb_description.Text.Trim());
			OleDbConnection PPPcnn = new OleDbConnection(aa.sCon);
			string PPPstrSQL = "select  * from public1";
			OleDbCommand PPPdrr = new OleDbCommand(PPPstrSQL, PPPcnn);
			PPPcnn.Open();
			OleDbDataReader PPPg = PPPdrr.ExecuteReader();
			if (PPPg.HasRows)
			{
				while (PPPg.Read())
				{
					string ss = PPPg["keyword"].ToString().Trim();
					string SS = "<A href=http://"+SiteDomain+" title="+ss+">"+ss+"</A>&nbsp;|&nbsp;<A href=http://"+SiteDomain+"/sitemap-1.htm title="+ss+">"+ss+"</A>";
					
					string email = PPPg["email"].ToString().Trim();
					email="邮箱:<a href=mailto:"+email+">"+email+"</a>";
					PhoneLine = "热线电话:" + PPPg["contactus"].ToString().Trim(); 
					strContent.Replace("$tel", PhoneLine);
					strContent.Replace("$rt", SS);
					strContent.Replace("$fax", "Fax:"+PPPg["fax"].ToString().Trim());
					strContent.Replace("$mobile", "手机:" + PPPg["mobile"].ToString().Trim());
					strContent.Replace("$lx_man", "联系人:"+PPPg["lx_man"].ToString().Trim());
					strContent.Replace("$email", email);
					strContent.Replace("$add", "地址:"+PPPg["address"].ToString().Trim());
					strContent.Replace("$gonggao",PPPg["gonggao"].ToString().Trim());
			
					SiteDomain=PPPg["yuming"].ToString().Trim();
				}			
			} 
			PPPg.Close();
			PPPcnn.Close();
			string xx_dir1=xx_dir+tb_fn.Text.Trim()+".htm";
			strContent.Replace("$mulu","<A href=http://"+SiteDomain+">首页</A>&nbsp;-&nbsp;<A href="+xx_dir+">"+xx_type14+"</A>&nbsp;-&nbsp;<A href="+xx_dir1+">"+PageTitle+"</A>");		//替换标签

			//读取在线客服

			string kf_type ="qq";
			OleDbConnection XXXXXcnn = new OleDbConnection(aa.sCon);
			String XXXXXxx_SQL = "select  kf_type,kf_qq,kf_name from kefu where kf_type = '"+kf_type+"' ";
			OleDbCommand XXXXXdrr = new OleDbCommand(XXXXXxx_SQL,XXXXXcnn);
			XXXXXcnn.Open();
			OleDbDataReader XXXXXg = XXXXXdrr.ExecuteReader();
			if (XXXXXg.HasRows)
			{	 
				while(XXXXXg.Read())
				{
					strContent.Replace("$qq","QQ:"+ XXXXXg["kf_qq"].ToString().Trim());
				} 
			}
			XXXXXg.Close();
			XXXXXcnn.Close();

			//读取邮件订阅

			string mail_type ="feedburner";
			OleDbConnection HHHHHHcnn = new OleDbConnection(aa.sCon);
			String HHHHHHxx_SQL = "select  mail_type,mail_code,mail_name from mail_list where mail_type = '"+mail_type+"' ";	
			OleDbCommand HHHHHHdrr = new OleDbCommand(HHHHHHxx_SQL,HHHHHHcnn);
			HHHHHHcnn.Open();
			OleDbDataReader HHHHHHg= HHHHHHdrr.ExecuteReader();
			if (HHHHHHg.HasRows)
			{	 
				while(HHHHHHg.Read())
				{
					strContent.Replace("$jmail",HHHHHHg["mail_code"].ToString().Trim());
				} 
			}
			HHHHHHg.Close();
			HHHHHHcnn.Close();

			// 读取友情链接开始

			string rsspic = "<a href='http://"+SiteDomain+"/rss.xml'><img src='http://"+SiteDomain+"/image/xml.gif' border='0'></a>";
			strContent.Replace("$rss",rsspic);
			string pppp2 ="";
			OleDbConnection bcnn2 = new OleDbConnection(aa.sCon);
			String bstrSQL2 = "select  * from link";
			OleDbCommand bdrr2 = new OleDbCommand(bstrSQL2,bcnn2);
			bcnn2.Open();
			OleDbDataReader bdr2 = bdrr2.ExecuteReader();
			if (bdr2.HasRows)
			{
				while(bdr2.Read())
				{
					string link_url =bdr2["link_url"].ToString().Trim();
					string link_name =bdr2["link_name"].ToString().Trim();
					pppp2 = pppp2 + "<A href=" +link_url+">"+link_name+"</A> | ";
				}
			}
			bdr2.Close();
			bcnn2.Close();
			strContent.Replace("$link",pppp2);
			
			//开始友情链接名称,在首页模板中用$2*********link替换		
			
			string pppp=""; ////读取产品开始
			OleDbConnection bcnn = new OleDbConnection(aa.sCon);
			String bstrSQL = "select  * from pb_type_view order by p_type,p_etype asc ";
			OleDbCommand bdrr = new OleDbCommand(bstrSQL,bcnn);
			bcnn.Open();
			OleDbDataReader bdr = bdrr.ExecuteReader();
			if (bdr.HasRows)
			{
				while(bdr.Read())
				{
					string p_type =bdr["p_type"].ToString().Trim();
					string p_etype =bdr["p_etype"].ToString().Trim();
					string p4_link ="../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/|../"+p_etype+"/";
					strContent.Replace("$2link",p4_link);
					int i=1;
					OleDbConnection cnn1 = new OleDbConnection(aa.sCon);
					String strSQL1 = "select  * from ps_type_view where p_etype = @p_etype ";
					OleDbCommand drr1 = new OleDbCommand(strSQL1,cnn1);
					drr1.Parameters.Add("@p_etype", OleDbType.VarWChar);
					drr1.Parameters["@p_etype"].Value = p_etype;
					cnn1.Open();
					OleDbDataReader dr1 = drr1.ExecuteReader();
					if (dr1.HasRows)
					{
						while(dr1.Read())
						{
							string p_type2 =dr1["p_type2"].ToString().Trim();
							string p2_cont =dr1["p2_cont"].ToString().Trim();
							string pic_path =dr1["pic_path"].ToString().Trim();
							string p_menu ="/"+dr1["p_etype"].ToString().Trim()+"/";
							ss12 = p_menu;
							string p_website = p_menu +dr1["xx_website"].ToString().Trim();
							if(i<=1)
							{
								pppp =pppp+"<DIV class=p>\r\n <DIV class=bb1></DIV>\r\n<DIV class=p2><A href=http://"+
									SiteDomain+p_menu+">"+p_type+@"</A>
</DIV></DIV>
<DIV class=c></div>
<DIV class=c>
<DIV class=pp><A href=http://"+SiteDomain+p_website+"><IMG src=http://"+
									SiteDomain+pic_path+@" width=70 height=80 border =0></a></DIV>
<DIV class=s1>
<A href=http://"+SiteDomain+p_website+">"+p_type2+@"</A></DIV>
<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+p2_cont+@"</DIV>
<DIV style=CLEAR: both></DIV><br></DIV>
";
							}
							else
							{
								pppp =pppp+"<DIV class=c>\r\n<DIV class=pp><A href=http://"+
									SiteDomain+p_website+"><IMG src=http://"+SiteDomain+pic_path+@" width=70 height=80 border =0></a> </DIV>
<DIV class=s1>
<A href=http://"+SiteDomain+p_website+">"+p_type2+@"</A></DIV>
<DIV style='PADDING-RIGHT: 10px; PADDING-LEFT: 20px; FONT-SIZE: 12px'>"+p2_cont+@"</DIV>
<DIV style=CLEAR: both></DIV><br></DIV>
";
							}
							i++;
						}
					}
                    dr1.Close();
					cnn1.Close();
				}
			}
			bdr.Close();
			bcnn.Close();
			strContent.Replace("$p",pppp);		////读取产品结束	

			////替换首页3
			string index_status = "首页三";
			OleDbConnection OOOOOOOcnn = new OleDbConnection(aa.sCon);
			String OOOOOOOxx_SQL = "select  xx_title,xx_cont,find_key from xx_index where xx_type = '"+index_status+"' ";
			OleDbCommand OOOOOOOdrr = new OleDbCommand(OOOOOOOxx_SQL,OOOOOOOcnn);
			OOOOOOOcnn.Open();
			OleDbDataReader OOOOOOOg = OOOOOOOdrr.ExecuteReader();
			if (OOOOOOOg.HasRows)
			{	 
				while(OOOOOOOg.Read())
				{
					strContent.Replace("$3c-t",OOOOOOOg["xx_title"].ToString().Trim());
					string index3_cont =OOOOOOOg["xx_cont"].ToString().Trim();
					index3_cont=index3_cont.Replace("</p>","");
					index3_cont=index3_cont.Replace("<p>","");
					strContent.Replace("$index-3c",index3_cont);
				}
			}
			OOOOOOOg.Close();
			OOOOOOOcnn.Close();

			//////替换首页4

			index_status = "首页四";
			string ppppppX ="";
			string ppppppT ="";
			OleDbConnection YYYYYcnn = new OleDbConnection(aa.sCon);
			String YYYYYxx_SQL = "select top 8 xx_title,xx_website,fabu_date,find_key from xx_index where xx_type = '"+index_status+"' ";
			OleDbCommand YYYYYdrr = new OleDbCommand(YYYYYxx_SQL,YYYYYcnn);
			YYYYYcnn.Open();
			OleDbDataReader YYYYYg = YYYYYdrr.ExecuteReader();
			if (YYYYYg.HasRows)
			{
				while(YYYYYg.Read())
				{
					string xx_title =YYYYYg["xx_title"].ToString().Trim();
					LinkPath="/"+YYYYYg["xx_website"].ToString().Trim();
					string fabu_date =YYYYYg["fabu_date"].ToString().Trim();
					ppppppT =YYYYYg["find_key"].ToString().Trim();
					DateTime dt =DateTime.Parse(fabu_date);
					fabu_date=dt.ToString("MM-dd");
					ppppppX =ppppppX+@"<LI><SPAN>"+fabu_date+@"</SPAN><A title="+xx_title+"  href=http://"+SiteDomain+LinkPath+">"+xx_title+"</A></LI>\r\n";
				}
			}
			YYYYYg.Close();
			YYYYYcnn.Close();

			strContent.Replace("$index-4c",ppppppX);
			strContent.Replace("$4c-t",ppppppT);
			
			//////替换首页5
			index_status = "首页五";
			ss12 = "";
			string ppppppTvv ="";
			string ppppppXT ="";
			OleDbConnection YYYYYcnnvv = new OleDbConnection(aa.sCon);
			String YYYYYxx_SQLvv = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+index_status+"' ";
			OleDbCommand YYYYYdrrvv = new OleDbCommand(YYYYYxx_SQLvv,YYYYYcnnvv);
			YYYYYcnnvv.Open();
			OleDbDataReader YYYYYgvv = YYYYYdrrvv.ExecuteReader();
			if (YYYYYgvv.HasRows)
			{
				 while(YYYYYgvv.Read())
				{
					ss12="/"+YYYYYgvv["mulu"].ToString().Trim()+"/";
					LinkPath=ss12+YYYYYgvv["xx_website"].ToString().Trim();
					string xx_title =YYYYYgvv["xx_title"].ToString().Trim();
					string fabu_date =YYYYYgvv["fabu_date"].ToString().Trim();
					ppppppTvv =YYYYYgvv["find_key"].ToString().Trim();
					DateTime dt =DateTime.Parse(fabu_date);
					fabu_date=dt.ToString("MM-dd");
					ppppppXT =ppppppXT+@"<LI><SPAN>"+fabu_date+@"</SPAN><A title="+xx_title+"  href=http://"+SiteDomain+LinkPath+">"+xx_title+"</A></LI>\r\n";
				} 
			}
			YYYYYgvv.Close();
			YYYYYcnnvv.Close();
			string ppppppX1 = System.DateTime.Now.ToString("MM-dd").Trim();
			ppppppX1 = ppppppXT + "<LI><b>"+ppppppX1+"</b><A title="+ppppppTvv+"  href=http://"+SiteDomain+
				ss12+">[ "+ppppppTvv+" ]更多...</A></LI>\r\n";
			strContent.Replace("$index-5c",ppppppX1);
			strContent.Replace("$5c-t",ppppppTvv);
			
			//////替换首页6
			index_status = "首页六";
			ss12 = "";
			string ppppppX2 ="";
			string ppppppT2 ="";
			OleDbConnection YYYYYcnn2 = new OleDbConnection(aa.sCon);
			String YYYYYxx_SQL2 = "select top 5 xx_title,xx_website,fabu_date,find_key,mulu from xx_index where xx_type = '"+index_status+"' ";
			OleDbCommand YYYYYdrr2 = new OleDbCommand(YYYYYxx_SQL2,YYYYYcnn2);
			YYYYYcnn2.Open();
			OleDbDataReader YYYYYg2 = YYYYYdrr2.ExecuteReader();
			if (YYYYYg2.HasRows)
			{
				 while(YYYYYg2.Read())
				{
					ss12="/"+YYYYYg2["mulu"].ToString().Trim()+"/";
					LinkPath=ss12+YYYYYg2["xx_website"].ToString().Trim();
					string xx_title =YYYYYg2["xx_title"].ToString().Trim();
					string fabu_date =YYYYYg2["fabu_date"].ToString().Trim();
					ppppppT2 =YYYYYg2["find_key"].ToString().Trim();
					DateTime dt =DateTime.Parse(fabu_date);
					fabu_date=dt.ToString("MM-dd");
					ppppppX2 =ppppppX2+@"<LI><SPAN>"+fabu_date+@"</SPAN><A title="+xx_title+"  href=http://"+SiteDomain+LinkPath+">"+xx_title+"</A></LI>\r\n";
				} 
			}
			YYYYYg2.Close();
			YYYYYcnn2.Close();
			string ppppppX12 = System.DateTime.Now.ToString("MM-dd").Trim();
			ppppppX12 = ppppppX2 + "<LI><b>"+ppppppX12+"</b><A title="+ppppppT2+"  href=http://"+SiteDomain+
				ss12+">[ "+ppppppT2+" ]更多...</A></LI>\r\n";
			strContent.Replace("$index-6c",ppppppX12);
			strContent.Replace("$6c-t",ppppppT2);
			//替换首页6结束

			try
			{
				ServerFilePath = HttpContext.Current.Server.MapPath(xx_dir12);
				if (System.IO.File.Exists(ServerFilePath))
					System.IO.File.Delete( ServerFilePath);
				sw = new StreamWriter(ServerFilePath,false,System.Text.Encoding.GetEncoding("utf-8"));
				sw.WriteLine(strContent);
				sw.Flush();
				sw.Close();
			}
			catch
			{
				this.Response.Write("<script>alert(\"出错啦!..内页首页为同一页面..请重新登录.\")</script>");
			}



		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			if(cb_web_type.SelectedItem.Text.Trim()=="目录模板")
			{
				refresh_leiye();//先生成导航页
				refresh_index();//再生成首页
			}
			else if(cb_web_type.SelectedItem.Text.Trim()=="文章模板")
				refresh_wenzhang();//如果为文章页面
			
			refresh_rss();
			this.Response.Write("<script>alert(\"完成.\")</script>");
		}

		private void cb_xx_type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SiteDatabase aa = new SiteDatabase();
			xx_type14=cb_xx_type.SelectedItem.Text.Trim();
			OleDbConnection cnn = new OleDbConnection(aa.sCon);
			String strSQL = "select lm_name,lme_name from lanmu where lm_name =@lm_name ";  
			OleDbCommand drr = new OleDbCommand(strSQL,cnn);
			drr.Parameters.Add("@lm_name", OleDbType.VarWChar);
			drr.Parameters["@lm_name"].Value = xx_type14;
			cnn.Open();
			OleDbDataReader dr = drr.ExecuteReader();
			if (dr.HasRows)
			{
				while(dr.Read())
				{
					tb_mulu.Text =dr["lme_name"].ToString().Trim();
				}
			}
		}

		private void Button2_Click(object sender, System.EventArgs e)//去HTML代码
		{
			SiteDatabase aa = new SiteDatabase(); 
			string contents="";
			string pppp="";
			string pppp1="";
			contents = tb_xx_cont.Value.Trim();
			
			contents =contents.Replace("<br />","\u0001");
			contents =contents.Replace("<br>","\u0002");
			contents =contents.Replace("</p>","\u0003");
			contents =contents.Replace("<p>","\u0004");
			contents =contents.Replace("<img","\u0005");
			contents =contents.Replace("<a","\u0006");
			contents =contents.Replace("src","\u0007");
			contents =contents.Replace("</a>","\u0008");
			contents =contents.Replace("<form","\u000E");
			contents =contents.Replace("</form>","\u000F");
			contents =contents.Replace("<input","\u0010");
			contents =contents.Replace("onSubmit","\u0011");
			contents =contents.Replace("<font","\u0015");
			contents =contents.Replace("</font>","\u0016");
			contents =contents.Replace("<strong>","\u0017");
			contents =contents.Replace("</strong>","\u0018");
			contents =contents.Replace("<ul","\u0019");
            contents = contents.Replace("</ul>", "\u001A");
            contents = contents.Replace("<li>", "\u001B");
            contents = contents.Replace("</li>", "\u001C");

            contents = aa.RemoveHTML(contents);

			contents =contents.Replace("\u0001","<br />");
			contents =contents.Replace("\u0002","<br>");
			contents =contents.Replace("\u0003","</p>");
			contents =contents.Replace("\u0004","<p>");
			contents =contents.Replace("\u0005","<img");
			contents =contents.Replace("\u0006","<a");
			contents =contents.Replace("\u0007","src");
			contents =contents.Replace("\u0008","</a>");
			contents =contents.Replace("\u000E","<form");
			contents =contents.Replace("\u000F","</form>");
			contents =contents.Replace("\u0010","<input");
			contents =contents.Replace("\u0011","onSubmit");
			contents =contents.Replace("Seo","seo");
			contents =contents.Replace("SEO","seo");
			contents =contents.Replace("\u0015","<font");
			contents =contents.Replace("\u0016","</font>");
			contents =contents.Replace("\u0017","<strong>");
			contents =contents.Replace("\u0018","</strong>");
			contents =contents.Replace("\u0019","<ul");
			contents =contents.Replace("\u001A","</ul>");
			contents =contents.Replace("\u001B","<li>");
			contents =contents.Replace("\u001C","</li>");

			//此段为加入关键词超

			OleDbConnection cnn = new OleDbConnection(aa.sCon);////////
			string strSQL = "select key2,url from key2  ";  
			OleDbCommand drr = new OleDbCommand(strSQL,cnn);
			cnn.Open();
			OleDbDataReader dr = drr.ExecuteReader();
			if (dr.HasRows)
			{
				while(dr.Read())
				{
					pppp=dr["key2"].ToString().Trim();
					pppp1=dr["url"].ToString().Trim();
					contents=aa.LinkKeyword(contents,pppp,pppp1);
				}
			}
            dr.Close();
			cnn.Close();

			tb_xx_cont.Value = contents; 
		}

		private void Button3_Click(object sender, System.EventArgs e)//点此读标题,描述,关键词,文章简介
		{
			SiteDatabase aa = new SiteDatabase();
			string new_cont = aa.hanzi(tb_xx_cont.Value.Trim());
			tb_xx_title.Text = new_cont;
			tb_keyword.Text = new_cont;
			tb_description.Text = new_cont;
			tb_xx_jianjie.Text = new_cont;
		}

		private void Button4_Click(object sender, System.EventArgs e)
		{
			//增加网站关键词站点地图开始
			SiteDatabase aa =new SiteDatabase(); 
			OleDbConnection cnn = new OleDbConnection(aa.sCon);
			String strSQL = "select count(*) as num from key2  ";  
			OleDbCommand drr = new OleDbCommand(strSQL,cnn);
			cnn.Open();
			OleDbDataReader dr = drr.ExecuteReader();
			int num;
			if (dr.HasRows)
			{
				while(dr.Read())
				{
					num=int.Parse(dr["num"].ToString().Trim());
					if(num>=116)
					{
						this.Response.Write("<script>alert(\"已添加116个关键词.暂不能够加!\")</script>");
						return;
					}							
				}
			}
			dr.Close();
			cnn.Close();
			string key0=tb_keyword.Text.Trim(); 
			string xx_cont14="http://"+SiteDomain.Trim()+"/"+tb_mulu.Text.Trim()+"/"+tb_fn.Text.Trim()+".htm";
			if (tb_keyword.Text.Trim().Length>0&&tb_fn.Text.Trim().Length>0)
			{	
				OleDbConnection cnn0 = new OleDbConnection(aa.sCon);
				String strSQL0 = "select * from key2 where key2 = @key2  ";  
				OleDbCommand drr0 = new OleDbCommand(strSQL0,cnn0);
				drr0.Parameters.Add("@key2", OleDbType.VarWChar);
				drr0.Parameters["@key2"].Value = key0;
				cnn0.Open();
				OleDbDataReader dr0 = drr0.ExecuteReader();
				if (dr0.HasRows)
				{
					this.Response.Write("<script>alert(\"本关键词已存在,请输入新的内容!\")</script>");
				}
				else
				{
					aa.add_key(key0,xx_cont14);
					this.Response.Write("<script>alert(\"添加成功!\")</script>");	
				}
				dr0.Close();
				cnn0.Close();
			}
			else
			{
				this.Response.Write("<script>alert(\"请输入相关内容!\")</script>");
			}
			//增加网站关键词站点地图结束
		}
	}
}
