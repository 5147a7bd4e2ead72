/*
 * Holds a client row with a nullable PARENT_ID, a USER_TYPE, name and app code, SLS_USER_NAME and
 * SLS_PASSWORD strings, an IS_ACTIVE flag, several integer references and free-length OZELLIK_JSON
 * text.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLIENT
    {
        public MMX_CLIENT()
        {

        }

        public int ID { get; set; }
        public Nullable<int> PARENT_ID { get; set; }
        public Nullable<short> USER_TYPE { get; set; }
        [StringLength(50)]
        public string CLIENT_NAME { get; set; }
        public Nullable<int> CLIENT_SLSMAN_REF { get; set; }
        /// <summary>
        /// CLIENT_APP_CODE is capped at 10 characters, the tightest limit in this class.
        /// </summary>
        [StringLength(10)]
        public string CLIENT_APP_CODE { get; set; }
        [StringLength(250)]
        public string SLS_USER_NAME { get; set; }
        [StringLength(250)]
        public string SLS_PASSWORD { get; set; }
        public Nullable<System.DateTime> CREATED_DATE { get; set; }
        /// <summary>
        /// IS_ACTIVE is nullable, so null is distinct from false and must be handled wherever
        /// activity is checked.
        /// </summary>
        public Nullable<bool> IS_ACTIVE { get; set; }
        [StringLength(50)]
        public string SPECODE { get; set; }
        public Nullable<int> CS_REF { get; set; }
        public Nullable<int> WAREHOUSE_REF { get; set; }
        public Nullable<int> AUTH_ID { get; set; }
        public Nullable<short> DEPARTMENT_ID { get; set; }
        [StringLength(50)]
        public string COMPANY_CODE { get; set; }
        /// <summary>
        /// OZELLIK_JSON has no StringLength, so no annotation limits its length; its JSON content
        /// is not parsed in this class.
        /// </summary>
        public string OZELLIK_JSON { get; set; }
    }
}
