/*
 * Maps one row that combines client fields with SLSMAN_ fields under a five-part composite key.
 * The same ID can therefore recur in rows that differ in USER_TYPE, SPECODE, COMPANY_CODE or
 * SLSMAN_REF. None of the key parts is database-generated, and all other columns are nullable or
 * strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_MMX_CLIENT
    {
        /// <summary>
        /// Column Order sets the key sequence that Find uses: (ID, USER_TYPE, SPECODE,
        /// COMPANY_CODE, SLSMAN_REF). An example call is Find(7, (short)1, s, c, 42), where
        /// USER_TYPE is passed as a short to match its declared type.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public Nullable<int> PARENT_ID { get; set; }
        public Nullable<short> DEPARTMENT_ID { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public short USER_TYPE { get; set; }
        [StringLength(50)]
        public string CLIENT_NAME { get; set; }
        public Nullable<int> CLIENT_SLSMAN_REF { get; set; }
        [StringLength(10)]
        public string CLIENT_APP_CODE { get; set; }
        public Nullable<DateTime> CREATED_DATE { get; set; }
        /// <summary>
        /// IS_ACTIVE is a nullable bool, while SLSMAN_ACTIVE below is a nullable short, so the two
        /// flags are tested differently.
        /// </summary>
        public Nullable<bool> IS_ACTIVE { get; set; }
        /// <summary>
        /// SPECODE and COMPANY_CODE are string key parts of up to 50 characters; this SPECODE
        /// allows more than the 11-character SPECODE in the item models.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [StringLength(50)]
        public string SPECODE { get; set; }
        public Nullable<int> CS_REF { get; set; }
        public Nullable<int> WAREHOUSE_REF { get; set; }
        public Nullable<int> AUTH_ID { get; set; }
        [Key]
        [Column(Order = 3)]
        [StringLength(50)]
        public string COMPANY_CODE { get; set; }
        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int SLSMAN_REF { get; set; }
        public Nullable<short> SLSMAN_ACTIVE { get; set; }
        public Nullable<short> CARDTYPE { get; set; }
        [StringLength(250)]
        public string SLSMAN_USERNAME { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        [StringLength(250)]
        public string SLSMAN_PASSWORD { get; set; }
        [StringLength(31)]
        public string TELNUMBER { get; set; }
        public Nullable<short> FIRMNR { get; set; }
        /// <summary>
        /// OZELLIK_JSON has no length limit and is kept as raw text; this class does not parse it.
        /// </summary>
        public string OZELLIK_JSON { get; set; }
        public Nullable<short> BRANCH_ID { get; set; }
        public Nullable<short> FACTNR { get; set; }
        public Nullable<short> COSTGRP { get; set; }
    }
}
