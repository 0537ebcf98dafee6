/*
 * Pins the display rules the model classes derive from raw API fields: the request-number string,
 * the 0/1 flags exposed as bools, the display names, and the rounding of points.
 * ZahtjevZaUpisClass and ZahtjevZaUpisReport are checked against the same rules, so both types
 * must produce the same text and flags. The expectations also show which stored values count as
 * true: only 1, or the exact string "1", and nothing else.
 */
using eUpisi;
using eUpisi.REST.Model;
using Xunit;

namespace eUpisi.Tests
{
    /// <summary>
    /// The rules that the models compute from the API's fields.
    /// </summary>
    public class PravilaModelaTests
    {
        [Fact]
        public void BrojZahtjevaExp_SlazeBrojKrugIGodinu_IliPrazno()
        {
            // 7 is zero-padded to four digits, then joined with krug and godina by hyphens: 7, 2
            // and 15 give "0007-2-15".
            Assert.Equal("0007-2-15", new ZahtjevZaUpisClass { BrojZahtjeva = 7, UpisniKrug_Id = 2, GodinaId = 15 }.BrojZahtjevaExp);
            // Numbers wider than four digits are kept whole, not truncated.
            Assert.Equal("12345-1-3", new ZahtjevZaUpisClass { BrojZahtjeva = 12345, UpisniKrug_Id = 1, GodinaId = 3 }.BrojZahtjevaExp);
            // With BrojZahtjeva left unset, the whole string is empty even though krug and godina
            // are set.
            Assert.Equal("", new ZahtjevZaUpisClass { UpisniKrug_Id = 2, GodinaId = 15 }.BrojZahtjevaExp);
            Assert.Equal("0007-2-15", new ZahtjevZaUpisReport { BrojZahtjeva = 7, UpisniKrug_Id = 2, GodinaId = 15 }.BrojZahtjevaExp);
            Assert.Equal("", new ZahtjevZaUpisReport().BrojZahtjevaExp);
        }

        [Fact]
        public void ZakljucenaDokumentacijaExp_CitaSamoJedanIPiseJedanIliNulu()
        {
            var zahtjev = new ZahtjevZaUpisClass();
            Assert.False(zahtjev.ZakljucenaDokumentacijaExp);
            // Only 1 reads as true; any other stored value, such as 2, reads as false.
            zahtjev.ZakljucenaDokumentacija = 2;
            Assert.False(zahtjev.ZakljucenaDokumentacijaExp);
            // Setting the flag writes 1 for true and 0 for false, so a stored 2 is replaced by 1.
            zahtjev.ZakljucenaDokumentacijaExp = true;
            Assert.Equal(1, zahtjev.ZakljucenaDokumentacija);
            Assert.True(zahtjev.ZakljucenaDokumentacijaExp);
            zahtjev.ZakljucenaDokumentacijaExp = false;
            Assert.Equal(0, zahtjev.ZakljucenaDokumentacija);

            var izvjestaj = new ZahtjevZaUpisReport();
            Assert.False(izvjestaj.ZakljucenaDokumentacijaExp);
            izvjestaj.ZakljucenaDokumentacijaExp = true;
            Assert.Equal(1, izvjestaj.ZakljucenaDokumentacija);
            izvjestaj.ZakljucenaDokumentacijaExp = false;
            Assert.Equal(0, izvjestaj.ZakljucenaDokumentacija);
            Assert.False(izvjestaj.ZakljucenaDokumentacijaExp);
        }

        [Fact]
        public void ZahtjevObradjenExp_SamoJedanJeObradjen()
        {
            Assert.False(new ZahtjevZaUpisClass().ZahtjevObradjenExp);
            Assert.False(new ZahtjevZaUpisClass { ZahtjevObradjen = 0 }.ZahtjevObradjenExp);
            Assert.False(new ZahtjevZaUpisClass { ZahtjevObradjen = 2 }.ZahtjevObradjenExp);
            Assert.True(new ZahtjevZaUpisClass { ZahtjevObradjen = 1 }.ZahtjevObradjenExp);
            Assert.False(new ZahtjevZaUpisReport().ZahtjevObradjenExp);
            Assert.False(new ZahtjevZaUpisReport { ZahtjevObradjen = 2 }.ZahtjevObradjenExp);
            Assert.True(new ZahtjevZaUpisReport { ZahtjevObradjen = 1 }.ZahtjevObradjenExp);
        }

        [Fact]
        public void NaziviZaPrikaz()
        {
            Assert.Equal("Brat ili sestra u vrtiću (5 bodova)", new KriterijiBodovanja { Naziv = "Brat ili sestra u vrtiću", BrojBodova = 5 }.NazivBodoviExp);
            // The two spaces after "izbor" are part of the expected text and match the report
            // test's choice lines.
            Assert.Equal("1. izbor  Vrtić Sunce (Cjelodnevni)", new ZahtjevZaUpisObjekt { Izbor = 1, NazivObjekta = "Vrtić Sunce", NazivPrograma = "Cjelodnevni" }.NazivVrticProgramExp);
        }

        [Fact]
        public void ZastavicePrimljeneZalbeIPoteskoca()
        {
            Assert.True(new Zalba { ZalbaPrimljena = "1" }.ZaprimljenaExp);
            Assert.False(new Zalba().ZaprimljenaExp);
            Assert.False(new Zalba { ZalbaPrimljena = "0" }.ZaprimljenaExp);
            // Only the exact string "1" counts as received; there is no trimming, so " 1" is
            // false, and so is an unset value.
            Assert.False(new Zalba { ZalbaPrimljena = " 1" }.ZaprimljenaExp);

            // DijeteSPoteskocama is true only for InvalidnaOsoba 1; 0 and 2 are both false.
            Assert.True(new RezultatiClass { InvalidnaOsoba = 1 }.DijeteSPoteskocama);
            Assert.False(new RezultatiClass { InvalidnaOsoba = 0 }.DijeteSPoteskocama);
            Assert.False(new RezultatiClass { InvalidnaOsoba = 2 }.DijeteSPoteskocama);
        }

        [Fact]
        public void BrojBodovaExp_ZaokruzujePremaParnom()
        {
            // Midpoints round to the even whole number: 12.5 gives 12 and 13.5 gives 14, while
            // 12.6 rounds up to 13.
            Assert.Equal("12", new ZahtjevZaUpisReport { BrojBodova = 12.5m }.BrojBodovaExp);
            Assert.Equal("14", new ZahtjevZaUpisReport { BrojBodova = 13.5m }.BrojBodovaExp);
            Assert.Equal("13", new ZahtjevZaUpisReport { BrojBodova = 12.6m }.BrojBodovaExp);
        }
    }
}
