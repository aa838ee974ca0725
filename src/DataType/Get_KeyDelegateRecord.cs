/*
 * Describes the query for one keyword's delegation records. Send carries the login, the client
 * identity and the KeyId of the keyword. Get returns the records together with a Status flag and a
 * Message.
 */
namespace DataType
{
	using Common;
	using Model;
	using System;
	using System.Collections.Generic;

	public class Get_KeyDelegateRecord
	{
		public Get_KeyDelegateRecord()
		{
		}
		public class Send
		{
			private string userName;
			private string password;
			private string version;
			private ClientType clientType;
			private string siteId;
			private string clientNo;
			/// <summary>
			/// Stays Guid.Empty until a caller assigns it, since the constructor leaves it
			/// untouched.
			/// </summary>
			private Guid keyId;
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
			public string Version
			{
				get { return version; }
				set { version = value; }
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
			public string ClientNo
			{
				get { return clientNo; }
				set { clientNo = value; }
			}
			public Guid KeyId
			{
				get { return keyId; }
				set { keyId = value; }
			}
			public Send()
			{
			}
		}
		public class Get
		{
			private List<KeyDelegateRecord> list;
			private bool status;
			private string message;
			public List<KeyDelegateRecord> List
			{
				get { return list; }
				set { list = value; }
			}
			public bool Status
			{
				get { return status; }
				set { status = value; }
			}
			public string Message
			{
				get { return message; }
				set { message = value; }
			}
			/// <summary>
			/// Unlike the other replies, this constructor does not create List, so List stays null
			/// until assigned and Status stays false. Check List for null before enumerating it.
			/// </summary>
			public Get()
			{
			}
		}
	}
}
