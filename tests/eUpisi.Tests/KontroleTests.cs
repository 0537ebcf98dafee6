/*
 * Checks MyDatePicker on a real form under an X server: on focus it takes Statics.OnFocusColor as
 * its back colour, and Enter moves focus to the next control. The Shown handler activates the
 * window, focuses the picker, records its colour and sends Enter. A timer then records where focus
 * went and closes the form, which ends Application.Run so the assertions run afterwards.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using eUpisi.Controls;
using Xunit;

namespace eUpisi.Tests
{
    /// <summary>
    /// Tests in the "Prozori" collection do not run in parallel with each other, which matters
    /// because they share keyboard focus and the active window.
    /// </summary>
    [Collection("Prozori")]
    public class KontroleTests
    {
        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr ime);
        [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr zaslon);
        [DllImport("libX11.so.6")] private static extern IntPtr XInternAtom(IntPtr zaslon, string ime, bool samoPostojeci);
        [DllImport("libX11.so.6")] private static extern int XChangeProperty(IntPtr zaslon, IntPtr prozor, IntPtr svojstvo, IntPtr tip, int format, int nacin, ref IntPtr podaci, int broj);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr zaslon);

        /// <summary>
        /// Xvfb has no window manager, so the test marks the form active on the root window as one
        /// would (_NET_ACTIVE_WINDOW), which is where SendKeys looks for its target.
        /// </summary>
        private static void Aktiviraj(Form forma)
        {
            // A zero name opens the display given by the DISPLAY environment variable.
            IntPtr zaslon = XOpenDisplay(IntPtr.Zero);
            IntPtr prozor = forma.Handle;
            // The handle is passed by ref because Xlib reads the data through a pointer; one
            // 32-bit item, the form's window, is written to the root window's property.
            XChangeProperty(zaslon, XDefaultRootWindow(zaslon), XInternAtom(zaslon, "_NET_ACTIVE_WINDOW", false), (IntPtr)33, 32, 0, ref prozor, 1);
            // Closing the connection flushes the queued property change to the server before
            // SendKeys runs.
            XCloseDisplay(zaslon);
        }

        [Fact]
        public void MyDatePicker_FokusDajeBojuIzStaticsAEnterIdeDalje()
        {
            using (var forma = new Form())
            using (var cekaj = new Timer { Interval = 300 })
            {
                var datum = new MyDatePicker();
                var sljedeci = new TextBox { Top = 40 };
                forma.Controls.Add(datum);
                // Added after the picker, so it is next in tab order and is where Enter should
                // land.
                forma.Controls.Add(sljedeci);
                Color bojaFokusa = Color.Empty;
                bool enterIdeDalje = false;
                forma.Shown += (s, e) =>
                {
                    Aktiviraj(forma);
                    datum.Focus();
                    bojaFokusa = datum.BackColor;
                    SendKeys.Send("{ENTER}");
                    cekaj.Start();
                };
                cekaj.Tick += (s, e) =>
                {
                    enterIdeDalje = sljedeci.Focused;
                    forma.Close();
                };
                Application.Run(forma);

                // ToArgb compares only the colour values; Color equality would also compare
                // named-colour state and could fail for identical colours.
                Assert.Equal(ColorTranslator.FromHtml(Statics.OnFocusColor).ToArgb(), bojaFokusa.ToArgb());
                Assert.True(enterIdeDalje);
            }
        }
    }
}
