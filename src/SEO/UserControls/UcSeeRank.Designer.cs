namespace SEO.UserControls
{
    partial class UcSeeRank
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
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
            this.C加载需要标红突出 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // C加载需要标红突出
            // 
            this.C加载需要标红突出.Dock = System.Windows.Forms.DockStyle.Fill;
            this.C加载需要标红突出.Location = new System.Drawing.Point(0, 0);
            this.C加载需要标红突出.MinimumSize = new System.Drawing.Size(20, 20);
            this.C加载需要标红突出.Name = "C加载需要标红突出";
            this.C加载需要标红突出.ScriptErrorsSuppressed = true;
            this.C加载需要标红突出.Size = new System.Drawing.Size(612, 363);
            this.C加载需要标红突出.TabIndex = 0;
            this.C加载需要标红突出.WebBrowserShortcutsEnabled = false;
            // 
            // UcSeeRank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.C加载需要标红突出);
            this.Name = "UcSeeRank";
            this.Size = new System.Drawing.Size(612, 363);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser C加载需要标红突出;

    }
}
