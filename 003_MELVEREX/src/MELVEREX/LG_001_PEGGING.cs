/*
 * Holds one record made only of an int key and nullable short, int and double columns. It has no
 * strings, and therefore no length validation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
  public partial class  LG_001_PEGGING
  {
    [Key]
    public int LOGICALREF { get; set; }	
    public Nullable<short> PEGTYPE { get; set; }	
    public Nullable<int> PEGREF { get; set; }	
    public Nullable<short> RELTYPE { get; set; }	
    public Nullable<int> PRODORDREF { get; set; }	
    public Nullable<int> SUBCONTREF { get; set; }	
    public Nullable<int> PORDFICHEREF { get; set; }	
    public Nullable<int> PORDLINEREF { get; set; }	
    public Nullable<int> ITEMREF { get; set; }	
    /// <summary>
    /// AMOUNT is a nullable double kept beside UOMREF, and nothing here converts it or checks it
    /// against that column.
    /// </summary>
    public Nullable<double> AMOUNT { get; set; }	
    public Nullable<int> UOMREF { get; set; }	
    /// <summary>
    /// CANCHANGE is a nullable short rather than a bool. Besides null, it can hold any value from
    /// -32768 to 32767.
    /// </summary>
    public Nullable<short> CANCHANGE { get; set; }	
    public Nullable<int> DISPLINEREF { get; set; }	
    public Nullable<int> PRODLINEREF { get; set; }	
    public Nullable<int> OTHERPEGREF { get; set; }	
    public Nullable<int> PERIODNR { get; set; }	
    public Nullable<int> MRPPROPREF { get; set; }	
    public Nullable<int> PDEMFICHEREF { get; set; }	
    public Nullable<int> PDEMLINEREF { get; set; }	
    public Nullable<int> VARIANTREF { get; set; }	
  }
}
