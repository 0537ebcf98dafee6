/*
 * Plain record of one result row with a single derived flag: DijeteSPoteskocama reports whether
 * the integer InvalidnaOsoba equals 1.
 */
namespace eUpisi.REST.Model {
    public class RezultatiClass {

        public string EvidencijskiBroj { set; get; }
        public string Ime { set; get; }
        public string Prezime { set; get; }
        public decimal BrojBodova { set; get; }
		public string Izbor { set; get;}
		public int ProgramId { set; get; }
        public string NazivPrograma { set; get; }
		public string Naziv { set; get; }
		public int ObjektId { set; get; }
        public int InvalidnaOsoba { set; get; }
        public string Napomena { set; get; }
        
        public bool DijeteSPoteskocama

        {
            get {
                try {
                    // Only exactly 1 yields true; 0, 2 or any other value gives false.
                    return InvalidnaOsoba == 1;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
        }
    }
}
