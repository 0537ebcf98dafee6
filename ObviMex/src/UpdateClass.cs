/*
 * Opens the update or simulation form, handing each form the same UpdateArgs reference.
 */
namespace ObviMex {
    public class UpdateClass {
        public UpdateArgs UpdArgs { get; set; }

        public UpdateClass ( UpdateArgs updArgs ) {
            this.UpdArgs = updArgs;
        }

        public void ShowUpdateForm() {
            // A new form is built on every call.
            UpdateForm form = new UpdateForm( this.UpdArgs );
            form.Show();
        }

        public void ShowSimulateForm() {
            Simulate form = new Simulate( this.UpdArgs );
            form.Show();
        }
    }
}
