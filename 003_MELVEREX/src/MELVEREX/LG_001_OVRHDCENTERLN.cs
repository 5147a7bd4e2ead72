/*
 * Holds one line record: an int key followed only by nullable int, short and double columns. It
 * has no string columns, so there are no length limits to validate.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
  public partial class  LG_001_OVRHDCENTERLN
  {
    [Key]
    public int LOGICALREF { get; set; }	
    /// <summary>
    /// OVRHDCENTERREF and the other *REF ints are plain values. Nothing here checks that they match
    /// the LOGICALREF of any other record.
    /// </summary>
    public Nullable<int> OVRHDCENTERREF { get; set; }	
    public Nullable<int> COSTPRDREF { get; set; }	
    public Nullable<int> OVERHEADREF { get; set; }	
    public Nullable<double> CAPACITY { get; set; }	
    /// <summary>
    /// TOTAL and RDTOTAL are stored side by side, and no computation in the class links them.
    /// </summary>
    public Nullable<double> TOTAL { get; set; }	
    public Nullable<double> REPORTRATE { get; set; }	
    public Nullable<double> ACTIVITYAMOUNT { get; set; }	
    public Nullable<double> OVHDSTDUNITCOST { get; set; }	
    public Nullable<short> PRDLINENR { get; set; }	
    public Nullable<short> LINENR { get; set; }	
    public Nullable<short> LINETYPE { get; set; }	
    public Nullable<int> INDIRECTREF { get; set; }	
    public Nullable<int> DISTRATEREF { get; set; }	
    public Nullable<double> RDTOTAL { get; set; }	
  }
}
