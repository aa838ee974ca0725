/*
 * Name-and-ID pairs for picking a channel, a province with its cities, or a site class with its
 * subtypes; ProvinceInfo and SiteClassInfo reuse the ChannelName property for their own names.
 */
using System;
using System.Collections.Generic;
namespace Model.Client
{
    public  class ChannelInfo
    {
        /// <summary>
        /// 渠道ID
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// 渠道名称
        /// </summary>
        public string ChannelName { get; set; }

    }
    public class ProvinceInfo
    {
        /// <summary>
        /// 渠道ID
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// 渠道名称
        /// </summary>
        public string ChannelName { get; set; }
        /// <summary>
        /// Not created by any constructor, so it stays null until assigned; check for null before
        /// looping over it.
        /// </summary>
        public List<ChannelInfo> Cities { get; set; }

    }

    public class SiteClassInfo
    {
        /// <summary>
        /// 渠道ID
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// 渠道名称
        /// </summary>
        public string ChannelName { get; set; }
        /// <summary>
        /// Also starts null, like Cities.
        /// </summary>
        public List<ChannelInfo> SiteSmallType { get; set; }
    }
}
