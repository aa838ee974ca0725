/*
 * Records ranking results for one referenced item, named by a table name in RefTable plus a Guid
 * in RefID. A publish half and an accept half mirror each other, each with content text, a
 * nullable rank, a nullable time and a bool flag.
 */
using System;

namespace Model
{
	/// <summary>
	/// Y_RankInfo:实体类
	/// </summary>
	[Serializable]
    public class Y_RankInfo
    {
        public Y_RankInfo()
        {}
		#region Model
		private Guid _id;
		private string _reftable;
		private Guid _refid;
		private string _publishcontent;
		/// <summary>
		/// Null means no rank was stored, which differs from 0, and this class does not keep the
		/// separate PublishIsRank flag in step with it.
		/// </summary>
		private int? _publishrank;
		private DateTime? _publishtime;
		private bool _publishisrank;
		private string _acceptcontent;
		private int? _acceptrank;
		private DateTime? _accepttime;
		private bool _acceptisrank;
		public Guid Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string RefTable
		{
			set{ _reftable=value;}
			get{return _reftable;}
		}
		public Guid RefID
		{
			set{ _refid=value;}
			get{return _refid;}
		}
		public string PublishContent
		{
			set{ _publishcontent=value;}
			get{return _publishcontent;}
		}
		public int? PublishRank
		{
			set{ _publishrank=value;}
			get{return _publishrank;}
		}
		public DateTime? PublishTime
		{
			set{ _publishtime=value;}
			get{return _publishtime;}
		}
		public bool PublishIsRank
		{
			set{ _publishisrank=value;}
			get{return _publishisrank;}
		}
		public string AcceptContent
		{
			set{ _acceptcontent=value;}
			get{return _acceptcontent;}
		}
		public int? AcceptRank
		{
			set{ _acceptrank=value;}
			get{return _acceptrank;}
		}
		public DateTime? AcceptTime
		{
			set{ _accepttime=value;}
			get{return _accepttime;}
		}
		public bool AcceptIsRank
		{
			set{ _acceptisrank=value;}
			get{return _acceptisrank;}
		}
		#endregion Model

	}
}
