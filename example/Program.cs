// The one short example: does the part that the program's forms do, and no more. It signs in,
// loads the settings, offers the update where the version service holds another version, and
// shows the report of the first application of the active round, then runs until its last
// window closes.
// Start: mono example.exe [staff user] [staff password] [address] [path] [API user] [API password]
//        [upgrade package URL] [updater package URL]
using System;
using System.Reflection;
using System.Windows.Forms;
using eUpisi;
using NXLasinf;
using ObviMex;

namespace Primjer
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string[] zadano = { "ana", "ana123", "http://127.0.0.1:5080", "eupisi", "eupisi-api", "api-lozinka", "", "" };
            Array.Copy(args, zadano, Math.Min(args.Length, zadano.Length));
            APIRoutesAndStuff.Server = zadano[2];
            APIRoutesAndStuff.Path = zadano[3];
            APIRoutesAndStuff.APIUsername = zadano[4];
            APIRoutesAndStuff.APIPass = zadano[5];
            if (APICommunicator.CheckLoginByUsernameAndPass(zadano[0], zadano[1]) == null)
            {
                Console.WriteLine("Prijava nije uspjela: krivo korisničko ime ili lozinka, ili API nije dostupan.");
                Environment.ExitCode = 1;
                return;
            }
            LicAndStuff.postavke = APICommunicator.GetPostavke();
            LicAndStuff.RegistrationInfo = new RegistrationMain(zadano[2]);

            if (LicAndStuff.CheckNadogradnjaExists())
            {
                bool nisteNaMrezi = false;
                UpdateArgs updArgs = new UpdateArgs
                {
                    ApplicationName = LicAndStuff.AppFullName,
                    InstalledVersionValue = Assembly.GetEntryAssembly().GetName().Version.ToString(),
                    CurrentVersionValue = LicAndStuff.RegistrationInfo.GetActualVersionOnline(ref nisteNaMrezi, LicAndStuff.SoftwareId),
                    PackageName = LicAndStuff.AppName + ".zip",
                    UrlForUpgradePackage = zadano[6],
                    UrlForUpdaterPackage = zadano[7],
                    ApplicationStartPath = Application.StartupPath,
                    ExePathToRunAfterFinish = Application.ExecutablePath,
                };
                updArgs.CloseApp += (sender, e) => Application.Exit();
                new UpdateClass(updArgs).ShowUpdateForm();
            }
            ReportDataGenerator.ShowZahtjevUpisReport(APICommunicator.GetAllZahtjeviZaUpisAktivniUpisniKrug()[0]);

            int otvoreni = Application.OpenForms.Count;
            foreach (Form prozor in Application.OpenForms)
            {
                prozor.FormClosed += (sender, e) => { if (--otvoreni == 0) Application.ExitThread(); };
            }
            Application.Run();
        }
    }
}
