namespace DRANOREL.Entity.SanalPos.TurkPos
{
    // The card and the amount to charge for a virtual POS payment.
    public class KartModel
    {
        public string KartNumarasi { get; set; }
        public string KartSahibi { get; set; }
        public string SonKullanim { get; set; }
        public string Cvc { get; set; }
        public decimal DecimalCekilecekTutar { get; set; }
        public decimal DecimalCekilecekTutarVadeFarkli { get; set; }
        public int TaksitSayisi { get; set; }
    }
}
