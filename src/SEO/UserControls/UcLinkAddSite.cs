/*
 * Collects a website entry from a form and submits it to the online service. The constructor binds
 * the category lookup to BaseConfig.SiteClass, storing Id and showing Name. The add button checks
 * the fields in a fixed order and stops at the first failure, showing a tooltip and focusing that
 * field. Once every check passes, it builds a LinkInfoExchange, fills its keyword string through
 * Getkw and sends it with HttpApiManager. Only a failed request is reported, and success leaves
 * the form unchanged.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Model.Client;
using SEO.Dal;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Web;
using DevExpress.XtraEditors.Repository;
using Common;


namespace SEO.UserControls
{
    public class UcLinkAddSite : BaseClientControl
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelSiteName;
        private LabelControl labelUrl;
        private LabelControl labelCategory;
        private ComboBoxEdit comboLinkType;
        private LabelControl labelLinkType;
        private LabelControl labelKeywords;
        private MemoEdit memoKeywords;
        private LabelControl labelTip;
        private SimpleButton buttonAdd;
        private LookUpEdit lookUpCategory;
        private TextEdit textSiteName;
        private TextEdit textUrl;
        private LabelControl labelQQ;
        private TextEdit textQQ;

        public UcLinkAddSite()
        {
            InitializeComponent();
            {
                lookUpCategory.Properties.ValueMember = "Id";
                lookUpCategory.Properties.DisplayMember = "Name";
                // The cast reaches the lookup-specific properties so the designer's "请选择" NullText
                // can be replaced with a longer prompt.
                RepositoryItemLookUpEdit edit = (RepositoryItemLookUpEdit)lookUpCategory.Properties;
                edit.NullText = "------请选择栏目------";
                LookUpColumnInfoCollection columns = lookUpCategory.Properties.Columns;
                columns.Add(new LookUpColumnInfo() { Caption = "名称", FieldName = "Name" });
                this.lookUpCategory.Properties.DataSource = BaseConfig.SiteClass;
                lookUpCategory.Properties.BestFit(); 
            }
        }

        #region Control Method

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textSiteName.Text.Trim()))
            {
                BaseClientControl.ShowToolTip(textSiteName, "网站名称不能为空！", 5000, "Warning");
                textSiteName.Focus();
                return;
            }
            if (textSiteName.Text.Trim().Length > 20)
            {
                BaseClientControl.ShowToolTip(textSiteName, "网站名称太长了！", 5000, "Warning");
                textSiteName.Focus();
                return;
            }
            // ItemIndex is -1 while nothing is chosen, so passing this guard also means EditValue
            // holds an Id for the Guid constructor below.
            if (lookUpCategory.ItemIndex < 0)
            {
                BaseClientControl.ShowToolTip(lookUpCategory, "栏目分类不能为空！", 5000, "Warning");
                lookUpCategory.Focus();
                return;
            }
            if (!RequestPlus.IsUrl(textUrl.Text.Trim()))
            {
                BaseClientControl.ShowToolTip(textUrl, "Url格式错误！", 5000, "Warning");
                textUrl.Focus();
                return;
            }
            // After trimming, at most 50 characters are accepted.
            if (textUrl.Text.Trim().Length > 50)
            {
                BaseClientControl.ShowToolTip(textUrl, "Url地址长度不能大于50个字符！", 5000, "Warning");
                textUrl.Focus();
                return;
            }
            // The designer's regex mask [1-9][0-9]{4,10} restricts input to 5–11 digits with no
            // leading zero, so here only emptiness is checked.
            if (string.IsNullOrEmpty(textQQ.Text.Trim()))
            {
                BaseClientControl.ShowToolTip(textQQ, "QQ不能为空！", 5000, "Warning");
                textQQ.Focus();
                return;
            }
            if (string.IsNullOrEmpty(memoKeywords.Text.Trim()))
            {
                BaseClientControl.ShowToolTip(memoKeywords, "网站关键字不能为空！", 5000, "Warning");
                memoKeywords.Focus();
                return;
            }

            // Type maps "联网" to 0 and every other choice to 1. UserId is a new random Guid on each
            // submit. Each DateTime.Now call reads the clock separately.
            Model.Client.LinkInfoExchange link = new Model.Client.LinkInfoExchange
            {
                Id = Guid.NewGuid(),
                CategoryId = new Guid(lookUpCategory.EditValue.ToString()),
                UserId = Guid.NewGuid(),
                Url = textUrl.EditValue.ToString().Trim(),
                Name = textSiteName.EditValue.ToString().Trim(),
                LinkName = this.Getkw(),
                Type = comboLinkType.EditValue.ToString() == "联网" ? 0 : 1,
                CreateTime = DateTime.Now,
                UpdateTime = DateTime.Now,
                QQ = textQQ.EditValue.ToString().Trim()
            };
            ResultData<string> request = new SEO.Dal.HttpApiManager().Request<string>(link);
            // IsError is the only outcome handled, and a successful add shows nothing.
            if (request.IsError)
            {
                XtraMessageBox.Show("添加失败，请检查参数！");
                return;
            }
        }

        /// <summary>
        /// Turns full-width commas into ASCII ones, splits on commas, drops empty pieces and
        /// appends a comma after each remaining piece. Example: "seo，news,,blog" gives
        /// "seo,news,blog,", with a trailing comma. Pieces made only of spaces are kept, because
        /// only IsNullOrEmpty is tested.
        /// </summary>
        private string Getkw()
        {
            string txt = this.memoKeywords.EditValue.ToString().Trim();
            if (string.IsNullOrEmpty(txt))
            {
                return string.Empty;
            }
            txt = txt.Replace("，", ",");
            string[] list = txt.Split(',');
            string Keywords = string.Empty;
            foreach (string key in list)
            {
                if (!string.IsNullOrEmpty(key))
                {
                    Keywords = Keywords + key + ",";
                }
            }
            return Keywords;
        }


        #endregion

        /// <summary>
        /// Releases designer-owned components before the base control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The combo hides its text editor, so only "联网" or "不联网" can be chosen, and "联网" is the
        /// default.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSiteName = new DevExpress.XtraEditors.LabelControl();
            this.labelUrl = new DevExpress.XtraEditors.LabelControl();
            this.labelCategory = new DevExpress.XtraEditors.LabelControl();
            this.comboLinkType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelLinkType = new DevExpress.XtraEditors.LabelControl();
            this.labelKeywords = new DevExpress.XtraEditors.LabelControl();
            this.memoKeywords = new DevExpress.XtraEditors.MemoEdit();
            this.labelTip = new DevExpress.XtraEditors.LabelControl();
            this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lookUpCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.textSiteName = new DevExpress.XtraEditors.TextEdit();
            this.textUrl = new DevExpress.XtraEditors.TextEdit();
            this.labelQQ = new DevExpress.XtraEditors.LabelControl();
            this.textQQ = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLinkType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoKeywords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSiteName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textQQ.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSiteName
            // 
            this.labelSiteName.Location = new System.Drawing.Point(43, 28);
            this.labelSiteName.Name = "labelSiteName";
            this.labelSiteName.Size = new System.Drawing.Size(52, 14);
            this.labelSiteName.TabIndex = 9;
            this.labelSiteName.Text = "网站名称：";
            // 
            // labelUrl
            // 
            this.labelUrl.Location = new System.Drawing.Point(43, 102);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Size = new System.Drawing.Size(50, 14);
            this.labelUrl.TabIndex = 11;
            this.labelUrl.Text = "Url地址：";
            // 
            // labelCategory
            // 
            this.labelCategory.Location = new System.Drawing.Point(43, 65);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new System.Drawing.Size(52, 14);
            this.labelCategory.TabIndex = 12;
            this.labelCategory.Text = "栏目分类：";
            // 
            // comboLinkType
            // 
            this.comboLinkType.EditValue = "联网";
            this.comboLinkType.Location = new System.Drawing.Point(274, 62);
            this.comboLinkType.Name = "comboLinkType";
            this.comboLinkType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboLinkType.Properties.Items.AddRange(new object[] {
            "联网",
            "不联网"});
            this.comboLinkType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboLinkType.Size = new System.Drawing.Size(82, 21);
            this.comboLinkType.TabIndex = 15;
            // 
            // labelLinkType
            // 
            this.labelLinkType.Location = new System.Drawing.Point(216, 65);
            this.labelLinkType.Name = "labelLinkType";
            this.labelLinkType.Size = new System.Drawing.Size(52, 14);
            this.labelLinkType.TabIndex = 14;
            this.labelLinkType.Text = "链接类型：";
            // 
            // labelKeywords
            // 
            this.labelKeywords.Location = new System.Drawing.Point(47, 220);
            this.labelKeywords.Name = "labelKeywords";
            this.labelKeywords.Size = new System.Drawing.Size(48, 14);
            this.labelKeywords.TabIndex = 16;
            this.labelKeywords.Text = "关键字：";
            // 
            // memoKeywords
            // 
            this.memoKeywords.EditValue = "";
            this.memoKeywords.Location = new System.Drawing.Point(107, 185);
            this.memoKeywords.Name = "memoKeywords";
            this.memoKeywords.Size = new System.Drawing.Size(249, 144);
            this.memoKeywords.TabIndex = 17;
            // 
            // labelTip
            // 
            this.labelTip.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelTip.Location = new System.Drawing.Point(92, 360);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(264, 14);
            this.labelTip.TabIndex = 18;
            this.labelTip.Text = "提示：多个关键字请用逗号分隔";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(171, 397);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 19;
            this.buttonAdd.Text = "添加";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // lookUpCategory
            // 
            this.lookUpCategory.Location = new System.Drawing.Point(107, 62);
            this.lookUpCategory.Name = "lookUpCategory";
            this.lookUpCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpCategory.Properties.NullText = "请选择";
            this.lookUpCategory.Size = new System.Drawing.Size(75, 21);
            this.lookUpCategory.TabIndex = 22;
            // 
            // textSiteName
            // 
            this.textSiteName.Location = new System.Drawing.Point(107, 25);
            this.textSiteName.Name = "textSiteName";
            this.textSiteName.Size = new System.Drawing.Size(249, 21);
            this.textSiteName.TabIndex = 8;
            // 
            // textUrl
            // 
            this.textUrl.Location = new System.Drawing.Point(107, 99);
            this.textUrl.Name = "textUrl";
            this.textUrl.Size = new System.Drawing.Size(249, 21);
            this.textUrl.TabIndex = 10;
            // 
            // labelQQ
            // 
            this.labelQQ.Location = new System.Drawing.Point(43, 140);
            this.labelQQ.Name = "labelQQ";
            this.labelQQ.Size = new System.Drawing.Size(50, 14);
            this.labelQQ.TabIndex = 24;
            this.labelQQ.Text = "QQ号码：";
            // 
            // textQQ
            // 
            this.textQQ.Location = new System.Drawing.Point(107, 137);
            this.textQQ.Name = "textQQ";
            this.textQQ.Properties.Mask.EditMask = "[1-9][0-9]{4,10}";
            this.textQQ.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textQQ.Size = new System.Drawing.Size(249, 21);
            this.textQQ.TabIndex = 23;
            // 
            // UcLinkAddSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelQQ);
            this.Controls.Add(this.textQQ);
            this.Controls.Add(this.lookUpCategory);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.labelKeywords);
            this.Controls.Add(this.comboLinkType);
            this.Controls.Add(this.labelLinkType);
            this.Controls.Add(this.labelCategory);
            this.Controls.Add(this.labelUrl);
            this.Controls.Add(this.labelSiteName);
            this.Controls.Add(this.memoKeywords);
            this.Controls.Add(this.textSiteName);
            this.Controls.Add(this.textUrl);
            this.Name = "UcLinkAddSite";
            this.Size = new System.Drawing.Size(433, 450);
            ((System.ComponentModel.ISupportInitialize)(this.comboLinkType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoKeywords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSiteName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textQQ.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
