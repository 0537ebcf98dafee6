/*
 * A plain data holder for one object record: id, code, name, address, place, member capacity,
 * activity flag, note and an employee's name.
 */
namespace eUpisi
{
    public class Objekt
    {
        public int Id { get; set; }
        public string Sifra { get; set; }
        public string Naziv { get; set; }
        public string Adresa { get; set; }
        public string Mjesto { get; set; }
        public int MaksBrojClanova { get; set; }
        public int Aktivan { get; set; }
        public string Napomena { get; set; }
        public string DjelatnikImePrezime { get; set; }
    }
}
