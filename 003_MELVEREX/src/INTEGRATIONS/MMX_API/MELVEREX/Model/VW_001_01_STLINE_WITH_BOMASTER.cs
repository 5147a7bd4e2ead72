/*
 * Carries one record that pairs a line's stock fields with BOMREF, BOMCODE, BOMNAME and related
 * columns, for Entity Framework to fill. The key is composite, LOGICALREF then BOMREF, so the same
 * LOGICALREF can appear once for each BOMREF without the rows collapsing into one entity.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    public class VW_001_01_STLINE_WITH_BOMASTER
    {
        /// <summary>
        /// Column(Order = 0) puts LOGICALREF first in the composite key, so key values passed to a
        /// lookup such as Find go in the order LOGICALREF, BOMREF.
        /// </summary>
        [Key, Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }

        public Nullable<int> STOCKREF { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string NAME { get; set; }

        [StringLength(201)]
        public string NAME3 { get; set; }

        public Nullable<System.DateTime> DATE_ { get; set; }

        public Nullable<short> SOURCEINDEX { get; set; }

        public Nullable<double> AMOUNT { get; set; }

        public Nullable<double> ANABIRIMMIKTAR { get; set; }

        public Nullable<double> UINFO1 { get; set; }

        public Nullable<double> UINFO2 { get; set; }

        public Nullable<int> USREF { get; set; }

        public Nullable<int> UOMREF { get; set; }

        [StringLength(17)]
        public string SPECODE { get; set; }

        [StringLength(41)]
        public string SPECODE2 { get; set; }

        public Nullable<double> MIKTAR { get; set; }

        /// <summary>
        /// BOMREF is a non-nullable int key part, so a row with a null BOMREF cannot be
        /// materialized. Rows (5, 10) and (5, 11) are two separate entities.
        /// </summary>
        [Key, Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int BOMREF { get; set; }

        [StringLength(25)]
        public string BOMCODE { get; set; }

        [StringLength(51)]
        public string BOMNAME { get; set; }

        public Nullable<double> RECETE_MIKTAR { get; set; }

        [StringLength(11)]
        public string BOMSPECODE { get; set; }

        [StringLength(11)]
        public string BOMSPECODE2 { get; set; }
    }

}
