/*
 * Base addresses of the lookup services the scrapers query.
 */
namespace Common
{
    public class Constant
    {
        public const string BASEURL_AIZHANIP = "http://dns.aizhan.com/";
        public const string BASEURL_AIZHANPAGERANK = "http://pr.aizhan.com/";
    }
}
