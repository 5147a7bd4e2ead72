/*
 * Searches the VW_STOK_FIS view by text, slip type, customer and a whole-day date range.
 */
using MELVEREX;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_STOK_FIS : BllBaseAbstract<VW_STOK_FIS>
    {
        public List<VW_STOK_FIS> StokSiparisFisleri(string aranan, Int16 trCode, DateTime tarih1, DateTime tarih2, int cariID)
        {
            // Strips the time of day from both dates. Moving tarih2 to midnight of the next day,
            // used with the strict < below, covers all of the end day. Example: tarih2 at 14:30
            // becomes 00:00 of the following day.
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddDays(1);

            // An empty aranan, or -1 for trCode or cariID, turns that filter off. The text is
            // matched case-insensitively against CARI_UNVAN or the text of LOGICALREF.
            var req = new BLL_VIEW_STOK_FIS().GetAll(a =>
                                                    (aranan == string.Empty ? true : a.CARI_UNVAN.ToLower().Contains(aranan.ToLower()) || a.LOGICALREF.ToString().ToLower().Contains(aranan.ToLower())) &&
                                                    (trCode == -1 ? true : a.FIS_TUR_ID == trCode) &&
                                                    ((a.TARIH >= tarih1 && a.TARIH < tarih2)) &&
                                                    (cariID == -1 ? true : a.CARI_ID == cariID)
                                                    ).ToList();
            return req;
        }
    }
}
