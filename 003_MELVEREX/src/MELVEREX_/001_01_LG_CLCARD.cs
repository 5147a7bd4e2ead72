/*
 * Holds one card record with code, name, contact, tax, address and numeric columns as plain
 * properties for a data-annotation mapper. The key is a composite of LOGICALREF and the
 * one-character WFLOWCRD, in that order, and the database does not generate LOGICALREF.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_LG_CLCARD
    {
        /// <summary>
        /// Key part 0. The caller supplies its value because DatabaseGenerated is None.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }

        [StringLength(17)]
        public string CODE { get; set; }

        [StringLength(201)]
        public string DEFINITION_ { get; set; }

        [StringLength(201)]
        public string DEFINITION2 { get; set; }

        [StringLength(21)]
        public string CITY { get; set; }

        [StringLength(21)]
        public string COUNTRY { get; set; }

        /// <summary>
        /// ACTIVE and CARDTYPE are Nullable&lt;short&gt;, and null is distinct from 0, so test for
        /// null before comparing.
        /// </summary>
        public Nullable<short> ACTIVE { get; set; }

        public Nullable<short> CARDTYPE { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }

        [StringLength(21)]
        public string INCHARGE { get; set; }

        [StringLength(11)]
        public string SPECODE2 { get; set; }

        [StringLength(11)]
        public string SPECODE3 { get; set; }

        [StringLength(11)]
        public string SPECODE4 { get; set; }

        [StringLength(11)]
        public string SPECODE5 { get; set; }

        [StringLength(31)]
        public string TAXOFFICE { get; set; }

        [StringLength(16)]
        public string TAXNR { get; set; }

        [StringLength(16)]
        public string TCKNO { get; set; }

        /// <summary>
        /// EMAILADDR is only length-capped at 251, and nothing here checks its format.
        /// </summary>
        [StringLength(251)]
        public string EMAILADDR { get; set; }

        [StringLength(51)]
        public string TELNRS1 { get; set; }

        [StringLength(51)]
        public string TELNRS2 { get; set; }

        public Nullable<int> ORGLOGICREF { get; set; }

        public Nullable<int> WFLOWCRDREF { get; set; }
        public Nullable<short> PURCHBRWS { get; set; }

        public Nullable<short> SALESBRWS { get; set; }

        public Nullable<short> FINBRWS { get; set; }

        /// <summary>
        /// Key part 1 sits among ordinary columns, but Column Order 1 still makes it the second key
        /// component. StringLength(1) allows null, an empty string or a single character, so a
        /// two-character value fails validation.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(1)]
        public string WFLOWCRD { get; set; }

        public Nullable<double> DISCRATE { get; set; }

        [StringLength(201)]
        public string ADDR1 { get; set; }

        [StringLength(201)]
        public string ADDR2 { get; set; }

        public Nullable<int> PAYMENTREF { get; set; }

        /// <summary>
        /// DEBIT, CREDIT and their _RD counterparts are four independent nullable doubles, and no
        /// net figure is computed here.
        /// </summary>
        public Nullable<double> DEBIT { get; set; }

        public Nullable<double> CREDIT { get; set; }
        public Nullable<double> DEBIT_RD { get; set; }

        public Nullable<double> CREDIT_RD { get; set; }

        /// <summary>
        /// CLCARD_LOCATION has the largest cap in the class, 501 characters.
        /// </summary>
        [StringLength(501)]
        public string CLCARD_LOCATION { get; set; }
    }
}
