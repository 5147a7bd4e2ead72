/*
 * Holds a row that ties a SOZLESME_ID to a DOSYA_YOLU string of at most 250 characters, with
 * ISLEM_TARIHI and two OZEL_ALAN fields, all nullable apart from ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// Entity : MELVEREX.Model.MMX_SOZLESME_DOSYA

public class MMX_SOZLESME_DOSYA 
{
	public int ID { get; set; } // ID 

	public int? SOZLESME_ID { get; set; } // SOZLESME_ID 

	[StringLength(250)]
	public string DOSYA_YOLU { get; set; } // DOSYA_YOLU (length: 250)

	public DateTime? ISLEM_TARIHI { get; set; } // ISLEM_TARIHI 

	[StringLength(250)]
	public string OZEL_ALAN1 { get; set; } // OZEL_ALAN1 (length: 250)

	public int? OZEL_ALAN_2 { get; set; } // OZEL_ALAN_2 

	public MMX_SOZLESME_DOSYA()
	{
	}
}

}
