/*
 * Handles the keyword actions of the keyword management control: optimizing, renewing, stopping
 * and deleting selected keywords, plus site selection, engine switching, refresh, export and
 * search toggling. A button click checks the grid selection, the buy amount and the point balance.
 * It then stores an UpdateKeywordsRequset in SubmitUpdateKeywordsReq and passes it to a background
 * thread. Stop and delete requests go straight to the service. Optimize and renew requests first
 * go through a ParallelProcessor, whose Started, Process and Stoped handlers fill, rank and submit
 * the shared _AyncKeywordsModelList. Work done off the UI thread reaches controls through Invoke
 * or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SEO.UserControls
{
    partial class UcKeywordsManage
    {
        /// <summary>
        /// Entry point for the optimize, renew and stop buttons. The button's caption picks the
        /// action, the rest of the method decides whether a request is built, and
        /// SubmitUpdateKeywords runs the request on a new thread.
        /// </summary>
        private void UpOrStopKeywords_Click(object sender, EventArgs e)
        {
            // Case-query mode is read-only, so every action button does nothing there.
            if (this.KeywordsType == Common.KeywordsType.案例查询)
            {
                return;
            }
            // Optimize is the default; any sender other than a SimpleButton captioned 申请续期 or 删除
            // keeps it.
            Common.UpdateKeywordsAction action = Common.UpdateKeywordsAction.优化;
            this.GetUpdateUrlKeywordsScore();
            if (sender is DevExpress.XtraEditors.SimpleButton)
            {
                if ((sender as DevExpress.XtraEditors.SimpleButton).Text == "申请续期")
                {
                    action = Common.UpdateKeywordsAction.续期;
                    this.GetUpdateUrlKeywordsScore();
                }
                else if ((sender as DevExpress.XtraEditors.SimpleButton).Text == "删除")
                {
                    // A 删除 caption maps to the stop action, not to delete; the delete action is
                    // sent from btnDelKeywords_Click.
                    action = Common.UpdateKeywordsAction.停止;
                    this.btnRenewKeywords.Text = "申请续期";
                }
            }
            // The result is used as "a selection exists"; when it is false, a message specific to
            // the action is shown.
            bool isSelected = IsKeywordNull(action);
            if (!isSelected)
            {
                switch (action)
                {
                    case Common.UpdateKeywordsAction.续期:
                        DevExpress.XtraEditors.XtraMessageBox.Show("请选择需要进行续期操作的关键词！", "关键词");
                        break;
                    case Common.UpdateKeywordsAction.优化:
                        DevExpress.XtraEditors.XtraMessageBox.Show("请选择需要进行优化的关键词！", "关键词");
                        break;
                    case Common.UpdateKeywordsAction.停止:

                        DevExpress.XtraEditors.XtraMessageBox.Show("请选择需要进行删除的关键词！", "关键词");
                        // For the stop action the flow goes on after the prompt, so the grid's
                        // IsSelect filter below decides whether to return.
                        isSelected = true;
                        break;
                    default:
                        break;
                }
            }
            if (!isSelected)
            {
                return;
            }
            // The grid's DataSource must be a List of Get_Keywords.Model; otherwise no new request
            // is built here.
            List<DataType.Get_Keywords.Model> gridViewMode = this.dgcKeywordsList.DataSource as List<DataType.Get_Keywords.Model>;
            if (gridViewMode != null)
            {
                List<DataType.Get_Keywords.Model> lstModel = gridViewMode.FindAll(v => v.IsSelected == true);
                // The subscription period comes from cmbSubType's selected item; for example, a
                // selected "30" gives 30 days.
                int SubmitSeo = Convert.ToInt32(cmbSubType.SelectedItem);
                if (lstModel.Count <= 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("请至少选择一个{0}关键词！", action), "关键词");
                    return;
                }
                // Nothing is sent unless the user confirms with OK. The prompt shows the action,
                // buy amount, period and keyword count.
                if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("您是否要将{0}关键词成{1}操作！\r\n购买语句:{2} \r\n购买周期:{3}天 \r\n本次操作共需要：{4}个关键词",
                     btnRenewKeywords.Text, action, this.txtBuyExpression.Text, SubmitSeo, lstModel.Count),
                     "关键词", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }

                // Stays 0 for the stop action, so only optimize and renew carry a point amount.
                int deductScore = 0;
                //优化续期
                if (action == Common.UpdateKeywordsAction.优化 || action == Common.UpdateKeywordsAction.续期)
                {
                    // The buy amount must be all digits: "50" passes, while "", "5.0" or "-5" fail
                    // and return focus to the box.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtBuyExpression.Text, @"^\d+$"))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("无效的购买语句！");
                        this.txtBuyExpression.Focus();
                        return;
                    }

                    // The points needed are compared with the cached balance in
                    // BaseConfig.UserInfo.Score before any request is built.
                    if (GetUpdateUrlKeywordsScore() > BaseConfig.UserInfo.Score)
                    {
                        if (DialogResult.Yes == DevExpress.XtraEditors.XtraMessageBox.Show("点券余额不足！要充值吗？", "关键词", MessageBoxButtons.YesNo))
                        {
                            try
                            {
                                // The recharge page is reached by calling a public parameterless
                                // RechargePoints method on the parent form by reflection. If the
                                // form has no such method, GetMethod returns null, the call
                                // throws, and the catch logs it and shows an error.
                                var parForm = base.ParentForm as Form;
                                if (parForm != null)
                                {
                                    var type = parForm.GetType();
                                    System.Reflection.MethodInfo method = type.GetMethod("RechargePoints");
                                    method.Invoke(parForm, null);
                                }
                            }
                            catch (Exception ex)
                            {
                                Common.Logs.Error("购买套餐出错：", ex);
                                BLL.Client.OprBugs.Error("购买套餐出错：", ex, Common.BugProduct.客户端, BaseConfig.UserInfo.Username);
                                DevExpress.XtraEditors.XtraMessageBox.Show("跳转套餐业务页面出错！请联系客服检查");
                            }
                        }
                        // Whether or not the user recharged, the request is dropped, so they must
                        // click again once the balance has changed.
                        this.txtBuyExpression.Focus();
                        return;
                    }
                    // The digits-only text is parsed to the point amount; for example, "50" gives
                    // 50.
                    deductScore = int.Parse(this.txtBuyExpression.Text);
                }
                // Stored in a field, not only passed to the thread, because the processor's
                // Started and Stoped handlers read it later.
                this.SubmitUpdateKeywordsReq = new UpdateKeywordsRequset()
                {
                    Action = action,
                    Score = deductScore,
                    SubmitSeoTime = SubmitSeo,
                    List = lstModel
                };
            }
            // Runs on a worker thread so the service calls and rank queries don't block the UI.
            System.Threading.Thread thread = new System.Threading.Thread(() => SubmitUpdateKeywords(this.SubmitUpdateKeywordsReq));
            thread.Start();
        }
        /// <summary>
        /// Shared between the click handler and the processor handlers; each confirmed click
        /// replaces it.
        /// </summary>
        private UpdateKeywordsRequset SubmitUpdateKeywordsReq;
        /// <summary>
        /// Carries one batch: the action, the points to deduct, the period in days and the selected
        /// keywords.
        /// </summary>
        private struct UpdateKeywordsRequset
        {
            public Common.UpdateKeywordsAction Action;
            public int Score;
            public int SubmitSeoTime;
            public List<DataType.Get_Keywords.Model> List;
        }
        /// <summary>
        /// Runs on a worker thread. Stop and delete are sent at once with each keyword's current
        /// ranking. Optimize and renew first query live rankings keyword by keyword, and
        /// ParallelProcessor_Stoped submits them.
        /// </summary>
        void SubmitUpdateKeywords(UpdateKeywordsRequset action)
        {
            // Every action stops here if this library is missing from the System folder beside the
            // program.
            if (!System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "/System/nativechrome.dll"))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("检测到浏览器相关配置丢失！请通过更新软件重新更新，如果仍没解决请联系客服处理！", "关键词");
                return;
            }
            Loading ld = new Loading();
            ld.SetText("正在将关键词设置为：" + action.Action);
            ld.ShowLoading(base.FindForm());

            if (action.Action == Common.UpdateKeywordsAction.停止 || action.Action == Common.UpdateKeywordsAction.删除)
            {
                SEO.Dal.Keywords bll = new SEO.Dal.Keywords();
                List<DataType.Send_UpdateKeywords.Model> reqList = new List<DataType.Send_UpdateKeywords.Model>();
                // A null list gives an empty request list rather than an exception.
                if (action.List != null)
                {
                    foreach (var item in action.List)
                    {
                        reqList.Add(new DataType.Send_UpdateKeywords.Model()
                        {
                            KeyRank = item.CurrentRanking,
                            KeywordID = item.KeywordID
                        });
                    }
                }
                try
                {
                    DataType.Send_UpdateKeywords.Get res = bll.UpdateKeywordsStatus(BaseConfig.UserInfo, reqList, action.Action, action.Score, action.SubmitSeoTime);
                    // A null response is treated as a network failure, and the list is not
                    // reloaded.
                    if (res == null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("网络异常，请稍后再试！", "关键词");
                        return;
                    }
                    // A service error is shown, but the list is still reloaded and ReLogin still
                    // runs.
                    if (res.IsError)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(res.Error, "关键词");
                    }
                    // LoadingKeywordsList touches controls, so it is marshaled to the UI thread;
                    // an empty site and engine are passed.
                    InvokeVoid(() => LoadingKeywordsList("", ""));
                    ReLogin();
                }
                catch (Exception ex)
                {
                    ld.HideLoading(base.FindForm());
                    // When NetWorkErrorMessage returns true, the failure has been handled as a
                    // network error; any other failure is shown as a failed action, since this worker
                    // thread has no handler to rethrow it to.
                    if (NetWorkErrorMessage("关键词操作失败！", ex))
                    {
                        return;
                    }

                    DevExpress.XtraEditors.XtraMessageBox.Show("关键词操作失败！", "关键词", MessageBoxButtons.OK);
                }
            }
            else
            {
                ld.SetText(string.Format("正在获取关键词排名，请关闭该窗口！请优化完成{0}关键词", action.Action));
                // The Started handler queues the whole batch, the Process handler ranks each
                // keyword into _AyncKeywordsModelList, and the Stoped handler submits the ranks it
                // collected.
                Common.ParallelProcessor<DataType.Get_Keywords.Model> parallelProcessor = new Common.ParallelProcessor<DataType.Get_Keywords.Model>(100);
                parallelProcessor.ConcurrencyLevel = 1;
                parallelProcessor.Started += new Common.ParallelProcessor<DataType.Get_Keywords.Model>.StartedEventHandler(ParallelProcessor_Started);
                parallelProcessor.Process += new Common.ParallelProcessor<DataType.Get_Keywords.Model>.ProcessEventHandler(ParallelProcessor_Process);
                parallelProcessor.Stoped += new Common.ParallelProcessor<DataType.Get_Keywords.Model>.StopedEventHandler(ParallelProcessor_Stoped);
                parallelProcessor.Start();
            }

        }

        /// <summary>
        /// Enables or disables the action buttons from any thread. Invoke blocks the calling thread
        /// until the UI thread has applied the change.
        /// </summary>
        private void SetEbableDelegate(bool status)
        {
            MethodInvoker del = delegate()
            {
                this.btnVisitSite.Enabled = status;
                this.btnUpKeywords.Enabled = status;
                this.btnExport.Enabled = status;
                this.btnStopKeywords.Enabled = status;
                this.btnSelectUrl.Enabled = status;
            };
            if (this.InvokeRequired)
                base.Invoke(del);
            else
                del.DynamicInvoke();
        }
        /// <summary>
        /// Runs after ranking ends. It re-enables the buttons, then submits only the keywords that
        /// got a positive rank, using the stored action, points and period.
        /// </summary>
        void ParallelProcessor_Stoped(Common.ParallelProcessor<DataType.Get_Keywords.Model> sender)
        {
            try
            {
                SetEbableDelegate(true);

                // BeginInvoke needs a window handle, so the rank bars are reset only when the
                // control's handle exists.
                if (this.IsHandleCreated) this.BeginInvoke((MethodInvoker)delegate()
                {
                    this.pblAvgRank.EditValue = 0;
                    this.pblFirstPageRate.EditValue = 0;
                });
                // Ranks of 0 or less are dropped. For example, 10 ranked keywords of which 7 were
                // found gives a listCount of 7 and a warning showing 7 of 10.
                List<DataType.Send_UpdateKeywords.Model> listCount = _AyncKeywordsModelList.FindAll(v => v.KeyRank > 0);
                if (listCount.Count > 0)
                {
                    Loading ld = new Loading();
                    ld.SetText(string.Format("正在提交{0}关键词排名结果，请关闭该窗口！\r\n共{1}个关键词,请求前{2}个", this.SubmitUpdateKeywordsReq.Action, listCount.Count, _AyncKeywordsModelList.Count));
                    SEO.Dal.Keywords bll = new SEO.Dal.Keywords();
                    DataType.Send_UpdateKeywords.Get res = bll.UpdateKeywordsStatus(BaseConfig.UserInfo, listCount, this.SubmitUpdateKeywordsReq.Action, this.SubmitUpdateKeywordsReq.Score, this.SubmitUpdateKeywordsReq.SubmitSeoTime);
                    ld.HideLoading(base.FindForm());
                    if (res == null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("网络异常，请稍后再试！", "关键词");
                        return;
                    }
                    // The warning appears only when some ranked keywords were dropped for a
                    // non-positive rank.
                    if (_AyncKeywordsModelList.Count != listCount.Count)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("本次仅上报成功 {0} 个有效词！本次统计在线 {1} 个！\r\n 特别注意：你购买的本批次关键词中：如果快排一直排名20%多久，那么这部分关键词是无效的，无效关键词会计入 总查询数！", listCount.Count, _AyncKeywordsModelList.Count),
                           "关键词");
                    }
                    if (res.IsError)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(res.Error, "关键词");
                    }
                    // The list reload is queued to the UI thread; ReLogin runs right after on this
                    // thread without waiting for it.
                    if (this.IsHandleCreated) this.BeginInvoke((MethodInvoker)delegate()
                    {
                        LoadingKeywordsList("", "");
                    });
                    ReLogin();
                }
                else
                {
                    // Reached when no keyword got a positive rank, including when every query
                    // failed or returned null.
                    DevExpress.XtraEditors.XtraMessageBox.Show("未查询到关键词数据，请联系客服！", "关键词");
                }
            }
            catch (Exception ex)
            {
                if (NetWorkErrorMessage("关键词操作失败！", ex))
                {
                    return;
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("关键词操作失败！", "关键词", MessageBoxButtons.OK);
                }
            }
        }
        /// <summary>
        /// Rank results for the current batch. Started creates it afresh, Process appends to it
        /// under a lock, and Stoped reads it.
        /// </summary>
        private List<DataType.Send_UpdateKeywords.Model> _AyncKeywordsModelList = null;
        /// <summary>
        /// Disables the buttons and resets the counters, then loads every selected keyword into the
        /// processor and marks the queue as complete after the last item.
        /// </summary>
        void ParallelProcessor_Started(Common.ParallelProcessor<DataType.Get_Keywords.Model> sender)
        {
            SetEbableDelegate(false);
            _AyncKeywordsModelList = new List<DataType.Send_UpdateKeywords.Model>();
            // Invoke waits for the UI thread, so the counters are zero before the first item is
            // queued.
            base.Invoke((MethodInvoker)delegate()
            {
                this.txtQueryCount.EditValue = 0;
                this.pbQueryProgress.EditValue = 0;
            });
            foreach (var item in this.SubmitUpdateKeywordsReq.List)
            {
                sender.Enqueue(item);
            }

            sender.SetAllDataEnqueued();

        }

        /// <summary>
        /// Called once per keyword. It gets the rank either from the grid or from a live engine
        /// query, and records it with the keyword id.
        /// </summary>
        void ParallelProcessor_Process(Common.ParallelProcessor<DataType.Get_Keywords.Model> sender, DataType.Get_Keywords.Model item)
        {
            try
            {
                int rank;
                // Keywords with the status 点击屏蔽 that already have a positive ranking reuse it and
                // skip the live query.
                if (item.UpdateKeyStatue == "点击屏蔽" && item.CurrentRanking > 0)
                {
                    rank = item.CurrentRanking;
                }
                else
                {
                    Model.Client.KeywordRankInfo result = null;
                    // The engine is parsed from the combo's text; engines other than 百度 and 奇虎360
                    // leave result null.
                    switch (Common.EnumPlus.ToEnum<Common.EngineName>(this.cmbSearchEnege.Text))
                    {
                        case Common.EngineName.百度:
                            // For 百度, only independent keywords pass the page title; ordinary ones
                            // pass an empty title.
                            if (item.KeywordClass == Common.KeywordType.独立关键词)
                            {
                                result = new BLL.Client.Baidu().GetRankInfo(item.Keyword, Common.RequestPlus.GetRootUrl(item.FullUrl), Common.KeywordType.独立关键词, item.PageTitle, 0, false);
                            }
                            else
                            {
                                result = new BLL.Client.Baidu().GetRankInfo(item.Keyword, Common.RequestPlus.GetRootUrl(item.FullUrl), Common.KeywordType.普通关键词, "", 0, false);
                            }
                            break;
                        case Common.EngineName.奇虎360:
                            result = new BLL.So().GetRankInfo(item.Keyword, Common.RequestPlus.GetRootUrl(item.FullUrl), Common.KeywordType.普通关键词, "", 0);
                            break;
                    }
                    // A keyword with no result is not recorded, so it drops out of both the
                    // progress count and the submission.
                    if (result == null)
                    {
                        return;
                    }
                    rank = result.Rank;
                }
                // The progress count is incremented on the UI thread. The percentage is that count
                // times 100, divided by the number of keywords in the batch.
                if (this.IsHandleCreated) this.BeginInvoke((MethodInvoker)delegate()
                {
                    this.txtQueryCount.EditValue = int.Parse(this.txtQueryCount.EditValue.ToString()) + 1;
                    this.pbQueryProgress.EditValue = (int.Parse(this.txtQueryCount.EditValue.ToString()) * 100) / this.SubmitUpdateKeywordsReq.List.Count;
                });
                // Processor callbacks share the result list, so appends are serialized on this
                // control's monitor.
                lock (this)
                {
                    DataType.Send_UpdateKeywords.Model m = new DataType.Send_UpdateKeywords.Model()
                    {
                        KeyRank = rank,
                        KeywordID = item.KeywordID
                    };
                    _AyncKeywordsModelList.Add(m);
                }

            }
            catch (Exception ex)
            {
                // A failed query is logged locally and reported to the bug service, and the
                // keyword is left out of the results.
                Common.Logs.Error("获取关键词排名", ex);
                BLL.Client.OprBugs.Error("获取关键词排名", ex, Common.BugProduct.客户端, BaseConfig.UserInfo.Username);
            }

        }
        /// <summary>
        /// Deletes only the selected keywords that are already in the 停止优化 state; others are
        /// filtered out without notice.
        /// </summary>
        private void btnDelKeywords_Click(object sender, EventArgs e)
        {
            if (this.KeywordsType == Common.KeywordsType.案例查询)
            {
                return;
            }
            // The same selection check as the other buttons, here with the delete action.
            if (!IsKeywordNull(Common.UpdateKeywordsAction.删除))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请选择需要删除的关键词！", "关键词");
                return;
            }
            if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("您将要删除已经{0}的关键词！是否继续？（删除后不会再进行监测）", Common.UpdateKeywordsAction.删除), "关键词", MessageBoxButtons.OKCancel)
                == DialogResult.OK)
            {
                List<DataType.Send_UpdateKeywords.Model> list = new List<DataType.Send_UpdateKeywords.Model>();
                List<DataType.Get_Keywords.Model> gridViewMode = this.dgcKeywordsList.DataSource as List<DataType.Get_Keywords.Model>;
                if (gridViewMode != null)
                {
                    List<DataType.Get_Keywords.Model> lstModel = gridViewMode.FindAll(v => v.IsSelected == true);
                    foreach (DataType.Get_Keywords.Model m in lstModel)
                    {
                        // Keywords in any other state are skipped, so a mixed selection deletes
                        // only the stopped ones.
                        if (m.KeywordType == Common.KeywordsType.停止优化)
                        {
                            list.Add(new DataType.Send_UpdateKeywords.Model()
                            {
                                KeyRank = m.CurrentRanking,
                                KeywordID = m.KeywordID
                            });
                        }
                    }
                }
                // If the filter leaves nothing, the user is told and no request is sent.
                if (list.Count <= 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("选中的关键词全部在{0},请在停止优化词库操作", Common.UpdateKeywordsAction.删除));
                    return;
                }
                // The service call and the list reload run on a worker thread.
                System.Threading.ThreadStart del = delegate()
                {
                    DeleteKeywords(list, Common.UpdateKeywordsAction.删除);
                };
                System.Threading.Thread thread = new System.Threading.Thread(del);
                thread.Start();
            }
        }

        /// <summary>
        /// Sends the delete with zero points and a zero period, then reloads with the stored site
        /// and engine.
        /// </summary>
        private void DeleteKeywords(List<DataType.Send_UpdateKeywords.Model> list, Common.UpdateKeywordsAction action)
        {
            Loading ld = new Loading();
            ld.SetText("正在将关键词设置为：" + action);
            ld.ShowLoading(base.FindForm());
            SEO.Dal.Keywords bll = new SEO.Dal.Keywords();
            DataType.Send_UpdateKeywords.Get res = bll.UpdateKeywordsStatus(BaseConfig.UserInfo, list, action, 0, 0);
            // A null response is ignored here; only an error response shows a message.
            if (res != null && res.IsError)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(res.Error);
            }
            ld.HideLoading(base.FindForm());
            LoadingKeywordsList(this.m_KeywordsUrl, this.m_QuerySearchEngeer);
        }

        /// <summary>
        /// 选择网址提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectUrl_Click(object sender, EventArgs e)
        {
            // A new site selector is created on each click, and its selection event is wired to
            // load that site's keywords.
            uscSiteSelector = new UcSitesList(Common.UrlView.Part);
            uscSiteSelector.OnUrlSelected += new UcSitesList.UrlSelected(uvcUrlSelectList_OnUrlSelected);
            this.pnlUrlList.Dock = DockStyle.Fill;
            this.uscSiteSelector.Dock = DockStyle.Fill;
            this.pnlMainUrlList.Dock = DockStyle.Fill;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMainUrlList.Controls.Add(this.uscSiteSelector);

            // While viewing keywords being optimized, the stop button is relabelled and disabled.
            if (this.KeywordsType == Common.KeywordsType.正在优化)
            {
                this.btnStopKeywords.Text = "删除关键词";
                this.btnStopKeywords.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads keywords for the chosen site, using the engine currently shown.
        /// </summary>
        void uvcUrlSelectList_OnUrlSelected(object sender, UcSitesList.UrlSelectedEventArgs e)
        {
            this.SelectedLoadingKeywords(cmbSearchEnege.Text, e.Url);
        }

        /// <summary>
        /// 加载已选择网址的
        /// LoadingKeywords
        /// </summary>
        public void SelectedLoadingKeywords(string searchEngeer, string url)
        {
            // An empty engine name falls back to 百度.
            if (string.IsNullOrEmpty(searchEngeer))
            {
                searchEngeer = "百度";
            }
            // Remembered so that refresh, engine changes and delete reload this same site.
            this.m_KeywordsUrl = url;
            #region
            // Each keyword state enables only the buttons that apply to it; other states leave the
            // buttons as they are.
            switch (KeywordsType)
            {
                case Common.KeywordsType.全部状态:
                    btnVisitSite.Enabled = true;
                    btnUpKeywords.Enabled = true;
                    btnExport.Enabled = true;
                    btnStopKeywords.Enabled = true;
                    break;

                case Common.KeywordsType.正在优化:
                    btnVisitSite.Enabled = true;
                    btnUpKeywords.Enabled = false;
                    btnExport.Enabled = true;
                    btnStopKeywords.Enabled = false;
                    break;

                case Common.KeywordsType.停止优化:
                    btnVisitSite.Enabled = false;
                    btnUpKeywords.Enabled = true;
                    btnExport.Enabled = false;
                    btnStopKeywords.Enabled = true;
                    break;

                case Common.KeywordsType.已经删除:
                    btnVisitSite.Enabled = false;
                    btnUpKeywords.Enabled = true;
                    btnExport.Enabled = false;
                    btnStopKeywords.Enabled = false;
                    break;

                default:

                    break;
            }
            #endregion
            // The site list reload is queued to run after this handler returns, and only if the
            // handle exists.
            if (this.IsHandleCreated) this.BeginInvoke((MethodInvoker)delegate()
            {
                LoadingUrlList();
            });
            // Changing the selected engine raises SelectedIndexChanged, which loads the list as
            // well; the direct call below also covers an unchanged engine.
            cmbSearchEnege.SelectedItem = searchEngeer;
            LoadingKeywordsList(m_KeywordsUrl, searchEngeer);
        }

        /// <summary>
        /// 请求历史排名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSearchEnege_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Optimizing is disabled for 谷歌, which has no case in ParallelProcessor_Process's
            // engine switch; any other engine re-enables it.
            if (this.cmbSearchEnege.SelectedItem != null && this.cmbSearchEnege.SelectedItem.ToString().Equals("谷歌"))
            {
                this.btnUpKeywords.Enabled = false;
            }
            else
            {
                this.btnUpKeywords.Enabled = true;
            }
            // Reloads the kept site under the new engine; a cleared selection reloads nothing.
            if (this.cmbSearchEnege.SelectedItem != null)
            {
                LoadingKeywordsList(m_KeywordsUrl, this.cmbSearchEnege.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Both export buttons go through ExportKeywords and differ only in the format passed.
        /// </summary>
        private void btnExportXlsx_Click(object sender, EventArgs e)
        {
            ExportKeywords(ExportFormat.Xlsx);
        }

        private void btnExportXls_Click(object sender, EventArgs e)
        {
            ExportKeywords(ExportFormat.Xls);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh is ignored in case-query mode; otherwise it reloads with the stored site and
            // m_QuerySearchEngeer.
            if (this.KeywordsType == Common.KeywordsType.案例查询)
            {
                return;
            }
            LoadingKeywordsList(this.m_KeywordsUrl, this.m_QuerySearchEngeer);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // btnBackUp_Click runs first with null EventArgs. In case-query mode the button shows
            // the case panel and loads 百度 results for no site. Otherwise it toggles the grid's
            // find panel and swaps the caption between 查找 and 关闭查找.
            btnBackUp_Click(sender, null);
            if (this.KeywordsType == Common.KeywordsType.案例查询)
            {
                this.pnlCaseQuery.Visible = true;
                this.pnlKeywordsQuery.Visible = false;
                LoadingKeywordsList("", "百度");
                return;
            }
            this.gvKeywordsList.OptionsFind.AlwaysVisible = !this.gvKeywordsList.OptionsFind.AlwaysVisible;
            this.btnSearch.Text = this.btnSearch.Text == "查找" ? "关闭查找" : "查找";
        }

    }
}
