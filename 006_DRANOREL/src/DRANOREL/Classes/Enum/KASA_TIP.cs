namespace DRANOREL.Entity
{
    // Payment types of TBL_KASA.TUR_ID (SBT_KASA_TIP); TUM asks for all of them, as -1 does elsewhere.
    public enum KASA_TIP
    {
        TUM = -1
    }
}
