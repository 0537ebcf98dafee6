using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace eUpisi
{
    /// <summary>
    /// The program's report window: a ReportViewer filled from ReportArgs and refreshed.
    /// </summary>
    public class ReportingViewer : Form
    {
        private readonly ReportViewer reportViewer = new ReportViewer();

        /// <summary>
        /// ReportName is the report's path beside the program; each ReportDataSources becomes a
        /// data source under its DataSetName.
        /// </summary>
        public ReportingViewer(ReportArgs args, bool dialog)
        {
            Text = "Izvještaj";
            Width = 800;
            Height = 600;
            reportViewer.Dock = DockStyle.Fill;
            Controls.Add(reportViewer);
            reportViewer.LocalReport.ReportPath = Path.Combine(Path.GetDirectoryName(typeof(ReportingViewer).Assembly.Location), args.ReportName);
            foreach (ReportDataSources izvor in args.DataSources)
            {
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource(izvor.DataSetName, izvor.Value));
            }
            reportViewer.RefreshReport();
        }
    }
}
