/*
 * Describes one parameter under a QUERY_ID: its PARAM_NAME, COLUMN_NAME, TYPE, DEFAULT_VALUE,
 * OPERATOR and PARAMETER_SOURCE, all stored as length-limited strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_DYN_PAGE_QUERY_PARAMETER
    {
        public MMX_DYN_PAGE_QUERY_PARAMETER()
        {

        }

        public int ID { get; set; }
        public Nullable<int> QUERY_ID { get; set; }
        [StringLength(250)]
        public string PARAM_NAME { get; set; }
        [StringLength(250)]
        public string COLUMN_NAME { get; set; }
        [StringLength(50)]
        public string TYPE { get; set; }
        /// <summary>
        /// DEFAULT_VALUE is a string whatever TYPE holds, and this class does no conversion to the
        /// parameter's type.
        /// </summary>
        [StringLength(250)]
        public string DEFAULT_VALUE { get; set; }
        [StringLength(50)]
        public string OPERATOR { get; set; }
        [StringLength(50)]
        public string PARAMETER_SOURCE { get; set; }
    }
}
