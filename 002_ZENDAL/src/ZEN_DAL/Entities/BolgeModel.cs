/*
 * Extends the TBL_BOLGE entity with an ordering integer and a selection flag.
 */
using ZEN_DAL.Model;

namespace ZEN_DAL.Entities
{
    public class BolgeModel : TBL_BOLGE
    {
        public int Sira { get; set; }
        public bool Secili { get; set; }
    }
}
