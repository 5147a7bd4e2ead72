/*
 * An entity with one required integer ID and about forty optional columns of identifiers, amounts,
 * dates, contact strings and free text. Its integer, decimal, double, short and DateTime columns
 * are all nullable, so absent values surface as null and callers must check HasValue before doing
 * arithmetic or comparisons. The class holds no logic. Its only rules come from its attributes:
 * the key handling on ID and the StringLength caps on the text columns.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class VW_MMX_CLIENT_VISITOR
    {
        /// <summary>
        /// With no Key attribute, the ID naming convention makes this the key.
        /// DatabaseGeneratedOption.None means the value comes with the data instead of being issued
        /// on insert.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }

        public int? CLCARD_ID { get; set; }

        public int? TYPE { get; set; }

        /// <summary>
        /// TOTAL is declared decimal, unlike the double columns LAT and LNG, so it keeps exact
        /// base-10 values. Combining it with those double values requires an explicit cast.
        /// </summary>
        public decimal? TOTAL { get; set; }

        public int? TRCODE { get; set; }

        public int? TEMP_ID { get; set; }

        public DateTime? OP_DATE { get; set; }

        public int? CREATOR_SLSMAN_ID { get; set; }

        public int? INC_SLSMAN_ID { get; set; }

        [StringLength(150)]
        public string CLCARD_DEFINITION { get; set; }

        [StringLength(500)]
        public string CLCARD_ADDRESS { get; set; }

        [StringLength(50)]
        public string CLCARD_TEL { get; set; }

        [StringLength(50)]
        public string CLCARD_GSM { get; set; }

        [StringLength(150)]
        public string CLCARD_EMAIL { get; set; }

        [StringLength(50)]
        public string CLCARD_INCHARGE { get; set; }

        public int? CITY_ID { get; set; }

        public int? TOWN_ID { get; set; }

        public double? LAT { get; set; }

        public double? LNG { get; set; }

        /// <summary>
        /// DESCR has no StringLength, so unlike most text columns here this class puts no cap on
        /// its length. DETAY_ACIKLAMA below is the same.
        /// </summary>
        public string DESCR { get; set; }

        public int? REFERENCE_SOURCE_REF { get; set; }

        /// <summary>
        /// REFERENCE_TYPE, STATUS and DETAY_SON_DURUM are short?, so assigning an int to them needs
        /// a cast, and values outside -32768 to 32767 cannot be stored.
        /// </summary>
        public short? REFERENCE_TYPE { get; set; }

        [StringLength(250)]
        public string REFERENCE_DESCR { get; set; }

        public short? STATUS { get; set; }

        [StringLength(50)]
        public string SPEC_FIELD1 { get; set; }

        [StringLength(50)]
        public string SPEC_FIELD2 { get; set; }

        [StringLength(50)]
        public string SPEC_FIELD3 { get; set; }

        public DateTime? SON_HAREKET_TARIHI { get; set; }

        public DateTime? RANDEVU_TARIHI { get; set; }

        public string DETAY_ACIKLAMA { get; set; }

        [StringLength(250)]
        public string ISLEM_YETKILISI { get; set; }

        public int? ISLEM_YAPAN_ID { get; set; }

        public short? DETAY_SON_DURUM { get; set; }

        [StringLength(250)]
        public string TEMP_ACIKLAMA { get; set; }

        [StringLength(50)]
        public string OLUSTURAN { get; set; }

        [StringLength(50)]
        public string SORUMLU { get; set; }

        [StringLength(41)]
        public string SEHIR { get; set; }

        [StringLength(51)]
        public string ILCE { get; set; }

        [StringLength(250)]
        public string REFERANS_ACIKLAMA { get; set; }

        [StringLength(10)]
        public string REFERANS_TIPI { get; set; }

        [StringLength(250)]
        public string REFERANS { get; set; }

        [StringLength(250)]
        public string DURUM { get; set; }
    }
}
