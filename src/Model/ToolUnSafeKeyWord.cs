/*
 * Records one flagged keyword with its id, type, rank and time added. Every property is a plain
 * get/set over its backing field, with no checks. Serializable like the other records.
 */
using System;

namespace Model
{
    [Serializable]
    public class ToolUnSafeKeyWord
    {
        Guid m_id;
        public Guid id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        string m_Keyword;
        public string Keyword
        {
            get { return m_Keyword; }
            set { m_Keyword = value; }
        }

        DateTime m_AddTime;
        public DateTime AddTime
        {
            get { return m_AddTime; }
            set { m_AddTime = value; }
        }

        string m_Type;
        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// Rank is held as text, so an ordinal sort compares characters: "10" comes before "9".
        /// </summary>
        string m_Rank;
        public string Rank
        {
            get { return m_Rank; }
            set { m_Rank= value; }
        }
    }
}
