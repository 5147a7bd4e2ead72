namespace VELRILOR
{
    // Result codes written into IslemSonucu.Sonuc: 1 success, 0 failure, 99 an exception.
    public static class GeneralResult
    {
        public const int Success = 1;
        public const int Failed = 0;
        public const int ExceptionError = 99;
    }
}
