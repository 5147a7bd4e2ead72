/*
 * Declares the inputs of the SP_RPR_SIPARIS_DETAY stored procedure: two DateTime parameters
 * followed by five int parameters, each bound through its StoredProcedureParameter attribute under
 * the property's name. The int properties are non-nullable, so an ID that is never assigned still
 * reaches the procedure, with the value 0.
 */
using EntityFrameworkExtras.EF6;
using System;

namespace VELRILOR.SP.Parametre
{
    [StoredProcedure("SP_RPR_SIPARIS_DETAY")]
    public class PRM_SIPARIS_DETAY
    {
        [StoredProcedureParameter(System.Data.SqlDbType.DateTime)]
        public DateTime PRM_TARIH1 { get; set; }
        [StoredProcedureParameter(System.Data.SqlDbType.DateTime)]
        public DateTime PRM_TARIH2 { get; set; }
        [StoredProcedureParameter(System.Data.SqlDbType.Int)]
        public int PRM_URUN_ID { get; set; }
        [StoredProcedureParameter(System.Data.SqlDbType.Int)]
        public int PRM_KATEGORI_ID { get; set; }
        [StoredProcedureParameter(System.Data.SqlDbType.Int)]
        public int PRM_MASA_ID { get; set; }
        [StoredProcedureParameter(System.Data.SqlDbType.Int)]
        public int PRM_ISLEM_YAPAN_PERSONEL_ID { get; set; }
        [StoredProcedureParameter(System.Data.SqlDbType.Int)]
        public int PRM_DURUM_DEGISTIREN_PERSONEL_ID { get; set; }
    }
}
