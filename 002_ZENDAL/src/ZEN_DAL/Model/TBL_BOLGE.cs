/*
 * A titled row with a nullable PARENT_ID and a nullable AKTIF flag.
 */
using System;

namespace ZEN_DAL.Model
{
    public class TBL_BOLGE
    {
        public int ID { get; set; }
        public Nullable<int> PARENT_ID { get; set; }
        public string BASLIK { get; set; }
        public Nullable<bool> AKTIF { get; set; }
    }
}
