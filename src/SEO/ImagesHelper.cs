namespace SEO
{
    /// <summary>
    /// 界面图标资源所在程序集的标记类型（SEO.UserControls.Images.Menus.*）
    /// </summary>
    public class ImagesHelper
    {
    }
}
