/*
 * Holds a row of an integer ID, a KODU capped at 50 characters and an ADI capped at 250 by
 * StringLength validation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// Entity : MELVEREX.Model.MIVENOR_TBL_STOKKARTI

public class MIVENOR_TBL_STOKKARTI 
{
	public int ID { get; set; } // ID 

	[StringLength(50)]
	public string KODU { get; set; } // KODU (length: 50)

	[StringLength(250)]
	public string ADI { get; set; } // ADI (length: 250)

	public MIVENOR_TBL_STOKKARTI()
	{
	}
}

}
