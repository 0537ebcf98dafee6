/*
 * Builds absolute request URLs for a remote HTTP API as plain strings and sends nothing itself.
 * Every route method prepends the shared Server and Path values through GetServerCombinedString,
 * then adds a fixed route and, where needed, an identifier. Both fields must therefore be set
 * before any route is built, and changing them redirects every URL built afterwards. The route
 * prefixes group the methods by operation: /sel for reads, /ins for inserts, /upd for updates and
 * /del for deletes. Free-text keys such as usernames, passwords, evidence numbers and OIBs are
 * percent-encoded, while int ids are appended as decimal text.
 */
namespace eUpisi
{
    /// <summary>
    /// Every member is static, so the configuration below is process-wide and shared by all callers
    /// and threads.
    /// </summary>
    public class APIRoutesAndStuff
    {
        /// <summary>
        /// Base address, read again on every call and never cached. It starts empty, in which case
        /// each URL begins with "/" followed by Path. Example: Server "S" and Path "P" give
        /// "S/P/sel/postavke".
        /// </summary>
        public static string Server = "";
        /// <summary>
        /// Placed after Server with a single "/" between them. Neither value is trimmed, so a
        /// trailing slash on Server or a leading one on Path produces "//" in the URL.
        /// </summary>
        public static string Path = "";
        public static string APIUsername = "";
        public static string APIPass = "";

        #region SELECT ROUTES

        #region PRIJAVA ROUTE

        /// <summary>
        /// Puts both credentials into one path segment, separated by a comma. Each is escaped
        /// first, so a comma inside either becomes %2C and cannot be mistaken for the separator.
        /// Example: user "a,b" with password "c" gives ".../password/a%2Cb,c". Uri.EscapeDataString
        /// throws ArgumentNullException on null, so a null argument fails here before any URL
        /// exists.
        /// </summary>
        public static string CheckLoginByUsernameAndPass(string username, string password)
        {
            return GetServerCombinedString() + "/sel/djelatnik/by/username/and/password/" + System.Uri.EscapeDataString(username) + "," + System.Uri.EscapeDataString(password);
        }

        #endregion


        #region POTREBNA DOKUMENTACIJA

        /// <summary>
        /// A call with no argument builds ".../dokumentacija/stavke/2". Any other int is appended
        /// as its decimal text, negatives included, so -1 gives ".../stavke/-1".
        /// </summary>
        public static string SelectAllPotrebnaDokumentacijaBySvrhaId(int svrhaId = 2)
        {
            return GetServerCombinedString() + "/sel/all/dokumentacija/stavke/" + svrhaId;
        }

        #endregion


        #region EVENT LOG

        /// <summary>
        /// Takes no argument, so the URL carries no filter and is the same on every call while
        /// Server and Path are unchanged.
        /// </summary>
        public static string GetAllEventLog()
        {
            return GetServerCombinedString() + "/sel/all/event";
        }

        #endregion

        #region UPISNI KRUG KAPACITET

        /// <summary>
        /// The round id is appended with no range check, so 0 or a negative value still yields a
        /// URL.
        /// </summary>
        public static string GetUpisniKrugKapacitetByUpisniId(int upisniKrugId)
        {
            return GetServerCombinedString() + "/sel/all/upisni/kapacitet/" + upisniKrugId;
        }

        #endregion

        #region UPISNI KRUGOVI

        //int GODINA
        public static string GetMaxBrojZahtjevaByUKrugAndGodina(int upisniKrugId, int godina)
        {
            // The year comes before the round id in the path, the reverse of the parameter order.
            // Example: upisniKrugId 3 and godina 7 give ".../by/ukrug/and/godina/7,3". Swapping
            // the arguments silently builds a different, still well-formed URL.
            return GetServerCombinedString() + "/sel/max/broj/zahtjeva/by/ukrug/and/godina/" + godina + "," + upisniKrugId;
        }

        #endregion

        #region ZAHTJEVI ZA UPIS KRITERIJ BODOVANJA

        public static string GetAllKriterijiBodovanja()
        {
            return GetServerCombinedString() + "/sel/all/kriteriji";
        }

        #endregion


        #region ČLAN

        //evidencijskiBroj as string
        public static string GetClanByEvidBroj(string evidBroj)
        {
            // Escaped so that an evidence number containing "/" stays a single path segment: "a/b"
            // becomes "a%2Fb". A null value throws inside Uri.EscapeDataString.
            return GetServerCombinedString() + "/sel/clan/by/evidencijski/broj/" + System.Uri.EscapeDataString(evidBroj);
        }

        #endregion

        public static string GetAllClanovi()
        {
            return GetServerCombinedString() + "/sel/all/clanovi";
        }

        #region UPISNI KRUG

        /// <summary>
        /// Carries no round id, so which round is returned is not decided by this URL.
        /// </summary>
        public static string GetMaxAktivanUpisniKrug()
        {
            return GetServerCombinedString() + "/sel/max/aktivan/upisni/krug";
        }

        /// <summary>
        /// Differs from the route above only in its path, which ends in "/zatvoren/upisni/krug/id".
        /// Neither route takes an argument.
        /// </summary>
        public static string GetMaxZatvorenUpisniKrug()
        {
            return GetServerCombinedString() + "/sel/max/zatvoren/upisni/krug/id";
        }

        #endregion

        #region ČLAN

        //int id
        public static string GetClanById(int id)
        {
            // Looks up by int id, whereas the two sibling lookups take strings and escape them.
            return GetServerCombinedString() + "/sel/clan/by/id/" + id;
        }

        //string oib
        public static string GetClanByOib(string oib)
        {
            // The OIB is escaped the same way as the evidence number, so reserved characters
            // cannot split the segment. A null OIB throws before any URL exists.
            return GetServerCombinedString() + "/sel/clan/by/oib/" + System.Uri.EscapeDataString(oib);
        }

        #endregion

        #region ZAHTJEV ZA UPIS OBJEKT

        //zahtjevId as int
        public static string GetAllZahtjevObjektiByZahtjevId(int id)
        {
            return GetServerCombinedString() + "/sel/zahtjev/za/upis/objekt/by/zahtjev/id/" + id;
        }

        #endregion

        #region ZAHTJEV ZA UPIS DOKUMENTACIJA

        public static string GetAllDokumentacijaBYZahtjevId(int id)
        {
            return GetServerCombinedString() + "/sel/zahtjev/za/upis/dokumentacija/by/id/" + id;
        }

        /// <summary>
        /// Takes the same request id as the route above and differs only in path, so choose between
        /// them by the resource needed, not by the parameter.
        /// </summary>
        public static string GetAllPrilozenaDokumentacijaBYZahtjevId(int id)
        {
            return GetServerCombinedString() + "/sel/zahtjev/dokumentacija/prilozena/by/id/" + id;
        }

        #endregion

        #region ZAHTJEV ZA UPIS KRITERIJ

        //int id
        public static string GetZahtjevZaUpisKriterijiByZahtjevId(int id)
        {
            return GetServerCombinedString() + "/sel/zahtjev/za/upis/kriteriji/by/zahtjev/id/" + id;
        }

        #endregion

        #region ZAHTJEV ZA UPIS

        public static string GetAllZahtjeviZaUpis()
        {
            return GetServerCombinedString() + "/sel/all/zahtjev/za/upis";
        }

        /// <summary>
        /// The URL carries no round id, unlike GetAllZahtjeviByUpisniRokId below, which takes the
        /// round from the caller.
        /// </summary>
        public static string GetAllZahtjeviZaUpisAktivanUpisniRok()
        {
            return GetServerCombinedString() + "/sel/all/zahtjev/za/upis/aktivni/upisni/krug";
        }

        public static string GetAllZahtjeviByUpisniRokId(int id)
        {
            return GetServerCombinedString() + "/sel/all/zahtjevi/by/upisni/" + id;
        }

        #endregion


        #region REZULTATI UPISA

        //int upisniKrugId
        public static string GetAllRezultatiByUpisni(int id)
        {
            return GetServerCombinedString() + "/sel/all/rezultati/by/upisni/" + id;
        }

        #endregion

        #region POSTAVKE

        public static string GetPostavke()
        {
            return GetServerCombinedString() + "/sel/postavke";
        }

        #endregion

        #region OBJEKT PROGRAM

        public static string GetAllObjektiProgramiByObjektId(int id)
        {
            // The object id is the final path segment. For example, id 5 gives
            // ".../program/by/objektid/5".
            return GetServerCombinedString() + "/sel/objekti/program/by/objektid/" + id;
        }

        #endregion

        #region OBJEKTI

        public static string GetAllObjekti()
        {
            return GetServerCombinedString() + "/sel/all/objekti";
        }

        #endregion

        #region UPISNI KRUG

        public static string GetAllUpisniKrugovi()
        {
            return GetServerCombinedString() + "/sel/all/upisni/krugovi";
        }
        #endregion

        #region OBJAVA REZULTATA

        public static string GetAllObjavaRezultata()
        {
            return GetServerCombinedString() + "/sel/all/objava/rezultata";
        }

        #endregion

        #region ZALBA

        public static string GetAllZalbe()
        {
            return GetServerCombinedString() + "/sel/zalbe";
        }

        #endregion

        #region DJELATNIK

        public static string GetAllDjelatnici()
        {
            return GetServerCombinedString() + "/sel/all/djelatnici";
        }


        #endregion

        #region PROGRAM

        public static string GetAllProgrami()
        {
            return GetServerCombinedString() + "/sel/all/programi";
        }

        #endregion

        #region STOCK COUNTS

        public static string SelectAllInventuraStavke()
        {
            return GetServerCombinedString() + "/sel/all/stock/counts";
        }

        public static string SelectAllSeasons()
        {
            return GetServerCombinedString() + "/sel/all/season";
        }

        public static string SelectAllInventuraStavkeByStoreID(string storeID)
        {
            return GetServerCombinedString() + "/sel/all/stockcounts/by/storeid/" + storeID;
        }

        #endregion

        #endregion SELECT ROUTES


        #region INSERT ROUTES


        #region ČLAN

        /// <summary>
        /// Insert routes take no arguments and the URL names only the resource, so any data for the
        /// new record must travel outside the URL.
        /// </summary>
        public static string AddNewClan()
        {
            return GetServerCombinedString() + "/ins/clan";
        }

        #endregion

        #region EVENT LOG

        public static string AddNewEventLog()
        {
            return GetServerCombinedString() + "/ins/eventlog";
        }

        #endregion

        #region UPISNI KRUG

        public static string AddNewUpisniKrug()
        {
            return GetServerCombinedString() + "/ins/upisni/krug";
        }

        #endregion

        #region UPISNI KRUG KAPACITET

        /// <summary>
        /// Like the other insert routes, this returns the same string on every call while Server
        /// and Path are unchanged.
        /// </summary>
        public static string AddUpisniKrugKapacitet() 
        {
            return GetServerCombinedString() + "/ins/upisni/krug/kapacitet";
        }

        #endregion

        #region ZAHTJEV ZA UPIS DOKUMENTACIJA STAVKA

        public static string AddZahtjevDokumentacijaStavka()
        {
            return GetServerCombinedString() + "/ins/zahtjev/za/upis/dokumentacija";
        }

        #endregion

        #region ZAHTJEV ZA UPIS DOKUMENTACIJA FILE

        public static string AddZahtjevDokumentacijaStavkaFile()
        {
            return GetServerCombinedString() + "/ins/zahtjev/za/upis/dokumentacija/file";
        }

        #endregion

        #region ZAHTJEV ZA UPIS KRITERIJ

        public static string AddNewZahtjevZaUpisKriterij()
        {
            return GetServerCombinedString() + "/ins/zahtjevzaupis/kriterij";
        }

        #endregion

        #region DJELATNIK

        public static string AddNewDjelatnik()
        {
            return GetServerCombinedString() + "/ins/djelatnik";
        }

        #endregion

        #region OBJEKT

        public static string AddNewObjekt()
        {
            return GetServerCombinedString() + "/ins/objekt";
        }

        #endregion

        #region PROGRAM

        public static string AddNewProgram()
        {
            return GetServerCombinedString() + "/ins/program";
        }

        #endregion

        #region OBJEKT PROGRAM

        public static string AddObjektProgram()
        {
            return GetServerCombinedString() + "/ins/objekti/program";
        }

        #endregion

        #region ZAHTJEV ZA UPIS PROGRAM

        public static string AddNewZahtjevObjektProgram()
        {
            return GetServerCombinedString() + "/ins/program";
        }

        #endregion

        #region ZAHTJEV ZA UPIS OBJEKT

        public static string AddNewZahtjevZaUpisObjekt()
        {
            return GetServerCombinedString() + "/ins/zahtjev/za/upis/objekt";
        }

        #endregion


        #region ZAHTJEV ZA UPIS

        public static string AddNewZahtjevZaUpis()
        {
            return GetServerCombinedString() + "/ins/zahtjev/za/upis";
        }

        #endregion

        #region OBJAVA REZULTATA

        public static string AddNewObjavaRezultata()
        {
            return GetServerCombinedString() + "/ins/objava/rezultata";
        }

        #endregion



        #endregion INSERT ROUTES



        #region UPDATE ROUTES
        #region ZAHTJEV ZA UPIS OBJEKT

        /// <summary>
        /// Update routes end with the target record's id as decimal text. For example, id 12 gives
        /// ".../upd/zahtjev/za/upis/objekt/by/id/12".
        /// </summary>
        public static string UpdateZahtjevZaUpisObjektById(int id)
        {
            return GetServerCombinedString() + "/upd/zahtjev/za/upis/objekt/by/id/" + id;
        }

        #endregion

        #region ZAHTJEV OTKLJUCAJ

        public static string UpdateZahtjevOtkljucajById(int id)
        {
            return GetServerCombinedString() + "/upd/zahtjev/otkljucaj/by/id/" + id;
        }
        #endregion

        #region ZALBA

        /// <summary>
        /// Takes the id as a string, unlike most update routes, which take an int. The primljena
        /// and ne/primljena variants differ only in path.
        /// </summary>
        public static string UpdateZalbaPrimljenaById(string id)
        {
            return GetServerCombinedString() + "/upd/zalba/primljena/by/id/" + id;
        }

        public static string UpdateZalbaNePrimljenaById(string id)
        {
            return GetServerCombinedString() + "/upd/zalba/ne/primljena/by/id/" + id;
        }

        #endregion

        #region ZAHTJEV ZA UPIS DOKUMENTACIJA

        public static string UpdateALlNeaktivanDokumentacijaByZahtjevId(int id)
        {
            return GetServerCombinedString() + "/upd/zahtjev/za/upis/dokumentacija/all/neaktivan/by/id/" + id;
        }

        #endregion

        #region ZAHTJEV ZA UPIS DOKUMENTACIJA 

        /// <summary>
        /// Addresses a single documentation row by the id passed in, appended after "/by/id/".
        /// </summary>
        public static string UpdateZahtjevZaUpisDokumentacijaById(int id)
        {
            return GetServerCombinedString() + "/upd/zahtjev/za/upis/dokumentacija/by/id/" + id;
        }

        #endregion

        #region ZAHTJEV ZA UPIS KRITERIJ

        public static string UpdateAllNeaktivanKriterijiByZahtjevId(int id)
        {
            return GetServerCombinedString() + "/upd/kriterij/bodovanja/neaktivan/by/id/" + id;
        }

        #endregion


        #region ČLAN

        public static string UpdateClan(int id)
        {
            return GetServerCombinedString() + "/upd/clan/by/id/" + id;
        }

        #endregion

        #region ZAHTJEV ZA UPIS

        public static string UpdateZahtjevObradjen(int id)
        {
            return GetServerCombinedString() + "/upd/zahtjev/obraden/by/id/" + id;
        }

        public static string UpdateZahtjevZakljucen(int id)
        {
            // The path ends in "/by/ids/" but receives a single int, so the URL always carries
            // exactly one id.
            return GetServerCombinedString() + "/upd/zahtjev/zakljuci/by/ids/" + id;
        }
        #endregion

        #region UPISNI KRUG

        public static string UpdateUpisniKrug(int id)
        {
            return GetServerCombinedString() + "/upd/upisni/krug/by/id/" + id;
        }

        #endregion

        #region OBJEKT PROGRAM

        public static string UpdateObjektProgramById(int id)
        {
            return GetServerCombinedString() + "/upd/objekti/program/by/id/" + id;
        }

        #endregion

        #region ZAHTJEV ZA UPIS

        public static string UpdateZahtjevZaUpis(int id)
        {
            return GetServerCombinedString() + "/upd/zahtjev/za/upis/by/id/" + id;
        }

        #endregion

        #region UPISNI KRUG

        public static string UpdateUpisniKrugById(int id)
        {
            return GetServerCombinedString() + "/upd/upisni/krug/by/id/" + id;
        }
        #endregion

        #region OBJAVA REZULTATA

        public static string UpdateObjavaRezultataId(int id)
        {
            return GetServerCombinedString() + "/upd/objava/rezultata/by/id/" + id;
        }

        #endregion

        #region UPISNI KRUG KAPACITET

        public static string UpdateUpisniKrugKapacitetById(int id)
        {
            // The id follows "/kapacitet/" directly, with no "by/id" segment as in most update
            // routes. For example, id 4 gives ".../upd/upisnikrug/kapacitet/4".
            return GetServerCombinedString() + "/upd/upisnikrug/kapacitet/" + id;
        }

        #endregion

        #region DJELATNIK

        public static string UpdateDjelatnik(int id)
        {
            return GetServerCombinedString() + "/upd/djelatnik/by/id/" + id;
        }

        #endregion

        #region OBJEKT

        public static string UpdateObjekt(int id)
        {
            return GetServerCombinedString() + "/upd/objekt/by/id/" + id;
        }

        #endregion

        #region PROGRAM

        public static string UpdateProgram(int id)
        {
            return GetServerCombinedString() + "/upd/program/by/id/" + id;
        }

        #endregion

        #region OPERATER

        public static string UpdateOperater(int id)
        {
            // Uses "/operater/id/" without the "by" segment found in the other update routes.
            return GetServerCombinedString() + "/upd/operater/id/" + id;
        }

        #endregion


        #endregion UPDATE ROUTES


        #region DELETE ROUTES



        #region ARTIKAL DELETE

        /// <summary>
        /// The delete route takes a string id, like the zalba update routes.
        /// </summary>
        public static string DeleteArtikalById(string id)
        {
            return GetServerCombinedString() + "/del/artikal/id/" + id;
        }

        #endregion


        #endregion

        /// <summary>
        /// Joins Server and Path with exactly one "/" and adds nothing else. Every route string
        /// starts with "/", so a finished URL always has the shape Server/Path/route. It is
        /// recomputed on each call, so changes to either field apply to the next URL built.
        /// </summary>
        private static string GetServerCombinedString()
        {
            return Server + "/" + Path;
        }
    }
}
