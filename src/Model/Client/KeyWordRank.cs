/*
 * Groups the per-region rank items for one query with a response time string and a completion
 * flag. The constructor creates an empty list and an empty time string, so items can be added and
 * ResponseTime read without a null check unless a setter later assigns null; IsCompleted starts
 * false.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Model.Client
{
	public class KeyWordRank
	{
		private List<KeyWordRank_ResponseItemt> _responseList;
		private string _responseTime;
		private bool _isCompleted;

		public List<KeyWordRank_ResponseItemt> ResponseList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _responseList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Assigning stores the given list reference itself, so the caller and this object
				// then share one list and later edits through either are seen by both.
				_responseList = value;
			}
		}

		public bool IsCompleted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = _isCompleted;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isCompleted = value;
			}
		}

		public string ResponseTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _responseTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_responseTime = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyWordRank()
		{
			_responseList = new List<KeyWordRank_ResponseItemt>();
			_responseTime = string.Empty;
		}
	}
}
