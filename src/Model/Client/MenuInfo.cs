/*
 * Holds the user's menu setup and skin choice: one MenuItemInfo for each fixed menu entry, each
 * with a show flag, a number and a name.
 */
namespace Model.Client
{
    public class MenuInfo
    {
        /// <summary>
        /// Each entry is null until assigned, because no constructor creates them.
        /// </summary>
        public MenuItemInfo Home { get; set; }

        public MenuItemInfo Tools { get; set; }

        public MenuItemInfo Sites { get; set; }

        public MenuItemInfo Keywords { get; set; }

        public MenuItemInfo Exit { get; set; }

        public MenuItemInfo Help { get; set; }
        /// <summary>
        /// 缴费菜单
        /// </summary>

        public MenuItemInfo Pay { get; set; }

        /// <summary>
        /// Plain int that defaults to 0; nothing here checks it against the number of skins.
        /// </summary>
        public int SkinIndex { get; set; }
    }

    public class MenuItemInfo
    {
        public bool IsShow { get; set; }

        public int No { get; set; }

        public string Name { get; set; }
    }
}
