/*
 * Holds the nested helper types and small handlers behind a keyword-digging control. Each sealed
 * helper carries the fields that one parameterless method needs, then either passes them to a
 * member of the control or applies them to its editors and grid. Progress helpers size an editor
 * from a list count and reset it to 0. Binding helpers swap the grid data source, its main view, a
 * caption and the count in y7PL4u0nfZ. Every helper field must be set before its method runs, or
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
			public string iomio4mPm7c() => GetName();
			public void zn9iooqSsDl(string value) => SetName(value);
			public List<string> GetKeylist() => GetKeys();
			public void SetKeylist(List<string> value) => SetKeys(value);
			public KeywordType GetKeyType() => GetKeywordType();
			public void SetKeyType(KeywordType value) => SetKeywordType(value);
			public void MTIioDWpqtL(KeywordType value) => SetKeywordType(value);
		}

		private sealed class AizhanProgressInit
		{
			public List<string> aizhanPagelist;

			public UcKeywordsDig control;

			public void Init()
			{
				control.z3MLWGUW5t.Properties.Maximum = aizhanPagelist.Count;
				((BaseEdit)control.z3MLWGUW5t).EditValue = 0;
				control.z3MLWGUW5t.Properties.Step = 1;
				// The editor steps once straight after the reset, so right after Init it shows 1
				// of aizhanPagelist.Count, for example 1 of 12, not 0.
				control.z3MLWGUW5t.PerformStep();
			}
		}

		/// <summary>
		/// Mirrors AizhanProgressInit for WpELY96oyc, sized by chinazPagelist.
		/// </summary>
		private sealed class ChinazProgressInit
		{
			public List<string> chinazPagelist;

			public UcKeywordsDig control;

			public void Init()
			{
				control.WpELY96oyc.Properties.Maximum = chinazPagelist.Count;
				((BaseEdit)control.WpELY96oyc).EditValue = 0;
				control.WpELY96oyc.Properties.Step = 1;
				control.WpELY96oyc.PerformStep();
			}
		}

		/// <summary>
		/// Lets a parameterless Run hand tpFromWeb to QilC4KicwU.
		/// </summary>
		private sealed class FromWebTask
		{
			public ThreadProgress tpFromWeb;

			public UcKeywordsDig control;

			public void Run()
			{
				control.QilC4KicwU(tpFromWeb);
			}
		}

		/// <summary>
		/// Resets aP9DZktC7I or JuJDY29nOy to a range of tmpkeylist.Count with value 0. Unlike the
		/// page helpers, it sets no Step and does not step.
		/// </summary>
		private sealed class KeyListProgress
		{
			public List<string> tmpkeylist;

			public UcKeywordsDig control;

			public void ResetFirstProgress()
			{
				control.aP9DZktC7I.Properties.Maximum = tmpkeylist.Count;
				((BaseEdit)control.aP9DZktC7I).EditValue = 0;
			}

			public void ResetSecondProgress()
			{
				control.JuJDY29nOy.Properties.Maximum = tmpkeylist.Count;
				((BaseEdit)control.JuJDY29nOy).EditValue = 0;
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
				((BaseEdit)parent.control.iQPL8Req1t).EditValue = tmp;
			}

			public void SetProgressB()
			{
				((BaseEdit)parent.control.LbwLpjKtEs).EditValue = tmp;
			}

			public void SetProgressC()
			{
				((BaseEdit)parent.control.aP9DZktC7I).EditValue = tmp;
			}

			public void SetProgressD()
			{
				((BaseEdit)parent.control.JuJDY29nOy).EditValue = tmp;
			}
		}

		/// <summary>
		/// Lets a parameterless Run hand tpFromKeyword to aEhCmhjPVh.
		/// </summary>
		private sealed class FromKeywordTask
		{
			public ThreadProgress tpFromKeyword;

			public UcKeywordsDig control;

			public void Run()
			{
				control.aEhCmhjPVh(tpFromKeyword);
			}
		}

		private sealed class KeywordsLoadedUpdate
		{
			public List<DataType.Send_Keywords.Model> keywordsList;

			public UcKeywordsDig control;

			public void Apply()
			{
				// Calls tt7C7sM4xV(false) first. Then it fills the captions from tZZLA1VPEq():
				// aiXDd6i1wM takes the site Url and rKVL1QGYGO its name, the texts that
				// KeywordsManagerLoad later reads.
				control.tt7C7sM4xV(false);
				((BaseEdit)control.OcpDum6AYy).EditValue = 0;
				((Control)control.aiXDd6i1wM).Text = control.tZZLA1VPEq().Url;
				control.a4LDyxCDHN.Visible = true;
				control.rKVL1QGYGO.Text = control.tZZLA1VPEq().GetName();
				((Control)control.yctDaJuysv).Text = "正在加入首页和核心词...";
				// Clearing DataSource first makes the grid drop its old binding before taking
				// keywordsList, even when the same list instance is assigned again.
				control.qfqe4XxZux.DataSource = null;
				control.qfqe4XxZux.DataSource = keywordsList;
				control.qfqe4XxZux.ResetBindings(false);
			}
		}

		/// <summary>
		/// Lets a parameterless Run hand tpGetRanksUpdate to fcrCkl3RNp.
		/// </summary>
		private sealed class RanksUpdateTask
		{
			public ThreadProgress tpGetRanksUpdate;

			public UcKeywordsDig control;

			public void Run()
			{
				control.fcrCkl3RNp(tpGetRanksUpdate);
			}
		}

		private sealed class DigButtonsState
		{
			public UcKeywordsDig control;

			public bool status;

			/// <summary>
			/// Captions are reset on every call whatever status is. Six controls then take status
			/// as their Enabled state, while wnBLqANQpo gets only its caption.
			/// </summary>
			public void Apply()
			{
				((Control)control.cThDtRdGRa).Text = "开始挖词";
				((Control)control.UreDLXEbBH).Text = "开始挖词";
				control.wnBLqANQpo.Text = "停止挖词";
				((Control)control.cThDtRdGRa).Enabled = status;
				((Control)control.UreDLXEbBH).Enabled = status;
				((Control)control.HlWD47n58h).Enabled = status;
				((Control)control.uS4DoEroXK).Enabled = status;
				((Control)control.VAgDIbnt43).Enabled = status;
				((Control)control.IYgeHVgrAC).Enabled = status;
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
				keywordsManager.SelectedLoadingKeywords(tabSwitch.control.rKVL1QGYGO.Text, ((Control)tabSwitch.control.aiXDd6i1wM).Text);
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
		/// Run passes key, url and tpDigFormBaidu to J2RCQYwMpn in that order.
		/// </summary>
		private sealed class BaiduDigTask
		{
			public string key;

			public string url;

			public ThreadProgress tpDigFormBaidu;

			public UcKeywordsDig control;

			public void Run()
			{
				control.J2RCQYwMpn(key, url, tpDigFormBaidu);
			}
		}

		/// <summary>
		/// Run passes list and addCacheImport to qQhCEFrikQ.
		/// </summary>
		private sealed class CacheImportTask
		{
			public List<KeysView> list;

			public ThreadProgress addCacheImport;

			public UcKeywordsDig control;

			public void Run()
			{
				control.qQhCEFrikQ(list, addCacheImport);
			}
		}

		private sealed class LocalKeysBinding
		{
			public List<DataType.Send_Keywords.Model> keywordsList;

			public UcKeywordsDig control;

			public List<KeysView> keylist;

			/// <summary>
			/// Binds keywordsList but counts keylist, so y7PL4u0nfZ holds keylist.Count, which need
			/// not equal the number of grid rows. The caption becomes a fixed local-library text.
			/// </summary>
			public void Apply()
			{
				control.qfqe4XxZux.DataSource = keywordsList;
				control.I7VDTQtVqc.MainView = control.dXeDJvHQio;
				((Control)control.aiXDd6i1wM).Text = "本地词库";
				control.y7PL4u0nfZ = keylist.Count;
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
				control.qfqe4XxZux.DataSource = keywordsList;
				control.I7VDTQtVqc.MainView = control.dXeDJvHQio;
				((Control)control.aiXDd6i1wM).Text = url;
				control.y7PL4u0nfZ = list.Count;
			}
		}

		/// <summary>
		/// Run passes list to Fi5CIy26mT.
		/// </summary>
		private sealed class KeywordsAddTask
		{
			public List<DataType.Send_Keywords.Model> list;

			public UcKeywordsDig control;

			public void Run()
			{
				control.Fi5CIy26mT(list);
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
				control.cuBCYFVngN(keys, url, inputUrl, addCache);
			}
		}

		/// <summary>
		/// Here y7PL4u0nfZ takes keys.Count.
		/// </summary>
		private sealed class InputKeysBinding
		{
			public List<string> keys;

			public List<DataType.Send_Keywords.Model> keywordsList;

			public UcKeywordsDig control;

			public string url;

			public void Apply()
			{
				control.qfqe4XxZux.DataSource = keywordsList;
				control.I7VDTQtVqc.MainView = control.dXeDJvHQio;
				((Control)control.aiXDd6i1wM).Text = url;
				control.y7PL4u0nfZ = keys.Count;
			}
		}

		/// <summary>
		/// Adds the same Url to three combo lists with no duplicate check, so calling it twice
		/// lists the Url twice in each.
		/// </summary>
		private void AddUrlToCombos(UrlInfo info)
		{
			awrDMWdRAM.Properties.Items.Add(info.Url);
			dE8DnFXHTP.Properties.Items.Add(info.Url);
			BnhDzMZIew.Properties.Items.Add(info.Url);
		}

		/// <summary>
		/// Compares with ==, which for strings is ordinal and case-sensitive, against the root URL
		/// taken from the current dE8DnFXHTP text.
		/// </summary>
		private bool IsSelectedRootUrl(UrlInfo info)
		{
			return info.Url == RequestPlus.GetRootUrl(((Control)dE8DnFXHTP).Text);
		}

		/// <summary>
		/// Advances by the Step of 1 set in AizhanProgressInit.
		/// </summary>
		private void StepAizhanProgress()
		{
			z3MLWGUW5t.PerformStep();
		}

		private void StepChinazProgress()
		{
			WpELY96oyc.PerformStep();
		}

		private void RefreshList()
		{
			qfqe4XxZux.ResetBindings(false);
		}

		/// <summary>
		/// Rebinds the grid before calling gZMCP3wlv2, so that call sees the current list values.
		/// </summary>
		private void RefreshListAndSummary()
		{
			qfqe4XxZux.ResetBindings(false);
			gZMCP3wlv2();
		}

		/// <summary>
		/// Sorts wbxDfxMuYZ and NG6DlwIfFo descending, then calls tt7C7sM4xV(true), the reverse of
		/// the false call in KeywordsLoadedUpdate. Column widths are fitted last, after sorting.
		/// </summary>
		private void ShowIndexQueryResult()
		{
			ShowToolTip(OcpDum6AYy, "收录的目标网站需要进入搜索引擎的收录数据库之中，收录数据越多，表示网站越受搜索引擎的信任。", 5000, "提示");
			wbxDfxMuYZ.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
			NG6DlwIfFo.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
			tt7C7sM4xV(true);
			tm1DmNS7Q8.BestFitColumns();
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
			qfqe4XxZux.ResetBindings(false);
			gZMCP3wlv2();
		}

		private void RefreshListAndSummaryOnImport()
		{
			qfqe4XxZux.ResetBindings(false);
			gZMCP3wlv2();
		}

		private void RefreshListAndSummaryOnCache()
		{
			qfqe4XxZux.ResetBindings(false);
			gZMCP3wlv2();
		}

		/// <summary>
		/// Refreshes the grid only, without the gZMCP3wlv2 call.
		/// </summary>
		private void RefreshListAfterUpdate()
		{
			qfqe4XxZux.ResetBindings(false);
		}

		/// <summary>
		/// DigButtonsState also sets IYgeHVgrAC from its status, so a later Apply with false
		/// disables this control again.
		/// </summary>
		private void EnableSnapshotButton()
		{
			ShowToolTip(IYgeHVgrAC, "点击可看对应的快照缓存", 5000, "提示");
			((Control)IYgeHVgrAC).Enabled = true;
		}
	}
}
