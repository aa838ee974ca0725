/*
 * Fetches the user's message list. It takes the user name and password as plain strings instead of
 * a UserInfo, adds the version, GetMcInfo value and client type, and sends the request through the
 * encrypted HttpApiManager.Request under get_messageList, which rethrows any failure to the
 * caller.
 */
using System;
using Common;
using static DataType.Get_Message;
using Newtonsoft.Json;
using System.Reflection;

namespace SEO.Dal
{
    public class MessageInfo
    {
        public DataType.Get_Message.Get GetMessageList(string userName, string password)
        {
            DataType.Get_Message.Send send = new DataType.Get_Message.Send
            {
                UserName = userName,
                Password = password,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientNo = Common.GetInfo.GetMcInfo(),
                ClientType = Seting.ClientConfig.Instance.ClientType
            };
            DataType.Get_Message.Get back = new HttpApiManager().Request<DataType.Get_Message.Get>(send, Common.IOAction.get_messageList);
            return back;
        }
    }
}
