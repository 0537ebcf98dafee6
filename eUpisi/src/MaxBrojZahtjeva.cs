/*
 * Carries a single count, BrojZahtjeva, with no logic of its own.
 */
namespace eUpisi
{
    public class MaxBrojZahtjeva
    {
        public int BrojZahtjeva { get; set; }
    }
}
