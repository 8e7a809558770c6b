using DevExpress.XtraReports.UI;

namespace BelviFen.Controls
{
    /// <summary>
    /// The printed "who is in today" list: a title, the date, the print time and the page
    /// numbers above the rows of its DataSource.
    /// </summary>
    public class AttCalculationReport : XtraReport
    {
        public XRLabel labDateTime = new XRLabel() { Name = "labDateTime" };
        public XRLabel PageDateTime = new XRLabel() { Name = "PageDateTime" };
        public XRLabel PageTitle = new XRLabel() { Name = "PageTitle" };
        public XRPageInfo PageInfo = new XRPageInfo() { Name = "PageInfo" };

        public AttCalculationReport()
        {
            Name = "AttCalculationReport";
        }
    }
}
