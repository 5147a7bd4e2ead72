using System.Collections.Generic;
using DRANOREL.Entity;
using MELVEREX.Model;

namespace VELRILOR.Base
{
    // State shared by the whole program: the ERP user and address, and the smart-table sessions of
    // the WebSocket server.
    public class StaticSinif
    {
        public static VW_001_MMX_CLIENT m320Kullanici;
        public static string m320ServisAdresi;
        public static List<WSKullanici> akilliMasaOnayliOturumListesi = new List<WSKullanici>();
        public static List<WSKullanici> akilliMasaGarsonCagirmaListesi = new List<WSKullanici>();
        public static List<WSKullanici> akilliMasaHesapIstemeListesi = new List<WSKullanici>();
    }
}
