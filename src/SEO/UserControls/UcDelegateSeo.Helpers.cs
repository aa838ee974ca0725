/*
 * Small helpers for a partial user control. Predicates over CheckKey, NoRankKeyWord and
 * KeywordRankInfo pick out checked, selected or rank-banded entries. Void helpers add site URLs to
 * keywordRankInterval, start keyword adds through OnKeywordsLoaded with tooltips, and step progress bars while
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
            keywordRankInterval.Properties.Items.Add(c.Url);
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
            keywordTab.SelectedTabPageIndex = 1;
        }
        private void RefreshDelegateBinding()
        {
            keywordRankInfoItemsBindingSource1.ResetBindings(false);
        }

        private void AddSiteUrlItem(UrlInfo c)
        {
            keywordRankInterval.Properties.Items.Add(c.Url);
        }

        private static bool IsNoRankSelected(NoRankKeyWord c)
        {
            return c.IsSelect;
        }

        private void OnNoRankKeywordsLoaded()
        {
            localResultBindingSource.ResetBindings(false);
            // The chained assignment enables both controls together; a five-second tooltip then
            // warns that the first rank crawl takes about three minutes.
            btnManualAdd.Enabled = btnCheckUrl.Enabled = true;
            ShowToolTip(btnManualAdd, "请等待爬取排名！第一次爬取数据需要耗时三分钟左右", 5000, "提示");
            gridLocalResultKeywordView.BestFitColumns();
        }
        private void StepNoRankProgress()
        {
            // Resetting bindings after every step redraws the grid each time the bar advances.
            progressBarLocal.PerformStep();
            localResultBindingSource.ResetBindings(false);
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
            ShowToolTip(keywordInterval, "准备添加关键词", 5000, "提示");
            OnKeywordsLoaded( KeywordType.普通关键词);
        }

        /// <summary>
        /// 关键词载入后的提示与后续操作
        /// </summary>
        private void OnKeywordsLoaded(KeywordType type) => ShowLoaded(type);

        private void AddKeywordsStartAgain()
        {
            ShowToolTip(keywordInterval, "准备添加关键词", 5000, "提示");
            OnKeywordsLoaded( KeywordType.普通关键词);
        }
        /// <summary>
        /// The ThenTip variants differ only in tooltip text, which is shown after OnKeywordsLoaded
        /// returns rather than before it.
        /// </summary>
        private void AddKeywordsThenTip()
        {
            OnKeywordsLoaded( KeywordType.普通关键词);
            ShowToolTip(keywordInterval, "添加《百度提示库》成功", 5000, "提示");
        }
        private void AddKeywordsThenTipAgain()
        {
            OnKeywordsLoaded( KeywordType.普通关键词);
            ShowToolTip(keywordInterval, "添加《相关搜索库》成功", 5000, "提示");
        }
        private void AddKeywordsThenStartTip()
        {
            OnKeywordsLoaded( KeywordType.普通关键词);
            ShowToolTip(keywordInterval, "准备添加关键词", 5000, "提示");
        }

        private void AddKeywordsThenRefresh()
        {
            OnKeywordsLoaded( KeywordType.普通关键词);
            keywordRankInfoItemsBindingSource.ResetBindings(false);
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
            gridColumn2.SortOrder = ColumnSortOrder.Ascending;
            gridColumn12.Visible = true;
        }

        private void StepRankProgress()
        {
            progressBarControl2.PerformStep();
            KeywordRankInfodemobindingSource.ResetBindings(false);
        }

        private static void ClearRelateUrl(KeywordRankInfo c)
        {
            // Writes a dash placeholder rather than null or empty.
            c.RelateUrl = "-";
        }
    }
}
