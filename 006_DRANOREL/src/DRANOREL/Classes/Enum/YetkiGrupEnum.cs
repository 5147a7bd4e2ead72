namespace DRANOREL.Enum
{
    // User groups of TBL_KULLANICI.YETKI_GRUP: 1 system manager; the one café-customer user that the smart
    // table orders under has a group of its own (8: 2-5, 7, 9, 10 and 11 are other groups).
    public enum YetkiGrupEnum
    {
        SistemAmiri = 1,
        KafeMusterisi = 8
    }
}
