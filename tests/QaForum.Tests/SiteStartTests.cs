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
	// The forum started as the README starts it (src/QaForum/run.sh: nginx and Mono's FastCGI server) on a free port,
	// with the assemblies built for this test and a database of its own.
	public class SiteStartTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "qaforum-test-" + Guid.NewGuid().ToString("N"));
		readonly int port;
		readonly HttpClient http;

		public SiteStartTests()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			Run("start");
			http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri("http://127.0.0.1:" + port + "/") };
			for (int i = 0; i < 120 && !Get("default.aspx").StartsWith("200"); i++) Thread.Sleep(1000);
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
			start.EnvironmentVariables["PORT"] = port.ToString();
			Process.Start(start).WaitForExit();
		}

		// "status location|body"
		string Get(string url)
		{
			try { return Answer(http.GetAsync(url).Result); }
			catch (AggregateException) { return ""; }
		}

		string Answer(HttpResponseMessage r) { return (int)r.StatusCode + " " + r.Headers.Location + "|" + r.Content.ReadAsStringAsync().Result; }

		// posts the page's form back with the given fields
		string Post(string url, params string[] fields)
		{
			string page = Get(url);
			var form = Regex.Matches(page, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"").Cast<Match>()
				.Select(m => new KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value))).ToList();
			for (int i = 0; i < fields.Length; i += 2) form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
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

		string Register(string id)
		{
			Get("ixberix-manage/reg.aspx");
			string code = Captcha();
			return Post("ixberix-manage/reg.aspx", "tb_uid", id, "PasswordTextBox", "secret", "ConfirmPasswordTextBox", "secret",
				"tb_mail", "m@example.cn", "tb_code", code, "QqTextBox", "10001", "Button1", "注册");
		}

		[Fact]
		public void MembersRegisterAndLogInAndTheAdminOpensTheTemplatePage()
		{
			Assert.Contains("总注册人数", Get("default.aspx"));
			Assert.StartsWith("302 /default.aspx", Register("alice"));
			Assert.Contains("alice", Get("default.aspx"));
			Assert.Contains("用户存在,不可以注册!", Register("alice"));

			Assert.StartsWith("302 /ixberix-manage/z-login.aspx", Get("ixberix-manage/out.aspx"));
			Assert.Contains("会员号或密码出错!", Post("ixberix-manage/z-login.aspx", "tb_uid", "alice", "tb_pwd", "wrong", "Button1", "登录"));
			Assert.StartsWith("302 /default.aspx", Post("ixberix-manage/z-login.aspx", "tb_uid", "alice", "tb_pwd", "secret", "Button1", "登录"));
			Assert.Contains("out.aspx'>退出", Get("default.aspx").Replace('"', '\''));

			Assert.StartsWith("302 /ixberix-manage/login.aspx", Get("ixberix-manage/mb.aspx"));
			Assert.Contains("会员号或密码出错!", Post("ixberix-manage/login.aspx", "tb_uid", "alice", "tb_pwd", "secret", "Button1", "登录"));
			Assert.StartsWith("302 /ixberix-manage/mb.aspx", Post("ixberix-manage/login.aspx", "tb_uid", "seo", "tb_pwd", "admin", "Button1", "登录"));
			Assert.Contains("模板管理", Get("ixberix-manage/mb.aspx"));
		}
	}
}
