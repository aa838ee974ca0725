/*
 * Records one installed client copy as a plain [Serializable] record keyed by a Guid id. Unlike
 * the channel record, CreateTime is not nullable, so an unset one holds DateTime.MinValue.
 */
using System;

namespace Model
{
	[Serializable]
	public  class Clients
	{
		public Guid id
		{
			get;
			set;
		}
		
		//客户唯一标识号
		public  string ClientNo
		{
			get;
			set;
		}
		//创建时间
		public  DateTime CreateTime
		{
			get;
			set;
		}
		//IP地址
		public  string IP
		{
			get;
			set;
		}
		public string SiteID
		{
			get;
			set;
		}
		//客户端类型
		public  Int32 ClientType
		{
			get;
			set;
		}
		//客户端的版本号
		public  string Version
		{
			get;
			set;
		}
		
		public Clients()
		{
		}
	}	// end class Clients
} // end Namespace Model
