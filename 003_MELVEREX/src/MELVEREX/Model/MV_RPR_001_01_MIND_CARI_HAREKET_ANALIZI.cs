using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// View : MELVEREX.Model.MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI
// Table : [dbo].[MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI]

public class MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI 
{
	/// <summary>
	/// Four-part key: LOGICALREF, MUSTERI_ID, SATIS_ELEMEAN_KODU and SATIS_ELEMAN_ADI, in that
	/// order. Rows equal on all four map to one object.
	/// </summary>
	[Key]
	[Column(Order=0)]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	public int LOGICALREF { get; set; } // LOGICALREF 

	[StringLength(11)]
	public string HAREKET_OZEL_KODU { get; set; } // HAREKET_OZEL_KODU (length: 11)

	[StringLength(41)]
	public string HAREKET_OZEL_KODU2 { get; set; } // HAREKET_OZEL_KODU2 (length: 41)

	public short? MUSTERI_TIPI { get; set; } // MUSTERI_TIPI 

	[StringLength(13)]
	public string AKTIFLIK_DURUMU { get; set; } // AKTIFLIK_DURUMU (length: 13)

	[Key]
	[Column(Order=1)]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	public int MUSTERI_ID { get; set; } // MUSTERI_ID 

	public short? AKTIFLIK { get; set; } // AKTIFLIK 

	[StringLength(17)]
	public string MUSTERI_KODU { get; set; } // MUSTERI_KODU (length: 17)

	[StringLength(201)]
	public string MUSTERI_ADI { get; set; } // MUSTERI_ADI (length: 201)

	[StringLength(11)]
	public string MUSTERI_OZEL_KOD { get; set; } // MUSTERI_OZEL_KOD (length: 11)

	[StringLength(21)]
	public string ULKE { get; set; } // ULKE (length: 21)

	[StringLength(21)]
	public string SEHIR { get; set; } // SEHIR (length: 21)

	[StringLength(11)]
	public string MUSTERI_OZEL_KOD_2 { get; set; } // MUSTERI_OZEL_KOD_2 (length: 11)

	[StringLength(11)]
	public string MUSTERI_OZEL_KOD_3 { get; set; } // MUSTERI_OZEL_KOD_3 (length: 11)

	[StringLength(11)]
	public string MUSTERI_OZEL_KOD_4 { get; set; } // MUSTERI_OZEL_KOD_4 (length: 11)

	[StringLength(11)]
	public string MUSTERI_OZEL_KOD_5 { get; set; } // MUSTERI_OZEL_KOD_5 (length: 11)

	public DateTime? HAREKET_TARIHI { get; set; } // HAREKET_TARIHI 

	public int? KAYNAK_REF { get; set; } // KAYNAK_REF 

	public short? MODUL_NUMARASI { get; set; } // MODUL_NUMARASI 

	public short? TR_CODE { get; set; } // TR_CODE 

	public short? IPTAL { get; set; } // IPTAL 

	[StringLength(22)]
	public string MODUL_ACIKLAMA { get; set; } // MODUL_ACIKLAMA (length: 22)

	[StringLength(83)]
	public string ISLEM_TIPI { get; set; } // ISLEM_TIPI (length: 83)

	[StringLength(17)]
	public string ISLEM_NO { get; set; } // ISLEM_NO (length: 17)

	[StringLength(33)]
	public string BELGE_NO { get; set; } // BELGE_NO (length: 33)

	public decimal? TUTAR { get; set; } // TUTAR 

	/// <summary>
	/// BORC and ALACAK are nullable decimals beside TUTAR. BORC - ALACAK is null when either is
	/// null, e.g. 250 and null give null, not 250.
	/// </summary>
	public decimal? BORC { get; set; } // BORC 

	public decimal? ALACAK { get; set; } // ALACAK 

	[StringLength(15)]
	public string HAREKET_TURU { get; set; } // HAREKET_TURU (length: 15)

	[StringLength(6)]
	public string IPTAL_DURUMU { get; set; } // IPTAL_DURUMU (length: 6)

	/// <summary>
	/// YIL and AY are stored apart from HAREKET_TARIHI, and nothing here keeps them in step with
	/// it.
	/// </summary>
	public short? YIL { get; set; } // YIL 

	public short? AY { get; set; } // AY 

	public int? SATIS_ELEMAN_ID { get; set; } // SATIS_ELEMAN_ID 

	/// <summary>
	/// The two salesperson strings are key parts, while SATIS_ELEMAN_ID is not, so rows differing
	/// only in SATIS_ELEMAN_ID collapse together.
	/// </summary>
	[Key]
	[Column(Order=2)]
	[StringLength(25)]
	public string SATIS_ELEMEAN_KODU { get; set; } // SATIS_ELEMEAN_KODU (length: 25)

	[Key]
	[Column(Order=3)]
	[StringLength(51)]
	public string SATIS_ELEMAN_ADI { get; set; } // SATIS_ELEMAN_ADI (length: 51)

	public MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI()
	{
	}
}

}
