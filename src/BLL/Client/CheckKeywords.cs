/*
 * Plain data holder for one keyword under check: its ID, text, KeywordType class and an associated
 * page title.
 */
using System;
using Common;

namespace BLL.Client
{
    /// <summary>
    /// 临时实体类（待查验关键词外的关键词不做存储）
    /// </summary>
    public class CheckKeywords
    {
        #region 实体对象
        public Guid KeywordID { get; set; }
        public string Keyword { get; set; }
        public KeywordType KeywordClass { get; set; }
        #endregion

        public string PageTitle { get; set; }
    }
}
