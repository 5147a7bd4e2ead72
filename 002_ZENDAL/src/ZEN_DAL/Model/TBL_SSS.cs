/*
 * Stores one record keyed by an int ID. HIT is a nullable long, so it can exceed int.MaxValue
 * (2,147,483,647), and ANONIM is a three-state bool.
 */
using System;

namespace ZEN_DAL.Model
{
    public class TBL_SSS
    {
        public int ID { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<int> UYGULAMA_ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string KONU { get; set; }
        public Nullable<long> HIT { get; set; }
        public Nullable<bool> ANONIM { get; set; }
    }
}
