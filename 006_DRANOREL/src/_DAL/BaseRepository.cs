/*
 * Static connection settings and company configuration, shared by the whole process and filled by
 * conStrDoldur, which must run before any of them is read: until then the strings are empty.
 */
namespace DRANOREL
{
    using System.Configuration;
    using System.Linq;
    using System.Data.Entity.Core.EntityClient;
    using ZEN_DAL.Entities;

    public static class BaseRepository
    {
        public static string conStr = "";
        public static string conStrLisans = "";
        public static string conStrBasic = "";
        public static FirmaConfig.Parametre firmaConfig = new FirmaConfig.Parametre();
        public static int wsPOrt;

        public static string conStrDoldur()
        {
            // ConnectionStrings returns null for a missing name, so an absent entry throws
            // NullReferenceException here.
            conStr = ConfigurationManager.ConnectionStrings["MELRAVEXEntities"].ConnectionString;
            conStrLisans = ConfigurationManager.ConnectionStrings["JalmevexLisansEntities"].ConnectionString;
            // Strips the Entity Framework metadata from conStr, leaving the plain provider
            // connection string for direct database access.
            conStrBasic = new EntityConnectionStringBuilder(conStr).ProviderConnectionString;
            firmaConfig.FirmaNo = ConfigurationManager.AppSettings["FirmaNo"];
            firmaConfig.DonemNo = ConfigurationManager.AppSettings["DonemNo"];
            // The pages of this company's licence of the shop application (UYGULAMA_ID 3), the menu that page
            // rights are given on (BLL_VIEW_KULLANICI_SAYFA_YETKI, BLL_VIEW_SAYFA): none without a licence.
            using (var lisans = new ZEN_DAL.Model.JalmevexLisansEntities(conStrLisans))
                firmaConfig.UygulamaSayfalari = lisans.VW_CARIKART_SAYFA
                    .Where(a => a.CARIKART_ID == firmaConfig.CariID && a.UYGULAMA_ID == 3).ToList();
            return conStr;
        }
    }
}
