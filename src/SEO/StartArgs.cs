namespace SEO
{
    /// <summary>
    /// 启动参数：startup 为开机启动，自动登录
    /// </summary>
    public enum StartArgs { startup }
}
