// Stand-in for the ReportViewer control of Microsoft.Reporting.WinForms, a report renderer
// that can't be had here. It holds only what eUpisi's ReportingViewer calls, and instead of
// rendering the report it shows, as plain text, each data set that the .rdlc declares with
// the rows of the data source of that name and the value of each of the report's fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }

        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }

    public class LocalReport
    {
        public string ReportPath { get; set; }
        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        /// <summary>
        /// The report's data sets as text; a missing file, or a data set with no data source,
        /// gives that error instead.
        /// </summary>
        internal string Prikazi()
        {
            XDocument rdl;
            try
            {
                rdl = XDocument.Load(ReportPath);
            }
            catch (Exception e)
            {
                return "Greška: izvještaj " + ReportPath + " se ne može učitati: " + e.Message;
            }
            StringBuilder tekst = new StringBuilder();
            foreach (XElement dataSet in rdl.Descendants().Where(x => x.Name.LocalName == "DataSet"))
            {
                string ime = (string)dataSet.Attribute("Name");
                ReportDataSource izvor = DataSources.FirstOrDefault(x => x.Name == ime);
                if (izvor == null)
                {
                    return "Greška: za skup podataka " + ime + " nema izvora podataka.";
                }
                tekst.AppendLine(ime);
                var polja = dataSet.Descendants().Where(x => x.Name.LocalName == "Field")
                    .Select(x => x.Elements().First(e => e.Name.LocalName == "DataField").Value).ToList();
                foreach (object red in (IEnumerable)izvor.Value ?? new object[0])
                {
                    foreach (string polje in polja)
                    {
                        object vrijednost = red == null ? null : red.GetType().GetProperty(polje)?.GetValue(red);
                        tekst.AppendLine("    " + polje + ": " + vrijednost);
                    }
                    tekst.AppendLine();
                }
            }
            return tekst.ToString();
        }
    }

    public class ReportViewer : TextBox
    {
        public LocalReport LocalReport { get; } = new LocalReport();

        public ReportViewer()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
        }

        /// <summary>
        /// Reads the report at LocalReport.ReportPath again and shows its data sets.
        /// </summary>
        public void RefreshReport()
        {
            Text = LocalReport.Prikazi();
        }
    }
}
