/*
 * Maps one card record keyed by LOGICALREF, with a code, a name, two address lines, status and
 * currency settings, and nullable GIRIS and CIKIS amounts. Values are carried as read, and no
 * balance is derived from the two amounts here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_KSCARD
    {
        /// <summary>
        /// This key has no DatabaseGenerated(None), so Entity Framework's convention treats the
        /// single integer key as store-generated on insert.
        /// </summary>
        [Key]
        public Int32 LOGICALREF { get; set; }
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(51)]
        public string EXPLAIN { get; set; }
        [StringLength(51)]
        public string ADDR1 { get; set; }
        [StringLength(51)]
        public string ADDR2 { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        /// <summary>
        /// The currency settings are bare shorts with no declared range.
        /// </summary>
        public Nullable<short> CCURRENCY { get; set; }
        public Nullable<short> CURRATETYPE { get; set; }
        public Nullable<short> FIXEDCURRTYPE { get; set; }
        public Nullable<short> USEDINPERIODS { get; set; }
        public Nullable<double> GIRIS { get; set; }
        public Nullable<double> CIKIS { get; set; }
    }
}
