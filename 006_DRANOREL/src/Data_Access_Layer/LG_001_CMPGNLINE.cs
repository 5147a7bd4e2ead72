/*
 * Holds one line record as flat public auto-properties with no behavior. Its links to other
 * records, such as CAMPCARDREF, ITEMREF and ACCOUNTREF, are plain nullable ints rather than object
 * references, so any join has to be made by the caller matching those numbers.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Security.Cryptography;
using DRANOREL;
using Newtonsoft.Json;
using System.Web;

namespace DRANOREL
{
    public class LG_001_CMPGNLINE
    {
        public int LOGICALREF { get; set; }

        public Nullable<int> CAMPCARDREF { get; set; }

        public Nullable<short> LINENR { get; set; }

        public Nullable<short> LINETYPE { get; set; }

        public Nullable<short> APPLYTYPE { get; set; }

        public string CONDITEMCODE { get; set; }

        public string CONDITION { get; set; }

        public string FORMULA { get; set; }

        public Nullable<int> ITEMREF { get; set; }

        public Nullable<int> USREF { get; set; }

        public Nullable<int> UOMREF { get; set; }

        public Nullable<short> PROMISCLASS { get; set; }

        public string LINEEXP { get; set; }

        public Nullable<int> ACCOUNTREF { get; set; }

        public Nullable<int> CENTERREF { get; set; }

        public Nullable<int> VARIANTREF { get; set; }

        public Nullable<int> PAYDEFREF { get; set; }

        /// <summary>
        /// CONDITEMUNITIDARR and CONDCATIDARR are single strings that are never split into arrays
        /// here, so their internal format is left to whoever reads them.
        /// </summary>
        public string CONDITEMUNITIDARR { get; set; }

        public string CONDCATIDARR { get; set; }
    }
}
