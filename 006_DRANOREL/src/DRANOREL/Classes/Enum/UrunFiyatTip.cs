namespace DRANOREL.Entity
{
    // Price types of TBL_URUN_FIYAT.FIYAT_TIP: 1 purchase, 2 the branch's sale price.
    public enum UrunFiyatTip
    {
        Sube = 2
    }
}
