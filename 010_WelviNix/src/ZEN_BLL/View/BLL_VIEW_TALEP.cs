/*
 * Query helpers over VW_TALEP using the inherited predicate-based GetAll. Each method runs its
 * query on a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ZEN_DAL;
using ZEN_DAL.Model;
using Modeller.Model;
using System.Data.Entity;
using ZEN_BLL.Database;
using ZEN_BLL.Business;
using ZEN_DAL.Entities;

namespace ZEN_BLL.View
{
    public class BLL_VIEW_TALEP : BllBaseAbstract<VW_TALEP>
    {
        /// <summary>
        /// Returns every row for the account, or an empty list when there are none. The catch only
        /// rethrows.
        /// </summary>
        public List<VW_TALEP> TalepGetirCariID(int cariID)
        {
            try
            {
                List<VW_TALEP> talepListesi = new BLL_VIEW_TALEP()
                .GetAll(a => a.CARI_KART_ID == cariID).ToList();
                return talepListesi;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        public VW_TALEP TalepGetirID(int ID)
        {
            try
            {
                VW_TALEP talep = new BLL_VIEW_TALEP()
                .GetAll(a => a.ID == ID  ).FirstOrDefault();
                return talep;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Four AND-ed filters. A value of -1 disables status, product (matched against
        /// URUN_HIZMET_ID) or account, and an empty aranan disables the title search, which ignores
        /// case. Example: (-1, 4, "ab", -1) returns rows with URUN_HIZMET_ID 4 whose CARI_UNVAN
        /// contains "ab".
        /// </summary>
        public List<VW_TALEP> TalepAra(int durumID,int uygulamaID, string aranan,int cariID)
        {
            List<VW_TALEP> list = new BLL_VIEW_TALEP()
            .GetAll(a =>
                (aranan == string.Empty ? true : a.CARI_UNVAN.ToLower().Contains(aranan.ToLower()))
                && (durumID == -1 ? true : a.TALEP_DURUM_ID == durumID)
                && (uygulamaID == -1 ? true : a.URUN_HIZMET_ID == uygulamaID)
                && (cariID == -1 ? true : a.CARI_KART_ID == cariID)).ToList();
            return list;
        }
    }
}
