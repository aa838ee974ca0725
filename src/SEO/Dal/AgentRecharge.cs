/*
 * Builds one agent credit top-up request from the sender and receiver user names, the pay unit and
 * the amount. It adds this assembly's version, the GetMcInfo value and the configured client type,
 * and posts the request encrypted through HttpApiManager.Request under send_AgentRecharge.
 */
using System;
using Common;
using static DataType.Send_AgentRecharge;
using Newtonsoft.Json;
using Model.Client;
using System.Reflection;
using System.Web;

namespace SEO.Dal
{
    public class AgentRecharge
    {
        /// <summary>
        /// No password or SiteID goes into this request, unlike the other Dal calls; only the two
        /// user names identify the parties.
        /// </summary>
        public DataType.Send_AgentRecharge.Get AgentRechargeMethod(string fromUserName,string toUserName, Common.PayUnitType payUnitType, int integral_Banlance)
        {
            Send send = new Send
            {
                FromUserName = fromUserName,
                ToUserName = toUserName, 
                PayUnitType = payUnitType, 
                Integral_Banlance = integral_Banlance,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientNo = Common.GetInfo.GetMcInfo(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
            };
            // Network, decryption or parse failures are logged inside Request and rethrown here
            // unchanged.
            Get back = new HttpApiManager().Request<DataType.Send_AgentRecharge.Get>(send, Common.IOAction.send_AgentRecharge);
            return back;
        }
    }
    
}
