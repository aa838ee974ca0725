using System;
namespace Model
{
    /// <summary>
    ///域名表实体 
    /// </summary>	

    [Serializable]
    public class BzSeoSite
    {

        /// <summary>
        ///uniqueidentifier 
        /// </summary>


        public System.Guid id { get; set; }

        /// <summary>
        ///varchar50 
        /// </summary>	


        public string ActionType { get; set; }

        /// <summary>
        ///域名 
        /// </summary>


        public string Url { get; set; }

        /// <summary>
        ///网站权重 
        /// </summary>


        public string SiteRight { get; set; }

        /// <summary>
        ///文件权重 
        /// </summary>


        public string FtpRight { get; set; }

        /// <summary>
        ///关键词 
        /// </summary>


        public string Keywords { get; set; }

        /// <summary>
        ///信息 
        /// </summary>


        public string Info { get; set; }

        /// <summary>
        ///真实姓名 
        /// </summary>


        public string RealName { get; set; }

        /// <summary>
        ///联系方式 
        /// </summary>


        public string Contact { get; set; }

        /// <summary>
        ///QQ 
        /// </summary>


        public string QQ { get; set; }

        /// <summary>
        ///备注 
        /// </summary>


        public string Remarks { get; set; }

        /// <summary>
        ///是否收费 
        /// </summary>


        public bool IsCharge { get; set; }

        /// <summary>
        ///域名步骤 
        /// </summary>


        public int Step { get; set; }

        /// <summary>
        ///添加时间 
        /// </summary>


        public DateTime CreateTime{ get; set; }


    }
}
