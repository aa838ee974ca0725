/*
 * Case search (案例查询) for system administrators: the keyword list in its case-query mode, which
 * searches all users' optimised keywords by a keyword.
 */
using System.Windows.Forms;

namespace SEO.UserControls
{
    public class UcCaseSearch : BaseClientControl
    {
        public UcCaseSearch()
        {
            this.Controls.Add(new UcKeywordsManage(Common.KeywordsType.案例查询) { Dock = DockStyle.Fill });
        }
    }
}
