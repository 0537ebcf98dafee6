/*
 * Plain record holding a name, link, note and integer Aktivan flag.
 */
namespace eUpisi
{
    public class ObjavaRezultata
    {
        public int Id { get; set; }
        public string Naziv { get; set; }
        public string Poveznica { get; set; }
        public string Napomena { get; set; }
        public int Aktivan { get; set; }
    }
}
