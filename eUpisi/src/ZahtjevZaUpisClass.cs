/*
 * Record whose nullable ints have bool and string views: ZahtjevObradjenExp and
 * ZakljucenaDokumentacijaExp map null or anything but 1 to false, and BrojZahtjevaExp builds a
 * hyphenated label. The ZakljucenaDokumentacijaExp setter writes back 1 or 0.
 */
using System;

namespace eUpisi {
    public class ZahtjevZaUpisClass {
        public int        Id { set; get; }
        public int?       BrojZahtjeva { set; get; }
        public int        ClanId { set; get; }
        public decimal    BrojBodova { set; get; }
        public int        Aktivan { set; get; }
        public DateTime   Datum { set; get; }
        public int        GodinaId { set; get; }
        public int        Mjesec { set; get; }
        public string     Napomena { set; get; }
        public string     DjelatnikImePrezime { set; get; }
        public int        UpisniKrug_Id { set; get; }
        public int?       ZakljucenaDokumentacija { set; get; }
        public string     Clan { set; get; }
        public DateTime?  UpisOd { set; get; }
        public DateTime?  UpisDo { set; get; }

        // Svojsva koja trebaju za refresh zahtjeva koji je obrađen
        public int?       ZahtjevObradjen { set; get; }
        public string     ZahtjevObradio { set; get; }

        public bool ZahtjevObradjenExp {
            get {
                // HasValue is checked first because reading Value on null would throw
                // InvalidOperationException.
                if (!ZahtjevObradjen.HasValue) return false;
                if (ZahtjevObradjen.Value == 1)
                    return true;
                else
                    return false;
            }
        }

        public bool ZakljucenaDokumentacijaExp {
            // Writes 1 for true and 0 for false and never null, so after any set the getter's null
            // branch no longer applies.
            set {
                if (value == true)
                    this.ZakljucenaDokumentacija = 1;
                else
                    this.ZakljucenaDokumentacija = 0;
            }
            get {
                if (this.ZakljucenaDokumentacija.HasValue) {
                    if (this.ZakljucenaDokumentacija.Value == 1)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
        }

        public string BrojZahtjevaExp {
            get {
                try {
                    // Value throws on a null BrojZahtjeva, which the catch turns into "". For
                    // example, 7, 2 and 15 give "0007-2-15"; D4 pads to at least four digits, so
                    // 12345 stays "12345".
                    return this.BrojZahtjeva.Value.ToString("D4") + "-" + this.UpisniKrug_Id.ToString() + "-" + this.GodinaId.ToString();
                }
                catch (Exception) {

                    return "";
                }
            }
        }
    }
}
