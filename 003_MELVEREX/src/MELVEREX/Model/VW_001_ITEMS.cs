/*
 * Describes one item row as a plain property bag with data-annotation metadata and no behaviour.
 * It has a four-part composite key, nullable numeric columns and length-limited text columns.
 * Entity Framework-style mappers read the Key, Column order and DatabaseGenerated attributes to
 * build the key, and validators read StringLength. None of the key parts is generated by the
 * database, so every key value comes from the source row as read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_ITEMS
    {
        /// <summary>
        /// First of four key parts. Column Order fixes their sequence, so a DbSet Find call takes
        /// values as (PK_ID, LOGICALREF, RESIM, RESIM_URL), for example Find(10L, 5, r, u).
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int64 PK_ID { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Every column from here on is a nullable type or a string, so rows holding NULL in them
        /// still materialize; only PK_ID and LOGICALREF are non-nullable value types.
        /// </summary>
        public Nullable<short> SK_ACTIVE { get; set; }
        public Nullable<short> SK_CARDTYPE { get; set; }
        /// <summary>
        /// StringLength counts characters: a 25-character CODE passes validation and a 26-character
        /// one fails.
        /// </summary>
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(51)]
        public string NAME2 { get; set; }
        [StringLength(201)]
        public string NAME3 { get; set; }
        public Nullable<int> UNITSETREF { get; set; }
        [StringLength(25)]
        public string STGRPCODE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string SPECODE2 { get; set; }
        [StringLength(11)]
        public string SPECODE3 { get; set; }
        [StringLength(11)]
        public string SPECODE4 { get; set; }
        [StringLength(11)]
        public string SPECODE5 { get; set; }
        public Nullable<double> VAT { get; set; }
        public Nullable<int> SK_PAYMENTREF { get; set; }
        public Nullable<double> KALAN { get; set; }
        public Nullable<double> CIKIS { get; set; }
        public Nullable<double> GIRIS { get; set; }
        public Nullable<double> HIZLI_MIKTAR { get; set; }
        /// <summary>
        /// RESIM and RESIM_URL are key parts limited to one character each, so two rows that differ
        /// only in these values are distinct entities.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [StringLength(1)]
        public string RESIM { get; set; }
        [Key]
        [Column(Order = 3)]
        [StringLength(1)]
        public string RESIM_URL { get; set; }
        [StringLength(25)]
        public string B2CCODE { get; set; }
        public Nullable<int> ITEMUNIT_LOGICALREF { get; set; }
        public Nullable<double> ITEMUNIT_CONVFACT1 { get; set; }
        public Nullable<double> ITEMUNIT_CONVFACT2 { get; set; }
        [StringLength(101)]
        public string SK_UNIT_BARCODE1 { get; set; }
        [StringLength(101)]
        public string SK_UNIT_BARCODE2 { get; set; }
        [StringLength(101)]
        public string SK_UNIT_BARCODE3 { get; set; }
        public Nullable<int> UNITLINEREF { get; set; }
        public Nullable<int> UB_LOGIC_REF { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<short> LINENR { get; set; }
        [StringLength(101)]
        public string UNIT_BARCODE { get; set; }
        [StringLength(11)]
        public string UNITLINE_CODE { get; set; }
        [StringLength(51)]
        public string UNITLINE_NAME { get; set; }
        public Nullable<short> MAINUNIT { get; set; }
        /// <summary>
        /// STOK_FIYATLARI has no StringLength, so validation puts no length limit on it.
        /// </summary>
        public string STOK_FIYATLARI { get; set; }
    }
}
