// Stand-in for NXUpdater.exe, the maker's updater, which can't be had here. ObviMex's UpdateForm
// downloads it and starts it as: NXUpdater.exe <upgrade package> <application folder> [program to
// run after]. It unpacks the package into the application folder, overwriting what is there, then
// starts the program to run after, where one is given.
using System.Diagnostics;
using System.IO;
using System.IO.Compression;

namespace NXUpdater
{
    public class Program
    {
        public static void Main(string[] args)
        {
            using (ZipArchive paket = ZipFile.OpenRead(args[0]))
            {
                foreach (ZipArchiveEntry stavka in paket.Entries)
                {
                    string cilj = Path.Combine(args[1], stavka.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(cilj));
                    if (stavka.Name != "")
                    {
                        stavka.ExtractToFile(cilj, true);
                    }
                }
            }
            if (args.Length > 2 && args[2] != "")
            {
                Process.Start(new ProcessStartInfo(args[2]) { UseShellExecute = false });
            }
        }
    }
}
