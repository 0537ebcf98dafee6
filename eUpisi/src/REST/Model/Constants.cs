/*
 * Holds a single settable image in LogoImage and nothing else.
 */
using System.Drawing;

namespace eUpisi.REST.Model {
    public class Constants {

        public Image LogoImage { set; get; }

        
    }
}
