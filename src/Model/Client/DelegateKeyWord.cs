/*
 * Holds one keyword entry as plain settable properties: its word, price, level, state text and
 * styling, position values, address text and button flags. Every accessor only reads or writes its
 * own backing field, so nothing keeps related values such as State, StateTitle and StateClassName
 * in step; that is left to the code that sets them. No constructor is declared, so a new instance
 * has null strings, zero ints and false flags until it is filled in.
 */
using System.Runtime.CompilerServices;

namespace Model.Client
{
	public class DelegateKeyWord
	{
		private int _id;
		private bool _reGet;
		private string _word;
		/// <summary>
		/// Kept as text rather than a number, so nothing parses or range-checks it when set; a
		/// caller that needs arithmetic must convert it itself.
		/// </summary>
		private string _price;
		private int _level;
		private string _state;
		private string _stateTitle;
		private string _stateClassName;
		/// <summary>
		/// A string rather than a bool, so whatever the caller stores here is returned unchanged
		/// and nothing turns it into true or false.
		/// </summary>
		private string _disabled;
		/// <summary>
		/// Stays 0 until set, since no constructor gives it another start value.
		/// </summary>
		private int _next;
		private string _pm;
		private int _pn;
		/// <summary>
		/// RealUrl and Ip are stored exactly as given, with no format check on set.
		/// </summary>
		private string _realUrl;
		private string _ip;
		private string _standard;
		/// <summary>
		/// These four flags all start false because nothing assigns them at construction.
		/// </summary>
		private bool _freetrial;
		private bool _hiddenAddButton;
		private bool _reNewButtonStyle;
		private bool _queryFail;

		public int Id
		{
			// NoInlining, used on every accessor in these classes, tells the JIT to keep each get
			// and set as a real call instead of folding it into the caller; the stored value
			// behaves the same either way.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _id;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_id = value;
			}
		}

		public bool ReGet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _reGet;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_reGet = value;
			}
		}

		public string Word
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _word;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_word = value;
			}
		}

		public string Price
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _price;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_price = value;
			}
		}

		public int Level
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _level;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_level = value;
			}
		}

		public string State
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _state;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_state = value;
			}
		}

		public string StateTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _stateTitle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_stateTitle = value;
			}
		}

		public string StateClassName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _stateClassName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_stateClassName = value;
			}
		}

		public string Disabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _disabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_disabled = value;
			}
		}

		public int Next
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _next;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_next = value;
			}
		}

		public string Pm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _pm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_pm = value;
			}
		}

		public int Pn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _pn;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_pn = value;
			}
		}

		public string RealUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _realUrl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_realUrl = value;
			}
		}

		public string Ip
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ip;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ip = value;
			}
		}

		public string Standard
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _standard;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_standard = value;
			}
		}

		public bool Freetrial
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _freetrial;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_freetrial = value;
			}
		}

		public bool HiddenAddButton
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _hiddenAddButton;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_hiddenAddButton = value;
			}
		}

		public bool ReNewButtonStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _reNewButtonStyle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_reNewButtonStyle = value;
			}
		}

		public bool QueryFail
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Copying to a local before returning gives the same result as returning the field
				// directly.
				bool result = _queryFail;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_queryFail = value;
			}
		}
	}
}
