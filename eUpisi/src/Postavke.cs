/*
 * Application settings: document locations, a Base64 logo and connection details for uploads,
 * including an SSH host key fingerprint and port.
 */
using System.Drawing;
namespace eUpisi
{
    public class Postavke
    {
        public string Id { get; set; } 
        public string LokacijaDokumenata { get; set; }
        public string PunaLokacijaDokumenata { get; set; }
        public string LogoSlikaBase64 { get; set; }
        public string UploadHostName { get; set; }
        public string UploadUserName { get; set; }
        public string UploadPassword { get; set; }
        public string UploadSshHostKeyFingerprint { get; set; }
        public string UploadRelativePath { get; set; }
        public int UploadPortNumber { get; set; }
        public Image GetLogo
        {
            // Each read decodes LogoSlikaBase64 anew through LicAndStuff.Base64ToImage and returns
            // null when the text cannot be decoded.
            get { return LicAndStuff.Base64ToImage(LogoSlikaBase64); }
            set { ; }
        }
    }
}
