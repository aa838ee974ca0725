/*
 * Lets the user select low-ranked keywords from the grid bound through keywordRankInfoItemsBindingSource, keeps a running
 * total, and hands the selection over for optimisation, while a second grid (gridKeywordPageView) lists
 * keywords already handed over. Clicking a row in gridKeywordView either opens the rank viewer or
 * toggles the Check or Check3 flag; each toggle recomputes the total in lbLoadMaxKeywordCount through
 * GetPrice. btnDelegate_Click checks the total against the account balance, then either opens the
 * parent form's top-up dialog or runs SendRequest on a worker thread, which reloads the list
 * afterwards. GladLoadKeyWord and gladBtnRefreshKeyWord_Click do nothing while isFirst is
 * false, and the last two handlers set the text and colour of the handed-over rows.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Model;
using BLL.Client;
using Model.Client;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Common;
using SEO.Dal;
using System.Text;
using DevExpress.XtraGrid.Columns;
using DelegateSeo = SEO.Dal.DelegateSeo;

namespace SEO.UserControls
{
    public partial class UcDelegateSeo : BaseClientControl
    {
        #region 事件

        /// <summary>
        /// Picks its action by the clicked column: the two rank-viewer columns return early, the
        /// selection columns toggle a flag and recompute the price, and every other path ends by
        /// refitting the column widths.
        /// </summary>
        private void gridViewKeyWord_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Negative row handles belong to grid rows with no data object behind them, such as
            // group rows, so those clicks are ignored.
            if (e.RowHandle < 0)
            {
                return;
            }
            try
            {
                // The `as` cast gives null when the row holds no CheckKey, which is reported as a
                // failed row read.
                var keywordInfos = gridKeywordView.GetRow(e.RowHandle) as CheckKey;
                if (keywordInfos == null)
                {
                    ShowToolTip("获取行数据失败");
                    return;
                }

                //查看排名
                if (e.Column == gKeyword)
                {
                    // Only when the role value is 3 or higher do left and right clicks differ;
                    // below that, both buttons open the encoded search URL.
                    if ((int)BaseConfig.UserInfo.Role >= 3)
                    {
                        if (e.Button == MouseButtons.Right)
                        {
                            // ToUpper applies to the whole encoded string, so any Latin letters in
                            // the keyword are upper-cased as well as the escape sequences.
                            var url = "http://www.baidu.com/s?ie=utf-8&wd=" + StringHelper.UrlEncode(keywordInfos.Key, Encoding.UTF8).ToUpper();
                            UcSeeRank.Init(url, keywordInfos.Rank, checkDomain, "");
                        }
                        else
                        {
                            // Here the keyword is not encoded into the URL; it is passed
                            // separately as a "key=" string in the last argument.
                            UcSeeRank.Init("http://www.baidu.com/#ie=utf-8&wd=", keywordInfos.Rank, checkDomain, "key=" + keywordInfos.Key);
                        }
                    }
                    else
                    {
                        var url = "http://www.baidu.com/s?ie=utf-8&wd=" + StringHelper.UrlEncode(keywordInfos.Key, Encoding.UTF8).ToUpper();
                        UcSeeRank.Init(url, keywordInfos.Rank, checkDomain, "");
                    }
                    return;
                }
                else if (e.Column == gDestUrl)
                {
                    // The cell is overwritten with whatever UcSeeRank.ResultUrl holds once Init
                    // returns, so the displayed hit URL follows the viewer's last result.
                    UcSeeRank.Init(keywordInfos.CacheUrl, keywordInfos.Rank, checkDomain, "");
                    //更新命中URL
                    gridKeywordView.SetRowCellValue(e.RowHandle, gDestUrl, UcSeeRank.ResultUrl);
                    gridKeywordView.BestFitColumns();
                    return;
                }
                else
                {
                    if (e.Column == gbNum || e.Column == gRank)
                    {
                        // Rows with KeyType 1 can be selected only if their CacheUrl contains
                        // checkDomain. The check covers both selection columns before either toggle
                        // runs.
                        if (keywordInfos.KeyType == 1 && !keywordInfos.CacheUrl.Contains(checkDomain))
                        {
                            ShowToolTip("只有命中URL的URL才能选中");
                            return;
                        }
                    }

                    // This branch does not return, so it also reaches BestFitColumns. Its target
                    // comes from keywordRankInterval.EditValue rather than checkDomain.
                    if (e.Column == keywordGColumn)
                    {
                        //首页查看命中URL
                        UcSeeRank.Init(UrlHelper.GetSearchUrlOfMaxRank(keywordInfos.Key, Common.BaiduSearch.Baidu, keywordInfos.Rank), keywordInfos.Rank, keywordRankInterval.EditValue.ToString(), "");
                    }
                    //普通选中
                    if (e.Column == gbNum)
                    {
                        // The Check flag applies only to ranks above 10. For example, rank 10 gets
                        // the tooltip and stays unchanged, while rank 11 toggles.
                        if (keywordInfos.Rank <= 10)
                        {
                            ShowToolTip("排名小于10名,无需加选", 2000);
                        }
                        else
                        {
                            if (keywordInfos.Check3)
                            {
                                ShowToolTip("当前已加选,不可重复", 2000);
                            }

                            // Check and Check3 are separate flags. A row with both set adds both
                            // Price and Price3 to the total.
                            gridKeywordView.SetRowCellValue(e.RowHandle, gbNum, !keywordInfos.Check);

                            // PostEditor commits the edited value to the bound object before
                            // GetPrice reads the list, so the new flag is included in the sum.
                            gridKeywordView.PostEditor();
                            GetPrice();
                        }
                    }
                    else if (e.Column == gRank)
                    {
                        // The Check3 flag takes ranks 4 to 20 inclusive. Rank 3 and rank 21 are
                        // refused, while rank 4 and rank 20 toggle.
                        if (keywordInfos.Rank <= 3 || keywordInfos.Rank > 20)
                        {
                            ShowToolTip("排名小于3名或排名大于20名,无需加选", 2000);
                        }
                        else
                        {
                            if (keywordInfos.Check)
                            {
                                ShowToolTip("当前已加选,不可重复", 2000);
                            }

                            gridKeywordView.SetRowCellValue(e.RowHandle, gRank, !keywordInfos.Check3);

                            gridKeywordView.PostEditor();
                            GetPrice();
                        }
                    }
                }

                gridKeywordView.BestFitColumns();

            }
            catch (Exception ex)
            {
                // Any failure in the handler is logged with its exception, and the user sees only
                // a generic message.
                Common.Logs.Error("点击表格发生错误", ex);
                XtraMessageBox.Show("获取行数据发生错误", "提示");
            }
        }

        /// <summary>
        /// 统计从选择框中 统计费用
        /// </summary>
        private void GetPrice()
        {
            // Adds Price for each Check row, Price3 for each Check3 row and WebPrice for each
            // WebCheck row. For example, a row with Price 50 and Price3 30 that has both flags set
            // adds 80. If the data source is not a List<CheckKey>, the total shows 0.
            var keylist = keywordRankInfoItemsBindingSource.DataSource as List<CheckKey>;
            var price = 0;
            if (keylist != null)
            {
                foreach (var keywordInfo in keylist)
                {
                    if (keywordInfo.Check)
                    {
                        price += keywordInfo.Price;
                    }
                    if (keywordInfo.Check3)
                    {
                        price += keywordInfo.Price3;
                    }
                    if (keywordInfo.WebCheck)
                    {
                        price += keywordInfo.WebPrice;
                    }
                }
            }
            lbLoadMaxKeywordCount.Text = price.ToString();
            // ResetBindings(false) refreshes the displayed values without rebuilding the column
            // layout, so the grid shows the toggled flags.
            keywordRankInfoItemsBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// 批量托管
        /// </summary>
        private void btnDelegate_Click(object sender, EventArgs e)
        {
            var keylist = keywordRankInfoItemsBindingSource.DataSource as List<CheckKey>;
            if (keylist == null)
            {
                ShowToolTip(btnSearchEngine, "获取关键词发生错误");
                return;
            }

            //过滤出所有需要托管的关键词
            var needSend = keylist.FindAll(it => it.Check == true && it.Rank > 10);
            needSend.AddRange(keylist.FindAll(it => it.Check3 == true && it.Rank > 3));
            needSend.AddRange(keylist.FindAll(it => it.WebCheck == true));
            if (needSend.Count == 0)
            {
                ShowToolTip(btnSearchEngine, "请选择排名大于10的关键词进行批量托管");
                return;
            }
            var num = 0;
            // Adds each entry's Price, or Price3 for a Check3 row as GetPrice does, once for every
            // appearance in needSend. For example, a row with Price 50 that is listed twice
            // contributes 100.
            needSend.ForEach(it => num += it.Check3 ? it.Price3 : it.Price);

            //判断当期余额是否足够充值优化
            if (BaseConfig.UserInfo.Money < num)
            {
                if (DialogResult.OK == XtraMessageBox.Show("关键词" + needSend.Count + "个,共需费用:" + num + "元,当前账户余额不足,是否跳转查看更多信息", "提示", MessageBoxButtons.OKCancel))
                {
                    try
                    {
                        var color = ParentForm;
                        if (color != null)
                        {
                            Type t = color.GetType();

                            // Looks up a public method by name on the parent form's runtime type.
                            // If that type lacks the method, GetMethod returns null, and the
                            // Invoke call then throws into the catch below.
                            System.Reflection.MethodInfo f = t.GetMethod("GladFormShowLeftBtnFeeChargingDlg");
                            f.Invoke(color, null);
                        }
                    }
                    catch (Exception exception)
                    {
                        Common.Logs.Error("无法在关键词页面打开充值页面", exception);
                        BLL.Client.OprBugs.Error("无法在关键词页面打开充值页面", exception, Common.BugProduct.客户端, BaseConfig.UserInfo.Username);
                        XtraMessageBox.Show("打开充值页面失败");
                    }
                }
                return;
            }

            DialogResult dlg = XtraMessageBox.Show("关键词" + needSend.Count + "个,共需费用:" + num + "元,是否托管?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dlg == DialogResult.OK)
            {
                // The request runs on a separate thread so the UI stays responsive. The lambda
                // captures needSend and num as they were when the user confirmed.
                ThreadStart thread = () => SendRequest(needSend, num);
                new Thread(thread).Start();
            }
        }

        /// <summary>
        /// 提交托管请求
        /// </summary>
        /// <param name="list"></param>
        /// <param name="count"></param>
        private void SendRequest(List<CheckKey> list, int count)
        {
            try
            {
                // Runs on the worker thread. SendList receives the user, checkDomain, the selected
                // entries and the computed total.
                var result = DelegateSeo.SendList(BaseConfig.UserInfo, checkDomain, list, count);

                if (result.Status)
                {
                    XtraMessageBox.Show("托管成功,请到客户端查看.\r\n如需修改关键词或添加名单,请在客户端关键词页面继续添加即可,故该页面将被清空请知晓", "提示");
                    ThreadStart threadStart = () =>
                    {
                        CleanHtml();
                    };
                    // BeginInvoke queues CleanHtml on the control's UI thread, because the worker
                    // thread must not touch the controls directly.
                    BeginInvoke(threadStart);
                }
                else
                {
                    XtraMessageBox.Show(result.Message, "出错了", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // ReLogin and then GladLoadKeyWord, which reads the editors and sets the columns,
                // are queued on the UI thread whether the request succeeded or failed.
                BeginInvoke(new ThreadStart(ReLogin));
                BeginInvoke(new EventHandler(GladLoadKeyWord), null, null);
            }
            catch (Exception ee)
            {
                // Failures here are logged, then shown to the user on the UI thread.
                Common.Logs.Error(ee);
                BeginInvoke(new ThreadStart(() => XtraMessageBox.Show(ee.Message, "出错了", MessageBoxButtons.OK, MessageBoxIcon.Warning)));
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void btnSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            var keylist = keywordRankInfoItemsBindingSource.DataSource as List<CheckKey>;
            if (keylist != null)
                foreach (var it in keylist)
                {
                    // Only rows ranked above 10 follow the select-all checkbox, and rows ranked 10
                    // or better keep their current Check value.
                    if (it.Rank > 10)
                    {
                        it.Check = cbKeywordByGroup.Checked;
                    }
                }
            keywordRankInfoItemsBindingSource.ResetBindings(false);
            // GetPrice resets the bindings again and rewrites the total, so the total always
            // matches the flags after a select-all.
            GetPrice();
        }

        /// <summary>
        /// 显示或隐藏查询面板
        /// </summary>
        private void gladBtnRefreshKeyWord_Click(object sender, EventArgs e)
        {
            if (!isFirst)
            {
                ShowToolTip(simpleButton1, "正在加载请等待", 5000);
                return;
            }
            // The caption and the always-visible find panel of gridKeywordPageView switch together, so each
            // click reverses both.
            cbxKeywordType.Text = cbxKeywordType.Text == "隐藏查询面板" ? "打开查询面板" : "隐藏查询面板";
            gridKeywordPageView.OptionsFind.AlwaysVisible = !gridKeywordPageView.OptionsFind.AlwaysVisible;
        }

        /// <summary>
        /// 刷新所有关键词
        /// </summary>
        private void GladLoadKeyWord(object sender, EventArgs e)
        {
            if (!isFirst)
            {
                ShowToolTip(simpleButton1, "正在加载请等待", 5000);
                return;
            }
            try
            {
                Common.KeyDelegateStatus status;
                // Each status text chooses both the status to request and which grid columns are
                // visible. Any other text requests 优化中 and hides only two columns.
                switch (cmbHangup.EditValue.ToString())
                {
                    case "优化中":
                        status = Common.KeyDelegateStatus.优化中;
                        btnJumpUrl.Visible = gResultColumn.Visible = gUpdateTimeColumn.Visible = false;
                        gAddTimeColumn.Visible = gEndTimeColumn.Visible = gStatusColumn.Visible = true;
                        break;
                    case "已达标":
                        status = Common.KeyDelegateStatus.已达标;
                        btnJumpUrl.Visible = gResultColumn.Visible = gUpdateTimeColumn.Visible = true;
                        gAddTimeColumn.Visible = gEndTimeColumn.Visible = gStatusColumn.Visible = false;
                        break;
                    case "已完成":
                        status = Common.KeyDelegateStatus.已完成;
                        btnJumpUrl.Visible = gResultColumn.Visible = gUpdateTimeColumn.Visible = true;
                        gAddTimeColumn.Visible = gEndTimeColumn.Visible = true;
                        gStatusColumn.Visible = false;
                        break;
                    case "未达标":
                        status = Common.KeyDelegateStatus.未达标;
                        btnJumpUrl.Visible = gResultColumn.Visible = gUpdateTimeColumn.Visible = gStatusColumn.Visible = false;
                        gAddTimeColumn.Visible = gEndTimeColumn.Visible = true;
                        break;
                    default:
                        status = Common.KeyDelegateStatus.优化中;
                        gResultColumn.Visible = gUpdateTimeColumn.Visible = false;
                        break;
                }
                // Loading runs off the UI thread. If EditValue is null, ToString throws before the
                // thread starts, and the catch shows the waiting tooltip instead.
                ThreadStart threadStart = () => GetKeyWord(status);
                new Thread(threadStart).Start();
            }
            catch (Exception)
            {
                ShowToolTip(simpleButton1, "正在加载请等待", 5000);
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 获取托管关键词
        /// </summary>
        /// <param name="keyStatus"></param>
        private void GetKeyWord(Common.KeyDelegateStatus keyStatus)
        {
            try
            {
                //获取关键词
                var get = DelegateSeo.GetList(BaseConfig.UserInfo, keyStatus);

                ThreadStart threadStart = () =>
                {
                    keywordRankInfoItemsBindingSource1.DataSource = get.List;
                };
                BeginInvoke(threadStart);
            }
            catch (Exception ex)
            {
                // The error is logged, then shown to the user on the UI thread; this worker thread
                // has no handler to rethrow it to.
                Common.Logs.Error(ex);
                BeginInvoke(new ThreadStart(() => XtraMessageBox.Show(ex.Message, "提示")));
            }
        }

        /// <summary>
        /// 托管成功后清空查询结果
        /// </summary>
        private void CleanHtml()
        {
            lock (checkKeys)
                checkKeys.Clear();
            keywordRankInfoItemsBindingSource.DataSource = new List<CheckKey>();
            GetPrice();
        }

        /// <summary>
        /// 使数据表格中的关键词类型和托管状态按数字显示为可读explain
        /// </summary>
        private void gridViewKeyword_CustomColumnDisplayText(object sender, CustomColumnDataEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }

            var obj = gridKeywordPageView.GetRow(e.RowHandle) as KeyDelegate;
            if (obj == null)
            {
                return;
            }
            if (e.Column == gUpdateInfoColumn)
            {
                // The integer Status is parsed through its string form. Enum.Parse also accepts a
                // number that has no named member, and that value then displays as the number
                // itself.
                var status = (Common.KeyDelegateStatus)Enum.Parse(typeof(Common.KeyDelegateStatus), obj.Status.ToString());
                e.Value = status.ToString();
            }

            if (e.Column == gLocalRankColumn)
            {
                var keyType = (Common.KeyDelegateKeyType)Enum.Parse(typeof(Common.KeyDelegateKeyType), obj.KeyType.ToString());
                // The key type name has "普通查假" removed and "查询劫持" replaced with "伪原创". When Title
                // is non-empty, "[查询劫持]" is appended.
                e.Value = keyType.ToString().Replace("普通查假", "").Replace("查询劫持", "伪原创") + (string.IsNullOrEmpty(obj.Title) ? "" : "[查询劫持]");
            }

            if (e.Column == btnJumpUrl)
            {
                // Status 1 or 2 shows "查看分类", and any other status shows "分类未完成". The style
                // handler colours the cell based on this text.
                if (obj.Status == 1 || obj.Status == 2)
                {
                    e.Value = "查看分类";
                }
                else
                {
                    e.Value = "分类未完成";
                }
            }
        }

        /// <summary>
        /// 设置数据表格中的关键词状态为不同的颜色:未达标:红色,已达标:绿色,已完成:蓝色
        /// </summary>
        private void gridViewKeyword_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }

            if (e.Column == gUpdateInfoColumn)
            {
                // The cell value's string form is compared with the status names, and a value
                // matching none of them keeps the default colour.
                var value = e.CellValue.ToString();
                if (value == Common.KeyDelegateStatus.未达标.ToString())
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
                if (value == Common.KeyDelegateStatus.已达标.ToString())
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Green;
                }
                if (value == Common.KeyDelegateStatus.已完成.ToString())
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Blue;
                }
            }
            else if (e.Column == btnJumpUrl)
            {
                string value = e.CellValue.ToString();
                // Cells reading "查看分类" turn green, and every other value turns red.
                if (value == "查看分类")
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
            }
            else if (e.Column == KeywordColumn)
            {
                var row = gridKeywordPageView.GetRow(e.RowHandle) as KeyDelegate;
                if (row == null)
                {
                    return;
                }
                // Rows whose UserName differs from the logged-in user's are marked green in this
                // column, while the user's own rows keep the default colour.
                if (row.UserName != BaseConfig.UserInfo.Username)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Green;
                }
            }
        }

        #endregion
    }
}
