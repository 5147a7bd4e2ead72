/*
 * Defines the root report object, with header, items and totals, and a totals block made of
 * nullable amounts plus three text fields.
 */
using DRANOREL;

namespace VELRILOR.classes
{
    public class ReportData
    {
        public ReportData()
        {
            // Each part starts as a new empty instance, so a fresh ReportData has no null parts
            // for bindings to walk into.
            FaturaBilgi = new VW_SIPARIS_BASLIK_AKTIF();
            FaturaUruns = new FaturaUrunCollection();
            FaturaAltToplamlar = new FaturaAltToplamlar();
        }
        public VW_SIPARIS_BASLIK_AKTIF FaturaBilgi { get; set; }
        public FaturaUrunCollection FaturaUruns { get; set; }
        public FaturaAltToplamlar FaturaAltToplamlar { get; set; }
    }
    /// <summary>
    /// Every amount is nullable, so a total that was never assigned stays null rather than 0. The
    /// separate KdvToplam and KdvMatrah fields are filled independently, and nothing here derives
    /// one from another.
    /// </summary>
    public class FaturaAltToplamlar
    {
        public decimal? Toplam { get; set; }
        public decimal? AraToplam { get; set; }
        public decimal? GenelToplam { get; set; }
        public decimal? KdvToplam { get; set; }
        public decimal? ToplamIskonto { get; set; }
        public decimal? KdvToplam0 { get; set; }
        public decimal? KdvToplam1 { get; set; }
        public decimal? KdvToplam8 { get; set; }
        public decimal? KdvToplam18 { get; set; }
        public decimal? KdvMatrah1 { get; set; }
        public decimal? KdvMatrah8 { get; set; }
        public decimal? KdvMatrah18 { get; set; }
        public string GenelToplamYazi { get; set; }
        public string GastroBilgi { get; set; }
        public string CariBakiye { get; set; }
    }
}
