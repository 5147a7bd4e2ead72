namespace IXVERIO.Servis
{
    // The user a region list is asked for (MELRAVEX_SERVIS.YetkiliBolgeListesi).
    public class _ILETISIM
    {
        public int kullaniciID { get; set; }
    }
}
