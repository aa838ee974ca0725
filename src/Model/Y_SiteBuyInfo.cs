/*
 * Holds one site sale listing as serializable fields behind plain get/set properties: two Guid
 * category keys, title and description text, an int price, several int metrics, contact fields and
 * a PublishID Guid.
 */
using System;

namespace Model
{
	/// <summary>
	/// Y_SiteBuyInfo:实体类
	/// </summary>
	[Serializable]
    public class Y_SiteBuyInfo
    {
        public Y_SiteBuyInfo()
        {}
		#region Model
		private Guid _id;
		private Guid _bigtype;
		private Guid _smalltype;
		private string _title;
		private string _description;
		private int _price;
		private int _baiduinclude;
		private int _incachetime;
		private int _br;
		private int _pr;
		/// <summary>
		/// This is a nullable int here, while Y_SiteHireInfo keeps QQ as a string, so copying a
		/// value between the two needs a conversion.
		/// </summary>
		private int? _qq;
		private string _tel;
		private Guid _publishid;
		/// <summary>
		/// Unlike Y_PubMain.CreateTime this is not nullable, so an unset value reads as
		/// DateTime.MinValue rather than null.
		/// </summary>
		private DateTime _createtime;
		public Guid Id
		{
			set{ _id=value;}
			get{return _id;}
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
		public string Title
		{
			set{ _title=value;}
			get{return _title;}
		}
		public string Description
		{
			set{ _description=value;}
			get{return _description;}
		}
		public int Price
		{
			set{ _price=value;}
			get{return _price;}
		}
		public int BaiduInclude
		{
			set{ _baiduinclude=value;}
			get{return _baiduinclude;}
		}
		public int InCacheTime
		{
			set{ _incachetime=value;}
			get{return _incachetime;}
		}
		public int Br
		{
			set{ _br=value;}
			get{return _br;}
		}
		public int Pr
		{
			set{ _pr=value;}
			get{return _pr;}
		}
		public int? QQ
		{
			set{ _qq=value;}
			get{return _qq;}
		}
		public string Tel
		{
			set{ _tel=value;}
			get{return _tel;}
		}
		public Guid PublishID
		{
			set{ _publishid=value;}
			get{return _publishid;}
		}
		public DateTime CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		#endregion Model

	}
}
