namespace MELVEREX.Entities.Objects
{
    /// <summary>
    /// The four check fields are short, not an enum, so values outside 0, 1 and 2 are accepted here
    /// and must be handled by readers.
    /// </summary>
    public class ENT_TUP_MUAYENE
    {

        public int TUP_KIMLIK_KART_ID { get; set; }
        public string BARKOD { get; set; }

        public  string URETICI_SERI_NO { get; set; }
        public  string TUP_STOK_ADI { get; set; }
        /// <summary>
        /// 0 Olmadı 1 uygun 2(yoksayma OpenERP deki krtk gibi)
        /// </summary>
        public short KUNYE_KONTROLU { get; set; }
        /// <summary>
        /// 0 Olmadı 1 uygun 2(yoksayma OpenERP deki krtk gibi)
        /// </summary>
        public short DIS_KONTROL { get; set; }
        /// <summary>
        /// 0 Olmadı 1 uygun 2(yoksayma OpenERP deki krtk gibi)
        /// </summary>
        public short MUF_KONTROLU { get; set; }
        /// <summary>
        /// 0 Olmadı 1 uygun 2(yoksayma OpenERP deki krtk gibi)
        /// </summary>
        public short IC_KONTROL { get; set; }
        /// <summary>
        /// The three diameter readings are independent doubles; no range or agreement between them
        /// is enforced here.
        /// </summary>
        public double OLCUM_CAP1 { get; set; }
        public double OLCUM_CAP2 { get; set; }
        public double OLCUM_CAP3 { get; set; }
        public double TARTILAN_DARA { get; set; }
        public string TAMIR_HURDAYA_AYIRMA_NEDENI { get; set; }
        public string ACIKLAMA { get; set; }
    }
}
