namespace eUpisi
{
    /// <summary>
    /// A required documentation item, grouped by its purpose SvrhaId.
    /// </summary>
    public class DokumentacijaStavka
    {
        public int Id { get; set; }
        public string Naziv { get; set; }
        public int SvrhaId { get; set; }
    }
}
