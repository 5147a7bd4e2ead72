/*
 * Pairs one LG_001_01_INVOICE with a list of VW_001_01_STLINE rows; both start null.
 */
using MELVEREX.Model;
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class FaturaBazliStokHareketEntity
    {
        public LG_001_01_INVOICE FATURA { get; set; }
        public List<VW_001_01_STLINE> HAREKETLER { get; set; }
    }
}
