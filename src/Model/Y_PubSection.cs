/*
 * Holds one section record: a title, a Guid in MainID, an order number and a type code, each a
 * plain get/set property with no validation.
 */
using System;

namespace Model
{
	/// <summary>
	/// Y_PubSection:实体类
	/// </summary>
	[Serializable]
    public class Y_PubSection
    {
        public Y_PubSection()
        {}
		#region Model
		private Guid _id;
		private string _title;
		private Guid _mainid;
		private int _orderno;
		private int _sectiontype;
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
		public Guid MainID
		{
			set{ _mainid=value;}
			get{return _mainid;}
		}
		/// <summary>
		/// Nothing here keeps OrderNo unique, and this class does no sorting by it.
		/// </summary>
		public int OrderNo
		{
			set{ _orderno=value;}
			get{return _orderno;}
		}
		public int SectionType
		{
			set{ _sectiontype=value;}
			get{return _sectiontype;}
		}
		#endregion Model

	}
}
