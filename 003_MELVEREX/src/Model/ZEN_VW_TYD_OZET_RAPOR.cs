/*
 * Three columns and no attributes; ID becomes the key by convention, so EF treats it as
 * store-generated.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class ZEN_VW_TYD_OZET_RAPOR
    {
        public int ID { get; set; }

        public short? HAREKET_DURUM_ID { get; set; }

        public int? TUP_SAHIBI_ID { get; set; }
    }

}
