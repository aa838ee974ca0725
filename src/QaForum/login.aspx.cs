namespace QaForum
{
	/// <summary>
	/// login: the admin login that the admin pages redirect to; the "seo" member's id and password (kept as modi_pwd keeps them) open the template page.
	/// </summary>
	public class login : z_login
	{
		protected override bool Allowed(string hyhao) { return hyhao == "seo"; }
		protected override string Home { get { return "mb.aspx"; } }
	}
}
