/*
 * Describes one indexing-task query. Send carries the account login and client identity for the
 * call. Get wraps the reply as a list of Model entries, each one task with its start, end,
 * duration in seconds and address. The outer class holds only the nested types and keeps no state
 * of its own.
 */
namespace DataType
{
	using System;
	using System.Collections.Generic;
	using Common;

	public class Get_IncludeTask
	{
		public Get_IncludeTask()
		{
		}
		public class Send
		{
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
			public Send()
			{
			}
		}
		public class Get
		{
			/// <summary>
			/// The constructor creates this list empty, so a reply built without data still
			/// enumerates as zero tasks rather than null.
			/// </summary>
			private List<Model> list;
			public List<Model> List
			{
				get { return list; }
				set { list = value; }
			}
			public Get()
			{
				list = new List<Model>();
			}
		}
		public class Model
		{
			private Guid taskId;
			private DateTime taskStartTime;
			private DateTime taskEndTime;
			/// <summary>
			/// Kept apart from the two times: nothing here derives it from TaskEndTime minus
			/// TaskStartTime or checks it against them.
			/// </summary>
			private int taskSeconds;
			private string url;
			public Guid id
			{
				get { return taskId; }
				set { taskId = value; }
			}
			public DateTime TaskStartTime
			{
				get { return taskStartTime; }
				set { taskStartTime = value; }
			}
			public DateTime TaskEndTime
			{
				get { return taskEndTime; }
				set { taskEndTime = value; }
			}
			public int TaskSeconds
			{
				get { return taskSeconds; }
				set { taskSeconds = value; }
			}
			public string Url
			{
				get { return url; }
				set { url = value; }
			}
			public Model()
			{
			}
		}
	}
}
