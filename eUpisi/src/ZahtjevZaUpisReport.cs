/*
 * Flat row describing one request for reporting. The member's details and choices are held as
 * text, and computed properties turn numeric codes into display values or flags.
 */
using System;

namespace eUpisi
{
    public class ZahtjevZaUpisReport
    {
        public int Id { get; set; }
        public int? BrojZahtjeva { get; set; }
        public int ClanId { get; set; }
        public decimal BrojBodova { get; set; }
        /// <summary>
        /// Convert.ToInt32 rounds a decimal to the nearest integer with ties going to the even
        /// number, so 12.5 shows as 12 and 13.5 as 14; values beyond the int range throw.
        /// </summary>
        public string BrojBodovaExp { get { return Convert.ToInt32(BrojBodova).ToString(); } }
        public int Aktivan { get; set; }
        public DateTime Datum { get; set; }
        public int GodinaId { get; set; }
        public int Mjesec { get; set; }
        public string Napomena { get; set; }
        public string DjelatnikImePrezime { get; set; }
        public int UpisniKrug_Id { get; set; }
        public int? ZakljucenaDokumentacija { get; set; }
        public string Clan { get; set; }
        public string ClanDatumRodjenja { get; set; }
        public string ClanOIB { get; set; }
        public string ClanAdresa { get; set; }
        public string ClanKontakt { get; set; }
        public string ClanMajka { get; set; }
        public string ClanOtac { get; set; }
        public DateTime? UpisOd { get; set; }
        public DateTime? UpisDo { get; set; }
        public bool ZahtjevObradjenExp
        {
            get
            {
                // Only the value 1 means processed; null, 0 or any other number gives false.
                if (ZahtjevObradjen == null) return false;
                if (ZahtjevObradjen.Value == 1) //true
                    return true;
                return false;
            }
        }
        public bool ZakljucenaDokumentacijaExp
        {
            get
            {
                if (ZakljucenaDokumentacija != null)
                    if (ZakljucenaDokumentacija.Value == 1)
                        return true;
                return false;
            }
            // The setter always stores 1 or 0, so after an assignment ZakljucenaDokumentacija is
            // never null.
            set
            {
                if (value == true) ZakljucenaDokumentacija = 1; else ZakljucenaDokumentacija = 0;
            }
        }
        public string BrojZahtjevaExp
        {
            get
            {

                try
                {
                    // The number is zero-padded to at least four digits, e.g. 7 with UpisniKrug_Id
                    // 3 and GodinaId 2 gives "0007-3-2". A null BrojZahtjeva throws, and the catch
                    // returns an empty string.
                    return BrojZahtjeva.Value.ToString("D4") + "-" + UpisniKrug_Id.ToString() + "-" + GodinaId.ToString();
                }
                catch (Exception) { return ""; }
            }

        }

        /// <summary>
        /// Evidencijski broj člana u bazi
        /// </summary>
        public string EvidencijskiBrojClana { get; set; }
        /// <summary>
        /// Email člana
        /// </summary>
        public string EmailClana { get; set; }

        public int? ZahtjevObradjen { get; set; }

        public string ZahtjevObradio { get; set; }

        /// <summary>
        /// Izbor1 to Izbor5 hold up to five choices as text.
        /// </summary>
        public string Izbor1 { get; set; }
        public string Izbor2 { get; set; }
        public string Izbor3 { get; set; }
        public string Izbor4 { get; set; }
        public string Izbor5 { get; set; }
    }
}
