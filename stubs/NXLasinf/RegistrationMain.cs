// Stand-in for the maker's registration library NXLasinf, which can't be had here. It holds
// only what eUpisi calls: the newest version of a software id, read from a version service
// at an address that its caller gives (the API stand-in in stubs/EUpisiApi answers it).
using System;
using System.Net;

namespace NXLasinf
{
    public class RegistrationMain
    {
        private readonly string adresaServisa;

        /// <summary>
        /// adresaServisa: the address of the version service, such as http://127.0.0.1:5080.
        /// </summary>
        public RegistrationMain(string adresaServisa)
        {
            this.adresaServisa = adresaServisa;
        }

        /// <summary>
        /// GETs adresaServisa/verzija/softwareId and gives the trimmed text. On any failure sets
        /// niste_na_mrezi and gives String.Empty.
        /// </summary>
        public string GetActualVersionOnline(ref bool niste_na_mrezi, string softwareId)
        {
            try
            {
                using (WebClient klijent = new WebClient())
                {
                    return klijent.DownloadString(adresaServisa.TrimEnd('/') + "/verzija/" + softwareId).Trim();
                }
            }
            catch (Exception)
            {
                niste_na_mrezi = true;
                return String.Empty;
            }
        }
    }
}
