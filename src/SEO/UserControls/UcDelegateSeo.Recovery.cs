/*
 * This panel drives three flows: loading and submitting lost-ranking keywords, querying ranks for
 * a site's keywords, and exporting the grids to Excel. Network calls run on background threads,
 * and grid changes are marshalled back with BeginInvoke or Invoke. Keyword queries are fed to a
 * ParallelProcessor whose workers fill CheckKey objects and append them to the list behind
 * keywordRankInfoItemsBindingSource, then refresh its bindings. Recovery submission filters the loaded rows and checks a
 * price minimum, the contact fields and the account balance, in that order, before anything is
 * sent.
 */
using System;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Model.Client;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using System.Drawing;

namespace SEO.UserControls
{
    public partial class UcDelegateSeo : BaseClientControl
    {
        /// <summary>
        /// Works on the list last loaded into localResultBindingSource by LoadNoRankKeyWords, so a query has to
        /// be run before this button has anything to submit.
        /// </summary>
        void btnRecover_Click(object d, EventArgs e)
        {
            List<NoRankKeyWord> list = localResultBindingSource.DataSource as List<NoRankKeyWord>;
            // FindAll returns a new list, so the stamping and sending below only touch rows in the
            // four-hour-recovery status. The bound list itself keeps all its rows.
            list = list.FindAll(x => x.Status == (int)NoRankKeyWordType.四小时恢复);
            if (list.Count < 1)
            {
                XtraMessageBox.Show("没有找到可以恢复发送的关键词", "提示");
                return;
            }

            int countPrice = 0;
            // Adds up the whole-yuan prices of the selected rows. For example, rows priced 150,
            // 200 and 80 give 430.
            list.ForEach(x => { countPrice += x.Price; });

            // A total of exactly 400 passes, 399 does not. In the example above, 430 passes.
            if (countPrice < 400)
            {
                XtraMessageBox.Show("需要400元以上的关键词才能排名恢复", "提示");
                return;
            }

            // Each field is checked in turn, and only the first empty one gets a tooltip, anchored
            // to that control.
            if (string.IsNullOrEmpty(txtSearchEngine.Text))
            {
                ShowToolTip(txtSearchEngine, "手机号码不能为空", 5000, "温馨提示");
                return;
            }
            if (string.IsNullOrEmpty(txtContact.Text))
            {
                ShowToolTip(txtContact, "联系人不能包含网址", 5000, "温馨提示");
                return;
            }
            if (string.IsNullOrEmpty(txtArea.Text))
            {
                ShowToolTip(txtArea, "招商类型不能为空", 5000, "温馨提示");
                return;
            }
            if (string.IsNullOrEmpty(txtKeyword.Text))
            {
                ShowToolTip(txtKeyword, "关键词不能为空", 5000, "温馨提示");
                return;
            }
            if (string.IsNullOrEmpty(txtUrl.Text))
            {
                ShowToolTip(txtUrl, "前一页URL不能为空", 5000, "温馨提示");
                return;
            }

            // The balance check comes after the field checks. With the 430 total and a balance of
            // 420, submission stops here.
            if (countPrice > BaseConfig.UserInfo.Money)
            {
                XtraMessageBox.Show("余额不足,请及时充值", "提示");
                return;
            }

            string webinfo = string.Format(@" 
工程名称：{0}
工程规模：{1}
结算方式：{2}
电话号码：{3}
联系人&QQ：{4}
关键词：{5}
", txtNumber.Text, txtDays.Text, txtCount.Text, txtSearchEngine.Text, txtContact.Text, txtArea.Text);

            string info = string.Format("直接电话：{0}\r\n其他联系方式：{1}", txtKeyword.Text, txtUrl.Text);

            // The confirmation shows the number of selected rows and the summed price. Cancel
            // leaves the rows unchanged.
            if (DialogResult.Cancel == DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("确定要继续操作吗？\r\n涉及关键词:{0}个\r\n理论产生总费用：{1}元", list.Count, countPrice), "提示", MessageBoxButtons.OKCancel))
            {
                return;
            }

            // Every submitted row is stamped with the logged-in username before it is handed to
            // the send thread.
            list.ForEach(x =>
            {
                x.Username = BaseConfig.UserInfo.Username;
            });

            btnStopLocalRank.Enabled = false;
            ShowToolTip(btnStopLocalRank, "请等待，数据量大的话，等待时间稍长", 5000, "温馨提示");
            // The send runs on its own thread. The code after Start runs at once and does not wait
            // for that send to finish.
            new System.Threading.Thread(() =>
            {
                try
                {
                    SendRecoverList(list, countPrice);
                }
                finally
                {
                    BeginInvoke(new System.Threading.ThreadStart(() => btnStopLocalRank.Enabled = true));
                }
            }).Start();

            btnQuery_Click(null, null);
        }

        /// <summary>
        /// Sends the filtered rows with the precomputed total c. A failed result shows a failure
        /// box and then the server's message. Any result, success or failure, ends with ReLogin.
        /// </summary>
        void SendRecoverList(List<NoRankKeyWord> list, int c)
        {
            try
            {
                DataType.Send_NoRankKeyWord.Get result = SEO.Dal.NoRankKeyWord.SendList(BaseConfig.UserInfo, list, c);
                if (!result.Status) XtraMessageBox.Show("提交失败");
                XtraMessageBox.Show(result.Message);
                //重新登录
                ReLogin();
            }
            catch (Exception ex)
            {
                // Exceptions are logged, and the user only sees a generic failure message.
                Logs.Error(ex);
                XtraMessageBox.Show("原因而导致提交关键词恢复失败，请联系管理员");
            }
        }

        /// <summary>
        /// The load runs off the UI thread. The tooltip appears straight away, before any data
        /// arrives.
        /// </summary>
        void btnQuery_Click(object d, EventArgs e)
        {
            new System.Threading.Thread(() =>
            {
                LoadNoRankKeyWords();
            }).Start();
            ShowToolTip(btnRefreshLocalRank, "该查询正在查询。。", 5000, "温馨提示");
        }

        /// <summary>
        /// Stops with the server's message when the result status is false. The grid is then left
        /// as it was.
        /// </summary>
        void LoadNoRankKeyWords()
        {
            var res = SEO.Dal.NoRankKeyWord.GetNoRankKeyWordList(BaseConfig.UserInfo);
            if (!res.Status)
            {
                XtraMessageBox.Show(res.Message);
                return;
            }
            //清空现有数据
            BeginInvoke(new System.Threading.ThreadStart(() =>
            {
                // The grid is detached and refreshed before localResultBindingSource gets the new data and is
                // reattached, so the old rows are cleared before the new list is bound.
                gridLocalRankControl.DataSource = null;
                gridLocalRankControl.RefreshDataSource();
                localResultBindingSource.DataSource = res.List;
                gridLocalRankControl.DataSource = localResultBindingSource;
            }));
        }

        /// <summary>
        /// 关键词转换
        /// 排名状态
        /// </summary>
        void gvNoRank_CustomUnboundColumnData(object d, CustomColumnDataEventArgs e)
        {
            // Negative handles are not data rows, so GetRow would not give a keyword for them.
            if (e.RowHandle < 0) return;
            NoRankKeyWord item = gridLocalRankView.GetRow(e.RowHandle) as Model.Client.NoRankKeyWord;

            if (e.Column == gLocalRankArea)
            {
                // A missing standard time shows as an empty string, not as a blank date.
                if (item.StandardTime == null)
                {
                    e.Value = "";
                }
                else
                    e.Value = item.StandardTime;
            }
            // Turns the integer status into the text of the matching NoRankKeyWordType value.
            if (e.Column == gLocalRankInfo)
            {
                e.Value = EnumPlus.GetText<NoRankKeyWordType>(item.Status);
            }
        }

        /// <summary>
        /// 导出恢复记录
        /// </summary>
        void btnExportRecover_Click(object d, EventArgs e)
        {
            try
            {
                // Checks the row count of the main view, so an empty grid gives a tooltip and no
                // file.
                if (gridLocalRankControl.MainView.RowCount > 0)
                {
                    UcKeywordsManage.ExportDataGridViewToExcel(gridLocalRankControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView);
                }
                else
                {
                    ShowToolTip(btnRefreshLocalRank, "暂无数据", 5000, "温馨提示");
                }
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
                DevExpress.XtraEditors.XtraMessageBox.Show("数据导出失败，请联系管理员");
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        void btnExport_Click(object d, EventArgs e)
        {
            try
            {
                // Same guard as the recovery export, but it reads gridKeywordPageView directly.
                if (gridKeywordPageView.RowCount > 0)
                {
                    UcKeywordsManage.ExportDataGridViewToExcel(gridKeywordPageView);
                }
                else
                {
                    ShowToolTip(simpleButton5, "暂无数据", 5000, "温馨提示");
                }

            }
            catch (Exception ex)
            {
                Logs.Error(ex);
                DevExpress.XtraEditors.XtraMessageBox.Show("数据导出失败，请联系管理员");
            }
        }

        /// <summary>
        /// Has no row-count check and no exception handling, unlike the other two export handlers.
        /// </summary>
        void btnExportAll_Click(object d, EventArgs e)
        {
            UcKeywordsManage.ExportDataGridViewToExcel(gridLocalResultKeywordView);
        }

        /// <summary>
        /// Defaults to the ordinary keyword type. Any other type gets the blue no-ranking label.
        /// </summary>
        void ShowLoaded(KeywordType ktype = KeywordType.普通关键词)
        {
            if (ktype == KeywordType.普通关键词)
            {
                lbNotLoadKeywordCount.Appearance.ForeColor = Color.Green;
                lbNotLoadKeywordCount.Text = "正常关键词";
            }
            else
            {
                lbNotLoadKeywordCount.Appearance.ForeColor = Color.Blue;
                lbNotLoadKeywordCount.Text = "无排名关键词";
            }
            ShowToolTip(lbNotLoadKeywordCount, "加载完毕，请继续下一步操作", 5000, "温馨提示");
            // Fits the columns and rebinds keywordRankInfoItemsBindingSource without metadata changes. Then it enables
            // the three controls for the next step.
            gridKeywordView.BestFitColumns();
            keywordRankInfoItemsBindingSource.ResetBindings(false);
            btnStopKeywordRank.Enabled = btnSearchEngine.Enabled = cbKeywordByGroup.Enabled = true;

        }
        #region 查询操作

        void LoadZhiShuKeyWords()
        {
            List<ZhiShuModel> zhiShuList = new BLL.HttpApiManager().HttpApiRequest<List<ZhiShuModel>>("api/ZhiShu/GetList", checkDomain, true);
            List<string> keylist = new List<string>();
            // A null response becomes an empty list, which QueryKeyWords answers by posting its
            // finish callback.
            if (zhiShuList != null)
            {
                zhiShuList.ForEach(x => keylist.Add(x.Keyword));
            }
            QueryKeyWords(keylist);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="keylist"></param>
        void QueryRanking(List<string> keylist)
        {
            // Only keylist[0] is queried. Any further keys are ignored.
            if (keylist.Count == 0 || string.IsNullOrEmpty(keylist[0]))
            {
                ShowToolTip(keywordRankInterval, "关键词不能为空", 5000, "温馨提示");
                return;
            }
            string key = keylist[0];
            // 查询该关键词
            var Data = new BLL.Baidu().GetAllRanking(key, checkDomain);
            // The results are bound asynchronously on the UI thread while this thread goes on to
            // build rows from the same list.
            BeginInvoke(new System.Threading.ThreadStart(delegate ()
            {
                keywordRankInfoItemsBindingSource1.DataSource = Data;

            }));
            // 如果指定关键词无排名则显示无排名信息
            if (Data.Count == 0)
            {
                ShowToolTip(keywordRankInterval, "关键词未找到，当前网址无排名", 5000, "温馨提示");
                // An empty result posts OnRankingNotFound and stops, so no CheckKey rows are added.
                BeginInvoke(new System.Threading.ThreadStart(OnRankingNotFound));
                return;
            }
            if (keylist.Count == 0)
            {
                BeginInvoke(new System.Threading.ThreadStart(OnRankingQueryEmpty));
                return;
            }
            var webConfig = BLL.Client.DelegateSeo.GetDelegateKeyWord(key, checkDomain);
            if (webConfig != null)
            {
                // The unit price is parsed from text, times 30, times WebSeoBase, and truncated to
                // an int. For example, "2.5" with a base of 2 gives 150, and 150.9 would become
                // 150.
                var webprice = (int)(double.Parse(webConfig.Price) * 30d * BaseConfig.WebSeoBase);
                // Keeps the text up to the first '&' and appends one "&quot;". For example,
                // abc&quot;x&quot; becomes abc&quot;. When '&' is the first character, the whole
                // string is kept and another "&quot;" is added.
                if (webConfig.Standard.Contains("&quot;"))
                {
                    var std = webConfig.Standard;
                    var index = std.IndexOf("&", StringComparison.Ordinal);
                    if (index > 0)
                    {
                        std = std.Substring(0, index);
                    }
                    webConfig.Standard = std + "&quot;";
                }
                var bdapi = new BLL.Baidu();
                for (int i = 0; i < Data.Count; i++)
                {
                    var r = Data[i];
                    var item = new CheckKey();
                    try
                    {
                        //获取缓存URL
                        var caurl = bdapi.GetRedirectLink(r.LinkUrl);
                        // Every row shares the configuration's id, state and level. Only the
                        // title, rank, URL and price differ per search result.
                        item.Id = webConfig.Id;
                        item.Key = key;
                        item.CacheTitle = r.PageTitle;
                        item.KeyType = 1;
                        item.Mark = webConfig.State;
                        item.State = webConfig.State;
                        item.StateTitle = webConfig.StateTitle;
                        // The first result is charged the base price. Later results add their
                        // rank, so a base of 150 and rank 7 give 157. With a base of 0 or less, a
                        // later result is marked invalid at price 0.
                        if (i == 0)
                        {
                            item.WebPrice = webprice;
                        }
                        else if (webprice > 0)
                        {
                            item.WebPrice = webprice + r.CurrentRanking;
                        }
                        else
                        {
                            item.WebPrice = 0;
                            item.State = "无效";
                            item.StateTitle = "价格为空或者为0";
                        }
                        //设备排名
                        item.Rank = r.CurrentRanking;
                        item.Level = webConfig.Level.ToString();
                        // The first row uses the configured real URL. The others use the redirect
                        // link resolved for that result.
                        item.Url = i == 0 ? webConfig.RealUrl : caurl;
                        item.CacheUrl = caurl;
                        item.Ip = webConfig.Ip;
                        item.WebSeoBase = BaseConfig.WebSeoBase;
                        item.SeoBase = BaseConfig.SeoBase;
                        // Rows are only collected when keywordRankInfoItemsBindingSource is bound to a List of CheckKey.
                        // With any other source they are built and dropped.
                        var sj = keywordRankInfoItemsBindingSource.DataSource as List<CheckKey>;
                        if (sj != null)
                            sj.Add(item);
                        var index1 = i;
                        BeginInvoke(new System.Threading.ThreadStart(delegate ()
                        {
                            // Columns 10 to 12 are shown only while the posted callback for the
                            // first result runs. Each later callback hides them again.
                            bool is定 = index1 == 0;
                            //是定位
                            gridKeywordPageView.Columns[10].Visible = is定;
                            gridKeywordPageView.Columns[11].Visible = is定;
                            gridKeywordPageView.Columns[12].Visible = is定;
                            while (cbKeywordByGroup.IsLoading)
                            {
                                System.Threading.Thread.Sleep(200);
                            }
                        }));
                    }
                    catch (Exception e)
                    {
                        // A failure on one result is logged, and the loop moves on to the next
                        // result.
                        Logs.Error("查询关键词设置属性异常", e);
                    }
                }

            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="keylist"></param>
        void QueryKeyWords(List<string> keylist)
        {

            // The callbacks are posted with BeginInvoke, so the UI is updated after this worker
            // thread carries on or returns.
            try
            {
                if (keylist.Count == 0)
                {
                    BeginInvoke(new System.Threading.ThreadStart(OnKeywordQueryEmpty));
                    return;
                }
                string keys = string.Empty;
                // Builds a comma list with a trailing comma. For example, keys a and b give
                // "a,b,".
                keylist.ForEach(x => keys += x + ",");
                var webKeyIds = BLL.Client.DelegateSeo.GetSeoKeyIds(keys, checkDomain);
                // Pulls every run of digits that follows "id": in the reply, optionally after a
                // minus sign, into a list.
                var ids = StringHelper.getMatchValueList(webKeyIds, "((?<=\"id\": (\\b|-))\\d+\\b(?!>%#@\\$&))", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (ids != null)
                {
                    // The ids are matched to keys by position, so a count mismatch aborts the
                    // whole query. A null match list lets every key go through with id 0.
                    if (keylist.Count != ids.Count)
                    {
                        BeginInvoke(new System.Threading.ThreadStart(OnKeywordIdMismatch));
                        return;
                    }
                }
                if (keylist.Count == 0)
                {
                    BeginInvoke(new System.Threading.ThreadStart(OnKeywordQueryBegin));
                    return;
                }

                //初始化判断器
                ParallelProcessor<Model.Client.CheckKey> processor = new ParallelProcessor<Model.Client.CheckKey>(100);
                //设置并发数
                processor.ConcurrencyLevel = keylist.Count > 10 ? 3 : 2;
                //设置处理完毕处理
                processor.Stoped += Processor_Stoped;
                //定义处理的回调
                processor.Process += Processor_Process;
                for (int i = 0; i < keylist.Count; i++)
                {
                    var key = keylist[i];
                    var item = new Model.Client.CheckKey();
                    try
                    {
                        // Id 0 tells Processor_Process to look the id up for this one key.
                        item.Id = ids == null ? 0 : IntPlus.Parse(ids[i]);
                        item.Key = key;
                        item.Url = checkDomain;
                        item.Ip = String.Empty;
                        // Every item starts as invalid with no ranking. Only items the worker
                        // resolves get their state overwritten.
                        item.State = "无效";
                        item.StateTitle = "无排名";
                        item.WebSeoBase = BaseConfig.WebSeoBase;
                        item.SeoBase = BaseConfig.SeoBase;
                        processor.Enqueue(item);//入队列等待执行
                    }
                    catch (Exception ex)
                    {
                        Logs.Error(ex);
                    }
                }
                // The begin callback is posted first. Then processing starts, and
                // SetAllDataEnqueued marks that no more items will follow the ones already queued.
                BeginInvoke(new System.Threading.ThreadStart(gotoBegai));
                processor.Start();   //开始执行队列
                processor.SetAllDataEnqueued();//设置已经提交完需要处理的数据
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("查询异常，请联系管理员核实！");
                BLL.Client.OprBugs.Error("发布任务后，查询异常", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new[] { checkDomain });
            }
        }

        /// <summary>
        /// Runs when the processor stops, and posts OnKeywordQueryStopped to the UI thread.
        /// </summary>
        private void Processor_Stoped(ParallelProcessor<Model.Client.CheckKey> sender)
        {
            BeginInvoke(new System.Threading.ThreadStart(OnKeywordQueryStopped));
        }
        /// <summary>
        /// Called per queued item on a worker thread. It resolves the id if needed, fetches the
        /// configuration, copies its fields into data and appends it to the bound list.
        /// </summary>
        private void Processor_Process(ParallelProcessor<Model.Client.CheckKey> sender, Model.Client.CheckKey data)
        {
            try
            {
                // Every item waits 200 ms before its requests, so each worker makes at most about
                // five items per second.
                System.Threading.Thread.Sleep(200);
                if (data.Id == 0)
                {
                    var webKeyIds = BLL.Client.DelegateSeo.GetSeoKeyIds(data.Key, checkDomain);
                    if (webKeyIds == null)
                        return;
                    // Keeps the first id match from the single-key reply. If the match no longer
                    // looks like an id, the item is dropped without a refresh.
                    webKeyIds = StringHelper.getMatchValue(webKeyIds, "((?<=\"id\": (\\b|-))\\d+\\b(?!>%#@\\$&))", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    if (!StringHelper.IsMatch(webKeyIds, "((?<=\"id\": (\\b|-))\\d+\\b(?!>%#@\\$&))", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                        return;
                    data.Id = IntPlus.Parse(webKeyIds);
                }
                var webConfig = BLL.Client.DelegateSeo.GetDelegateKeyWord(data.Id);
                if (webConfig != null)
                {
                    // The configuration must be for the same word, compared without case or outer
                    // spaces. Otherwise the item is dropped.
                    if (data.Key.ToLower().Trim() != webConfig.Word.ToLower().Trim())
                        return;
                    var webprice = (int)(double.Parse(webConfig.Price) * 30d * data.WebSeoBase);
                    if (webConfig.Standard.Contains("&quot;"))
                    {
                        var std = webConfig.Standard;
                        var index = std.IndexOf("&", StringComparison.Ordinal);
                        if (index > 0)
                        {
                            std = std.Substring(0, index);
                        }
                        webConfig.Standard = std + "&quot;";
                    }
                    // Here Mark takes the trimmed standard text, while QueryRanking puts the state
                    // into Mark.
                    data.Mark = webConfig.Standard;
                    data.State = webConfig.State;
                    data.StateTitle = webConfig.StateTitle;
                    data.WebPrice = webprice;
                    data.Rank = IntPlus.Parse(webConfig.Pm);
                    data.Level = webConfig.Level.ToString();
                    data.Url = webConfig.RealUrl;
                    data.Ip = webConfig.Ip;
                    var sj = keywordRankInfoItemsBindingSource.DataSource as List<CheckKey>;
                    if (sj != null)
                        Invoke(new System.Threading.ThreadStart(() => sj.Add(data)));
                }
                // Locking on this means only one worker at a time waits on the synchronous Invoke
                // refresh.
                System.Threading.Monitor.Enter(this);
                try
                {
                    Invoke(new System.Threading.ThreadStart(() => keywordRankInfoItemsBindingSource.ResetBindings(false)));
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported with the item's id and URL, and the other queued items still
                // run.
                BLL.Client.OprBugs.Error("关键词查询处理异常", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new[] { data.Id.ToString(), data.Url });
            }
        }
        #endregion

        /// <summary>
        /// 批量查询的界面回调：查询开始、结束（有结果、无排名、无关键词）与编号不符
        /// </summary>
        private void gotoBegai() { ShowToolTip(keywordRankInterval, "开始查询，请稍候", 5000, "温馨提示"); }
        private void OnKeywordQueryBegin() { gotoBegai(); }
        private void OnKeywordQueryStopped() { ShowLoaded(); }
        private void OnKeywordQueryEmpty() { ShowLoaded(); }
        private void OnRankingQueryEmpty() { ShowLoaded(); }
        private void OnRankingNotFound() { ShowLoaded(KeywordType.独立关键词); }
        private void OnKeywordIdMismatch() { ShowToolTip(keywordRankInterval, "关键词编号与关键词数量不符，请重新查询", 5000, "温馨提示"); }

        /// <summary>
        /// 显示颜色
        /// </summary>
        private void gvCheckKey_RowStyle(object sender, RowStyleEventArgs e)
        {
            CheckKey row = _keywordView.GetRow(e.RowHandle) as CheckKey;
            if (row == null)
                return;
            // Rows whose state is the display value are blue, and all others are red.
            e.Appearance.ForeColor = row.State == "显示" ? Color.Blue : Color.Red;
            // The level is rewritten in place on the row object, so 1 to 6 become page labels on
            // the first styling pass. Later passes see the label, which no case matches. Other
            // values stay as they are.
            switch (row.Level)
            {
                case "1":
                    row.Level = "首页";
                    break;
                case "2":
                    row.Level = "二页";
                    break;
                case "3":
                    row.Level = "三页";
                    break;
                case "4":
                    row.Level = "四页";
                    break;
                case "5":
                    row.Level = "五页";
                    break;
                case "6":
                    row.Level = "六页";
                    break;
            }
            // The literal "none" is replaced in the row itself, so the grid and exports show the
            // substitute text.
            if (row.Ip == "none")
            {
                row.Ip = "非企业商户";
            }
            // Rebinds keywordRankInfoItemsBindingSource1 and posts the editor value after the row values have been changed
            // in place.
            keywordRankInfoItemsBindingSource1.ResetBindings(false);
            _keywordView.PostEditor();
        }
    }
}
