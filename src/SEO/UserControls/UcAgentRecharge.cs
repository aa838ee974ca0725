/*
 * A Windows Forms control lets a user with the Common.UserRole.网站主 role move points
 * (Common.PayUnitType.积分) or balance (Common.PayUnitType.余额) to another account. The click handler
 * checks the role, the user name, the amount and the caller's own funds, then asks for
 * confirmation. After confirmation, it starts a worker thread. That thread reads the controls
 * again, calls SEO.Dal.AgentRecharge and shows the server's message. The radio group's index is
 * the only state shared by the label, the handler and the worker, and index 0 always maps to 积分.
 */
using System;

namespace SEO.UserControls
{
    public class UcAgentRecharge : BaseClientControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit txtUsername;
        private DevExpress.XtraEditors.TextEdit txtMoney;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.LabelControl label_gold;
        private DevExpress.XtraEditors.RadioGroup rdoPayUnit;

        public UcAgentRecharge()
        {
            InitializeComponent();
            // Choosing the first item makes 积分 the default unit before any click.
            rdoPayUnit.SelectedIndex = 0;
        }

        private void btnConfirm_Click(object sender, System.EventArgs e)
        {
            string username = txtUsername.Text;
            string text = txtMoney.Text;
            int num = 0;
            // If parsing fails, num stays 0, so the range check below rejects it.
            int.TryParse(text, out num);
            Common.PayUnitType payUnitType = ((rdoPayUnit.SelectedIndex == 0) ? Common.PayUnitType.积分 : Common.PayUnitType.余额);
            // The funds checked come from the caller's own account in the chosen unit. Money is
            // cast to int so it can be compared with the whole-number amount.
            int num2 = ((payUnitType == Common.PayUnitType.积分) ? BaseConfig.UserInfo.Score : (int)BaseConfig.UserInfo.Money);
            // The role is checked before any input, and a failing caller also closes the hosting
            // form.
            if (BaseConfig.UserInfo.Role != Common.UserRole.网站主)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("你不是代理商, 无权限操作.", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                System.Windows.Forms.Form form = base.FindForm();
                if (form != null)
                {
                    form.Close();
                }
                return;
            }
            if (!Common.StringPlus.IsNotNull(username))
            {
                BaseClientControl.ShowToolTip(txtUsername, "请输入用户名", 5000, "提示");
                txtUsername.Focus();
                return;
            }
            // Accepted amounts are 1 to 99999, so "0" or "100000" stops here.
            if (!Common.PageValidate.IsNumber(text) || num < 1 || num > 99999)
            {
                BaseClientControl.ShowToolTip(txtMoney, "请输入用户名, 且充值数额小于5位数", 5000, "提示");
                txtMoney.Focus();
                return;
            }
            // For example, with Score 50 and an amount of 80, the tooltip reports that 50 remain
            // and nothing is sent.
            if (num2 < num)
            {
                BaseClientControl.ShowToolTip(txtMoney, string.Format("您代理的账户{0}不足以充值, 还剩余 {1} {0}", payUnitType.ToString(), num2), 5000, "提示");
                txtMoney.Focus();
                return;
            }
            if (System.Windows.Forms.MessageBox.Show(string.Format("您好:\n\n请确认用户 [{0}] 是否能获得 {1} {2}.\n\n如果为错误充值, 点击 '否' 退出操作,\n如果充值无误, 点击 '是' 进行充值.", username, text, payUnitType.ToString()), "确认", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // The worker gets no arguments, so it reads the text boxes and radio group again
                // instead of reusing the values checked here.
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(btnConfirm_Click_Child));
                thread.Start();
            }
        }

        /// <summary>
        /// Unlike the click handler, this trims both inputs. It reports a null reply and an
        /// exception with the same message, and only the exception is logged.
        /// </summary>
        private void btnConfirm_Click_Child()
        {
            string text = (string)base.Invoke(new Func<string>(() => txtUsername.Text.Trim()));
            string text2 = (string)base.Invoke(new Func<string>(() => txtMoney.Text.Trim()));
            Common.PayUnitType payUnitType = (Common.PayUnitType)base.Invoke(new Func<Common.PayUnitType>(() => (rdoPayUnit.SelectedIndex == 0) ? Common.PayUnitType.积分 : Common.PayUnitType.余额));
            Loading loading = new Loading();
            loading.ShowLoading(base.FindForm());
            try
            {
                // The server call is made with the caller's user name as the payer. If int.Parse
                // throws, the catch below handles it.
                DataType.Send_AgentRecharge.Get get = new SEO.Dal.AgentRecharge().AgentRechargeMethod(BaseConfig.UserInfo.Username, text, payUnitType, int.Parse(text2));
                loading.HideLoading(base.FindForm());
                if (get == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("充值出错, 请与客服联系\n\n用户名: {0}\n充值数额: {1}\n扣款模式: {2}", text, text2, payUnitType.ToString()));
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(get.Message, "确认");
                }
            }
            catch (System.Exception exception)
            {
                loading.HideLoading(base.FindForm());
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("充值出错, 请与客服联系\n\n用户名: {0}\n充值数额: {1}\n扣款模式: {2}", text, text2, payUnitType.ToString()));
                Common.Logs.Error(exception);
            }
        }

        /// <summary>
        /// This keeps the amount label naming the unit chosen in the radio group.
        /// </summary>
        private void rdoPayUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            label_gold.Text = string.Format("请输入数量 [ {0} ]:", (rdoPayUnit.SelectedIndex == 0) ? Common.PayUnitType.积分.ToString() : Common.PayUnitType.余额.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the layout and wires the click and selection-change handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.label_gold = new DevExpress.XtraEditors.LabelControl();
            this.txtMoney = new DevExpress.XtraEditors.TextEdit();
            this.txtUsername = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.rdoPayUnit = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)this.txtMoney.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtUsername.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rdoPayUnit.Properties).BeginInit();
            base.SuspendLayout();
            this.btnConfirm.Location = new System.Drawing.Point(230, 208);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "确认充值";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            this.label_gold.Location = new System.Drawing.Point(47, 164);
            this.label_gold.Name = "label_gold";
            this.label_gold.Size = new System.Drawing.Size(60, 14);
            this.label_gold.TabIndex = 3;
            this.label_gold.Text = "请输入数量";
            this.txtMoney.Location = new System.Drawing.Point(118, 161);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Properties.Mask.EditMask = "d";
            this.txtMoney.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMoney.Size = new System.Drawing.Size(187, 21);
            this.txtMoney.TabIndex = 2;
            this.txtUsername.Location = new System.Drawing.Point(118, 108);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(187, 21);
            this.txtUsername.TabIndex = 1;
            this.label1.Location = new System.Drawing.Point(47, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "被充值用户";
            this.label3.Location = new System.Drawing.Point(47, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "请选择：";
            this.rdoPayUnit.Location = new System.Drawing.Point(118, 48);
            this.rdoPayUnit.Name = "rdoPayUnit";
            this.rdoPayUnit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdoPayUnit.Properties.Appearance.Options.UseBackColor = true;
            this.rdoPayUnit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdoPayUnit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "积分"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "余额")
            });
            this.rdoPayUnit.Size = new System.Drawing.Size(187, 33);
            this.rdoPayUnit.TabIndex = 6;
            this.rdoPayUnit.SelectedIndexChanged += new System.EventHandler(rdoPayUnit_SelectedIndexChanged);
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.rdoPayUnit);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.btnConfirm);
            base.Controls.Add(this.label_gold);
            base.Controls.Add(this.txtMoney);
            base.Controls.Add(this.txtUsername);
            base.Controls.Add(this.label1);
            base.Name = "UcAgentRecharge";
            base.Size = new System.Drawing.Size(350, 311);
            ((System.ComponentModel.ISupportInitialize)this.txtMoney.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtUsername.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.rdoPayUnit.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
