// Stand-in for the DevExpress WinForms suite, written for this project: DevExpress.XtraTab over the
// WinForms TabControl and TabPage. A hidden page (PageVisible = false) leaves the TabPages and comes back
// at its place. Only the members src/SEO uses.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class TabPageCancelEventArgs : CancelEventArgs
    {
        internal TabPageCancelEventArgs(XtraTabPage page, int pageIndex, bool cancel) : base(cancel) { Page = page; PageIndex = pageIndex; }
        public XtraTabPage Page { get; }
        public int PageIndex { get; }
    }

    public delegate void TabPageCancelEventHandler(object sender, TabPageCancelEventArgs e);

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl Owner;

        /// <summary>False takes the page's tab away; true puts it back in its place.</summary>
        public bool PageVisible
        {
            get => pageVisible;
            set { if (pageVisible == value) return; pageVisible = value; Owner?.ShowPage(this); }
        }

        public DefaultBoolean ShowCloseButton { get; set; }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        /// <summary>Every page ever added, shown or hidden, in order.</summary>
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        XtraTabPage pendingSelection;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!(e.Control is XtraTabPage page)) return;
            if (!pages.Contains(page)) pages.Add(page);
            page.Owner = this;
            if (!page.PageVisible) ShowPage(page);
            else if (page == pendingSelection) SelectedTab = page;
        }

        internal void ShowPage(XtraTabPage page)
        {
            bool shown = TabPages.Contains(page);
            TabPage selected = SelectedTab;
            if (!page.PageVisible && shown) TabPages.Remove(page);
            else if (page.PageVisible && !shown) TabPages.Insert(pages.TakeWhile(p => p != page).Count(p => TabPages.Contains(p)), page);
            if (selected != null && selected != page && SelectedTab != selected) SelectedTab = selected;
        }

        /// <summary>The selected page; a page not yet added is selected when it is.</summary>
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { pendingSelection = value; if (value != null && TabPages.Contains(value)) SelectedTab = value; }
        }

        /// <summary>The selected page's place among all the pages, hidden ones included.</summary>
        public int SelectedTabPageIndex { get => pages.IndexOf(SelectedTabPage); set => SelectedTabPage = value >= 0 && value < pages.Count ? pages[value] : null; }

        public new event TabPageCancelEventHandler Selecting;

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            var args = new TabPageCancelEventArgs(e.TabPage as XtraTabPage, e.TabPageIndex, e.Cancel);
            Selecting?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
