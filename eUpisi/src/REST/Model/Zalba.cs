/*
 * Record whose stored fields are all strings, including ids, the received flag and the add time;
 * ZaprimljenaExp converts ZalbaPrimljena into a bool.
 */
namespace eUpisi.REST.Model {
    public class Zalba {
        public string Id { set; get; }
        public string BrojZalbe { set; get; }
        public string KorisnikId { set; get; }
        public string ClanId { set; get; }
        public string UpisniKrugId { get; set; }
        public string Napomena { set; get; }
        public string NazivDatoteke { set; get; }
        public string IzvorniNazivDatoteke { set; get; }
        public string Aktivan { set; get; }
        public string VrijemeDodavanja { set; get; }
        public string ZalbaPrimljena { set; get; }
        public string Clan { set; get; }
        public string Korisnik { set; get; }
        public string Email { set; get; }
        public string Kontakt { set; get; }
        
        public bool ZaprimljenaExp {
            get {
                // This is an ordinal string match, so only the exact text "1" gives true; null,
                // "0", " 1" or "true" all give false.
                if (ZalbaPrimljena == "1") {
                    return true;
                }
                return false;
            }
        }
    }
}
