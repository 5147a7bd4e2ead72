/*
 * Plain data class with one auto-implemented property per column and no methods, so any reading,
 * writing or validation comes from code that reads its data annotations.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_BOMREVSN
    {
        /// <summary>
        /// [Key] makes LOGICALREF the primary key; it is the only non-nullable property, so a new
        /// instance starts at 0 unless set.
        /// </summary>
        [Key]
        public Int32 LOGICALREF {get; set;}
        /// <summary>
        /// StringLength caps CODE at 25 characters for validators and schema generation; it does
        /// not truncate on assignment, so a 30-character value is only rejected when validated.
        /// </summary>
        [StringLength(25)]
        public string CODE {get; set;}
        [StringLength(51)]
        public string NAME {get; set;}
        /// <summary>
        /// From here on, numeric and date properties are nullable, so null stands for a missing
        /// value distinct from 0.
        /// </summary>
        public Int16? ACTIVE {get; set;}
        public Int32? BOMMASTERREF {get; set;}
        public Int32? ROUTINGREF {get; set;}
        public Int32? ENGCHGREF {get; set;}
        public DateTime? REVDATE {get; set;}
        public Int16? SITEID {get; set;}
        public Int16? RECSTATUS {get; set;}
        public Int32? ORGLOGICREF {get; set;}
        public Int32? WFSTATUS {get; set;}
        public Int32? QTYDEPTTIME {get; set;}
        public Int32? QTYUNDEPTTIME {get; set;}
        /// <summary>
        /// The formula strings come in pairs of up to 121 characters each; the first pair has no
        /// suffix, and the pairs numbered 2 to 5 are declared after the overlap fields.
        /// </summary>
        [StringLength(121)]
        public string STDOVHDFORMULA {get; set;}
        [StringLength(121)]
        public string STDOVHDRPFORMULA {get; set;}
        public double? QTYDEPDURATION {get; set;}
        public double? QTYINDEPDURATION {get; set;}
        public Int16? OVERLAPTYPE {get; set;}
        public double? OVERLAPAMNT {get; set;}
        public double? OVERLAPPERC {get; set;}
        [StringLength(121)]
        public string STDOVHDFORMULA2 {get; set;}
        [StringLength(121)]
        public string STDOVHDRPFORMULA2 {get; set;}
        [StringLength(121)]
        public string STDOVHDFORMULA3 {get; set;}
        [StringLength(121)]
        public string STDOVHDRPFORMULA3 {get; set;}
        [StringLength(121)]
        public string STDOVHDFORMULA4 {get; set;}
        [StringLength(121)]
        public string STDOVHDRPFORMULA4 {get; set;}
        [StringLength(121)]
        public string STDOVHDFORMULA5 {get; set;}
        [StringLength(121)]
        public string STDOVHDRPFORMULA5 {get; set;}
    }
}
