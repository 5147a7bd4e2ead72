/*
 * Holds a row with an integer ID and an ADI that StringLength caps at 350 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// Entity : MELVEREX.Model.MMX_ZIYARET_SABLON
// Table : [dbo].[MMX_ZIYARET_SABLON]

public class MMX_ZIYARET_SABLON 
{
	public int ID { get; set; } // ID 

	[StringLength(350)]
	public string ADI { get; set; } // ADI (length: 350)

	public MMX_ZIYARET_SABLON()
	{
	}
}

}
