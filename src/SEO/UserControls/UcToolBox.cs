/*
 * The toolbox panel of Main. The left side lists the toolbox groups of the login reply
 * (BaseConfig.ToolBoxGrops), one captioned group of tool buttons each; the right side holds one tab
 * per opened tool. A tool's Type is the class name of its screen in this namespace (UcSiteCheck,
 * UcSiteContrast, UcSiteSafe, UcWhois, UcQuickInclude, UcLinkSearch, UcBaiDuRecord,
 * UcKeywordsAnalysis). A button, or FocusTools(type) from the home panel's quick tools, creates that
 * screen on first use and brings its tab forward; an unknown type throws, which Main reports.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Model.Client;

namespace SEO.UserControls
{
    public class UcToolBox : BaseClientControl
    {
        private FlowLayoutPanel toolGroups;
        private XtraTabControl toolTabs;

        public UcToolBox()
        {
            toolTabs = new XtraTabControl { Name = "toolTabs", Dock = DockStyle.Fill };
            toolGroups = new FlowLayoutPanel { Name = "toolGroups", Dock = DockStyle.Left, Width = 150, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            foreach (ToolboxGroupInfo group in BaseConfig.ToolBoxGrops)
            {
                GroupControl box = new GroupControl { Text = group.GroupName, Width = 135, Height = 26 + 37 * group.Tools.Count };
                // Docked to the top, so the buttons are added last first to keep the group's order.
                foreach (ToolInfo tool in Enumerable.Reverse(group.Tools))
                {
                    SimpleButton btn = new SimpleButton { Name = tool.Type, Text = tool.Name, Image = tool.Image, Dock = DockStyle.Top, Height = 35 };
                    btn.Click += (s, e) => FocusTools(tool.Type);
                    box.Controls.Add(btn);
                }
                toolGroups.Controls.Add(box);
            }
            Controls.Add(toolTabs);
            Controls.Add(toolGroups);
            Name = "UcToolBox";
        }

        /// <summary>
        /// 显示指定类型的工具
        /// </summary>
        public void FocusTools(string type)
        {
            XtraTabPage page = toolTabs.TabPages.Cast<XtraTabPage>().FirstOrDefault(p => p.Name == type);
            if (page == null)
            {
                Control screen = (Control)Activator.CreateInstance(GetType().Assembly.GetType(GetType().Namespace + "." + type, true));
                ToolInfo tool = BaseConfig.ToolBoxGrops.SelectMany(g => g.Tools).Concat(BaseConfig.HomeTools).FirstOrDefault(t => t.Type == type);
                page = new XtraTabPage { Name = type, Text = tool != null ? tool.Name : type };
                page.Controls.Add(screen);
                toolTabs.TabPages.Add(page);
            }
            toolTabs.SelectedTabPage = page;
        }
    }
}
