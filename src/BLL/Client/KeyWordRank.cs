/*
 * One keyword's rank for a page on an engine named by its code ("so" for 360 Search, else Baidu):
 * the rank, or -1 when it could not be read.
 */
using System;
using Common;
using Model.Client;

namespace BLL
{
    public class KeyWordRank
    {
        public int GetKeyWordRank(string keyword, string url, string engineCode)
        {
            try
            {
                KeywordRankInfo info = engineCode == "so"
                    ? new So().GetRankInfo(keyword, RequestPlus.GetRootUrl(url))
                    : new Client.Baidu().GetRankInfo(keyword, url, KeywordType.普通关键词, "", 0, true);
                return info == null ? -1 : info.Rank;
            }
            catch (Exception ex)
            {
                Logs.Error("关键词排名查询失败：" + keyword, ex);
                return -1;
            }
        }
    }
}
