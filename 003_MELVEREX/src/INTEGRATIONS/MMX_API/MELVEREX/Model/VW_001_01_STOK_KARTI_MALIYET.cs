/*
 * Maps one record per LOGICALREF for Entity Framework to read. It holds item, unit set and unit
 * line references and names, plus three nullable double price columns. Nothing here derives the
 * three prices; they arrive as stored, and are null where the source has none.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    public class VW_001_01_STOK_KARTI_MALIYET
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }

        public Nullable<int> ITEMREF { get; set; }

        public Nullable<int> UNITLINEREF { get; set; }

        [StringLength(51)]
        public string NAME { get; set; }

        public Nullable<int> UNITSETREF { get; set; }

        [StringLength(51)]
        public string UNITLINE_NAME { get; set; }

        [StringLength(11)]
        public string UNITLINE_CODE { get; set; }

        public Nullable<double> TANIMLI_SATIN_ALMA_FIYAT { get; set; }

        public Nullable<double> SON_SATIN_ALMA_FIYAT { get; set; }

        public Nullable<double> FIFO_MALIYET { get; set; }

    }

}
