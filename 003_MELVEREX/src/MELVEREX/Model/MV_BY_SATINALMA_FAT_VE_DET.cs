/*
 * Maps a row whose key combines LOGICALREF with DETAY_ID, so one LOGICALREF may appear on several
 * rows that differ by DETAY_ID, each carrying its own STOCKREF, LINETYPE, STFICHEREF, STFICHELNNO
 * and AMOUNT.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// View : MELVEREX.Model.MV_BY_SATINALMA_FAT_VE_DET
// Table : [dbo].[MV_BY_SATINALMA_FAT_VE_DET]

public class MV_BY_SATINALMA_FAT_VE_DET 
{
	/// <summary>
	/// Key order is LOGICALREF 0 then DETAY_ID 1; rows (10, 1) and (10, 2) are distinct entities,
	/// while a repeated (10, 1) resolves to one tracked instance.
	/// </summary>
	[Key]
	[Column(Order=0)]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	public int LOGICALREF { get; set; } // LOGICALREF 

	public short? GRPCODE { get; set; } // GRPCODE 

	public short? TRCODE { get; set; } // TRCODE 

	[StringLength(17)]
	public string FICHENO { get; set; } // FICHENO (length: 17)

	public DateTime? DATE_ { get; set; } // DATE_ 

	[Key]
	[Column(Order=1)]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	public int DETAY_ID { get; set; } // DETAY_ID 

	public int? STOCKREF { get; set; } // STOCKREF 

	public short? LINETYPE { get; set; } // LINETYPE 

	public int? STFICHEREF { get; set; } // STFICHEREF 

	public short? STFICHELNNO { get; set; } // STFICHELNNO 

	/// <summary>
	/// AMOUNT is a nullable double, so it carries binary floating-point rounding rather than
	/// decimal precision.
	/// </summary>
	public double? AMOUNT { get; set; } // AMOUNT 

	public MV_BY_SATINALMA_FAT_VE_DET()
	{
	}
}

}
