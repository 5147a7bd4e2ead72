/*
 * The nullable active user count stored against a license ID.
 */
using System;

namespace ZEN_DAL.Model
{
    public class TBL_FIRMA_SUBE_KULLANICI_SAYISI
    {
        public int ID { get; set; }
        public Nullable<int> LISANS_ID { get; set; }
        public Nullable<int> AKTIF_KULLANICI_SAYISI { get; set; }
    }
}
