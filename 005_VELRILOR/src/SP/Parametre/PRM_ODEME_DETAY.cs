/*
 * Declares the inputs of the SP_RPR_ODEME_DETAY stored procedure: two DateTime and two int
 * parameters, each bound by its attribute under the property's name. The ints are non-nullable, so
 * any left unset are sent as 0.
 */
using EntityFrameworkExtras.EF6;
using System;

namespace VELRILOR.SP.Parametre
{
    [StoredProcedure("SP_RPR_ODEME_DETAY")]
    public class PRM_ODEME_DETAY
    {
        [StoredProcedureParameter(System.Data.SqlDbType.DateTime)]
        public DateTime PRM_TARIH1 { get; set; }
        [StoredProcedureParameter(System.Data.SqlDbType.DateTime)]
        public DateTime PRM_TARIH2 { get; set; }
        [StoredProcedureParameter(System.Data.SqlDbType.Int)]
        public int PRM_SIPARIS_SONLANDIRAN_PERSONEL_ID { get; set; }
        [StoredProcedureParameter(System.Data.SqlDbType.Int)]
        public int SIPARIS_DURUM_ID { get; set; }
    }
}
