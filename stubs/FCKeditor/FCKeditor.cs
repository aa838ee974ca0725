// Stand-in for the FCKeditor.Net web control (FredCK.FCKeditorV2), which no package registry serves:
// the members the forum's pages use (Value, ToolbarSet), rendered as a plain textarea whose text is read back on post.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

namespace FredCK.FCKeditorV2
{
	public class FCKeditor : Control, IPostBackDataHandler
	{
		public string Value { get { return (string)ViewState["Value"] ?? ""; } set { ViewState["Value"] = value; } }
		public string ToolbarSet { get; set; }

		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			if (postCollection[postDataKey] != null) Value = postCollection[postDataKey];
			return false;
		}

		public void RaisePostDataChangedEvent() { }

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<textarea name=\"" + UniqueID + "\" id=\"" + ClientID + "\" rows=\"12\" cols=\"80\">" + HttpUtility.HtmlEncode(Value) + "</textarea>");
		}
	}
}
