/*
 * Lists, searches, pages, edits and deletes rows of the lanmu table in a DataGrid, but only for a
 * session whose shyhao value is "seo". The first request binds all rows through find_data_grid,
 * and the search button binds only rows whose lm_name contains the typed key through
 * find_data_grid2. Later paging and edit postbacks choose their query from tb_find_key again, so
 * the search box decides which rows each of them shows. Every bind uses eight rows a page and then
 * calls IsFirstLastPage to set the pager links from PageCount and CurrentPageIndex. Update, cancel
 * and delete rebind the unfiltered first page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

namespace QaForum
 {
 public class lanmu : System.Web.UI.Page
  {
  protected System.Web.UI.WebControls.Label Label1;
  protected System.Web.UI.WebControls.ImageButton ImageButton2; 
  protected System.Web.UI.WebControls.TextBox tb_find_key;
  protected System.Web.UI.WebControls.Button Button1;
  protected System.Web.UI.WebControls.Label Label2;
  protected System.Web.UI.WebControls.DataGrid DataGrid1;
  protected System.Web.UI.WebControls.LinkButton PageFirst;
  protected System.Web.UI.WebControls.LinkButton PagePrev;
  protected System.Web.UI.WebControls.LinkButton PageNext;
  protected System.Web.UI.WebControls.LinkButton PageLast;

  private void Page_Load(object sender, System.EventArgs e)
   {
	  // The list is bound only on the first request; on postbacks the grid keeps its state and the
	  // event handlers rebind it.
	  if (!(Page.IsPostBack))
	   {
		  QaForum.SiteDatabase s=new QaForum.SiteDatabase(); 
		  // Access needs the session value shyhao to equal "seo"; a missing value also sends the
		  // user to login.aspx.
		  if (Session["shyhao"]==null || Session["shyhao"].ToString()!="seo")
		   Response.Redirect("login.aspx");
		  else
	        find_data_grid();
       } 
   }
	/// <summary>
	/// Binds every lanmu row starting on the first page; cancel, update and delete all come back
	/// here, so they also drop any search filter.
	/// </summary>
	private void find_data_grid()
	 {
		QaForum.SiteDatabase s=new QaForum.SiteDatabase(); 

		OleDbConnection con1=new OleDbConnection(s.sCon);
		string sqlcon1=" select lm_name,serial,lme_name,cs,mb_type from lanmu ";
		OleDbCommand cmd1=new OleDbCommand(sqlcon1,con1);
		con1.Open();
		// ExecuteScalar gives the first column of the first row, or null when the query returns no
		// rows, and only that case sets the empty message in Label1.
		if(cmd1.ExecuteScalar()==null)
           Label1.Text="没有记录.";
		con1.Close();
		// Resets to the first page before binding, so a page index left from an earlier, longer
		// result is never out of range for this one.
		DataGrid1.CurrentPageIndex=0;
		//绑定数据源
		 OleDbConnection con=new OleDbConnection(s.sCon); 
		 string sqlcon="select lm_name,serial,lme_name,cs,mb_type from lanmu "; 
		 OleDbDataAdapter da=new OleDbDataAdapter(sqlcon,con); 
		 con.Open();
		 DataSet ds=new DataSet();	
		 da.Fill(ds);
		 DataGrid1.PageSize=8; //设置每页显示最大记录数量
	    DataGrid1.DataSource=ds;
		// The serial column becomes the grid's data key, which the update and delete handlers read
		// back through DataKeys.
		DataGrid1.DataKeyField="serial";
		DataGrid1.DataBind();
	   con.Close();

		IsFirstLastPage();
	 }

  

	/// <summary>
	/// Moves the page index by the clicked link's CommandArgument before rebinding, so the new
	/// index takes effect in this same bind; an unknown argument keeps the page and only rebinds.
	/// </summary>
	private void PageCut_Click(object sender, System.EventArgs e) 
	 {   
		//基本设置
		 LinkButton lbt=(LinkButton)sender ;
	    string CommandArguStr=lbt.CommandArgument ;
		switch(CommandArguStr)
		 {     
			case  "First":  //如果是“第一页”                              
		    DataGrid1.CurrentPageIndex=0;           
			break ;
			case  "Prev":    //如果是“上一页” 
			// Prev and Next are clamped to 0 and PageCount-1, with PageCount taken from the
			// previous bind; with 3 pages, Next on index 2 gives Min(2, 3) = 2 and stays on the
			// last page.
			DataGrid1.CurrentPageIndex=Math.Max(0 ,DataGrid1.CurrentPageIndex-1);  
			 break ;                                  
			case  "Next":     //如果是“下一页”                                         
			 DataGrid1.CurrentPageIndex=Math.Min(DataGrid1.PageCount-1, DataGrid1.CurrentPageIndex+1) ;
				 break ;
			 case  "Last":    //如果是“最后一页”
			 DataGrid1.CurrentPageIndex=DataGrid1.PageCount-1 ;
			 break ;
			 default :
			 break;
		 }

	  QaForum.SiteDatabase s_letter=new QaForum.SiteDatabase();
	  OleDbConnection connection=new OleDbConnection(s_letter.sCon);
	  string sqlStatement="";
	  //执行查询
	 if( tb_find_key.Text.Trim()=="")
	  {
	   sqlStatement="select lm_name,serial,lme_name,cs,mb_type from lanmu  " ;
	 }
   else
     sqlStatement="select lm_name,serial,lme_name,cs,mb_type from lanmu where  lm_name like ?";

	   OleDbDataAdapter myAdapter = new OleDbDataAdapter (sqlStatement, connection);
	   if( tb_find_key.Text.Trim()!="")
	     myAdapter.SelectCommand.Parameters.Add("@key",OleDbType.VarWChar).Value="%"+tb_find_key.Text.Trim()+"%";
	   connection.Open();
	   DataSet myDataSet = new DataSet ();
	   myAdapter.Fill(myDataSet);


	   DataGrid1.PageSize=8;

	   //创建数据表视图
	   DataGrid1.DataSource= myDataSet;

	   //绑定数据库 
	   DataGrid1.DataBind();
	   connection.Close();

	   IsFirstLastPage();
	   // Label2 shows total pages, a slash, then the one-based current page; 17 rows at 8 a page,
	   // on index 1, gives "总页数: 3/2".
	   int showmypage=DataGrid1.CurrentPageIndex+1;
	   Label2.Text="总页数: "+DataGrid1.PageCount.ToString()+'/'+showmypage.ToString().Trim();
	 } 

  /// <summary>
  /// 判断是否第一页和最后一页
  /// </summary>
  private void IsFirstLastPage()
	 {
		// With no pages all four links are disabled; with one page only Prev and Next are turned
		// off, and First and Last keep their earlier state.
		if(DataGrid1.PageCount>0)
		 {
			if(DataGrid1.PageCount!=1)
			 {
			   //如果是第一页,"上一页"不可用
				if(DataGrid1.CurrentPageIndex==0)
					PagePrev.Enabled=false;
				else
					PagePrev.Enabled=true;
				//如果是最后一页,"下一页"不可用
				if(DataGrid1.CurrentPageIndex==DataGrid1.PageCount-1)
					PageNext.Enabled=false;   
				else
				 {
					PageNext.Enabled=true;
					PageFirst.Enabled=true;
					PageLast.Enabled=true;
				  }
			 }
			 else
			 {
			  PagePrev.Enabled=false;
			  PageNext.Enabled=false;
			 }
		 }   
		 else
		 {
		  PageFirst.Enabled=false;
		  PageLast.Enabled=false;
		  PageNext.Enabled=false;
		  PagePrev.Enabled=false;
		 }

	 }

//*******************编辑扩展字段开始***************
	private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
	 {
	  // Leaving edit mode goes through find_data_grid, so the grid returns to the unfiltered first
	  // page.
	  DataGrid1.EditItemIndex=-1 ;
	  find_data_grid(); 
	 }

	private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
	 {
		// The edit row index is set before rebinding, which renders that row with text boxes.
		DataGrid1.EditItemIndex=e.Item.ItemIndex;  
		// find_data_grid and find_data_grid2 both reset the page to 0, so the current page is
		// saved here and restored before a second DataBind, keeping the edited row on the page
		// where it was clicked.
		int page=DataGrid1.CurrentPageIndex;
		if(tb_find_key.Text.Trim()!="")
		  find_data_grid2(tb_find_key.Text.Trim());
		else
		  find_data_grid();  
		DataGrid1.CurrentPageIndex=page;
		DataGrid1.DataBind();
		IsFirstLastPage();
	 }

	private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
	 {

	  if(Session["shyhao"]==null || Session["shyhao"].ToString()!="seo")
		 {
			Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>"); 
		    Response.Redirect("login.aspx");
		 }
		  SiteDatabase dbop=new SiteDatabase(); 
		  // DataKeys holds the serial of each row on the current page, in the same order as
		  // e.Item.ItemIndex.
		  int serial=int.Parse(DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());

		  // In the edit row the new lm_name is read from the text box in cell 1 and the new
		  // lme_name from the one in cell 2.
		  string lm_name=((System.Web.UI.WebControls.TextBox)e.Item.Cells[1] .Controls[0]).Text.Trim();
		  string lme_name=((System.Web.UI.WebControls.TextBox)e.Item.Cells[2] .Controls[0]).Text.Trim();

		  string old_name="";
		  string old_wjmc="";

		  //以前的栏目名查找
		  OleDbConnection con_find_old=new OleDbConnection(dbop.sCon) ; 
		  // The old names must be read before update_lm1 changes the row; after it they would
		  // already be the new values.
		  string sqlcon_zixun_old="select lm_name,lme_name,serial from lanmu where serial="+serial+" " ; 
		  OleDbCommand cmd_old=new OleDbCommand (sqlcon_zixun_old ,con_find_old) ;
		  con_find_old.Open() ; 
		  OleDbDataReader FirstDR_Old =cmd_old.ExecuteReader() ;                 
		  
		  if(FirstDR_Old.HasRows)
		   {
			 while(FirstDR_Old.Read())   
			  {  //查找出与栏目切断的咨询信息
				 old_wjmc=FirstDR_Old["lme_name"].ToString().Trim();
				 old_name=FirstDR_Old["lm_name"].ToString().Trim();
				 // update_zixunxx gets the new names first and the old ones after, once for each
				 // row found with this serial.
				 dbop.update_zixunxx(lm_name,lme_name,old_name,old_wjmc) ;
			  } 
		   }
		   FirstDR_Old.Close() ;
		   con_find_old.Close() ; 

		  dbop.update_lm1(serial,lm_name,lme_name);

		  //完成提示
		  string tmp="栏目:[ "+serial.ToString().Trim()+" ]的资料更新!";
		  Response.Write("<script>alert('"+tmp+"')</script>");

		  // Clearing the edit index before rebinding shows the updated row as plain text again.
		  DataGrid1.EditItemIndex=-1;
		  find_data_grid();

	 }
  //********************编辑扩展字段结束***************
	private void find_data_grid2(string slm_name)
	 {
		QaForum.SiteDatabase s=new QaForum.SiteDatabase(); 

		OleDbConnection con1=new OleDbConnection(s.sCon);
		string sqlcon1="select lm_name,serial,lme_name,cs,mb_type from lanmu where  lm_name like ?";
		OleDbCommand cmd1=new OleDbCommand(sqlcon1,con1);
		cmd1.Parameters.Add("@key",OleDbType.VarWChar).Value="%"+slm_name+"%";
		con1.Open();
		if(cmd1.ExecuteScalar()==null)
           Label2.Text="没有记录.";
		con1.Close();
		DataGrid1.CurrentPageIndex=0;
		//绑定数据源
		 OleDbConnection con=new OleDbConnection(s.sCon); 
		 string sqlcon="select lm_name,serial,lme_name,cs,mb_type from lanmu  where  lm_name like ?";
		 OleDbDataAdapter da=new OleDbDataAdapter(sqlcon,con); 
		 da.SelectCommand.Parameters.Add("@key",OleDbType.VarWChar).Value="%"+slm_name+"%";
		 con.Open();
		 DataSet ds=new DataSet();	
		 da.Fill(ds);
		 DataGrid1.PageSize=8; //设置每页显示最大记录数量
	    DataGrid1.DataSource=ds;
		DataGrid1.DataKeyField="serial";
		DataGrid1.DataBind();
	   con.Close();

		IsFirstLastPage();
	 }



  #region 页面事件产生的代码
  /// <summary>
  /// Deletes the row by its data key, then rebinds the unfiltered first page, which also clears any
  /// edit row.
  /// </summary>
  private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
	 {
	 	//判断是否登陆
	 	if(Session["shyhao"]==null || Session["shyhao"].ToString()!="seo")
		 {
			Response.Write("<script>alert(\"你还没有登录,请登录!\")</script>"); 
		    Response.Redirect("login.aspx");
		 }

		//获得要删除的序号
		int serial=int.Parse(DataGrid1.DataKeys[e.Item.ItemIndex].ToString().Trim());
		
		SiteDatabase dbop=new SiteDatabase();
		dbop.del_lm(serial);

		string tmp="栏目:[ "+serial.ToString().Trim()+" ]的资料已删除!";
		Response.Write("<script>alert('"+tmp+"')</script>");

		DataGrid1.EditItemIndex=-1;
		find_data_grid();
	 }
  #endregion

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
		this.ImageButton2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
		this.Button1.Click += new System.EventHandler(this.Button1_Click);
       this.DataGrid1.CancelCommand +=new DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
		this.DataGrid1.EditCommand += new DataGridCommandEventHandler(this.DataGrid1_EditCommand);
		this.DataGrid1.UpdateCommand += new DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
		this.DataGrid1.DeleteCommand += new DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
	  	this.PageFirst.Click += new System.EventHandler(this.PageCut_Click);
		this.PagePrev.Click += new System.EventHandler(this.PageCut_Click);
		this.PageNext.Click += new System.EventHandler(this.PageCut_Click);
		this.PageLast.Click += new System.EventHandler(this.PageCut_Click);
	  	this.Load += new System.EventHandler(this.Page_Load);
	 }
	#endregion

	private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
	 {
		Response.Redirect("add_lanmu.aspx") ;
	 }

	/// <summary>
	/// Searching needs a non-blank key; a blank key only shows an alert and leaves the grid as it
	/// is.
	/// </summary>
	private void Button1_Click(object sender, System.EventArgs e)
	{
		if(tb_find_key.Text.Trim()!="")
		  find_data_grid2(tb_find_key.Text.Trim());
		else
		 Response.Write("<script>alert(\"请输入要查找的信息!\")</script>");
	}
}
}
