namespace SEO.UserControls
{
    partial class UcSiteSafe
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.barManager = new BaseBarManager();
            this.lblStateTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblState = new DevExpress.XtraEditors.LabelControl();
            this.picState = new DevExpress.XtraEditors.PictureEdit();
            this.lblScore = new DevExpress.XtraEditors.LabelControl();
            this.lblItems = new DevExpress.XtraEditors.LabelControl();
            this.lblLoudong = new DevExpress.XtraEditors.LabelControl();
            this.lblPangzhu = new DevExpress.XtraEditors.LabelControl();
            this.lblXujia = new DevExpress.XtraEditors.LabelControl();
            this.lblGuama = new DevExpress.XtraEditors.LabelControl();
            this.lblCuangai = new DevExpress.XtraEditors.LabelControl();
            this.lblViolation = new DevExpress.XtraEditors.LabelControl();
            this.lblGoogle = new DevExpress.XtraEditors.LabelControl();
            this.linkReport = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picState.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Dock = System.Windows.Forms.DockStyle.Top;
            this.barManager.Location = new System.Drawing.Point(0, 0);
            this.barManager.Name = "barManager";
            this.barManager.Size = new System.Drawing.Size(1071, 26);
            this.barManager.TabIndex = 0;
            this.barManager.OnSearch += new BaseBarManager.Search(this.BarManager_OnSearch);
            // 
            // lblStateTitle
            // 
            this.lblStateTitle.Location = new System.Drawing.Point(50, 76);
            this.lblStateTitle.Name = "lblStateTitle";
            this.lblStateTitle.Size = new System.Drawing.Size(52, 14);
            this.lblStateTitle.TabIndex = 1;
            this.lblStateTitle.Text = "安全状态：";
            // 
            // lblState
            // 
            this.lblState.AllowHtmlString = true;
            this.lblState.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblState.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblState.Location = new System.Drawing.Point(108, 76);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(24, 15);
            this.lblState.TabIndex = 2;
            this.lblState.Text = "安全";
            // 
            // picState
            // 
            this.picState.EditValue = global::SEO.Properties.Resources.scan5;
            this.picState.Location = new System.Drawing.Point(50, 132);
            this.picState.Name = "picState";
            this.picState.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picState.Properties.Appearance.Options.UseBackColor = true;
            this.picState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picState.Size = new System.Drawing.Size(111, 104);
            this.picState.TabIndex = 3;
            // 
            // lblScore
            // 
            this.lblScore.Appearance.Font = new System.Drawing.Font("Tahoma", 35F);
            this.lblScore.Location = new System.Drawing.Point(196, 132);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(73, 57);
            this.lblScore.TabIndex = 4;
            this.lblScore.Text = "0分";
            this.lblScore.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            // 
            // lblItems
            // 
            this.lblItems.AllowHtmlString = true;
            this.lblItems.Location = new System.Drawing.Point(346, 132);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(72, 195);
            this.lblItems.TabIndex = 5;
            this.lblItems.Text = "漏洞检测：\r\n\r\n旁注检测：\r\n\r\n虚假检测：\r\n\r\n挂马检测：\r\n\r\n篡改检测：\r\n\r\n违规检测：\r\n\r\n谷歌检测：";
            // 
            // lblLoudong
            // 
            this.lblLoudong.Location = new System.Drawing.Point(439, 132);
            this.lblLoudong.Name = "lblLoudong";
            this.lblLoudong.Size = new System.Drawing.Size(24, 14);
            this.lblLoudong.TabIndex = 6;
            this.lblLoudong.Text = "无数据";
            this.lblLoudong.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            // 
            // lblPangzhu
            // 
            this.lblPangzhu.Location = new System.Drawing.Point(439, 162);
            this.lblPangzhu.Name = "lblPangzhu";
            this.lblPangzhu.Size = new System.Drawing.Size(24, 14);
            this.lblPangzhu.TabIndex = 7;
            this.lblPangzhu.Text = "无数据";
            // 
            // lblXujia
            // 
            this.lblXujia.Location = new System.Drawing.Point(439, 192);
            this.lblXujia.Name = "lblXujia";
            this.lblXujia.Size = new System.Drawing.Size(24, 14);
            this.lblXujia.TabIndex = 8;
            this.lblXujia.Text = "无数据";
            // 
            // lblGuama
            // 
            this.lblGuama.Location = new System.Drawing.Point(439, 222);
            this.lblGuama.Name = "lblGuama";
            this.lblGuama.Size = new System.Drawing.Size(24, 14);
            this.lblGuama.TabIndex = 9;
            this.lblGuama.Text = "无数据";
            // 
            // lblCuangai
            // 
            this.lblCuangai.Location = new System.Drawing.Point(439, 252);
            this.lblCuangai.Name = "lblCuangai";
            this.lblCuangai.Size = new System.Drawing.Size(24, 14);
            this.lblCuangai.TabIndex = 10;
            this.lblCuangai.Text = "无数据";
            // 
            // lblViolation
            // 
            this.lblViolation.Location = new System.Drawing.Point(439, 282);
            this.lblViolation.Name = "lblViolation";
            this.lblViolation.Size = new System.Drawing.Size(24, 14);
            this.lblViolation.TabIndex = 11;
            this.lblViolation.Text = "无数据";
            // 
            // lblGoogle
            // 
            this.lblGoogle.Location = new System.Drawing.Point(439, 313);
            this.lblGoogle.Name = "lblGoogle";
            this.lblGoogle.Size = new System.Drawing.Size(24, 14);
            this.lblGoogle.TabIndex = 12;
            this.lblGoogle.Text = "无数据";
            // 
            // linkReport
            // 
            this.linkReport.AutoSize = true;
            this.linkReport.Location = new System.Drawing.Point(47, 315);
            this.linkReport.Name = "linkReport";
            this.linkReport.Size = new System.Drawing.Size(184, 14);
            this.linkReport.TabIndex = 13;
            this.linkReport.TabStop = true;
            this.linkReport.Text = "查看完整检测报告";
            this.linkReport.Visible = false;
            this.linkReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkReport_LinkClicked);
            // 
            // UcSiteSafe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkReport);
            this.Controls.Add(this.lblGoogle);
            this.Controls.Add(this.lblViolation);
            this.Controls.Add(this.lblCuangai);
            this.Controls.Add(this.lblGuama);
            this.Controls.Add(this.lblXujia);
            this.Controls.Add(this.lblPangzhu);
            this.Controls.Add(this.lblLoudong);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.lblScore);
            this.Controls.Add(this.picState);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblStateTitle);
            this.Controls.Add(this.barManager);
            this.Name = "UcSiteSafe";
            this.Size = new System.Drawing.Size(1071, 560);
            ((System.ComponentModel.ISupportInitialize)(this.picState.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BaseBarManager barManager;
        private DevExpress.XtraEditors.LabelControl lblStateTitle;
        private DevExpress.XtraEditors.LabelControl lblState;
        private DevExpress.XtraEditors.PictureEdit picState;
        private DevExpress.XtraEditors.LabelControl lblScore;
        private DevExpress.XtraEditors.LabelControl lblItems;
        private DevExpress.XtraEditors.LabelControl lblLoudong;
        private DevExpress.XtraEditors.LabelControl lblPangzhu;
        private DevExpress.XtraEditors.LabelControl lblXujia;
        private DevExpress.XtraEditors.LabelControl lblGuama;
        private DevExpress.XtraEditors.LabelControl lblCuangai;
        private DevExpress.XtraEditors.LabelControl lblViolation;
        private DevExpress.XtraEditors.LabelControl lblGoogle;
        private System.Windows.Forms.LinkLabel linkReport;
    }
}
