/*
 * One of the user's sites: address, name and kind, its category and region, its counts and prices,
 * and the pictures the site grid shows beside it (set by the client, never sent).
 */
using System;
using System.Drawing;
using Newtonsoft.Json;

namespace Model.Client
{
    public class UrlInfo
    {
        public string UrlID { get; set; }
        public string Url { get; set; }
        public string UrlName { get; set; }
        public string Title { get; set; }
        public Common.SiteType UrlType { get; set; }
        public bool IsBind { get; set; }
        public Guid BigType { get; set; }
        public Guid SmaillType { get; set; }
        public Guid SiteType { get; set; }
        public Guid Privince { get; set; }
        public Guid City { get; set; }
        public int BaiduCount { get; set; }
        public int HaosouCount { get; set; }
        public int SogouCount { get; set; }
        public int KeywordsCount { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
        [JsonIgnore]
        public Image BaiduRefresh { get; set; }
        [JsonIgnore]
        public Image GoogleRefresh { get; set; }
        [JsonIgnore]
        public Image SogouRefresh { get; set; }
        [JsonIgnore]
        public Image BindImg { get; set; }
    }
}
