namespace eUpisi
{
    public class ProgramiClass
    {
        public int Id { get; set; }
        public string Naziv { get; set; }
        public int Aktivan { get; set; }
    }
}
