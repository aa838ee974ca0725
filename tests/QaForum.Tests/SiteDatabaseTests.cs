using System;
using Mono.Data.Sqlite;
using QaForum;
using Xunit;

namespace QaForum.Tests
{
	// SiteDatabase against the test database (App.config), made from the site's schema.sql on first use.
	public class SiteDatabaseTests
	{
		readonly SiteDatabase db = new SiteDatabase();
		readonly string id = Guid.NewGuid().ToString("N").Substring(0, 10);

		object Scalar(string sql, params object[] values)
		{
			using (var conn = new SqliteConnection("Journal Mode=WAL;Data Source=" + db.sCon.Substring(db.sCon.IndexOf("Data Source=") + 12)))
			using (var cmd = new SqliteCommand(sql, conn))
			{
				foreach (var v in values) cmd.Parameters.Add(new SqliteParameter { Value = v });
				conn.Open();
				return cmd.ExecuteScalar();
			}
		}

		int NewQuestion(string title)
		{
			db.add_q(id, title, "<p>内容</p>", "其他", 10, DateTime.Now.AddDays(15), "0", "");
			return Convert.ToInt32(Scalar("select max(num) from quest where hyhao = ?", id));
		}

		[Fact]
		public void RegistrationFindsTakenIdsAndChecksMail()
		{
			Assert.True(db.exesele("select * from member where hyhao = 'seo'"));
			Assert.False(db.exesele("select * from member where hyhao = '" + id + "'"));
			db.add_uid(id, "pwd", "a@b.cn", DateTime.Now, "123");
			Assert.True(db.exesele("select * from member where hyhao = '" + id + "'"));
			Assert.Equal(0L, Scalar("select feng from member where hyhao = ?", id));
			Assert.True(db.IsEmail("a.b@mail.example.cn"));
			Assert.False(db.IsEmail("a.b@mail"));
			Assert.False(db.IsEmail("a b@mail.cn"));
		}

		[Fact]
		public void AcceptingAnAnswerSharesTheRewardAndLeavesTheOthersNumberedFromOne()
		{
			int num = NewQuestion("问题" + id);
			foreach (var who in new[] { id + "a", id + "b" })
			{
				db.add_uid(who, "p", "x@y.cn", DateTime.Now, "1");
				db.add_a(who, "问题" + id, "回答", "", DateTime.Now, num);
				db.login_feng(who);
			}
			db.xs_feng(10, num);
			Assert.Equal(7L, Scalar("select feng from member where hyhao = ?", id + "a"));
			int best = Convert.ToInt32(Scalar("select min(serial) from answer where num = ?", num));
			db.zj_answer(best);
			db.zj_quest(num);
			Assert.Equal(true, Scalar("select if_over from quest where num = ?", num));
			Assert.Equal(id + "a", Scalar("select hyhao from ma where num = ?", num));
			db.other_a(num);
			Assert.Equal(1L, Scalar("select count(*) from answer_tmp_view"));
			Assert.Equal(id + "b", Scalar("select hyhao from answer_tmp_view where serial = 1"));
		}

		[Fact]
		public void ViewsCountAndTheMostViewedAreFeatured()
		{
			int num = NewQuestion("热门" + id);
			for (int i = 0; i < 1000; i++) db.d_num(num);
			db.jc();
			Assert.Equal(1000L, Scalar("select d_num from q_view where num = ?", num));
			Assert.Equal(true, Scalar("select if_tj from quest where num = ?", num));
		}

		[Fact]
		public void ColumnArticlesAreNumberedFromOneNewestFirst()
		{
			for (int i = 1; i <= 3; i++)
				db.edit_zixunxinxi("seo", "文章" + i, id, "", "", "", i + ".htm", "", "", 0, "", "", DateTime.Now.AddDays(i), id, "文章模板");
			db.refresh_info(id);
			Assert.Equal("文章3", Scalar("select xx_title from xx_info where serial = 1"));
			Assert.Equal(3L, Scalar("select max(serial) from xx_info"));
			db.update_zixunxx("新" + id, "new", id, id);
			Assert.Equal(3L, Scalar("select count(*) from xx_index where xx_type = ?", "新" + id));
		}

		[Fact]
		public void TextHelpers()
		{
			Assert.Equal("你好，世界", db.hanzi("<b>你好</b>，hello 世界!"));
			string html = "<p>x<img alt='' src=\"http://a.example/p.jpg\" /></p>";
			Assert.Equal("http://a.example/p.jpg", db.get_sub2(db.get_sub(html, "src=", "jpg"), "src=", "jpg"));
			Assert.Equal("", db.get_sub2(db.get_sub("<p>no picture</p>", "src=", "jpg"), "src=", "jpg"));
			Assert.Equal(6, db.text_len("ab中文"));
			Assert.Equal("ab", db.RemoveHTML("<p>a</p><br>b"));
		}
	}
}
