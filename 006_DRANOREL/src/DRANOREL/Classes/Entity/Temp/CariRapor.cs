/*
 * Report wrapper holding an untyped list object plus three decimal totals that default to zero.
 */
namespace DRANOREL.Entity
{
    public class CariRapor
    {
        public object RaporListe { get; set; }
        public decimal ToplamAlacak { get; set; }
        public decimal ToplamBorc { get; set; }
        public decimal ToplamBakiye { get; set; }
    }
}
