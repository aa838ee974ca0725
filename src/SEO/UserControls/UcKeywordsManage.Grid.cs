/*
 * Manages the keyword grid of a search-marketing client. It draws row numbers, status icons and
 * type labels, shows hover hints, and reacts to cell clicks. A status or rank click runs
 * UpdateKeywordRank, which looks up a rank on a search engine, saves it to local history and
 * uploads changed ranks. That work runs off the UI thread and writes its results into the row
 * model. Each grid refresh is marshalled back through Invoke on gridControl. The optimisation-state
 * selector reloads the keyword list, except in case-query mode.
 */
namespace SEO.UserControls
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class UcKeywordsManage : BaseClientControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KeywordSearch_Enter(object sender, EventArgs e)
        {
            // The search box uses "关键词搜索" as grey placeholder text. Focusing it clears only that
            // exact text, so a keyword the user already typed is kept, and switches the text to
            // black for real input.
            if (this.textResult.Text == "关键词搜索")
            {
                this.textResult.Text = "";
            }
            this.textResult.ForeColor = Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles are group or special rows and get no number. Data rows are numbered
            // from one, so handle 0 shows "1" and handle 9 shows "10".
            if (e.Info.IsRowIndicator && (e.RowHandle >= 0))
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
                // Runs on every indicator redraw. Users whose role value is 3 or more get the
                // column header menu; lower roles leave it as configured.
                if ((int) BaseConfig.UserInfo.Role >= 3)
                {
                    this.gridView.OptionsMenu.EnableColumnMenu = true;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // The state object carries this control and the clicked row's model. Methods started
            // on background threads below read them from it.
            UcKeywordsManage.RankUpdateState state = new UcKeywordsManage.RankUpdateState();
            state.control = this;
            if (e.RowHandle < 0)
            {
                return;
            }
            // A row that is not a keyword model yields null. The column branches below check for
            // that where they need the row.
            state.data = this.gridView.GetRow(e.RowHandle) as DataType.Get_Keywords.Model;
            try
            {
                if (object.ReferenceEquals(e.Column, this.gridColumn1))
                {
                    this.RefreshSelectedLabelTextAndDetailText();
                }
                else if (object.ReferenceEquals(e.Column, this.gridColumn13))
                {
                    if (state.data == null)
                    {
                        return;
                    }
                    if (e.Button == MouseButtons.Left)
                    {
                        // Left click opens the viewer on a blank page, with the keyword in its
                        // caption.
                        UcSeeRank.Init("about:blank", 0, "", "搜索内容：" + state.data.Keyword);
                        return;
                    }
                    if (e.Button == MouseButtons.Right)
                    {
                        // Right click opens a Baidu results page of 50 entries for the keyword.
                        // The UTF-8 URL-encoded keyword is uppercased, which also uppercases plain
                        // letters, so "abc" is sent as "ABC".
                        string url = "http://www.baidu.com/s?rn=50&wd=" + Common.StringHelper.UrlEncode(state.data.Keyword, Encoding.UTF8).ToUpper();
                        UcSeeRank.Init(url, 0, "", "");
                    }
                }
                else if (object.ReferenceEquals(e.Column, this.gridColumn4))
                {
                    if (state.data == null)
                    {
                        return;
                    }
                    string Keyword = state.data.Keyword;
                    int rank = state.data.CurrentRanking;
                    // The helper builds a search URL from the keyword, the engine name in
                    // comboFilter1 and the current rank. An empty result means there is nothing to
                    // open, and the click ends either way.
                    string url = BLL.Client.UrlHelper.GetSearchUrlOfMaxRank(Keyword, this.comboFilter1.Text, rank);
                    if (!string.IsNullOrEmpty(url))
                    {
                        UcSeeRank.Init(url, rank, state.data.FullUrl, "");
                    }
                    return;
                }
            }
            catch (Exception)
            {
                // Any failure in the branches above is shown as a hint on the engine selector that
                // the keywords are still loading for the first time.
                ShowToolTip(this.comboFilter1, "关键词第一次加载初始化，请等待...", 5000, "title");
                return;
            }
            try
            {
                // Every click that reaches this point first checks that dalroren.xml exists under
                // the data folder beside the executable. If it is missing, the user is told to
                // reinstall and nothing else runs.
                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\data\dalroren.xml"))
                {
                    XtraMessageBox.Show("系统检测到本地文件丢失。\r\n\r\n请先卸载在安装.\r\n", "错误");
                    return;
                }
                if (object.ReferenceEquals(e.Column, this.gridColumn14))
                {
                    // Status cells that are empty or read "无策略" are ignored. UpdateKeywordRank
                    // puts that text into the status field when a search starts, so repeat clicks
                    // wait for it.
                    if ((e.CellValue == null) || (e.CellValue.ToString() == "无策略"))
                    {
                        return;
                    }
                    if (state.data != null)
                    {
                        // This work runs on a new thread so the grid stays responsive. Results
                        // come back to the UI through Invoke.
                        new Thread(new ThreadStart(state.UpdatePcRank)).Start();
                    }
                }
                else if (object.ReferenceEquals(e.Column, this.gridColumn9))
                {
                    new Thread(new ThreadStart(state.UpdateMobileRank)).Start();
                }
            }
            catch (Exception exception)
            {
                // A SecurityException is matched by its type name and turned into a message asking
                // the user to quit other security software. Any other error is logged locally and
                // reported with the current username.
                if (exception.GetType().FullName == "System.Security.SecurityException")
                {
                    XtraMessageBox.Show("监测到360 等其他安全软件篡改系统文件，软件无法使用。\r\n\r\n解决办法如下1:请先退出360等其他安全软件再试。");
                    return;
                }
                Common.Logs.Error("关键词列表单击出错", exception);
                BLL.Client.OprBugs.Error("关键词列表单击", exception, Common.BugProduct.客户端, BaseConfig.UserInfo.Username, new string[0]);
            }
        }

        /// <summary>
        /// Runs off the UI thread. It looks up one keyword's rank for the given engine and rank
        /// type ("电脑端" PC or "移动端" mobile), then updates the model's status and rank and refreshes
        /// the grid through Invoke. Found ranks are stored in local history, and changed ranks are
        /// sent to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateKeywordRank(DataType.Get_Keywords.Model model, string searchEngine, string rankType)
        {
            try
            {
                SEO.Data.LocalRankHistoryModel history = new SEO.Data.LocalRankHistoryModel();
                // The history record is keyed by the current timestamp. It starts with the rank
                // the row held before the search.
                history.Id = long.Parse(Common.StringHelper.TimeStamp);
                history.KeyType = rankType;
                history.KeyDate = DateTime.Now;
                history.KeyId = model.KeywordID.ToString();
                history.KeyRank = model.CurrentRanking;
                // The status field matching the rank type is set to "无策略" while the search is
                // running, and the grid is refreshed so the row shows it.
                if (rankType == "电脑端")
                {
                    model.UpdateKeyStatue = "无策略";
                }
                else if (rankType == "移动端")
                {
                    model.UpdateMBaiduRank = "无策略";
                }
                if (this.gridControl.IsHandleCreated)
                {
                    this.gridControl.Invoke(new MethodInvoker(this.ResetKeywordBindings1));
                }
                Model.Client.KeywordRankInfo keywordRankInfo = null;
                // The rank before the search is kept so only real changes are uploaded.
                int aa = model.CurrentRanking;
                // Ordinary keywords take a simpler lookup when checkEditTop2 is checked. That lookup
                // uses engine codes and ignores the rank type.
                if ((model.KeywordClass == Common.KeywordType.普通关键词) && this.checkEditTop2.Checked)
                {
                    string engineCode = "baidu";
                    // Engine text maps to a code: "百度" gives baidu, "奇虎360" gives so, and any
                    // other text falls back to baidu.
                    switch (this.comboFilter1.Text)
                    {
                        case "百度":
                            engineCode = "baidu";
                            break;

                        case "奇虎360":
                            engineCode = "so";
                            break;
                    }
                    int num = new BLL.KeyWordRank().GetKeyWordRank(model.Keyword, model.FullUrl, engineCode);
                    // A result of -1 marks the keyword as not updated and leaves CurrentRanking
                    // unchanged. Any other result becomes the new rank.
                    if (num == -1)
                    {
                        model.UpdateKeyStatue = "关键词未更新";
                    }
                    else
                    {
                        model.UpdateKeyStatue = "已更新";
                        model.CurrentRanking = num;
                    }
                    this.gridControl.Invoke(new MethodInvoker(this.ResetKeywordBindings2));
                    // An upload happens only when the new rank is valid and differs from the old
                    // one. For example, old rank 12 and new rank 8 sends rank 8, while a repeated
                    // 12 sends nothing. This path writes no local history.
                    if ((model.CurrentRanking >= 0) && (model.CurrentRanking != aa))
                    {
                        DataType.Send_KeywordUpdateRank.Model updateRank = new DataType.Send_KeywordUpdateRank.Model {
                            KeyId = model.KeywordID,
                            Rank = num
                        };
                        new SEO.Dal.Keywords().KeyWord_Rank_Update(BaseConfig.UserInfo, updateRank);
                    }
                    return;
                }
                // In the full lookup, the engine is parsed from searchEngine. An engine that is
                // neither Baidu nor 360 leaves keywordRankInfo null, so the status becomes "搜索失败".
                switch (Common.EnumPlus.ToEnum<Common.EngineName>(searchEngine))
                {
                    case Common.EngineName.百度:
                        if (rankType == "电脑端")
                        {
                            // Baidu PC lookup. The checked state of checkEditTop1 is passed through
                            // as an extra option.
                            keywordRankInfo = new BLL.Client.Baidu().GetRankInfo(model.Keyword, model.FullUrl, model.KeywordClass, model.PageTitle, 0, this.checkEditTop1.Checked);
                        }
                        else
                        {
                            string message = "";
                            // Mobile Baidu lookup. A null result shows "未搜索到". Only a found rank
                            // is saved to history. This branch returns before the server upload
                            // below, so mobile ranks are never sent.
                            Model.Client.Mbaidu mobileRank = new BLL.Mbaidu().GetBaiduModelRank(model.Keyword, model.FullUrl, ref message);
                            model.UpdateMBaiduRank = (mobileRank != null) ? mobileRank.Rank.ToString() : "未搜索到";
                            if (mobileRank != null)
                            {
                                history.KeyRank = mobileRank.Rank;
                                new SEO.Data.LocalRankHistory().AddRankHistory(history);
                            }
                            if (this.gridControl.IsHandleCreated)
                            {
                                this.gridControl.Invoke(new MethodInvoker(this.ResetKeywordBindings3));
                            }
                            return;
                        }
                        break;

                    case Common.EngineName.奇虎360:
                        // The 360 lookup ignores rankType.
                        keywordRankInfo = new BLL.So().GetRankInfo(model.Keyword, model.FullUrl, model.KeywordClass, model.PageTitle, 0);
                        break;
                }
                // Outcome rules: no result means "搜索失败" and a rank of -1 means "关键词未更新". An
                // independent keyword without a page title is also treated as not updated, even
                // when a rank came back. Only the remaining case saves history and replaces
                // CurrentRanking.
                if (keywordRankInfo == null)
                {
                    model.UpdateKeyStatue = "搜索失败";
                }
                else if (keywordRankInfo.Rank == -1)
                {
                    model.UpdateKeyStatue = "关键词未更新";
                }
                else if ((model.KeywordClass == Common.KeywordType.独立关键词) && string.IsNullOrEmpty(model.PageTitle))
                {
                    model.UpdateKeyStatue = "关键词未更新";
                }
                else
                {
                    history.KeyRank = keywordRankInfo.Rank;
                    new SEO.Data.LocalRankHistory().AddRankHistory(history);
                    model.UpdateKeyStatue = "已更新";
                    model.CurrentRanking = keywordRankInfo.Rank;
                }
                if (this.gridControl.IsHandleCreated)
                {
                    this.gridControl.Invoke(new MethodInvoker(this.ResetKeywordBindings4));
                }
                // The server is updated only when a result exists, its rank is 0 or more, and that
                // rank differs from the rank before the search.
                if (((keywordRankInfo != null) && (aa != keywordRankInfo.Rank)) && (keywordRankInfo.Rank > -1) && !((model.KeywordClass == Common.KeywordType.独立关键词) && string.IsNullOrEmpty(model.PageTitle)))
                {
                    List<DataType.Send_Keywords.Model> models = new List<DataType.Send_Keywords.Model> {
                        new DataType.Send_Keywords.Model { 
                            Keywords = model.Keyword, 
                            LinkUrl = keywordRankInfo.LinkUrl, 
                            Ranking = keywordRankInfo.Rank, 
                            IncludeNum = keywordRankInfo.IncludeNum, 
                            PageTitle = keywordRankInfo.KeywordTitle, 
                            SearchEngine = searchEngine, 
                            Url = Common.RequestPlus.GetRootUrl(model.FullUrl), 
                            Title = model.PageTitle, 
                            UrlPrefix = Common.RequestPlus.GetUrlPrefix(model.FullUrl), 
                            KeywordType = model.KeywordClass, 
                            KeywordID = model.KeywordID.ToString()
                        }
                    };
                    new SEO.Dal.Keywords().UpdateKeywordsRank(BaseConfig.UserInfo, models, this._getUrl, this.comboFilter1.SelectedItem.ToString());
                }
            }
            catch (Exception exception)
            {
                // Any failure marks the row "搜索失败" and refreshes the grid, so it does not stay in
                // the running state.
                model.UpdateKeyStatue = "搜索失败";
                if (rankType == "移动端")
                {
                    model.UpdateMBaiduRank = "搜索失败";
                }
                Common.Logs.Error("更新关键词排名出错", exception);
                try
                {
                    if (this.gridControl.IsHandleCreated)
                    {
                        this.gridControl.Invoke(new MethodInvoker(this.ResetKeywordBindings5));
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KeywordType_EditValueChanged(object sender, EventArgs e)
        {
            // In case-query mode (案例查询) the selector is ignored, and no reload happens.
            if (this.KeywordsType == Common.KeywordsType.案例查询)
            {
                return;
            }
            // Each known label sets KeywordsType and shows a five-second hint. An unknown label
            // keeps the current type but still reloads.
            switch (this.comboPageType.EditValue.ToString())
            {
                case "正在优化":
                    this.KeywordsType = Common.KeywordsType.正在优化;
                    ShowToolTip(this.comboPageType, "切换到正在优化选项卡", 5000, "title");
                    break;

                case "停止优化":
                    this.KeywordsType = Common.KeywordsType.停止优化;
                    ShowToolTip(this.comboPageType, "切换到停止优化选项卡", 5000, "title");
                    break;

                case "已经删除":
                    this.KeywordsType = Common.KeywordsType.已经删除;
                    ShowToolTip(this.comboPageType, "切换到已经删除选项卡", 5000, "title");
                    break;

                case "全部状态":
                    this.KeywordsType = Common.KeywordsType.全部状态;
                    ShowToolTip(this.comboPageType, "切换到全部状态选项卡", 5000, "title");
                    break;
            }
            // After the type changes, the list is reloaded from _defaultUrl and _getUrl. Then
            // RefreshSelectedLabelTextAndDetailText runs and focus returns to the grid.
            this.SelectedLoadingKeywords(this._defaultUrl, this._getUrl);
            this.RefreshSelectedLabelTextAndDetailText();
            this.gridControl.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }
            // Unbound cells are computed per row from the bound keyword model. Rows without a
            // model are left empty.
            DataType.Get_Keywords.Model keywordsModel = this.gridView.GetRow(e.RowHandle) as DataType.Get_Keywords.Model;
            if (keywordsModel == null)
            {
                return;
            }
            if (object.ReferenceEquals(e.Column, this.gridColumn10))
            {
                // The status column shows an icon for active, stopped and deleted keywords. Any
                // other type leaves the cell empty.
                if (keywordsModel.KeywordType == Common.KeywordsType.正在优化)
                {
                    e.Value = SEO.Properties.Resources.ok;
                }
                if (keywordsModel.KeywordType == Common.KeywordsType.停止优化)
                {
                    e.Value = SEO.Properties.Resources.no;
                }
                if (keywordsModel.KeywordType == Common.KeywordsType.已经删除)
                {
                    e.Value = SEO.Properties.Resources.delete;
                }
            }
            if (object.ReferenceEquals(e.Column, this.gridColumn13))
            {
                e.Value = "日报";
            }
            if (object.ReferenceEquals(e.Column, this.gridColumn3))
            {
                // The type column shows "普通词" for ordinary keywords and "独立词" for every other
                // class. GridView_RowCellStyle colours "独立词" green.
                e.Value = (keywordsModel.KeywordClass == Common.KeywordType.普通关键词) ? "普通词" : "独立词";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GridView_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor position is turned into a grid hit. Hints appear only over the
            // status-icon, type, update-status and rank columns; anywhere else hides the current
            // hint.
            GridHitInfo info = this.gridView.CalcHitInfo(e.X, e.Y);
            if (this.gridView.RowCount < 0)
            {
                return;
            }
            if (((object.ReferenceEquals(info.Column, this.gridColumn10) || object.ReferenceEquals(info.Column, this.gridColumn3)) || object.ReferenceEquals(info.Column, this.gridColumn14)) || object.ReferenceEquals(info.Column, this.gridColumn4))
            {
                DataType.Get_Keywords.Model model = this.gridView.GetRow(info.RowHandle) as DataType.Get_Keywords.Model;
                if (model == null)
                {
                    return;
                }
                // Every hint uses the keyword's full URL as its title. The body text is filled in
                // per column, and an empty body is not shown.
                ToolTipControllerShowEventArgs pargs = new ToolTipControllerShowEventArgs {
                    AllowHtmlText = DevExpress.Utils.DefaultBoolean.True,
                    Title = model.FullUrl,
                    ToolTip = "",
                    ShowBeak = true,
                    Rounded = true,
                    RoundRadius = 7,
                    ToolTipType = ToolTipType.SuperTip,
                    IconType = ToolTipIconType.Hand,
                    IconSize = ToolTipIconSize.Small
                };
                if (object.ReferenceEquals(info.Column, this.gridColumn3))
                {
                    // Without both score dates, the type hint shows only the keyword and page
                    // title. With both dates, it adds start and current ranks and the date range.
                    if ((model.ScoreEndTime == null) || (model.ScoreStartTime == null))
                    {
                        pargs.ToolTip = $"关键词：{model.Keyword} ，目标站点页面标题：{model.PageTitle}";
                    }
                    else
                    {
                        pargs.ToolTip = $"关键词类型：{model.KeywordClass}，关键词：{model.Keyword}，初始排名：{model.StartRanking}，当前排名：{model.CurrentRanking}，起始日期：{model.ScoreStartTime.Value.ToShortDateString()}，结束日期：{model.ScoreEndTime.Value.ToShortDateString()}，优化页面目标标题：{model.PageTitle}";
                    }
                }
                else if (object.ReferenceEquals(info.Column, this.gridColumn4) && (model.CurrentRanking == -1))
                {
                    pargs.ToolTip = "未搜索到，可能的原因为：下线、删除、改版等。";
                }
                else if (object.ReferenceEquals(info.Column, this.gridColumn4) && (model.CurrentRanking == 0))
                {
                    pargs.ToolTip = "未搜索到，可能的原因为：网络异常、连接失败等。请联系客服进行咨询。";
                }
                else if (object.ReferenceEquals(info.Column, this.gridColumn14))
                {
                    // The update-status hint explains each known status value. Independent
                    // keywords that were not updated also get advice that a page title is
                    // required.
                    if (model.UpdateKeyStatue == "正在搜索")
                    {
                        pargs.ToolTip = $"正在搜索关键词:[{model.Keyword}]，请稍后...";
                    }
                    else if (model.UpdateKeyStatue == "已更新")
                    {
                        pargs.ToolTip = "已获取到排名数据。";
                    }
                    else if (model.UpdateKeyStatue == "关键词未更新")
                    {
                        pargs.ToolTip = "数据采集失败，可能目标为新站或者搜索引擎突然改版。";
                        if (model.KeywordClass == Common.KeywordType.独立关键词)
                        {
                            pargs.ToolTip = pargs.ToolTip + "\n独立关键词必须有页面标题，建议删除后再重新添加";
                        }
                    }
                    else if (model.UpdateKeyStatue == "搜索失败")
                    {
                        pargs.ToolTip = "可能原因：非网络/网站问题(常见原因有代理IP失效、搜索引擎升级等)，请联系客服";
                    }
                }
                else if (object.ReferenceEquals(info.Column, this.gridColumn10))
                {
                    switch (model.KeywordType)
                    {
                        case Common.KeywordsType.正在优化:
                            pargs.ToolTip = $"关键词({model.Keyword})，一直处于工作状态！";
                            break;

                        case Common.KeywordsType.停止优化:
                            pargs.ToolTip = $"关键词({model.Keyword})，已经暂停优化！";
                            break;

                        case Common.KeywordsType.已经删除:
                            pargs.ToolTip = $"关键词({model.Keyword})，已经被删除，请不要做任何处理！";
                            break;

                        default:
                            // An unrecognised keyword type hides any hint already showing.
                            this.toolTipController.HideHint();
                            break;
                    }
                }
                if (pargs.ToolTip != "")
                {
                    this.toolTipController.ShowHint(pargs);
                }
            }
            else
            {
                this.toolTipController.HideHint();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KeywordSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Converting the typed character in the event args changes what the search box
            // receives. The converted event is then raised again on this control.
            e.KeyChar = Common.StringPlus.FullCodeToHalfCode(e.KeyChar);
            base.OnKeyPress(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle < 0)
                {
                    return;
                }
                if ((e.Column == null) || (e.CellValue == null))
                {
                    return;
                }
                // Only the type column is styled, and only its "独立词" cells are turned green.
                if (!object.ReferenceEquals(e.Column, this.gridColumn3))
                {
                    return;
                }
                if (e.CellValue.ToString() == "独立词")
                {
                    e.Appearance.ForeColor = Color.Green;
                }
            }
            catch (Exception exception)
            {
                Common.Logs.Error(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            try
            {
                // Only the column named gridColumn19 gets a custom sort. It compares the
                // IsOptimization values of the two source rows with the default comparer.
                if (e.Column.Name == "gridColumn19")
                {
                    // The event's indexes point into the data source list, so rows are read from
                    // it directly. A data source that is not this list type, or any exception,
                    // leaves the grid's own sort for that pair.
                    List<DataType.Get_Keywords.Model> dataSource = this.gridView.DataSource as List<DataType.Get_Keywords.Model>;
                    if (dataSource != null)
                    {
                        DataType.Get_Keywords.Model model = dataSource[e.ListSourceRowIndex1];
                        DataType.Get_Keywords.Model model2 = dataSource[e.ListSourceRowIndex2];
                        e.Handled = true;
                        e.Result = Comparer.Default.Compare(model.IsOptimization, model2.IsOptimization);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
