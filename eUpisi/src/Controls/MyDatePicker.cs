/*
 * Date picker that paints its background with a color parsed from Statics.OnFocusColor on focus
 * and, while UseTabOnEnter is true, sends a Tab keystroke when Enter is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace eUpisi.Controls {
    public class MyDatePicker : DateTimePicker {

        /// <summary>
        /// Defaults to true, so Enter acts as Tab unless the property is set to false.
        /// </summary>
        private bool useTabOnEnter = true;
        
        [System.ComponentModel.Browsable(true)]
        public bool UseTabOnEnter {
            set { useTabOnEnter = value; }
            get { return useTabOnEnter; }
        }

        protected override void OnGotFocus(EventArgs e) {            
            BackColor = ColorTranslator.FromHtml(Statics.OnFocusColor);
            base.OnGotFocus(e);
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            
            // The Tab is queued by SendKeys, and the key still reaches base handling afterwards.
            if (UseTabOnEnter && e.KeyCode == Keys.Return) { SendKeys.Send("{TAB}"); }
            
            base.OnKeyDown(e);
            
        }
    }
}
