/*
 * Describes one node of a channel tree: id, channel name, depth, parent id, an attached item of
 * any type and a node kind. Unlike the other records, it is not marked Serializable.
 */
using System;

namespace Model
{
    public class TreeNode
    {
        #region 属性

        Guid m_id;

        public Guid id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        string m_ChannelName;

        public string ChannelName
        {
            get { return m_ChannelName; }
            set { m_ChannelName = value; }
        }

        /// <summary>
        /// Nullable, so null means the depth was not set, which is distinct from depth 0.
        /// </summary>
        int? m_Depth;

        public int? Depth
        {
            get { return m_Depth; }
            set { m_Depth = value; }
        }

        /// <summary>
        /// The parent is linked by id only, so finding it means looking up that id among other
        /// nodes.
        /// </summary>
        Guid m_ParentId;

        public Guid ParentId
        {
            get { return m_ParentId; }
            set { m_ParentId = value; }
        }

        /// <summary>
        /// Typed as object, so callers must cast it back, and a wrong cast throws
        /// InvalidCastException at run time.
        /// </summary>
        object m_oModel;

        public object Model
        {
            get { return m_oModel; }
            set { m_oModel = value; }
        }

        private Common.TreeNodeType m_TreeNodeType;

        public Common.TreeNodeType NodeType
        {
            get { return m_TreeNodeType; }
            set { m_TreeNodeType = value; }
        }
        #endregion
    }
}
