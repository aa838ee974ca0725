using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace QaForum
{
	/// <summary>
	/// checkcode: the captcha picture of reg.aspx; four random digits, kept in Session["CheckCode"].
	/// </summary>
	public class checkcode : System.Web.UI.Page
	{
		override protected void OnLoad(EventArgs e)
		{
			string code = new SiteDatabase().rmd(1000, 10000).ToString();
			Session["CheckCode"] = code;
			using (Bitmap image = new Bitmap(80, 24))
			using (Graphics g = Graphics.FromImage(image))
			using (Font font = new Font(FontFamily.GenericSansSerif, 12))
			{
				g.Clear(Color.White);
				for (int i = 0; i < code.Length; i++)
					g.DrawString(code[i].ToString(), font, Brushes.Black, i * 20, 2);
				Response.ContentType = "image/png";
				image.Save(Response.OutputStream, ImageFormat.Png);
			}
		}
	}
}
