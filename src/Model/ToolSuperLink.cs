/*
 * Holds one link address and its Guid id; marked Serializable so .NET serializers can store
 * instances.
 */
using System;

namespace Model
{
    [Serializable]
    public class ToolSuperLink
    {
        Guid m_id;
        public Guid id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        string m_Url;
        public string Url
        {
            get { return m_Url; }
            set { m_Url = value; }
        }
    }
}
