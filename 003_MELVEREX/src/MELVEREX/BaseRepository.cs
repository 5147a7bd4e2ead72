namespace MELVEREX
{
    using ZEN_DAL.Entities;

    // The shop's settings as seen from MELVEREX (A_MODEL and MELVEREX.BaseRepository.conStr):
    // the values are DRANOREL.BaseRepository's, not a second copy.
    public static class BaseRepository
    {
        public static string conStr => DRANOREL.BaseRepository.conStr;
        public static FirmaConfig.Parametre firmaConfig => DRANOREL.BaseRepository.firmaConfig;

        public static string conStrDoldur() => DRANOREL.BaseRepository.conStrDoldur();
    }
}
