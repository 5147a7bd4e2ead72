/*
 * Nests four data shapes. DinamikSayfa links a page row to its DinamikSorgu list, and each
 * DinamikSorgu pairs a query row with its parameter rows.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class DinamikSayfaModel
    {
        public class DinamikSayfa
        {
            public TBL_DINAMIK_SAYFA Sayfa { get; set; }
            public List<DinamikSorgu> SorguListesi { get; set; }
        }

        public class DinamikSorgu
        {
            public TBL_DINAMIK_SAYFA_SORGU Sorgu { get; set; }
            public List<TBL_DINAMIK_SAYFA_SORGU_PARAMETRE> SorguParametreleri { get; set; }
        }

        /// <summary>
        /// Inherits every member of TBL_DINAMIK_SAYFA_SORGU_PARAMETRE and adds a string Value, so
        /// it can stand wherever the base row type is expected.
        /// </summary>
        public class Parametre : TBL_DINAMIK_SAYFA_SORGU_PARAMETRE
        {
            public string Value { get; set; }
        }

        public class DinamikSayfaEnt
        {
            public TBL_DINAMIK_SAYFA DinamikSayfa { get; set; }
            public List<VW_DINAMIK_SAYFA_KULLANICI> DinamikSayfaKullanicilar { get; set; }
        }
    }
}
