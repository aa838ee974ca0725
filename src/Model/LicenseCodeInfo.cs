/*
 * Holds a licence holder's name, site address, validity window and product, with the product typed
 * as the LicenseProduct type from Common.
 */
namespace Model
{
    using Common;
    using System;

    public class LicenseCodeInfo
    {
        public string UserName { get; set; }

        public string Url { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// This is a typed value, unlike the nullable int Product on LicenseInfo.
        /// </summary>
        public LicenseProduct Product { get; set; }
    }
}
