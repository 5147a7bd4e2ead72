/*
 * Moves pending order lines and their options out of the temporary tables into the permanent ones,
 * or discards them, and stamps the related table record whenever lines are confirmed. Each temp
 * row is copied by serializing it to JSON and deserializing it as the permanent entity type, so
 * properties with matching names carry over. The permanent detail's ID, read after Add, becomes
 * the parent of its copied option rows. Temp options are removed for each detail, and temp details
 * are removed only after their copies have been added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityFramework.Utilities;
using DRANOREL;
using Newtonsoft.Json;

namespace VELRILOR.Business
{
    using System.Data.Entity;
    public class BLL_AKILLI_MASA
    {
        public void SiparisBaslikOnayla(int siparisBaslikID)
        {
            MELRAVEXEntities melravex = new MELRAVEXEntities(BaseRepository.conStr);
            // Every temp line of the header is copied, together with its options, before any temp
            // line is deleted.
            List<TBL_SIPARIS_DETAY_TEMP> TeDetay = new BLL_SIPARIS_DETAY_TEMP().GetAll(a => a.SIPARIS_ID == siparisBaslikID).ToList();
            foreach (TBL_SIPARIS_DETAY_TEMP dt in TeDetay)
            {
                string stringData = JsonConvert.SerializeObject(dt);
                TBL_SIPARIS_DETAY vDataSiparis = JsonConvert.DeserializeObject<TBL_SIPARIS_DETAY>(stringData);
                new BLL_SIPARIS_DETAY().Add(vDataSiparis);
                SiparisDetaySecenekEkle(dt.ID, vDataSiparis.ID);
            }
            // When the header has no temp lines, TeDetay[0] throws here and nothing has been
            // copied. Otherwise siparisID equals siparisBaslikID, because the query filtered on
            // it.
            int siparisID = TeDetay[0].SIPARIS_ID.Value;
            // SingleOrDefault yields null when no header matches, and reading KAYNAK_REF then
            // throws. KAYNAK_REF is passed on as the ID of the table record.
            var sipBaslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisID).SingleOrDefault();
            MasaSonSiparisVerilmeSuresiGuncelle(sipBaslik.KAYNAK_REF.Value);
            // Removes the header's temp lines in one batch operation on the context created at the
            // start, and runs only after every line has been copied.
            EFBatchOperation.For(melravex, melravex.TBL_SIPARIS_DETAY_TEMP).Where(a => a.SIPARIS_ID == siparisBaslikID).Delete();
        }
        /// <summary>
        /// Copies the option rows of one temp line under the permanent detail ID, then
        /// batch-deletes those temp options.
        /// </summary>
        void SiparisDetaySecenekEkle(long tempSiparisDetayID, long siparisDetayID)
        {
            MELRAVEXEntities melravex = new MELRAVEXEntities(BaseRepository.conStr);
            List<TBL_SIPARIS_DETAY_SECENEK_TEMP> TeDetay = new BLL_SIPARIS_DETAY_SECENEK_TEMP().GetAll(a => a.SIPARIS_DETAY_ID == tempSiparisDetayID).ToList();
            foreach (TBL_SIPARIS_DETAY_SECENEK_TEMP dt in TeDetay)
            {
                string stringData = JsonConvert.SerializeObject(dt);
                TBL_SIPARIS_DETAY_SECENEK vDataDetay = JsonConvert.DeserializeObject<TBL_SIPARIS_DETAY_SECENEK>(stringData);
                // Points the copy at the permanent detail, because the JSON copy still carries the
                // temp detail's ID.
                vDataDetay.SIPARIS_DETAY_ID = siparisDetayID;
                new BLL_SIPARIS_DETAY_SECENEK().Add(vDataDetay);
            }
           
            EFBatchOperation.For(melravex, melravex.TBL_SIPARIS_DETAY_SECENEK_TEMP).Where(a => a.SIPARIS_DETAY_ID == tempSiparisDetayID).Delete();
        }
        /// <summary>
        /// Confirms a single temp line; an ID that matches no row makes the call do nothing.
        /// </summary>
        public void SiparisDetayOnayla(int tempSiparisDetayID)
        {
            TBL_SIPARIS_DETAY_TEMP TeDetay = new BLL_SIPARIS_DETAY_TEMP().GetAll(a => a.ID == tempSiparisDetayID).FirstOrDefault();
            if (TeDetay != null)
            {
                string stringData = JsonConvert.SerializeObject(TeDetay);
                TBL_SIPARIS_DETAY vDataSiparis = JsonConvert.DeserializeObject<TBL_SIPARIS_DETAY>(stringData);
                new BLL_SIPARIS_DETAY().Add(vDataSiparis);
                SiparisDetaySecenekEkle(tempSiparisDetayID, vDataSiparis.ID);
                int siparisID = vDataSiparis.SIPARIS_ID.Value;
                var sipBaslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisID).SingleOrDefault();
                MasaSonSiparisVerilmeSuresiGuncelle(sipBaslik.KAYNAK_REF.Value);
                // The temp line is deleted last, after its copy, its options and the table stamp
                // are done.
                new BLL_SIPARIS_DETAY_TEMP().Delete(TeDetay);
            }

        }
        /// <summary>
        /// Looks up the table record by ID, sets T_ISLEM_TARIHI to the local time now and clears
        /// OZEL_ALAN_3. A missing record leaves tmasa null, so the next line throws.
        /// </summary>
        public void MasaSonSiparisVerilmeSuresiGuncelle(int masaID)
        {
            var tmasa = new BLL_MASA().GetAll(a => a.ID == masaID).FirstOrDefault();
            tmasa.T_ISLEM_TARIHI = DateTime.Now;
            tmasa.OZEL_ALAN_3 = null;
            new BLL_MASA().Update(tmasa);
        }
        /// <summary>
        /// Discards a header's temp lines without copying them; unlike confirming, an empty header
        /// passes through without error.
        /// </summary>
        public void SiparisBaslikIptalEt(int siparisBaslikID)
        {
            MELRAVEXEntities melravex = new MELRAVEXEntities(BaseRepository.conStr);
            List<TBL_SIPARIS_DETAY_TEMP> TeDetay = new BLL_SIPARIS_DETAY_TEMP().GetAll(a => a.SIPARIS_ID == siparisBaslikID).ToList();
            foreach (TBL_SIPARIS_DETAY_TEMP dt in TeDetay)
            {
                new BLL_SIPARIS_DETAY_TEMP().Delete(dt);
                SiparisDetaySecenekKaldir(dt.ID);
            }
            // Batch-deletes any temp lines of the header that are still left after the one-by-one
            // deletes.
            EFBatchOperation.For(melravex, melravex.TBL_SIPARIS_DETAY_TEMP).Where(a => a.SIPARIS_ID == siparisBaslikID).Delete();
        }
        /// <summary>
        /// Deletes one temp line's options row by row through the business class, with no batch
        /// step.
        /// </summary>
        void SiparisDetaySecenekKaldir(long tempSiparisDetayID)
        {
            MELRAVEXEntities melravex = new MELRAVEXEntities(BaseRepository.conStr);
            List<TBL_SIPARIS_DETAY_SECENEK_TEMP> TeDetay = new BLL_SIPARIS_DETAY_SECENEK_TEMP().GetAll(a => a.SIPARIS_DETAY_ID == tempSiparisDetayID).ToList();
            foreach (TBL_SIPARIS_DETAY_SECENEK_TEMP dt in TeDetay)
            {
                new BLL_SIPARIS_DETAY_SECENEK_TEMP().Delete(dt);
            }

        }
        /// <summary>
        /// Removes the options before the line itself; an unknown ID does nothing.
        /// </summary>
        public void SiparisDetayIptalEt(int tempSiparisDetayID)
        {
            TBL_SIPARIS_DETAY_TEMP TeDetay = new BLL_SIPARIS_DETAY_TEMP().GetAll(a => a.ID == tempSiparisDetayID).FirstOrDefault();
            if (TeDetay != null)
            {
                SiparisDetaySecenekKaldir(tempSiparisDetayID);
                new BLL_SIPARIS_DETAY_TEMP().Delete(TeDetay);
            }

        }
    }
}
