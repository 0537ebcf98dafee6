/*
 * Shows the report for the request with Id 1 fetched from the API and checks it through the
 * viewer's Text. The assertions read that text as lines naming each bound data set, followed by
 * "Field: value" lines. They check the four data sets, the child, parent, choice and document
 * values, and that the logo comes from the settings loaded first.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace eUpisi.Tests
{
    [Collection("Api")]
    public class IzvjestajTests
    {
        /// <summary>
        /// The ApiFixture is taken only so that xUnit starts the shared API for the "Api"
        /// collection before this test runs; it is not stored.
        /// </summary>
        public IzvjestajTests(ApiFixture api)
        {
        }

        [Fact]
        public void ZahtjevZaUpis_ProzorPokazujeSkupovePodataka()
        {
            // The report's settings data set and logo read LicAndStuff.postavke, so it must be
            // loaded before the report is built.
            LicAndStuff.postavke = APICommunicator.GetPostavke();
            ZahtjevZaUpisClass zahtjev = APICommunicator.GetAllZahtjeviZaUpis().Single(z => z.Id == 1);

            ReportDataGenerator.ShowZahtjevUpisReport(zahtjev);
            // ShowZahtjevUpisReport returns without blocking, so exactly one ReportingViewer must
            // be open afterwards; Single fails on none or several.
            Form prozor = Application.OpenForms.OfType<ReportingViewer>().Single();
            string tekst = prozor.Controls.OfType<ReportViewer>().Single().Text;
            prozor.Close();

            Assert.True(prozor.IsDisposed);
            foreach (string skup in new[] { "DataSet", "DataSetIzboriVrtica", "DataSetDokumentacija", "DataSetPostavke" })
            {
                // Wrapping both sides in newlines forces a whole-line match, so "DataSet" cannot
                // be satisfied by "DataSetPostavke", and the leading newline on tekst lets the
                // first line match too.
                Assert.Contains("\n" + skup + "\n", "\n" + tekst);
            }
            Assert.Contains("ImePrezimeDjeteta: Luka Babić", tekst);
            Assert.Contains("DatumRodenja: 15.03.2021", tekst);
            // The double space after the comma is part of the expected formatting of the parent
            // names.
            Assert.Contains("ImeRoditelja: Ivan Babić,  Petra Babić", tekst);
            Assert.Contains("NazivVrticProgramExp: 1. izbor  Vrtić Sunce (Cjelodnevni program)", tekst);
            Assert.Contains("NazivVrticProgramExp: 2. izbor  Vrtić Maslačak (Cjelodnevni program)", tekst);
            Assert.Contains("Naziv: Potvrda o zaposlenju roditelja", tekst);
            Assert.Contains("Naziv: Nalaz o teškoćama u razvoju", tekst);
            Assert.DoesNotContain("Rodni list djeteta", tekst);
            Assert.Contains("LogoSlikaBase64: " + LicAndStuff.postavke.LogoSlikaBase64, tekst);
        }
    }
}
