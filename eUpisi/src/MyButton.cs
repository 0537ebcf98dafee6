/*
 * A flat, borderless button with white text on a fixed blue background, styled in the constructor
 * for every instance.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eUpisi
{
    public class MyButton : Button
    {
        public MyButton()
        {
            this.BackColor = System.Drawing.ColorTranslator.FromHtml("#1e7aa2");
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.ForeColor = Color.White;
        }
    }
}
