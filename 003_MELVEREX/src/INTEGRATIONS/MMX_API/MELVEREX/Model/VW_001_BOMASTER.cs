/*
 * Maps one record per LOGICALREF for Entity Framework to read. It combines CODE, NAME and short
 * status columns with ITEM_ prefixed columns. Every value other than LOGICALREF may be null, and
 * the class enforces no state or relationship itself.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    public class VW_001_BOMASTER
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string NAME { get; set; }

        /// <summary>
        /// VALIDREVREF, MAINPRODREF, ROUTINGREF, PRODUCTLINEREF and CLIENTREF are plain nullable
        /// ints with no navigation property, so following one needs a separate query by its value.
        /// </summary>
        public Nullable<int> VALIDREVREF { get; set; }

        public Nullable<int> MAINPRODREF { get; set; }

        /// <summary>
        /// APPROVED, ACTIVE, DEMONTAJ and the other short fields hold their stored numbers as they
        /// are. They are not bools, so tests must compare numbers and handle null.
        /// </summary>
        public Nullable<short> APPROVED { get; set; }

        public Nullable<short> ACTIVE { get; set; }

        public Nullable<short> DEMONTAJ { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        [StringLength(11)]
        public string CYPHCODE { get; set; }

        public Nullable<short> TEXTINC { get; set; }

        public Nullable<short> SITEID { get; set; }

        public Nullable<short> RECSTATUS { get; set; }

        public Nullable<int> ROUTINGREF { get; set; }

        public Nullable<int> PRODUCTLINEREF { get; set; }

        public Nullable<short> PRINTCNT { get; set; }

        public Nullable<short> BOMTYPE { get; set; }

        public Nullable<int> CLIENTREF { get; set; }

        public Nullable<System.DateTime> PRINTDATE { get; set; }

        [StringLength(11)]
        public string SPECODE2 { get; set; }

        /// <summary>
        /// ITEM_NAME allows 51 characters while ITEM_NAME3 and ITEM_NAME4 allow 201. A value copied
        /// from one of the longer fields into ITEM_NAME can fail validation when saved.
        /// </summary>
        [StringLength(51)]
        public string ITEM_NAME { get; set; }

        [StringLength(25)]
        public string ITEM_CODE { get; set; }

        [StringLength(51)]
        public string ITEM_NAME2 { get; set; }

        [StringLength(201)]
        public string ITEM_NAME3 { get; set; }

        [StringLength(201)]
        public string ITEM_NAME4 { get; set; }

        [StringLength(11)]
        public string ITEM_SPECODE { get; set; }

        [StringLength(11)]
        public string ITEM_SPECODE2 { get; set; }

        [StringLength(11)]
        public string ITEM_SPECODE3 { get; set; }

        [StringLength(11)]
        public string ITEM_SPECODE4 { get; set; }

        [StringLength(11)]
        public string ITEM_SPECODE5 { get; set; }

        public Nullable<short> ITEM_ACTIVE { get; set; }

        [StringLength(25)]
        public string ITEM_B2CCODE { get; set; }

        public Nullable<short> ITEM_CARDTYPE { get; set; }

        /// <summary>
        /// The name here is ITEM_GRUPCODE, while VW_001_01_STLINE_DETAILS uses ITEM_GRPCODE, so
        /// code moving values between the two classes must use each name as written.
        /// </summary>
        [StringLength(25)]
        public string ITEM_GRUPCODE { get; set; }
    }

}
