/*
 * Aggregated result with eight typed lists and many scalar totals that are filled elsewhere; the
 * class has no logic. Four of the lists share the VW_RPR_SIPARIS_DETAY_GUN_SONU row type, so only
 * the property that holds a list tells them apart. Decimals and ints default to zero, so an
 * unfilled value looks the same as a true zero.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class GunSonuRaporu
    {
        public List<VW_RPR_ODEME_DETAY_GUNSONU> OdemetipiRaporlari { get; set; }
        public List<VW_RPR_KASA_HAREKET> KasaHareketRaporlari { get; set; }
        public List<RPR_GUNSONU_KATEGORI_RAPORLARI> KategoriRaporlari { get; set; }
        public List<VW_RPR_SIPARIS_DETAY_GUN_SONU> MasaRaporlari { get; set; }
        public List<VW_RPR_SIPARIS_DETAY_GUN_SONU> PersonelRaporlari { get; set; }
        public List<VW_RPR_SIPARIS_DETAY_GUN_SONU> KasiyerRaporlari { get; set; }
        public List<RPR_GUNSONU_BOLGE_MASA_RAPORU> BolgeMasaRaporlari { get; set; }
        public List<VW_RPR_SIPARIS_DETAY_GUN_SONU> BolumRaporlari { get; set; }
        /// <summary>
        /// Each Aktif/Kapali pair keeps one total as two separate values, and no combined property
        /// exists here.
        /// </summary>
        public decimal ToplamIndirimOdemeTipiRaporu { get; set; }
        public decimal AktifToplamTutar { get; set; }
        public decimal AktifSilinenToplam { get; set; }
        public decimal KapaliSilinenToplam { get; set; }
        public decimal AktifIkramToplam { get; set; }
        public decimal KapaliIkramToplam { get; set; }
        public decimal AktifIadeToplam { get; set; }
        public decimal KapaliIadeToplam { get; set; }
        /// <summary>
        /// Counts come in Baslik/Detay pairs per prefix. The class does not require a Detay count
        /// to be at least its Baslik count.
        /// </summary>
        public int ToplamMasaSiparisDetaySayisi { get; set; }
        public int ToplamMasaSiparisBaslikSayisi { get; set; }
        public int ToplamPaketServisSiparisDetaySayisi { get; set; }
        public int ToplamPaketServisSiparisBaslikSayisi { get; set; }
        public int ToplamPerakendeSiparisBaslikSayisi { get; set; }
        public int ToplamPerakendeSiparisDetaySayisi { get; set; }
        public int ToplamSelfServisSiparisBaslikSayisi { get; set; }
        public int ToplamSelfServisSiparisDetaySayisi { get; set; }
        public int ToplamYemeksepetiSiparisBaslikSayisi { get; set; }
        public int ToplamYemeksepetiSiparisDetaySayisi { get; set; }
        public int ToplamNetPaketSiparisBaslikSayisi { get; set; }
        public int ToplamNetPaketSiparisDetaySayisi { get; set; }
        /// <summary>
        /// These grand totals are separate fields, not sums computed from the per-prefix counts
        /// above.
        /// </summary>
        public int ToplamKisiSayisi { get; set; } 
        public int ToplamSiparisSayisi { get; set; }
        public int ToplamDetaySayisi { get; set; }
    }
}
