/*
 * Small helpers back the keyword-ranking control and serve as predicates and callbacks. The filter
 * predicates test a keyword model against the text box, the selected URL or its IsSelected flag.
 * The progress helpers size, step and reset progressBar. The score helpers subtract a cost from the
 * shared BaseConfig.UserInfo and then call EnumEdit. UpdateKeywordsTask carries one update run's
 * action, number, position and keyword list. RunUpdateTask and SetProgressMaximum work on the
 * current request of the action buttons (SubmitUpdateKeywordsReq), whose list must be set first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace SEO.UserControls
{
    

    public partial class UcKeywordsManage : BaseClientControl
    {
        private void AddSearchEngineItem(Model.SearchEngineInfo c)
        {
            // Only the engine's Text is added, so the items are plain strings rather than
            // SearchEngineInfo objects.
            comboFilter1.Properties.Items.Add(c.Text);
        }

        private void ReloadWithDefaultFilter()
        {
            RefreshInfos(default(RefreshInfoStrs));
        }

        private bool KeywordContainsFilterText(DataType.Get_Keywords.Model c)
        {
            // Contains is ordinal and case-sensitive, so an empty filter text matches every
            // keyword.
            return c.Keyword.Contains(textResult.Text);
        }
        private bool UrlMatchesSelected(DataType.Get_Keywords.Model c)
        {
            // This needs an item to be selected and compares the strings exactly.
            return c.FullUrl ==
                   comboFilter2.SelectedItem.ToString();
        }

        private static bool IsKeywordSelected(DataType.Get_Keywords.Model c)
        {
            return c.IsSelected;
        }
        private static bool IsKeywordSelected2(DataType.Get_Keywords.Model c)
        {
            return c.IsSelected;
        }
        private static bool IsKeywordSelected3(DataType.Get_Keywords.Model c)
        {
            return c.IsSelected;
        }
        private void RunUpdateTask()
        {
            SubmitUpdateKeywords(SubmitUpdateKeywordsReq);
        }
        private void DeductScoreAndRefresh()
        {
            // The cost from RefreshSelectedLabelTextAndDetailText is subtracted before the refresh call, so the refresh sees
            // the reduced balance.
            BaseConfig.UserInfo.Score = BaseConfig.UserInfo.Score - RefreshSelectedLabelTextAndDetailText();
            EnumEdit(_getUrl, _defaultUrl);
        }
        private void SetProgressMaximum()
        {
            // An empty keyword list gives a maximum of 0.
            progressBar.Maximum = SubmitUpdateKeywordsReq.List.Count;
        }
        private void ResetProgress()
        {
            progressBar.Maximum = 0;
            progressBar.Value = 0;
        }
        private static bool HasRank(DataType.Send_UpdateKeywords.Model c)
        {
            // Only positive ranks pass: KeyRank 3 passes, while 0 does not.
            return c.KeyRank > 0;
        }
        private void DeductScoreAndRefresh2()
        {
            BaseConfig.UserInfo.Score = BaseConfig.UserInfo.Score - RefreshSelectedLabelTextAndDetailText();
            EnumEdit(_getUrl, _defaultUrl);
        }
        private void StepProgress()
        {
            progressBar.PerformStep();
        }
        private static bool IsKeywordSelected4(DataType.Get_Keywords.Model c)
        {
            return c.IsSelected;
        }
        private void SortSitesList()
        {
            _ucGetWebSite.Sort();
        }
        private void ResetKeywordBindings1()
        {
            // Passing false signals that item values changed but the schema did not.
            bindingSource.ResetBindings(false);
        }
        private void ResetKeywordBindings2()
        {
            bindingSource.ResetBindings(false);
        }
        private void ResetKeywordBindings3()
        {
            bindingSource.ResetBindings(false);
        }
        private void ResetKeywordBindings4()
        {
            bindingSource.ResetBindings(false);
        }
        private void ResetKeywordBindings5()
        {
            bindingSource.ResetBindings(false);
        }
        private void RestoreLoadButton()
        {
            btnStart.Text = "modelList_Load_加载";
            btnStart.Enabled = true;
        }

        private class UpdateKeywordsTask
        {
            public Common.UpdateKeywordsAction Action;
            public int Number;
            internal int Position;
            public List<DataType.Get_Keywords.Model> Keywords;

            /// <summary>
            /// Keywords is allocated here, so callers can add to a new task without a null check.
            /// </summary>
            public UpdateKeywordsTask()
            {
                Keywords = new List<DataType.Get_Keywords.Model>();
            }
        }

    }
}
