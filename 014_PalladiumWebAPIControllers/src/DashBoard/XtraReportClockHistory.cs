// Plain stand-in for the dashboard's two clock history report layouts (detail and summary), which are not in the repository: reports over the rows they are given, with no bands of their own.
using DevExpress.XtraReports.UI;

namespace Palladium.WebAPI.Controllers.DashBoard
{
    public class XtraReportClockHistory : XtraReport
    {
    }

    public class XtraReportClockHistorySummaryReport : XtraReport
    {
    }
}
