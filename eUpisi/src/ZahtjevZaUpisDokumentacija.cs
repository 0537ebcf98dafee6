/*
 * Record linking a ZahtjevZaUpisId to a DokumentacijaStavkeId with file names; DatotekaUploadana
 * and Aktivan stay ints, with no conversion to bool here.
 */
namespace eUpisi {
    public class ZahtjevZaUpisDokumentacija {
        public int Id { set; get; }
        public int ZahtjevZaUpisId { set; get; }
        public int DokumentacijaStavkeId { set; get; }
        public int DatotekaUploadana { set; get; }
        public string NazivDatoteke { set; get; }
        public int Aktivan { set; get; }

        // Svojsva koja trebaju za dohvacanje naziva potrebnih dokumenata
        public string NazivPotrebnogDokumenta { set; get; }
        public string IzvorniNazivDatoteke { set; get; }
    }
    
}
