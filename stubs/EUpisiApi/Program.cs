// Stand-in for the program's web API, which can't be had here: a small HTTP server that answers
// every route that eUpisi's APICommunicator calls, from tables held in memory and loaded at start
// from podaci.json beside it, and the version route that the NXLasinf stand-in reads.
// Start: mono EUpisiApi.exe [address] [path] [API user] [API password]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EUpisiApi
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string adresa = (args.Length > 0 ? args[0] : "http://127.0.0.1:5080").TrimEnd('/');
            string putanja = args.Length > 1 ? args[1] : "eupisi";
            string korisnik = args.Length > 2 ? args[2] : "eupisi-api";
            string lozinka = args.Length > 3 ? args[3] : "api-lozinka";
            Api api = new Api(JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "podaci.json"))));
            HttpListener slusatelj = new HttpListener();
            slusatelj.Prefixes.Add(adresa + "/" + putanja + "/");
            slusatelj.Prefixes.Add(adresa + "/verzija/");
            slusatelj.Start();
            Console.WriteLine("EUpisiApi: " + adresa + "/" + putanja + "/ i " + adresa + "/verzija/");
            string ocekivanaPrijava = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(korisnik + ":" + lozinka));
            while (true)
            {
                HttpListenerContext kontekst = slusatelj.GetContext();
                string tijelo = new StreamReader(kontekst.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string ruta = kontekst.Request.RawUrl.Split('?')[0];
                string tekst = "";
                JToken odgovor;
                try
                {
                    if (ruta.StartsWith("/verzija/"))
                    {
                        tekst = (string)api.Baza["Verzije"][ruta.Substring("/verzija/".Length)];
                        kontekst.Response.StatusCode = tekst == null ? 404 : 200;
                    }
                    else if (kontekst.Request.Headers["Authorization"] != ocekivanaPrijava)
                    {
                        kontekst.Response.StatusCode = 401;
                        kontekst.Response.AddHeader("WWW-Authenticate", "Basic realm=\"eUpisi\"");
                    }
                    else if (api.Odgovori(kontekst.Request.HttpMethod, ruta.Substring(putanja.Length + 1), tijelo, out odgovor))
                    {
                        tekst = JsonConvert.SerializeObject(odgovor);
                    }
                    else
                    {
                        kontekst.Response.StatusCode = 404;
                    }
                }
                catch (Exception e)
                {
                    kontekst.Response.StatusCode = 400;
                    tekst = e.Message;
                }
                byte[] bajtovi = Encoding.UTF8.GetBytes(tekst ?? "");
                kontekst.Response.ContentType = "application/json; charset=utf-8";
                kontekst.Response.OutputStream.Write(bajtovi, 0, bajtovi.Length);
                kontekst.Response.Close();
            }
        }
    }

    /// <summary>
    /// The API's routes over the tables of podaci.json, one JSON array a table.
    /// </summary>
    public class Api
    {
        public readonly JObject Baza;
        private readonly List<Tuple<string, string, Func<string, JObject, JToken>>> rute = new List<Tuple<string, string, Func<string, JObject, JToken>>>();

        public Api(JObject baza)
        {
            Baza = baza;
            Lista("/sel/all/clanovi", "Clan");
            Lista("/sel/all/objekti", "Objekt");
            Lista("/sel/all/kriteriji", "KriterijiBodovanja");
            Lista("/sel/all/upisni/krugovi", "UpisniKrug");
            Lista("/sel/all/objava/rezultata", "ObjavaRezultata");
            Lista("/sel/zalbe", "Zalba");
            Lista("/sel/all/djelatnici", "Korisnik");
            Lista("/sel/all/programi", "Program");
            Lista("/sel/all/event", "EventLog");
            Lista("/sel/all/zahtjev/za/upis", "ZahtjevZaUpis");
            Odabir("/sel/all/dokumentacija/stavke/", "DokumentacijaStavka", "SvrhaId");
            Odabir("/sel/zahtjev/za/upis/kriteriji/by/zahtjev/id/", "ZahtjevZaUpisKriterij", "ZahtjevZaUpisid");
            Odabir("/sel/all/upisni/kapacitet/", "UpisniKrugKapacitet", "UpisniKrugId");
            Odabir("/sel/zahtjev/za/upis/objekt/by/zahtjev/id/", "ZahtjevZaUpisObjekt", "ZahtjevZaUpisId");
            Odabir("/sel/zahtjev/za/upis/dokumentacija/by/id/", "ZahtjevZaUpisDokumentacija", "ZahtjevZaUpisId");
            Odabir("/sel/objekti/program/by/objektid/", "ObjektProgram", "ObjektId");
            Odabir("/sel/all/zahtjevi/by/upisni/", "ZahtjevZaUpis", "UpisniKrug_Id");
            Jedan("/sel/clan/by/id/", "Clan", "Id");
            Jedan("/sel/clan/by/oib/", "Clan", "OIB");
            Jedan("/sel/clan/by/evidencijski/broj/", "Clan", "EvidencijskiBroj");
            Ruta("GET", "/sel/postavke", (a, t) => Baza["Postavke"]);
            Ruta("GET", "/sel/zahtjev/dokumentacija/prilozena/by/id/", (a, t) =>
                Spoji("ZahtjevZaUpisDokumentacija", Redovi("ZahtjevZaUpisDokumentacija", "ZahtjevZaUpisId", a).Where(r => (int)r["DatotekaUploadana"] == 1)));
            Ruta("GET", "/sel/all/zahtjev/za/upis/aktivni/upisni/krug", (a, t) =>
                Spoji("ZahtjevZaUpis", Redovi("ZahtjevZaUpis", "UpisniKrug_Id", (string)AktivanKrug()?["Id"])));
            Ruta("GET", "/sel/djelatnik/by/username/and/password/", (a, t) =>
            {
                string[] prijava = a.Split(new[] { ',' }, 2).Select(Uri.UnescapeDataString).ToArray();
                return (JToken)Tablica("Korisnik").FirstOrDefault(r => (string)r["KorisnickoIme"] == prijava[0] && prijava.Length == 2 && (string)r["Lozinka"] == prijava[1]) ?? JValue.CreateNull();
            });
            Ruta("GET", "/sel/max/broj/zahtjeva/by/ukrug/and/godina/", (a, t) =>
            {
                string[] godinaKrug = a.Split(',');
                int najveci = Redovi("ZahtjevZaUpis", "GodinaId", godinaKrug[0]).Where(r => (string)r["UpisniKrug_Id"] == godinaKrug[1])
                    .Select(r => (int?)r["BrojZahtjeva"] ?? 0).DefaultIfEmpty(0).Max();
                return new JObject { ["BrojZahtjeva"] = najveci };
            });
            Ruta("GET", "/sel/max/aktivan/upisni/krug", (a, t) => (JToken)AktivanKrug() ?? JValue.CreateNull());
            Ruta("GET", "/sel/max/zatvoren/upisni/krug/id", (a, t) => new JArray(Tablica("UpisniKrug").Where(r => (int)r["Aktivan"] == 0)
                .OrderByDescending(r => (int)r["Id"]).Take(1).Select(r => new JObject { ["Id"] = r["Id"] })));
            Ruta("GET", "/sel/all/rezultati/by/upisni/", (a, t) => Rezultati(a));

            Upis("/ins/zahtjev/za/upis", "ZahtjevZaUpis");
            Upis("/ins/zahtjev/za/upis/dokumentacija", "ZahtjevZaUpisDokumentacija");
            Upis("/ins/zahtjev/za/upis/dokumentacija/file", "ZahtjevZaUpisDokumentacija");
            Upis("/ins/upisni/krug/kapacitet", "UpisniKrugKapacitet");
            Upis("/ins/eventlog", "EventLog");
            Upis("/ins/clan", "Clan");
            Upis("/ins/upisni/krug", "UpisniKrug");
            Upis("/ins/objava/rezultata", "ObjavaRezultata");
            Upis("/ins/djelatnik", "Korisnik");
            Upis("/ins/program", "Program");
            Upis("/ins/objekt", "Objekt");
            Upis("/ins/objekti/program", "ObjektProgram");
            Upis("/ins/zahtjev/za/upis/objekt", "ZahtjevZaUpisObjekt");
            Upis("/ins/zahtjevzaupis/kriterij", "ZahtjevZaUpisKriterij");

            Izmjena("/upd/zahtjev/za/upis/dokumentacija/by/id/", "ZahtjevZaUpisDokumentacija");
            Izmjena("/upd/upisnikrug/kapacitet/", "UpisniKrugKapacitet");
            Izmjena("/upd/zahtjev/za/upis/objekt/by/id/", "ZahtjevZaUpisObjekt");
            Izmjena("/upd/clan/by/id/", "Clan");
            Izmjena("/upd/objekti/program/by/id/", "ObjektProgram");
            Izmjena("/upd/zahtjev/za/upis/by/id/", "ZahtjevZaUpis");
            Izmjena("/upd/upisni/krug/by/id/", "UpisniKrug");
            Izmjena("/upd/objava/rezultata/by/id/", "ObjavaRezultata");
            Izmjena("/upd/djelatnik/by/id/", "Korisnik");
            Izmjena("/upd/objekt/by/id/", "Objekt");
            Izmjena("/upd/program/by/id/", "Program");
            Stanje("/upd/zahtjev/obraden/by/id/", "ZahtjevZaUpis", "Id", (r, t) => { r["ZahtjevObradjen"] = 1; r["ZahtjevObradio"] = t["ZahtjevObradio"]; });
            Stanje("/upd/zahtjev/zakljuci/by/ids/", "ZahtjevZaUpis", "Id", (r, t) => r["ZakljucenaDokumentacija"] = 1);
            Stanje("/upd/zahtjev/otkljucaj/by/id/", "ZahtjevZaUpis", "Id", (r, t) => r["ZakljucenaDokumentacija"] = 0);
            Stanje("/upd/zalba/primljena/by/id/", "Zalba", "Id", (r, t) => r["ZalbaPrimljena"] = "1");
            Stanje("/upd/zalba/ne/primljena/by/id/", "Zalba", "Id", (r, t) => r["ZalbaPrimljena"] = "0");
            Stanje("/upd/zahtjev/za/upis/dokumentacija/all/neaktivan/by/id/", "ZahtjevZaUpisDokumentacija", "ZahtjevZaUpisId", (r, t) => r["Aktivan"] = 0);
            Stanje("/upd/kriterij/bodovanja/neaktivan/by/id/", "ZahtjevZaUpisKriterij", "ZahtjevZaUpisid", (r, t) => r["Aktivan"] = 0);
        }

        /// <summary>
        /// A route ending in "/" takes one more segment, still escaped, as its argument; any other
        /// matches as it is. False where no route fits, or where a PUT's id has no row.
        /// </summary>
        public bool Odgovori(string metoda, string ruta, string tijelo, out JToken odgovor)
        {
            odgovor = null;
            foreach (var r in rute.Where(x => x.Item1 == metoda))
            {
                bool sArgumentom = r.Item2.EndsWith("/") && ruta.StartsWith(r.Item2) && ruta.IndexOf('/', r.Item2.Length) < 0;
                if (sArgumentom || ruta == r.Item2)
                {
                    odgovor = r.Item3(sArgumentom ? ruta.Substring(r.Item2.Length) : null, tijelo == "" ? null : JObject.Parse(tijelo));
                    return odgovor != null;
                }
            }
            return false;
        }

        private void Ruta(string metoda, string ruta, Func<string, JObject, JToken> odgovor)
        {
            rute.Add(Tuple.Create(metoda, ruta, odgovor));
        }

        private void Lista(string ruta, string tablica)
        {
            Ruta("GET", ruta, (a, t) => Spoji(tablica, Tablica(tablica)));
        }

        private void Odabir(string ruta, string tablica, string polje)
        {
            Ruta("GET", ruta, (a, t) => Spoji(tablica, Redovi(tablica, polje, a)));
        }

        private void Jedan(string ruta, string tablica, string polje)
        {
            Ruta("GET", ruta, (a, t) => (JToken)Redovi(tablica, polje, Uri.UnescapeDataString(a)).FirstOrDefault() ?? JValue.CreateNull());
        }

        /// <summary>
        /// Stores the row sent under the next Id, with the fields that the table's rows have, and
        /// answers with the stored row.
        /// </summary>
        private void Upis(string ruta, string tablica)
        {
            Ruta("POST", ruta, (a, t) =>
            {
                JObject stupci = Tablica(tablica).First();
                JObject red = new JObject(t.Properties().Where(p => stupci.Property(p.Name) != null));
                red["Id"] = Tablica(tablica).Select(r => (int)r["Id"]).DefaultIfEmpty(0).Max() + 1;
                ((JArray)Baza[tablica]).Add(red);
                return red;
            });
        }

        /// <summary>
        /// Stores the fields sent that the row has on the row of the route's Id.
        /// </summary>
        private void Izmjena(string ruta, string tablica)
        {
            Stanje(ruta, tablica, "Id", (r, t) =>
            {
                foreach (JProperty p in t.Properties().Where(p => p.Name != "Id" && r.Property(p.Name) != null))
                {
                    r[p.Name] = p.Value;
                }
            });
        }

        /// <summary>
        /// Changes each row whose polje is the route's argument, and answers with those rows.
        /// </summary>
        private void Stanje(string ruta, string tablica, string polje, Action<JObject, JObject> promjena)
        {
            Ruta("PUT", ruta, (a, t) =>
            {
                List<JObject> redovi = Redovi(tablica, polje, a).ToList();
                redovi.ForEach(r => promjena(r, t));
                return polje == "Id" && redovi.Count == 0 ? null : new JArray(redovi);
            });
        }

        private IEnumerable<JObject> Tablica(string tablica)
        {
            return Baza[tablica].Children<JObject>();
        }

        private IEnumerable<JObject> Redovi(string tablica, string polje, string vrijednost)
        {
            return Tablica(tablica).Where(r => (string)r[polje] == vrijednost);
        }

        private JObject Red(string tablica, JToken id)
        {
            return Redovi(tablica, "Id", (string)id).FirstOrDefault() ?? new JObject();
        }

        private JObject AktivanKrug()
        {
            return Tablica("UpisniKrug").Where(r => (int)r["Aktivan"] == 1).OrderByDescending(r => (int)r["Id"]).FirstOrDefault();
        }

        /// <summary>
        /// Copies of the rows, with the names that the models carry joined in.
        /// </summary>
        private JArray Spoji(string tablica, IEnumerable<JObject> redovi)
        {
            JArray rezultat = new JArray();
            foreach (JObject izvorni in redovi)
            {
                JObject r = (JObject)izvorni.DeepClone();
                if (tablica == "ZahtjevZaUpis")
                {
                    JObject clan = Red("Clan", r["ClanId"]);
                    r["Clan"] = clan["Ime"] + " " + clan["Prezime"];
                }
                else if (tablica == "ZahtjevZaUpisObjekt")
                {
                    r["NazivObjekta"] = Red("Objekt", r["ObjektId"])["Naziv"];
                    r["NazivPrograma"] = Red("Program", r["ProgramId"])["Naziv"];
                }
                else if (tablica == "ZahtjevZaUpisDokumentacija")
                {
                    r["NazivPotrebnogDokumenta"] = Red("DokumentacijaStavka", r["DokumentacijaStavkeId"])["Naziv"];
                }
                rezultat.Add(r);
            }
            return rezultat;
        }

        /// <summary>
        /// Each active application of the round, once for each of its choices, with the child and
        /// the chosen facility and programme; most points first.
        /// </summary>
        private JArray Rezultati(string upisniKrugId)
        {
            List<JObject> redovi = new List<JObject>();
            foreach (JObject zahtjev in Redovi("ZahtjevZaUpis", "UpisniKrug_Id", upisniKrugId).Where(r => (int)r["Aktivan"] == 1))
            {
                JObject clan = Red("Clan", zahtjev["ClanId"]);
                foreach (JObject izbor in Spoji("ZahtjevZaUpisObjekt", Redovi("ZahtjevZaUpisObjekt", "ZahtjevZaUpisId", (string)zahtjev["Id"])))
                {
                    JObject r = (JObject)zahtjev.DeepClone();
                    foreach (string polje in new[] { "EvidencijskiBroj", "Ime", "Prezime", "InvalidnaOsoba" })
                    {
                        r[polje] = clan[polje];
                    }
                    r["Izbor"] = izbor["Izbor"];
                    r["ObjektId"] = izbor["ObjektId"];
                    r["Naziv"] = izbor["NazivObjekta"];
                    r["ProgramId"] = izbor["ProgramId"];
                    r["NazivPrograma"] = izbor["NazivPrograma"];
                    redovi.Add(r);
                }
            }
            return new JArray(redovi.OrderByDescending(r => (decimal)r["BrojBodova"]));
        }
    }
}
