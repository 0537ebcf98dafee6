/*
 * Exposes a remote JSON-over-HTTP API as static methods that the rest of the program calls
 * directly. Read methods fetch a route with NXWebClient.DownloadString and parse the body with
 * Json.NET into REST.Model types. Create methods POST the serialized item through HttpWebRequest
 * with a 3-second timeout and summarise the HTTP status in responseStr. Update methods PUT the
 * serialized item through NXWebClient.UploadString to a route keyed by item.Id and hand back the
 * response body. Every request gets its URL from APIRoutesAndStuff and the same NetworkCredential,
 * and exceptions become a null or false result plus a console line.
 */
using eUpisi.REST.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace eUpisi
{
    /// <summary>
    /// Has no fields and keeps nothing between calls, so methods can be called in any order and
    /// each one sees the server's current data. Any ordering between related records has to be
    /// handled by the caller.
    /// </summary>
    public class APICommunicator
    {
        /// <summary>
        /// Callers that omit svrhaId get 2. The result is null when the download or the parse
        /// throws, so callers must test for null before iterating. A body that is the JSON literal
        /// null also gives null and cannot be told apart from a failure.
        /// </summary>
        public static List<DokumentacijaStavka> GetAllDokumentacijaBySvrhaID(int svrhaId = 2)
        {
            List<DokumentacijaStavka> result;
            try
            {
                // Runs a full, blocking garbage collection before any network work. It changes
                // only how long the call takes, not what it returns, and the same line opens every
                // method below.
                GC.Collect();
                string response = string.Empty;
                // The using block disposes the client as soon as the body string is in hand.
                // Parsing then works on the plain string, outside the client's lifetime.
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    // APIRoutesAndStuff is read afresh on each call, so new values there take
                    // effect at the next request without any reset in this class.
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    // The whole body is read into one string before parsing, so memory use grows
                    // with the size of the list the server returns. No paging is done here.
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.SelectAllPotrebnaDokumentacijaBySvrhaId(svrhaId));
                }
                // With Json.NET's default settings, JSON properties that have no matching member
                // are ignored, and members missing from the JSON keep their default values. Schema
                // drift on the server side therefore shows up as empty fields rather than as an
                // error.
                result = JsonConvert.DeserializeObject<List<DokumentacijaStavka>>(response);
            }
            catch (Exception e)
            {
                // Only the message reaches the console. The exception type and stack trace are
                // dropped, and the caller learns nothing beyond the null.
                Console.WriteLine(e.Message);
                // Null, not an empty list, signals failure. An empty JSON array from the server
                // still gives an empty list, so the two cases stay distinct.
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Fetches the criteria rows the server links to request id. A request with no rows yields
        /// an empty list if the server sends [], and null only when something throws.
        /// </summary>
        public static List<ZahtjevZaUpisKriterij> GetKriterijiByZahtjevId(int id)
        {
            List<ZahtjevZaUpisKriterij> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    // The id goes to the route builder as an int, so no text escaping is involved
                    // for this key.
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetZahtjevZaUpisKriterijiByZahtjevId(id));
                }
                result = JsonConvert.DeserializeObject<List<ZahtjevZaUpisKriterij>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Takes no key and returns the full set of scoring criteria in one response. Callers that
        /// need one entry must filter the list themselves.
        /// </summary>
        public static List<KriterijiBodovanja> GetAllKriterijBodovanja()
        {
            List<KriterijiBodovanja> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllKriterijiBodovanja());
                }
                result = JsonConvert.DeserializeObject<List<KriterijiBodovanja>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Passes both the username and the password to the route builder and fetches the resulting
        /// URL with GET, so they travel in the request URL rather than in a body. The service
        /// credentials on the client are separate from these user values.
        /// </summary>
        public static Korisnik CheckLoginByUsernameAndPass(string username, string pass)
        {
            Korisnik result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    // This method does not check whether the login succeeded. It returns whatever
                    // Korisnik the body deserializes to, so the caller must decide from that
                    // object, or from a null, whether the user may continue.
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.CheckLoginByUsernameAndPass(username, pass));
                }
                // A body that is a JSON array rather than a single object makes Json.NET throw
                // here. The catch then turns that into a null result, the same as a network
                // failure.
                result = JsonConvert.DeserializeObject<Korisnik>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Both keys go into one route, and the server's answer is read as a single object. If the
        /// server returns a list instead, deserialization throws and the method returns null.
        /// </summary>
        public static MaxBrojZahtjeva GetMaxBrojZahtjeva(int upisniKrugId, int godina)
        {
            MaxBrojZahtjeva result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    // The argument order passed to the builder, upisniKrugId then godina, must
                    // match that builder's parameter order. Swapping them silently requests
                    // another round or year.
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetMaxBrojZahtjevaByUKrugAndGodina(upisniKrugId, godina));
                }
                result = JsonConvert.DeserializeObject<MaxBrojZahtjeva>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Returns every capacity row the server holds for one round. Updates to these rows go
        /// through UpdateUpisniKrugKapacitet further down, which keys the PUT by each row's own Id.
        /// </summary>
        public static List<UpisniKrugKapacitet> GetUpisniKrugKapacitet(int upisniKrugId)
        {
            List<UpisniKrugKapacitet> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetUpisniKrugKapacitetByUpisniId(upisniKrugId));
                }
                result = JsonConvert.DeserializeObject<List<UpisniKrugKapacitet>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Downloads every Clan in one call. For a single record, GetClanById, GetClanByEvidBroj
        /// and GetClanByOib below fetch just that one object.
        /// </summary>
        public static List<Clan> GetAllClanovi()
        {
            List<Clan> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllClanovi());
                }
                result = JsonConvert.DeserializeObject<List<Clan>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Reads the full Objekt list. Programmes tied to one Objekt come from
        /// GetAllObjektiProgramiByObjektId, which needs an Id taken from this list.
        /// </summary>
        public static List<Objekt> GetAllObjekti()
        {
            List<Objekt> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllObjekti());
                }
                result = JsonConvert.DeserializeObject<List<Objekt>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Reads the Objekt links of one request, keyed by that request's id. Single rows are later
        /// changed through UpdateZahtjevZaUpisObjektById using each row's own Id, not the request
        /// id.
        /// </summary>
        public static List<ZahtjevZaUpisObjekt> GetAllZahtjevZaUpisObjektByZahtjevId(int id)
        {
            List<ZahtjevZaUpisObjekt> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllZahtjevObjektiByZahtjevId(id));
                }
                result = JsonConvert.DeserializeObject<List<ZahtjevZaUpisObjekt>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Reads every request the server holds, with no filter applied on the client side.
        /// </summary>
        public static List<ZahtjevZaUpisClass> GetAllZahtjeviZaUpis()
        {
            List<ZahtjevZaUpisClass> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllZahtjeviZaUpis());
                }
                result = JsonConvert.DeserializeObject<List<ZahtjevZaUpisClass>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Differs from GetAllZahtjeviZaUpis only in its route, so any restriction to the active
        /// round is done entirely by the server. Client-side handling is the same.
        /// </summary>
        public static List<ZahtjevZaUpisClass> GetAllZahtjeviZaUpisAktivniUpisniKrug()
        {
            List<ZahtjevZaUpisClass> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllZahtjeviZaUpisAktivanUpisniRok());
                }
                result = JsonConvert.DeserializeObject<List<ZahtjevZaUpisClass>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Uses the same route as GetAllEventLog further down. This copy parses without echoing the
        /// raw body to the console; the other prints it first.
        /// </summary>
        public static List<EventLogClass> GetAllEventLogs()
        {
            List<EventLogClass> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllEventLog());
                }
                result = JsonConvert.DeserializeObject<List<EventLogClass>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Applications of one enrolment round, read from the route GetAllZahtjeviByUpisniRokId.
        /// Returns null on any failure.
        /// </summary>
        public static List<ZahtjevZaUpisClass> GetAllZahtjeviByUpisniKrug(int id)
        {
            List<ZahtjevZaUpisClass> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllZahtjeviByUpisniRokId(id));
                }
                result = JsonConvert.DeserializeObject<List<ZahtjevZaUpisClass>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Reads results for one round with the same download, parse and null-on-failure steps as
        /// the other readers. An unknown id gives whatever the server sends, which may be an empty
        /// list.
        /// </summary>
        public static List<RezultatiClass> GetAllRezultatiByUpisniKrug(int id)
        {
            List<RezultatiClass> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllRezultatiByUpisni(id));
                }
                result = JsonConvert.DeserializeObject<List<RezultatiClass>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Parses the body as a single Postavke object. A null return means either a failure or a
        /// JSON null body, and callers reading settings from it must handle both.
        /// </summary>
        public static Postavke GetPostavke()
        {
            Postavke result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetPostavke());
                }
                result = JsonConvert.DeserializeObject<Postavke>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Expects exactly one UpisniKrug object in the body. If no round qualifies, the result
        /// depends on what the server sends, and a JSON null body gives null just like a failure
        /// does.
        /// </summary>
        public static UpisniKrug GetMaxAktivanUpisniKrug()
        {
            UpisniKrug result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetMaxAktivanUpisniKrug());
                }
                result = JsonConvert.DeserializeObject<UpisniKrug>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Parses into a List even though it pairs with GetMaxAktivanUpisniKrug, which returns one
        /// object. The server must therefore send a JSON array, and a single-object body throws
        /// inside the try and gives null.
        /// </summary>
        public static List<ZatvUpisniKrug> GetMaxZatvorenUpisniKrug()
        {
            List<ZatvUpisniKrug> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetMaxZatvorenUpisniKrug());
                }
                // Prints the full raw body to the console before parsing, so the text still
                // appears when parsing then fails.
                Console.WriteLine(response);
                result = JsonConvert.DeserializeObject<List<ZatvUpisniKrug>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Same route and result type as GetAllEventLogs, plus a console echo of the raw body.
        /// Callers get identical data from either method.
        /// </summary>
        public static List<EventLogClass> GetAllEventLog()
        {
            List<EventLogClass> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllEventLog());
                }
                // The echo runs on every successful download, so a long log prints in full to the
                // console each time this method runs.
                Console.WriteLine(response);
                result = JsonConvert.DeserializeObject<List<EventLogClass>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// evidBroj is a string handed to the route builder. Whether special characters in it are
        /// escaped is up to that builder, not this method.
        /// </summary>
        public static Clan GetClanByEvidBroj(string evidBroj)
        {
            Clan result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetClanByEvidBroj(evidBroj));
                }
                result = JsonConvert.DeserializeObject<Clan>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Looks up one Clan by numeric Id, the value AddNewClan's overload with ref id reports for
        /// a newly created member.
        /// </summary>
        public static Clan GetClanById(int id)
        {
            Clan result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetClanById(id));
                }
                result = JsonConvert.DeserializeObject<Clan>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Returns the documentation rows of one request from the GetAllDokumentacijaBYZahtjevId
        /// route. The next method reads the same row type from a different route, and the server
        /// decides which rows each includes.
        /// </summary>
        public static List<ZahtjevZaUpisDokumentacija> GetAllDokumentacijaByZahtjevId(int id)
        {
            List<ZahtjevZaUpisDokumentacija> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllDokumentacijaBYZahtjevId(id));
                }
                result = JsonConvert.DeserializeObject<List<ZahtjevZaUpisDokumentacija>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Same types and handling as GetAllDokumentacijaByZahtjevId; only the route differs, so
        /// any narrowing to attached documents is done by the server.
        /// </summary>
        public static List<ZahtjevZaUpisDokumentacija> GetAllPrilozenaDokumentacijaByZahtjevId(int id)
        {
            List<ZahtjevZaUpisDokumentacija> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllPrilozenaDokumentacijaBYZahtjevId(id));
                }
                result = JsonConvert.DeserializeObject<List<ZahtjevZaUpisDokumentacija>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Looks up one Clan by oib, passed as a string to the route builder. A failed lookup and a
        /// JSON null body both give null.
        /// </summary>
        public static Clan GetClanByOib(string oib)
        {
            Clan result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetClanByOib(oib));
                }
                result = JsonConvert.DeserializeObject<Clan>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Reads the programme links of one Objekt. Each ObjektProgram returned can be sent back
        /// through UpdateObjektProgramById, which keys the PUT by that row's Id.
        /// </summary>
        public static List<ObjektProgram> GetAllObjektiProgramiByObjektId(int id)
        {
            List<ObjektProgram> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllObjektiProgramiByObjektId(id));
                }
                result = JsonConvert.DeserializeObject<List<ObjektProgram>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Reads every round the server holds. The current active round alone comes from
        /// GetMaxAktivanUpisniKrug.
        /// </summary>
        public static List<UpisniKrug> GetAllUpisniKrugovi()
        {
            List<UpisniKrug> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllUpisniKrugovi());
                }
                result = JsonConvert.DeserializeObject<List<UpisniKrug>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Reads every ObjavaRezultata record. New ones go through AddNewObjavaRezultata and
        /// changes through UpdateObjavaRezultata, which keys by item.Id.
        /// </summary>
        public static List<ObjavaRezultata> GetAllObjavaRezultata()
        {
            List<ObjavaRezultata> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllObjavaRezultata());
                }
                result = JsonConvert.DeserializeObject<List<ObjavaRezultata>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Reads every Zalba. The two Zalba update methods below change a record by sending it to
        /// different routes keyed by its Id.
        /// </summary>
        public static List<Zalba> GetAllZalbe()
        {
            List<Zalba> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllZalbe());
                }
                result = JsonConvert.DeserializeObject<List<Zalba>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Returns Korisnik objects, the same type CheckLoginByUsernameAndPass returns, so staff
        /// records and login results share one model.
        /// </summary>
        public static List<Korisnik> GetAllDjelatnici()
        {
            List<Korisnik> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllDjelatnici());
                }
                result = JsonConvert.DeserializeObject<List<Korisnik>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Reads every programme as ProgramiClass objects. Their Id values are what UpdateProgram
        /// puts into its PUT route.
        /// </summary>
        public static List<ProgramiClass> GetAllProgrami()
        {
            List<ProgramiClass> result;
            try
            {
                GC.Collect();
                string response = string.Empty;
                using (NXWebClient webApiProxy = new NXWebClient())
                {
                    webApiProxy.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    response = webApiProxy.DownloadString(APIRoutesAndStuff.GetAllProgrami());
                }
                result = JsonConvert.DeserializeObject<List<ProgramiClass>>(response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Creates a request on the server and returns the object from the response body, or null
        /// if any step throws. responseStr is written on both paths: a status, description and
        /// header summary on success, or the exception message on failure.
        /// </summary>
        public static ZahtjevZaUpisClass AddZahtjevZaUpis(ZahtjevZaUpisClass item, ref string responseStr)
        {
            ZahtjevZaUpisClass result;
            try
            {
                GC.Collect();
                // Indented formatting only adds whitespace. The server receives the same values it
                // would get from compact JSON.
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                // The cast is needed because WebRequest.Create returns the base type, and only
                // HttpWebRequest exposes the HTTP-specific properties set next.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddNewZahtjevZaUpis());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                // Timeout is in milliseconds and bounds both GetRequestStream and GetResponse. A
                // server slower than 3 seconds makes the call fail with a WebException and return
                // null.
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                // Turns off chunked transfer encoding, so the body goes out as one payload instead
                // of in chunks.
                httpWebRequest.SendChunked = false;
                // Disposing the writer flushes the JSON and closes the request stream. This must
                // happen before GetResponse below, or the body would not be complete when the
                // request is sent.
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                // HttpWebRequest raises a WebException for 4xx and 5xx statuses. Reaching the next
                // line therefore means the server did not report an HTTP error, and an error body
                // is never read here.
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                string responseObject = "";
                using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    // The body is read in full before the status summary is built, because the
                    // object returned by this method comes from this text.
                    responseObject = streamReader.ReadToEnd();
                }
                StringBuilder dl = new StringBuilder();
                // These three lines make up responseStr's success format: status code, status
                // description, then all response headers, each on its own line.
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                responseStr = dl.ToString();
                // The returned object is the server's copy, so values the server assigns, such as
                // Id if it sets one, appear here and not in item. This method leaves item
                // unchanged.
                result = JsonConvert.DeserializeObject<ZahtjevZaUpisClass>(responseObject);
            }
            catch (Exception e)
            {
                // On failure responseStr holds only the exception message, so callers that show it
                // to a user see the same text that is printed to the console.
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Sends one ZahtjevZaUpisDokumentacija row and returns true if no step throws. The
        /// response body is never read, so any Id the server assigns is not passed back to the
        /// caller.
        /// </summary>
        public static bool AddZahtjevDokumentacijaStavka(ZahtjevZaUpisDokumentacija item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddZahtjevDokumentacijaStavka());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                // A 4xx or 5xx status jumps straight to the catch, so the summary below only
                // describes non-error responses.
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                // Closing the unread response frees its connection for the next call.
                httpResponse.Close();
                responseStr = dl.ToString();
                // True means no exception occurred, not that the server stored the row exactly as
                // sent. The server's body is not inspected.
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                // False pairs with responseStr holding the message, and Console gets the same
                // text.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Creates one capacity row through the AddUpisniKrugKapacitet route, with the same POST
        /// steps, 3-second timeout and responseStr format as the other bool-returning creates.
        /// </summary>
        public static bool AddUpisniKrugKapacitet(UpisniKrugKapacitet item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddUpisniKrugKapacitet());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                // Closing the response releases its connection for later requests. The body is not
                // needed, since only the status line and headers go into responseStr.
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Takes the same ZahtjevZaUpisDokumentacija type as AddZahtjevDokumentacijaStavka but
        /// posts to the AddZahtjevDokumentacijaStavkaFile route. The whole item, with whatever its
        /// members carry, is serialized as JSON text in the one request.
        /// </summary>
        public static bool AddZahtjevDokumentacijaStavkaFile(ZahtjevZaUpisDokumentacija item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddZahtjevDokumentacijaStavkaFile());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                // The 3-second limit covers writing the body too. A large serialized item on a
                // slow link can time out while being sent and make the method return false.
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sends the given EventLogClass item as it is. AddEventLog(string, string) below builds its
        /// EventLogClass itself.
        /// </summary>
        public static bool AddEventLog(EventLogClass item, ref string responseStr)
        {
            // Returns true if no exception occurs, and writes responseStr on both paths, like the
            // other bool-returning creates.
            bool result;
            try
            {
                GC.Collect();
                // The item is sent as given, so Vrijeme and the other members must already be
                // filled in by the caller. This overload adds nothing to them.
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddNewEventLog());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                // This overload keeps the 3-second limit, unlike the two-argument AddEventLog
                // below, which sets none.
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Builds and posts a log entry from two strings and returns nothing. Callers cannot learn
        /// whether the entry was stored; failures only show as a console message.
        /// </summary>
        public static void AddEventLog(string operater, string opis)
        {
            try
            {
                GC.Collect();
                // Vrijeme is taken from the local clock of the machine running this code at the
                // moment of the call, not assigned by the server.
                string json = JsonConvert.SerializeObject(new EventLogClass
                {
                    Vrijeme = DateTime.Now,
                    Djelatnik = operater,
                    Opis = opis
                }, Formatting.Indented);
                // No Timeout is set here, so HttpWebRequest's default of 100 seconds applies. A
                // slow server can hold the caller up to that long, compared with 3 seconds in the
                // other POST methods.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddNewEventLog());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                // The summary in dl goes nowhere, since there is no responseStr. Closing the
                // response is what matters here, because it releases the connection.
                httpResponse.Close();
            }
            catch (Exception e)
            {
                // Any failure, including a timeout, is swallowed after the console line, so a
                // logging error never stops the operation that asked for the log entry.
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Creates a Clan without reading the response body. Callers that need the new Id must use
        /// the overload below, which also takes ref int id.
        /// </summary>
        public static bool AddNewClan(Clan item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddNewClan());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                // Reaching this line means no HTTP error was raised. The Clan's server-side Id is
                // not read in this overload.
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                Console.WriteLine();
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Same POST as the two-argument AddNewClan, but it parses the server's reply as a Clan and
        /// copies its Id into id. On any failure id is set to -1, so callers can test for -1 as
        /// well as for false.
        /// </summary>
        public static bool AddNewClan(Clan item, ref string responseStr, ref int id)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddNewClan());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                // The body is read to the end before the status summary is built, because the Id
                // comes from this text.
                string responseObject = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                // If the body is the JSON literal null, Json.NET returns null and reading .Id
                // throws. The catch then reports false and sets id to -1, even though the server
                // may already have stored the Clan.
                id = JsonConvert.DeserializeObject<Clan>(responseObject).Id;
                Console.WriteLine();
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                // -1 is written only in the failure path. On success id holds whatever Id the
                // server returned, which the caller must not assume is positive without checking.
                id = -1;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Creates a round on the server and returns a bool. To learn the new round's values,
        /// callers re-read them with GetAllUpisniKrugovi or GetMaxAktivanUpisniKrug.
        /// </summary>
        public static bool AddNewUpisniKrug(UpisniKrug item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddNewUpisniKrug());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Posts one ObjavaRezultata with the shared create steps. Success means no exception, and
        /// responseStr then carries the status summary.
        /// </summary>
        public static bool AddNewObjavaRezultata(ObjavaRezultata item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddNewObjavaRezultata());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Creates a staff account from a Korisnik. Whatever members the object holds go into the
        /// JSON body, so callers control what the server receives.
        /// </summary>
        public static bool AddNewDjelatnik(Korisnik item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddNewDjelatnik());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Posts one ProgramiClass. The response body is not read, so the new programme's Id has to
        /// be fetched again with GetAllProgrami.
        /// </summary>
        public static bool AddNewProgram(ProgramiClass item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddNewProgram());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Creates an Objekt on the server. Its programme links are added separately through
        /// AddNewObjektProgram, which needs the Objekt's Id, so that Id must be read back from the
        /// server first.
        /// </summary>
        public static bool AddNewObjekt(Objekt item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddNewObjekt());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The route builder used here is AddObjektProgram, while the method is named
        /// AddNewObjektProgram. Searches for the route by method name will not find it.
        /// </summary>
        public static bool AddNewObjektProgram(ObjektProgram item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddObjektProgram());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Posts one link between a request and an Objekt. Later changes to that link go through
        /// UpdateZahtjevZaUpisObjektById, keyed by the link's own Id.
        /// </summary>
        public static bool AddNewZahtjevZaUpisObjekt(ZahtjevZaUpisObjekt item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddNewZahtjevZaUpisObjekt());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Posts one criterion row for a request. Existing rows for a request are read with
        /// GetKriterijiByZahtjevId.
        /// </summary>
        public static bool AddNewZahtjevZaUpisKriterij(ZahtjevZaUpisKriterij item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(APIRoutesAndStuff.AddNewZahtjevZaUpisKriterij());
                httpWebRequest.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 3000;
                httpWebRequest.Accept = "application/json";
                httpWebRequest.SendChunked = false;
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }
                HttpWebResponse httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                StringBuilder dl = new StringBuilder();
                dl.AppendLine("STATUS CODE: " + httpResponse.StatusCode.ToString());
                dl.AppendLine("STATUS DESCRIPTION: " + httpResponse.StatusDescription);
                dl.AppendLine("HEADER: " + httpResponse.Headers.ToString());
                httpResponse.Close();
                responseStr = dl.ToString();
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sends the whole ZahtjevZaUpisClass as the PUT body, but the route is keyed only by
        /// item.Id. A null item passes serialization as the text null, then fails on item.Id, and
        /// the method returns false with that exception's message.
        /// </summary>
        public static bool UpdateALlNeaktivanDokumentacijaByZahtjevId(ZahtjevZaUpisClass item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    // The content type is set before UploadString, so the server reads the body as
                    // JSON. Without it, the server would get no JSON content-type header.
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // Sets the client's Encoding so the JSON string goes out as UTF-8, keeping
                    // non-ASCII characters in names intact.
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    // Unlike the POST methods, responseStr here receives the server's response
                    // body itself, not a status summary. Callers that parse responseStr must
                    // expect different formats from the create and update methods.
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateALlNeaktivanDokumentacijaByZahtjevId(item.Id), "PUT", json);
                }
                // True is reached only if UploadString returned without throwing. The body in
                // responseStr is not checked for an error message.
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Updates one documentation row by its own Id. GetAllDokumentacijaByZahtjevId supplies
        /// rows whose Id is already set.
        /// </summary>
        public static bool UpdateZahtjevZaUpisDokumentacijaById(ZahtjevZaUpisDokumentacija item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    // item.Id is evaluated after serialization. A row whose Id is still at its
                    // default goes to whatever route the builder makes from that value.
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateZahtjevZaUpisDokumentacijaById(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Puts a changed capacity row back to the route built from its Id, with the same header,
        /// encoding and responseStr handling as the other updates.
        /// </summary>
        public static bool UpdateUpisniKrugKapacitet(UpisniKrugKapacitet item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateUpisniKrugKapacitetById(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Takes a whole request object but uses only its Id for the route. The body still carries
        /// every member, and the server decides which ones it reads.
        /// </summary>
        public static bool UpdateAllNeaktivniKriterijiByZahtjevId(ZahtjevZaUpisClass item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateAllNeaktivanKriterijiByZahtjevId(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Updates one request-Objekt link by the link's Id. That Id comes from rows read with
        /// GetAllZahtjevZaUpisObjektByZahtjevId.
        /// </summary>
        public static bool UpdateZahtjevZaUpisObjektById(ZahtjevZaUpisObjekt item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateZahtjevZaUpisObjektById(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sends the request to the UpdateZahtjevObradjen route. Apart from the route, this method
        /// is identical to the other request-state updates below: UpdateZahtjevZakljucen and
        /// UpdateZahtjevOtkljucaj.
        /// </summary>
        public static bool UpdateZahtjevObradjen(ZahtjevZaUpisClass item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    // Only the route builder differs from UpdateZahtjevZakljucen, so the state
                    // change depends on the server handling of this route, not on anything set in
                    // item here.
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateZahtjevObradjen(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Changes a request through the UpdateZahtjevZakljucen route. Callers that need the new
        /// state must read it back, since the body returned in responseStr is not parsed.
        /// </summary>
        public static bool UpdateZahtjevZakljucen(ZahtjevZaUpisClass item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateZahtjevZakljucen(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Puts the whole Clan to the route built from its Id. Members left at default values are
        /// sent as those defaults, so callers should start from an object read from the server.
        /// </summary>
        public static bool UpdateClan(Clan item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateClan(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// UpdateZalbaPrimljena and UpdateZalbaNePrimljena differ only in their routes. Which one
        /// is called, not any member of item, selects the change the server makes.
        /// </summary>
        public static bool UpdateZalbaPrimljena(Zalba item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateZalbaPrimljenaById(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Counterpart of UpdateZalbaPrimljena with the same body and Id key. Only the route
        /// changes.
        /// </summary>
        public static bool UpdateZalbaNePrimljena(Zalba item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateZalbaNePrimljenaById(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sends the request to the UpdateZahtjevOtkljucajById route. As with the other state
        /// routes, the body is the full object while the route carries the Id.
        /// </summary>
        public static bool UpdateZahtjevOtkljucaj(ZahtjevZaUpisClass item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateZahtjevOtkljucajById(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Updates one programme link by its own Id, sending the full ObjektProgram object read
        /// from GetAllObjektiProgramiByObjektId.
        /// </summary>
        public static bool UpdateObjektProgramById(ObjektProgram item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateObjektProgramById(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sends the whole request to UpdateZahtjevZaUpis by its Id. This is the general update,
        /// next to the state-specific ones above that use separate routes.
        /// </summary>
        public static bool UpdateZahtjevZaUpis(ZahtjevZaUpisClass item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateZahtjevZaUpis(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Puts a round back by its Id. responseStr then holds the server's reply body, which may
        /// be empty if the server sends none.
        /// </summary>
        public static bool UpdateUpisniKrug(UpisniKrug item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateUpisniKrugById(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Updates one ObjavaRezultata through the UpdateObjavaRezultataId route, with the same PUT
        /// handling and failure path as every other update here.
        /// </summary>
        public static bool UpdateObjavaRezultata(ObjavaRezultata item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateObjavaRezultataId(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sends the full Korisnik, with whatever members it holds, in the PUT body. Callers decide
        /// which values the server sees by what they leave in the object.
        /// </summary>
        public static bool UpdateDjelatnik(Korisnik item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateDjelatnik(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Updates an Objekt by Id. Its programme links are not touched here and are changed
        /// through UpdateObjektProgramById.
        /// </summary>
        public static bool UpdateObjekt(Objekt item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateObjekt(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The last update method, for ProgramiClass. Like every update above, it returns true only
        /// if UploadString completes, and false with the message in responseStr if anything throws,
        /// including a null item.
        /// </summary>
        public static bool UpdateProgram(ProgramiClass item, ref string responseStr)
        {
            bool result;
            try
            {
                GC.Collect();
                string json = JsonConvert.SerializeObject(item, Formatting.Indented);
                using (NXWebClient nxWebClient = new NXWebClient())
                {
                    nxWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    nxWebClient.Encoding = Encoding.UTF8;
                    nxWebClient.Credentials = new NetworkCredential(APIRoutesAndStuff.APIUsername, APIRoutesAndStuff.APIPass);
                    responseStr = nxWebClient.UploadString(APIRoutesAndStuff.UpdateProgram(item.Id), "PUT", json);
                }
                result = true;
            }
            catch (Exception e)
            {
                responseStr = e.Message;
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }
    }
}
