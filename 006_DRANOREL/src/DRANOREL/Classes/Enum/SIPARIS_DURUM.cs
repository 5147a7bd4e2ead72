namespace DRANOREL.ENTITES
{
    // Order header states (TBL_SIPARIS_BASLIK.SIPARIS_DURUM_ID): 1 and 2 are open orders.
    public enum SIPARIS_DURUM
    {
        AKTIF = 1,
        SIPARIS_ONAYLANMIS = 2
    }
}
