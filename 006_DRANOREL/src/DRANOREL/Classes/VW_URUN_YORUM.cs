/*
 * Row shape in which ID and URUN_ID are required ints and every other column is nullable or a
 * string.
 */
using System;

namespace DRANOREL
{
    public class VW_URUN_YORUM
     {
            public  int         ID                 { get; set; }
            public  int?        KATEGORI_ID        { get; set; }
            public  int         URUN_ID            { get; set; }
            public  int?        URUN_BIRIM_ID      { get; set; }
            public  string      KATEGORI_ADI       { get; set; }
            public  string      URUN_ADI           { get; set; }
            public  string      BIRIM_ADI          { get; set; }
            public  string      RESIM              { get; set; }
            public  string      YORUM              { get; set; }
            public  string      YORUM_SAHIBI       { get; set; }
            /// <summary>
            /// byte?, so the value is limited to 0–255 or null.
            /// </summary>
            public  byte?       BEGENI_ORANI       { get; set; }
            /// <summary>
            /// Nullable DateTime with no time zone handling in this class.
            /// </summary>
            public  DateTime?   ISLEM_TARIHI       { get; set; }
            /// <summary>
            /// bool?, so null is a third state besides true and false.
            /// </summary>
            public  bool?       ONAYLANDI          { get; set; }
            public  int?        SIPARIS_BASLIK_ID  { get; set; }
        }
}
