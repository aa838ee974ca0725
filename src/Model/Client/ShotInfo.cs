/*
 * Holds one search-result snapshot of a page and one site check result. Newtonsoft.Json serializes
 * ShotInfo, but the JsonIgnore members (Id, ShotUrl, IsError, Keyword, ShowError, Refresh) never
 * appear in its JSON. RedirectUrl is derived from ShotUrl and Url rather than stored.
 */
using System;
using Newtonsoft.Json;

namespace Model.Client
{
    public class ShotInfo
    {
        [JsonIgnore]
        public int Id { get; set; }
        public string Url { get; set; }

        [JsonIgnore]
        public string ShotUrl { get; set; }
        public string Title { get; set; }

        public string Status { get; set; }

        public string CacheUrl { get; set; }
        public string WebTitle { get; set; }

        public string WebKeyword { get; set; }

        public string WebDescription { get; set; }

        public string CacheTitle { get; set; }

        public string CacheKeyword { get; set; }

        public string CacheDescription { get; set; }

        [JsonIgnore]
        public bool IsError { get; set; }
     
        public DateTime? ShotTime { get; set; }

        public int? Rank { get; set; }

        [JsonIgnore]
        public string Keyword { get; set; }
        public string RelateUrl { get; set; }
        public string ResultUrl { get; set; }

        /// <summary>
        /// Returns ShotUrl unless it is null or empty, otherwise Url; for example, ShotUrl "" and
        /// Url "a" gives "a". It has no setter, so it is written to JSON but never read back, and
        /// after a round trip ShotUrl is null, so it yields Url.
        /// </summary>
        public string RedirectUrl {
            get
            {
                if(string.IsNullOrEmpty(ShotUrl))
                {
                    return Url;
                }
                return ShotUrl;
            }
        }
        [JsonIgnore]
        public string ShowError { get; set; }
        [JsonIgnore]
        public string Refresh { get; set; }
    }
    public class SiteCheckInfo
    {
        public string Lable { get; set; }
        public string Report { get; set; }

        public bool Status { get; set; }
    }
}
