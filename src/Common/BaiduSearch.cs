/*
 * Engine names the client passes when it builds a search address (BLL.Client.UrlHelper).
 */
namespace Common
{
    public static class BaiduSearch
    {
        public const string Baidu = "百度";
    }
}
