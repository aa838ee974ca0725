/*
 * Builds error reports from exceptions and sends them to a bug server on a separate thread, so the
 * caller never waits on the network. The detailed Error overload fills an OprBugsInfo from the
 * exception and the extra arguments. The other overload reads the server address from the embedded
 * static configuration and starts the send, and a failed send is only logged.
 */
using System;
using Common;
using Model;
using Newtonsoft.Json;
using System.Reflection;

namespace BLL.Client
{
    public class OprBugs
    {

        private static void SendClient(string apiUrl, DataType.Send_Bug.Send send)
        {
            try
            {
                // The reply is typed as Send_IncludeUrl.Get but discarded. Exceptions are caught
                // here because this runs on its own thread, where no caller could catch them.
                new HttpApiManager().ClientSendBug<DataType.Send_IncludeUrl.Get>(apiUrl, send, IOAction.send_bug);
            }
            catch (Exception ex)
            {
                Common.Logs.Error("BUG消息发送失败！", ex);
            }
        }

        public static void Error(Exception Ex, Model.OprBugsInfo BugInfo)
        {
            string apiUrl = string.Empty;
            try
            {
                System.Xml.XmlDocument XD_StaticConfig = new System.Xml.XmlDocument();
                // The address is the "client" attribute of the xml/api element in the embedded
                // resource. If it cannot be read, the error is logged and no report is sent.
                XD_StaticConfig.LoadXml(Properties.Resources.StaticConfig);
                
                System.Xml.XmlNode XN_API = XD_StaticConfig.SelectSingleNode("xml/api");
                apiUrl = XN_API.Attributes["client"].Value;
            }
            catch (Exception ex)
            {
                Common.Logs.Error("EntClient配置文件读取错误！", ex);
                return;
            }

            var send= new DataType.Send_Bug.Send();
            send.BugInfo = BugInfo;
            System.Threading.ThreadStart td = delegate { SendClient(apiUrl, send); };
            System.Threading.Thread thread = new System.Threading.Thread(td);
            // The thread is started and never joined, so Error returns at once.
            thread.Start();
        }

        /// <summary>
        /// BUG 异常处理
        /// </summary>
        /// <param name="Title">异常描述</param>
        /// <param name="Ex">异常类型</param>
        /// <param name="bugProduct"></param>
        /// <param name="Reporter">报告人</param>
        /// <param name="Attr">附加运行参数</param>
        public static void Error(string Title, Exception Ex, BugProduct bugProduct, string Reporter = "", params string[] Attr)
        {
            // Thread aborts are never reported.
            if (Ex.GetType().FullName == "System.Threading.ThreadAbortException")
                return;


            Model.OprBugsInfo bugFeed = new Model.OprBugsInfo();
            bugFeed.Product = bugProduct.ToString();
            bugFeed.Title = Title;
            bugFeed.ExceptionType = Ex.GetType().FullName;
            bugFeed.Message = Ex.Message;
            bugFeed.BugInfo = "Version:" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\r\n" + Ex.StackTrace;
            bugFeed.Reporter = Reporter;
            if (Attr != null)
            {
                // Extra arguments map by position onto the properties Attr1, Attr2 and so on, so
                // the first one becomes Attr1.
                for (int i = 1; i <= Attr.Length; i++)
                {
                    PropertyInfo pty = bugFeed.GetType().GetProperty("Attr" + i);
                    pty.SetValue(bugFeed, Attr[i - 1], null);
                }
            }


            Error(Ex, bugFeed);
        }
    }
}
