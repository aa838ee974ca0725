/*
 * The signed-in user as the vendor server describes them: account, level, role, points and
 * balance, and the reseller site the account belongs to.
 */
using System;

namespace Model.Client
{
    public class UserInfo
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public Common.UserLevel UserLevel { get; set; }
        public Common.UserRole Role { get; set; }
        /// <summary>
        /// 积分
        /// </summary>
        public int Score { get; set; }
        /// <summary>
        /// 余额
        /// </summary>
        public decimal Money { get; set; }
        public string SiteUrl { get; set; }
        public Guid SiteID { get; set; }
    }
}
