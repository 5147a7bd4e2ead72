namespace DRANOREL.Entity
{
    // A product unit with its Yemeksepeti and Getir product ids.
    public class IDList
    {
        public int UrunBirimID { get; set; }
        public string URUN_ADI { get; set; }
        public string YS_URUN_ID { get; set; }
        public string GY_URUN_ID { get; set; }
    }
}
