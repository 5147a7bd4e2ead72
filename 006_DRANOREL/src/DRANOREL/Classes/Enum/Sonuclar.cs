namespace DRANOREL.Entity
{
    // Result codes of IslemSonucu.Sonuc.
    public enum Sonuclar
    {
        Islem_Basarili = 1,
        Hata_Olustu = 99
    }
}
