namespace DRANOREL.Entity.SanalPos.TurkPos
{
    // The card posted as JSON in the form field "krediKarti".
    public class KrediKartiModel
    {
        public string KartNumarasi { get; set; }
        public string KartSahibi { get; set; }
        public string SonKullanim { get; set; }
        public string Cvc { get; set; }
    }
}
