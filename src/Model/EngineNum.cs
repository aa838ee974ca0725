/*
 * Counts queries made against each of six search engines, one nullable integer per engine. The
 * class is Serializable and has no id field, so an instance carries only the counts.
 */
using System;

namespace Model
{
    /// <summary>
    /// 引擎用量
    /// </summary>
    [Serializable]
    public class EngineNum
    {
        public EngineNum()
        { }

        #region Model
        /// <summary>
        /// Each count is int?, so null means no count is held, which is not the same as zero;
        /// nothing here adds to, limits or rejects negative values.
        /// </summary>
        private int? _baidukeynum;
        private int? _googlekeynum;
        private int? _sogoukeynum;
        private int? _sosokeynum;
        private int? _youdaokeynum;
        private int? _bingkeynum;
        /// <summary>
        /// 百度查询数
        /// </summary>
        public int? BaiduKeyNum
        {
            set { _baidukeynum = value; }
            get { return _baidukeynum; }
        }
        /// <summary>
        /// 谷歌查询数
        /// </summary>
        public int? GooglekeyNum
        {
            // GooglekeyNum spells "key" in lowercase, unlike the other five properties, so any
            // lookup of these counts by property name has to use this exact spelling.
            set { _googlekeynum = value; }
            get { return _googlekeynum; }
        }
        /// <summary>
        /// 搜狗查询数
        /// </summary>
        public int? SogouKeyNum
        {
            set { _sogoukeynum = value; }
            get { return _sogoukeynum; }
        }
        /// <summary>
        /// 搜搜查询数
        /// </summary>
        public int? SosoKeyNum
        {
            set { _sosokeynum = value; }
            get { return _sosokeynum; }
        }
        /// <summary>
        /// 有道查询数
        /// </summary>
        public int? YoudaoKeyNum
        {
            set { _youdaokeynum = value; }
            get { return _youdaokeynum; }
        }
        /// <summary>
        /// 必应查询数
        /// </summary>
        public int? BingKeyNum
        {
            set { _bingkeynum = value; }
            get { return _bingkeynum; }
        }
        #endregion Model

    }
}
