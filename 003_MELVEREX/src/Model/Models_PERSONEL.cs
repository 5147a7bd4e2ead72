/*
 * Declares plain entity classes, one per table, whose public properties hold column values; there
 * are no methods, so all behavior comes from whatever maps these types. [Key] picks each primary
 * key, [StringLength] caps text lengths for validation and column sizing, and [Column] fixes the
 * store type of one binary column. Value-type columns are Nullable, so a database null reads back
 * as null rather than zero. Many classes repeat one group of fields (a created and a modified
 * stamp, SITEID, RECSTATUS, ORGLOGICREF), so a change to that group has to be repeated in each
 * class that carries it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_ACTPEPL
    {
        /// <summary>
        /// [Key] is needed because no property is named Id or LG_ACTPEPLId, so Entity Framework
        /// conventions would find no primary key and building the model would fail. An int key
        /// marked this way is treated by default as store-generated, so a new entity keeps 0 until
        /// it is saved.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// StringLength(21) rejects values longer than 21 characters during validation, and Entity
        /// Framework uses the same number as the column's maximum length, so editing it changes the
        /// mapped column size. A null value passes the check.
        /// </summary>
        [StringLength(21)]
        public string NAME { get; set; }
        [StringLength(11)]
        public string MIDINIT { get; set; }
        [StringLength(21)]
        public string FAMNAME { get; set; }
        /// <summary>
        /// ACTREF holds only a key value; there is no navigation property or foreign-key attribute,
        /// so nothing here loads the related row or checks that it exists.
        /// </summary>
        public Nullable<int> ACTREF { get; set; }
        [StringLength(51)]
        public string EMAILADDR { get; set; }
        public Nullable<int> SITEID { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        /// <summary>
        /// Each stamp is split into a short user field, a nullable DateTime and separate short
        /// hour, minute and second fields. Reading one full moment means combining all of them, and
        /// each part can be null on its own.
        /// </summary>
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
    }

    public class LG_CATEGLISTS
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> CATEGID { get; set; }
        /// <summary>
        /// The trailing underscore is part of the property name, which becomes the column name by
        /// convention, so renaming the property also renames the mapped column unless a [Column]
        /// attribute is added.
        /// </summary>
        public Nullable<short> LINENO_ { get; set; }
        public Nullable<int> TAG { get; set; }
        [StringLength(51)]
        public string CATDESC { get; set; }
        public Nullable<short> CUSTOM { get; set; }
        public Nullable<int> RECORDID { get; set; }
    }

    public class LG_CNTSLSMASG
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// SLSMREF and CONTREF are bare int keys with no declared relationship, so a row can exist
        /// with either one null or pointing nowhere.
        /// </summary>
        public Nullable<int> SLSMREF { get; set; }
        public Nullable<int> CONTREF { get; set; }
        [StringLength(51)]
        public string ENTRYID { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    }

    public class LG_CONTACTS
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(21)]
        public string NAME { get; set; }
        [StringLength(11)]
        public string MIDINIT { get; set; }
        [StringLength(21)]
        public string FAMNAME { get; set; }
        [StringLength(21)]
        public string TITLE { get; set; }
        /// <summary>
        /// CSTVNDREF shares its name stem with LG_CSTVND, but no relationship is declared; joins on
        /// it must be written by the caller.
        /// </summary>
        public Nullable<int> CSTVNDREF { get; set; }
        [StringLength(51)]
        public string JOBTITLE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(16)]
        public string WORKPHONE { get; set; }
        [StringLength(16)]
        public string HOMEPHONE { get; set; }
        [StringLength(16)]
        public string MOBPHONE { get; set; }
        [StringLength(16)]
        public string ASSTPHONE { get; set; }
        [StringLength(16)]
        public string OFFICEFAX { get; set; }
        [StringLength(51)]
        public string EMAILADDR { get; set; }
        [StringLength(51)]
        public string ADDR1 { get; set; }
        [StringLength(51)]
        public string ADDR2 { get; set; }
        [StringLength(21)]
        public string CITY { get; set; }
        [StringLength(21)]
        public string COUNTRY { get; set; }
        [StringLength(11)]
        public string POSTCODE { get; set; }
        public Nullable<int> CONTCAT { get; set; }
        public Nullable<int> SITEID { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        /// <summary>
        /// The code fields (length 13) sit beside the free-text COUNTRY, CITY, TOWN and DISTRICT
        /// fields, and nothing here keeps a code and its text in step.
        /// </summary>
        [StringLength(13)]
        public string COUNTRYCODE { get; set; }
        [StringLength(13)]
        public string CITYCODE { get; set; }
        [StringLength(13)]
        public string TOWNCODE { get; set; }
        [StringLength(51)]
        public string TOWN { get; set; }
        [StringLength(13)]
        public string DISTRICTCODE { get; set; }
        [StringLength(51)]
        public string DISTRICT { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        /// <summary>
        /// The 9-character code fields run parallel to the 16-character phone and fax fields above;
        /// each pair is stored and validated separately, so one can be set while the other is null.
        /// </summary>
        [StringLength(9)]
        public string WORKPHCOD { get; set; }
        [StringLength(9)]
        public string HOMEPHCOD { get; set; }
        [StringLength(9)]
        public string MOBPHCOD { get; set; }
        [StringLength(9)]
        public string ASSTPHCOD { get; set; }
        [StringLength(9)]
        public string OFFFAXCOD { get; set; }
        /// <summary>
        /// GUID is a string of at most 37 characters, not System.Guid, so no format check happens;
        /// any text within that length is accepted.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
    }

    public class LG_CONTSPECDAYS
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> CONTREF { get; set; }
        public Nullable<System.DateTime> SPECDATE { get; set; }
        public Nullable<int> SPEDAYCAT { get; set; }
        /// <summary>
        /// PERSNOTE allows up to 201 characters, the longest text field in this class.
        /// </summary>
        [StringLength(201)]
        public string PERSNOTE { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    }

    public class LG_CSTVND
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// ACTIVE and CARDTYPE are nullable shorts, not booleans or enums, so any short value or
        /// null is accepted and its meaning is up to the reading code.
        /// </summary>
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> CARDTYPE { get; set; }
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string TITLE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(51)]
        public string ADDR1 { get; set; }
        [StringLength(51)]
        public string ADDR2 { get; set; }
        [StringLength(21)]
        public string CITY { get; set; }
        [StringLength(21)]
        public string COUNTRY { get; set; }
        [StringLength(21)]
        public string ORIGIN { get; set; }
        [StringLength(11)]
        public string POSTCODE { get; set; }
        [StringLength(16)]
        public string TELNR1 { get; set; }
        [StringLength(16)]
        public string TELNR2 { get; set; }
        [StringLength(16)]
        public string FAXNR { get; set; }
        public Nullable<short> CLANGUAGE { get; set; }
        public Nullable<short> CCURRENCY { get; set; }
        [StringLength(41)]
        public string WEBURL { get; set; }
        public Nullable<int> CUSTCAT { get; set; }
        public Nullable<short> GROUPORG { get; set; }
        /// <summary>
        /// PARENTORG is an int key with no navigation property, so walking a parent chain needs one
        /// query per level in the calling code.
        /// </summary>
        public Nullable<int> PARENTORG { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<int> SITEID { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<int> PRIMARYCONTREF { get; set; }
        [StringLength(13)]
        public string COUNTRYCODE { get; set; }
        [StringLength(13)]
        public string CITYCODE { get; set; }
        [StringLength(13)]
        public string TOWNCODE { get; set; }
        [StringLength(51)]
        public string TOWN { get; set; }
        [StringLength(13)]
        public string DISTRICTCODE { get; set; }
        [StringLength(51)]
        public string DISTRICT { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        [StringLength(25)]
        public string RIVALFIRM { get; set; }
        [StringLength(9)]
        public string TELCODES1 { get; set; }
        [StringLength(9)]
        public string TELCODES2 { get; set; }
        [StringLength(9)]
        public string FAXCODE { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
    }

    public class LG_CVARPASG
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> CSTVNDREF { get; set; }
        public Nullable<int> ARPREF { get; set; }
        /// <summary>
        /// FIRMNO is a short, while the other reference fields in this class are int.
        /// </summary>
        public Nullable<short> FIRMNO { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        /// <summary>
        /// DEFAULTFLG is a plain short; nothing here limits how many rows for the same CSTVNDREF
        /// carry it.
        /// </summary>
        public Nullable<short> DEFAULTFLG { get; set; }
    }

    public class LG_CVINDASG
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> CSTVNDREF { get; set; }
        public Nullable<int> INDREF { get; set; }
        public Nullable<short> PRIMARYFLG { get; set; }
        /// <summary>
        /// ANNVOLUME, ANNVOLUMERC and EMPLOYEECNT are doubles, so stored amounts are subject to
        /// binary floating-point rounding, and EMPLOYEECNT can hold fractional values.
        /// </summary>
        public Nullable<double> ANNVOLUME { get; set; }
        public Nullable<short> VOLCURR { get; set; }
        public Nullable<double> ANNVOLUMERC { get; set; }
        public Nullable<double> EMPLOYEECNT { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    }

    public class LG_EXCHANGE_001
    {
        /// <summary>
        /// This class keys on LREF rather than LOGICALREF, so code that looks rows up generically
        /// by LOGICALREF does not apply to it.
        /// </summary>
        [Key]
        public int LREF { get; set; }
        /// <summary>
        /// DATE_ is an int while EDATE is a DateTime. No conversion between them exists here, so
        /// any query that filters on DATE_ must build the int value itself.
        /// </summary>
        public Nullable<int> DATE_ { get; set; }
        public Nullable<short> CRTYPE { get; set; }
        /// <summary>
        /// The four rates are independent nullable doubles; a row may carry any subset of them.
        /// </summary>
        public Nullable<double> RATES1 { get; set; }
        public Nullable<double> RATES2 { get; set; }
        public Nullable<double> RATES3 { get; set; }
        public Nullable<double> RATES4 { get; set; }
        public Nullable<System.DateTime> EDATE { get; set; }
        [StringLength(51)]
        public string GLOBALID { get; set; }
        public Nullable<short> APPROVE { get; set; }
        public Nullable<int> APPROVEDATE { get; set; }
    }

    public class LG_FIRMDOC
    {
        [Key]
        public int LREF { get; set; }
        public Nullable<short> INFOTYP { get; set; }
        public Nullable<int> INFOREF { get; set; }
        public Nullable<int> DOCTYP { get; set; }
        public Nullable<int> DOCNR { get; set; }
        /// <summary>
        /// The [Column] attribute maps the byte array to the database type image instead of the
        /// default binary type. The whole value is loaded into memory with the entity, and null
        /// means no stored data.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] LDATA { get; set; }
    }

    public class LG_HISTORY
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// TABLEID and DATAREF together point at the changed row, but as plain ints with no
        /// relationship, so the caller must resolve which table TABLEID selects.
        /// </summary>
        public Nullable<int> TABLEID { get; set; }
        public Nullable<int> DATAREF { get; set; }
        public Nullable<short> MODIFIEDBY { get; set; }
        /// <summary>
        /// Unlike the other classes, this stamp has no CAPIBLOCK prefix, and it holds one
        /// modification only; each change is a separate row.
        /// </summary>
        public Nullable<System.DateTime> MODIFIEDDATE { get; set; }
        public Nullable<short> MODIFIEDHOUR { get; set; }
        public Nullable<short> MODIFIEDMIN { get; set; }
        public Nullable<short> MODIFIEDSEC { get; set; }
        [StringLength(21)]
        public string USERNAME { get; set; }
        [StringLength(201)]
        public string MODIFTXT { get; set; }
    }

    public class LG_INDUSTRY
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DESCRIPTION { get; set; }
        public Nullable<int> INDCAT { get; set; }
        public Nullable<int> SITEID { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
    }

    /// <summary>
    /// LG_NTLCK_000 and LG_NTLCK_001 declare identical properties and differ only in class name,
    /// which keeps them mapped as separate tables; a field change to one needs copying to the
    /// other.
    /// </summary>
    public class LG_NTLCK_000
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(41)]
        public string LOCKSTR { get; set; }
        /// <summary>
        /// COUNTER is a nullable int, so code that increments it has to handle null as well as a
        /// number.
        /// </summary>
        public Nullable<int> COUNTER { get; set; }
        [StringLength(25)]
        public string SESSIONCODE { get; set; }
        [StringLength(129)]
        public string PROGRAMNAME { get; set; }
    }

    public class LG_NTLCK_001
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(41)]
        public string LOCKSTR { get; set; }
        public Nullable<int> COUNTER { get; set; }
        [StringLength(25)]
        public string SESSIONCODE { get; set; }
        [StringLength(129)]
        public string PROGRAMNAME { get; set; }
    }
}
