namespace DRANOREL.Enum
{
    // What TBL_KULLANICI_YETKI.REFERANS_ID names: a region (1) or a table (2).
    public enum YetkiReferansTipEnum
    {
        Bolge = 1,
        Masa = 2
    }
}
