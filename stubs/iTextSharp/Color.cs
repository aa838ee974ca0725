// Stand-in for iTextSharp 4's iTextSharp.text.Color, which the served port of that API (iTextSharp.LGPLv2.Core) names BaseColor.
namespace iTextSharp.text
{
	public class Color : BaseColor
	{
		public Color(int red, int green, int blue) : base(red, green, blue) { }
	}
}
