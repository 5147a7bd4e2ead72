/*
 * Maps a row that repeats the item columns of MV_BY_ITEMS and adds ETIKETID, DEPONR and DEPO, so
 * identity comes from a seven-part composite key rather than LOGICALREF alone; Fiyat1 to Fiyat4
 * are nullable decimals outside the key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// View : MELVEREX.Model.MV_BY_RAF_ETIKETI
// Table : [dbo].[MV_BY_RAF_ETIKETI]

public class MV_BY_RAF_ETIKETI 
{
	/// <summary>
	/// Key order is LOGICALREF 0, ETIKETID 1, DEPONR 2, DEPO 3, ITMUNITAREF 4, Marka 5, Barkod 6,
	/// and Find takes key values in that order. DatabaseGenerated None means these values come from
	/// the data rather than from the database on insert.
	/// </summary>
	[Key]
	[Column(Order=0)]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	public int LOGICALREF { get; set; } // LOGICALREF 

	[StringLength(25)]
	public string CODE { get; set; } // CODE (length: 25)

	[StringLength(51)]
	public string NAME { get; set; } // NAME (length: 51)

	[StringLength(51)]
	public string NAME2 { get; set; } // NAME2 (length: 51)

	[StringLength(201)]
	public string NAME3 { get; set; } // NAME3 (length: 201)

	[Key]
	[Column(Order=1)]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	public int ETIKETID { get; set; } // ETIKETID 

	/// <summary>
	/// DEPONR is a non-nullable short key part, so two rows differing only in DEPONR are separate
	/// entities.
	/// </summary>
	[Key]
	[Column(Order=2)]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	public short DEPONR { get; set; } // DEPONR 

	[Key]
	[Column(Order=3)]
	[StringLength(51)]
	public string DEPO { get; set; } // DEPO (length: 51)

	[Key]
	[Column(Order=4)]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	public int ITMUNITAREF { get; set; } // ITMUNITAREF 

	public int? UNITLINEREF { get; set; } // UNITLINEREF 

	[StringLength(51)]
	public string BIRIM { get; set; } // BIRIM (length: 51)

	public int? MARKREF { get; set; } // MARKREF 

	[StringLength(11)]
	public string SPECODE { get; set; } // SPECODE (length: 11)

	[Key]
	[Column(Order=5)]
	[StringLength(51)]
	public string Marka { get; set; } // Marka (length: 51)

	[Key]
	[Column(Order=6)]
	[StringLength(101)]
	public string Barkod { get; set; } // Barkod (length: 101)

	public decimal? Fiyat1 { get; set; } // Fiyat1 

	public decimal? Fiyat2 { get; set; } // Fiyat2 

	public decimal? Fiyat3 { get; set; } // Fiyat3 

	public decimal? Fiyat4 { get; set; } // Fiyat4 

	public MV_BY_RAF_ETIKETI()
	{
	}
}

}
