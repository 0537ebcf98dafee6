/*
 * Builds and opens the ZahtjevZaUpis report for one request. It loads the child through
 * APICommunicator and flattens the child into one ZahtjevClan row. It then gathers the chosen
 * facilities and the matching documents and passes them, with the current settings, to a
 * ReportingViewer. Each data-source name must match a dataset name inside the rdlc file.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace eUpisi
{
    public static class ReportDataGenerator
    {
        public static void ShowZahtjevUpisReport(ZahtjevZaUpisClass zahtjev)
        {
            ZahtjevClan upisniList = new ZahtjevClan();
            Clan dijete = APICommunicator.GetClanById(zahtjev.ClanId);
            
            upisniList.AdresaKontakt = dijete.Kontakt + "," + dijete.Adresa;
            // DatumRodenja.Value requires the child's birth date to be set, and dates print as
            // day.month.year, e.g. 05.03.2019.
            upisniList.DatumRodenja = dijete.DatumRodenja.Value.ToString("dd.MM.yyyy");
            // The father's name and its comma appear only when OtacExp is not empty.
            upisniList.ImeRoditelja = (dijete.OtacExp != "" ? dijete.OtacExp + ", " : "") + " " + dijete.MajkaExp;
            upisniList.ImePrezimeDjeteta = dijete.ImePrezimeExp;
            upisniList.DatumZahtjeva = zahtjev.Datum.ToString("dd.MM.yyyy");
            upisniList.EvidencijskiBroj = dijete.EvidencijskiBroj;
            List<ZahtjevZaUpisObjekt> izboriVrtica = APICommunicator.GetAllZahtjevZaUpisObjektByZahtjevId(zahtjev.Id);

            List<ZahtjevZaUpisDokumentacija> dokumentacija = APICommunicator.GetAllDokumentacijaByZahtjevId(zahtjev.Id);
            List<DokumentacijaStavka> dokumentacijaList = new List<DokumentacijaStavka>();
            List<DokumentacijaStavka> dokumentacijaSvrhaBodovanje = APICommunicator.GetAllDokumentacijaBySvrhaID(2);
            // Keeps only the submitted documents whose item appears in the list fetched for
            // purpose Id 2. Other documents are dropped, and an item submitted twice gives two
            // rows.
            foreach (var v in dokumentacija)
            {
                var docItem = dokumentacijaSvrhaBodovanje.Where(x => x.Id == v.DokumentacijaStavkeId).FirstOrDefault();
                if (docItem != null)
                {
                    dokumentacijaList.Add(docItem);
                }
            }

            List<ZahtjevClan> data = new List<ZahtjevClan>();
            data.Add(upisniList);
            var args = new ReportArgs
            {
                ReportName = "Reports/ZahtjevZaUpis.rdlc",
                DataSources = { new ReportDataSources("DataSet", data),
                                new ReportDataSources("DataSetIzboriVrtica", izboriVrtica),
                                new ReportDataSources("DataSetDokumentacija", dokumentacijaList),}
            };
            // The settings object is wrapped in a one-element list so the report can bind it like
            // the other datasets.
            List<Postavke> postavke = new List<Postavke>();
            postavke.Add(LicAndStuff.postavke);
            args.DataSources.Add(new ReportDataSources("DataSetPostavke", postavke));
            ReportingViewer w = new ReportingViewer(args, false);
            
            w.Show();
        }
    }
}
