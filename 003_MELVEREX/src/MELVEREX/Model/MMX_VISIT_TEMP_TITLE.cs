/*
 * Holds a row with an integer ID, a nullable short TYPE, and a TITLE that StringLength caps at 250
 * characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// Entity : MELVEREX.Model.MMX_VISIT_TEMP_TITLE
// Table : [dbo].[MMX_VISIT_TEMP_TITLE]

public class MMX_VISIT_TEMP_TITLE 
{
	public int ID { get; set; } // ID 

	public short? TYPE { get; set; } // TYPE 

	[StringLength(250)]
	public string TITLE { get; set; } // TITLE (length: 250)

	public MMX_VISIT_TEMP_TITLE()
	{
	}
}

}
