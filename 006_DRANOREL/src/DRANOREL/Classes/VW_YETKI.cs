/*
 * Row of eight columns with no logic. Only ID is non-nullable, and YETKI_DURUM and SIRA are short?
 * rather than bool or int.
 */
namespace DRANOREL
{
    public class VW_YETKI
    {
        public int       ID                     { get; set; }
        public int?      YETKI_GRUP_ID          { get; set; }
        public int?      YETKI_TIP_ID           { get; set; }
        public short?    YETKI_DURUM            { get; set; }
        public string    ADI                    { get; set; }
        public string    YETKI_ADI              { get; set; }
        public string    YETKI_ACIKLAMASI       { get; set; }
        public short?    SIRA                   { get; set; }
           
    }
}
