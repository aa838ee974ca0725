using System;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Mono.Data.Sqlite;
using Xunit;

namespace QaForum.Tests
{
	// The member jobs of the forum through its pages, on the site that the "site" collection starts.
	[Collection("site")]
	public class MemberTests
	{
		readonly Site site;

		public MemberTests(Site site) { this.site = site; }

		// a new member, registered and so logged in
		Browser Member(string id)
		{
			var web = new Browser(site);
			Assert.StartsWith("302 /default.aspx", web.Register(id));
			return web;
		}

		// asks on quest.aspx and returns the number of the question, from the redirect to its page
		static string Ask(Browser web, string title, string type = "生活")
		{
			string page = web.Post("ixberix-manage/quest.aspx", "tb_title", title, "tb_cont", "<p>" + title + "的内容</p>", "cb_type", type, "cb_number", "10", "Button3", "提交问题");
			return Regex.Match(page, @"^302 /ixberix-manage/answer\.aspx\?num=(\d+)\|").Groups[1].Value;
		}

		static string Page(string num) { return "ixberix-manage/answer.aspx?num=" + num; }

		// the site's own database, for what no member's page writes (products, the company picture)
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

		Browser SuperUser()
		{
			var qq = new Browser(site);
			if (!qq.Register("qq").StartsWith("302")) qq.Post("ixberix-manage/z-login.aspx", "tb_uid", "qq", "tb_pwd", "secret", "Button1", "登录");
			return qq;
		}

		// the super-user "qq" writes the generated pages (tiwen/index.aspx, feedback.aspx, cust.aspx, find.aspx)
		void Generate()
		{
			var qq = SuperUser();
			Sql("insert into p_type (p_type, p_type2, p2_cont, fabu_date) select '软件', '跟单软件', '好用', datetime('now') where not exists (select * from p_type where p_type2 = '跟单软件')");
			Assert.Contains("首页更新完成.", qq.Post("ixberix-manage/quest.aspx", "Button9", "生成首页"));
		}

		[Fact]
		public void AskedQuestionsShowOnTheHomePageAndInSearch()
		{
			Assert.StartsWith("302 /ixberix-manage/z-login.aspx", new Browser(site).Get("ixberix-manage/quest.aspx"));
			var web = Member("ask1");
			string first = Ask(web, "甲问题一"), second = Ask(web, "甲问题二");
			Assert.NotEqual("", first);
			string home = web.Get("default.aspx");
			Assert.Contains("answer.aspx?num=" + first + "'>甲问题一</a>", home);
			Assert.Contains("answer.aspx?num=" + second + "'>甲问题二</a>", home);
			string found = web.Get("ixberix-manage/search.aspx?title=" + Uri.EscapeDataString("甲问题"));
			Assert.Contains(">甲问题一</a></td>", found);
			Assert.Contains(">甲问题二</a></td>", found);
			Assert.Contains("甲问题二", File.ReadAllText(Path.Combine(site.Folder, "baike/1098.htm")));
		}

		[Fact]
		public void TheSuperUserWritesTheSitemapOfAFewQuestions()
		{
			var qq = SuperUser();
			Ask(qq, "庚问题");
			Assert.StartsWith("302 /sitemap_1.htm", qq.Post("default.aspx", "Button8", "生成网站地图"));
			string sitemap = File.ReadAllText(Path.Combine(site.Folder, "sitemap_1.htm"));
			Assert.Contains(">庚问题</a>", sitemap);
			Assert.DoesNotMatch("sitemap_[0-]", sitemap);
		}

		[Fact]
		public void AnEmptyQuestionTitleGetsTheCodesMessage()
		{
			Assert.Contains("请输入提问的问题!", Member("ask2").Post("default.aspx", "tb_find_key", "", "Button4", "提问"));
		}

		[Fact]
		public void TheAskerAcceptsAnAnswerAndTheQuestionMovesToTheSolvedList()
		{
			var asker = Member("acc1");
			string q = Page(Ask(asker, "乙问题"));
			Assert.StartsWith("302 /ixberix-manage/z-login.aspx", new Browser(site).Post(q, "tb_cont", "游客的回答", "Button3", "回答"));
			var other = Member("acc2");
			Assert.Contains("乙的回答", other.Post(q, "tb_cont", "乙的回答", "Button3", "回答"));
			Assert.Contains(">乙问题</a></td>", asker.Get("ixberix-manage/no.aspx"));

			Assert.Contains("您不是发布者或超级用户,无权确定最佳答案!", other.Post(q, "__EVENTTARGET", "DataGrid4$ctl02$ctl00"));
			Assert.StartsWith("302 /baike/", asker.Post(q, "__EVENTTARGET", "DataGrid4$ctl02$ctl00"));
			Assert.Contains(">乙问题</a>", asker.Get("baike/"));
			Assert.Matches("最佳答案.*乙的回答", asker.Get(q));
			Assert.Contains(">乙问题</a></td>", asker.Get("ixberix-manage/ok.aspx"));
			Assert.DoesNotContain(">乙问题</a></td>", asker.Get("ixberix-manage/no.aspx"));
		}

		[Fact]
		public void TheBestAnswersReferenceLinksOnlyAsAWebAddress()
		{
			var asker = Member("ref1");
			string q = Page(Ask(asker, "参考问题"));
			Member("ref2").Post(q, "tb_cont", "参考的回答", "tb_cankao", "javascript:void(0)", "Button3", "回答");
			asker.Post(q, "__EVENTTARGET", "DataGrid4$ctl02$ctl00");
			Assert.Contains("参考:<a title='参考问题' href=''>", asker.Get(q));
			Assert.Equal("javascript:void(0)", Sql("select cankao from answer where cont like '%参考的回答%'"));
		}

		[Fact]
		public void TheAskerPinsAnAnswerQuotesItAndSeesTheAnswerersCard()
		{
			var asker = Member("pin1");
			string q = Page(Ask(asker, "丙问题"));
			Member("pin2").Post(q, "tb_cont", "丙的回答", "Button3", "回答");
			Assert.StartsWith("302 /baike/", asker.Post(q, "__EVENTTARGET", "DataGrid4$ctl02$ctl01"));
			Assert.Contains("已有置顶信息,不可再操作!", asker.Post(q, "__EVENTTARGET", "DataGrid4$ctl02$ctl01"));
			Assert.Contains("引用用户:[ pin2 ]的内容", asker.Post(q, "__EVENTTARGET", "DataGrid4$ctl02$ctl04"));
			Assert.Contains("mailto:m@example.cn", asker.Post(q, "__EVENTTARGET", "DataGrid4$ctl02$ctl03"));
		}

		[Fact]
		public void AQuestionAddedToFavouritesIsListedThere()
		{
			var web = Member("fav1");
			string q = Page(Ask(web, "丁问题"));
			Assert.Contains("加入收藏完毕.", web.Post(q, "Button4", "收藏"));
			Assert.StartsWith("302 /ixberix-manage/my_cang.aspx?hyhao=fav1", web.Post(q, "Button5", "我的收藏"));
			Assert.Contains(">丁问题</a></td>", web.Get("ixberix-manage/my_cang.aspx?hyhao=fav1"));
			Assert.Contains("search.aspx?title=丁问题|", Uri.UnescapeDataString(web.Post("ixberix-manage/my_cang.aspx?hyhao=fav1", "tb_find_key", "丁问题", "Button1", "搜索")));
		}

		[Fact]
		public void SearchFindsByCategoryMyQuestionsMyAnswersAndWhetherSolved()
		{
			var asker = Member("find1");
			string q = Page(Ask(asker, "戊问题", "教育"));
			Member("find2").Post(q, "tb_cont", "戊的回答", "Button3", "回答");
			Assert.Contains(">戊问题</a></td>", asker.Get("ixberix-manage/search.aspx?type=" + Uri.EscapeDataString("教育")));
			Assert.Contains(">戊问题</a></td>", asker.Get("ixberix-manage/search.aspx?my_quest=find1"));
			Assert.Contains(">戊问题</a></td>", asker.Get("ixberix-manage/search.aspx?my_answer=find2"));
			string search = "ixberix-manage/search.aspx?title=" + Uri.EscapeDataString("戊问题");
			Assert.Contains(">戊问题</a></td>", asker.Post(search, "tb_find_key", "戊问题", "Button4", "待解决"));
			Assert.DoesNotContain(">戊问题</a></td>", asker.Post(search, "tb_find_key", "戊问题", "Button3", "已解决"));
			// the most viewed questions are the recommended ones
			for (int i = 0; i < 20; i++) asker.Get(q);
			Assert.Contains(">戊问题</a></td>", asker.Get("ixberix-manage/jc.aspx"));
		}

		[Fact]
		public void TheGeneratedPagesAskAnswerAndFindProducts()
		{
			Generate();
			var guest = new Browser(site);
			string num = Regex.Match(guest.Post("tiwen/index.aspx", "tb_title", "己问题", "tb_cont", "己的内容", "cb_type", "其他", "cb_number", "0", "Button3", "添加"), @"<div>(\d+)</div>").Groups[1].Value;
			Assert.Equal("己问题", Sql("select title from quest where num = ?", num));
			Member("gen1").Post("tiwen/feedback.aspx?num=" + num, "tb_cont", "己的回答", "Button3", "回答");
			Assert.Contains("己的回答", guest.Get("tiwen/feedback.aspx?num=" + num));
			Assert.Contains("跟单软件", guest.Get("find.aspx?p_type=" + Uri.EscapeDataString("跟单")));
		}

		[Fact]
		public void AnEnquiryIsStored()
		{
			Generate();
			var guest = new Browser(site);
			string[] form = { "tb_company", "某公司", "tb_name", "张三", "tb_tel", "0571", "tb_email", "z@example.cn", "cb_product", "跟单软件", "ImageButton1.x", "1", "ImageButton1.y", "1" };
			Assert.Contains("发送成功!", guest.Post("tiwen/cust.aspx", form));
			Assert.Equal("张三", Sql("select name from ly where company = ? and product = ?", "某公司", "跟单软件"));
			form[1] = "";
			Assert.Contains("请输入相关内容!", guest.Post("tiwen/cust.aspx", form));
		}

		[Fact]
		public void LogoutReturnsToTheGuestView()
		{
			var web = Member("out1");
			Assert.Contains("out.aspx\">退出", web.Get("default.aspx"));
			Assert.StartsWith("302 /ixberix-manage/z-login.aspx", web.Get("ixberix-manage/out.aspx"));
			string home = web.Get("default.aspx");
			Assert.Contains("reg.aspx\">注册", home);
			Assert.DoesNotContain("退出", home);
		}

		[Fact]
		public async Task TheCompanyPictureIsShown()
		{
			byte[] picture = { 137, 80, 78, 71, 13, 10, 26, 10 };
			Sql("insert into public1 (qiye, qy_pictype, qy_image) values ('某公司', 'image/png', ?)", picture);
			long id = (long)Sql("select max(serial) from public1");
			var answer = await new HttpClient().GetAsync("http://127.0.0.1:" + site.Port + "/ixberix-manage/showpic.aspx?pictureid=" + id);
			Assert.Equal("image/png", answer.Content.Headers.ContentType.MediaType);
			Assert.Equal(picture, await answer.Content.ReadAsByteArrayAsync());
			Assert.Equal(404, (int)(await new HttpClient().GetAsync("http://127.0.0.1:" + site.Port + "/ixberix-manage/showpic.aspx?pictureid=" + (id + 1000))).StatusCode);
		}
	}
}
