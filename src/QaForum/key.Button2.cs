using System;

namespace QaForum
{
	// The part of key that its InitializeComponent wires and no file holds; like the Button2 beside the other admin grids, it does nothing.
	public partial class key
	{
		private void Button2_Click(object sender, EventArgs e)
		{
		}
	}
}
