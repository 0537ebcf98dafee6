namespace eUpisi
{
    /// <summary>
    /// Links a programme to a facility by their ids.
    /// </summary>
    public class ObjektProgram
    {
        public int Id { get; set; }
        public int ObjektId { get; set; }
        public int ProgramId { get; set; }
        public int Aktivan { get; set; }
    }
}
