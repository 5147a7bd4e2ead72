using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// View : MELVEREX.Model.MV_RPR_001_01_MIND_CEK_SENET_ANALIZI
// Table : [dbo].[MV_RPR_001_01_MIND_CEK_SENET_ANALIZI]

public class MV_RPR_001_01_MIND_CEK_SENET_ANALIZI 
{
	/// <summary>
	/// LOGICALREF alone is the key, and its value comes from the source rather than being generated
	/// by the database.
	/// </summary>
	[Key]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	public int LOGICALREF { get; set; } // LOGICALREF 

	public short? Aktif_Pasif { get; set; } // Aktif_Pasif 

	/// <summary>
	/// Property names mix casing, so queries and mappings must use the names exactly as written.
	/// </summary>
	[StringLength(15)]
	public string Musteritipi { get; set; } // Musteritipi (length: 15)

	[StringLength(17)]
	public string musterikodu { get; set; } // musterikodu (length: 17)

	[StringLength(11)]
	public string musteriozelkodu { get; set; } // musteriozelkodu (length: 11)

	[StringLength(21)]
	public string sehir { get; set; } // sehir (length: 21)

	[StringLength(21)]
	public string ulke { get; set; } // ulke (length: 21)

	[StringLength(51)]
	public string telno { get; set; } // telno (length: 51)

	[StringLength(14)]
	public string CekSenetTipi { get; set; } // CekSenetTipi (length: 14)

	[StringLength(28)]
	public string Durumu { get; set; } // Durumu (length: 28)

	[StringLength(9)]
	public string Portfoyno { get; set; } // Portfoyno (length: 9)

	[StringLength(25)]
	public string serino { get; set; } // serino (length: 25)

	[StringLength(21)]
	public string bankaadi { get; set; } // bankaadi (length: 21)

	[StringLength(11)]
	public string ceksenetozelkod { get; set; } // ceksenetozelkod (length: 11)

	[StringLength(16)]
	public string ceksenetsehri { get; set; } // ceksenetsehri (length: 16)

	[StringLength(31)]
	public string kefil { get; set; } // kefil (length: 31)

	[StringLength(11)]
	public string muhabir { get; set; } // muhabir (length: 11)

	[StringLength(201)]
	public string Musteriadi { get; set; } // Musteriadi (length: 201)

	public DateTime? vadetarihi { get; set; } // vadetarihi 

	public DateTime? islemtarihi { get; set; } // islemtarihi 

	/// <summary>
	/// Tutar is decimal but Doviztutar is double. C# has no implicit conversion between the two, so
	/// mixing them needs an explicit cast.
	/// </summary>
	public decimal? Tutar { get; set; } // Tutar 

	public short? TRCURR { get; set; } // TRCURR 

	public double? Doviztutar { get; set; } // Doviztutar 

	public short? Devirmi { get; set; } // Devirmi 

	[StringLength(51)]
	public string ceksenetvergino { get; set; } // ceksenetvergino (length: 51)

	[StringLength(51)]
	public string ibanno { get; set; } // ibanno (length: 51)

	public MV_RPR_001_01_MIND_CEK_SENET_ANALIZI()
	{
	}
}

}
