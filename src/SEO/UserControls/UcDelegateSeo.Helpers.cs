/*
 * Small helpers for a partial user control. Predicates over CheckKey, NoRankKeyWord and
 * KeywordRankInfo pick out checked, selected or rank-banded entries. Void helpers add site URLs to
 * zHPoXKNXSd, start keyword adds through F3wash1U50 with tooltips, and step progress bars while
 * resetting grid bindings.
 */
using System.Windows.Forms;
using Common;
using DevExpress.Data;
using Model.Client;

namespace SEO.UserControls
{
    public partial class UcDelegateSeo : BaseClientControl
    {
        /// <summary>
        /// 添加站点
        /// </summary>
        /// <param name="c"></param>
        private void AddSiteUrl(UrlInfo c)
        {
            zHPoXKNXSd.Properties.Items.Add(c.Url);
        }

        private static bool IsChecked(CheckKey c)
        {
            return c.Check;
        }
        private static bool IsCheck3(CheckKey c)
        {
            return c.Check3;
        }
        private static bool IsWebChecked(CheckKey c)
        {
            return c.WebCheck;
        }

        private void ShowRankPage()
        {
            // Passes null sender and args, so GladLoadKeyWord must accept nulls before the view
            // switches to tab index 1.
            GladLoadKeyWord(null, null);
            pCfouQr7L6.SelectedTabPageIndex = 1;
        }
        private void RefreshDelegateBinding()
        {
            iyw4suDQFN.ResetBindings(false);
        }

        private void AddSiteUrlItem(UrlInfo c)
        {
            zHPoXKNXSd.Properties.Items.Add(c.Url);
        }

        private static bool IsNoRankSelected(NoRankKeyWord c)
        {
            return c.IsSelect;
        }

        private void OnNoRankKeywordsLoaded()
        {
            DemoEPMQMC.ResetBindings(false);
            // The chained assignment enables both controls together; a five-second tooltip then
            // warns that the first rank crawl takes about three minutes.
            GlaobtU8nV.Enabled = oLdoRoKnJY.Enabled = true;
            ShowToolTip(GlaobtU8nV, "请等待爬取排名！第一次爬取数据需要耗时三分钟左右", 5000, "提示");
            IwIoQLl3kp.BestFitColumns();
        }
        private void StepNoRankProgress()
        {
            // Resetting bindings after every step redraws the grid each time the bar advances.
            fuWoIUHTMj.PerformStep();
            DemoEPMQMC.ResetBindings(false);
        }
        private static bool IsNoRankKeywordSelected(NoRankKeyWord c)
        {
            return c.IsSelect;
        }

        /// <summary>
        /// 添加普通关键词
        /// </summary>
        private void AddKeywordsStart()
        {
            ShowToolTip(UsO4RHVl7X, "准备添加关键词", 5000, "提示");
            F3wash1U50( KeywordType.普通关键词);
        }

        /// <summary>
        /// 关键词载入后的提示与后续操作
        /// </summary>
        private void F3wash1U50(KeywordType type) => ShowLoaded(type);

        private void AddKeywordsStartAgain()
        {
            ShowToolTip(UsO4RHVl7X, "准备添加关键词", 5000, "提示");
            F3wash1U50( KeywordType.普通关键词);
        }
        /// <summary>
        /// The ThenTip variants differ only in tooltip text, which is shown after F3wash1U50
        /// returns rather than before it.
        /// </summary>
        private void AddKeywordsThenTip()
        {
            F3wash1U50( KeywordType.普通关键词);
            ShowToolTip(UsO4RHVl7X, "添加《百度提示库》成功", 5000, "提示");
        }
        private void AddKeywordsThenTipAgain()
        {
            F3wash1U50( KeywordType.普通关键词);
            ShowToolTip(UsO4RHVl7X, "添加《相关搜索库》成功", 5000, "提示");
        }
        private void AddKeywordsThenStartTip()
        {
            F3wash1U50( KeywordType.普通关键词);
            ShowToolTip(UsO4RHVl7X, "准备添加关键词", 5000, "提示");
        }

        private void AddKeywordsThenRefresh()
        {
            F3wash1U50( KeywordType.普通关键词);
            eeb4lNglXQ.ResetBindings(false);
        }

        private static bool IsUnranked(KeywordRankInfo c)
        {
            return c.Rank == 0;
        }

        private static bool IsTop3(KeywordRankInfo c)
        {
            // Rank 0 means unranked, so the lower bound excludes it: rank 3 passes, while 0 and 4
            // fail.
            return c.Rank <= 3 && c.Rank > 0;
        }
        private static bool IsTop10(KeywordRankInfo c)
        {
            // This band overlaps IsTop3, so rank 2 matches both filters.
            return c.Rank <= 10 && c.Rank > 0;
        }
        private static bool IsBeyondTop10(KeywordRankInfo c)
        {
            // For positive ranks this band is disjoint from IsTop10, but a negative rank matches
            // none of the four bands.
            return c.Rank > 10;
        }

        private void SortRankColumn()
        {
            FXqyNFVEV9.SortOrder = ColumnSortOrder.Ascending;
            tpEyMsjE2l.Visible = true;
        }

        private void StepRankProgress()
        {
            Jnjy6Xw2nZ.PerformStep();
            pHLyS0uQHt.ResetBindings(false);
        }

        private static void ClearRelateUrl(KeywordRankInfo c)
        {
            // Writes a dash placeholder rather than null or empty.
            c.RelateUrl = "-";
        }
    }
}
