using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using iTextSharp.text.pdf;
using Mono.Data.Sqlite;
using Xunit;

namespace QaForum.Tests
{
	// The admin jobs of the site's back end through its pages, as the admin "seo", on the site of the "site" collection.
	// The licence checks stay in force; what lies behind them is reached by test code alone: the domain check by giving
	// the test's own database the domain that Global licenses (Licensed), the free edition's check by a page that the
	// test writes into its own copy of the site and that sets Session["free"] to "0" (BehindFree).
	[Collection("site")]
	public class AdminTests
	{
		const string Manage = "ixberix-manage/";
		readonly Site site;
		readonly Admin admin;

		public AdminTests(Site site) { this.site = site; admin = new Admin(site); }

		object Sql(string sql, params object[] values)
		{
			using (var conn = new SqliteConnection("Journal Mode=WAL;Data Source=" + Path.Combine(site.Folder, "App_Data/qaforum.db")))
			using (var cmd = new SqliteCommand(sql, conn))
			{
				foreach (var v in values) cmd.Parameters.Add(new SqliteParameter { Value = v });
				conn.Open();
				return cmd.ExecuteScalar();
			}
		}

		// an article as add_info saves it, straight into the database
		void Insert(string title, string column, string dir)
		{
			Sql("insert into zixunxinxi (hyhao, xx_title, xx_type, xx_jianjie, xx_cont, find_key, xx_website, fabu_date, mulu, mb_type) values ('seo', ?, ?, '简介', ?, ?, ?, datetime('now'), ?, '目录模板')",
				title, column, "<p>" + title + "的正文</p>", column, Guid.NewGuid().ToString("N") + ".htm", dir);
		}

		string Read(string file) { return File.ReadAllText(Path.Combine(site.Folder, file)); }

		void Licensed(bool licensed = true)
		{
			Sql("insert into public1 (qiye) select '测试公司' where not exists (select * from public1)");
			Sql("update public1 set yuming = ?", licensed ? "www.sample-site.example" : "www.other.example");
		}

		Admin BehindFree()
		{
			File.WriteAllText(Path.Combine(site.Folder, Manage + "test-free.aspx"), "<%@ Page Language=\"C#\" %><% Session[\"free\"] = \"0\"; %>");
			admin.Get(Manage + "test-free.aspx");
			return admin;
		}

		void Column(string name, string dir)
		{
			Assert.Contains("添加成功!", admin.Save(Manage + "add_lanmu.aspx", "tb_lm_name", name, "tb_lme_name", dir, "cb_web_type", "目录模板"));
		}

		static string[] Article(string title, string file)
		{
			return new[] { "tb_xx_title", title, "cb_xx_type", "首页一1", "cb_web_type", "目录模板", "tb_xx_cont", "<p>" + title + "的正文</p>",
				"tb_find_key", "推荐", "tb_mulu", "tj", "tb_fn", file, "cb_yw", "10", "cb_yp", "10" };
		}

		string Generate(string button, string indexType = "目录样式")
		{
			return admin.Post(Manage + "mb.aspx", "cb_index_type", indexType, button + ".x", "1", button + ".y", "1");
		}

		[Fact]
		public void TemplatesAreAddedWithTheirPictureAndEdited()
		{
			Assert.Contains("请按要求选择准确的图片文件!", admin.Save(Manage + "add_mb.aspx", "tb_mb_name", "模板甲", "upfile", "mb1.txt"));
			Assert.Contains("添加成功!", admin.Save(Manage + "add_mb.aspx", "tb_mb_name", "模板甲", "tb_leiye_css", "l.css", "tb_pleiye_css", "p.css", "upfile", "mb1.png"));
			Assert.True(File.Exists(Path.Combine(site.Folder, "image/mb1.png")));
			long serial = (long)Sql("select serial from mb where mb_name = '模板甲'");
			Assert.Contains("添加成功!", admin.Save(Manage + "add_mb.aspx?serial=" + serial, "tb_mb_name", "模板乙", "upfile", "mb2.png"));
			Assert.Equal("模板乙 l.css p.css /image/mb2.png", Sql("select mb_name || ' ' || leiye_css || ' ' || pleiye_css || ' ' || pic_path from mb where serial = ?", serial));
		}

		[Fact]
		public void ColumnsAreAddedRenamedWithTheirArticlesAndDeleted()
		{
			Column("旧栏目", "oldcol");
			Insert("栏目文章", "旧栏目", "oldcol");
			Assert.Contains("的资料更新!", admin.EditRow(Manage + "lanmu.aspx", "旧栏目", "新栏目", "newcol"));
			Assert.Equal("新栏目 newcol", Sql("select xx_type || ' ' || mulu from zixunxinxi where xx_title = '栏目文章'"));
			Assert.Contains("的资料已删除!", admin.DeleteRow(Manage + "lanmu.aspx", "新栏目"));
			Assert.Equal(0L, Sql("select count(*) from lanmu where lm_name = '新栏目'"));
		}

		[Fact]
		public void ArticlesNeedTheLicensedDomainAndTheGeneratorsShowThemOnTheHomeAndColumnPages()
		{
			Column("首页一1", "tj");
			Licensed(false);
			Assert.Contains("网站域名未经授权!", admin.Save(Manage + "add_info.aspx", Article("推荐一", "t1")));
			Licensed();
			Assert.Contains("标题不能够超过60个汉字!", admin.Save(Manage + "add_info.aspx", Article("", "t0")));
			Assert.Contains("编辑/修改完毕!", admin.Save(Manage + "add_info.aspx", Article("推荐一", "t1")));
			Assert.Contains("编辑/修改完毕!", admin.Save(Manage + "add_info.aspx", Article("推荐二", "t2")));
			Assert.Equal(0L, Sql("select count(*) from zixunxinxi where xx_title = ''"));

			Assert.Contains("完成.", admin.Post(Manage + "add_info.aspx", Article("推荐二", "t2").Concat(new[] { "Button1", "确定" }).ToArray()));
			Assert.Contains("推荐二的正文", Read("tj/t2.htm"));
			Assert.Contains("<title>推荐二</title>", Read("rss.xml"));

			foreach (string page in new[] { "index.htm", "tj/index.htm", "index/index.htm", "mb/index.htm", "tj/t1.htm" })
				File.Delete(Path.Combine(site.Folder, page));
			Generate("btnYin");
			Generate("btnYin5");
			foreach (string page in new[] { "index.htm", "tj/index.htm" })
			{
				Assert.Contains(">推荐一</A>", Read(page));
				Assert.Contains(">推荐二</A>", Read(page));
			}
			Assert.Contains("assocLinkApp", Read("index.htm"));
			Generate("btnYin2");
			Assert.Contains(">推荐一</A>", Read("index/index.htm"));
			Generate("btnYin4");
			Assert.Contains("默认模板", Read("mb/index.htm"));
			Generate("btnYin6");
			Assert.Contains("推荐一的正文", Read("tj/t1.htm"));
		}

		[Fact]
		public void AnArticlePageKeepsTheTildeOfItsText()
		{
			Sql("insert into zixunxinxi (hyhao, xx_title, xx_type, xx_jianjie, xx_cont, find_key, xx_website, fabu_date, mulu, mb_type) values ('seo', '波浪', '资讯', '简介', '<p>路径 ~/bin 在此</p>', '资讯', 'tilde.htm', datetime('now'), 'zx', '目录模板')");
			try
			{
				Directory.CreateDirectory(Path.Combine(site.Folder, "zx"));
				Generate("btnYin6");
				Assert.Contains("路径 ~/bin 在此", Read("zx/tilde.htm"));
			}
			finally { Sql("delete from zixunxinxi where xx_title = '波浪'"); }
		}

		[Fact]
		public void ArticlesAreEditedAndDeletedInTheirList()
		{
			Insert("列表文章", "资讯", "zx");
			Assert.Contains("的资料更新!", admin.EditRow(Manage + "info.aspx", "列表文章", "资讯", "改过的文章", "新简介", "资讯"));
			Assert.Equal("新简介", Sql("select xx_jianjie from zixunxinxi where xx_title = '改过的文章'"));
			Assert.Contains("的资料删除!", admin.DeleteRow(Manage + "info.aspx", "改过的文章"));
			Assert.Equal(0L, Sql("select count(*) from zixunxinxi where xx_title = '改过的文章'"));
		}

		[Fact]
		public void AnArticleOnTheLastPageIsTheOneEdited()
		{
			for (int i = 1; i <= 9; i++) Insert("翻页文章" + i, "资讯", "zx");
			try
			{
				admin.Post(Manage + "info.aspx", "__EVENTTARGET", "PageLast");
				Assert.Contains("的资料更新!", admin.EditShownRow(Manage + "info.aspx", "翻页文章9", "资讯", "翻页改过", "新简介", "资讯"));
				Assert.Equal(0L, Sql("select count(*) from zixunxinxi where xx_title = '翻页文章9'"));
			}
			finally { Sql("delete from zixunxinxi where xx_title like '翻页%'"); }
		}

		[Fact]
		public void ProductsAreAddedWithTheirPictureGeneratedAndEdited()
		{
			Func<string, string, string[]> product = (name, file) => new[] { "tb_p_type", "机械", "tb_p_etype", "jixie", "tb_p_type2", name, "tb_p_etype2", "x",
				"tb_p2_cont", "简介", "tb_xx_cont", "<p>" + name + "的正文</p>", "tb_find_key", "机床", "FileNameText", file, "cb_ptype", "推荐产品" };
			admin.Save(Manage + "add_ptype.aspx", product("机床一", "p1").Concat(new[] { "upfile", "p1.png" }).ToArray());
			admin.Save(Manage + "add_ptype.aspx", product("机床二", "p2").Concat(new[] { "upfile", "p2.png" }).ToArray());
			Assert.Equal("/image/p1.png /image/p2.png", Sql("select group_concat(pic_path, ' ') from p_type where p_etype = 'jixie'"));
			Assert.True(File.Exists(Path.Combine(site.Folder, "image/p2.png")));

			Assert.DoesNotContain("出错啦", admin.Post(Manage + "add_ptype.aspx", product("机床二", "p2").Concat(new[] { "Button1", "确定" }).ToArray()));
			Assert.Contains("机床二的正文", Read("jixie/p2.htm"));
			Assert.Contains(">机床一</A>", Read("jixie/index.htm"));
			File.Delete(Path.Combine(site.Folder, "jixie/index-1.htm"));
			Generate("btnYin3");
			Assert.Contains(">机床二</A>", Read("jixie/index-1.htm"));
			Assert.StartsWith("200", Generate("btnYin", "产品样式"));
			Assert.Contains(">机床二</A>", Read("index.htm"));

			Assert.Contains("的资料更新!", admin.EditRow(Manage + "ptype_set.aspx", "机床一", "机械", "jixie", "机床三", "x", "新简介"));
			Assert.Equal("新简介", Sql("select p2_cont from p_type where p_type2 = '机床三'"));
			Assert.Contains("的资料删除完毕!", admin.DeleteRow(Manage + "ptype_set.aspx", "机床三"));
		}

		[Fact]
		public void AProductPageIsMadeWithAShortArticleInTheArticleStyle()
		{
			Insert("短文", "首页一1", "tj");
			try
			{
				Assert.StartsWith("200", admin.Post(Manage + "add_ptype.aspx", "tb_p_type", "机械", "tb_p_etype", "jixie", "tb_p_type2", "机床四", "tb_p2_cont", "简介",
					"tb_xx_cont", "<p>正文</p>", "FileNameText", "p4", "cb_index_type", "文章样式", "Button1", "确定"));
				Assert.Contains("正文", Read("jixie/p4.htm"));
			}
			finally { Sql("delete from zixunxinxi where xx_title = '短文'"); }
		}

		[Fact]
		public void SiteSettingsAndTheLogoAreSavedOnlyForTheLicensedDomain()
		{
			string[] settings = { "CompanyNameBox", "新公司", "tb_description", "公司简介", "upfile", "logo.png" };
			Licensed(false);
			Assert.Contains("网站域名未经授权!", admin.Save(Manage + "public_set.aspx", settings));
			Licensed();
			Assert.Contains("保存完毕!", admin.Save(Manage + "public_set.aspx", settings));
			Assert.Equal("新公司 /ixberix-manage/image/logo/logo.png", Sql("select qiye || ' ' || qy_pic from public1 where yuming = 'www.sample-site.example'"));
			Assert.True(File.Exists(Path.Combine(site.Folder, Manage + "image/logo/logo.png")));
			Assert.DoesNotContain("保存完毕!", admin.Save(Manage + "public_set.aspx", "CompanyNameBox", "", "tb_description", "公司简介", "upfile", "logo.png"));
		}

		[Fact]
		public void AnAnswerIsEditedAndDeleted()
		{
			Sql("insert into answer (num, hyhao, title, cont, a_time) values (0, 'ans1', '答甲', '内容', datetime('now', '+1 day'))");
			Assert.Contains("的资料更新!", admin.EditRow(Manage + "answer_list.aspx", "答甲", "答乙"));
			Assert.Equal(1L, Sql("select count(*) from answer where title = '答乙'"));
			Assert.Contains("的资料删除!", admin.DeleteRow(Manage + "answer_list.aspx", "答乙"));
			Assert.Equal(0L, Sql("select count(*) from answer where hyhao = 'ans1'"));
		}

		[Fact]
		public void AnAnswerOnTheLastPageIsEdited()
		{
			for (int i = 0; i < 8; i++) Sql("insert into answer (num, hyhao, title, cont, a_time) values (0, 'ans2', '答新', '内容', datetime('now', '+2 day'))");
			Sql("insert into answer (num, hyhao, title, cont, a_time) values (0, 'ans2', '答旧', '内容', '2000-01-01')");
			try
			{
				string url = Manage + "answer_list.aspx";
				string row = Regex.Match(admin.Post(url, "__EVENTTARGET", "PageLast"), @"<td>答旧</td>.*?(DataGrid1\$ctl\d+)", RegexOptions.Singleline).Groups[1].Value;
				admin.Postback(url, "__EVENTTARGET", row + "$ctl00");
				Assert.Contains("的资料更新!", admin.Postback(url, "__EVENTTARGET", row + "$ctl01", row + "$ctl00", "答改"));
				Assert.Equal("答改", Sql("select title from answer where a_time = '2000-01-01'"));
			}
			finally { Sql("delete from answer where hyhao = 'ans2'"); }
		}

		[Fact]
		public void ThePasswordIsChangedAndOnlyTheNewOneLogsIn()
		{
			try
			{
				Assert.Contains("两次不密码不一样", admin.Post(Manage + "modi_pwd.aspx", "tb_uid", "seo", "OldPasswordTextBox", "admin", "NewPasswordTextBox", "a", "ConfirmPasswordTextBox", "b", "Button1", "修改"));
				Assert.StartsWith("302 /ixberix-manage/login.aspx", admin.Post(Manage + "modi_pwd.aspx", "tb_uid", "seo", "OldPasswordTextBox", "admin", "NewPasswordTextBox", "neu", "ConfirmPasswordTextBox", "neu", "Button1", "修改"));
				Assert.StartsWith("200", admin.Get("default.aspx"));
				Assert.False(new Admin(site).LoggedIn);
				Assert.True(new Admin(site, "neu").LoggedIn);
			}
			finally { Sql("update member set pwd = 'admin' where hyhao = 'seo'"); }
		}

		[Fact]
		public void TheFreeEditionKeepsItsPagesBehindTheLogin()
		{
			foreach (string page in new[] { "link", "add_link", "kefu", "add_kefu", "key", "add_key", "add_liuliang", "add_maillist", "member_list",
				"quest_list", "edit_quest", "cj_item", "add_cj", "add_cj_item", "edit_cj", "pdf" })
				Assert.StartsWith("302 /ixberix-manage/login.aspx", admin.Get(Manage + page + ".aspx"));
		}

		[Fact]
		public void FriendLinksQqSupportAndKeywordLinksAreAddedAndEdited()
		{
			var web = BehindFree();
			Assert.Contains("添加成功!", web.Save(Manage + "add_link.aspx", "tb_link_name", "友站", "tb_link_url", "http://friend.example/"));
			Assert.Contains("本资料已存在", web.Save(Manage + "add_link.aspx", "tb_link_name", "友站", "tb_link_url", "http://friend.example/"));
			Assert.Contains("的资料更新!", web.EditRow(Manage + "link.aspx", "友站", "好友站", "http://friend2.example/"));
			Assert.Equal("http://friend2.example/", Sql("select link_url from link where link_name = '好友站'"));
			long link = (long)Sql("select serial from link where link_name = '好友站'");
			Assert.Contains("添加成功!", web.Save(Manage + "add_link.aspx?serial=" + link, "tb_link_name", "好友站", "tb_link_url", "http://friend3.example/"));
			Assert.Equal("1 http://friend3.example/", Sql("select count(*) || ' ' || max(link_url) from link where link_name = '好友站'"));

			Assert.Contains("设置成功!", web.Save(Manage + "add_kefu.aspx", "tb_kf_name", "客服甲", "tb_kf_qq", "10001", "tb_kf_type", "qq"));
			long kefu = (long)Sql("select serial from kefu where kf_name = '客服甲'");
			Assert.Contains("设置成功!", web.Save(Manage + "add_kefu.aspx?serial=" + kefu, "tb_kf_name", "客服乙", "tb_kf_qq", "10002"));
			Assert.Equal("客服乙 10002 qq", Sql("select kf_name || ' ' || kf_qq || ' ' || kf_type from kefu where serial = ?", kefu));

			Assert.Contains("添加成功!", web.Save(Manage + "add_key.aspx", "tb_key", "机床", "tb_url", "http://www.sample-site.example/jixie/"));
			Assert.Contains("的资料更新!", web.EditRow(Manage + "key.aspx", "机床", "数控机床", "http://www.sample-site.example/jc/"));
			Assert.Equal("http://www.sample-site.example/jc/", Sql("select url from key2 where key2 = '数控机床'"));
		}

		[Fact]
		public void AQqSupportRowOnTheLastPageIsTheOneEdited()
		{
			var web = BehindFree();
			for (int i = 1; i <= 9; i++) Sql("insert into kefu (kf_name, kf_qq, kf_type) values (?, '20000', 'qq')", "翻页客服" + i);
			web.Post(Manage + "kefu.aspx", "__EVENTTARGET", "PageLast");
			Assert.Contains("的资料更新!", web.EditShownRow(Manage + "kefu.aspx", "翻页客服9", "客服丙", "20009", "qq"));
			Assert.Equal(0L, Sql("select count(*) from kefu where kf_name = '翻页客服9'"));
		}

		[Fact]
		public void StatsAndMailListCodeAreSaved()
		{
			var web = BehindFree();
			Assert.Contains("添加成功!", web.Save(Manage + "add_liuliang.aspx", "tb_liuliang_type", "统计", "tb_liuliang_code", "<script src=\"/tj.js\"></script>"));
			Assert.Contains("设置成功!", web.Save(Manage + "add_maillist.aspx", "tb_mail_type", "feedburner", "tb_mail_name", "订阅", "tb_mail_code", "<form>订阅</form>"));
			Assert.Equal("<script src=\"/tj.js\"></script> <form>订阅</form>", Sql("select liuliang_code || ' ' || mail_code from liuliang, mail_list where mail_name = '订阅'"));
			long stat = (long)Sql("select serial from liuliang where liuliang_type = '统计'");
			web.Save(Manage + "add_liuliang.aspx?serial=" + stat, "tb_liuliang_type", "统计", "tb_liuliang_code", "<script src=\"/tj2.js\"></script>");
			Assert.Equal("1 <script src=\"/tj2.js\"></script>", Sql("select count(*) || ' ' || max(liuliang_code) from liuliang where liuliang_type = '统计'"));
		}

		[Fact]
		public void MembersAndQuestionsAreEditedAndDeleted()
		{
			var web = BehindFree();
			Sql("insert into member (hyhao, pwd, email, a_time) values ('mem1', 'p1', 'm1@x.cn', datetime('now', '+1 day')), ('mem2', 'p2', 'm2@x.cn', datetime('now', '+1 day'))");
			Assert.Contains("的资料更新!", web.EditRow(Manage + "member_list.aspx", "mem1", "mem1", "p9", "m9@x.cn"));
			Assert.Equal("p9 m9@x.cn", Sql("select pwd || ' ' || email from member where hyhao = 'mem1'"));
			Assert.Contains("的资料删除!", web.DeleteRow(Manage + "member_list.aspx", "mem2"));
			Assert.Equal(0L, Sql("select count(*) from member where hyhao = 'mem2'"));

			Sql("insert into quest (hyhao, title, cont, type, q_time) values ('mem1', '问甲', '内容', '其他', datetime('now', '+100 day'))");
			Sql("insert into quest (hyhao, title, cont, type, q_time) values ('mem3', '问丁', '内容', '其他', datetime('now', '+100 day'))");
			long num = (long)Sql("select num from quest where title = '问甲'");
			Assert.DoesNotContain("问丁", web.Post(Manage + "quest_list.aspx", "cb_xx_type", "mem1", "Button1", "查找"));
			Assert.Contains("的资料更新!", web.EditRow(Manage + "quest_list.aspx", "问甲", "问乙"));
			Assert.Contains("edit_quest.aspx?num=" + num, web.Get(Manage + "quest_list.aspx"));
			Assert.Contains("编辑/修改完毕!", web.Save(Manage + "edit_quest.aspx?num=" + num, "tb_xx_cont", "<p>新内容</p>"));
			Assert.Equal("问乙 <p>新内容</p>", Sql("select title || ' ' || cont from quest where num = ?", num));
			Assert.Contains("的资料删除!", web.DeleteRow(Manage + "quest_list.aspx", "问乙"));
			Assert.Equal(0L, Sql("select count(*) from quest where num = ?", num));
		}

		[Fact]
		public void QuestionProductAndArticleTextsKeepTheirOwnSignsWhenTheirKeywordsAreLinked()
		{
			var web = BehindFree();
			Sql("insert into quest (hyhao, title, cont, type, q_time) values ('mem4', '问戊', '内容', '其他', datetime('now', '+100 day'))");
			string page = web.Post(Manage + "edit_quest.aspx?num=" + Sql("select num from quest where title = '问戊'"), "tb_xx_cont", "<p>C# and ~/bin *** )))</p>", "Button2", "Button2");
			Assert.Contains("&lt;p&gt;C# and ~/bin *** )))&lt;/p&gt;", page);
			page = web.Post(Manage + "add_ptype.aspx", "tb_xx_cont", "<p>C# and ~/bin 2^3 ***</p>", "Button2", "Button2");
			Assert.Contains("&lt;p&gt;C# and ~/bin 2^3 ***&lt;/p&gt;", page);
			page = web.Post(Manage + "add_info.aspx", "tb_xx_cont", "<p>π ≈ 3.14 ≠ 3</p>", "Button2", "Button2");
			Assert.Contains("&lt;p&gt;π ≈ 3.14 ≠ 3&lt;/p&gt;", page);
		}

		[Fact]
		public void AKeywordWithinALongerOneIsNotLinkedInsideItsLink()
		{
			var web = BehindFree();
			Sql("insert into key2 (key2, url) values ('斜齿轮', 'http://k.example/xcl'), ('齿轮', 'http://k.example/cl')");
			try
			{
				Sql("insert into quest (hyhao, title, cont, type, q_time) values ('mem5', '问己', '内容', '其他', datetime('now', '+100 day'))");
				string page = web.Post(Manage + "edit_quest.aspx?num=" + Sql("select num from quest where title = '问己'"), "tb_xx_cont", "<p>斜齿轮</p>", "Button2", "Button2");
				Assert.Contains("<p><a href=\"http://k.example/xcl\" title=\"斜齿轮\">斜齿轮</a></p>", WebUtility.HtmlDecode(page));
			}
			finally { Sql("delete from key2 where key2 in ('斜齿轮', '齿轮')"); }
		}

		// the outside site the scraper reads: the site's http_proxy is this listener, which answers each request
		// (in absolute form, as to a proxy) with the page of its path
		static TcpListener Serve(int port, Dictionary<string, string> pages)
		{
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Task.Run(() =>
			{
				try
				{
					while (true)
						using (var client = listener.AcceptTcpClient())
						using (var stream = client.GetStream())
						{
							var reader = new StreamReader(stream);
							string path = new Uri(reader.ReadLine().Split(' ')[1]).AbsolutePath;
							while (!string.IsNullOrEmpty(reader.ReadLine())) { }
							byte[] body = Encoding.UTF8.GetBytes(pages[path]);
							byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/html\r\nContent-Length: " + body.Length + "\r\n\r\n");
							stream.Write(head, 0, head.Length);
							stream.Write(body, 0, body.Length);
						}
				}
				catch (Exception) { }
			});
			return listener;
		}

		[Fact]
		public void TwoArticlesAreScrapedFromALocalListPageAndOneIsEdited()
		{
			var web = BehindFree();
			var listener = Serve(site.ProxyPort, new Dictionary<string, string> {
				{ "/list.htm", "<body><div id=list><a href=\"http://cj.example/a1.htm\">1</a> <a href=\"http://cj.example/a2.htm\">2</a></div></body>" },
				{ "/a1.htm", "<body><h1>采集甲</h1><div id=c><p>第一篇采集文章的正文。~/bin ★</p></div></body>" },
				{ "/a2.htm", "<body><h1>采集乙</h1><div id=c><p>第二篇采集文章的正文。</p></div></body>" } });
			try
			{
				Sql("insert into lanmu (lm_name, lme_name, mb_type) values ('采集栏目', 'cjcol', '目录模板')");
				string[] job = { "tb_itemname", "http://cj.example", "tb_webname", "示例站", "cb_xx_type", "采集栏目", "tb_mulu", "cjcol", "cb_web_type", "目录模板",
					"tb_list_web", "http://cj.example/list.htm", "tb_lsstring", "<div id=list>", "tb_lostring", "</div>", "tb_tsstring", "<h1>", "tb_tostring", "</h1>",
					"tb_csstring", "<div id=c>", "tb_costring", "</div></body>", "tb_find_key", "采集", "tb_start", "", "tb_end", "", "ck_one", "on", "cb_zf_type", "UTF-8" };
				Assert.Contains("编辑/修改完毕!", web.Save(Manage + "add_cj_item.aspx", job));
				string item = Manage + "add_cj_item.aspx?serial=" + Sql("select serial from cj_item where webname = '示例站'");
				Assert.Contains("采集索引文章数量为:2个.", web.Post(item, job.Concat(new[] { "Button1", "确定" }).ToArray()));
				Assert.Contains("采集文章数量为:2个.", web.Post(item, job.Concat(new[] { "Button2", "Button2" }).ToArray()));
				Assert.Equal(2L, Sql("select count(*) from cj where xx_title in ('采集甲', '采集乙')"));
				Assert.Contains("~/bin ★", (string)Sql("select xx_cont from cj where xx_title = '采集甲'"));
				Assert.Contains("alert(' / 采集索引文章数量为:2个.')", web.Post(item, job.Concat(new[] { "Button6", "Button6" }).ToArray()));

				long first = (long)Sql("select serial from cj where xx_title = '采集甲'");
				Assert.Contains("标题不能够超过60个汉字!", web.Save(Manage + "edit_cj.aspx?serial=" + first, "tb_xx_title", ""));
				Assert.Contains("编辑/修改完毕!", web.Save(Manage + "edit_cj.aspx?serial=" + first, "tb_xx_title", "采集丙"));
				Assert.Equal("采集丙 采集栏目", Sql("select xx_title || ' ' || xx_type from cj where serial = ?", first));
				web.Post(Manage + "edit_cj.aspx?serial=" + first, "Button1", "确定");
				Assert.Contains("采集丙", Read("cjcol/" + Sql("select xx_website from cj where serial = ?", first)));
			}
			finally { listener.Stop(); }
		}

		[Fact]
		public void APdfOfAColumnsArticlesIsMade()
		{
			var web = BehindFree();
			Sql("insert into lanmu (lm_name, lme_name, mb_type) values ('文集', 'wenji', '目录模板')");
			Insert("文集甲", "文集", "wenji");
			Insert("文集乙", "文集", "wenji");
			Assert.StartsWith("302 /pdf/wenji.pdf", web.Post(Manage + "pdf.aspx", "cb_xx_type", "文集", "tb_fn", "文集", "tb_fname", "wenji.pdf", "tb_url", "http://www.sample-site.example/", "Button3", "Button3"));
			var titles = SimpleBookmark.GetBookmark(new PdfReader(Path.Combine(site.Folder, "pdf/wenji.pdf"))).Select(b => b["Title"].ToString());
			Assert.Equal(new[] { "1. 文集甲", "2. 文集乙" }, titles);
		}
	}

	// the admin "seo" logged in on login.aspx, with a session of his own, posting the pages' multipart forms
	public class Admin
	{
		readonly HttpClient http;
		string last = "";
		public readonly bool LoggedIn;

		public Admin(Site site, string password = "admin")
		{
			http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri("http://127.0.0.1:" + site.Port + "/") };
			LoggedIn = Post("ixberix-manage/login.aspx", "tb_uid", "seo", "tb_pwd", password, "Button1", "登录").StartsWith("302 /ixberix-manage/mb.aspx");
		}

		// "status location|body"
		public string Get(string url) { return last = Answer(http.GetAsync(url).Result); }

		static string Answer(HttpResponseMessage r) { return (int)r.StatusCode + " " + r.Headers.Location + "|" + r.Content.ReadAsStringAsync().Result; }

		// the page fetched anew and posted back with the given fields
		public string Post(string url, params string[] fields) { Get(url); return Postback(url, fields); }

		// the page saved with its ImageButton1
		public string Save(string url, params string[] fields) { return Post(url, fields.Concat(new[] { "ImageButton1.x", "1", "ImageButton1.y", "1" }).ToArray()); }

		// the last page posted back; the field "upfile" is sent as a file of that name
		public string Postback(string url, params string[] fields)
		{
			var form = new MultipartFormDataContent();
			foreach (Match m in Regex.Matches(last, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
				if (!fields.Where((f, i) => i % 2 == 0).Contains(m.Groups[1].Value)) form.Add(new StringContent(WebUtility.HtmlDecode(m.Groups[2].Value)), m.Groups[1].Value);
			for (int i = 0; i < fields.Length; i += 2)
				if (fields[i] == "upfile") form.Add(new ByteArrayContent(new byte[] { 1, 2, 3 }), "upfile", fields[i + 1]);
				else form.Add(new StringContent(fields[i + 1]), fields[i]);
			return last = Answer(http.PostAsync(url, form).Result);
		}

		// the name of the row of the grid on the page last fetched that shows the text, as "DataGrid1$ctl03"
		string Row(string text)
		{
			return Regex.Matches(last, "<tr>.*?</tr>", RegexOptions.Singleline).Cast<Match>().Where(m => m.Value.Contains("<td>" + text + "</td>"))
				.Select(m => Regex.Match(m.Value, @"DataGrid1\$ctl\d+").Value).First();
		}

		// the row's Edit, then its Update with the new text of each of its boxes
		public string EditRow(string url, string text, params string[] cells) { Get(url); return EditShownRow(url, text, cells); }

		// the same on the page last fetched
		public string EditShownRow(string url, string text, params string[] cells)
		{
			string row = Row(text);
			Postback(url, "__EVENTTARGET", row + "$ctl00");
			var fields = new List<string> { "__EVENTTARGET", row + "$ctl" + cells.Length.ToString("00") };
			for (int i = 0; i < cells.Length; i++) fields.AddRange(new[] { row + "$ctl" + i.ToString("00"), cells[i] });
			return Postback(url, fields.ToArray());
		}

		public string DeleteRow(string url, string text) { Get(url); string row = Row(text); return Postback(url, "__EVENTTARGET", row + "$ctl01"); }
	}
}
