/*
 * Describes one row of item data for Entity Framework using data annotations only. Each property
 * binds by convention to a column of the same name, [StringLength] caps text sizes, and [Key] with
 * [Column(Order)] builds a six-part composite key. The columns fall into groups prefixed CLASS_,
 * ITEMS_, UNITSETF_, UNITSETL_ and ITMUNITA_. No member holds logic, so all behaviour comes from
 * the framework reading these attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LV_001_ITEMS
    {
			/// <summary>
			/// Only the string column next to this one is part of the key. This nullable short is
			/// not, so its value plays no part in entity identity.
			/// </summary>
			public Nullable<short> CLASS_ACTIVE {get; set;}
			
			/// <summary>
			/// Key part 0 of six. Order fixes the part's position in the composite key whatever the
			/// declaration order, and the context treats rows that agree on all six parts as one
			/// entity.
			/// </summary>
			[Key]
			[Column(Order=0)]
			[StringLength(35)]
			public string CLASS_ACTIVE_ADI {get; set;}
			
			public Nullable<short> CLASS_CARDTYPE {get; set;}
			
			[Key]
			[Column(Order=1)]
			[StringLength(49)]
			public string CLASS_CARDTYPE_TIPI {get; set;}
			
			[StringLength(25)]
			public string CLASS_CODE {get; set;}
			
			[StringLength(51)]
			public string CLASS_NAME {get; set;}
			
			[StringLength(25)]
			public string CLASS_STGRPCODE {get; set;}
			
			[StringLength(25)]
			public string CLASS_PRODUCERCODE {get; set;}
			
			[StringLength(11)]
			public string CLASS_SPECODE {get; set;}
			
			[StringLength(11)]
			public string CLASS_CYPHCODE {get; set;}
			
			public Nullable<short> ITEMS_ACTIVE {get; set;}
			
			[Key]
			[Column(Order=2)]
			[StringLength(35)]
			public string ITEMS_ACTIVE_ADI {get; set;}
			
			public Nullable<short> ITEMS_CARDTYPE {get; set;}
			
			[Key]
			[Column(Order=3)]
			[StringLength(49)]
			public string ITEMS_CARDTYPE_TIPI {get; set;}
			
			/// <summary>
			/// ITEMS_CODE is declared before ITEMS_IZLEME_TURU but has Order 5 against that
			/// property's 4. The key therefore ends ITEMS_IZLEME_TURU, ITEMS_CODE, and changing
			/// either Order value changes the key order the framework uses.
			/// </summary>
			[Key]
			[Column(Order=5)]
			[StringLength(25)]
			public string ITEMS_CODE {get; set;}
			
			[StringLength(51)]
			public string ITEMS_NAME {get; set;}
			
			[StringLength(25)]
			public string ITEMS_STGRPCODE {get; set;}
			
			[StringLength(25)]
			public string ITEMS_PRODUCERCODE {get; set;}
			
			[StringLength(11)]
			public string ITEMS_SPECODE {get; set;}
			
			[StringLength(11)]
			public string ITEMS_CYPHCODE {get; set;}
			
			public Nullable<short> ITEMS_TRACKTYPE {get; set;}
			
			[Key]
			[Column(Order=4)]
			[StringLength(41)]
			public string ITEMS_IZLEME_TURU {get; set;}
			
			[StringLength(25)]
			public string UNITSETF_CODE {get; set;}
			
			[StringLength(51)]
			public string UNITSETF_NAME {get; set;}
			
			[StringLength(11)]
			public string UNITSETF_SPECODE {get; set;}
			
			[StringLength(11)]
			public string UNITSETF_CYPHCODE {get; set;}
			
			[StringLength(11)]
			public string UNITSETL_CODE {get; set;}
			
			[StringLength(51)]
			public string UNITSETL_NAME {get; set;}
			
			/// <summary>
			/// Nullable, so a missing value reads as null rather than 0.
			/// </summary>
			public Nullable<double> ITMUNITA_2_KATSAYI {get; set;}
			
			[StringLength(11)]
			public string UNITSETL_2_CODE {get; set;}
			
			[StringLength(51)]
			public string UNITSETL_2_NAME {get; set;}
			
			public Nullable<double> ITMUNITA_3_KATSAYI {get; set;}
			
			[StringLength(11)]
			public string UNITSETL_3_CODE {get; set;}
			
			[StringLength(51)]
			public string UNITSETL_3_NAME {get; set;}
			
			public Nullable<short> ITMUNITA_LINENR {get; set;}
			
			[StringLength(101)]
			public string ITMUNITA_BARCODE {get; set;}
			
			public Nullable<double> ITMUNITA_WIDTH {get; set;}
			
			[StringLength(11)]
			public string WIDTH_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_LENGTH {get; set;}
			
			[StringLength(11)]
			public string LENGTH_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_HEIGHT {get; set;}
			
			[StringLength(11)]
			public string HEIGHT_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_AREA {get; set;}
			
			[StringLength(11)]
			public string AREA_CODE {get; set;}
			
			/// <summary>
			/// No [Column] name is given, so the trailing underscore is part of the bound column
			/// name. Renaming the property changes the column it reads.
			/// </summary>
			public Nullable<double> ITMUNITA_VOLUME_ {get; set;}
			
			[StringLength(11)]
			public string VOLUME_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_GROSSVOLUME {get; set;}
			
			[StringLength(11)]
			public string GROSSVOLUME_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_WEIGHT {get; set;}
			
			[StringLength(11)]
			public string WEIGHT_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_GROSSWEIGHT {get; set;}
			
			[StringLength(11)]
			public string GROSSWEIGHT_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_CONVFACT1 {get; set;}
			
			public Nullable<double> ITMUNITA_CONVFACT2 {get; set;}
    }
}
