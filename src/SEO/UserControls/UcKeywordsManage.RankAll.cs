/*
 * Runs a ranking query over the keywords bound to the grid, after a confirmation dialog and a
 * chain of guard checks that each show a tooltip and return. A ParallelProcessor drives the work:
 * Started fills its queue from the grid's data source, Process handles each keyword, and Stoped
 * re-arms the start and passes the remaining work to the UI thread. The boolean canStartRankQuery, shared
 * by the start and stop handlers, lets only one pass run at a time. A separate check handler keeps
 * the option checked only for certain account levels and scores.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SEO.UserControls
{
	public partial class UcKeywordsManage : BaseClientControl
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void StartButton_Click(object sender, global::System.EventArgs e)
		{
			// Choosing Cancel aborts before any check runs or any state changes.
			if (global::System.Windows.Forms.DialogResult.Cancel == global::DevExpress.XtraEditors.XtraMessageBox.Show(GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(56426), GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(26138), global::System.Windows.Forms.MessageBoxButtons.OKCancel))
			{
				return;
			}
			// The editor's value is compared as text with two fixed values, and each match refuses
			// the start with its own tooltip.
			if (((object)((global::DevExpress.XtraEditors.BaseEdit)this.comboPageType).EditValue).ToString() == GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(4514))
			{
				BaseClientControl.ShowToolTip(this.btnStart, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(56506), 5000, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1858));
				return;
			}
			if (((object)((global::DevExpress.XtraEditors.BaseEdit)this.comboPageType).EditValue).ToString() == GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(4564))
			{
				BaseClientControl.ShowToolTip(this.btnStart, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(56606), 5000, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1858));
				return;
			}
			// The `as` cast yields null for a missing or differently typed source, so that case
			// and an empty list get the same tooltip.
			List<DataType.Get_Keywords.Model> keywords = this.bindingSource.DataSource as List<DataType.Get_Keywords.Model>;
			if (keywords == null)
			{
				BaseClientControl.ShowToolTip(this.btnStart, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(56706), 5000, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1858));
				return;
			}
			if (keywords.Count == 0)
			{
				BaseClientControl.ShowToolTip(this.btnStart, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(56706), 5000, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1858));
				return;
			}
			// The flag is cleared when a pass starts and set again only in Processor_Stoped, so a
			// click during a run is refused here.
			if (!this.canStartRankQuery)
			{
				BaseClientControl.ShowToolTip(this.btnStart, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(56752), 5000, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1858));
				return;
			}
			Common.ParallelProcessor<DataType.Get_Keywords.Model> processor = new Common.ParallelProcessor<DataType.Get_Keywords.Model>(100);
			// The handlers are attached before Start so that Started is there to fill the queue.
			processor.Stoped += new Common.ParallelProcessor<DataType.Get_Keywords.Model>.StopedEventHandler(this.Processor_Stoped);
			processor.Process += new Common.ParallelProcessor<DataType.Get_Keywords.Model>.ProcessEventHandler(this.Processor_Process);
			processor.Started += new Common.ParallelProcessor<DataType.Get_Keywords.Model>.StartedEventHandler(this.Processor_Started);
			// Business-level accounts get three concurrent workers and every other level gets one.
			processor.ConcurrencyLevel = ((BaseConfig.UserInfo.UserLevel == Common.UserLevel.企业用户) ? 3 : 1);
			this.canStartRankQuery = false;
			processor.Start();
			this.btnStart.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(56794);
			this.btnStart.Enabled = false;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Processor_Started(Common.ParallelProcessor<DataType.Get_Keywords.Model> sender)
		{
			// The list is read again from the data source; a null list enqueues nothing.
			List<DataType.Get_Keywords.Model> keywords = this.bindingSource.DataSource as List<DataType.Get_Keywords.Model>;
			if (keywords != null)
			{
				foreach (DataType.Get_Keywords.Model keyword in keywords)
				{
					sender.Enqueue(keyword);
				}
			}
			// The queue is still marked complete when nothing was enqueued.
			sender.SetAllDataEnqueued();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Processor_Process(Common.ParallelProcessor<DataType.Get_Keywords.Model> sender, DataType.Get_Keywords.Model keyword)
		{
			try
			{
				if (keyword != null)
				{
					// The 网站主 role queries every keyword; other roles query only keywords with
					// IsOptimization set and skip the rest without notice.
					if (BaseConfig.UserInfo.Role == Common.UserRole.网站主)
					{
						this.UpdateKeywordRank(keyword, this.comboFilter1.SelectedItem.ToString(), GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(54546));
					}
					else if (keyword.IsOptimization)
					{
						this.UpdateKeywordRank(keyword, this.comboFilter1.SelectedItem.ToString(), GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(54546));
					}
				}
			}
			catch (Exception e)
			{
				// Errors are logged and kept inside the handler, so one failing keyword does not
				// escape it.
				Common.Logs.Error(e);
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Processor_Stoped(Common.ParallelProcessor<DataType.Get_Keywords.Model> sender)
		{
			this.canStartRankQuery = true;
			// RestoreLoadButton is queued onto the UI thread only when the control's handle exists.
			if (base.IsHandleCreated)
			{
				base.BeginInvoke(new MethodInvoker(this.RestoreLoadButton));
			}
			BaseClientControl.ShowToolTip(this.btnStart, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(56810), 5000, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1858));
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OptionCheck_CheckedChanged(object sender, global::System.EventArgs e)
		{
			// For example, a business account at 250 or a free account at 599 goes to the else
			// branch and is unchecked, while one at 300 or 600 keeps the option; every other level
			// is always unchecked.
			if (BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户 && BaseConfig.UserInfo.Score >= 600 || BaseConfig.UserInfo.UserLevel == Common.UserLevel.企业用户 && BaseConfig.UserInfo.Score >= 300)
			{
				BaseClientControl.ShowToolTip(this.checkEditTop2, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(56892), 5000, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1858));
			}
			else
			{
				this.checkEditTop2.CheckState = CheckState.Unchecked;
				BaseClientControl.ShowToolTip(this.checkEditTop2, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(56992), 5000, GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1858));
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on explicit disposal and when it is set, and the base
			// call always runs.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
