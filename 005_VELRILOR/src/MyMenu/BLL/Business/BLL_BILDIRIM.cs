/*
 * Adds, updates, deletes and searches TBL_BILDIRIM rows on top of BllBaseAbstract.
 */
using System.Collections.Generic;
using System.Linq;
using DRANOREL;
using Newtonsoft.Json;
using System.Data.SqlClient;
using MELVEREX.Model;

namespace VELRILOR.Business
{
    public class BLL_BILDIRIM : BllBaseAbstract<TBL_BILDIRIM>
    {
        public void BildirimEkleGuncelle(TBL_BILDIRIM bildirim)
        {
            // An ID above 0 is treated as an existing row to update; 0 or a negative ID means
            // insert.
            if (bildirim.ID > 0)
                new BLL_BILDIRIM().Update(bildirim);
            else
                new BLL_BILDIRIM().Add(bildirim);
        }
        public void BildirimSil(int bildirimID)
        {
            // When no row has this ID, FirstOrDefault yields null and that null is passed to
            // Delete.
            TBL_BILDIRIM bildirim= new BLL_BILDIRIM().GetAll(a => a.ID == bildirimID).FirstOrDefault();
            new BLL_BILDIRIM().Delete(bildirim);
        }
        public List<TBL_BILDIRIM> BildirimleriGetirKullaniciBazli(string clientID)
        {
            using (A_MODEL db = new A_MODEL(DRANOREL.BaseRepository.conStr))
            {
                // Brackets become commas, so '[3,7]' turns into ',3,7,', and LIKE '%,7,%' matches
                // whole elements only, not 17. The table name is built from FirmaNo, and clientID
                // goes in as a parameter, with null turned into an empty string.
                string sorgu = "SELECT * FROM MMX_" + BaseRepository.firmaConfig.FirmaNo + "_BILDIRIM WHERE REPLACE(REPLACE(MMX_CLIENT_JSON_ARRAY, '[',','),']',',') LIKE '%,' + @clientID + ',%'";
                return db.Database.SqlQuery<TBL_BILDIRIM>(sorgu, new SqlParameter("@clientID", clientID ?? string.Empty)).ToList();
            }
        }
    }
}
