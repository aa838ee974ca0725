/*
 * Carries every server call of the client, creating a new HttpClient for each one. The first
 * Request overload is the path all Dal classes use: the request object is serialized to JSON,
 * encrypted and posted with the action's value to the configured API address, and the reply is
 * decrypted and deserialized, while failures are logged and rethrown. The other three methods wrap
 * their outcome in a ResultData<T> and report failures in its Message instead of throwing; the GET
 * and POST variants also set IsError.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Model;
using Newtonsoft.Json;
using Common;
using System.Web;
using Model.Client;

namespace SEO.Dal
{
    public class HttpApiManager
    {
        /// <summary>
        /// These are public constants, so code in other assemblies compiles their values in and
        /// must be rebuilt to pick up a change.
        /// </summary>
        public const string Top3Get = "http://www.oblatix.cn/api/top3/";
        public const string Top3Post = "http://www.oblatix.cn/api/Top3Record/";

        /// <summary>
        /// 向服务端请求信息
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="send">发送给服务端的数据</param>
        /// <param name="sendAction">发送的方式</param>
        /// <returns></returns>
        public T Request<T>(object send, IOAction sendAction)
        {
            string sendJson = JsonConvert.SerializeObject(send);
            HttpClient client = new HttpClient(Config.ConfigHelper.ApiConfig);
            // The action value goes as its own form field as is; only the payload below passes
            // through Security.EncryptString.
            client.PostingData.Add(AspNetCookie.SEOClientAction, EnumPlus.GetValue(sendAction));
            client.PostingData.Add(AspNetCookie.SEOClientData, Security.EncryptString(sendJson));
            client.TimeOut = 50000;
            try
            {
                // The reply is expected in the same encrypted form; a decryption failure or a JSON
                // mismatch with T is caught below like a network error.
                String r = client.GetString();
                string backJson = Security.DecryptString(r);
                return JsonConvert.DeserializeObject<T>(backJson);
            }
            catch (Exception ex)
            {
                // Logs whatever HTTP error text the client gathered together with the exception;
                // the bare throw keeps the original stack trace for the caller.
                Common.Logs.Error(client.HttpErrorMessage,ex);

                throw;
            }
        }

        /// <summary>
        /// 新的请求方式 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="send"></param>
        /// <returns></returns>
        public ResultData<T> Request<T>(object send)
        {
            // Created before the try so the catch still has an object to append the error text to.
            ResultData<T> result = new ResultData<T>();
            string sendJson = JsonConvert.SerializeObject(send);
            try
            {
                HttpClient client = new HttpClient(Config.ConfigHelper.ApiConfig_New);
                // Unlike the first overload, the JSON is posted unencrypted to ApiConfig_New with
                // no action field, and the reply must already be a whole ResultData<T>.
                client.PostingData.Add(AspNetCookie.SEOClientData, sendJson);
                client.TimeOut = 50000;
                String r = client.GetString();
                result = JsonConvert.DeserializeObject<ResultData<T>>(r) ?? result;
                result.Message += client.HttpErrorMessage; //会出现自己输入的 message 没有显示出来，现在把自己的message 和网络拿到的message 一起显示
            }
            catch (Exception ex)
            {
                result.Message += ex.Message;
            }
            return result;
        }
        /// <summary>
        /// Get 方式的访问
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="url"></param>
        /// <param name="send"></param>
        /// <returns></returns>
        public ResultData<T> Request_Get<T>(string url, object send)
        {
            ResultData<T> result = new ResultData<T>();
            string sendJson = JsonConvert.SerializeObject(send);
            try
            {
                // A relative url ("Tops/List") is taken from the new API's host; send is
                // serialized above, yet no part of it is added to this request.
                HttpClient client = new HttpClient(new Uri(new Uri(Config.ConfigHelper.ApiConfig_New), url).ToString());
                // The body is deserialized straight into T and placed in Data, so the server's
                // reply here is not itself a ResultData<T>.
                client.Accept = "text/json";
                // A shorter timeout than the two API posts, which use 50000.
                client.TimeOut = 15000;
                String r = client.GetString();
               result.Data  = JsonConvert.DeserializeObject<T>(r);
                result.Message += client.HttpErrorMessage; //会出现自己输入的 message 没有显示出来，现在把自己的message 和网络拿到的message 一起显示
            }
            catch (Exception ex)
            {
                result.Message += ex.Message;
                result.IsError = true;
            }
            return result;
        }

        /// <summary>
        /// Post 方式
        /// 解决有些字段中有特殊符号会没发 提交给服务端，所有这里发送的时候使用实体发送
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="url"></param>
        /// <param name="send"></param>
        /// <returns></returns>
        public ResultData<T> Request_Post<T>(string url, object send) 
        {
            ResultData<T> result = new ResultData<T>();
            try
            {
                // A relative address ("Tops/List") is taken from the new API's host.
                HttpClient client = new HttpClient(new Uri(new Uri(Config.ConfigHelper.ApiConfig_New), url).ToString());
                // AsmClass.ConverDictionary turns send into string pairs, and each pair becomes a
                // separate form field instead of one JSON field.
                Dictionary<string, string> dict = AsmClass.ConverDictionary(send);
                foreach (var item in dict)
                {
                    client.PostingData.Add(item.Key, item.Value);
                }
                client.TimeOut = 15000;
                String r = client.GetString();
                // As with Request_Get, the reply is read as T and wrapped in Data here.
                result.Data = JsonConvert.DeserializeObject<T>(r);
                result.Message += client.HttpErrorMessage; //会出现自己输入的 message 没有显示出来，现在把自己的message 和网络拿到的message 一起显示
            }
            catch (Exception ex)
            {
                result.Message += ex.Message;
                // IsError is set only on this path; a reply that parses fine leaves it at its
                // default.
                result.IsError = true;
            }
            return result;
        }

    }
}
