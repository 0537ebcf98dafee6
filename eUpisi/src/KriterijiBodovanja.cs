/*
 * Record for a criterion whose NazivBodoviExp turns Naziv "X" and BrojBodova 5 into "X (5
 * bodova)".
 */
namespace eUpisi
{
    public class KriterijiBodovanja
    {
        public int Id { get; set; }
        public string Naziv { get; set; }
        public int BrojBodova { get; set; }
        public string Aktivan { get; set; }
        public string NazivBodoviExp {
            get { return Naziv + " (" + BrojBodova.ToString() + " bodova)"; }
        }
    }
}
