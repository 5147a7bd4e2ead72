/*
 * Pairs each temp mPaket order header with its detail rows. It opens its own MELRAVEXEntities
 * context from BaseRepository.conStr and does not call inherited members. It loads every header
 * from VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET, newest ID first. It then fetches all matching details
 * in one query and groups them under their headers in memory.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
#endregion
using DRANOREL;
using DRANOREL.Entity;



namespace VELRILOR.View
{
    public class BLL_VIEW_SIPARIS_BASLIK_TEMP_MPAKET : BllBaseAbstract<VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET>
    {
        public List<mPaketSiparislerTemp> mPaketTempSiparisler()
        {
            List<mPaketSiparislerTemp> retval = new List<mPaketSiparislerTemp>();
            MELRAVEXEntities db = new MELRAVEXEntities(BaseRepository.conStr);
            List<VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET> tempSiparisler = new List<VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET>();
            tempSiparisler = db.VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET.OrderByDescending(a => a.ID).ToList();
            List<int> tempSiparislerIDList = tempSiparisler.Select(a => a.ID).ToList();
            // A single Contains filter over the collected header IDs fetches all details at once
            // instead of running one query per header.
            List<VW_SIPARIS_DETAY_TEMP_MPAKET> tempSiparislerDetay = db.VW_SIPARIS_DETAY_TEMP_MPAKET.Where(a => tempSiparislerIDList.Contains(a.SIPARIS_ID.Value)).ToList();
            tempSiparisler.OrderByDescending(a => a.ID);
            List<VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET> kapaliSiparisler = tempSiparisler.OrderByDescending(a => a.ID).ToList();

            mPaketSiparislerTemp tempSiparis;
            List<VW_SIPARIS_DETAY_TEMP_MPAKET> fisDetay;
            foreach (VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET kapaliSiparis in kapaliSiparisler)
            {
                tempSiparis = new mPaketSiparislerTemp();
                // Each header gets an entry even without details. For example, headers 7 and 5
                // with rows only for order 5 give [7: empty, 5: its rows].
                fisDetay = tempSiparislerDetay.Where(a => a.SIPARIS_ID == kapaliSiparis.ID).ToList();
                tempSiparis.SIPARIS_BASLIK = kapaliSiparis;
                tempSiparis.SIPARIS_DETAYLARI = fisDetay;
                retval.Add(tempSiparis);
            }

            return retval;
        }

    }
}
