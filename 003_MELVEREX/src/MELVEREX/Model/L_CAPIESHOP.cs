/*
 * Entity class for one wide row keyed by LOGICALREF. It holds contact and address strings, a
 * second person's contact details, numeric size figures and fifty numbered Int16 sector columns.
 * It is plain data: [Key] and [StringLength] give the key and the per-column length limits used by
 * DataAnnotations validation and Entity Framework mapping. All columns except the key accept null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIESHOP
    {
        /// <summary>
        /// [Key] marks LOGICALREF as the primary key, which Entity Framework would not infer from
        /// the name.
        /// </summary>
        [Key]
        public int LOGICALREF                           { get; set; }
        public Int16? NR                                { get; set; }
        [StringLength(61)]
        public string FRMNAME                           { get; set; }
        [StringLength(31)]
        public string ESHOPCODE                         { get; set; }
        /// <summary>
        /// USERNAME here allows 21 characters and PASSWORD 32. A 22-character user name therefore
        /// fails validation here, even though it fits the 31-character USERNAME columns of
        /// L_CAPIDMCONN and L_CAPIEXTINFO.
        /// </summary>
        [StringLength(21)]
        public string USERNAME                          { get; set; }
        [StringLength(32)]
        public string PASSWORD                          { get; set; }
        /// <summary>
        /// FOUNDDATE is a nullable Int16, not a DateTime as in L_CAPIDIV. It holds only whole
        /// numbers from -32768 to 32767, and this class performs no date conversion.
        /// </summary>
        public Int16? FOUNDDATE                         { get; set; }
        /// <summary>
        /// ADR1 and ADR2 allow 251 characters each, far more than the 21-character CITY and COUNTRY
        /// fields.
        /// </summary>
        [StringLength(251)]
        public string ADR1                              { get; set; }
        [StringLength(251)]
        public string ADR2                              { get; set; }
        [StringLength(11)]
        public string ZIPCODE                           { get; set; }
        [StringLength(21)]
        public string CITY                              { get; set; }
        [StringLength(21)]
        public string COUNTRY                           { get; set; }
        [StringLength(5)]
        public string COUNTRYCODE                       { get; set; }
        [StringLength(16)]
        public string PHONE                             { get; set; }
        [StringLength(16)]
        public string FAX                               { get; set; }
        [StringLength(41)]
        public string WEBADR                            { get; set; }
        /// <summary>
        /// EMAILADR and AUTHEMAIL are capped at 31 characters. [StringLength] checks only length,
        /// not address format.
        /// </summary>
        [StringLength(31)]
        public string EMAILADR                          { get; set; }
        [StringLength(51)]
        public string AUTHNAME                          { get; set; }
        [StringLength(51)]
        public string AUTHSNAME                         { get; set; }
        /// <summary>
        /// PHONE, FAX, AUTHPHONE and AUTHMPHONE allow 16 characters each.
        /// </summary>
        [StringLength(16)]
        public string AUTHPHONE                         { get; set; }
        [StringLength(16)]
        public string AUTHMPHONE                        { get; set; }
        [StringLength(51)]
        public string MISSION                           { get; set; }
        [StringLength(31)]
        public string AUTHEMAIL                         { get; set; }
        /// <summary>
        /// MARK and MEXPMARK allow 101 characters each. A null value passes validation, since
        /// [StringLength] does not require a value.
        /// </summary>
        [StringLength(101)]
        public string MARK                              { get; set; }
        /// <summary>
        /// WORKERCNT is an integer, while CAPACITY and EXPTOT are nullable Double. Those two hold
        /// fractional values with binary floating-point rounding: 0.1 + 0.2 is stored as
        /// 0.30000000000000004.
        /// </summary>
        public Int32? WORKERCNT                         { get; set; }
        public Double? CAPACITY                         { get; set; }
        public Double? EXPTOT                           { get; set; }
        [StringLength(101)]
        public string MEXPMARK                          { get; set; }
        [StringLength(51)]
        public string QUALITYDOC                        { get; set; }
        /// <summary>
        /// SENDSAMPLE and SENDCOLLECT are nullable Int16 values, not bool, so stored values are not
        /// limited to two states.
        /// </summary>
        public Int16? SENDSAMPLE                        { get; set; }
        public Int16? SENDCOLLECT                       { get; set; }
        /// <summary>
        /// SECTORS1 to SECTORS50 are fifty separate nullable Int16 columns rather than a
        /// collection. Code that scans them must name each property or use reflection, and adding a
        /// sector means adding both a property and a column.
        /// </summary>
        public Int16? SECTORS1                          { get; set; }
        public Int16? SECTORS2                          { get; set; }
        public Int16? SECTORS3                          { get; set; }
        public Int16? SECTORS4                          { get; set; }
        public Int16? SECTORS5                          { get; set; }
        public Int16? SECTORS6                          { get; set; }
        public Int16? SECTORS7                          { get; set; }
        public Int16? SECTORS8                          { get; set; }
        public Int16? SECTORS9                          { get; set; }
        public Int16? SECTORS10                         { get; set; }
        public Int16? SECTORS11                         { get; set; }
        public Int16? SECTORS12                         { get; set; }
        public Int16? SECTORS13                         { get; set; }
        public Int16? SECTORS14                         { get; set; }
        public Int16? SECTORS15                         { get; set; }
        public Int16? SECTORS16                         { get; set; }
        public Int16? SECTORS17                         { get; set; }
        public Int16? SECTORS18                         { get; set; }
        public Int16? SECTORS19                         { get; set; }
        public Int16? SECTORS20                         { get; set; }
        public Int16? SECTORS21                         { get; set; }
        public Int16? SECTORS22                         { get; set; }
        public Int16? SECTORS23                         { get; set; }
        public Int16? SECTORS24                         { get; set; }
        public Int16? SECTORS25                         { get; set; }
        public Int16? SECTORS26                         { get; set; }
        public Int16? SECTORS27                         { get; set; }
        public Int16? SECTORS28                         { get; set; }
        public Int16? SECTORS29                         { get; set; }
        public Int16? SECTORS30                         { get; set; }
        public Int16? SECTORS31                         { get; set; }
        public Int16? SECTORS32                         { get; set; }
        public Int16? SECTORS33                         { get; set; }
        public Int16? SECTORS34                         { get; set; }
        public Int16? SECTORS35                         { get; set; }
        public Int16? SECTORS36                         { get; set; }
        public Int16? SECTORS37                         { get; set; }
        public Int16? SECTORS38                         { get; set; }
        public Int16? SECTORS39                         { get; set; }
        public Int16? SECTORS40                         { get; set; }
        public Int16? SECTORS41                         { get; set; }
        public Int16? SECTORS42                         { get; set; }
        public Int16? SECTORS43                         { get; set; }
        public Int16? SECTORS44                         { get; set; }
        public Int16? SECTORS45                         { get; set; }
        public Int16? SECTORS46                         { get; set; }
        public Int16? SECTORS47                         { get; set; }
        public Int16? SECTORS48                         { get; set; }
        public Int16? SECTORS49                         { get; set; }
        public Int16? SECTORS50                         { get; set; }
        /// <summary>
        /// TEXTINCTR and TEXTINCENG follow the sector columns as two more nullable Int16 values.
        /// </summary>
        public Int16? TEXTINCTR                         { get; set; }
        public Int16? TEXTINCENG                        { get; set; }
    }
}
