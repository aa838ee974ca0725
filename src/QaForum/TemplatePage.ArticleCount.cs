/*
 * Counts the rows of xx_info over OLE DB, then stores that total in TotalRecords and the number of
 * pages needed at ItemsPerPage2 items each in PageCount.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace QaForum
{
    public partial class TemplatePage : System.Web.UI.Page
    {
        /// <summary>
        /// 计算出 记录总数
        /// </summary>
        private void a_num()
        {
            SiteDatabase database = new SiteDatabase();

            OleDbConnection mycon = new OleDbConnection(database.sCon);
            String c_string = "SELECT Count(serial) as num FROM xx_info  ";
            OleDbCommand cmd = new OleDbCommand(c_string, mycon);
            try
            {
            mycon.Open();
            OleDbDataReader reader_x = cmd.ExecuteReader();
            if (reader_x.HasRows)
                while (reader_x.Read())
                {

                    TotalRecords = int.Parse(reader_x["num"].ToString().Trim());
                    // Integer division gives only the full pages; with ItemsPerPage2 at zero it
                    // throws DivideByZeroException.
                    PageCount = TotalRecords / ItemsPerPage2;

                    // Rounds up for a partial last page, e.g. 23 records at 10 per page gives 2,
                    // remainder 3, so 3 pages.
                    if (TotalRecords % ItemsPerPage2 > 0) PageCount++;
                }
            }
            finally
            {
            // Closing in finally releases the connection even when the query or the parse throws.
            mycon.Close();
            }

        }
    }
}
