namespace eUpisi
{
    /// <summary>
    /// Dobra usluga za ispis ograničen set osnovnih podataka, za ispis isključivo zahtjeva
    /// </summary>
    public class ZahtjevClanovi
    {
        /// <summary>
        /// Ime prezime djeteta
        /// </summary>
        public string ImePrezimeDjeteta { get; set; }
        /// <summary>
        /// Datum rođenja kao string
        /// </summary>
        public string DatumRodenja { get; set; }
        /// <summary>
        /// Datum zahtjeva kao string
        /// </summary>
        public string DatumZahtjeva { get; set; }
        /// <summary>
        /// Očevo ime prezime
        /// </summary>
        public string OtacExp { get; set; }
        /// <summary>
        /// Majka ime prezime
        /// </summary>
        public string MajkaExp { get; set; }
        /// <summary>
        /// Adresa kao spojeni string Adresa i Kontakt
        /// </summary>
        public string AdresaKontakt { get; set; }
        /// <summary>
        /// Evidencijski broj člana u bazi
        /// </summary>
        public string EvidencijskiBroj { get; set; }
    }
}
