using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    /// <summary>
    /// Engineering changes list
    /// </summary>
	public class LG_001_ENGCLINE
	{


		/// <summary>
		/// LOGICALREF is the only key and is a plain int. By EF convention such a key is
		/// store-generated, so new records are added with it left at 0 and the value is filled in
		/// on save.
		/// </summary>
		[Key]
        public int LOGICALREF { get; set; } //I
		/// <summary>
		/// StringLength sets the maximum length EF records for the column and checks during
		/// data-annotation validation. It does not shorten longer text, so callers must trim values
		/// themselves before saving.
		/// </summary>
		[StringLength(17)]
        public string FICHENO { get; set; } //S
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? DATE_ { get; set; } //D
		[StringLength(11)]
        public string SPECODE { get; set; } //S
		[StringLength(11)]
        public string CYPHCODE { get; set; } //S
		/// <summary>
		/// Every column except LOGICALREF is nullable. A row read back can have any of these fields
		/// null, so each use needs its own default.
		/// </summary>
		public short? APPSTATUS { get; set; } //T
		[StringLength(51)]
        public string REASON { get; set; } //S
		public int? BOMMASTERREF { get; set; } //I
		public int? OLDREVREF { get; set; } //I
		public int? NEWREVREF { get; set; } //I
		public short? METHOD { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? DATEFROM { get; set; } //D
		[StringLength(101)]
        public string SERILOTFROM { get; set; } //S
		public int? BOMLINEREF { get; set; } //I
		public int? ITEMREF { get; set; } //I
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? VALIDDATE { get; set; } //D
		public short? VALIDSTATUS { get; set; } //T
		public short? APPROVED { get; set; } //T
		public short? ACTIVE { get; set; } //T
		/// <summary>
		/// No [Column] attribute is given, so each property name is taken as its column name.
		/// CAPIBLOCK_CREADEDDATE and the names ending in an underscore must keep their exact
		/// spelling, or they map to different columns.
		/// </summary>
		public short? CAPIBLOCK_CREATEDBY { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? CAPIBLOCK_CREADEDDATE { get; set; } //D
		/// <summary>
		/// The created and modified stamps are each split over a DateTime? and three separate
		/// short? columns. Any one of the four can be null while the others are set, so read them
		/// together and allow for gaps.
		/// </summary>
		public short? CAPIBLOCK_CREATEDHOUR { get; set; } //T
		public short? CAPIBLOCK_CREATEDMIN { get; set; } //T
		public short? CAPIBLOCK_CREATEDSEC { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDBY { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; } //D
		public short? CAPIBLOCK_MODIFIEDHOUR { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDMIN { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDSEC { get; set; } //T
		public short? SITEID { get; set; } //T
		public short? RECSTATUS { get; set; } //T
		public int? ORGLOGICREF { get; set; } //I
		/// <summary>
		/// GUID allows up to 37 characters. Guid.ToString() in its default hyphenated form gives 36
		/// characters, which fits. The braced and parenthesised forms give 38, which do not.
		/// </summary>
		[StringLength(37)]
        public string GUID { get; set; } //S

    }

    /// <summary>
    /// Exception calendar
    /// </summary>
	public class LG_001_EXCEPT
	{


		[Key]
        public int LOGICALREF { get; set; } //I
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? BEGDATE { get; set; } //D
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? ENDDATE { get; set; } //D
		/// <summary>
		/// BEGTIME and ENDTIME are plain int columns alongside the DateTime? BEGDATE and ENDDATE.
		/// Nothing in this class ties the pairs together or checks that the end comes after the
		/// beginning; the caller has to do that.
		/// </summary>
		public int? BEGTIME { get; set; } //I
		public int? ENDTIME { get; set; } //I
		public short? WORKINGDAY { get; set; } //T
		[StringLength(51)]
        public string LINEEXP { get; set; } //S
		public short? SOURCETYPE { get; set; } //T
		public int? SOURCEREF { get; set; } //I
		public short? LINENR { get; set; } //T
		/// <summary>
		/// SITEID is int? here but short? on every other class in this file. An unchecked cast of a
		/// value above 32767 into one of those wraps it: 40000 becomes 40000 - 65536 = -25536.
		/// </summary>
		public int? SITEID { get; set; } //I
		public int? ORGLOGICREF { get; set; } //I
		public short? CAPIBLOCK_CREATEDBY { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? CAPIBLOCK_CREADEDDATE { get; set; } //D
		public short? CAPIBLOCK_CREATEDHOUR { get; set; } //T
		public short? CAPIBLOCK_CREATEDMIN { get; set; } //T
		public short? CAPIBLOCK_CREATEDSEC { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDBY { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; } //D
		public short? CAPIBLOCK_MODIFIEDHOUR { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDMIN { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDSEC { get; set; } //T
		public double? COSTFACTOR { get; set; } //F
		public short? RECSTATUS { get; set; } //T

    }


    /// <summary>
    /// Export letter of guarantee types
    /// </summary>
	public class LG_001_EXIMBUSTYP
	{


		[Key]
        public int LOGICALREF { get; set; } //I
		[StringLength(25)]
        public string CODE { get; set; } //S
		[StringLength(51)]
        public string DEFINITION_ { get; set; } //S

    }

    /// <summary>
    /// Export credit cards
    /// </summary>
	public class LG_001_EXPCREDITCRD
	{


		[Key]
        public int LOGICALREF { get; set; } //I
		[StringLength(25)]
        public string CODE { get; set; } //S
		[StringLength(51)]
        public string NAME_ { get; set; } //S
		[StringLength(11)]
        public string SPECODE { get; set; } //S
		[StringLength(11)]
        public string CYPHCODE { get; set; } //S
		public short? CREDITTYPE { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? BEGDATE { get; set; } //D
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? ENDDATE { get; set; } //D
		public short? TRCURR { get; set; } //T
		public double? TRTOTAL { get; set; } //F
		public double? TRRATE { get; set; } //F
		public double? REPORTRATE { get; set; } //F
		public short? SITEID { get; set; } //T
		public short? RECSTATUS { get; set; } //T
		public int? ORGLOGICREF { get; set; } //I
		public short? CAPIBLOCK_CREATEDBY { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? CAPIBLOCK_CREADEDDATE { get; set; } //D
		public short? CAPIBLOCK_CREATEDHOUR { get; set; } //T
		public short? CAPIBLOCK_CREATEDMIN { get; set; } //T
		public short? CAPIBLOCK_CREATEDSEC { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDBY { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; } //D
		public short? CAPIBLOCK_MODIFIEDHOUR { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDMIN { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDSEC { get; set; } //T
		public short? STATUS { get; set; } //T
		public double? INTRATE { get; set; } //F
		public double? INTTOTAL { get; set; } //F
		public short? TEXTINC { get; set; } //T
		public int? BANKACCREF { get; set; } //I
		public int? BANKREF { get; set; } //I
		[StringLength(37)]
        public string GUID { get; set; } //S

    }

    /// <summary>
    /// Export credit types Details
    /// </summary>
	public class LG_001_EXPCREDITLN
	{


		[Key]
        public int LOGICALREF { get; set; } //I
		public int? EXCREDITREF { get; set; } //I
		[StringLength(25)]
        public string GTIPCODE { get; set; } //S
		public int? UNITSETREF { get; set; } //I
		public int? UOMREF { get; set; } //I
		public double? AMOUNT { get; set; } //F
		public short? TRCURR { get; set; } //T
		public double? TRTOTAL { get; set; } //F
		public double? TRRATE { get; set; } //F
		public double? REPORTRATE { get; set; } //F
		/// <summary>
		/// LINENO_ is a short?, so line numbers can go up to 32767 and a 32768th line cannot be
		/// stored. LINENR on LG_001_EXCEPT and LG_001_FATRANS has the same limit.
		/// </summary>
		public short? LINENO_ { get; set; } //T
		public short? SITEID { get; set; } //T
		public short? RECSTATUS { get; set; } //T
		public int? ORGLOGICREF { get; set; } //I

    }

    /// <summary>
    /// Fixed asset annual costs
    /// </summary>
	public class LG_001_FAANNCOST
	{


		[Key]
        public int LOGICALREF { get; set; } //I
		public int? FREGREF { get; set; } //I
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? DT { get; set; } //D
		public double? ANNVAL { get; set; } //F
		public double? ROFMVAL { get; set; } //F
		public short? TABLETY { get; set; } //T

    }

    /// <summary>
    /// Fixed asset applied operating expenses
    /// </summary>
	public class LG_001_FAEXPENSE
	{


		[Key]
        public int LOGICALREF { get; set; } //I
		public int? FAREGISTREF { get; set; } //I
		public int? FAEXPITEMREF { get; set; } //I
		public int? FAEXSTFCREF { get; set; } //I
		public int? FAEXSTLINEREF { get; set; } //I
		public short? FAEXPTYP { get; set; } //T
		public short? SITEID { get; set; } //T
		public short? RECSTATUS { get; set; } //T
		public int? ORGLOGICREF { get; set; } //I
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? FAEXPBINDDATE { get; set; } //D
		public int? FAEXPFAREGREF { get; set; } //I
		public short? DEVIR { get; set; } //T

    }


    /// <summary>
    /// Fixed asset production numbers
    /// </summary>
	public class LG_001_FAPRODNUMS
	{


		[Key]
        public int LOGICALREF { get; set; } //I
		public int? FAREGREF { get; set; } //I
		/// <summary>
		/// YEAR_ and MONTH_ are short? with no range attribute. This class accepts a month of 0 or
		/// 13 as readily as a valid one.
		/// </summary>
		public short? YEAR_ { get; set; } //T
		public short? MONTH_ { get; set; } //T
		public double? AMOUNT { get; set; } //F
		public short? SITEID { get; set; } //T
		public short? RECSTATUS { get; set; } //T
		public int? ORGLOGICREF { get; set; } //I

    }

    /// <summary>
    /// Fixed asset register cards
    /// </summary>
	public class LG_001_FAREGIST
	{


		[Key]
        public int LOGICALREF { get; set; } //I
		[StringLength(17)]
        public string REGCODE { get; set; } //S
		public short? BRANCH { get; set; } //T
		public short? DEPARTMENT { get; set; } //T
		public short? TRANSFER { get; set; } //T
		public int? CRDREF { get; set; } //I
		public int? FICHEREF { get; set; } //I
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? DATEIN { get; set; } //D
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? DATEOFDEPR { get; set; } //D
		public double? QUANTITY { get; set; } //F
		public double? TOTOUT { get; set; } //F
		public double? INVALUE { get; set; } //F
		public double? VATAMOUNT { get; set; } //F
		public short? VATDUR { get; set; } //T
		public double? DEPRRATE { get; set; } //F
		public short? DEPRDUR { get; set; } //T
		public short? DEPRTYPE { get; set; } //T
		public short? REVFLAG { get; set; } //T
		public short? REVDEPFLAG { get; set; } //T
		public short? PARTDEP { get; set; } //T
		public short? CANCELLED { get; set; } //T
		public double? REPORTRATE { get; set; } //F
		public double? INVALUEX { get; set; } //F
		public double? EXPTOTAL { get; set; } //F
		public double? ACCUMDEPR { get; set; } //F
		public double? ACCUMREVAL { get; set; } //F
		public double? EXPTOTALX { get; set; } //F
		public double? ACCUMDEPRX { get; set; } //F
		public double? ACCUMREVALX { get; set; } //F
		public short? DEPRTYPE2 { get; set; } //T
		public double? DEPRRATE2 { get; set; } //F
		public short? DEPRDUR2 { get; set; } //T
		public short? REVALFLAG2 { get; set; } //T
		public short? REVDEPRFLAG2 { get; set; } //T
		public double? BEGREVAL { get; set; } //F
		public double? BEGDEPR { get; set; } //F
		public double? BEGREVDEPR { get; set; } //F
		public double? BEGREVALX { get; set; } //F
		public double? BEGDEPRX { get; set; } //F
		public double? BEGREVDEPRX { get; set; } //F
		public double? OPVALS_BEGREVAL { get; set; } //F
		public double? OPVALS_BEGDEPR { get; set; } //F
		public double? OPVALS_BEGREVDEPR { get; set; } //F
		public double? OPVALSX_BEGREVAL { get; set; } //F
		public double? OPVALSX_BEGDEPR { get; set; } //F
		public double? OPVALSX_BEGREVDEPR { get; set; } //F
		/// <summary>
		/// DATEOFDEPR2 is an int, while DATEOFDEPR, DATEOFDEPR3 and DATEOFDEPR4 are DateTime?. A
		/// value cannot be copied or compared between these slots without a conversion.
		/// </summary>
		public int? DATEOFDEPR2 { get; set; } //I
		public short? PARTDEP2 { get; set; } //T
		public short? SITEID { get; set; } //T
		public short? RECSTATUS { get; set; } //T
		public int? ORGLOGICREF { get; set; } //I
		public short? DEPRTYPE3 { get; set; } //T
		public double? DEPRRATE3 { get; set; } //F
		public short? DEPRDUR3 { get; set; } //T
		public short? PARTDEP3 { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? DATEOFDEPR3 { get; set; } //D
		public double? OPVALSINF_BEGREVAL { get; set; } //F
		public double? OPVALSINF_BEGDEPR { get; set; } //F
		public double? OPVALSINF_BEGREVDEPR { get; set; } //F
		public double? OPVALSINFX_BEGREVAL { get; set; } //F
		public double? OPVALSINFX_BEGDEPR { get; set; } //F
		public double? OPVALSINFX_BEGREVDEPR { get; set; } //F
		public double? DIFFPRICE { get; set; } //F
		public double? DIFFREPPRICE { get; set; } //F
		public double? INFIDX { get; set; } //F
		public short? INVDISCINCL { get; set; } //T
		public double? INVDISCRATE { get; set; } //F
		public short? ANNUALDISTVAL { get; set; } //T
		public double? INFLBASEDVALUE { get; set; } //F
		/// <summary>
		/// REGDEFINITION and the other 51-character texts on this class hold 50 characters plus one
		/// at most under the attribute. REGTYPCOD and REGEXPENSCOD are limited to 25, so a
		/// definition cannot be stored in a code field.
		/// </summary>
		[StringLength(51)]
        public string REGDEFINITION { get; set; } //S
		public short? DEPRTYPE4 { get; set; } //T
		public double? DEPRRATE4 { get; set; } //F
		public short? DEPRDUR4 { get; set; } //T
		public short? PARTDEP4 { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? DATEOFDEPR4 { get; set; } //D
		public double? OPVALSINF2_BEGREVAL { get; set; } //F
		public double? OPVALSINF2_BEGDEPR { get; set; } //F
		public double? OPVALSINF2_BEGREVDEPR { get; set; } //F
		public double? OPVALSINFX2_BEGREVAL { get; set; } //F
		public double? OPVALSINFX2_BEGDEPR { get; set; } //F
		public double? OPVALSINFX2_BEGREVDEPR { get; set; } //F
		public double? INFIDX2 { get; set; } //F
		public short? ANNUALDISTVAL2 { get; set; } //T
		public double? INFLBASEDVALUE2 { get; set; } //F
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? DATEACTIVE { get; set; } //D
		public double? TAXEXPRATE2 { get; set; } //F
		public short? TAXACCFLAG { get; set; } //T
		public int? ACCFICHEREF { get; set; } //I
		[StringLength(25)]
        public string REGTYPCOD { get; set; } //S
		[StringLength(51)]
        public string REGTYPDEF { get; set; } //S
		[StringLength(25)]
        public string REGEXPENSCOD { get; set; } //S
		[StringLength(51)]
        public string REGEXPENSDEF { get; set; } //S
		public short? DEPRSTPREASN { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? DEPRSTPDATE { get; set; } //D
		public double? PRODCAPACITY { get; set; } //F
		[StringLength(51)]
        public string CAPACITYUNIT { get; set; } //S
		public short? TAXEXPTYP2 { get; set; } //T
		public short? CURRTYPE { get; set; } //T
		[StringLength(11)]
        public string CYPHCODE { get; set; } //S
		public short? APPROVE { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? APPROVEDATE { get; set; } //D
		/// <summary>
		/// Like DATEOFDEPR2, this is an int and not a DateTime?. Code that walks the numbered
		/// depreciation slots (2 to 5) must handle both types.
		/// </summary>
		public int? DATEOFDEPR5 { get; set; } //I
		public double? DEPRRATE5 { get; set; } //F
		public short? DEPRDUR5 { get; set; } //T
		public short? DEPRTYPE5 { get; set; } //T
		public short? REVALFLAG5 { get; set; } //T
		public short? REVDEPRFLAG5 { get; set; } //T
		public short? PARTDEP5 { get; set; } //T
		public double? OPVALSINF3_BEGREVAL { get; set; } //F
		public double? OPVALSINF3_BEGDEPR { get; set; } //F
		public double? OPVALSINF3_BEGREVDEPR { get; set; } //F
		public double? OPVALSINFX3_BEGREVAL { get; set; } //F
		public double? OPVALSINFX3_BEGDEPR { get; set; } //F
		public double? OPVALSINFX3_BEGREVDEPR { get; set; } //F
		public short? DEPRDURTYPE2 { get; set; } //T
		public short? CAPIBLOCK_CREATEDBY { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? CAPIBLOCK_CREADEDDATE { get; set; } //D
		public short? CAPIBLOCK_CREATEDHOUR { get; set; } //T
		public short? CAPIBLOCK_CREATEDMIN { get; set; } //T
		public short? CAPIBLOCK_CREATEDSEC { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDBY { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; } //D
		public short? CAPIBLOCK_MODIFIEDHOUR { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDMIN { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDSEC { get; set; } //T
		public int? PROJECTREF { get; set; } //I
		public short? DEPRDURTYPE5 { get; set; } //T
		public double? TFRSVALUE { get; set; } //F

    }

    /// <summary>
    /// Fixed asset value change detail lines
    /// </summary>
	public class LG_001_FAREGNEWVALUE
	{


		[Key]
        public int LOGICALREF { get; set; } //I
		public int? FAREGREF { get; set; } //I
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? DATE_ { get; set; } //D
		public double? NEWVALUE { get; set; } //F
		public short? LINENO_ { get; set; } //T
		public short? ACCFLG { get; set; } //T
		public int? ACCFICHEREF { get; set; } //I
		public double? REPORTRATE { get; set; } //F
		public double? NEWREPORTNET { get; set; } //F
		public short? DEPTABTYP { get; set; } //T

    }

    /// <summary>
    /// Fixed asset operations
    /// </summary>
	public class LG_001_FATRANS
	{


		[Key]
        public int LOGICALREF { get; set; } //I
		public int? PERREF { get; set; } //I
		public int? EMPGRPREF { get; set; } //I
		public int? FAREF { get; set; } //I
		public short? TRCODE { get; set; } //T
		[StringLength(17)]
        public string FICHENO { get; set; } //S
		[StringLength(33)]
        public string DOCODE { get; set; } //S
		/// <summary>
		/// SPECODE and CYPHCODE allow 17 characters on this class but only 11 on LG_001_ENGCLINE
		/// and LG_001_EXPCREDITCRD. A code that fits here can be too long when copied to those
		/// records.
		/// </summary>
		[StringLength(17)]
        public string SPECODE { get; set; } //S
		[StringLength(17)]
        public string CYPHCODE { get; set; } //S
		public short? BRANCH { get; set; } //T
		public short? FACTORY { get; set; } //T
		public short? DEPARTMENT { get; set; } //T
		public short? WAREHOUSE { get; set; } //T
		[StringLength(17)]
        public string FADEPARTMENT { get; set; } //S
		public double? AMOUNT { get; set; } //F
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? DATE_ { get; set; } //D
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? LASTTRANDATE { get; set; } //D
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? HAVEDATE { get; set; } //D
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? PLNDUEDATE { get; set; } //D
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? DUEDATE { get; set; } //D
		public short? FASTATUS { get; set; } //T
		[StringLength(81)]
        public string EXP { get; set; } //S
		public short? ISEMPGRP { get; set; } //T
		public short? SITEID { get; set; } //T
		public short? RECSTATUS { get; set; } //T
		public int? ORGLOGICREF { get; set; } //I
		public short? CAPIBLOCK_CREATEDBY { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? CAPIBLOCK_CREADEDDATE { get; set; } //D
		public short? CAPIBLOCK_CREATEDHOUR { get; set; } //T
		public short? CAPIBLOCK_CREATEDMIN { get; set; } //T
		public short? CAPIBLOCK_CREATEDSEC { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDBY { get; set; } //T
		// YYYY-MM-DD HH:MM:SS.mmm
		public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; } //D
		public short? CAPIBLOCK_MODIFIEDHOUR { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDMIN { get; set; } //T
		public short? CAPIBLOCK_MODIFIEDSEC { get; set; } //T
		public int? FATRANSREF { get; set; } //I
		public double? OLDAMNT { get; set; } //F
		public int? GROUPNR { get; set; } //I
		public short? LINENR { get; set; } //T

    }

}
