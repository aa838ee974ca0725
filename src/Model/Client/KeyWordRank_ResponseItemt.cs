/*
 * Holds one regional rank result: province, city and network strings plus the rank as raw text.
 * When reading JSON, the "Rank" key goes into RankStr, while the read-only int Rank is skipped by
 * the serializer and works out a number from that text each time it is read.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Model.Client
{
	public class KeyWordRank_ResponseItemt
	{
		private string _province;
		private string _city;
		private string _netWork;
		private string _rankStr;

		public string Province
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _province;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_province = value;
			}
		}

		public string City
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _city;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_city = value;
			}
		}

		public string NetWork
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _netWork;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_netWork = value;
			}
		}

		[JsonProperty("Rank")]
		public string RankStr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _rankStr;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_rankStr = value;
			}
		}

		[JsonIgnore]
		public int Rank
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (RankStr == "-")
				{
					return 0;
				}

				// Takes the first run of digits that starts with 1 to 9: "top 12" gives 12, "05"
				// gives 5, and "0" or "none" find no match and fall through to -1. A null RankStr
				// is not equal to "-" and makes Regex.IsMatch throw ArgumentNullException, and a
				// digit run too large for an int makes int.Parse throw OverflowException.
				if (Regex.IsMatch(RankStr, "[1-9]\\d*"))
				{
					return int.Parse(Regex.Match(RankStr, "[1-9]\\d*").Value);
				}

				return -1;
			}
		}
	}
}
