/*
 * Holds ten numbered figures, d1 to d10, each a plain get/set property over its own backing field,
 * with no checks and no values worked out from others. d5 and d9 are strings while the other eight
 * are ints, so whatever fills them must supply text for those two and whole numbers for the rest.
 * No constructor is declared, so the ints start at 0 and the two strings at null; a 0 read back
 * therefore looks the same as a figure that was never set.
 */
using System.Runtime.CompilerServices;

namespace Model.Client
{
	public class KeywordsAnalysis
	{
		/// <summary>
		/// Each backing field is touched only by its own property, so setting one figure never
		/// changes another.
		/// </summary>
		private int _d1;
		
		private int _d2;
		
		private int _d3;

		private int _d4;
		
		/// <summary>
		/// One of the two string members; unlike the ints, it reads back as null until something
		/// assigns it.
		/// </summary>
		private string _d5;
		
		private int _d6;
		
		private int _d7;
		
		private int _d8;
		
		/// <summary>
		/// The other string member, also null until assigned; any number it carries stays text and
		/// is never parsed here.
		/// </summary>
		private string _d9;

		private int _d10;

		public int d1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _d1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_d1 = value;
			}
		}

		public int d2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _d2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_d2 = value;
			}
		}

		public int d3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _d3;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_d3 = value;
			}
		}

		public int d4
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _d4;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_d4 = value;
			}
		}

		public string d5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _d5;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_d5 = value;
			}
		}

		public int d6
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _d6;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_d6 = value;
			}
		}

		public int d7
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reading through a local returns the same value as returning _d7 directly.
				int result = _d7;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_d7 = value;
			}
		}

		public int d8
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _d8;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_d8 = value;
			}
		}

		public string d9
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _d9;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_d9 = value;
			}
		}

		public int d10
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _d10;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_d10 = value;
			}
		}
	}
}
