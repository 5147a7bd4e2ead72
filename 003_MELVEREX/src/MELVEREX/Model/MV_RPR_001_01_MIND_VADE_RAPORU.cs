/*
 * Maps a row whose identity is a seven-part composite key of six non-nullable decimal columns at
 * orders 0 to 5 plus CODE at order 6, while CARDREF, NAME, the phone columns and the two dates
 * stay outside the key and may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// View : MELVEREX.Model.MV_RPR_001_01_MIND_VADE_RAPORU
// Table : [dbo].[MV_RPR_001_01_MIND_VADE_RAPORU]

public class MV_RPR_001_01_MIND_VADE_RAPORU 
{
	public int? CARDREF { get; set; } // CARDREF 

	/// <summary>
	/// CODE is declared first but sits last in the key at Column Order 6, because Entity Framework
	/// orders key parts by Order rather than by declaration.
	/// </summary>
	[Key]
	[Column(Order=6)]
	[StringLength(17)]
	public string CODE { get; set; } // CODE (length: 17)

	[StringLength(21)]
	public string ilgili { get; set; } // ilgili (length: 21)

	[StringLength(201)]
	public string NAME { get; set; } // NAME (length: 201)

	[StringLength(51)]
	public string Tel1 { get; set; } // Tel1 (length: 51)

	[StringLength(51)]
	public string Tel2 { get; set; } // Tel2 (length: 51)

	[StringLength(11)]
	public string Musteri_Temsilcisi { get; set; } // Musteri_Temsilcisi (length: 11)

	/// <summary>
	/// Because the six decimals belong to the key, two rows with the same CODE and the same six
	/// amounts, for example all 0, resolve to one entity even when CARDREF differs.
	/// </summary>
	[Key]
	[Column(Order=0)]
	public decimal Borc_Bakiyesi { get; set; } // Borc_Bakiyesi 

	[Key]
	[Column(Order=1)]
	public decimal Borc_Gunu_Gecen { get; set; } // Borc_Gunu_Gecen 

	[Key]
	[Column(Order=2)]
	public decimal Borc_Gunu_Gelmeyen { get; set; } // Borc_Gunu_Gelmeyen 

	[Key]
	[Column(Order=3)]
	public decimal Alacak_Bakiyesi { get; set; } // Alacak_Bakiyesi 

	[Key]
	[Column(Order=4)]
	public decimal Alacak_Gunu_Gecen { get; set; } // Alacak_Gunu_Gecen 

	[Key]
	[Column(Order=5)]
	public decimal Alacak_Gunu_gelmeyen { get; set; } // Alacak_Gunu_gelmeyen 

	public DateTime? SonVadeTarihi { get; set; } // SonVadeTarihi 

	public DateTime? EnYakinVadeTarihi { get; set; } // EnYakinVadeTarihi 

	public MV_RPR_001_01_MIND_VADE_RAPORU()
	{
	}
}

}
