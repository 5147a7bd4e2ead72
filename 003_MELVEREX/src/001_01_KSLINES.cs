/*
 * Holds one record of line data as plain properties whose attributes tell a data-annotation mapper
 * how to bind and validate it. LOGICALREF alone identifies a record, every other property may be
 * null, and each string has a maximum length that validation checks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_KSLINES
    {
		/// <summary>
		/// The database does not generate this key, so the caller must set LOGICALREF before
		/// saving.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int LOGICALREF { get; set; }
		public Nullable<int> CARDREF { get; set; }
		public Nullable<DateTime> DATE_ { get; set; }
		public Nullable<short> TRCODE { get; set; }
		[StringLength(11)]
		public string SPECODE { get; set; }
		[StringLength(17)]
		public string FICHENO { get; set; }
		[StringLength(51)]
		public string CUSTTITLE { get; set; }
		[StringLength(201)]
		public string LINEEXP { get; set; }
		public Nullable<double> AMOUNT { get; set; }
		public Nullable<short> SIGN { get; set; }
		public Nullable<int> SALESMANREF { get; set; }
		[StringLength(51)]
		public string SLSMAN_NAME { get; set; }
		[StringLength(51)]
		public string KS_NAME { get; set; }
		[StringLength(17)]
		public string KS_CODE { get; set; }
    }
}
