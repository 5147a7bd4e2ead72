/*
 * Holds private working state for the TBL_YAZICI business class, all created empty or at default
 * values with each instance: a VW_SIPARIS_DETAY list, three report-view lists, a TBL_YAZICI
 * record, two timestamps, a decimal starting at zero and a float starting at 10.
 */
using DRANOREL;
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace VELRILOR.Business
{
    public partial class BLL_YAZICI : BllBaseAbstract<TBL_YAZICI>
    {
      

        private List<VW_SIPARIS_DETAY> siparisDetaylari = new List<VW_SIPARIS_DETAY>();
        private List<VW_RPR_ODEME_DETAY_GUNSONU> yazdirRapor = new List<VW_RPR_ODEME_DETAY_GUNSONU>();
        private List<VW_RPR_SIPARIS_DETAY_GUN_SONU> yazdirkategoriRapor = new List<VW_RPR_SIPARIS_DETAY_GUN_SONU>();
        private List<VW_RPR_SIPARIS_DETAY_GUN_SONU> yazdirPesonelRapor = new List<VW_RPR_SIPARIS_DETAY_GUN_SONU>();
        private TBL_YAZICI aktifYazici = new TBL_YAZICI();

        /// <summary>
        /// Both dates start as the moment the instance is created.
        /// </summary>
        DateTime paramTarih1 = DateTime.Now;
        DateTime paramTarih2 = DateTime.Now;
        decimal toplamIskonto = 0;
        private float Offset = 10;

        public void HesapFisiYazdirDx(int siparisID, int _yaziciID, int masaID, bool tekrarYazdir, string directory)
        {
           
        }
    }
}
