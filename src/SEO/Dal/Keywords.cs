/*
 * Sends keyword ranking tasks and queries to the server. Each method builds one request with the
 * user's current credentials, this assembly's version, the GetMcInfo value and the configured
 * client type, then posts it encrypted through HttpApiManager.Request under a fixed IOAction and
 * returns the decrypted reply. Site addresses go through RequestPlus.GetRootUrl first, so the
 * server receives only the root form of what the user entered. Enum choices such as the query type
 * and the status action travel as integers, so their numbering is part of what the server reads.
 */
using System;
using System.Collections.Generic;
using Common;
using static DataType.Send_Keywords;
using Newtonsoft.Json;
using static DataType.Get_Keywords;
using static DataType.Send_UpdateKeywords;
using Model.Client;
using System.Reflection;
using static DataType.Send_KeywordUpdateRank;
using System.Web;

namespace SEO.Dal
{
    public class Keywords
    {
        /// <summary>
        /// 批量添加关键词
        /// 很多方法的 参数爱have Model.Client.UserInfo 是因为用户的名称密码可能改变，所以有最新的用户的相关信息传过来
        /// </summary>
        /// <param name="userInfo"></param>
        /// <param name="list"></param>
        /// <param name="days"></param>
        /// <param name="url"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        public DataType.Send_Keywords.Get AddTaskKeyWord(UserInfo userInfo, List<DataType.Send_Keywords.Model> list, int days, string url,string searchEngine, int rate)
        {
            DataType.Send_Keywords.Send send = new DataType.Send_Keywords.Send
            {
                ClientNo=Common.GetInfo.GetMcInfo(),
                UserName = userInfo.Username,
                Password=userInfo.Password,
                Days = days,
                Rate = rate,
                Url =RequestPlus.GetRootUrl(url),
                Version=Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType
            };
            // When the trimmed URL fails IsUrl, PageTitle stays unset and the request is still
            // sent.
            if (RequestPlus.IsUrl(send.Url))
            {
                string newUrl = "http://" + send.Url;
                // GetTitle runs before the server request, so any delay in fetching the page adds
                // to this call's time.
                send.PageTitle = BLL.Client.UrlHelper.GetTitle(newUrl);
            }
            
            send.ModelList = list;
            // SearchEngine is sent as given, and the same value has to be used later with
            // GetKeywords to read these tasks back.
            send.SearchEngine = searchEngine;
            DataType.Send_Keywords.Get back = new HttpApiManager().Request<DataType.Send_Keywords.Get>(send, Common.IOAction.send_keywords);
            return back;
        }

        /// <summary>
        /// 添加网站排名发送添加
        /// 很多方法的 参数爱have Model.Client.UserInfo 是因为用户的名称密码可能改变，所以有最新的用户的相关信息传过来
        /// </summary>
        /// <param name="userInfo"></param>
        /// <param name="list"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public DataType.Send_Keywords.Get UpdateKeywordsRank(UserInfo userInfo, List<DataType.Send_Keywords.Model> list, string url,string searchEngine)
        {
            DataType.Send_Keywords.Send send = new DataType.Send_Keywords.Send
                {
                    ClientNo = Common.GetInfo.GetMcInfo(),
                    UserName = userInfo.Username,
                    Password = userInfo.Password,
                    Url = RequestPlus.GetRootUrl(url),
                    PageTitle = null,
                    ModelList = list,
                    IsUrlTask = true,
                    SearchEngine = searchEngine,
                    Version=Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType
                };

            DataType.Send_Keywords.Get back = new HttpApiManager().Request<DataType.Send_Keywords.Get>(send, Common.IOAction.send_keywords);
            return back;
        }

        /// <summary>
        /// 查询关键词排名
        /// 很多方法的 参数爱have Model.Client.UserInfo 是因为用户的名称密码可能改变，所以有最新的用户的相关信息传过来
        /// </summary>
        /// <param name="userInfo"></param>
        /// <param name="keyModel"></param>
        /// <returns></returns>
        public DataType.Send_KeywordUpdateRank.Get KeyWord_Rank_Update(UserInfo userInfo, DataType.Send_KeywordUpdateRank.Model keyModel)
        {
            DataType.Send_KeywordUpdateRank.Send send = new DataType.Send_KeywordUpdateRank.Send
                {
                    ClientNo = Common.GetInfo.GetMcInfo(),
                    UserName = userInfo.Username,
                    Password = userInfo.Password,
                    Keyword = keyModel,
                    Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType
                };

            DataType.Send_KeywordUpdateRank.Get back = new HttpApiManager().Request<DataType.Send_KeywordUpdateRank.Get>(send, Common.IOAction.send_keywords_rank_update);
            return back;
        }

        /// <summary>
        /// 按网址取关键词信息列表
        /// 很多方法的 参数爱have Model.Client.UserInfo 是因为用户的名称密码可能改变，所以有最新的用户的相关信息传过来
        /// </summary>
        /// <param name="url"></param>
        /// <param name="userinfo"></param>
        /// <returns></returns>
        public DataType.Get_Keywords.Get GetKeywords(string url,string searchEngine, UserInfo userinfo, GetKeywordsType actionType, KeywordsType keywordsType)
        {
            DataType.Get_Keywords.Send send = new DataType.Get_Keywords.Send
                {
                    ClientNo = Common.GetInfo.GetMcInfo(),
                    Url = RequestPlus.GetRootUrl(url),
                    SearchEngine = searchEngine,
                    Version=Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                    ClientType = Seting.ClientConfig.Instance.ClientType,
                    Password = userinfo.Password,
                    UserName = userinfo.Username,
                    ActionType = (int)actionType,
                    KeywordsType = keywordsType
                };
            DataType.Get_Keywords.Get back = new HttpApiManager().Request<DataType.Get_Keywords.Get>(send, Common.IOAction.get_keywords);
            return back;
        }
        /// <summary>
        /// 很多方法的 参数爱have Model.Client.UserInfo 是因为用户的名称密码可能改变，所以有最新的用户的相关信息传过来
        /// </summary>
        /// <param name="url"></param>
        /// <param name="searchEngine"></param>
        /// <param name="userinfo"></param>
        /// <param name="actionType"></param>
        /// <param name="keywordsType"></param>
        /// <param name="caseKeyword"></param>
        /// <returns></returns>
        public DataType.Get_Keywords.Get GetKeywords(string url, string searchEngine, UserInfo userinfo, GetKeywordsType actionType, KeywordsType keywordsType,string caseKeyword)
        {
            DataType.Get_Keywords.Send send = new DataType.Get_Keywords.Send
            {
                ClientNo = Common.GetInfo.GetMcInfo(),
                Url = RequestPlus.GetRootUrl(url),
                SearchEngine = searchEngine,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                Password = userinfo.Password,
                UserName = userinfo.Username,
                ActionType = (int)actionType,
                KeywordsType = keywordsType,
                CaseKeyword=caseKeyword
            };
            DataType.Get_Keywords.Get back = new HttpApiManager().Request<DataType.Get_Keywords.Get>(send, Common.IOAction.get_keywords);
            return back;
        }

        /// <summary>
        /// 批量添加任务，连续排名，
        /// 很多方法的 参数爱have Model.Client.UserInfo 是因为用户的名称密码可能改变，所以有最新的用户的相关信息传过来
        /// </summary>
        /// <param name="userInfo"></param>
        /// <param name="list"></param>
        /// <param name="action"></param>
        /// <param name="days"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        public DataType.Send_UpdateKeywords.Get UpdateKeywordsStatus(UserInfo userInfo, List<DataType.Send_UpdateKeywords.Model> list, UpdateKeywordsAction action, int days, int rate)
        {
            DataType.Send_UpdateKeywords.Send send = new DataType.Send_UpdateKeywords.Send
            {
                ClientNo = Common.GetInfo.GetMcInfo(),
                UserName = userInfo.Username,
                Password = userInfo.Password,
                Days = days,
                Rate = rate,
                Action = (int)action,
                Version=Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                ModelList = list
            };
            DataType.Send_UpdateKeywords.Get back = new HttpApiManager().Request<DataType.Send_UpdateKeywords.Get>(send, Common.IOAction.send_updatekeywords);
            return back;
        }
    }
}
