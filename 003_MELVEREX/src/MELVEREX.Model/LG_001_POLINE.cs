/*
 * Holds one row of line data as plain auto-properties with no logic, so values are only stored and
 * read back, in any order. Every member except the integer key is nullable, so a missing value
 * comes through as null rather than zero. A new instance has LOGICALREF 0 and all other members
 * null. Links to other rows are plain integers with no navigation properties, so any lookup across
 * them is left to the caller.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LG_001_POLINE
    {
        /// <summary>
        /// The Key attribute marks this non-nullable integer as the identifier for tools that read
        /// DataAnnotations, and it is the one member here that cannot be null.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }

        public int? PRODORDREF { get; set; }

        public int? DISPLINEREF { get; set; }

        public int? BOMMASTERREF { get; set; }

        public int? BOMREVREF { get; set; }

        public short? LINETYPE { get; set; }

        public short? LINECLSTYPE { get; set; }

        public short? LINENO_ { get; set; }

        public int? OUTITEMREF { get; set; }

        public int? ITEMREF { get; set; }

        public int? UOMREF { get; set; }

        public int? USREF { get; set; }

        /// <summary>
        /// UINFO1 through UINFO8 are eight nullable doubles of the same shape; the class ties no
        /// rule between them, so each may be null or set on its own.
        /// </summary>
        public double? UINFO1 { get; set; }

        public double? UINFO2 { get; set; }

        public double? UINFO3 { get; set; }

        public double? UINFO4 { get; set; }

        public double? UINFO5 { get; set; }

        public double? UINFO6 { get; set; }

        public double? UINFO7 { get; set; }

        public double? UINFO8 { get; set; }

        public double? AMOUNT { get; set; }

        /// <summary>
        /// StringLength acts only when the object is validated, for example by
        /// Validator.TryValidateObject with all properties checked: 251 characters pass, 252 fail
        /// and null passes, while assigning a longer string directly does not throw.
        /// </summary>
        [StringLength(251)]
        public string FORMULA { get; set; }

        public int? FORMULAITEMREF { get; set; }

        public double? SCRAPFACT { get; set; }

        public short? SCRAPCALC { get; set; }

        public short? SCALABLE { get; set; }

        public short? ALTITEMUSE { get; set; }

        public short? TEMPINUSE { get; set; }

        public int? NEXTLEVBOMREF { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        [StringLength(51)]
        public string LINEEXP { get; set; }

        public short? INVENNO { get; set; }

        public short? ENGINEERING { get; set; }

        public short? PRODUCTION { get; set; }

        public short? COST { get; set; }

        public double? COSTRATE { get; set; }

        public short? SITEID { get; set; }

        public short? RECSTATUS { get; set; }

        public int? ORGLOGICREF { get; set; }

        public int? WFSTATUS { get; set; }

        public int? ROUTLINEREF { get; set; }

        public int? OPERATIONREF { get; set; }

        public short? DETLINE { get; set; }

        public int? PREVLINEREF { get; set; }

        public short? EFFECTOPTIME { get; set; }

        public int? NEXTLEVREVREF { get; set; }

        public int? PARENTID { get; set; }

        public int? CURRENTID { get; set; }

        public double? GROSSUINFO1 { get; set; }

        public double? GROSSUINFO2 { get; set; }

        public short? USESTDCOST { get; set; }

        public int? PROJECTREF { get; set; }

        public int? VARIANTREF { get; set; }

        /// <summary>
        /// FORMULAVRNTREFS1 through FORMULAVRNTREFS10 are ten numbered nullable integer slots;
        /// nothing here requires them to be filled in order, so a null slot does not mark the end
        /// of the used ones.
        /// </summary>
        public int? FORMULAVRNTREFS1 { get; set; }

        public int? FORMULAVRNTREFS2 { get; set; }

        public int? FORMULAVRNTREFS3 { get; set; }

        public int? FORMULAVRNTREFS4 { get; set; }

        public int? FORMULAVRNTREFS5 { get; set; }

        public int? FORMULAVRNTREFS6 { get; set; }

        public int? FORMULAVRNTREFS7 { get; set; }

        public int? FORMULAVRNTREFS8 { get; set; }

        public int? FORMULAVRNTREFS9 { get; set; }

        public int? FORMULAVRNTREFS10 { get; set; }

        public short? MEETTYPE { get; set; }

        public short? INVUSEPARAM { get; set; }

        public short? FACTORYNR { get; set; }
    }
}
