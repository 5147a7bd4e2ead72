/*
 * Holds one line record of nullable numbers, a nullable date and short, length-capped strings. No
 * logic links ABSDATE to the DAY_, MOUNTH and YEAR_ string columns.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
  public partial class  LG_001_PAYLINES
  {
    [Key]
    public int LOGICALREF { get; set; }	
    public Nullable<int> PAYPLANREF { get; set; }	
    /// <summary>
    /// LINENO_ is a nullable short, so it holds null or a value from -32768 to 32767.
    /// </summary>
    public Nullable<short> LINENO_ { get; set; }	
    public Nullable<short> AFTERDAYS { get; set; }	
    /// <summary>
    /// FORMULA is stored as text of up to 31 characters, and nothing in this class parses or
    /// evaluates it.
    /// </summary>
    [StringLength(31)]
    public string FORMULA { get; set; }	
    [StringLength(51)]
    public string CONDITION { get; set; }	
    [StringLength(8)]
    public string DAY_ { get; set; }	
    /// <summary>
    /// MOUNTH and YEAR_ share a 6-character cap. A 7-character value fails validation, while null
    /// passes.
    /// </summary>
    [StringLength(6)]
    public string MOUNTH { get; set; }	
    [StringLength(6)]
    public string YEAR_ { get; set; }	
    public Nullable<double> RNDVALUE { get; set; }	
    public Nullable<System.DateTime> ABSDATE { get; set; }	
    public Nullable<short> DATETYPE { get; set; }	
    public Nullable<double> DISCRATE { get; set; }	
    public Nullable<short> PAYMENTTYPE { get; set; }	
    public Nullable<int> BANKACCREF { get; set; }	
    public Nullable<int> REPAYDEFREF { get; set; }	
    public Nullable<short> TRCURR { get; set; }	
    [StringLength(11)]
    public string GLOBALCODE { get; set; }	
  }
}
