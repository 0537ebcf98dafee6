/*
 * Record for one numbered Izbor of object and program; NazivVrticProgramExp joins them into a
 * single label.
 */
namespace eUpisi
{
    public class ZahtjevZaUpisObjekt 
    {
        public int Id { set; get; }
		public int Izbor { set; get; }
		public int ObjektId { set; get; }
		public int ProgramId { set; get; }
		public int ZahtjevZaUpisId { set; get; }
        public string NazivPrograma { set; get; }
        public string NazivObjekta { set; get; }
        public string Napomena { set; get; }

        public int Aktivan { set; get; }

        public string NazivVrticProgramExp {
            get {
                // For example, Izbor 2, NazivObjekta "A" and NazivPrograma "B" give "2. izbor  A
                // (B)", with two spaces; null names concatenate as empty.
                return this.Izbor.ToString() + ". izbor  " + this.NazivObjekta + " (" + this.NazivPrograma + ")";
            }
        }
    }
}
