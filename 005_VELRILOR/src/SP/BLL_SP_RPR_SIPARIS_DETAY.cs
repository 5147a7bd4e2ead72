/*
 * Runs the stored procedure named by PRM_SIPARIS_DETAY's attribute through EntityFrameworkExtras,
 * sends its properties as parameters, and puts the returned rows into a list of
 * SP_RPR_SIPARIS_DETAY_Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using DRANOREL;
using VELRILOR.SP.Parametre;
using EntityFrameworkExtras.EF6;

namespace VELRILOR.SP
{
    public class BLL_SP_RPR_SIPARIS_DETAY
    {
        public List<SP_RPR_SIPARIS_DETAY_Result> SiparisDetayListesi(PRM_SIPARIS_DETAY parametre)
        {
            try
            {
                var list = new List<SP_RPR_SIPARIS_DETAY_Result>();
                // conStrDoldur runs only while conStr is still empty, so it is called before the
                // DbContext on the next line reads conStr.
                if (BaseRepository.conStr == string.Empty)
                    BaseRepository.conStrDoldur();

                DbContext context = new DbContext(BaseRepository.conStr);
                list = context.Database.ExecuteStoredProcedure<SP_RPR_SIPARIS_DETAY_Result>(parametre).ToList();
                return list;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
