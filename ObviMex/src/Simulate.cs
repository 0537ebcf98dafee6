namespace ObviMex {
    using System;
    using System.Linq;

    /// <summary>
    /// The update dialog's dry run: its button lists the steps that UpdateForm would take, with
    /// their paths, URLs and the updater's command line, and downloads and starts nothing.
    /// </summary>
    public class Simulate : UpdateForm {
        public Simulate( UpdateArgs updArgs ) : base( updArgs ) {
            this.Text = updArgs.HeaderTitle + " (simulacija)";
            btnNadogradi.Text = "Simuliraj";
        }

        protected override void Nadogradi() {
            lblPoruka.Text = string.Join( Environment.NewLine, Koraci().Select( korak => korak.Key ) );
        }
    }
}
