namespace DRANOREL
{
    using System.Configuration;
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
            conStr = ConfigurationManager.ConnectionStrings["MELRAVEXEntities"].ConnectionString;
            conStrLisans = ConfigurationManager.ConnectionStrings["JalmevexLisansEntities"].ConnectionString;
            conStrBasic = new EntityConnectionStringBuilder(conStr).ProviderConnectionString;
            firmaConfig.FirmaNo = ConfigurationManager.AppSettings["FirmaNo"];
            firmaConfig.DonemNo = ConfigurationManager.AppSettings["DonemNo"];
            return conStr;
        }
    }
}
