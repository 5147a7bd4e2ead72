namespace DRANOREL.Enum
{
    // States of an order line (TBL_SIPARIS_DETAY.DURUM_ID): 4 void.
    public enum SiparisDetayDurumEnum
    {
        IPTAL = 4
    }
}
