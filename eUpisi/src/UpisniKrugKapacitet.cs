/*
 * Plain record giving a Kapacitet for one combination of UpisniKrugId, ObjektId and ProgramId.
 */
namespace eUpisi
{
    public class UpisniKrugKapacitet
    {
        public int Id { get; set; }

        public int UpisniKrugId { get; set; }

        public int ObjektId { get; set; }

        public int ProgramId { get; set; }

        public int Kapacitet { get; set; }

        public int Aktivan { get; set; }

    }
}
