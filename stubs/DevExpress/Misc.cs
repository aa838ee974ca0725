// Stand-in for the DevExpress WinForms suite, written for this project: DevExpress's suite is served
// by no package registry, so this assembly (stubs/DevExpress) gives src/SEO the DevExpress namespaces and
// type names it uses, as classes over plain WinForms controls, with only the members src/SEO calls.
// This file: data enums, skins and look-and-feel (inert), the Chinese localizers (inert), export options,
// and the namespaces that src/SEO only names in using directives.
using System;

namespace DevExpress.XtraTreeList.StyleFormatConditions { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.Container { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Card { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Layout { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraScheduler { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraScheduler.UI { internal class NamespacePlaceholder { } }

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skins are not drawn by the stand-in: the controls keep the system look.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public void SetSkinStyle(string skinName) { }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager { public static void EnableFormSkins() { } }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins { public static void Register() { } }
    public static class OfficeSkins { public static void Register() { } }
}

namespace DevExpress.Accessibility { public class AccLocalizer { public static AccLocalizer Active { get; set; } } }
namespace DevExpress.XtraBars.Localization { public class BarLocalizer { public static BarLocalizer Active { get; set; } } }
namespace DevExpress.XtraEditors.Controls { public class Localizer { public static Localizer Active { get; set; } } }
namespace DevExpress.XtraGrid.Localization { public class GridLocalizer { public static GridLocalizer Active { get; set; } } }
namespace DevExpress.XtraLayout.Localization { public class LayoutLocalizer { public static LayoutLocalizer Active { get; set; } } }
namespace DevExpress.XtraNavBar { public class NavBarLocalizer { public static NavBarLocalizer Active { get; set; } } }
namespace DevExpress.XtraPrinting.Localization { public class PreviewLocalizer { public static PreviewLocalizer Active { get; set; } } }
namespace DevExpress.XtraScheduler.Localization { public class SchedulerLocalizer { public static SchedulerLocalizer Active { get; set; } } }
namespace DevExpress.XtraTreeList.Localization { public class TreeListLocalizer { public static TreeListLocalizer Active { get; set; } } }

namespace DevExpress.LocalizationCHS
{
    // The stand-in's own captions are already Chinese, so the localizers carry nothing.
    public class DevExpressUtilsLocalizationCHS : Accessibility.AccLocalizer { }
    public class DevExpressXtraBarsLocalizationCHS : XtraBars.Localization.BarLocalizer { }
    public class DevExpressXtraEditorsLocalizationCHS : XtraEditors.Controls.Localizer { }
    public class DevExpressXtraGridLocalizationCHS : XtraGrid.Localization.GridLocalizer { }
    public class DevExpressXtraLayoutLocalizationCHS : XtraLayout.Localization.LayoutLocalizer { }
    public class DevExpressXtraNavBarLocalizationCHS : XtraNavBar.NavBarLocalizer { }
    public class DevExpressXtraPrintingLocalizationCHS : XtraPrinting.Localization.PreviewLocalizer { }
    public class DevExpressXtraSchedulerLocalizationCHS : XtraScheduler.Localization.SchedulerLocalizer { }
    public class DevExpressXtraTreeListLocalizationCHS : XtraTreeList.Localization.TreeListLocalizer { }
}

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }

    public class XlsExportOptions
    {
        public bool ExportHyperlinks { get; set; }
        public bool ShowGridLines { get; set; }
        /// <summary>Text writes every cell as its displayed text; Value keeps numbers as numbers.</summary>
        public TextExportMode TextExportMode { get; set; }
    }
}
