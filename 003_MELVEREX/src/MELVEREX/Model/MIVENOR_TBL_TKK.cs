using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// Entity : MELVEREX.Model.MIVENOR_TBL_TKK

public class MIVENOR_TBL_TKK 
{
	public int ID { get; set; } // ID 

	/// <summary>
	/// StokKodu, SeriNo and the other numeric columns are nullable doubles, so a missing value
	/// reads as null, not zero. Equality with integer values relies on exact double representation.
	/// </summary>
	public double? StokKodu { get; set; } // StokKodu 

	public double? SeriNo { get; set; } // SeriNo 

	[StringLength(255)]
	public string Cinsi { get; set; } // Cinsi (length: 255)

	[StringLength(255)]
	public string KGM3 { get; set; } // KGM3 (length: 255)

	[StringLength(255)]
	public string AnaKategoriAdi { get; set; } // AnaKategoriAdi (length: 255)

	[StringLength(255)]
	public string KategoriAdi { get; set; } // KategoriAdi (length: 255)

	public double? OvnerID { get; set; } // OvnerID 

	public double? Miktar { get; set; } // Miktar 

	public double? TeslimAlanCariID { get; set; } // TeslimAlanCariID 

	[StringLength(255)]
	public string TeslimAlan { get; set; } // TeslimAlan (length: 255)

	public double? DoluMu { get; set; } // DoluMu 

	public double? DolumNoID { get; set; } // DolumNoID 

	public double? PartiNoID { get; set; } // PartiNoID 

	/// <summary>
	/// ParentID is a string while the other ID columns are doubles, so joining them needs a
	/// conversion.
	/// </summary>
	[StringLength(255)]
	public string ParentID { get; set; } // ParentID (length: 255)

	[StringLength(255)]
	public string ManifoltStokKodu { get; set; } // ManifoltStokKodu (length: 255)

	/// <summary>
	/// Date fields here are strings capped at 255 characters, so ordering and comparison are
	/// textual unless the values are parsed first.
	/// </summary>
	[StringLength(255)]
	public string DolumTarihi { get; set; } // DolumTarihi (length: 255)

	[StringLength(255)]
	public string BakimPeriyot { get; set; } // BakimPeriyot (length: 255)

	[StringLength(255)]
	public string DolumPeriyot { get; set; } // DolumPeriyot (length: 255)

	[StringLength(255)]
	public string BakimTarihi { get; set; } // BakimTarihi (length: 255)

	[StringLength(255)]
	public string GelecekDolumTarihi { get; set; } // GelecekDolumTarihi (length: 255)

	[StringLength(255)]
	public string GelecekBakimTarihi { get; set; } // GelecekBakimTarihi (length: 255)

	[StringLength(255)]
	public string Yer { get; set; } // Yer (length: 255)

	public MIVENOR_TBL_TKK()
	{
	}
}

}
