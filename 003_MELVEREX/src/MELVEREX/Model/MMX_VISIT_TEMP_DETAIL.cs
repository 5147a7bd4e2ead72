using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
// Entity : MELVEREX.Model.MMX_VISIT_TEMP_DETAIL
// Table : [dbo].[MMX_VISIT_TEMP_DETAIL]

public class MMX_VISIT_TEMP_DETAIL 
{
	public int ID { get; set; } // ID 

	/// <summary>
	/// TEMP_TITLE_ID is nullable, so nothing in this class requires a detail to belong to a title.
	/// </summary>
	public int? TEMP_TITLE_ID { get; set; } // TEMP_TITLE_ID 

	[StringLength(250)]
	public string DESCR { get; set; } // DESCR (length: 250)

	[StringLength(250)]
	public string COLOR { get; set; } // COLOR (length: 250)

	/// <summary>
	/// FA_ICON is capped at 150 characters and the SPEC_FIELD columns at 50, narrower than DESCR
	/// and COLOR.
	/// </summary>
	[StringLength(150)]
	public string FA_ICON { get; set; } // FA_ICON (length: 150)

	[StringLength(50)]
	public string SPEC_FIELD1 { get; set; } // SPEC_FIELD1 (length: 50)

	[StringLength(50)]
	public string SPEC_FIELD2 { get; set; } // SPEC_FIELD2 (length: 50)

	[StringLength(50)]
	public string SPEC_FIELD3 { get; set; } // SPEC_FIELD3 (length: 50)

	public MMX_VISIT_TEMP_DETAIL()
	{
	}
}

}
