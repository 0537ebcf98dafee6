using System;

namespace eUpisi
{
    /// <summary>
    /// A member, the child of an application.
    /// </summary>
    public class Clan
    {
        public int Id { get; set; }
        public string EvidencijskiBroj { get; set; }
        public string Ime { get; set; }
        public string Prezime { get; set; }
        public string OIB { get; set; }
        public DateTime? DatumRodenja { get; set; }
        public string Adresa { get; set; }
        public string Kontakt { get; set; }
        public string Otac { get; set; }
        public string Majka { get; set; }
        public int InvalidnaOsoba { get; set; }

        public string ImePrezimeExp { get { return Ime + " " + Prezime; } }

        /// <summary>
        /// The father's name, or "" where there is none.
        /// </summary>
        public string OtacExp { get { return Otac ?? ""; } }

        /// <summary>
        /// The mother's name, or "" where there is none.
        /// </summary>
        public string MajkaExp { get { return Majka ?? ""; } }
    }
}
