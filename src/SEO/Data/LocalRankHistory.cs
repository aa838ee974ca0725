/*
 * Keeps keyword rank history in a local SQLite file, rankhistory.db, located in the application
 * base directory. Both methods create the file from the table script in resources when it is
 * missing, so either one may be called first. AddRankHistory inserts a record only when
 * GetRankHistoryList finds none for the same KeyId, KeyType and day. Errors are logged rather than
 * thrown, and a failed read returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace SEO.Data
{
    /// <summary>
    /// 本地更新记录数据类
    /// </summary>
    public class LocalRankHistory
    {
        /// <summary>
        /// 获取更新历史列表
        /// </summary>
        /// <param name="sql">查询sql语句</param>
        /// <returns></returns>
        public List<LocalRankHistoryModel> GetRankHistoryList(string sql)
        {
            try
            {
                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\rankhistory.db"))
                {
                    SQLiteHelper.CreateTable("rankhistory.db", Properties.Resources.localTableSql);
                }
                // Maps every row returned by the caller's query onto a LocalRankHistoryModel; the
                // sql string runs exactly as given.
                return SQLiteHelper.DatabaseToModels<LocalRankHistoryModel>("rankhistory.db", sql);
            }
            catch (Exception ex)
            {
                Common.Logs.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 添加更新历史记录
        /// </summary>
        /// <param name="model"></param>
        public void AddRankHistory(LocalRankHistoryModel model)
        {
            try
            {
                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\rankhistory.db"))
                {
                    SQLiteHelper.CreateTable("rankhistory.db", Properties.Resources.localTableSql);
                }
                // Single quotes are doubled and a null KeyId or KeyType becomes an empty string.
                // The date is cut to yyyy-MM-dd, so two records with the same key and type on the
                // same calendar day match whatever their time of day.
                var sql = "select * from localrankhistory where KeyId = '" + (model.KeyId ?? "").Replace("'", "''") + "' and KeyType='" + (model.KeyType ?? "").Replace("'", "''") +
                    "'and KeyDate='" + model.KeyDate.ToString("yyyy-MM-dd") + "'";
                var lst = GetRankHistoryList(sql);
                if (lst.Count == 0)
                {
                    SQLiteHelper.ModelToDatabase("rankhistory.db", model, "localrankhistory");
                }
                
            }
            catch (Exception ex)
            {
                Common.Logs.Error(ex);
            }
        }
    }

    /// <summary>
    /// 本地历史记录数据模型
    /// </summary>
    public class LocalRankHistoryModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 域名ID
        /// </summary>
        public string KeyId { get; set; }

        /// <summary>
        /// 关键词类型
        /// </summary>
        public string KeyType { get; set; }

        /// <summary>
        /// 域名关键词排名
        /// </summary>
        public int KeyRank { get; set; }

        /// <summary>
        /// 捕获日期
        /// </summary>
        public DateTime KeyDate { get; set; }
    }
}
