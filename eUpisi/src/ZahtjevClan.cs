/*
 * Record in which every field, including DatumRodenja and DatumZahtjeva, is a plain string; the
 * class does no parsing or formatting.
 */
namespace eUpisi {
    public class ZahtjevClan {
        public string ImePrezimeDjeteta { set; get; }
        public string DatumRodenja { set; get; }
        public string DatumZahtjeva { set; get; }
        public string ImeRoditelja { set; get; }
        public string AdresaKontakt { set; get; }
        public string EvidencijskiBroj { set; get; }
        public string OtacExp { set; get; }
        public string MajkaExp { set; get; }


    }
}
