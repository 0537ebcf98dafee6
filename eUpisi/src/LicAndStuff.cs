/*
 * Static application-wide state and helpers: shared settings and registration objects, conversion
 * of a Base64 logo string into an Image, and an online check for a newer version. LogoImg and
 * GetImageLogo read LicAndStuff.postavke, so postavke must be assigned before the logo is
 * requested, or they yield null. Failures in these helpers are caught and come back as null or
 * false instead of being thrown.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using NXLasinf;
namespace eUpisi
{
    public static class LicAndStuff
    {
        public const string SoftwareId = "11";
        public const string AppName = "eUpisi";
        public const string SubAppName = "eUpisi";
        public const string AppFullName = "eUpisi";
        public static RegistrationMain RegistrationInfo = null;
        public static Postavke postavke = null;
        public static bool TEST_MODE = true;


        public static Image LogoImg { get { return GetImageLogo(); } }

        /// <summary>
        /// A null string or invalid Base64 text raises an exception that is caught here, so the
        /// caller receives null.
        /// </summary>
        public static Image Base64ToImage(string base64String)
        {
            try
            {
                byte[] bytes = Convert.FromBase64String(base64String);
                // The image reads from its stream for as long as it lives, so the stream stays open.
                var ms = new System.IO.MemoryStream(bytes, 0, bytes.Length);
                return Image.FromStream(ms, true);
            }
            catch (Exception e)
            {
                Console.WriteLine("Greška:" + e.Message);
                return null;
            }
        }

        public static Image GetImageLogo()
        {
            try
            {
                return Base64ToImage(postavke.LogoSlikaBase64);
            }
            catch (Exception e)
            {
                Console.WriteLine("Greška:" + e.Message);
                return null;
            }
        }

        public static bool CheckNadogradnjaExists()
        {
            try
            {
                Console.WriteLine();
                bool niste_na_mrezi = false;
                string ver = LicAndStuff.RegistrationInfo.GetActualVersionOnline(ref niste_na_mrezi, SoftwareId);
                if (ver == String.Empty)
                {
                    return false;
                }
                if (ver == Assembly.GetEntryAssembly().GetName().Version.ToString())
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
