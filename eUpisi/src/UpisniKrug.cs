using System;

namespace eUpisi
{
    /// <summary>
    /// An enrolment round of a year, open from UpisOd to UpisDo.
    /// </summary>
    public class UpisniKrug
    {
        public int Id { get; set; }
        public string Naziv { get; set; }
        public int GodinaId { get; set; }
        public DateTime? UpisOd { get; set; }
        public DateTime? UpisDo { get; set; }
        public int Aktivan { get; set; }
    }
}
