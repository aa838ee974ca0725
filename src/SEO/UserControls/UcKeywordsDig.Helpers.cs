/*
 * Holds the nested helper types and small handlers behind a keyword-digging control. Each sealed
 * helper carries the fields that one parameterless method needs, then either passes them to a
 * member of the control or applies them to its editors and grid. Progress helpers size an editor
 * from a list count and reset it to 0. Binding helpers swap the grid data source, its main view, a
 * caption and the count in counter1. Every helper field must be set before its method runs, or
 * the method throws NullReferenceException.
 */
using Common;
using static DataType.Send_Keywords;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using HtmlAgilityPack;
using Model;
using Model.Client;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SEO.UserControls
{
	public partial class UcKeywordsDig : BaseClientControl
	{
		/// <summary>
		/// Holds one dig source: name and keys through get/set methods, Url through a property, and
		/// a KeywordType. No value is checked, so name, url and keys stay null until set.
		/// </summary>
		private class DigSiteInfo
		{
			private string name;
			private string url;
			private List<string> keys;
			private KeywordType keywordType;

			public string GetName()
			{
				return name;
			}

			public void SetName(string value)
			{
				name = value;
			}

			public string Url
			{
				get
				{
					return url;
				}
				set
				{
					url = value;
				}
			}

			public List<string> GetKeys()
			{
				return keys;
			}

			public void SetKeys(List<string> value)
			{
				keys = value;
			}

			public KeywordType GetKeywordType()
			{
				return keywordType;
			}

			public void SetKeywordType(KeywordType value)
			{
				keywordType = value;
			}

			// The names the other pieces give these members.
			public string GetSearchEngine() => GetName();
			public void SetSearchEngine(string value) => SetName(value);
			public string GetEnginType() => GetName();
			public void SetEnginType(string value) => SetName(value);
			public List<string> GetKeylist() => GetKeys();
			public void SetKeylist(List<string> value) => SetKeys(value);
			public KeywordType GetKeyType() => GetKeywordType();
			public void SetKeyType(KeywordType value) => SetKeywordType(value);
		}

		private sealed class AizhanProgressInit
		{
			public List<string> aizhanPagelist;

			public UcKeywordsDig control;

			public void Init()
			{
				control.firstProgressBar.Properties.Maximum = aizhanPagelist.Count;
				control.firstProgressBar.EditValue = 0;
				control.firstProgressBar.Properties.Step = 1;
				// The editor steps once straight after the reset, so right after Init it shows 1
				// of aizhanPagelist.Count, for example 1 of 12, not 0.
				control.firstProgressBar.PerformStep();
			}
		}

		/// <summary>
		/// Mirrors AizhanProgressInit for secondProgressBar, sized by chinazPagelist.
		/// </summary>
		private sealed class ChinazProgressInit
		{
			public List<string> chinazPagelist;

			public UcKeywordsDig control;

			public void Init()
			{
				control.secondProgressBar.Properties.Maximum = chinazPagelist.Count;
				control.secondProgressBar.EditValue = 0;
				control.secondProgressBar.Properties.Step = 1;
				control.secondProgressBar.PerformStep();
			}
		}

		/// <summary>
		/// Lets a parameterless Run hand tpFromWeb to DigKey.
		/// </summary>
		private sealed class FromWebTask
		{
			public ThreadProgress tpFromWeb;

			public UcKeywordsDig control;

			public void Run()
			{
				control.DigKey(tpFromWeb);
			}
		}

		/// <summary>
		/// Resets statusProgressBar3 or statusProgressBar4 to a range of tmpkeylist.Count with value 0. Unlike the
		/// page helpers, it sets no Step and does not step.
		/// </summary>
		private sealed class KeyListProgress
		{
			public List<string> tmpkeylist;

			public UcKeywordsDig control;

			public void ResetFirstProgress()
			{
				control.statusProgressBar3.Properties.Maximum = tmpkeylist.Count;
				control.statusProgressBar3.EditValue = 0;
			}

			public void ResetSecondProgress()
			{
				control.statusProgressBar4.Properties.Maximum = tmpkeylist.Count;
				control.statusProgressBar4.EditValue = 0;
			}
		}

		/// <summary>
		/// Writes one shared position, tmp, into one of four editors, reaching the control through
		/// parent, so parent and parent.control must both be set. SetProgressC and SetProgressD
		/// write the same editors that KeyListProgress resets.
		/// </summary>
		private sealed class KeyListProgressStep
		{
			public KeyListProgress parent;

			public int tmp;

			public void SetProgressA()
			{
				parent.control.statusProgressBar2.EditValue = tmp;
			}

			public void SetProgressB()
			{
				parent.control.statusProgressBar1.EditValue = tmp;
			}

			public void SetProgressC()
			{
				parent.control.statusProgressBar3.EditValue = tmp;
			}

			public void SetProgressD()
			{
				parent.control.statusProgressBar4.EditValue = tmp;
			}
		}

		/// <summary>
		/// Lets a parameterless Run hand tpFromKeyword to SeekKeywordStart.
		/// </summary>
		private sealed class FromKeywordTask
		{
			public ThreadProgress tpFromKeyword;

			public UcKeywordsDig control;

			public void Run()
			{
				control.SeekKeywordStart(tpFromKeyword);
			}
		}

		private sealed class KeywordsLoadedUpdate
		{
			public List<DataType.Send_Keywords.Model> keywordsList;

			public UcKeywordsDig control;

			public void Apply()
			{
				// Calls SetButtonStatus(false) first. Then it fills the captions from Engine():
				// resultsSiteValueLabel takes the site Url and textOnlyLabel its name, the texts that
				// KeywordsManagerLoad later reads.
				control.SetButtonStatus(false);
				control.resultsProgressBar.EditValue = 0;
				control.resultsSiteValueLabel.Text = control.Engine().Url;
				control.resultsPanel.Visible = true;
				control.textOnlyLabel.Text = control.Engine().GetName();
				control.statusLabel.Text = "正在加入首页和核心词...";
				// Clearing DataSource first makes the grid drop its old binding before taking
				// keywordsList, even when the same list instance is assigned again.
				control.resultsBindingSource.DataSource = null;
				control.resultsBindingSource.DataSource = keywordsList;
				control.resultsBindingSource.ResetBindings(false);
			}
		}

		/// <summary>
		/// Lets a parameterless Run hand tpGetRanksUpdate to AddKeywords.
		/// </summary>
		private sealed class RanksUpdateTask
		{
			public ThreadProgress tpGetRanksUpdate;

			public UcKeywordsDig control;

			public void Run()
			{
				control.AddKeywords(tpGetRanksUpdate);
			}
		}

		private sealed class DigButtonsState
		{
			public UcKeywordsDig control;

			public bool status;

			/// <summary>
			/// Captions are reset on every call whatever status is. Six controls then take status
			/// as their Enabled state, while depthLabel gets only its caption.
			/// </summary>
			public void Apply()
			{
				control.limitTextEdit.Text = "开始挖词";
				control.depthCombo.Text = "开始挖词";
				control.depthLabel.Text = "停止挖词";
				control.limitTextEdit.Enabled = status;
				control.depthCombo.Enabled = status;
				control.okButton.Enabled = status;
				control.cancelButton.Enabled = status;
				control.resultsActionButton2.Enabled = status;
				control.resultsActionButton1.Enabled = status;
			}
		}

		/// <summary>
		/// Needs tabSwitch and its control set, because the site name and caption texts are read
		/// through them.
		/// </summary>
		private sealed class KeywordsManagerLoad
		{
			public KeywordsTabSwitch tabSwitch;

			public UcKeywordsManage keywordsManager;

			public void LoadSelected()
			{
				keywordsManager.SelectedLoadingKeywords(tabSwitch.control.textOnlyLabel.Text, tabSwitch.control.resultsSiteValueLabel.Text);
			}
		}

		/// <summary>
		/// SelectFirstTab switches uckeywords to tab 0; control is the field KeywordsManagerLoad
		/// reads its texts from.
		/// </summary>
		private sealed class KeywordsTabSwitch
		{
			public UcKeywords uckeywords;

			public UcKeywordsDig control;

			public void SelectFirstTab()
			{
				uckeywords.SelectTabIndex(0);
			}
		}

		/// <summary>
		/// Run passes key, url and tpDigFormBaidu to DigSearchedKeywords in that order.
		/// </summary>
		private sealed class BaiduDigTask
		{
			public string key;

			public string url;

			public ThreadProgress tpDigFormBaidu;

			public UcKeywordsDig control;

			public void Run()
			{
				control.DigSearchedKeywords(key, url, tpDigFormBaidu);
			}
		}

		/// <summary>
		/// Run passes list and addCacheImport to QueryRank.
		/// </summary>
		private sealed class CacheImportTask
		{
			public List<KeysView> list;

			public ThreadProgress addCacheImport;

			public UcKeywordsDig control;

			public void Run()
			{
				control.QueryRank(list, addCacheImport);
			}
		}

		private sealed class LocalKeysBinding
		{
			public List<DataType.Send_Keywords.Model> keywordsList;

			public UcKeywordsDig control;

			public List<KeysView> keylist;

			/// <summary>
			/// Binds keywordsList but counts keylist, so counter1 holds keylist.Count, which need
			/// not equal the number of grid rows. The caption becomes a fixed local-library text.
			/// </summary>
			public void Apply()
			{
				control.resultsBindingSource.DataSource = keywordsList;
				control.resultsGrid.MainView = control.detailGridView;
				control.resultsSiteValueLabel.Text = "本地词库";
				control.counter1 = keylist.Count;
			}
		}

		private sealed class ImportedKeysBinding
		{
			public List<KeysView> list;

			public List<DataType.Send_Keywords.Model> keywordsList;

			public UcKeywordsDig control;

			public string url;

			/// <summary>
			/// Works like LocalKeysBinding, except the caption becomes url and the count comes from
			/// list.
			/// </summary>
			public void Apply()
			{
				control.resultsBindingSource.DataSource = keywordsList;
				control.resultsGrid.MainView = control.detailGridView;
				control.resultsSiteValueLabel.Text = url;
				control.counter1 = list.Count;
			}
		}

		/// <summary>
		/// Run passes list to CheckBaiduIndex.
		/// </summary>
		private sealed class KeywordsAddTask
		{
			public List<DataType.Send_Keywords.Model> list;

			public UcKeywordsDig control;

			public void Run()
			{
				control.CheckBaiduIndex(list);
			}
		}

		private sealed class CacheAddTask
		{
			public string[] keys;

			public string inputUrl;

			public string url;

			public ThreadProgress addCache;

			public UcKeywordsDig control;

			public void Run()
			{
				// url is passed before inputUrl, the reverse of the field order.
				control.QueryRank(keys, url, inputUrl, addCache);
			}
		}

		/// <summary>
		/// Here counter1 takes keys.Count.
		/// </summary>
		private sealed class InputKeysBinding
		{
			public List<string> keys;

			public List<DataType.Send_Keywords.Model> keywordsList;

			public UcKeywordsDig control;

			public string url;

			public void Apply()
			{
				control.resultsBindingSource.DataSource = keywordsList;
				control.resultsGrid.MainView = control.detailGridView;
				control.resultsSiteValueLabel.Text = url;
				control.counter1 = keys.Count;
			}
		}

		/// <summary>
		/// Adds the same Url to three combo lists with no duplicate check, so calling it twice
		/// lists the Url twice in each.
		/// </summary>
		private void AddUrlToCombos(UrlInfo info)
		{
			textSiteCombo.Properties.Items.Add(info.Url);
			memoSiteCombo.Properties.Items.Add(info.Url);
			listSiteCombo.Properties.Items.Add(info.Url);
		}

		/// <summary>
		/// Compares with ==, which for strings is ordinal and case-sensitive, against the root URL
		/// taken from the current memoSiteCombo text.
		/// </summary>
		private bool IsSelectedRootUrl(UrlInfo info)
		{
			return info.Url == RequestPlus.GetRootUrl(memoSiteCombo.Text);
		}

		/// <summary>
		/// Advances by the Step of 1 set in AizhanProgressInit.
		/// </summary>
		private void StepAizhanProgress()
		{
			firstProgressBar.PerformStep();
		}

		private void StepChinazProgress()
		{
			secondProgressBar.PerformStep();
		}

		private void RefreshList()
		{
			resultsBindingSource.ResetBindings(false);
		}

		/// <summary>
		/// Rebinds the grid before calling SetProgress, so that call sees the current list values.
		/// </summary>
		private void RefreshListAndSummary()
		{
			resultsBindingSource.ResetBindings(false);
			SetProgress();
		}

		/// <summary>
		/// Sorts metricColumn and secondMetricColumn descending, then calls SetButtonStatus(true), the reverse of
		/// the false call in KeywordsLoadedUpdate. Column widths are fitted last, after sorting.
		/// </summary>
		private void ShowIndexQueryResult()
		{
			ShowToolTip(resultsProgressBar, "收录的目标网站需要进入搜索引擎的收录数据库之中，收录数据越多，表示网站越受搜索引擎的信任。", 5000, "提示");
			metricColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
			secondMetricColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
			SetButtonStatus(true);
			resultsGridView.BestFitColumns();
		}

		/// <summary>
		/// Static predicate over a model; a null model throws.
		/// </summary>
		private static bool IsChecked(DataType.Send_Keywords.Model model)
		{
			return model.IsChecked;
		}

		private void RefreshListAndSummaryOnDig()
		{
			resultsBindingSource.ResetBindings(false);
			SetProgress();
		}

		private void RefreshListAndSummaryOnImport()
		{
			resultsBindingSource.ResetBindings(false);
			SetProgress();
		}

		private void RefreshListAndSummaryOnCache()
		{
			resultsBindingSource.ResetBindings(false);
			SetProgress();
		}

		/// <summary>
		/// Refreshes the grid only, without the SetProgress call.
		/// </summary>
		private void RefreshListAfterUpdate()
		{
			resultsBindingSource.ResetBindings(false);
		}

		/// <summary>
		/// DigButtonsState also sets resultsActionButton1 from its status, so a later Apply with false
		/// disables this control again.
		/// </summary>
		private void EnableSnapshotButton()
		{
			ShowToolTip(resultsActionButton1, "点击可看对应的快照缓存", 5000, "提示");
			resultsActionButton1.Enabled = true;
		}
	}
}
