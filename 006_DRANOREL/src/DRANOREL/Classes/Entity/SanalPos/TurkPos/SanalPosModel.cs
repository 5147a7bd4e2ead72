/*
 * Carries only the id of a virtual POS payment system.
 */
namespace DRANOREL.Entity.SanalPos.TurkPos
{
    public class SanalPosModel
    {
        public int SanalPosOdemeSistemID { get; set; }
    }
}
