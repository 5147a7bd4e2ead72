namespace DRANOREL.Data
{
    // Order type and state codes under their older names (SIPARIS_TIP: 1 table, 2 delivery, 3 retail,
    // 4 self-service; SIPARIS_DURUM_ID: 1-2 open, 3 and 5 closed).
    public class MRC_Entities
    {
        public class Enums
        {
            public enum SiparisTipiEnum { Kismi_Odeme = 0 }

            public enum SiparisDurumEnum { Mutfaktan_Iade = 3, Ikram = 5 }
        }
    }
}
