/*
 * Extends LG_001_01_ORFICHE with extra order fields, mostly nullable shorts, and a client code.
 */
using MELVEREX.Model;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Entities.Objects
{
    /// <summary>
    /// NotMapped keeps this derived type out of the data model's table mapping.
    /// </summary>
    [NotMapped]
    public class LS_Siparis : LG_001_01_ORFICHE
    {
        public int PK_ID { get; set; }
        public int M_TYPE { get; set; }

        public int? ENT_CLCARD_ID { get; set; }
        public string EINVOICEID { get; set; }
        public short? ACCEPTEINV { get; set; }
        public short? PROFILEID { get; set; }
        public short? EINVOICETYP { get; set; }
        public short? SENDMOD { get; set; }
        public short? INSTEADOFDESP { get; set; }

        public string CLIENT_CODE { get; set; }

        /// <summary>
        /// StringLength(11) only declares a limit for validation; the empty default keeps CYPHCODE
        /// non-null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string CYPHCODE { get; set; } = "";

    }
}
