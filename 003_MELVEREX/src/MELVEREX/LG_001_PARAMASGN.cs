/*
 * Holds a four-column record: an int key, two nullable int columns and one nullable double, with
 * no validation beyond the key marker.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
  public partial class  LG_001_PARAMASGN
  {
    [Key]
    public int LOGICALREF { get; set; }	
    public Nullable<int> BOMPARAMREF { get; set; }	
    public Nullable<int> PRODORDREF { get; set; }	
    public Nullable<double> PARAMVAL { get; set; }	
  }
}
