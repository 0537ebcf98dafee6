/*
 * Carries only an integer Id, with no other state or logic.
 */
namespace eUpisi.REST.Model {
    public class ZatvUpisniKrug
    {
        public int Id { set; get; }
    }
}
