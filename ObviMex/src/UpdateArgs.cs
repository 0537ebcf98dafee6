/*
 * Holds the text, version strings, download URLs, file and folder names and start path that an
 * update run uses, plus a CloseApp event that other code can subscribe to. The constructor fills
 * every property with a default, and callers may overwrite any of them afterwards.
 */
namespace ObviMex {
    using System;

    public class UpdateArgs {
        public string HeaderTitle { get; set; }
        public string ApplicationName { get; set; }
        public string CurrentVersionText { get; set; }
        public string CurrentVersionValue { get; set; }
        public string InstalledVersionText { get; set; }
        public string InstalledVersionValue { get; set; }
        public string UrlForUpgradePackage { get; set; }
        public string UrlForUpdaterPackage { get; set; }
        public string PackageName { get; set; }
        public string FooterText { get; set; }

        public string UpgradePackageTempFolder { get; set; }
        public string ExePathToRunAfterFinish { get; set; }
        public string TempDirectoryNameForDownloadedFiles { get; set; }
        public string UpdaterExeName { get; set; }
        public string UpdaterPackageName { get; set; }
        public string ApplicationStartPath { get; set; }

        public event EventHandler CloseApp;

        /// <summary>
        /// Copies the delegate to a local first so that an unsubscribe between the null check and
        /// the call cannot leave it null. The sender and e arguments are ignored: subscribers
        /// always receive this instance and EventArgs.Empty.
        /// </summary>
        public void RaiseCloseApp( object sender, EventArgs e ) {
            EventHandler handler = CloseApp;
            if ( handler != null )
            { handler( this, EventArgs.Empty ); }
        }

        /// <summary>
        /// URLs, package name, application name and exe path default to empty, so they hold no
        /// values until a caller sets them.
        /// </summary>
        public UpdateArgs() {
            this.HeaderTitle = "Nadogradnja";
            this.ApplicationName = string.Empty;
            this.CurrentVersionText = "Trenutna verzija:";
            this.InstalledVersionText = "Trenutno instalirana verzija:";
            this.CurrentVersionValue = "1.0.0.1";
            this.InstalledVersionValue = "1.0.0.0";
            this.UpgradePackageTempFolder = "TempUpg";
            this.PackageName = string.Empty;
            this.UrlForUpgradePackage = string.Empty;
            this.UrlForUpdaterPackage = string.Empty;
            this.ExePathToRunAfterFinish = string.Empty;
            this.FooterText = "-";
            this.TempDirectoryNameForDownloadedFiles = "TmpFolder";
            this.UpdaterExeName = "NXUpdater.exe";
            this.UpdaterPackageName = "NXUpdater.zip";
            this.ApplicationStartPath = "";
        }
    }
}
