using System;
using DevExpress.XtraEditors;
namespace SEO.UserControls
{
    partial class UcRenewalKey
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Btn续费 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lb = new DevExpress.XtraEditors.LabelControl();
            this.cmb续费月数 = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb续费月数.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn续费
            // 
            this.Btn续费.Location = new System.Drawing.Point(171, 126);
            this.Btn续费.Name = "Btn续费";
            this.Btn续费.Size = new System.Drawing.Size(87, 27);
            this.Btn续费.TabIndex = 0;
            this.Btn续费.Text = "续费";
            this.Btn续费.Click += new System.EventHandler(this.Btn续费_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 82);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "续费月数：";
            // 
            // lb
            // 
            this.lb.AllowHtmlString = true;
            this.lb.Location = new System.Drawing.Point(18, 27);
            this.lb.Name = "lb";
            this.lb.Size = new System.Drawing.Size(60, 15);
            this.lb.TabIndex = 3;
            this.lb.Text = "labelControl2";
            // 
            // cmb续费月数
            // 
            this.cmb续费月数.EditValue = "1个月(默认)";
            this.cmb续费月数.Location = new System.Drawing.Point(118, 79);
            this.cmb续费月数.Name = "cmb续费月数";
            this.cmb续费月数.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb续费月数.Properties.Items.AddRange(new object[] {
            "1个月(默认)",
            "3个月",
            "6个月",
            "12个月"});
            this.cmb续费月数.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmb续费月数.Size = new System.Drawing.Size(140, 21);
            this.cmb续费月数.TabIndex = 4;
            // 
            // UcRenewalKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmb续费月数);
            this.Controls.Add(this.lb);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.Btn续费);
            this.Name = "UcRenewalKey";
            this.Size = new System.Drawing.Size(317, 181);
            ((System.ComponentModel.ISupportInitialize)(this.cmb续费月数.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton Btn续费;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lb;
        private DevExpress.XtraEditors.ComboBoxEdit cmb续费月数;


    }
}
