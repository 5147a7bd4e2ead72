/*
 * Thirteen keys prefixed master_ or sepet_, numbered 0 to 12 in declaration order, so inserting
 * one shifts every later value.
 */
namespace ZEN_DAL.Enums
{
    public enum Kaynak
    {
        master_arama_placeholder,
        master_uyari,
        master_hata,
        master_lutfen_bekleyiniz,
        master_lutfen_giris_yapiniz,
        sepet_ekle_hata,
        sepet_ekleniyor,
        master_hata_bilgi,
        master_tekrar_dene,
        sepet_urun_sil,
        sepet_miktar_hata,
        master_islem_yapiliyor,
        master_islem_basarili
    }
}
