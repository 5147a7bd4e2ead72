/*
 * Holds one row with GONDEREN_KULLANICI_ID and ALAN_KULLANICI_ID, an unlimited MESAJ text, a
 * TARIH, and GORULDU and ILETILDI stored as nullable shorts rather than bools.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_SOHBET
    {

        public MMX_SOHBET()
        {

        }
        public int ID { get; set; }
        public Nullable<int> GONDEREN_KULLANICI_ID { get; set; }
        public Nullable<int> ALAN_KULLANICI_ID { get; set; }
        public string MESAJ { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<short> GORULDU { get; set; }
        public Nullable<short> ILETILDI { get; set; }
    }
}
