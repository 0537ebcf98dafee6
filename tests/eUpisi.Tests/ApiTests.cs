/*
 * Integration tests that call APICommunicator's static methods against the process started by
 * ApiFixture. Each test adds or changes records through the API and then reads them back. Many
 * assertions rely on records already in the process's data file, such as ids 1 and 2, upisni krug
 * 2 being active, and requests for 2026. Records added by one test stay in the process for the
 * rest of the run, so reads pick out new rows with Single on distinctive values or ids.
 */
using System;
using System.Linq;
using eUpisi.REST.Model;
using Xunit;

namespace eUpisi.Tests
{
    /// <summary>
    /// What APICommunicator does, against the API stand-in and its data file.
    /// </summary>
    [Collection("Api")]
    public class ApiTests
    {
        /// <summary>
        /// Kept so later tests can point APIRoutesAndStuff.Server back at the fixture's address
        /// after changing it.
        /// </summary>
        private readonly ApiFixture api;
        /// <summary>
        /// Receives message text from the ref parameter of the add and update calls. xUnit builds a
        /// new class instance for each test, so each test starts with it empty.
        /// </summary>
        private string odgovor = "";

        public ApiTests(ApiFixture api)
        {
            this.api = api;
        }

        [Fact]
        public void Djelatnici_PrijavaPopisUpisIIzmjena()
        {
            Assert.Equal("Ana Horvat", APICommunicator.CheckLoginByUsernameAndPass("ana", "ana123").ImePrezime);
            // A wrong password yields null rather than an exception.
            Assert.Null(APICommunicator.CheckLoginByUsernameAndPass("ana", "kriva"));

            // The add returns only a bool, so the new employee is found again by its username on
            // the next line.
            Assert.True(APICommunicator.AddNewDjelatnik(new Korisnik { ImePrezime = "Iva Jurić", KorisnickoIme = "iva", Lozinka = "iva1" }, ref odgovor));
            Korisnik iva = APICommunicator.GetAllDjelatnici().Single(k => k.KorisnickoIme == "iva");
            // The new password contains '/', '#' and '?', and the login below must still succeed
            // with exactly that password after the update.
            iva.Lozinka = "iva/2#?";
            Assert.True(APICommunicator.UpdateDjelatnik(iva, ref odgovor));
            Assert.Equal("Iva Jurić", APICommunicator.CheckLoginByUsernameAndPass("iva", "iva/2#?").ImePrezime);
        }

        [Fact]
        public void Clanovi_UpisTrazenjeIIzmjena()
        {
            // This member's evidencijski broj has a slash and its OIB is unique in the data, so
            // both lookups below can find exactly this member.
            var clan = new Clan { EvidencijskiBroj = "E/100", Ime = "Ema", Prezime = "Perić", OIB = "33333333333", DatumRodenja = new DateTime(2022, 1, 20), Majka = "Lea Perić" };
            int id = 0;
            // This overload reports the new record's id through ref. The next assertion expects
            // ids 1 and 2 to be taken already.
            Assert.True(APICommunicator.AddNewClan(clan, ref odgovor, ref id));
            Assert.True(id > 2);
            // ImePrezimeExp joins first and last name with one space.
            Assert.Equal("Ema Perić", APICommunicator.GetClanById(id).ImePrezimeExp);
            Assert.Equal(id, APICommunicator.GetClanByOib("33333333333").Id);
            Assert.Equal(id, APICommunicator.GetClanByEvidBroj("E/100").Id);
            // An OIB that matches no member gives null.
            Assert.Null(APICommunicator.GetClanByOib("00000000000"));

            // The id returned by the add is copied in before the update. The read-back then checks
            // that the new father's name was stored and the birth date did not change.
            clan.Id = id;
            clan.Otac = "Tin Perić";
            Assert.True(APICommunicator.UpdateClan(clan, ref odgovor));
            Clan procitan = APICommunicator.GetClanById(id);
            Assert.Equal("Tin Perić", procitan.OtacExp);
            Assert.Equal(new DateTime(2022, 1, 20), procitan.DatumRodenja);

            // Uses the overload without the ref id, with a dash in the number and no OIB set.
            Assert.True(APICommunicator.AddNewClan(new Clan { EvidencijskiBroj = "E-101", Ime = "Jan", Prezime = "Lovrić" }, ref odgovor));
            Assert.Contains(APICommunicator.GetAllClanovi(), c => c.EvidencijskiBroj == "E-101");
        }

        [Fact]
        public void Zahtjevi_UpisPodSljedecimBrojemIStanja()
        {
            // Takes the next number after the current maximum for krug 2 and year 2026. For
            // example, a maximum of 2 gives 3.
            int sljedeci = APICommunicator.GetMaxBrojZahtjeva(2, 2026).BrojZahtjeva + 1;
            // A year with no requests gives an object with BrojZahtjeva 0, not null.
            Assert.Equal(0, APICommunicator.GetMaxBrojZahtjeva(2, 2024).BrojZahtjeva);
            // Returns the stored request with its new Id. On failure it returns null, as the last
            // test shows.
            ZahtjevZaUpisClass zahtjev = APICommunicator.AddZahtjevZaUpis(new ZahtjevZaUpisClass
            {
                BrojZahtjeva = sljedeci, ClanId = 1, Aktivan = 1, Datum = new DateTime(2026, 5, 20), GodinaId = 2026, Mjesec = 5, UpisniKrug_Id = 2
            }, ref odgovor);
            Assert.True(zahtjev.Id > 3);
            Assert.Equal(sljedeci, APICommunicator.GetMaxBrojZahtjeva(2, 2026).BrojZahtjeva);
            // The Clan field holds the full name of the member with ClanId 1.
            Assert.Equal("Luka Babić", APICommunicator.GetAllZahtjeviZaUpis().Single(z => z.Id == zahtjev.Id).Clan);
            Assert.Contains(APICommunicator.GetAllZahtjeviZaUpisAktivniUpisniKrug(), z => z.Id == zahtjev.Id);
            // The active-krug listing includes the new request and holds no rows from krug 1.
            Assert.DoesNotContain(APICommunicator.GetAllZahtjeviZaUpisAktivniUpisniKrug(), z => z.UpisniKrug_Id == 1);
            // Listing by krug 2 is expected in ascending id order: the two existing requests, then
            // the new one.
            Assert.Equal(new[] { 1, 2, zahtjev.Id }, APICommunicator.GetAllZahtjeviByUpisniKrug(2).Select(z => z.Id));

            zahtjev.Napomena = "Dopuniti potvrdu";
            // UpdateZahtjevZaUpis stores the note. UpdateZahtjevObradjen then sets the processed
            // flag and the processor's name, and all three are checked on one re-read.
            Assert.True(APICommunicator.UpdateZahtjevZaUpis(zahtjev, ref odgovor));
            zahtjev.ZahtjevObradio = "Ana Horvat";
            Assert.True(APICommunicator.UpdateZahtjevObradjen(zahtjev, ref odgovor));
            ZahtjevZaUpisClass procitan = Procitaj(zahtjev.Id);
            Assert.Equal("Dopuniti potvrdu", procitan.Napomena);
            Assert.True(procitan.ZahtjevObradjenExp);
            Assert.Equal("Ana Horvat", procitan.ZahtjevObradio);

            // Locking and then unlocking the documentation toggles ZakljucenaDokumentacijaExp true
            // and back to false.
            Assert.True(APICommunicator.UpdateZahtjevZakljucen(zahtjev, ref odgovor));
            Assert.True(Procitaj(zahtjev.Id).ZakljucenaDokumentacijaExp);
            Assert.True(APICommunicator.UpdateZahtjevOtkljucaj(zahtjev, ref odgovor));
            Assert.False(Procitaj(zahtjev.Id).ZakljucenaDokumentacijaExp);
        }

        /// <summary>
        /// Re-reads a request by scanning the full list. Single fails if the id is missing or
        /// repeated.
        /// </summary>
        private static ZahtjevZaUpisClass Procitaj(int id)
        {
            return APICommunicator.GetAllZahtjeviZaUpis().Single(z => z.Id == id);
        }

        [Fact]
        public void IzboriVrtica_UpisIIzmjenaSNazivima()
        {
            // A second choice for request 2: objekt 2 with program 1.
            var izbor = new ZahtjevZaUpisObjekt { Izbor = 2, ObjektId = 2, ProgramId = 1, ZahtjevZaUpisId = 2, Aktivan = 1 };
            Assert.True(APICommunicator.AddNewZahtjevZaUpisObjekt(izbor, ref odgovor));
            // Read back so the object carries the Id the update needs.
            izbor = APICommunicator.GetAllZahtjevZaUpisObjektByZahtjevId(2).Single(x => x.Izbor == 2);
            // The format is the choice number and ". izbor", two spaces, the objekt name, then the
            // program name in parentheses.
            Assert.Equal("2. izbor  Vrtić Maslačak (Cjelodnevni program)", izbor.NazivVrticProgramExp);

            izbor.ProgramId = 2;
            Assert.True(APICommunicator.UpdateZahtjevZaUpisObjektById(izbor, ref odgovor));
            // After switching to program 2, NazivPrograma follows the new program.
            Assert.Equal("Poludnevni program", APICommunicator.GetAllZahtjevZaUpisObjektByZahtjevId(2).Single(x => x.Izbor == 2).NazivPrograma);
        }

        [Fact]
        public void Kriteriji_UpisIDeaktivacija()
        {
            // NazivBodoviExp is the criterion name followed by its points in parentheses, "(15
            // bodova)".
            Assert.Contains(APICommunicator.GetAllKriterijBodovanja(), k => k.NazivBodoviExp == "Dijete s teškoćama u razvoju (15 bodova)");
            Assert.True(APICommunicator.AddNewZahtjevZaUpisKriterij(new ZahtjevZaUpisKriterij { ZahtjevZaUpisid = 2, KriterijId = 2, Aktivan = 1 }, ref odgovor));
            // Single expects request 2 to have no criteria before this add.
            Assert.Equal(1, APICommunicator.GetKriterijiByZahtjevId(2).Single().Aktivan);

            // Only the Id of the passed request is used here. Every criterion of request 2 is set
            // to Aktivan 0, and request 1's criterion stays active.
            Assert.True(APICommunicator.UpdateAllNeaktivniKriterijiByZahtjevId(new ZahtjevZaUpisClass { Id = 2 }, ref odgovor));
            Assert.All(APICommunicator.GetKriterijiByZahtjevId(2), k => Assert.Equal(0, k.Aktivan));
            Assert.Equal(1, APICommunicator.GetKriterijiByZahtjevId(1).Single().Aktivan);
        }

        [Fact]
        public void Dokumentacija_PotrebnaPrilozenaIDeaktivacija()
        {
            // The required items for svrha 2 are ids 2 and 3, and for svrha 1 only id 1.
            Assert.Equal(new[] { 2, 3 }, APICommunicator.GetAllDokumentacijaBySvrhaID(2).Select(d => d.Id));
            Assert.Equal(new[] { 1 }, APICommunicator.GetAllDokumentacijaBySvrhaID(1).Select(d => d.Id));

            // Two add methods are used: the first for an item without a file, the second with an
            // upload flag and a file name.
            Assert.True(APICommunicator.AddZahtjevDokumentacijaStavka(new ZahtjevZaUpisDokumentacija { ZahtjevZaUpisId = 2, DokumentacijaStavkeId = 3, Aktivan = 1 }, ref odgovor));
            Assert.True(APICommunicator.AddZahtjevDokumentacijaStavkaFile(new ZahtjevZaUpisDokumentacija { ZahtjevZaUpisId = 2, DokumentacijaStavkeId = 1, DatotekaUploadana = 1, NazivDatoteke = "2-rodni.pdf", Aktivan = 1 }, ref odgovor));
            var dokumenti = APICommunicator.GetAllDokumentacijaByZahtjevId(2);
            // All items for request 2 are listed by required-document name. The attached listing
            // returns only the uploaded one.
            Assert.Equal(new[] { "Nalaz o teškoćama u razvoju", "Rodni list djeteta" }, dokumenti.Select(d => d.NazivPotrebnogDokumenta));
            Assert.Equal("2-rodni.pdf", APICommunicator.GetAllPrilozenaDokumentacijaByZahtjevId(2).Single().NazivDatoteke);

            var nalaz = dokumenti[0];
            // Marking the nalaz as uploaded makes it count as attached, which brings the count to
            // 2.
            nalaz.DatotekaUploadana = 1;
            Assert.True(APICommunicator.UpdateZahtjevZaUpisDokumentacijaById(nalaz, ref odgovor));
            Assert.Equal(2, APICommunicator.GetAllPrilozenaDokumentacijaByZahtjevId(2).Count);

            // Deactivates every documentation row of request 2. Request 1's rows stay active.
            Assert.True(APICommunicator.UpdateALlNeaktivanDokumentacijaByZahtjevId(new ZahtjevZaUpisClass { Id = 2 }, ref odgovor));
            Assert.All(APICommunicator.GetAllDokumentacijaByZahtjevId(2), d => Assert.Equal(0, d.Aktivan));
            Assert.All(APICommunicator.GetAllDokumentacijaByZahtjevId(1), d => Assert.Equal(1, d.Aktivan));
        }

        [Fact]
        public void UpisniKrugoviIKapaciteti()
        {
            // Krug 2 is the active one. The closed-krug call returns a list whose single entry is
            // krug 1.
            Assert.Equal(2, APICommunicator.GetMaxAktivanUpisniKrug().Id);
            Assert.Equal(1, APICommunicator.GetMaxZatvorenUpisniKrug().Single().Id);

            // After an inactive 2024 krug is added, it replaces krug 1 as the closed krug
            // returned.
            Assert.True(APICommunicator.AddNewUpisniKrug(new UpisniKrug { Naziv = "Upisi 2024.", GodinaId = 2024, Aktivan = 0 }, ref odgovor));
            UpisniKrug krug = APICommunicator.GetAllUpisniKrugovi().Single(k => k.GodinaId == 2024);
            Assert.Equal(krug.Id, APICommunicator.GetMaxZatvorenUpisniKrug().Single().Id);
            krug.UpisDo = new DateTime(2024, 6, 1);
            // Updating UpisDo is read back unchanged and leaves krug 2 as the active one.
            Assert.True(APICommunicator.UpdateUpisniKrug(krug, ref odgovor));
            Assert.Equal(new DateTime(2024, 6, 1), APICommunicator.GetAllUpisniKrugovi().Single(k => k.Id == krug.Id).UpisDo);
            Assert.Equal(2, APICommunicator.GetMaxAktivanUpisniKrug().Id);

            // Capacity rows belong to a krug. Changing the new krug's capacity from 15 to 18
            // leaves krug 2's capacity of 20 as it is.
            Assert.True(APICommunicator.AddUpisniKrugKapacitet(new UpisniKrugKapacitet { UpisniKrugId = krug.Id, ObjektId = 2, ProgramId = 1, Kapacitet = 15, Aktivan = 1 }, ref odgovor));
            UpisniKrugKapacitet kapacitet = APICommunicator.GetUpisniKrugKapacitet(krug.Id).Single();
            kapacitet.Kapacitet = 18;
            Assert.True(APICommunicator.UpdateUpisniKrugKapacitet(kapacitet, ref odgovor));
            Assert.Equal(18, APICommunicator.GetUpisniKrugKapacitet(krug.Id).Single().Kapacitet);
            Assert.Equal(20, APICommunicator.GetUpisniKrugKapacitet(2).Single().Kapacitet);
        }

        [Fact]
        public void ObjektiProgramiIVeze()
        {
            Assert.True(APICommunicator.AddNewObjekt(new Objekt { Sifra = "V03", Naziv = "Vrtić Zvončić", Mjesto = "Zelengaj", Aktivan = 1 }, ref odgovor));
            // The add returns only a bool, so the objekt is found again by its code and then
            // updated with the maximum number of members.
            Objekt objekt = APICommunicator.GetAllObjekti().Single(o => o.Sifra == "V03");
            objekt.MaksBrojClanova = 30;
            Assert.True(APICommunicator.UpdateObjekt(objekt, ref odgovor));
            Assert.Equal(30, APICommunicator.GetAllObjekti().Single(o => o.Id == objekt.Id).MaksBrojClanova);

            Assert.True(APICommunicator.AddNewProgram(new ProgramiClass { Naziv = "Kraći program", Aktivan = 1 }, ref odgovor));
            ProgramiClass program = APICommunicator.GetAllProgrami().Single(p => p.Naziv == "Kraći program");
            // Deactivating a program is an update with Aktivan set to 0, and the row stays in the
            // listing.
            program.Aktivan = 0;
            Assert.True(APICommunicator.UpdateProgram(program, ref odgovor));
            Assert.Equal(0, APICommunicator.GetAllProgrami().Single(p => p.Id == program.Id).Aktivan);

            Assert.True(APICommunicator.AddNewObjektProgram(new ObjektProgram { ObjektId = objekt.Id, ProgramId = program.Id, Aktivan = 1 }, ref odgovor));
            ObjektProgram veza = APICommunicator.GetAllObjektiProgramiByObjektId(objekt.Id).Single();
            // The link is moved to program 1. Objekt 1's two existing links are expected to stay
            // as they are.
            veza.ProgramId = 1;
            Assert.True(APICommunicator.UpdateObjektProgramById(veza, ref odgovor));
            Assert.Equal(1, APICommunicator.GetAllObjektiProgramiByObjektId(objekt.Id).Single().ProgramId);
            Assert.Equal(2, APICommunicator.GetAllObjektiProgramiByObjektId(1).Count);
        }

        [Fact]
        public void RezultatiKrugaIObjava()
        {
            var rezultati = APICommunicator.GetAllRezultatiByUpisniKrug(2);
            // Results must already be ordered by BrojBodova from highest to lowest.
            Assert.Equal(rezultati.OrderByDescending(r => r.BrojBodova).Select(r => r.BrojBodova), rezultati.Select(r => r.BrojBodova));
            RezultatiClass mia = rezultati.First(r => r.EvidencijskiBroj == "E-002" && r.Izbor == "1");
            // Compares six fields in one assertion. The points are a decimal, hence 40m.
            Assert.Equal(new object[] { "Mia", "Novak", 40m, "Vrtić Sunce", "Poludnevni program", true },
                new object[] { mia.Ime, mia.Prezime, mia.BrojBodova, mia.Naziv, mia.NazivPrograma, mia.DijeteSPoteskocama });
            // A member with two choices appears once per choice, in order "1" then "2", and no row
            // carries 10 points.
            Assert.Equal(new[] { "1", "2" }, rezultati.Where(r => r.EvidencijskiBroj == "E-001" && r.BrojBodova == 25).Select(r => r.Izbor));
            Assert.DoesNotContain(rezultati, r => r.BrojBodova == 10);

            Assert.True(APICommunicator.AddNewObjavaRezultata(new ObjavaRezultata { Naziv = "Rezultati upisa 2026.", Poveznica = "rezultati-2026.pdf", Aktivan = 1 }, ref odgovor));
            ObjavaRezultata objava = APICommunicator.GetAllObjavaRezultata().Single(o => o.Naziv == "Rezultati upisa 2026.");
            // A publication is deactivated through an update with Aktivan 0 and stays listed.
            objava.Aktivan = 0;
            Assert.True(APICommunicator.UpdateObjavaRezultata(objava, ref odgovor));
            Assert.Equal(0, APICommunicator.GetAllObjavaRezultata().Single(o => o.Id == objava.Id).Aktivan);
        }

        [Fact]
        public void Zalbe_PrimljenaINePrimljena()
        {
            // The data file holds exactly one appeal, and it is not received yet.
            Zalba zalba = APICommunicator.GetAllZalbe().Single();
            Assert.False(zalba.ZaprimljenaExp);
            Assert.True(APICommunicator.UpdateZalbaPrimljena(zalba, ref odgovor));
            Assert.True(APICommunicator.GetAllZalbe().Single().ZaprimljenaExp);
            Assert.True(APICommunicator.UpdateZalbaNePrimljena(zalba, ref odgovor));
            // After unmarking, the raw ZalbaPrimljena value is the string "0", while
            // ZaprimljenaExp gives the same state as a bool.
            Assert.Equal("0", APICommunicator.GetAllZalbe().Single().ZalbaPrimljena);
        }

        [Fact]
        public void EventLog_ZapisObaNacinaICitanje()
        {
            // The object overload reports success and takes an explicit time. The two-string
            // overload returns no value to check.
            Assert.True(APICommunicator.AddEventLog(new EventLogClass { Djelatnik = "Ana Horvat", Vrijeme = new DateTime(2026, 6, 1, 8, 0, 0), Opis = "Zaključen krug" }, ref odgovor));
            APICommunicator.AddEventLog("Marko Kovač", "Obrađen zahtjev");
            Assert.Contains(APICommunicator.GetAllEventLog(), e => e.Opis == "Zaključen krug" && e.Vrijeme == new DateTime(2026, 6, 1, 8, 0, 0));
            // The two read methods are each expected to return the entries written above.
            Assert.Contains(APICommunicator.GetAllEventLogs(), e => e.Djelatnik == "Marko Kovač" && e.Opis == "Obrađen zahtjev");
        }

        [Fact]
        public void Postavke_ILogo()
        {
            // Settings are loaded into LicAndStuff.postavke before LogoImg is read. The test
            // expects a 16-pixel-wide image and disposes it.
            LicAndStuff.postavke = APICommunicator.GetPostavke();
            using (var logo = LicAndStuff.LogoImg)
            {
                Assert.Equal(16, logo.Width);
            }
        }

        [Fact]
        public void NadogradnjaPostojiSamoKadServisImaDruguVerziju()
        {
            try
            {
                LicAndStuff.RegistrationInfo = null;
                // With no registration info no upgrade is reported, with the fixture's address one
                // is, and with a port where nothing listens none is.
                Assert.False(LicAndStuff.CheckNadogradnjaExists());
                LicAndStuff.RegistrationInfo = new NXLasinf.RegistrationMain(api.Adresa);
                Assert.True(LicAndStuff.CheckNadogradnjaExists());
                LicAndStuff.RegistrationInfo = new NXLasinf.RegistrationMain("http://127.0.0.1:" + ApiFixture.SlobodanPort());
                Assert.False(LicAndStuff.CheckNadogradnjaExists());
            }
            finally
            {
                // Cleared again so other tests run with no registration info.
                LicAndStuff.RegistrationInfo = null;
            }
        }

        [Fact]
        public void NeuspjeliPoziviDajuNullIliFalseSPorukom()
        {
            try
            {
                // With a wrong API password, reads return null and adds return false with "401" in
                // the message.
                APIRoutesAndStuff.APIPass = "kriva";
                Assert.Null(APICommunicator.GetAllObjekti());
                Assert.False(APICommunicator.AddNewObjekt(new Objekt { Naziv = "Bez prijave" }, ref odgovor));
                Assert.Contains("401", odgovor);

                APIRoutesAndStuff.APIPass = "api-lozinka";
                // A free port with no listener makes every call fail to connect.
                APIRoutesAndStuff.Server = "http://127.0.0.1:" + ApiFixture.SlobodanPort();
                Assert.Null(APICommunicator.GetAllObjekti());
                // Cleared so the next assertion shows the failed update wrote its own message.
                odgovor = "";
                Assert.False(APICommunicator.UpdateObjekt(new Objekt { Id = 1 }, ref odgovor));
                Assert.NotEmpty(odgovor);
                // The request add signals failure with null instead of false.
                Assert.Null(APICommunicator.AddZahtjevZaUpis(new ZahtjevZaUpisClass(), ref odgovor));
            }
            finally
            {
                // Restores the fixture's address and password even if an assertion above fails,
                // because the next tests use them.
                APIRoutesAndStuff.Server = api.Adresa;
                APIRoutesAndStuff.APIPass = "api-lozinka";
            }
            // Confirms that the add rejected with 401 stored no record.
            Assert.DoesNotContain(APICommunicator.GetAllObjekti(), o => o.Naziv == "Bez prijave");
        }
    }
}
