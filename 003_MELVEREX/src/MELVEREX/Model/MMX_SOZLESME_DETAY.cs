/*
 * Holds a row with an ID, a SOZLESME_ID reference, TUR_ID, KAYNAK_REF, a MIN_MIKTAR/MAX_MIKTAR
 * pair of decimals, ISLEM_TARIHI and two OZEL_ALAN fields; every column except ID is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// Entity : MELVEREX.Model.MMX_SOZLESME_DETAY
// Table : [dbo].[MMX_SOZLESME_DETAY]

public class MMX_SOZLESME_DETAY 
{
	/// <summary>
	/// ID has no [Key] attribute, so it becomes the key only through Entity Framework's naming
	/// convention for a property called ID.
	/// </summary>
	public int ID { get; set; } // ID 

	public int? SOZLESME_ID { get; set; } // SOZLESME_ID 

	public int? TUR_ID { get; set; } // TUR_ID 

	public int? KAYNAK_REF { get; set; } // KAYNAK_REF 

	public decimal? MIN_MIKTAR { get; set; } // MIN_MIKTAR 

	public decimal? MAX_MIKTAR { get; set; } // MAX_MIKTAR 

	public DateTime? ISLEM_TARIHI { get; set; } // ISLEM_TARIHI 

	[StringLength(250)]
	public string OZEL_ALAN1 { get; set; } // OZEL_ALAN1 (length: 250)

	public int? OZEL_ALAN_2 { get; set; } // OZEL_ALAN_2 

	public MMX_SOZLESME_DETAY()
	{
	}
}

}
