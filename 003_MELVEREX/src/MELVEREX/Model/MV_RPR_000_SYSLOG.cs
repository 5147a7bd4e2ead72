using System;
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
// View : MELVEREX.Model.MV_RPR_000_SYSLOG

public class MV_RPR_000_SYSLOG 
{
	/// <summary>
	/// LOGICALREF alone identifies a log row. Rows repeating it map to one object.
	/// </summary>
	[Key]
	public int LOGICALREF { get; set; } // LOGICALREF 

	[StringLength(21)]
	public string KULLANICI { get; set; } // KULLANICI (length: 21)

	public short? FIRMA { get; set; } // FIRMA 

	/// <summary>
	/// TARIH is a DateTime, while SAAT, DAKIKA and SANIYE are separate nullable shorts. Any of them
	/// may be null, so combining them needs null handling.
	/// </summary>
	public DateTime? TARIH { get; set; } // TARIH 

	public short? SANIYE { get; set; } // SANIYE 

	public short? DAKIKA { get; set; } // DAKIKA 

	public short? SAAT { get; set; } // SAAT 

	public short? MODUL_NR { get; set; } // MODUL_NR 

	public short? BELGE_TUR_ID { get; set; } // BELGE_TUR_ID 

	public short? ISLEM_ID { get; set; } // ISLEM_ID 

	public short? YAPILAN_ISLEM_ID { get; set; } // YAPILAN_ISLEM_ID 

	[StringLength(18)]
	public string MODUL { get; set; } // MODUL (length: 18)

	[StringLength(15)]
	public string BELGE_TURU { get; set; } // BELGE_TURU (length: 15)

	[StringLength(18)]
	public string ISLEM { get; set; } // ISLEM (length: 18)

	public short? SONUC { get; set; } // SONUC 

	[StringLength(12)]
	public string YAPILANISLEM { get; set; } // YAPILANISLEM (length: 12)

	[StringLength(201)]
	public string ACIKLAMA { get; set; } // ACIKLAMA (length: 201)

	[StringLength(201)]
	public string ACIKLAMA2 { get; set; } // ACIKLAMA2 (length: 201)

	[StringLength(18)]
	public string ISLEMYAPILAMTERMINAL { get; set; } // ISLEMYAPILAMTERMINAL (length: 18)

	public short? PERSONEL { get; set; } // PERSONEL 

	public short? PRTNR { get; set; } // PRTNR 

	public int? PORTREF { get; set; } // PORTREF 

	public MV_RPR_000_SYSLOG()
	{
	}
}

}
