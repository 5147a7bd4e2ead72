namespace DRANOREL.Entity
{
    // Result codes of IslemSonucu.Sonuc, assigned without a cast.
    public static class Sonuc
    {
        public const int Basarisiz = 0;
        public const int Basarili = 1;
        public const int Hata = 99;
    }
}
