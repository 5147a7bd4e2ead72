namespace DRANOREL.Entity
{
    // Result codes of IslemSonucu.Sonuc.
    public enum ISLEM_SONUC_KODU
    {
        Basarisiz = 0,
        Basarili = 1,
        Exception = 99
    }
}
