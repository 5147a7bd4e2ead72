/*
 * Finds the campaign detail rows that apply today to a customer and a set of product-unit IDs. It
 * builds a raw SQL WHERE clause for the VW_001_KAMPANYA_DETAY view and returns the rows ordered by
 * PRIORITY.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VW_KAMPANYA_DETAY : BllBaseAbstract<VW_001_KAMPANYA_DETAY>
    {
        public List<VW_001_KAMPANYA_DETAY> UygulanacakKampanyaDetaylari(string cariKodu, string cariOzelKodu, string cariOzelKodu2, string cariOzelKodu3, string cariOzelKodu4, string cariOzelKodu5, List<int> malzemeUrunBirimIDList)
        {
            string kosul = "";

            foreach (var m in malzemeUrunBirimIDList)
            {
                if (kosul != "")
                {
                    kosul += " OR ";
                }
                // Turns the brackets of CONDITEMUNITIDARR into commas so each ID can be matched
                // between commas. Example: [5,12] becomes ,5,12,, which matches '%,5,%' but not an
                // ID of 15 or 1.
                kosul += "(REPLACE(REPLACE(CONDITEMUNITIDARR,'[',','),']',',') LIKE '%," + m.ToString() + ",%')";
            }

            // With IDs 5 and 12, kosul becomes "(...'%,5,%') OR (...'%,12,%')" inside parentheses,
            // plus OR CONDITEMUNITIDARR='[]'. With no IDs, only rows with an empty item list
            // match.
            if (kosul != "")
            {
                kosul = "(" + kosul + ") OR (CONDITEMUNITIDARR='[]')";
            }
            else
            {
                kosul = "(CONDITEMUNITIDARR='[]')";
            }

            // Keeps rows whose date range contains today, with CARDTYPE 2 and ACTIVE 0, and whose
            // six customer code patterns each match, with '*' in a pattern treated as the SQL '%'
            // wildcard. Rows with APPLYTYPE 1 skip the item condition; rows with APPLYTYPE 0 must
            // pass kosul.
            var filtre = @"(BEGDATE <= CONVERT(dateTime, '" + DateTime.Now.ToString("yyyy-MM-dd") + @"', 101))
                                AND(ENDDATE >= CONVERT(dateTime, '" + DateTime.Now.ToString("yyyy-MM-dd") + @"', 101))
                                AND(CARDTYPE = 2)
                                AND(ACTIVE = 0)
                                AND(@cariKodu LIKE REPLACE(CLIENTCODE, '*', '%'))
                                AND(@cariOzelKodu LIKE REPLACE(CLSPECODE, '*', '%'))
                                AND(@cariOzelKodu2 LIKE REPLACE(CLSPECODE2, '*', '%'))
                                AND(@cariOzelKodu3 LIKE REPLACE(CLSPECODE3, '*', '%'))
                                AND(@cariOzelKodu4 LIKE REPLACE(CLSPECODE4, '*', '%'))
                                AND(@cariOzelKodu5 LIKE REPLACE(CLSPECODE5, '*', '%'))
                                AND((APPLYTYPE = 1) OR((APPLYTYPE = 0)
                                AND(" + kosul + @")))";

            var con = new MELRAVEXEntities(MELVEREX.BaseRepository.conStr);
            // The customer codes are passed as SQL parameters, and a null code is sent as an empty
            // string.
            var kampanyaDetaylari = con.VW_001_KAMPANYA_DETAY.SqlQuery("SELECT * FROM VW_001_KAMPANYA_DETAY WHERE " + filtre + " ORDER BY PRIORITY",
                new SqlParameter("@cariKodu", cariKodu ?? ""),
                new SqlParameter("@cariOzelKodu", cariOzelKodu ?? ""),
                new SqlParameter("@cariOzelKodu2", cariOzelKodu2 ?? ""),
                new SqlParameter("@cariOzelKodu3", cariOzelKodu3 ?? ""),
                new SqlParameter("@cariOzelKodu4", cariOzelKodu4 ?? ""),
                new SqlParameter("@cariOzelKodu5", cariOzelKodu5 ?? "")).ToList();
            return kampanyaDetaylari;
        }
    }
}
