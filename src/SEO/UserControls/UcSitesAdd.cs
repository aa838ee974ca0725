/*
 * Runs a two-panel screen that registers a website with the service and then proves ownership of
 * it. The add panel checks the form fields on the UI thread. It then hands off to a background
 * thread that confirms the address responds, runs site-safety lookups for one user level and
 * submits the site through Dal.Urls, returning to the UI thread through Invoke and BeginInvoke.
 * SetVisiblePanel opens the bind panel with an address and its id. That panel offers a
 * verification file whose name and content are the MD5 of that id, and a button that asks the
 * server to confirm the binding. Two cascading lookups fill their lists from BaseConfig whenever
 * the parent selection changes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Common;
using System.Threading;
using System.IO;
using BLL.Client;

namespace SEO.UserControls
{
    public class UcSitesAdd : BaseClientControl
    {
        public delegate void AddedDelegate(object sender, EventArgs e);

        public event AddedDelegate OnAdded;

        /// <summary>
        /// Both panels fill the control, so Visible alone decides which one shows, and the add
        /// panel starts visible. The three top-level lookups take their lists from BaseConfig and
        /// use ID as value, so EditValue holds the id that Add later parses as a Guid.
        /// luSmaillType and luCity get no list here and are filled when their parent lookup
        /// changes.
        /// </summary>
        public UcSitesAdd()
        {
            InitializeComponent();

            this.pnlAdd.Dock = DockStyle.Fill;
            this.pnlAdd.Visible = true;
            this.pnlBind.Dock = DockStyle.Fill;
            this.pnlBind.Visible = false;

            this.luZone.Properties.ValueMember = "ID";
            this.luZone.Properties.DisplayMember = "ChannelName";
            this.luZone.Properties.NullText = "请选择地区";
            this.luZone.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo { Caption = "请选择地区", FieldName = "ChannelName" });
            this.luZone.Properties.DataSource = BaseConfig.Zone;
            this.luZone.Properties.BestFit();

            this.luBigType.Properties.ValueMember = "ID";
            this.luBigType.Properties.DisplayMember = "ChannelName";
            this.luBigType.Properties.NullText = "请选择网站类型";
            this.luBigType.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo { Caption = "请选择网站类型", FieldName = "ChannelName" });
            this.luBigType.Properties.DataSource = BaseConfig.SiteClass;
            this.luBigType.Properties.BestFit();
            
            this.luSitetype.Properties.ValueMember = "ID";
            this.luSitetype.Properties.DisplayMember = "ChannelName";
            this.luSitetype.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo { Caption = "请选择建站方式", FieldName = "ChannelName" });
            this.luSitetype.Properties.DataSource = BaseConfig.SiteType;
            this.luSitetype.Properties.BestFit();
        }

        /// <summary>
        /// The checks run in screen order and stop at the first failure, showing a tooltip on that
        /// control and focusing it. Only when every check passes is the button disabled and Add
        /// started on a new thread, so a second click cannot start another submission until Add
        /// re-enables the button.
        /// </summary>
        private void btnSureAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtUrl.Text.Trim()))
            {
                ShowToolTip(this.txtUrl, "请输入优化首页地址", 5000, "Warning");
                this.txtUrl.Focus();
                return;
            }

            if (!RequestPlus.IsUrl(this.txtUrl.Text.Trim()))
            {
                ShowToolTip(this.txtUrl, "输入的域名不是一个有效域名", 5000, "Warning");
                this.txtUrl.Focus();
                return;
            }

            // The trimmed address may be at most 49 characters: 49 passes and 50 is rejected.
            if (this.txtUrl.Text.Trim().Length > 49)
            {
                ShowToolTip(this.txtUrl, "首页地址过长!", 5000, "Warning");
                this.txtUrl.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtSiteName.Text.Trim()))
            {
                ShowToolTip(this.txtSiteName, "请输入网站名称", 5000, "Warning");
                this.txtSiteName.Focus();
                return;
            }

            // The trimmed name may be at most 20 characters, so 21 is rejected.
            if (txtSiteName.Text.Trim().Length > 20)
            {
                ShowToolTip(this.txtSiteName, "网站名称长度超过20位", 5000, "Warning");
                this.txtSiteName.Focus();
                return;
            }

            if (luBigType.ItemIndex < 0)
            {
                ShowToolTip(this.luBigType, "请选择左侧网站类型", 5000, "Warning");
                this.luBigType.Focus();
                return;
            }

            if (luSmaillType.ItemIndex < 0)
            {
                ShowToolTip(this.luSmaillType, "请选择左侧网站类型", 5000, "Warning");
                this.luSmaillType.Focus();
                return;
            }

            if (luSitetype.ItemIndex < 0)
            {
                ShowToolTip(this.luSitetype, "请选择左侧网站类型", 5000, "Warning");
                this.luSitetype.Focus();
                return;
            }

            if (luZone.ItemIndex < 0)
            {
                ShowToolTip(this.luZone, "请选择优化地区", 5000, "Warning");
                this.luZone.Focus();
                return;
            }

            if (luCity.ItemIndex < 0)
            {
                ShowToolTip(this.luCity, "请选择城市", 5000, "Warning");
                this.luCity.Focus();
                return;
            }

            // The site cap applies only to this user level. A user who already holds 10 entries in
            // BaseConfig.UrlList is stopped, while one with 9 may add a tenth.
            if (BaseConfig.UrlList.Count >= 10 && BaseConfig.UserInfo.UserLevel==Common.UserLevel.免费用户)
            {
                ShowToolTip(this.btnSureAdd, "亲爱的用户，你上传的网站量已超过10套，请先删除不需要优化的网站，或联系客服升级服务!", 5000, "Warning");
                return;
            }

            this.lblHelp.Text = "";
            this.btnSureAdd.Enabled = false;
            Thread thread = new Thread(new ThreadStart(Add));
            thread.Start();
        }

        /// <summary>
        /// Runs on the thread started by btnSureAdd_Click and works through four stages:
        /// reachability, safety (one level only), submission and switching the screen. Every
        /// failure hides the loading overlay and runs threadStart, so the button comes back
        /// enabled.
        /// </summary>
        private void Add()
        {
            Loading loading = new Loading();
            loading.ShowLoading(this.ParentForm);
            loading.SetText("核查网站域名中...");

            string webUrl = this.txtUrl.Text.Trim().ToLower();

            // This is the shared cleanup for the failure paths. It is run through Invoke because
            // the button and text box belong to the UI thread.
            ThreadStart threadStart = new ThreadStart(delegate ()
            {
                this.btnSureAdd.Enabled = true;
                this.txtUrl.Focus();
            });


            try
            {
                // IsOK receives the lowercased address, while AddSite later receives the original
                // casing.
                bool isCanVisite = this.IsOK(webUrl);
                if (!isCanVisite)
                {
                    loading.HideLoading(this.ParentForm);
                    this.btnSureAdd.Invoke(threadStart);
                    XtraMessageBox.Show(RequestPlus.GetHttpWWWUrl(webUrl) + "域名无法访问，请查证域名是否准确", "提示");
                    return;
                }
                else
                {
                    loading.SetText("检查特征库中...");
                }

                // The phishing and safety lookups run only at this level, and every other level
                // goes straight to submission. Phishing is checked first, so a site flagged by
                // both checks shows the phishing message.
                if (BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
                {
                    if (BLL.SiteSafe.IsPhish(webUrl, BLL.SiteSafe.TimeStamp))
                    {
                        XtraMessageBox.Show("此网站属钓鱼网站，平台禁止用户操作，为避免浏览器被劫持，千万不要访问此网站哦，如果您访问了其它用户分享的网站，强烈建议您立刻申请用户等级提升！升防护级别！！才可以放心为企业优化网站！避免不必要的损失！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        loading.HideLoading(this.ParentForm);
                        this.btnSureAdd.Invoke(threadStart);
                        return;
                    }
                    else if (!BLL.SiteSafe.IsSafe(webUrl))
                    {
                        XtraMessageBox.Show("此网站可能不安全，平台不建议您优化此网站，为避免浏览器被劫持，千万不要访问此网站哦，如果您访问了其它用户分享的网站，强烈建议您立刻申请用户等级提升！升防护级别！！才可以放心为企业优化网站！避免不必要的损失！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        loading.HideLoading(this.ParentForm);
                        this.btnSureAdd.Invoke(threadStart);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere in the reachability or safety checks is only logged, and
                // the submission below still runs.
                OprBugs.Error("UcSitesAdd[IsOK]", ex, Common.BugProduct.客户端, BaseConfig.UserInfo.Username, new string[0]);
            }
 
            loading.SetText("网站托管中...");
            try
            {
                var urlsDal = new Dal.Urls();
                string title = UrlHelper.GetTitle(webUrl);
                // Each lookup's EditValue is its ID, turned into a Guid. The page title is
                // fetched with the lowercased address.
                var result = urlsDal.AddSite(BaseConfig.UserInfo.Username, BaseConfig.UserInfo.Password, this.txtUrl.Text.Trim(), this.txtSiteName.Text.Trim(), title, new Guid(this.luBigType.EditValue.ToString()), new Guid(this.luSmaillType.EditValue.ToString()), new Guid(this.luSitetype.EditValue.ToString()), new Guid(this.luZone.EditValue.ToString()), new Guid(this.luCity.EditValue.ToString()));

                // A null result and a refusal both end through threadStart. A refusal that carries
                // no Error text closes without a message.
                if (result == null)
                {
                    XtraMessageBox.Show("托管网站失败，请与客服联系...", "提示");
                    loading.HideLoading(this.ParentForm);
                    this.btnSureAdd.Invoke(threadStart);
                    return;
                }

                if (!result.IsAdd)
                {
                    if (result.Error != null)
                    {
                        XtraMessageBox.Show(result.Error, "提示");
                    }
                    loading.HideLoading(this.ParentForm);
                    this.btnSureAdd.Invoke(threadStart);
                    return;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("您当前的网络环境存在异常，无法托管网站！", "提示");
                // The exception type is matched by its full name as a string, and the generic
                // network message has already been shown before this check. Any other exception is
                // logged, and execution then reaches the success steps below.
                if (ex.GetType().FullName == "System.Web.Services.Protocols.SoapHeaderException")
                {
                    XtraMessageBox.Show("您的账号已在其他地方登陆,本地客户端已强制下线");
                    return;
                }
                else
                {
                    OprBugs.Error("托管网站异常", ex, Common.BugProduct.客户端, BaseConfig.UserInfo.Username, new string[0]);
                }
            }

            loading.HideLoading(this.ParentForm);
            try
            {
                // Posted with BeginInvoke so this thread does not wait for the UI. It copies the
                // address into lblWebUrl, which BindKey reads later, and selects the first page of
                // the tab control two parents up, if that ancestor is one.
                ThreadStart added = new ThreadStart(delegate ()
                {
                    this.btnSureAdd.Enabled = true;
                    this.lblWebUrl.Text = this.txtUrl.Text.Trim();
                    XtraTabControl tbmainMenu = this.Parent.Parent as XtraTabControl;
                    if (tbmainMenu != null)
                    {
                        tbmainMenu.SelectedTabPageIndex = 0;
                    }
                });
                this.BeginInvoke(added);
                ReLogin();
            }
            catch (Exception ex)
            {
                loading.HideLoading(this.ParentForm);
                NetWorkErrorMessage("托管网站", ex);
                if (ex.GetType().FullName == "System.Web.Services.Protocols.SoapHeaderException")
                {
                    XtraMessageBox.Show("您的账号已在其他地方登陆,本地客户端已强制下线");
                }
                else
                {
                    OprBugs.Error("托管新网站", ex, Common.BugProduct.客户端, BaseConfig.UserInfo.Username, new string[0]);
                    XtraMessageBox.Show("您当前的网络环境存在异常，无法托管网站！", "提示");
                }
            }

        }
        
        /// <summary>
        /// Reuses the add panel to show an existing entry. txtUrl is disabled so that only the
        /// other fields can change.
        /// </summary>
        public void EditUrl(Model.Client.UrlInfo urlinfo)
        {
            this.pnlBind.Visible = false;
            this.pnlAdd.Visible = true;

            this.txtUrl.Enabled = false;
            this.txtUrl.Text = urlinfo.Url;
            this.txtSiteName.Text = urlinfo.UrlName;
            // The order matters. Setting luBigType and luZone raises the handlers that load
            // luSmaillType's and luCity's lists, so each child value is assigned after its list
            // exists.
            this.luBigType.EditValue = urlinfo.BigType;
            this.luSmaillType.EditValue = urlinfo.SmaillType;
            this.luSitetype.EditValue = urlinfo.SiteType;
            this.luZone.EditValue = urlinfo.Privince;
            this.luCity.EditValue = urlinfo.City;
        }

        /// <summary>
        /// Goes back to the add panel with every field cleared and the bind address and id emptied.
        /// </summary>
        private void btnSetPanel_Click(object sender, EventArgs e)
        {
            this.SetVisiblePanel(true, "", "");
        }

        /// <summary>
        /// The overlay is shown here on the UI thread before BindKey starts on its own thread.
        /// </summary>
        private void btnBindKey_Click(object sender, EventArgs e)
        {
            Loading loading = new Loading();
            loading.ShowLoading(this.FindForm());
            loading.SetText("上传验证KEY中...");
            Thread thread = new Thread(new ThreadStart(BindKey));
            thread.Start();
        }

        private void BindKey()
        {
            string url = Common.RequestPlus.GetHttpWWWUrl(this.lblWebUrl.Text.ToLower().Trim());

            var UrlsDal = new Dal.Urls();
            // linkLabel1.Tag must hold a Guid string, as stored by SetVisiblePanel. The server
            // receives the address from lblWebUrl, lowercased and normalised, together with the
            // user's SiteID. A failed request or id ends the bind with the overlay taken away.
            DataType.Send_BindUrl.Get result;
            try
            {
                result = UrlsDal.BindUrl(BaseConfig.UserInfo.Username, BaseConfig.UserInfo.Password, new Guid(this.linkLabel1.Tag.ToString()), url, BaseConfig.UserInfo.SiteID);
            }
            catch (Exception ex)
            {
                new Loading().HideLoading(this.FindForm());
                if (!NetWorkErrorMessage("绑定网站", ex))
                {
                    XtraMessageBox.Show(ex.Message, "提示");
                }
                return;
            }

            Loading loading = new Loading();
            loading.HideLoading(this.FindForm());

            // When binding fails, the server's message is shown and the bind panel stays visible.
            if (!result.IsBind)
            {
                XtraMessageBox.Show(result.Error, "提示");
                return;
            }

            ReLogin();
            // The screen is changed on the UI thread, where ReLogin's loading note comes and goes.
            this.Invoke(new ThreadStart(delegate ()
            {
                this.pnlBind.Visible = false;
                this.pnlAdd.Visible = true;
                Form frm = this.ParentForm;
                if (frm != null)
                {
                    // Searches the whole form tree for a control named tabControl1 and selects its
                    // first page.
                    XtraTabControl xtc = frm.Controls.Find("tabControl1", true)[0] as XtraTabControl;
                    if (xtc != null)
                    {
                        xtc.SelectedTabPageIndex = 0;
                    }
                }
            }));
        }

        /// <summary>
        /// Both the suggested file name and the file body are the MD5 of the id in linkLabel1.Tag,
        /// so the server can compare them against that id.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = this.linkLabel1.Tag.ToString();
            
            string md5key = Security.Md5(url);
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "请选择保存位置";
            saveFileDialog.FileName = md5key;
            saveFileDialog.Filter = "SEO网站验证文件|.html";
            DialogResult result = saveFileDialog.ShowDialog(this);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // The false argument makes any existing file at that path be overwritten, not
                // appended to.
                StreamWriter sw = new StreamWriter(saveFileDialog.FileName, false);
                sw.Write(Security.Md5(url));
                sw.Close();
                XtraMessageBox.Show("保存成功，请上传到您的网站！");
            }
        }

        /// <summary>
        /// The designer wires this handler to luZone, not luBigType. It gives luCity the cities of
        /// the province just picked.
        /// </summary>
        private void luBigType_EditValueChanged(object sender, EventArgs e)
        {
            if (this.luZone.ItemIndex > -1)
            {
                var channelName = this.luZone.Text;
                // The province is matched by its display text, not its id, and the first match
                // wins. If nothing is selected or nothing matches, luCity keeps its previous list.
                foreach (Model.Client.ProvinceInfo item in BaseConfig.Zone)
                {
                    if (item.ChannelName == channelName)
                    {
                        this.luCity.Properties.ValueMember = "ID";
                        this.luCity.Properties.DisplayMember = "ChannelName";
                        this.luCity.Properties.NullText = "请选择地区";
                        // Columns are cleared first, because this runs on every change and would
                        // otherwise add a duplicate column each time.
                        this.luCity.Properties.Columns.Clear();
                        this.luCity.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo { FieldName = "ChannelName", Caption = "请选择地区" });
                        this.luCity.Properties.DataSource = item.Cities;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The designer wires this handler to luBigType. It gives luSmaillType the second-level
        /// categories of the chosen category, matched by display text just as the city list is.
        /// </summary>
        private void luSmaillType_EditValueChanged(object sender, EventArgs e)
        {
            if (this.luBigType.ItemIndex > -1)
            {
                var channelName = this.luBigType.Text;
                foreach (Model.Client.SiteClassInfo item in BaseConfig.SiteClass)
                {
                    if (item.ChannelName == channelName)
                    {
                        this.luSmaillType.Properties.ValueMember = "ID";
                        this.luSmaillType.Properties.DisplayMember = "ChannelName";
                        this.luSmaillType.Properties.NullText = "请选择二级分类";
                        this.luSmaillType.Properties.Columns.Clear();
                        this.luSmaillType.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo { FieldName = "ChannelName", Caption = "请选择网站类型" });
                        this.luSmaillType.Properties.DataSource = item.SiteSmallType;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Normalises the address with GetHttpWWWUrl and fetches it once. It returns true only when
        /// ResponseStatus is Success, and any exception is logged and counted as unreachable.
        /// </summary>
        private bool IsOK(string Url)
        {
            try
            {
                string NewUrl = RequestPlus.GetHttpWWWUrl(Url);
                HttpClient httpClient = new HttpClient(NewUrl);
                httpClient.GetString();
                return httpClient.ResponseStatus == System.Net.WebExceptionStatus.Success;
            }
            catch (Exception ex)
            {
                Common.Logs.Error("IsOk:" + Url, ex);
                return false;
            }
        }

        /// <summary>
        /// Resets to a cleared add panel and, if a UcSites control can be found, selects its first
        /// tab and sorts it.
        /// </summary>
        private void btnShowList_Click(object sender, EventArgs e)
        {
            ReLogin();
            SetVisiblePanel(true, "", "");

            UcSites ucSites = FindControl(typeof(UcSites),"") as UcSites;
            if (ucSites != null)
            {
                ucSites.SelectTabIndex(0);
                ucSites.Sort();
            }
        }

        /// <summary>
        /// Pass true to show the add panel, or false to show the bind panel for url and urlId.
        /// Either way every input is cleared and txtUrl is re-enabled, undoing the lock set by
        /// EditUrl.
        /// </summary>
        public void SetVisiblePanel(bool status, string url, string urlId)
        {
            this.pnlAdd.Visible = status;
            this.pnlBind.Visible = !status;
            this.linkLabel1.Tag = urlId;
            this.lblWebUrl.Text = url;
            this.txtSiteName.Text = "";
            this.txtUrl.Enabled = true;
            this.txtUrl.Text = "";
            this.luBigType.EditValue = null;
            this.luSmaillType.EditValue = null;
            this.luSitetype.EditValue = null;
            this.luZone.EditValue = null;
            this.luCity.EditValue = null;
        }

        private void control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swaps the typed character for StringPlus.FullCodeToHalfCode's result before the base
            // key handling sees it. The designer wires this only to txtUrl.
            e.KeyChar = StringPlus.FullCodeToHalfCode(e.KeyChar);
            base.OnKeyPress(e);
        }

        private void txtUrl_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtUrl.Text))
            {
                // The prefix is added only when the box is empty, so clicking again never
                // duplicates it or overwrites a typed address.
                txtUrl.Text = "http://";
            }
            txtUrl.Focus();
            ShowToolTip(this.txtUrl, "请输入需要优化的网站地址", 5000, "Warning");
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires luBigType's change to luSmaillType_EditValueChanged, luZone's
        /// change to luBigType_EditValueChanged, and the click and key-press handlers of txtUrl.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSitesAdd));
            this.pnlAdd = new DevExpress.XtraEditors.PanelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.luSitetype = new DevExpress.XtraEditors.LookUpEdit();
            this.luSmaillType = new DevExpress.XtraEditors.LookUpEdit();
            this.luBigType = new DevExpress.XtraEditors.LookUpEdit();
            this.luCity = new DevExpress.XtraEditors.LookUpEdit();
            this.luZone = new DevExpress.XtraEditors.LookUpEdit();
            this.lblHelp = new DevExpress.XtraEditors.LabelControl();
            this.txtSiteName = new DevExpress.XtraEditors.TextEdit();
            this.txtUrl = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnSureAdd = new DevExpress.XtraEditors.SimpleButton();
            this.pnlBind = new DevExpress.XtraEditors.PanelControl();
            this.btnShowList = new DevExpress.XtraEditors.SimpleButton();
            this.lblWebUrl = new DevExpress.XtraEditors.LabelControl();
            this.btnBindKey = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.btnSetPanel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAdd)).BeginInit();
            this.pnlAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.luSitetype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luSmaillType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luBigType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luZone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSiteName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBind)).BeginInit();
            this.pnlBind.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAdd
            // 
            this.pnlAdd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAdd.Controls.Add(this.labelControl6);
            this.pnlAdd.Controls.Add(this.labelControl5);
            this.pnlAdd.Controls.Add(this.luSitetype);
            this.pnlAdd.Controls.Add(this.luSmaillType);
            this.pnlAdd.Controls.Add(this.luBigType);
            this.pnlAdd.Controls.Add(this.luCity);
            this.pnlAdd.Controls.Add(this.luZone);
            this.pnlAdd.Controls.Add(this.lblHelp);
            this.pnlAdd.Controls.Add(this.txtSiteName);
            this.pnlAdd.Controls.Add(this.txtUrl);
            this.pnlAdd.Controls.Add(this.labelControl4);
            this.pnlAdd.Controls.Add(this.labelControl3);
            this.pnlAdd.Controls.Add(this.labelControl2);
            this.pnlAdd.Controls.Add(this.labelControl1);
            this.pnlAdd.Controls.Add(this.btnSureAdd);
            this.pnlAdd.Location = new System.Drawing.Point(3, 3);
            this.pnlAdd.Name = "pnlAdd";
            this.pnlAdd.Size = new System.Drawing.Size(917, 474);
            this.pnlAdd.TabIndex = 16;
            // 
            // labelControl6
            // 
            this.labelControl6.AllowHtmlString = true;
            this.labelControl6.Location = new System.Drawing.Point(21, 266);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(300, 150);
            this.labelControl6.TabIndex = 31;
            this.labelControl6.Text = "";
            // 
            // labelControl5
            // 
            this.labelControl5.AllowHtmlString = true;
            this.labelControl5.Location = new System.Drawing.Point(419, 7);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(467, 435);
            this.labelControl5.TabIndex = 30;
            this.labelControl5.Text = resources.GetString("labelControl5.Text");
            // 
            // luSitetype
            // 
            this.luSitetype.Location = new System.Drawing.Point(277, 125);
            this.luSitetype.Name = "luSitetype";
            this.luSitetype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luSitetype.Properties.NullText = "请选择建站方式";
            this.luSitetype.Size = new System.Drawing.Size(100, 21);
            this.luSitetype.TabIndex = 5;
            // 
            // luSmaillType
            // 
            this.luSmaillType.Location = new System.Drawing.Point(171, 125);
            this.luSmaillType.Name = "luSmaillType";
            this.luSmaillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luSmaillType.Properties.NullText = "请选择二级分类";
            this.luSmaillType.Size = new System.Drawing.Size(100, 21);
            this.luSmaillType.TabIndex = 4;
            // 
            // luBigType
            // 
            this.luBigType.Location = new System.Drawing.Point(77, 125);
            this.luBigType.Name = "luBigType";
            this.luBigType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luBigType.Properties.NullText = "请选择二级分类";
            this.luBigType.Size = new System.Drawing.Size(88, 21);
            this.luBigType.TabIndex = 3;
            this.luBigType.EditValueChanged += new System.EventHandler(this.luSmaillType_EditValueChanged);
            // 
            // luCity
            // 
            this.luCity.Location = new System.Drawing.Point(174, 175);
            this.luCity.Name = "luCity";
            this.luCity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luCity.Properties.NullText = "请选择地区";
            this.luCity.Size = new System.Drawing.Size(97, 21);
            this.luCity.TabIndex = 7;
            // 
            // luZone
            // 
            this.luZone.Location = new System.Drawing.Point(77, 176);
            this.luZone.Name = "luZone";
            this.luZone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luZone.Properties.NullText = "请选择地区";
            this.luZone.Size = new System.Drawing.Size(88, 21);
            this.luZone.TabIndex = 6;
            this.luZone.EditValueChanged += new System.EventHandler(this.luBigType_EditValueChanged);
            // 
            // lblHelp
            // 
            this.lblHelp.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblHelp.Location = new System.Drawing.Point(303, 220);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(4, 14);
            this.lblHelp.TabIndex = 28;
            this.lblHelp.Text = "";
            // 
            // txtSiteName
            // 
            this.txtSiteName.Location = new System.Drawing.Point(79, 75);
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.Size = new System.Drawing.Size(299, 21);
            this.txtSiteName.TabIndex = 2;
            // 
            // txtUrl
            // 
            this.txtUrl.EditValue = "";
            this.txtUrl.Location = new System.Drawing.Point(79, 24);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(299, 21);
            this.txtUrl.TabIndex = 1;
            this.txtUrl.Click += new System.EventHandler(this.txtUrl_Click);
            this.txtUrl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.control_KeyPress);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(21, 178);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(52, 14);
            this.labelControl4.TabIndex = 18;
            this.labelControl4.Text = "优化地区";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(21, 128);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(52, 14);
            this.labelControl3.TabIndex = 17;
            this.labelControl3.Text = "网站类型";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(21, 78);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 14);
            this.labelControl2.TabIndex = 16;
            this.labelControl2.Text = "网站名称";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(21, 27);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "首页地址";
            // 
            // btnSureAdd
            // 
            this.btnSureAdd.Location = new System.Drawing.Point(221, 217);
            this.btnSureAdd.Name = "btnSureAdd";
            this.btnSureAdd.Size = new System.Drawing.Size(75, 23);
            this.btnSureAdd.TabIndex = 8;
            this.btnSureAdd.Text = "确定托管";
            this.btnSureAdd.Click += new System.EventHandler(this.btnSureAdd_Click);
            // 
            // pnlBind
            // 
            this.pnlBind.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBind.Controls.Add(this.btnShowList);
            this.pnlBind.Controls.Add(this.lblWebUrl);
            this.pnlBind.Controls.Add(this.btnBindKey);
            this.pnlBind.Controls.Add(this.labelControl7);
            this.pnlBind.Controls.Add(this.btnSetPanel);
            this.pnlBind.Controls.Add(this.labelControl8);
            this.pnlBind.Controls.Add(this.linkLabel1);
            this.pnlBind.Location = new System.Drawing.Point(622, 13);
            this.pnlBind.Name = "pnlBind";
            this.pnlBind.Size = new System.Drawing.Size(403, 318);
            this.pnlBind.TabIndex = 17;
            // 
            // btnShowList
            // 
            this.btnShowList.Location = new System.Drawing.Point(263, 243);
            this.btnShowList.Name = "btnShowList";
            this.btnShowList.Size = new System.Drawing.Size(75, 23);
            this.btnShowList.TabIndex = 35;
            this.btnShowList.Text = "网站列表";
            this.btnShowList.Click += new System.EventHandler(this.btnShowList_Click);
            // 
            // lblWebUrl
            // 
            this.lblWebUrl.Location = new System.Drawing.Point(200, 196);
            this.lblWebUrl.Name = "lblWebUrl";
            this.lblWebUrl.Size = new System.Drawing.Size(98, 14);
            this.lblWebUrl.TabIndex = 34;
            this.lblWebUrl.Text = "www.example.com";
            // 
            // btnBindKey
            // 
            this.btnBindKey.Location = new System.Drawing.Point(149, 243);
            this.btnBindKey.Name = "btnBindKey";
            this.btnBindKey.Size = new System.Drawing.Size(75, 23);
            this.btnBindKey.TabIndex = 10;
            this.btnBindKey.Text = "验证绑定";
            this.btnBindKey.Click += new System.EventHandler(this.btnBindKey_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.AllowHtmlString = true;
            this.labelControl7.Location = new System.Drawing.Point(39, 8);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(504, 165);
            this.labelControl7.TabIndex = 29;
            this.labelControl7.Text = resources.GetString("labelControl7.Text");
            // 
            // btnSetPanel
            // 
            this.btnSetPanel.Location = new System.Drawing.Point(39, 243);
            this.btnSetPanel.Name = "btnSetPanel";
            this.btnSetPanel.Size = new System.Drawing.Size(75, 23);
            this.btnSetPanel.TabIndex = 32;
            this.btnSetPanel.Text = "返回";
            this.btnSetPanel.Click += new System.EventHandler(this.btnSetPanel_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(39, 196);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(52, 14);
            this.labelControl8.TabIndex = 30;
            this.labelControl8.Text = "验证文件";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(104, 196);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(79, 14);
            this.linkLabel1.TabIndex = 25;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "下载验证文件";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // UcSitesAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlAdd);
            this.Controls.Add(this.pnlBind);
            this.Name = "UcSitesAdd";
            this.Size = new System.Drawing.Size(1059, 542);
            ((System.ComponentModel.ISupportInitialize)(this.pnlAdd)).EndInit();
            this.pnlAdd.ResumeLayout(false);
            this.pnlAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.luSitetype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luSmaillType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luBigType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSiteName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBind)).EndInit();
            this.pnlBind.ResumeLayout(false);
            this.pnlBind.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSureAdd;
        private DevExpress.XtraEditors.TextEdit txtSiteName;
        /// <summary>
        /// Its Tag carries the id of the site being bound, which is read by both the file download
        /// and BindKey.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevExpress.XtraEditors.LabelControl lblWebUrl;
        private DevExpress.XtraEditors.SimpleButton btnBindKey;
        private DevExpress.XtraEditors.SimpleButton btnSetPanel;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblHelp;
        /// <summary>
        /// Its selection decides which city list luCity shows.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit luZone;
        private DevExpress.XtraEditors.LookUpEdit luCity;
        /// <summary>
        /// Its selection decides which category list luSmaillType shows.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit luBigType;
        private DevExpress.XtraEditors.LookUpEdit luSmaillType;
        private DevExpress.XtraEditors.LookUpEdit luSitetype;
        /// <summary>
        /// pnlBind and pnlAdd are toggled as a pair, and every switch sets them to opposite
        /// visibility.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pnlBind;
        private DevExpress.XtraEditors.PanelControl pnlAdd;
        private DevExpress.XtraEditors.TextEdit txtUrl;
        private DevExpress.XtraEditors.SimpleButton btnShowList;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
    }
}
