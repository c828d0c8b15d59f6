using System.Windows.Forms;
using GrapeCity.ActiveReports;

namespace Obtedex.EncoreBasic.ReportsView
{
    /// <summary>
    /// Shows a report under the file name it is saved as by default.
    /// </summary>
    public class ReportDisplayView : Form
    {
        public ReportDisplayView(SectionReport report, string defaultFileName)
        {
            Report = report;
            Text = defaultFileName;
        }

        public SectionReport Report { get; private set; }
    }
}
