/*
 * The keyword report of one site, opened from the site list in a dialog: on load it asks the
 * server for the site's Baidu keywords (SEO.Dal.Keywords.GetKeywords) and charts each keyword's
 * current rank.
 */
using System;
using System.Windows.Forms;
using Common;
using DevExpress.XtraCharts;
using Model.Client;

namespace SEO.UserControls
{
    public class UcUrlChart : BaseClientControl
    {
        private ChartControl chartControl1;

        /// <summary>
        /// The site whose keywords are shown; set before the control is shown.
        /// </summary>
        public UrlInfo UrlInfo { get; set; }

        public UcUrlChart()
        {
            chartControl1 = new ChartControl { Name = "chartControl1", Dock = DockStyle.Fill };
            chartControl1.Series.Add(new Series { Name = "当前排名" });
            this.Controls.Add(chartControl1);
            this.Name = "UcUrlChart";
            this.Load += new EventHandler(UcUrlChart_Load);
        }

        void UcUrlChart_Load(object sender, EventArgs e)
        {
            var keywords = new Dal.Keywords().GetKeywords(UrlInfo.Url, "百度", BaseConfig.UserInfo, GetKeywordsType.GetKeywords, KeywordsType.全部状态);
            foreach (var item in keywords.ModelList)
            {
                chartControl1.Series[0].Points.Add(new SeriesPoint(item.Keyword, new double[] { item.CurrentRanking }));
            }
        }
    }
}
