namespace DRANOREL.Enum
{
    // Order types (SIPARIS_TIP) of customer orders: an mPaket order is a delivery order (2).
    public enum MusteriSiparisEnum
    {
        MPaketSiparisi = 2
    }
}
