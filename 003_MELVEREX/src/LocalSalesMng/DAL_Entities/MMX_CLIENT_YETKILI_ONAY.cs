/*
 * Holds one entry with MMX_CLIENT_ID_YETKILI, KAYNAK_REF, short ISLEM_TURU and YETKI_DURUMU codes,
 * ISLEM_YAPAN_CLIENT_ID, an ISLEM_TARIHI and an ACIKLAMA of up to 500 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLIENT_YETKILI_ONAY
    {
        public MMX_CLIENT_YETKILI_ONAY()
        {

        }
        public int ID { get; set; }
        public Nullable<int> MMX_CLIENT_ID_YETKILI { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<short> ISLEM_TURU { get; set; }
        public Nullable<int> ISLEM_YAPAN_CLIENT_ID { get; set; }
        public Nullable<short> YETKI_DURUMU { get; set; }
        [StringLength(500)]
        public string ACIKLAMA { get; set; }
    }
}
