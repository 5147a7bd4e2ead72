using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// Entity : MELVEREX.Model.MMX_TMP_ITEMS
// Table : [dbo].[MMX_TMP_ITEMS]

public class MMX_TMP_ITEMS 
{
	public int ID { get; set; } // ID 

	[StringLength(250)]
	public string KODU { get; set; } // KODU (length: 250)

	[StringLength(250)]
	public string ADI { get; set; } // ADI (length: 250)

	[StringLength(250)]
	public string MARKA { get; set; } // MARKA (length: 250)

	[StringLength(250)]
	public string GRUP { get; set; } // GRUP (length: 250)

	/// <summary>
	/// SPECODE allows only 50 characters, while the other text fields here allow 250.
	/// </summary>
	[StringLength(50)]
	public string SPECODE { get; set; } // SPECODE (length: 50)

	public int? KDV { get; set; } // KDV 

	[StringLength(250)]
	public string BARKOD { get; set; } // BARKOD (length: 250)

	public int? BIRIM_SET_ID { get; set; } // BIRIM_SET_ID 

	/// <summary>
	/// Prices are decimal, so amounts avoid binary rounding. Both prices may be null.
	/// </summary>
	public decimal? ALIS_FIYATI { get; set; } // ALIS_FIYATI 

	public decimal? SATIS_FIYATI { get; set; } // SATIS_FIYATI 

	public MMX_TMP_ITEMS()
	{
	}
}

}
