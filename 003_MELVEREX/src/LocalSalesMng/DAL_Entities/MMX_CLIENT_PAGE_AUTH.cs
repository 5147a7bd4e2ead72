/*
 * Holds per-PAGE_ID flags for a CLIENT_ID or CLIENT_GROUP_ID: access, add, update, delete, list
 * and admin-confirm, each a nullable bool.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLIENT_PAGE_AUTH
    {
        public MMX_CLIENT_PAGE_AUTH()
        {

        }
        public int ID { get; set; }
        public Nullable<int> CLIENT_GROUP_ID { get; set; }
        public Nullable<int> CLIENT_ID { get; set; }
        public Nullable<int> PAGE_ID { get; set; }
        /// <summary>
        /// Column maps each C_ property to a database column named with a leading underscore, such
        /// as _ACCESS; renaming the property keeps the mapping, but editing the attribute string
        /// changes the target column.
        /// </summary>
        [Column("_ACCESS")]
        public Nullable<bool> C_ACCESS { get; set; }
        [Column("_ADD")]
        public Nullable<bool> C_ADD { get; set; }
        [Column("_UPDATE")]
        public Nullable<bool> C_UPDATE { get; set; }
        [Column("_DELETE")]
        public Nullable<bool> C_DELETE { get; set; }
        [Column("_LIST")]
        public Nullable<bool> C_LIST { get; set; }
        [Column("_ADMIN_CONFIRM")]
        public Nullable<bool> C_ADMIN_CONFIRM { get; set; }
    }
}
