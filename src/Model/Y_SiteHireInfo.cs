/*
 * Holds one site rental listing: a Guid in SiteId, notice and profit-model text, an int price,
 * contact strings and a creation time, all as plain get/set properties with no checks.
 */
using System;

namespace Model
{
	/// <summary>
	/// Y_SiteHireInfo:实体类
	/// </summary>
	[Serializable]
    public class Y_SiteHireInfo
    {
        public Y_SiteHireInfo()
        {}
		#region Model
		private Guid _id;
		private Guid _siteid;
		private string _notice;
		private string _profitmodel;
		private int _price;
		private string _qq;
		private string _tel;
		/// <summary>
		/// This is not nullable, so a record that was never given a time reads back as
		/// DateTime.MinValue.
		/// </summary>
		private DateTime _createtime;
		public Guid Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public Guid SiteId
		{
			set{ _siteid=value;}
			get{return _siteid;}
		}
		public string Notice
		{
			set{ _notice=value;}
			get{return _notice;}
		}
		public string ProfitModel
		{
			set{ _profitmodel=value;}
			get{return _profitmodel;}
		}
		public int Price
		{
			set{ _price=value;}
			get{return _price;}
		}
		public string QQ
		{
			set{ _qq=value;}
			get{return _qq;}
		}
		public string Tel
		{
			set{ _tel=value;}
			get{return _tel;}
		}
		public DateTime CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		#endregion Model

	}
}
