namespace eUpisi
{
    /// <summary>
    /// A staff member, as listed and as the sign-in answers.
    /// </summary>
    public class Korisnik
    {
        public int Id { get; set; }
        public string ImePrezime { get; set; }
        public string KorisnickoIme { get; set; }
        public string Lozinka { get; set; }
    }
}
