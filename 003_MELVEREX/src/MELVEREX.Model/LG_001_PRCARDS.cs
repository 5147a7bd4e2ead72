/*
 * Holds one row of card data as plain auto-properties with no logic, so members can be set and
 * read in any order and nothing is computed. Besides its own header fields, it flattens fifteen
 * repeated groups, PROMLINES1 through PROMLINES15, into separate members, each group with the same
 * ten members. A block of creation and modification stamps follows the groups. Every member except
 * the key is nullable, so a new instance starts with LOGICALREF 0 and everything else null.
 * Integer members that name other rows carry no navigation properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LG_001_PRCARDS
    {
        /// <summary>
        /// The Key attribute marks this non-nullable integer as the identifier for tools that read
        /// DataAnnotations.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// String limits in this class run from 11 to 81 characters and apply only when the object
        /// is validated; there a null string passes and a string one character over its limit
        /// fails.
        /// </summary>
        [StringLength(17)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string DEFINITION_ { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        [StringLength(11)]
        public string CYPHCODE { get; set; }

        public short? CARDTYPE { get; set; }

        public int? STOCKREF { get; set; }

        public short? MTRLTYPE { get; set; }

        /// <summary>
        /// BEGDATE and ENDDATE are independent nullable dates; no check here keeps BEGDATE before
        /// ENDDATE, and either may be null without the other.
        /// </summary>
        public DateTime? BEGDATE { get; set; }

        public DateTime? ENDDATE { get; set; }

        public int? COUNTER { get; set; }

        public double? PRICE { get; set; }

        /// <summary>
        /// PROMLINES1 starts the first of fifteen identically shaped groups: STOCKREF, FORMULA
        /// limited to 81 characters, PRICE, RNDVAL, UOMREF, SITEID, RECSTATUS, ORGLOGICREF,
        /// WFSTATUS and VARIANTREF. There is no array or indexer, so reaching group n generically
        /// means building the property name from the number, for example PROMLINES3_PRICE for n =
        /// 3.
        /// </summary>
        public int? PROMLINES1_STOCKREF { get; set; }

        /// <summary>
        /// The 81-character limit applies to every group's FORMULA in the same way; a 90-character
        /// formula in any group is accepted on assignment and rejected only by validation.
        /// </summary>
        [StringLength(81)]
        public string PROMLINES1_FORMULA { get; set; }

        /// <summary>
        /// PRICE and RNDVAL are kept side by side as raw doubles; nothing here applies one to the
        /// other, so any rounding is up to the code that reads them.
        /// </summary>
        public double? PROMLINES1_PRICE { get; set; }

        public double? PROMLINES1_RNDVAL { get; set; }

        public int? PROMLINES1_UOMREF { get; set; }

        /// <summary>
        /// Each group carries its own SITEID, RECSTATUS, ORGLOGICREF and WFSTATUS, separate from
        /// the card-level members of the same names near the end; setting one leaves the other
        /// unchanged.
        /// </summary>
        public short? PROMLINES1_SITEID { get; set; }

        public short? PROMLINES1_RECSTATUS { get; set; }

        public int? PROMLINES1_ORGLOGICREF { get; set; }

        public int? PROMLINES1_WFSTATUS { get; set; }

        public int? PROMLINES1_VARIANTREF { get; set; }

        /// <summary>
        /// The second group repeats the first field for field; a change to the shape of one group,
        /// such as a new member, has to be made in all fifteen to keep them aligned.
        /// </summary>
        public int? PROMLINES2_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES2_FORMULA { get; set; }

        public double? PROMLINES2_PRICE { get; set; }

        public double? PROMLINES2_RNDVAL { get; set; }

        public int? PROMLINES2_UOMREF { get; set; }

        public short? PROMLINES2_SITEID { get; set; }

        public short? PROMLINES2_RECSTATUS { get; set; }

        public int? PROMLINES2_ORGLOGICREF { get; set; }

        public int? PROMLINES2_WFSTATUS { get; set; }

        public int? PROMLINES2_VARIANTREF { get; set; }

        public int? PROMLINES3_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES3_FORMULA { get; set; }

        public double? PROMLINES3_PRICE { get; set; }

        public double? PROMLINES3_RNDVAL { get; set; }

        public int? PROMLINES3_UOMREF { get; set; }

        public short? PROMLINES3_SITEID { get; set; }

        public short? PROMLINES3_RECSTATUS { get; set; }

        public int? PROMLINES3_ORGLOGICREF { get; set; }

        public int? PROMLINES3_WFSTATUS { get; set; }

        public int? PROMLINES3_VARIANTREF { get; set; }

        public int? PROMLINES4_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES4_FORMULA { get; set; }

        public double? PROMLINES4_PRICE { get; set; }

        public double? PROMLINES4_RNDVAL { get; set; }

        public int? PROMLINES4_UOMREF { get; set; }

        public short? PROMLINES4_SITEID { get; set; }

        public short? PROMLINES4_RECSTATUS { get; set; }

        public int? PROMLINES4_ORGLOGICREF { get; set; }

        public int? PROMLINES4_WFSTATUS { get; set; }

        public int? PROMLINES4_VARIANTREF { get; set; }

        public int? PROMLINES5_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES5_FORMULA { get; set; }

        public double? PROMLINES5_PRICE { get; set; }

        public double? PROMLINES5_RNDVAL { get; set; }

        public int? PROMLINES5_UOMREF { get; set; }

        public short? PROMLINES5_SITEID { get; set; }

        public short? PROMLINES5_RECSTATUS { get; set; }

        public int? PROMLINES5_ORGLOGICREF { get; set; }

        public int? PROMLINES5_WFSTATUS { get; set; }

        public int? PROMLINES5_VARIANTREF { get; set; }

        public int? PROMLINES6_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES6_FORMULA { get; set; }

        public double? PROMLINES6_PRICE { get; set; }

        public double? PROMLINES6_RNDVAL { get; set; }

        public int? PROMLINES6_UOMREF { get; set; }

        public short? PROMLINES6_SITEID { get; set; }

        public short? PROMLINES6_RECSTATUS { get; set; }

        public int? PROMLINES6_ORGLOGICREF { get; set; }

        public int? PROMLINES6_WFSTATUS { get; set; }

        public int? PROMLINES6_VARIANTREF { get; set; }

        public int? PROMLINES7_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES7_FORMULA { get; set; }

        public double? PROMLINES7_PRICE { get; set; }

        public double? PROMLINES7_RNDVAL { get; set; }

        public int? PROMLINES7_UOMREF { get; set; }

        public short? PROMLINES7_SITEID { get; set; }

        public short? PROMLINES7_RECSTATUS { get; set; }

        public int? PROMLINES7_ORGLOGICREF { get; set; }

        public int? PROMLINES7_WFSTATUS { get; set; }

        public int? PROMLINES7_VARIANTREF { get; set; }

        public int? PROMLINES8_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES8_FORMULA { get; set; }

        public double? PROMLINES8_PRICE { get; set; }

        public double? PROMLINES8_RNDVAL { get; set; }

        public int? PROMLINES8_UOMREF { get; set; }

        public short? PROMLINES8_SITEID { get; set; }

        public short? PROMLINES8_RECSTATUS { get; set; }

        public int? PROMLINES8_ORGLOGICREF { get; set; }

        public int? PROMLINES8_WFSTATUS { get; set; }

        public int? PROMLINES8_VARIANTREF { get; set; }

        public int? PROMLINES9_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES9_FORMULA { get; set; }

        public double? PROMLINES9_PRICE { get; set; }

        public double? PROMLINES9_RNDVAL { get; set; }

        public int? PROMLINES9_UOMREF { get; set; }

        public short? PROMLINES9_SITEID { get; set; }

        public short? PROMLINES9_RECSTATUS { get; set; }

        public int? PROMLINES9_ORGLOGICREF { get; set; }

        public int? PROMLINES9_WFSTATUS { get; set; }

        public int? PROMLINES9_VARIANTREF { get; set; }

        /// <summary>
        /// From here the group numbers have two digits, so in plain ordinal string order
        /// PROMLINES10_STOCKREF sorts before PROMLINES2_STOCKREF; code that orders properties by
        /// name has to parse the number.
        /// </summary>
        public int? PROMLINES10_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES10_FORMULA { get; set; }

        public double? PROMLINES10_PRICE { get; set; }

        public double? PROMLINES10_RNDVAL { get; set; }

        public int? PROMLINES10_UOMREF { get; set; }

        public short? PROMLINES10_SITEID { get; set; }

        public short? PROMLINES10_RECSTATUS { get; set; }

        public int? PROMLINES10_ORGLOGICREF { get; set; }

        public int? PROMLINES10_WFSTATUS { get; set; }

        public int? PROMLINES10_VARIANTREF { get; set; }

        public int? PROMLINES11_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES11_FORMULA { get; set; }

        public double? PROMLINES11_PRICE { get; set; }

        public double? PROMLINES11_RNDVAL { get; set; }

        public int? PROMLINES11_UOMREF { get; set; }

        public short? PROMLINES11_SITEID { get; set; }

        public short? PROMLINES11_RECSTATUS { get; set; }

        public int? PROMLINES11_ORGLOGICREF { get; set; }

        public int? PROMLINES11_WFSTATUS { get; set; }

        public int? PROMLINES11_VARIANTREF { get; set; }

        public int? PROMLINES12_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES12_FORMULA { get; set; }

        public double? PROMLINES12_PRICE { get; set; }

        public double? PROMLINES12_RNDVAL { get; set; }

        public int? PROMLINES12_UOMREF { get; set; }

        public short? PROMLINES12_SITEID { get; set; }

        public short? PROMLINES12_RECSTATUS { get; set; }

        public int? PROMLINES12_ORGLOGICREF { get; set; }

        public int? PROMLINES12_WFSTATUS { get; set; }

        public int? PROMLINES12_VARIANTREF { get; set; }

        public int? PROMLINES13_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES13_FORMULA { get; set; }

        public double? PROMLINES13_PRICE { get; set; }

        public double? PROMLINES13_RNDVAL { get; set; }

        public int? PROMLINES13_UOMREF { get; set; }

        public short? PROMLINES13_SITEID { get; set; }

        public short? PROMLINES13_RECSTATUS { get; set; }

        public int? PROMLINES13_ORGLOGICREF { get; set; }

        public int? PROMLINES13_WFSTATUS { get; set; }

        public int? PROMLINES13_VARIANTREF { get; set; }

        public int? PROMLINES14_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES14_FORMULA { get; set; }

        public double? PROMLINES14_PRICE { get; set; }

        public double? PROMLINES14_RNDVAL { get; set; }

        public int? PROMLINES14_UOMREF { get; set; }

        public short? PROMLINES14_SITEID { get; set; }

        public short? PROMLINES14_RECSTATUS { get; set; }

        public int? PROMLINES14_ORGLOGICREF { get; set; }

        public int? PROMLINES14_WFSTATUS { get; set; }

        public int? PROMLINES14_VARIANTREF { get; set; }

        /// <summary>
        /// PROMLINES15 is the last group, so a card holds at most fifteen such lines in this shape.
        /// </summary>
        public int? PROMLINES15_STOCKREF { get; set; }

        [StringLength(81)]
        public string PROMLINES15_FORMULA { get; set; }

        public double? PROMLINES15_PRICE { get; set; }

        public double? PROMLINES15_RNDVAL { get; set; }

        public int? PROMLINES15_UOMREF { get; set; }

        public short? PROMLINES15_SITEID { get; set; }

        public short? PROMLINES15_RECSTATUS { get; set; }

        public int? PROMLINES15_ORGLOGICREF { get; set; }

        public int? PROMLINES15_WFSTATUS { get; set; }

        public int? PROMLINES15_VARIANTREF { get; set; }

        /// <summary>
        /// The creation stamp is split into a nullable date plus separate hour, minute and second
        /// shorts. Going by the member names, a caller rebuilds the full moment by combining them:
        /// a date D with hour 14, minute 5 and second 9 gives D at 14:05:09. No range is enforced
        /// here, so any short value is accepted.
        /// </summary>
        public short? CAPIBLOCK_CREATEDBY { get; set; }

        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }

        public short? CAPIBLOCK_CREATEDHOUR { get; set; }

        public short? CAPIBLOCK_CREATEDMIN { get; set; }

        public short? CAPIBLOCK_CREATEDSEC { get; set; }

        /// <summary>
        /// The modification stamp uses the same split layout as the creation stamp; nothing here
        /// updates it automatically when other members change.
        /// </summary>
        public short? CAPIBLOCK_MODIFIEDBY { get; set; }

        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }

        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }

        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }

        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }

        public short? FICHEMODUL { get; set; }

        /// <summary>
        /// FICHETYPES1 to FICHETYPES3 are three independent nullable shorts with no ordering or
        /// uniqueness rule between them, so duplicates are accepted.
        /// </summary>
        public short? FICHETYPES1 { get; set; }

        public short? FICHETYPES2 { get; set; }

        public short? FICHETYPES3 { get; set; }

        /// <summary>
        /// ACTIVE is a short rather than a bool, so null or any value from -32768 to 32767 can be
        /// stored; the class does not narrow it.
        /// </summary>
        public short? ACTIVE { get; set; }

        public short? SITEID { get; set; }

        public short? RECSTATUS { get; set; }

        public int? ORGLOGICREF { get; set; }

        public int? WFSTATUS { get; set; }

        public short? ORDFCMODUL { get; set; }
    }
}
