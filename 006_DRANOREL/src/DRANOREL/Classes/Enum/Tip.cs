namespace DRANOREL.Entity
{
    // Customer types of TBL_CARI_KART.CARI_TIP: the customer list leaves out type 6 unless asked for it
    // (as IXVERIO's customer list does).
    public enum Tip
    {
        Insan = 6
    }
}
