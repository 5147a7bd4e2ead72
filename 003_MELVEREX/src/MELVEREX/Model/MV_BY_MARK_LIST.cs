/*
 * Maps a row with LOGICALREF as its single [Key], plus DESCR and CODE strings capped at 51 and 25
 * characters.
 */
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
// View : MELVEREX.Model.MV_BY_MARK_LIST

public class MV_BY_MARK_LIST 
{
	[Key]
	public int LOGICALREF { get; set; } // LOGICALREF 

	[StringLength(51)]
	public string DESCR { get; set; } // DESCR (length: 51)

	[StringLength(25)]
	public string CODE { get; set; } // CODE (length: 25)

	public MV_BY_MARK_LIST()
	{
	}
}

}
