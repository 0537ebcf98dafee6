/*
 * Links a ZahtjevZaUpisid to a KriterijId, with an int Aktivan value.
 */
namespace eUpisi {
    public class ZahtjevZaUpisKriterij
    {
        public int Id { set; get; }
        public int ZahtjevZaUpisid { set; get; }
        public int KriterijId { set; get; }
        public int Aktivan { set; get; }
    }

}
