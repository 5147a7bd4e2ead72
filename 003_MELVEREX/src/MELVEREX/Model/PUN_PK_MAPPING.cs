/*
 * Holds a row pairing SOURCE_REF with ENT_SOURCE_REF under a TYPE_ID, all three nullable, with ID
 * as the row's own identifier.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// Entity : MELVEREX.Model.PUN_PK_MAPPING
// Table : [dbo].[PUN_PK_MAPPING]

public class PUN_PK_MAPPING 
{
	public int ID { get; set; } // ID 

	public int? SOURCE_REF { get; set; } // SOURCE_REF 

	public int? ENT_SOURCE_REF { get; set; } // ENT_SOURCE_REF 

	public int? TYPE_ID { get; set; } // TYPE_ID 

	public PUN_PK_MAPPING()
	{
	}
}

}
