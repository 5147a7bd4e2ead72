/*
 * Holds one header record: length-capped code and text columns, nullable rates and counters, and a
 * set of CAPIBLOCK_ creation and modification columns. Each property is independent, and no member
 * computes, defaults or cross-checks another. Keeping related columns consistent is up to the code
 * that sets them.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
  public partial class  LG_001_PAYPLANS
  {
    [Key]
    public int LOGICALREF { get; set; }	
    [StringLength(17)]
    public string CODE { get; set; }	
    /// <summary>
    /// DEFINITION_ and DEFINITION2 each accept up to 201 characters, so a 202-character string
    /// fails validation in either.
    /// </summary>
    [StringLength(201)]
    public string DEFINITION_ { get; set; }	
    [StringLength(11)]
    public string SPECODE { get; set; }	
    [StringLength(11)]
    public string CYPHCODE { get; set; }	
    public Nullable<double> EARLYINTEREST { get; set; }	
    public Nullable<double> LATEINTEREST { get; set; }	
    public Nullable<int> COUNTER { get; set; }	
    public Nullable<short> WRKDAYS { get; set; }	
    public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }	
    /// <summary>
    /// The CAPIBLOCK_ date columns are nullable DateTime values held apart from the short hour,
    /// minute and second columns. Setting one never updates the others.
    /// </summary>
    public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }	
    public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }	
    public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }	
    public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }	
    public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }	
    public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }	
    public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }	
    public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }	
    public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }	
    public Nullable<short> ACTIVE { get; set; }	
    public Nullable<short> SITEID { get; set; }	
    public Nullable<short> RECSTATUS { get; set; }	
    public Nullable<int> ORGLOGICREF { get; set; }	
    public Nullable<int> WFSTATUS { get; set; }	
    /// <summary>
    /// PPGROUPCODE (11 characters) and PPGROUPREF are separate columns, and this class doesn't keep
    /// them in step.
    /// </summary>
    [StringLength(11)]
    public string PPGROUPCODE { get; set; }	
    public Nullable<int> PPGROUPREF { get; set; }	
    public Nullable<int> BANKACCREF { get; set; }	
    [StringLength(201)]
    public string DEFINITION2 { get; set; }	
    [StringLength(11)]
    public string GLOBALCODE { get; set; }	
  }
}
