/*
 * Wraps a single list of VW_BOLGE rows; the list is null until assigned.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class BolgeYuzdeOrani
    {
        public List<VW_BOLGE> bolgeSonuc { get; set; }

    }
}
