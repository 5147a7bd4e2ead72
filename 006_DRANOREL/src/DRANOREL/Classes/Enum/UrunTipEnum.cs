namespace DRANOREL.Enum
{
    // Product types of TBL_URUN.URUN_TIP (menus leave out type 3).
    public enum UrunTipEnum
    {
        Sahte = 3
    }
}
