/*
 * Adds (Action 0) or deletes (Action 1, the entry DelID) the user's backlink-revisit URLs
 * (Dal.IncludeUrl); the list is read back with Get_LinkRevisit.
 */
using System;
using System.Collections.Generic;

namespace DataType
{
    public class Send_LinkRevisit
    {
        public class Send
        {
            public string UserName { get; set; }
            public string Password { get; set; }
            public string ClientNo { get; set; }
            public Common.ClientType ClientType { get; set; }
            public string SiteID { get; set; }
            public string Version { get; set; }
            public List<Model.IncludeUrlInfo> Urls { get; set; }
            /// <summary>
            /// 0 添加，1 删除
            /// </summary>
            public int Action { get; set; }
            public Guid DelID { get; set; }
            public Common.IncludeType IncludeType { get; set; }
        }

        public class Get
        {
            public Model.ResultInfo Result { get; set; }

            public Get()
            {
                Result = new Model.ResultInfo();
            }
        }
    }
}
