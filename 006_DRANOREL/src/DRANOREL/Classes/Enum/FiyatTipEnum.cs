namespace DRANOREL.Enum
{
    // Price types of TBL_URUN_FIYAT.FIYAT_TIP (menus list FIYAT_TIP 2).
    public enum FiyatTipEnum
    {
        SatisFiyati = 2
    }
}
