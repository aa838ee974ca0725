/*
 * The about dialog: the software's name, the running version and its home page.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SEO.UserControls
{
    public class UcAbout : BaseClientControl
    {
        private LabelControl lblName;
        private LabelControl lblVersion;
        private LabelControl lblHome;

        public UcAbout(string version)
        {
            InitializeComponent();
            lblName.Text = BaseConfig.SoftName;
            lblVersion.Text = "版本：" + version;
            lblHome.Text = "主页：" + BaseConfig.SoftHomeLink;
        }

        private void InitializeComponent()
        {
            this.lblName = new LabelControl();
            this.lblVersion = new LabelControl();
            this.lblHome = new LabelControl();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new Point(30, 30);
            this.lblName.Name = "lblName";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(30, 65);
            this.lblVersion.Name = "lblVersion";
            // 
            // lblHome
            // 
            this.lblHome.Location = new Point(30, 100);
            this.lblHome.Name = "lblHome";
            // 
            // UcAbout
            // 
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblHome);
            this.Dock = DockStyle.Fill;
            this.Name = "UcAbout";
            this.Size = new Size(320, 190);
            this.ResumeLayout(false);
        }
    }
}
