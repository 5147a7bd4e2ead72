/*
 * Holds one record of an int key and eight nullable short or int columns, with no strings and no
 * validation beyond the key marker.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
  public partial class  LG_001_POACCREF
  {
    [Key]
    public int LOGICALREF { get; set; }	
    public Nullable<int> PORDREF { get; set; }	
    /// <summary>
    /// TYP and OVHDTRANTYP are nullable shorts, and nothing here restricts which values they take.
    /// </summary>
    public Nullable<short> TYP { get; set; }	
    public Nullable<int> WSREF { get; set; }	
    public Nullable<int> ACCOUNTREF { get; set; }	
    public Nullable<int> CENTERREF { get; set; }	
    public Nullable<int> OVHDREF { get; set; }	
    public Nullable<int> STREF { get; set; }	
    public Nullable<short> OVHDTRANTYP { get; set; }	
  }
}
