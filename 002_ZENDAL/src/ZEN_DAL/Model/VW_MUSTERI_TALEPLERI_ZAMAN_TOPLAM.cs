/*
 * Pairs an int ID with a nullable int TOPLAM_ZAMAN that may be null.
 */
using System;

namespace ZEN_DAL.Model
{
    public class VW_MUSTERI_TALEPLERI_ZAMAN_TOPLAM
    {
        public int ID { get; set; }
        public Nullable<int> TOPLAM_ZAMAN { get; set; }
    }
}
