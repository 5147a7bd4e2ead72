namespace DRANOREL.Entity
{
    // Result codes of IslemSonucu.Sonuc: 1 done, 0 not done, 99 an exception; 2 and 3 answer a caller-ID
    // call that another user answered or whose record is gone (PaketServis.CagriCevapla uses the same codes).
    public enum IslemSonucuEnum
    {
        Basarisiz = 0,
        Basarili = 1,
        CagriBaskaKullaniciTarafindanCevaplandi = 2,
        CagriKaydıSilinmis = 3,
        Hata = 99
    }
}
