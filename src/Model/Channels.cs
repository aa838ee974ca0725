/*
 * Holds one node of a site's channel tree as a plain record with no behaviour of its own. Each
 * channel has its own Guid id and a Guid ParentID, so a tree can be rebuilt by matching ParentID
 * to id.
 */
using System;
using System.Data.SqlTypes;
namespace Model
{
	/// <summary>
	/// [Serializable] lets the runtime serializers copy the whole record. The nullable CreateTime,
	/// LastUpdateTime, Status and Version stay null until set, while OrderID and Depth default to
	/// zero.
	/// </summary>
	[Serializable]
	public  class Channels
	{
		
		public  int OrderID
		{
			get;
			set;
		}
		//栏目ID
		public Guid id
		{
			get;
			set;
		}
		
		//栏目名称
		public  string ChannelName
		{
			get;
			set;
		}
		//栏目值
		public  string ChannelValue
		{
			get;
			set;
		}
		//栏目深度
		public  Int32 Depth
		{
			get;
			set;
		}
		//父级栏目ID
		public  Guid ParentID
		{
			get;
			set;
		}
		//分支
		public  string Branch
		{
			get;
			set;
		}
		//栏目类型
		public  string ChannelType
		{
			get;
			set;
		}
		//栏目分类
		public  string ChannelClass
		{
			get;
			set;
		}
		//创建人
		public  string CreateUser
		{
			get;
			set;
		}
		//创建时间
		public  DateTime? CreateTime
		{
			get;
			set;
		}
		//最后修改人
		public  string LastUpdateUser
		{
			get;
			set;
		}
		//最后修改时间
		public  DateTime? LastUpdateTime
		{
			get;
			set;
		}
		//备注
		public  string Comment
		{
			get;
			set;
		}
		//状态
		public  int? Status
		{
			get;
			set;
		}
		//版本号
		public  int? Version
		{
			get;
			set;
		}
		
		public Channels()
		{
		}
	}	// end class Channels
} // end Namespace Model
