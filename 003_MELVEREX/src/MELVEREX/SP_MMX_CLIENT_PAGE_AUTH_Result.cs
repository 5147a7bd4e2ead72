/*
 * A record of one page entry for a client or client group. It holds the page identity and display
 * data, a parent id for nesting, and a set of nullable boolean permission flags.
 */
namespace MELVEREX.Entities
{
    using System;
    
    public class SP_MMX_CLIENT_PAGE_AUTH_Result
    {
        public string PAGE_NAME { get; set; }
        public string CULTURE { get; set; }
        public Nullable<bool> IS_SEEN_MAIN_PAGE { get; set; }
        public Nullable<bool> IS_SPECIAL_PAGE { get; set; }
        public Nullable<bool> IS_VISIBILE { get; set; }
        public string PAGE_CLASS { get; set; }
        public string PAGE_COMPONENT { get; set; }
        public string PAGE_FA_ICON { get; set; }
        public string PAGE_ION_ICON { get; set; }
        /// <summary>
        /// PARENT_PAGE_ID is a plain id, so nothing here prevents cycles or a parent that does not
        /// exist.
        /// </summary>
        public Nullable<int> PARENT_PAGE_ID { get; set; }
        public Nullable<int> CLIENT_GROUP_ID { get; set; }
        public Nullable<int> PAGE_ID { get; set; }
        public Nullable<int> CLIENT_ID { get; set; }
        /// <summary>
        /// Each C_ flag is a Nullable&lt;bool&gt; with three states (true, false and null), so the
        /// reading code must decide how null is treated.
        /// </summary>
        public Nullable<bool> C_ACCESS { get; set; }
        public Nullable<bool> C_ADD { get; set; }
        public Nullable<bool> C_UPDATE { get; set; }
        public Nullable<bool> C_DELETE { get; set; }
        public Nullable<bool> C_LIST { get; set; }
        public Nullable<bool> C_ADMIN_CONFIRM { get; set; }
        /// <summary>
        /// OZEL_ALAN1, OZEL_ALAN2 and OZEL_ALAN3 have different types: string, bool and double.
        /// </summary>
        public string OZEL_ALAN1 { get; set; }
        public Nullable<bool> OZEL_ALAN2 { get; set; }
        public Nullable<double> OZEL_ALAN3 { get; set; }
    }
}
