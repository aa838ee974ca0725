/*
 * Wraps HTTP calls to remote APIs through Common.HttpClient. URL templates with two placeholders
 * are filled with an encoded form and the raw form of an argument, and the replies are
 * deserialized from JSON or XML. Request swallows failures and returns a freshly constructed T,
 * while both HttpApiRequest overloads and ClientSendBug log the error and rethrow it.
 * ClientSendBug encrypts the serialized payload and decrypts the reply, and the bug-report sender
 * depends on that round trip.
 */
namespace BLL
{
    using Common;
    using Newtonsoft.Json;
    using System;
    using System.Text.RegularExpressions;

    public class HttpApiManager
    {
        /// <summary>
        /// In each template, {0} receives the encoded argument and {1} the raw one, as
        /// HttpApiRequest fills them.
        /// </summary>
        public const string BaiduBr_Lailu = "http://www.xfenxi.com/api/BaiduBr_Lailu/{0}/{1}";
        public const string BaiduBr = "http://www.xfenxi.com/api/BaiduBr/{0}/{1}";
        public const string Ci = "http://www.xfenxi.com/api/Ci/{0}/{1}";
        public const string GooglePr = "http://www.xfenxi.com/api/GooglePr/{0}/{1}";
        public const string Word = "http://www.xfenxi.com/api/Word/{0}/{1}";
        public const string ZhiShu = "http://www.xfenxi.com/api/ZhiShu/{0}/{1}";
        public const string ZhiShuList = "http://www.xfenxi.com/api/ZhiShuList/{0}/{1}";
        public T Request<T>(string url) where T: new()
        {
            T local = new T();
            Common.HttpClient client = new Common.HttpClient(url);
            client.TimeOut = 0x2710;
            try
            {
                string s = client.GetString();
                // This handles double-encoded replies. If the top-level JSON value is a string,
                // its content is deserialized again, so a reply that is the quoted text of {"a":1}
                // first yields that text and is then parsed into T. Any other reply is parsed
                // directly.
                object obj2 = JsonConvert.DeserializeObject<object>(s);
                if (obj2 is string)
                {
                    local = JsonConvert.DeserializeObject<T>(obj2.ToString());
                }
                else
                {
                    local = JsonConvert.DeserializeObject<T>(s);
                }
            }
            catch (Exception exception)
            {
                // On failure the result stays the new T() created above, so an empty result looks
                // the same as a failed request.
                Logs.Error(client.HttpErrorMessage, exception);
            }
            return local;
        }

        /// <summary>
        /// Api调用
        /// </summary>
        /// <param name="serverUrl"></param>
        /// <param name="send"></param>
        /// <param name="sendAction"></param>
        public T ClientSendBug<T>(string serverUrl, object send, IOAction sendAction)
        {
            // The payload is serialized as compact JSON, encrypted and posted as "data", with the
            // action name taken from the enum value. The reply must decrypt to JSON for T.
            string s = JsonConvert.SerializeObject(send, Newtonsoft.Json.Formatting.None);
            HttpClient client = new HttpClient(serverUrl);
            client.PostingData.Add("action", EnumPlus.GetValue<IOAction>(sendAction));
            client.PostingData.Add("data", Common.Security.EncryptString(s));
            client.TimeOut = 30 * 1000;
            try
            {
                string sendResult = client.GetString();
                return JsonConvert.DeserializeObject<T>(Common.Security.DecryptString(sendResult));
            }
            catch (Exception ex)
            {
                // A failure in the request, the decryption or the parsing is logged and rethrown.
                // OprBugs.SendClient is the caller that catches it.
                Logs.Error(ex);
                throw ex;
            }
        }

        /// <summary>
        /// API请求
        /// </summary>
        /// <param name="apiUrl"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public string HttpApiRequest(string apiUrl, string args)
        {
            try
            {
                //替换API链接中-：，为%2F等
                string content = StringHelper.StringEncode(args);
                // The template's {0} receives the encoded args and {1} the raw args. A template
                // without placeholders ignores both.
                HttpClient httpClient = new HttpClient(string.Format(apiUrl, content, args));
				return httpClient.GetString();
            }
            catch (Exception ex)
            {
                Logs.Error("最新API调用错误", ex);
                throw ex;
            }
        }

        /// <summary>
        /// API请求
        /// </summary>
        /// <param name="apiUrl"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public T HttpApiRequest<T>(string apiUrl, string args, bool jsonType = true) where T: new()
        {
            T local = new T();
            try
            {
                // Callers may name a template by its constant, e.g. "BaiduBr" or "zhishu", or a path
                // on the API host, e.g. "api/ZhiShu/GetList", which takes the same two arguments.
                System.Reflection.FieldInfo template = GetType().GetField(apiUrl, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase);
                if (template != null) apiUrl = (string)template.GetValue(null);
                else if (!apiUrl.Contains("://")) apiUrl = "http://www.xfenxi.com/" + apiUrl + "/{0}/{1}";
                //替换API链接中-：，为%2F等
                string content = StringHelper.StringEncode(args);
                HttpClient client = new HttpClient(string.Format(apiUrl, content, args));
				if (jsonType)
					client.Accept = "application/json;odata=verbose";
                string json = client.GetString();
                if (jsonType)
                    local = JsonConvert.DeserializeObject<T>(json);
                else
                {
                    // In XML mode, this default namespace attribute is removed from the text
                    // before it is passed to Common.DbXml.DeserializeXml.
                    json = Regex.Replace(json, "xmlns=\"http://tempuri.org/\"", "");
                    local = Common.DbXml.DeserializeXml<T>(json);
                }
            }
            catch (Exception ex)
            {
                Logs.Error("最新API调用错误", ex);
                throw ex;
            }
            return local;
        }

    }
}
