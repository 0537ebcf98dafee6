/*
 * Checks that LicAndStuff.Base64ToImage and Postavke.GetLogo turn base64 PNG text into an image,
 * and give null for text that is not base64, for bytes that are not an image, or for null.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace eUpisi.Tests
{
    public class LogoTests
    {
        /// <summary>
        /// Encodes a blank 3×2 bitmap as PNG base64, so a decoded image can be recognised by its
        /// size.
        /// </summary>
        private static string Png3x2()
        {
            using (var slika = new Bitmap(3, 2))
            using (var ms = new MemoryStream())
            {
                slika.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        [Fact]
        public void Base64ToImage_DekodiraPngIliDajeNull()
        {
            using (Image slika = LicAndStuff.Base64ToImage(Png3x2()))
            {
                Assert.Equal(new Size(3, 2), slika.Size);
            }
            Assert.Null(LicAndStuff.Base64ToImage("ovo nije base64"));
            // Valid base64 whose three bytes are not an image must also give null rather than
            // throw.
            Assert.Null(LicAndStuff.Base64ToImage(Convert.ToBase64String(new byte[] { 1, 2, 3 })));
            Assert.Null(LicAndStuff.Base64ToImage(null));
        }

        [Fact]
        public void PostavkeGetLogo_IzLogoSlikaBase64()
        {
            using (Image logo = new Postavke { LogoSlikaBase64 = Png3x2() }.GetLogo)
            {
                Assert.Equal(3, logo.Width);
            }
            Assert.Null(new Postavke { LogoSlikaBase64 = "!!" }.GetLogo);
        }
    }
}
