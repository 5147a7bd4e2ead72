/*
 * Holds a quantity, three discount values, stock and unit identifiers, a unit price, a currency
 * type and KDV as plain settable properties, with the amounts stored as double.
 */
namespace MELVEREX.Entities.Objects
{
    public class EntSonIslemler
    {
        public double MIKTAR { get; set; }
        public double ISKONTO1 { get; set; }
        public double ISKONTO2 { get; set; }
        public double ISKONTO3 { get; set; }
        public int STOK_ID { get; set; }
        public int MIKTAR_BIRIM_DETAY_ID { get; set; }
        public double MIKTAR_BIRIM_ID { get; set; }
        public double ANA_BIRIM_DEGER { get; set; }
        public double BIRIM_DEGER1 { get; set; }
        public string SATIR_ACIKLAMA { get; set; }
        public double BIRIM_FIYAT { get; set; }
        /// <summary>
        /// KDV_DAHIL is a short here but a bool in EntHizliStok, so moving the value between the
        /// two types needs a conversion.
        /// </summary>
        public short KDV_DAHIL { get; set; }
        public int DOVIZ_TURU { get; set; }
        public double KDV { get; set; }
    }
}
