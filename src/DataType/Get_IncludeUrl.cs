/*
 * Describes the query for indexed addresses. Send repeats the login and client fields of the other
 * requests and adds the kind of indexing asked for. Get returns the matching IncludeUrlInfo
 * entries.
 */
namespace DataType
{
	using Common;
	using Model;
	using System;
	using System.Collections.Generic;

	public class Get_IncludeUrl
	{
		public Get_IncludeUrl()
		{
		}
		public class Send
		{
			private IncludeType includeType;
			private string userName;
			private string password;
			private string clientNo;
			private ClientType clientType;
			private string siteId;
			private string version;
			public string UserName
			{
				get { return userName; }
				set { userName = value; }
			}
			public string Password
			{
				get { return password; }
				set { password = value; }
			}
			public string ClientNo
			{
				get { return clientNo; }
				set { clientNo = value; }
			}
			public ClientType ClientType
			{
				get { return clientType; }
				set { clientType = value; }
			}
			public string SiteID
			{
				get { return siteId; }
				set { siteId = value; }
			}
			public string Version
			{
				get { return version; }
				set { version = value; }
			}
			public IncludeType IncludeType
			{
				get { return includeType; }
				set { includeType = value; }
			}
			public Send()
			{
				// Set here so that a request built without touching IncludeType still names
				// IncludeType.快速收录.
				includeType = IncludeType.快速收录;
			}
		}
		public class Get
		{
			private List<IncludeUrlInfo> list;
			public List<IncludeUrlInfo> List
			{
				get { return list; }
				set { list = value; }
			}
			public Get()
			{
				// Starts empty so callers can enumerate a reply that holds no addresses without a
				// null check.
				list = new List<IncludeUrlInfo>();
			}
		}
	}
}
