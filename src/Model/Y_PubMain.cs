/*
 * Holds one article header record as a serializable set of private fields, each behind a plain
 * get/set property with no checks, so callers can fill and read it in any order.
 */
using System;

namespace Model
{
	/// <summary>
	/// Y_PubMain:实体类
	/// </summary>
	[Serializable]
    public class Y_PubMain
    {
        /// <summary>
        /// Leaves every Guid as Guid.Empty, strings null, MainType and Status 0 and CreateTime null
        /// until a caller sets them.
        /// </summary>
        public Y_PubMain()
        {}
		#region Model
		private Guid _id;
		private string _title;
		private Guid _bigtype;
		private Guid _smalltype;
		private int _maintype;
		private int _status;
		private DateTime? _createtime;
		private Guid _createuser;
		private string _abstract;
		public Guid Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Title
		{
			set{ _title=value;}
			get{return _title;}
		}
		public Guid BigType
		{
			set{ _bigtype=value;}
			get{return _bigtype;}
		}
		public Guid SmallType
		{
			set{ _smalltype=value;}
			get{return _smalltype;}
		}
		public int MainType
		{
			set{ _maintype=value;}
			get{return _maintype;}
		}
		public int Status
		{
			set{ _status=value;}
			get{return _status;}
		}
		public DateTime? CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		public Guid CreateUser
		{
			set{ _createuser=value;}
			get{return _createuser;}
		}
		public string Abstract
		{
			set{ _abstract=value;}
			get{return _abstract;}
		}
		#endregion Model

	}
}
