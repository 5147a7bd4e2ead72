/*
 * Maps a row keyed by LOGICALREF together with LINETYPE, carrying CLIENTREF, BNACCREF and BANKREF
 * references, CODE, DEFINITION_ and LINEEXP text, DATE_, and a DEBIT/CREDIT pair of nullable
 * doubles.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// View : MELVEREX.Model.MV_RPR_001_01_MIND_BANKA_ANALIZ
// Table : [dbo].[MV_RPR_001_01_MIND_BANKA_ANALIZ]

public class MV_RPR_001_01_MIND_BANKA_ANALIZ 
{
	[Key]
	[Column(Order=0)]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	public int LOGICALREF { get; set; } // LOGICALREF 

	public int? CLIENTREF { get; set; } // CLIENTREF 

	public short? MODULENR { get; set; } // MODULENR 

	public short? TRCODE { get; set; } // TRCODE 

	public int? BNACCREF { get; set; } // BNACCREF 

	public int? BANKREF { get; set; } // BANKREF 

	public short? BANKPROCTYPE { get; set; } // BANKPROCTYPE 

	public short? LINENR { get; set; } // LINENR 

	[StringLength(17)]
	public string CODE { get; set; } // CODE (length: 17)

	[StringLength(51)]
	public string DEFINITION_ { get; set; } // DEFINITION_ (length: 51)

	[StringLength(201)]
	public string LINEEXP { get; set; } // LINEEXP (length: 201)

	public DateTime? DATE_ { get; set; } // DATE_ 

	/// <summary>
	/// DEBIT and CREDIT are nullable doubles; a null value stays null and does not read as zero.
	/// </summary>
	public double? DEBIT { get; set; } // DEBIT 

	public double? CREDIT { get; set; } // CREDIT 

	/// <summary>
	/// LINETYPE is a non-nullable int key part at order 1, so one LOGICALREF may appear once per
	/// LINETYPE; rows (5, 0) and (5, 1) stay distinct.
	/// </summary>
	[Key]
	[Column(Order=1)]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	public int LINETYPE { get; set; } // LINETYPE 

	public MV_RPR_001_01_MIND_BANKA_ANALIZ()
	{
	}
}

}
