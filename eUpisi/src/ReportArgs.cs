using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
namespace eUpisi
{
    public class ReportArgs
    {
        public string ReportName { get; set; }
        public List<ReportDataSources> DataSources { get; set; }
        /// <summary>
        /// Starts with an empty name and list, so callers can fill DataSources with a collection
        /// initializer.
        /// </summary>
        public ReportArgs()
        {
            ReportName = ""; // -> Ovdje se definira path do report datoteke rdlc
            DataSources = new List<ReportDataSources>();
        }
    }
}
