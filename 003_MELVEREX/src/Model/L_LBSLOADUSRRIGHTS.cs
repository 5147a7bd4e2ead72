/*
 * Entity Framework entity holding an optional 32-bit USRNR, a DLLNM capped at 31 characters, a
 * STATUS, and one hundred separate nullable 16-bit columns GRPNR1 through GRPNR100. The class
 * carries no logic: by convention Entity Framework maps each property to a column of the same
 * name, and every column except the key accepts null. DLLNM and STATUS have the same types and
 * length as in L_LBSLOADGRPRIGHTS.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_LBSLOADUSRRIGHTS
    {
        /// <summary>
        /// LOGICALREF is the only key, and nothing here makes the USRNR and DLLNM pair unique, so
        /// duplicate pairs can exist unless the database prevents them.
        /// </summary>
        [Key]
        public System.Int32 LOGICALREF { get; set; }
        /// <summary>
        /// USRNR is a nullable 32-bit integer, while the group slots below are 16-bit, so the two
        /// allow different ranges.
        /// </summary>
        public System.Int32? USRNR { get; set; }
        /// <summary>
        /// A string longer than 31 characters fails Entity Framework validation on SaveChanges
        /// before it reaches the database.
        /// </summary>
        [StringLength(31)]
        public string DLLNM { get; set; }
        /// <summary>
        /// STATUS is nullable, so readers must handle null separately from every numeric value.
        /// </summary>
        public System.Int16? STATUS { get; set; }
        /// <summary>
        /// GRPNR1 to GRPNR100 are independent properties rather than a collection, so code that
        /// scans them must name each one or use reflection. Each holds a value from -32768 to
        /// 32767, or null. A group number above 32767 fits GRPNR in L_LBSLOADGRPRIGHTS but does not
        /// fit here.
        /// </summary>
        public System.Int16? GRPNR1 { get; set; }
        public System.Int16? GRPNR2 { get; set; }
        public System.Int16? GRPNR3 { get; set; }
        public System.Int16? GRPNR4 { get; set; }
        public System.Int16? GRPNR5 { get; set; }
        public System.Int16? GRPNR6 { get; set; }
        public System.Int16? GRPNR7 { get; set; }
        public System.Int16? GRPNR8 { get; set; }
        public System.Int16? GRPNR9 { get; set; }
        public System.Int16? GRPNR10 { get; set; }
        public System.Int16? GRPNR11 { get; set; }
        public System.Int16? GRPNR12 { get; set; }
        public System.Int16? GRPNR13 { get; set; }
        public System.Int16? GRPNR14 { get; set; }
        public System.Int16? GRPNR15 { get; set; }
        public System.Int16? GRPNR16 { get; set; }
        public System.Int16? GRPNR17 { get; set; }
        public System.Int16? GRPNR18 { get; set; }
        public System.Int16? GRPNR19 { get; set; }
        public System.Int16? GRPNR20 { get; set; }
        public System.Int16? GRPNR21 { get; set; }
        public System.Int16? GRPNR22 { get; set; }
        public System.Int16? GRPNR23 { get; set; }
        public System.Int16? GRPNR24 { get; set; }
        public System.Int16? GRPNR25 { get; set; }
        public System.Int16? GRPNR26 { get; set; }
        public System.Int16? GRPNR27 { get; set; }
        public System.Int16? GRPNR28 { get; set; }
        public System.Int16? GRPNR29 { get; set; }
        public System.Int16? GRPNR30 { get; set; }
        public System.Int16? GRPNR31 { get; set; }
        public System.Int16? GRPNR32 { get; set; }
        public System.Int16? GRPNR33 { get; set; }
        public System.Int16? GRPNR34 { get; set; }
        public System.Int16? GRPNR35 { get; set; }
        public System.Int16? GRPNR36 { get; set; }
        public System.Int16? GRPNR37 { get; set; }
        public System.Int16? GRPNR38 { get; set; }
        public System.Int16? GRPNR39 { get; set; }
        public System.Int16? GRPNR40 { get; set; }
        public System.Int16? GRPNR41 { get; set; }
        public System.Int16? GRPNR42 { get; set; }
        public System.Int16? GRPNR43 { get; set; }
        public System.Int16? GRPNR44 { get; set; }
        public System.Int16? GRPNR45 { get; set; }
        public System.Int16? GRPNR46 { get; set; }
        public System.Int16? GRPNR47 { get; set; }
        public System.Int16? GRPNR48 { get; set; }
        public System.Int16? GRPNR49 { get; set; }
        public System.Int16? GRPNR50 { get; set; }
        public System.Int16? GRPNR51 { get; set; }
        public System.Int16? GRPNR52 { get; set; }
        public System.Int16? GRPNR53 { get; set; }
        public System.Int16? GRPNR54 { get; set; }
        public System.Int16? GRPNR55 { get; set; }
        public System.Int16? GRPNR56 { get; set; }
        public System.Int16? GRPNR57 { get; set; }
        public System.Int16? GRPNR58 { get; set; }
        public System.Int16? GRPNR59 { get; set; }
        public System.Int16? GRPNR60 { get; set; }
        public System.Int16? GRPNR61 { get; set; }
        public System.Int16? GRPNR62 { get; set; }
        public System.Int16? GRPNR63 { get; set; }
        public System.Int16? GRPNR64 { get; set; }
        public System.Int16? GRPNR65 { get; set; }
        public System.Int16? GRPNR66 { get; set; }
        public System.Int16? GRPNR67 { get; set; }
        public System.Int16? GRPNR68 { get; set; }
        public System.Int16? GRPNR69 { get; set; }
        public System.Int16? GRPNR70 { get; set; }
        public System.Int16? GRPNR71 { get; set; }
        public System.Int16? GRPNR72 { get; set; }
        public System.Int16? GRPNR73 { get; set; }
        public System.Int16? GRPNR74 { get; set; }
        public System.Int16? GRPNR75 { get; set; }
        public System.Int16? GRPNR76 { get; set; }
        public System.Int16? GRPNR77 { get; set; }
        public System.Int16? GRPNR78 { get; set; }
        public System.Int16? GRPNR79 { get; set; }
        public System.Int16? GRPNR80 { get; set; }
        public System.Int16? GRPNR81 { get; set; }
        public System.Int16? GRPNR82 { get; set; }
        public System.Int16? GRPNR83 { get; set; }
        public System.Int16? GRPNR84 { get; set; }
        public System.Int16? GRPNR85 { get; set; }
        public System.Int16? GRPNR86 { get; set; }
        public System.Int16? GRPNR87 { get; set; }
        public System.Int16? GRPNR88 { get; set; }
        public System.Int16? GRPNR89 { get; set; }
        public System.Int16? GRPNR90 { get; set; }
        public System.Int16? GRPNR91 { get; set; }
        public System.Int16? GRPNR92 { get; set; }
        public System.Int16? GRPNR93 { get; set; }
        public System.Int16? GRPNR94 { get; set; }
        public System.Int16? GRPNR95 { get; set; }
        public System.Int16? GRPNR96 { get; set; }
        public System.Int16? GRPNR97 { get; set; }
        public System.Int16? GRPNR98 { get; set; }
        public System.Int16? GRPNR99 { get; set; }
        /// <summary>
        /// The series stops at GRPNR100. Another slot needs both a new property here and a matching
        /// database column, because Entity Framework selects every mapped property and a missing
        /// column makes queries on this entity fail.
        /// </summary>
        public System.Int16? GRPNR100 { get; set; }


    }

}
