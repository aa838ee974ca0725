using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace QaForum.Tests
{
	// The forum started once for the tests of the "site" collection as the README starts it (src/QaForum/run.sh: nginx and
	// Mono's FastCGI server) on a free port, with the assemblies built for this test and a database of its own.
	public class Site : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "qaforum-test-" + Guid.NewGuid().ToString("N"));
		public readonly int Port;
		public string Folder { get { return dir; } }
		// the port that the site's outbound HTTP (the scraper) goes to, as to a proxy
		public int ProxyPort { get { return Port + 2; } }

		public Site()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			Run("start");
			var web = new Browser(this);
			for (int i = 0; i < 120 && !web.Get("default.aspx").StartsWith("200"); i++) Thread.Sleep(1000);
		}

		public void Dispose()
		{
			Run("stop");
			Directory.Delete(dir, true);
		}

		void Run(string what)
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "src/QaForum/run.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
			var start = new ProcessStartInfo("sh", "src/QaForum/run.sh " + what) { WorkingDirectory = root, UseShellExecute = false };
			start.EnvironmentVariables["QAFORUM_DIR"] = dir;
			start.EnvironmentVariables["QAFORUM_BIN"] = AppDomain.CurrentDomain.BaseDirectory;
			start.EnvironmentVariables["PORT"] = Port.ToString();
			start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + ProxyPort;
			Process.Start(start).WaitForExit();
		}
	}

	[CollectionDefinition("site")]
	public class SiteCollection : ICollectionFixture<Site> { }

	// one visitor of the site, with a session of his own
	public class Browser
	{
		readonly HttpClient http;

		public Browser(Site site)
		{
			http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri("http://127.0.0.1:" + site.Port + "/") };
		}

		// "status location|body"
		public string Get(string url)
		{
			try { return Answer(http.GetAsync(url).Result); }
			catch (AggregateException) { return ""; }
		}

		string Answer(HttpResponseMessage r) { return (int)r.StatusCode + " " + r.Headers.Location + "|" + r.Content.ReadAsStringAsync().Result; }

		// posts the page's form back with the given fields
		public string Post(string url, params string[] fields)
		{
			string page = Get(url);
			var form = Regex.Matches(page, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"").Cast<Match>()
				.ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
			for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
			return Answer(http.PostAsync(url, new FormUrlEncodedContent(form)).Result);
		}

		// reads the captcha: each digit is drawn alone at its place, as checkcode.aspx draws it
		string Captcha()
		{
			var image = new Bitmap(http.GetStreamAsync("ixberix-manage/checkcode.aspx").Result);
			string code = "";
			for (int i = 0; i < 4; i++)
				code += "0123456789".First(d => Same(image, Digit(d, i), i * 20));
			return code;
		}

		static Bitmap Digit(char d, int i)
		{
			var b = new Bitmap(80, 24);
			using (var g = Graphics.FromImage(b))
			using (var font = new Font(FontFamily.GenericSansSerif, 12))
			{
				g.Clear(Color.White);
				g.DrawString(d.ToString(), font, Brushes.Black, i * 20, 2);
			}
			return b;
		}

		static bool Same(Bitmap a, Bitmap b, int x0)
		{
			for (int x = x0; x < x0 + 20; x++)
				for (int y = 0; y < 24; y++)
					if (a.GetPixel(x, y).ToArgb() != b.GetPixel(x, y).ToArgb()) return false;
			return true;
		}

		public string Register(string id)
		{
			Get("ixberix-manage/reg.aspx");
			string code = Captcha();
			return Post("ixberix-manage/reg.aspx", "tb_uid", id, "PasswordTextBox", "secret", "ConfirmPasswordTextBox", "secret",
				"tb_mail", "m@example.cn", "tb_code", code, "QqTextBox", "10001", "Button1", "注册");
		}
	}

	[Collection("site")]
	public class SiteStartTests
	{
		readonly Browser web;

		public SiteStartTests(Site site) { web = new Browser(site); }

		[Fact]
		public void MembersRegisterAndLogInAndTheAdminOpensTheTemplatePage()
		{
			Assert.Contains("总注册人数", web.Get("default.aspx"));
			Assert.StartsWith("302 /default.aspx", web.Register("alice"));
			Assert.Contains("alice", web.Get("default.aspx"));
			Assert.Contains("用户存在,不可以注册!", web.Register("alice"));

			Assert.StartsWith("302 /ixberix-manage/z-login.aspx", web.Get("ixberix-manage/out.aspx"));
			Assert.Contains("会员号或密码出错!", web.Post("ixberix-manage/z-login.aspx", "tb_uid", "alice", "tb_pwd", "wrong", "Button1", "登录"));
			Assert.StartsWith("302 /default.aspx", web.Post("ixberix-manage/z-login.aspx", "tb_uid", "alice", "tb_pwd", "secret", "Button1", "登录"));
			Assert.Contains("out.aspx'>退出", web.Get("default.aspx").Replace('"', '\''));

			Assert.StartsWith("302 /ixberix-manage/login.aspx", web.Get("ixberix-manage/mb.aspx"));
			Assert.Contains("会员号或密码出错!", web.Post("ixberix-manage/login.aspx", "tb_uid", "alice", "tb_pwd", "secret", "Button1", "登录"));
			Assert.StartsWith("302 /ixberix-manage/mb.aspx", web.Post("ixberix-manage/login.aspx", "tb_uid", "seo", "tb_pwd", "admin", "Button1", "登录"));
			Assert.Contains("模板管理", web.Get("ixberix-manage/mb.aspx"));
		}

		[Fact]
		public void RegisteringWithoutTheCaptchaPictureAsksForTheCode()
		{
			Assert.Contains("验证码出错!", web.Post("ixberix-manage/reg.aspx", "tb_uid", "bob", "PasswordTextBox", "secret", "ConfirmPasswordTextBox", "secret",
				"tb_mail", "m@example.cn", "tb_code", "1234", "QqTextBox", "10001", "Button1", "注册"));
		}
	}
}
