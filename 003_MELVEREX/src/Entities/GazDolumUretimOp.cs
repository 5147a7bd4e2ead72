namespace MELVEREX.Entities
{
    public class GazDolumUretimOp
    {
        //Tüp bilgisi
        public int STOCKREF { get; set; }
        //Dolan gaz miktarı
        public double AMOUNT { get; set; }
        //Dolum istasyonu bilgisi
        public string UNITLINE_CODE { get; set; }

        /// <summary>
        /// The conversion factors are int, so fractional factors cannot be held here.
        /// </summary>
        public int UOMREF { get; set; }

        public int CONVFACT1 { get; set; }

        public int CONVFACT2 { get; set; }
    }
}
