/*
 * Drives UpdateForm and Simulate against a local HttpListener that serves two zips: one holding
 * NXUpdater.exe copied from the test output folder, and an upgrade package holding
 * novo/procitaj.txt. xUnit builds a new instance per test, so each test gets its own temp
 * application folder, port and listener, and Dispose tears them down. The real run must download
 * both zips and extract the updater, after which the package contents appear in the application
 * folder and CloseApp is raised once. The failed download and the dry run must leave the folder
 * and the counter untouched.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ObviMex;
using Xunit;

namespace eUpisi.Tests
{
    /// <summary>
    /// The update dialog and its dry run, with both packages served by the test's own listener.
    /// </summary>
    public class NadogradnjaTests : IDisposable
    {
        /// <summary>
        /// A fresh temp folder per instance; nothing here creates it, so the dry-run test can
        /// assert it never appears.
        /// </summary>
        private readonly string mapaAplikacije = Path.Combine(Path.GetTempPath(), "eUpisi-nadogradnja-" + Guid.NewGuid().ToString("N"));
        private readonly HttpListener posluzitelj = new HttpListener();
        private readonly string adresa = "http://127.0.0.1:" + ApiFixture.SlobodanPort() + "/";
        /// <summary>
        /// Counts how many times CloseApp is raised on the test's UpdateArgs.
        /// </summary>
        private int zatvaranja;

        public NadogradnjaTests()
        {
            string testovi = Path.GetDirectoryName(typeof(NadogradnjaTests).Assembly.Location);
            byte[] updater = Zip(zip => zip.CreateEntryFromFile(Path.Combine(testovi, "NXUpdater.exe"), "NXUpdater.exe"));
            byte[] paket = Zip(zip =>
            {
                using (var pisac = new StreamWriter(zip.CreateEntry("novo/procitaj.txt").Open()))
                {
                    pisac.Write("verzija 1.0.1.0");
                }
            });
            posluzitelj.Prefixes.Add(adresa);
            posluzitelj.Start();
            // Serves requests on a background thread so it cannot keep the test process alive; the
            // loop ends when Dispose closes the listener and GetContext throws
            // HttpListenerException.
            new Thread(() =>
            {
                while (posluzitelj.IsListening)
                {
                    HttpListenerContext kontekst;
                    try { kontekst = posluzitelj.GetContext(); } catch (HttpListenerException) { return; }
                    // Only /updater.zip gets the updater; every other path, including /paket.zip,
                    // gets the package.
                    byte[] tijelo = kontekst.Request.Url.AbsolutePath == "/updater.zip" ? updater : paket;
                    kontekst.Response.OutputStream.Write(tijelo, 0, tijelo.Length);
                    kontekst.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        private static byte[] Zip(Action<ZipArchive> puni)
        {
            using (var ms = new MemoryStream())
            {
                // The archive must be disposed before ToArray, because ZipArchive writes its
                // central directory on dispose; reading earlier would give an incomplete zip.
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create))
                {
                    puni(zip);
                }
                return ms.ToArray();
            }
        }

        private UpdateArgs Argumenti()
        {
            var args = new UpdateArgs
            {
                ApplicationName = "eUpisi",
                ApplicationStartPath = mapaAplikacije,
                PackageName = "eUpisi-1.0.1.0.zip",
                UrlForUpgradePackage = adresa + "paket.zip",
                UrlForUpdaterPackage = adresa + "updater.zip",
            };
            args.CloseApp += (s, e) => zatvaranja++;
            return args;
        }

        private static string Pritisni(Form forma)
        {
            forma.Show();
            // Assumes the form's first control is a container holding exactly one button and the
            // text controls; Single fails otherwise.
            Control[] kontrole = forma.Controls[0].Controls.Cast<Control>().ToArray();
            kontrole.OfType<Button>().Single().PerformClick();
            // Texts are read after the click, so they include whatever status or step list the
            // click produced.
            return string.Join("\n", kontrole.Select(c => c.Text));
        }

        [Fact]
        public void UpdateForm_PreuzimaPokreceUpdaterIZatvaraAplikaciju()
        {
            var forma = new UpdateForm(Argumenti());
            Pritisni(forma);

            string novo = Path.Combine(mapaAplikacije, "novo", "procitaj.txt");
            // The updater finishes asynchronously, so the test polls up to 200 × 100 ms, 20
            // seconds, for the unpacked file before asserting.
            for (int i = 0; i < 200 && !File.Exists(novo); i++)
            {
                Thread.Sleep(100);
            }
            // Expected layout: the package under TempUpg with its PackageName, and the updater zip
            // and its extracted exe under TmpFolder.
            Assert.True(File.Exists(Path.Combine(mapaAplikacije, "TempUpg", "eUpisi-1.0.1.0.zip")));
            Assert.True(File.Exists(Path.Combine(mapaAplikacije, "TmpFolder", "NXUpdater.zip")));
            Assert.True(File.Exists(Path.Combine(mapaAplikacije, "TmpFolder", "NXUpdater.exe")));
            Assert.Equal("verzija 1.0.1.0", File.ReadAllText(novo));
            Assert.Equal(1, zatvaranja);
            Assert.True(forma.IsDisposed);
        }

        [Fact]
        public void UpdateForm_PaketKojiSeNeMozePreuzetiPokazujePoruku()
        {
            UpdateArgs args = Argumenti();
            // A second port from SlobodanPort with no listener behind it, so the package download
            // fails with ConnectFailure.
            args.UrlForUpgradePackage = "http://127.0.0.1:" + ApiFixture.SlobodanPort() + "/paket.zip";
            using (var forma = new UpdateForm(args))
            {
                string tekst = Pritisni(forma);

                Assert.Contains("Error: ConnectFailure", tekst);
                // No TmpFolder means the updater download never began once the package download
                // had failed.
                Assert.False(Directory.Exists(Path.Combine(mapaAplikacije, "TmpFolder")));
                Assert.Equal(0, zatvaranja);
                Assert.False(forma.IsDisposed);
            }
        }

        [Fact]
        public void Simulate_NabrajaKorakeINistaNePreuzima()
        {
            using (var forma = new Simulate(Argumenti()))
            {
                string tekst = Pritisni(forma);

                string paket = Path.Combine(mapaAplikacije, "TempUpg", "eUpisi-1.0.1.0.zip");
                string updater = Path.Combine(mapaAplikacije, "TmpFolder", "NXUpdater.exe");
                Assert.Contains("Preuzimanje " + adresa + "paket.zip u " + paket, tekst);
                Assert.Contains("Preuzimanje " + adresa + "updater.zip u " + Path.Combine(mapaAplikacije, "TmpFolder", "NXUpdater.zip"), tekst);
                // The launch line passes the package path, the application folder and an empty
                // quoted third argument.
                Assert.Contains("Pokretanje " + updater + " \"" + paket + "\" \"" + mapaAplikacije + "\" \"\"", tekst);
                // The dry run only lists the steps; it creates no folder and downloads nothing.
                Assert.False(Directory.Exists(mapaAplikacije));
                Assert.Equal(0, zatvaranja);
            }
        }

        public void Dispose()
        {
            // Closing the listener also ends the serving thread, whose pending GetContext then
            // throws.
            posluzitelj.Close();
            if (Directory.Exists(mapaAplikacije))
            {
                Directory.Delete(mapaAplikacije, true);
            }
        }
    }
}
