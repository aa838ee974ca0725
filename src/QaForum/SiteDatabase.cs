using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace QaForum
{
	/// <summary>
	/// The site's database and the helpers every page uses: sCon, the writes of members, questions, answers, the CMS and the scraper.
	/// </summary>
	public class SiteDatabase
	{
		// The database file named by the "SiteDatabase" setting (web.config), from the site folder; made from schema.sql beside it on first use.
		static readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["SiteDatabase"]);
		static readonly Random random = new Random();
		public string sCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file;

		static SiteDatabase()
		{
			if (!File.Exists(file))
				new SiteDatabase().exe(File.ReadAllText(Path.Combine(Path.GetDirectoryName(file), "schema.sql")));
		}

		private void exe(string sql, params object[] values)
		{
			OleDbConnection conn = new OleDbConnection(sCon);
			OleDbCommand cmd = new OleDbCommand(sql, conn);
			foreach (object v in values) cmd.Parameters.AddWithValue("?", v);
			conn.Open();
			try { cmd.ExecuteNonQuery(); }
			finally { conn.Close(); }
		}

		private OleDbDataReader reader(string sql, params object[] values)
		{
			OleDbConnection conn = new OleDbConnection(sCon);
			OleDbCommand cmd = new OleDbCommand(sql, conn);
			foreach (object v in values) cmd.Parameters.AddWithValue("?", v);
			conn.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		#region helpers
		public bool exesele(string sql)
		{
			OleDbDataReader dr = reader(sql);
			bool rows = dr.HasRows;
			dr.Close();
			return rows;
		}

		public bool IsEmail(string s) { return Regex.IsMatch(s, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$"); }

		public string RemoveHTML(string s) { return Regex.Replace(s, "<[^>]*>", ""); }

		// s with each occurrence of the keyword in its text made a link to url; tags and the links already in s are left as they are
		public string LinkKeyword(string s, string key, string url)
		{
			if (key.Length == 0) return s;
			return Regex.Replace(s, "(?is:<a\\b[^>]*>.*?</a>|<[^>]*>)|(" + Regex.Escape(key) + ")", m => m.Groups[1].Success
				? "<a href=\"" + HttpUtility.HtmlAttributeEncode(url) + "\" title=\"" + HttpUtility.HtmlAttributeEncode(key) + "\">" + key + "</a>" : m.Value);
		}

		// the Chinese text of s: its tags and every character that is no Chinese character or punctuation dropped
		public string hanzi(string s) { return Regex.Replace(RemoveHTML(s), @"[^\u3000-\u303f\u4e00-\u9fa5\uff00-\uffef]", ""); }

		// s from the first "from" to the next "to", both kept ("src=...jpg")
		public string get_sub(string s, string from, string to)
		{
			int i = s.IndexOf(from), j = i < 0 ? -1 : s.IndexOf(to, i);
			return j < 0 ? "" : s.Substring(i, j + to.Length - i);
		}

		// what follows "from" in such a piece, without quotes (the picture's address)
		public string get_sub2(string s, string from, string to)
		{
			int i = s.IndexOf(from);
			return i < 0 || !s.EndsWith(to) ? "" : s.Substring(i + from.Length).Trim('"', '\'', ' ');
		}

		public int rmd(int min, int max) { lock (random) return random.Next(min, max); }

		// length in single-byte characters: a Chinese character counts twice
		public int text_len(string s) { return s.Length + s.Count(c => c > 255); }

		public string GetPage(string url, Encoding enc) { return enc.GetString(new WebClient().DownloadData(url)); }

		public string gethtml(string url) { return GetPage(url, Encoding.GetEncoding("gb2312")); }

		public string Gethtm(string url) { return GetPage(url, Encoding.Default); }

		public OleDbDataReader list_picture(int id) { return reader("select qy_image,qy_pictype from public1 where serial = ?", id); }

		// the site's domain is not the licensed one
		public void dao() { HttpContext.Current.Response.Write("<script>alert(\"网站域名未经授权!\")</script>"); }

		// the featured questions (if_tj) are the 15 most viewed
		public void jc() { exe("update quest set if_tj = num in (select num from quest order by d_num desc limit 15)"); }
		#endregion

		#region temporary tables, numbered from 1 for paging by serial
		public void refresh_info(string xx_type)
		{
			exe("delete from xx_info");
			exe("insert into xx_info (xx_title,xx_website,fabu_date,find_key,mulu) select xx_title,xx_website,fabu_date,find_key,mulu from zixunxinxi where xx_type = ? order by fabu_date desc", xx_type);
		}

		public void refresh_product()
		{
			exe("delete from p_type_tmp");
			exe("insert into p_type_tmp (p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path,xx_website,fabu_date,ptype) select p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path,xx_website,fabu_date,ptype from p_type order by fabu_date desc");
		}

		// the answers of question num that are not the best one
		public void other_a(int num)
		{
			exe("delete from answer_tmp");
			exe("insert into answer_tmp (num,hyhao,title,cont,cankao,a_time) select num,hyhao,title,cont,cankao,a_time from answer where num = ? and if_ok = false order by serial", num);
		}
		#endregion

		#region members and points
		public void add_uid(string hyhao, string pwd, string email, DateTime a_time, string qq) { exe("insert into member (hyhao,pwd,email,a_time,qq) values (?,?,?,?,?)", hyhao, pwd, email, a_time, qq); }
		public void chg_pwd(string hyhao, string pwd) { exe("update member set pwd = ? where hyhao = ?", pwd, hyhao); }
		public void update_member(int serial, string hyhao, string pwd, string email) { exe("update member set hyhao = ?, pwd = ?, email = ? where serial = ?", hyhao, pwd, email, serial); }
		public void del_member(int serial) { exe("delete from member where serial = ?", serial); }
		// an answer earns 2 points, choosing the best answer 3
		public void login_feng(string hyhao) { exe("update member set feng = feng + 2 where hyhao = ?", hyhao); }
		public void zj_feng(string hyhao) { exe("update member set feng = feng + 3 where hyhao = ?", hyhao); }

		// the reward of question num is shared out among its answers' authors
		public void xs_feng(int feng, int num)
		{
			OleDbDataReader dr = reader("select hyhao from answer where num = ?", num);
			var authors = new System.Collections.Generic.List<string>();
			while (dr.Read()) authors.Add(dr["hyhao"].ToString());
			dr.Close();
			foreach (string hyhao in authors) exe("update member set feng = feng + ? where hyhao = ?", feng / authors.Count, hyhao);
		}
		#endregion

		#region questions and answers
		public void add_q(string hyhao, string title, string cont, string type, int feng, DateTime q_time, string pingpai, string pic) { exe("insert into quest (hyhao,title,cont,type,feng,q_time,pingpai,pic) values (?,?,?,?,?,?,?,?)", hyhao, title, cont, type, feng, q_time, pingpai, pic); }
		public void add_a(string hyhao, string title, string cont, string cankao, DateTime a_time, int num) { exe("insert into answer (hyhao,title,cont,cankao,a_time,num) values (?,?,?,?,?,?)", hyhao, title, cont, cankao, a_time, num); }
		public void d_num(int num) { exe("update quest set d_num = d_num + 1 where num = ?", num); }
		public void update_quest(string cont, int num) { exe("update quest set cont = ? where num = ?", cont, num); }
		public void update_quest(int num, string title) { exe("update quest set title = ? where num = ?", title, num); }
		public void del_quest(int num) { exe("delete from answer where num = ?", num); exe("delete from quest where num = ?", num); }
		public void update_q(int num, string title, string cont) { exe("update quest set title = ?, cont = ? where num = ?", title, cont, num); }
		public void update_a(int serial, string cont) { exe("update answer set cont = ? where serial = ?", cont, serial); }
		public void update_ok(int num, string cont) { exe("update answer set cont = ? where num = ? and if_ok = true", cont, num); }
		// the reference link of the best answer / of the other answers
		public void update_qt(int num, string cankao) { exe("update answer set cankao = ? where num = ? and if_ok = true", cankao, num); }
		public void update_at(int num, string cankao) { exe("update answer set cankao = ? where num = ? and if_ok = false", cankao, num); }
		public void update_answer(int serial, string title) { exe("update answer set title = ? where serial = ?", title, serial); }
		public void del_answer(int serial) { exe("delete from answer where serial = ?", serial); }
		public void zj_quest(int num) { exe("update quest set if_over = true where num = ?", num); }
		public void zj_answer(int serial) { exe("update answer set if_ok = true where serial = ?", serial); }
		public void zj_top(int num) { exe("update answer set if_top = true where num = ?", num); }
		public void zj_top_f(int num) { exe("update answer set if_top = false where num = ?", num); }
		public void add_cang(string hyhao, int num, string title) { exe("insert into cang (hyhao,num,title) values (?,?,?)", hyhao, num, title); }
		public void add_ly(string company, string name, string tel, string email, string product) { exe("insert into ly (company,name,tel,email,product) values (?,?,?,?,?)", company, name, tel, email, product); }
		#endregion

		#region site settings and CMS
		public void edit_qiye(string qiye, string description, string keyword, string yuming, string gonggao, string contactus, string email, string qy_pictype, string qy_pic, string address, string fax, byte[] qy_image, string mobile, string lx_man, string fukuang, string other)
		{
			exe("update public1 set qiye = ?, description = ?, keyword = ?, yuming = ?, gonggao = ?, contactus = ?, email = ?, qy_pictype = ?, qy_pic = ?, address = ?, fax = ?, qy_image = ?, mobile = ?, lx_man = ?, fukuang = ?, other = ?",
				qiye, description, keyword, yuming, gonggao, contactus, email, qy_pictype, qy_pic, address, fax, qy_image, mobile, lx_man, fukuang, other);
		}

		public void add_kefu(string kf_name, string kf_qq, string kf_type) { exe("insert into kefu (kf_name,kf_qq,kf_type) values (?,?,?)", kf_name, kf_qq, kf_type); }
		public void update_kefu(int serial, string kf_name, string kf_qq, string kf_type) { exe("update kefu set kf_name = ?, kf_qq = ?, kf_type = ? where serial = ?", kf_name, kf_qq, kf_type, serial); }
		public void del_kefu(int serial) { exe("delete from kefu where serial = ?", serial); }
		public void add_key(string key2, string url) { exe("insert into key2 (key2,url) values (?,?)", key2, url); }
		public void update_key(int serial, string key2, string url) { exe("update key2 set key2 = ?, url = ? where serial = ?", key2, url, serial); }
		public void del_key(int serial) { exe("delete from key2 where serial = ?", serial); }
		public void add_link(string link_name, string link_url) { exe("insert into link (link_name,link_url) values (?,?)", link_name, link_url); }
		public void update_link(int serial, string link_name, string link_url) { exe("update link set link_name = ?, link_url = ? where serial = ?", link_name, link_url, serial); }
		public void del_link(int serial) { exe("delete from link where serial = ?", serial); }
		public void add_liuliang(string liuliang_type, string liuliang_code) { exe("insert into liuliang (liuliang_type,liuliang_code,if_use) values (?,?,true)", liuliang_type, liuliang_code); }
		public void update_liuliang(int serial, string liuliang_type, string liuliang_code) { exe("update liuliang set liuliang_type = ?, liuliang_code = ? where serial = ?", liuliang_type, liuliang_code, serial); }
		public void add_mail(string mail_name, string mail_code, string mail_type) { exe("insert into mail_list (mail_name,mail_code,mail_type) values (?,?,?)", mail_name, mail_code, mail_type); }
		public void update_mail_list(int serial, string mail_name, string mail_code, string mail_type) { exe("update mail_list set mail_name = ?, mail_code = ?, mail_type = ? where serial = ?", mail_name, mail_code, mail_type, serial); }

		public void add_lm(string lm_name, string lme_name, string keyword, string description, string mb_type) { exe("insert into lanmu (lm_name,lme_name,keyword,description,mb_type) values (?,?,?,?,?)", lm_name, lme_name, keyword, description, mb_type); }
		public void update_lm(int serial, string lm_name, string lme_name, string mb_type, string keyword, string description) { exe("update lanmu set lm_name = ?, lme_name = ?, mb_type = ?, keyword = ?, description = ? where serial = ?", lm_name, lme_name, mb_type, keyword, description, serial); }
		public void update_lm1(int serial, string lm_name, string lme_name) { exe("update lanmu set lm_name = ?, lme_name = ? where serial = ?", lm_name, lme_name, serial); }
		// a renamed column takes its articles along
		public void update_zixunxx(string xx_type, string mulu, string old_type, string old_mulu) { exe("update zixunxinxi set xx_type = ?, mulu = ? where xx_type = ? and mulu = ?", xx_type, mulu, old_type, old_mulu); }
		public void del_lm(int serial) { exe("delete from lanmu where serial = ?", serial); }

		const string mbColumns = "mb_name,mb_index,index_css,mb_dongtai,dongtai_css,mb_product,product_css,mb_jingtai,jingtai_css,mb_leiye,leiye_css,mb_find,find_css,pic_path,mb_pleiye,pleiye_css";
		public void add_mb(string mb_name, string mb_index, string index_css, string mb_dongtai, string dongtai_css, string mb_product, string product_css, string mb_jingtai, string jingtai_css, string mb_leiye, string leiye_css, string mb_find, string find_css, string pic_path, string mb_pleiye, string pleiye_css, bool if_use)
		{
			exe("insert into mb (" + mbColumns + ",if_use) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", mb_name, mb_index, index_css, mb_dongtai, dongtai_css, mb_product, product_css, mb_jingtai, jingtai_css, mb_leiye, leiye_css, mb_find, find_css, pic_path, mb_pleiye, pleiye_css, if_use);
		}
		public void update_mb_all(string mb_name, string mb_index, string index_css, string mb_dongtai, string dongtai_css, string mb_product, string product_css, string mb_jingtai, string jingtai_css, string mb_leiye, string leiye_css, string mb_find, string find_css, string pic_path, string mb_pleiye, string pleiye_css, int serial)
		{
			exe("update mb set " + mbColumns.Replace(",", " = ?,") + " = ? where serial = ?", mb_name, mb_index, index_css, mb_dongtai, dongtai_css, mb_product, product_css, mb_jingtai, jingtai_css, mb_leiye, leiye_css, mb_find, find_css, pic_path, mb_pleiye, pleiye_css, serial);
		}

		const string ptypeColumns = "p_type,p_etype,p_type2,p_etype2,p2_cont,pic_path,xx_website,xx_cont,find_key,pictype,picsize,keyword,description,fabu_date,mb_type,ptype";
		public void add_ptype(string p_type, string p_etype, string p_type2, string p_etype2, string p2_cont, string pic_path, string xx_website, string xx_cont, string find_key, string pictype, int picsize, string keyword, string description, DateTime fabu_date, string mb_type, string ptype)
		{
			exe("insert into p_type (" + ptypeColumns + ") values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", p_type, p_etype, p_type2, p_etype2, p2_cont, pic_path, xx_website, xx_cont, find_key, pictype, picsize, keyword, description, fabu_date, mb_type, ptype);
		}
		public void update_ptype_all(string p_type, string p_etype, string p_type2, string p_etype2, string p2_cont, string pic_path, string xx_website, string xx_cont, string find_key, string pictype, int picsize, string keyword, string description, DateTime fabu_date, string mb_type, string ptype, int serial)
		{
			exe("update p_type set " + ptypeColumns.Replace(",", " = ?,") + " = ? where serial = ?", p_type, p_etype, p_type2, p_etype2, p2_cont, pic_path, xx_website, xx_cont, find_key, pictype, picsize, keyword, description, fabu_date, mb_type, ptype, serial);
		}
		public void update_ptype(int serial, string p_type, string p_etype, string p_type2, string p_etype2, string p2_cont) { exe("update p_type set p_type = ?, p_etype = ?, p_type2 = ?, p_etype2 = ?, p2_cont = ? where serial = ?", p_type, p_etype, p_type2, p_etype2, p2_cont, serial); }
		public void del_ptype(int serial) { exe("delete from p_type where serial = ?", serial); }

		// articles (zixunxinxi) and scraped articles (cj) share one shape
		const string articleColumns = "hyhao,xx_title,xx_type,xx_jianjie,xx_cont,find_key,xx_website,pictype,picname,picsize,keyword,description,fabu_date,mulu,mb_type";
		private void add_article(string table, object[] values) { exe("insert into " + table + " (" + articleColumns + ") values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", values); }
		private void update_article(string table, object[] values) { exe("update " + table + " set " + articleColumns.Replace(",", " = ?,") + " = ? where serial = ?", values); }

		public void edit_zixunxinxi(string hyhao, string xx_title, string xx_type, string xx_jianjie, string xx_cont, string find_key, string xx_website, string pictype, string picname, int picsize, string keyword, string description, DateTime fabu_date, string mulu, string mb_type)
		{
			add_article("zixunxinxi", new object[] { hyhao, xx_title, xx_type, xx_jianjie, xx_cont, find_key, xx_website, pictype, picname, picsize, keyword, description, fabu_date, mulu, mb_type });
		}
		public void update_zixunxinxi(string hyhao, string xx_title, string xx_type, string xx_jianjie, string xx_cont, string find_key, string xx_website, string pictype, string picname, int picsize, string keyword, string description, DateTime fabu_date, string mulu, string mb_type, int serial)
		{
			update_article("zixunxinxi", new object[] { hyhao, xx_title, xx_type, xx_jianjie, xx_cont, find_key, xx_website, pictype, picname, picsize, keyword, description, fabu_date, mulu, mb_type, serial });
		}
		public void update_xx_index(int serial, string xx_type, string xx_title, string xx_jianjie, string find_key) { exe("update zixunxinxi set xx_type = ?, xx_title = ?, xx_jianjie = ?, find_key = ? where serial = ?", xx_type, xx_title, xx_jianjie, find_key, serial); }
		public void update_xx_fname(int serial, string xx_website) { exe("update zixunxinxi set xx_website = ? where serial = ?", xx_website, serial); }
		public void del_xx_index(int serial) { exe("delete from zixunxinxi where serial = ?", serial); }
		#endregion

		#region scraper
		const string cjItemColumns = "hyhao,xx_type,lostring,itemname,webname,list_web,lsstring,listpagestr,hsstring,num,hostring,tsstring,cj_date,mulu,mb_type,tostring,csstring,costring,ksstring,koString,descstring,descostring,if_use";
		public void edit_cj_item(string hyhao, string xx_type, string lostring, string itemname, string webname, string list_web, string lsstring, string listpagestr, string hsstring, int num, string hostring, string tsstring, DateTime cj_date, string mulu, string mb_type, string tostring, string csstring, string costring, string ksstring, string koString, string descstring, string descostring, bool if_use)
		{
			exe("insert into cj_item (" + cjItemColumns + ") values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", hyhao, xx_type, lostring, itemname, webname, list_web, lsstring, listpagestr, hsstring, num, hostring, tsstring, cj_date, mulu, mb_type, tostring, csstring, costring, ksstring, koString, descstring, descostring, if_use);
		}
		public void update_cj_item(string hyhao, string xx_type, string lostring, string itemname, string webname, string list_web, string lsstring, string listpagestr, string hsstring, int num, string hostring, string tsstring, DateTime cj_date, string mulu, string mb_type, string tostring, string csstring, string costring, string ksstring, string koString, string descstring, string descostring, bool if_use, int serial)
		{
			exe("update cj_item set " + cjItemColumns.Replace(",", " = ?,") + " = ? where serial = ?", hyhao, xx_type, lostring, itemname, webname, list_web, lsstring, listpagestr, hsstring, num, hostring, tsstring, cj_date, mulu, mb_type, tostring, csstring, costring, ksstring, koString, descstring, descostring, if_use, serial);
		}
		public void update_cj(int serial, string itemname, string webname, string xx_type) { exe("update cj_item set itemname = ?, webname = ?, xx_type = ? where serial = ?", itemname, webname, xx_type, serial); }
		public void del_cj(int serial) { exe("delete from cj_item where serial = ?", serial); }

		public void add_cj(string hyhao, string xx_title, string xx_type, string xx_jianjie, string xx_cont, string find_key, string xx_website, string pictype, string picname, int picsize, string keyword, string description, DateTime fabu_date, string mulu, string mb_type)
		{
			add_article("cj", new object[] { hyhao, xx_title, xx_type, xx_jianjie, xx_cont, find_key, xx_website, pictype, picname, picsize, keyword, description, fabu_date, mulu, mb_type });
		}
		public void edit_cj2(string hyhao, string xx_title, string xx_type, string xx_jianjie, string xx_cont, string find_key, string xx_website, string pictype, string picname, int picsize, string keyword, string description, DateTime fabu_date, string mulu, string mb_type)
		{
			add_cj(hyhao, xx_title, xx_type, xx_jianjie, xx_cont, find_key, xx_website, pictype, picname, picsize, keyword, description, fabu_date, mulu, mb_type);
		}
		public void update_cj2(string hyhao, string xx_title, string xx_type, string xx_jianjie, string xx_cont, string find_key, string xx_website, string pictype, string picname, int picsize, string keyword, string description, DateTime fabu_date, string mulu, string mb_type, int serial)
		{
			update_article("cj", new object[] { hyhao, xx_title, xx_type, xx_jianjie, xx_cont, find_key, xx_website, pictype, picname, picsize, keyword, description, fabu_date, mulu, mb_type, serial });
		}
		public void del_cj() { exe("delete from cj"); }
		public void del_cj1(int serial) { exe("delete from cj where serial = ?", serial); }
		// the scraped rows whose title or text is the given (empty) value
		public void del_cj_null(string s) { exe("delete from cj where xx_title = ? or xx_cont = ?", s, s); }
		// numbering of cj starts again from 1
		public void re_cj() { exe("delete from sqlite_sequence where name = 'cj'"); }
		public void add_cj_web_list(string hyhao, string xx_title, string xx_type, string xx_jianjie, string mulu, string url) { exe("insert into cj_web_list (hyhao,xx_title,xx_type,xx_jianjie,mulu,url) values (?,?,?,?,?,?)", hyhao, xx_title, xx_type, xx_jianjie, mulu, url); }
		public void del_cj_web_list() { exe("delete from cj_web_list"); }
		#endregion
	}
}
