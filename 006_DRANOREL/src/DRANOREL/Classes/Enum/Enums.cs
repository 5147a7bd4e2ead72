namespace DRANOREL.Enum
{
    public class Enums
    {
        // User groups (TBL_KULLANICI.YETKI_GRUP) that see every region: MobilServisController names these five
        // where TrafikController and BLL_VIEW_BOLGE test 1, 2, 4, 9 and 11. 1 is the manager and 4 the chef (as
        // GirisController.DemoGirisYap names them); 2 (the till) is read as the operator, 9 (the terminal's user)
        // as the waiter on his own POS, 11 as the waiter plus.
        public enum eKullaniciYetki
        {
            Yönetici = 1,
            İşletmeci = 2,
            Şef = 4,
            GarsonÖzelPos = 9,
            GarsonPlus = 11
        }

        // How a user's rights are given (TBL_KULLANICI.REFERANS_TIP, TBL_KULLANICI_YETKI.REFERANS_TIP): 1 by
        // region, 2 by table (MobilServisController reads REFERANS_ID so).
        public enum eKullaniciYetkiTip
        {
            Kullanici = 1,
            Rol = 2
        }
    }
}
