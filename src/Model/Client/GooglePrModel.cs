/*
 * Holds a status string and an integer result for one page-rank lookup; the constructor presets
 * Data to -1 rather than the int default of 0, so a Data that was never assigned reads as -1.
 */
using System.Runtime.CompilerServices;

namespace Model.Client
{
	public class GooglePrModel
	{
		private string _status;

		private int _data;

		public string Status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _status;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_status = value;
			}
		}

		public int Data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int result = _data;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_data = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GooglePrModel()
		{
			_data = -1;
		}
	}
}
