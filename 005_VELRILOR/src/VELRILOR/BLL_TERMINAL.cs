/*
 * Keeps terminal records within the licensed user limit and records the active terminal count on
 * the license side. Both public methods open contexts on the license and main connection strings
 * and read the license row for the firm's CariID. They count active terminals and add, update or
 * delete a terminal. They then pass the resulting count to the private helper, which writes it to
 * a per-license row. Outcomes come back as IslemSonucu status codes instead of exceptions.
 */
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Linq;
using ZEN_DAL.Model;

namespace VELRILOR.Business
{
    public class BLL_TERMINAL : BllBaseAbstract<TBL_TERMINAL>
    {
        /// <summary>
        /// Adds the terminal when its ID is -1 and updates it otherwise. Sonuc is 1 with the
        /// terminal in SonucObject on success, 2 when the license limit blocks it, and 99 with the
        /// exception in SonucObject when anything throws.
        /// </summary>
        public IslemSonucu TerminalEkleGuncelle(TBL_TERMINAL terminal)
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                JalmevexLisansEntities jalmevexLisansEntities = new JalmevexLisansEntities(BaseRepository.conStrLisans);
                MRCEntities jalmevexMrcEntities = new MRCEntities(BaseRepository.conStr);
                // Takes the first license view row for this firm's CariID with UYGULAMA_ID 3;
                // FirstOrDefault yields null when no row matches.
                VW_LISANS jalmevexModulendb = jalmevexLisansEntities.VW_LISANS.Where(a => a.CARIKART_ID == BaseRepository.firmaConfig.CariID && a.UYGULAMA_ID == 3).FirstOrDefault();
                // Only rows with AKTIF true are counted; this figure is both checked against the
                // limit and stored back afterwards.
                var terminalSayisi = jalmevexMrcEntities.TBL_TERMINAL.Where(a => a.AKTIF == true).Count();
                if (terminal.ID == -1)
                {
                    // Strict less-than: with a limit of 5 and 4 active terminals the new one is
                    // added and the count becomes 5, while 5 active gives Sonuc 2.
                    if (terminalSayisi < jalmevexModulendb.KULLANICI_SAYISI)
                    {
                        // New terminals start active so that later counts include them.
                        terminal.AKTIF = true;
                        terminal.T_ISLEM_TARIHI = DateTime.Now;
                        new BLL_TERMINAL().Add(terminal);
                        // Keeps the local count in step with the insert, so the stored figure
                        // includes the new terminal without another query.
                        terminalSayisi++;
                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucObject = terminal;
                    }
                    //Yeni Terminal Eklenemedi
                    else
                    {
                        islemSonucu.Sonuc = 2;
                    }
                }
                else
                {
                    // Less-than-or-equal because the edited terminal is already counted: 5 active
                    // with a limit of 5 still allows the update.
                    if (terminalSayisi <= jalmevexModulendb.KULLANICI_SAYISI)
                    {
                        new BLL_TERMINAL().Update(terminal);
                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucObject = terminal;
                    }
                    else
                    {
                        islemSonucu.Sonuc = 2;
                    }
                }
                // Reached after both success and limit outcomes, so the license figure is
                // refreshed whichever branch ran.
                jalmevexModulendb.AKTIF_KULLANICI_SAYISI = terminalSayisi;
                FirmaSubeKullaniciSayisiGuncelle(jalmevexModulendb);
                return islemSonucu;
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucObject = ex;
                return islemSonucu;
            }


        }

        //Terminal Sil

        public IslemSonucu TerminalSil(int terminalID)
        {
            // Deletes the terminal and detaches its users. Sonuc is 1 when Delete returns true, 0
            // otherwise, and 99 with the exception in Exception on any throw.
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                JalmevexLisansEntities jalmevexLisansEntities = new JalmevexLisansEntities(BaseRepository.conStrLisans);
                MRCEntities jalmevexMrcEntities = new MRCEntities(BaseRepository.conStr);
                VW_LISANS jalmevexModulendb = jalmevexLisansEntities.VW_LISANS.Where(a => a.CARIKART_ID == BaseRepository.firmaConfig.CariID && a.UYGULAMA_ID == 3).FirstOrDefault();
                var terminalSayisi = jalmevexMrcEntities.TBL_TERMINAL.Where(a => a.AKTIF == true).Count();
                bool result = false;
                var terminaldb = new BLL_TERMINAL().GetAll(a => a.ID == terminalID).FirstOrDefault();
                // Users are loaded before the delete so that their TERMINAL_ID can be cleared
                // afterwards, each with its own Update call.
                var kullanicilardb = new BLL_KULLANICI().GetAll(a => a.TERMINAL_ID == terminalID).ToList();
                if (terminaldb != null)
                    result = new BLL_TERMINAL().Delete(terminaldb);
                foreach (var item in kullanicilardb)
                {
                    // The user records are kept, and only their terminal link is cleared.
                    item.TERMINAL_ID = null;
                    new BLL_KULLANICI().Update(item);
                }
                // The count read before the delete is reduced by one and stored, e.g. 5 active
                // becomes 4.
                terminalSayisi--;
                jalmevexModulendb.AKTIF_KULLANICI_SAYISI = terminalSayisi;
                FirmaSubeKullaniciSayisiGuncelle(jalmevexModulendb);
                islemSonucu.Sonuc = result ? 1 : 0;
                return islemSonucu;
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return islemSonucu;
            }
        }

        /// <summary>
        /// Creates or updates the TBL_FIRMA_SUBE_KULLANICI_SAYISI row keyed by the license ID,
        /// copying AKTIF_KULLANICI_SAYISI, using its own context and saving once on either path.
        /// </summary>
        private void FirmaSubeKullaniciSayisiGuncelle(VW_LISANS lisans)
        {
            JalmevexLisansEntities jalmevexLisansEntities = new JalmevexLisansEntities(BaseRepository.conStrLisans);
            var firmaSubeKullanicininfo = jalmevexLisansEntities.TBL_FIRMA_SUBE_KULLANICI_SAYISI.Where(a => a.LISANS_ID == lisans.ID).FirstOrDefault();
            if (firmaSubeKullanicininfo == null)
            {//yeni kaydı ekliyoruz firma ici aktif kullanici sayisini gostermek icin
                firmaSubeKullanicininfo = new TBL_FIRMA_SUBE_KULLANICI_SAYISI();
                firmaSubeKullanicininfo.AKTIF_KULLANICI_SAYISI = lisans.AKTIF_KULLANICI_SAYISI;
                firmaSubeKullanicininfo.LISANS_ID = lisans.ID;
                jalmevexLisansEntities.TBL_FIRMA_SUBE_KULLANICI_SAYISI.Add(firmaSubeKullanicininfo);
                jalmevexLisansEntities.SaveChanges();
            }
            else
            {//olan kaydı update edecegiz bilgileri eklemek icin
                firmaSubeKullanicininfo.AKTIF_KULLANICI_SAYISI= lisans.AKTIF_KULLANICI_SAYISI;
                // Marking the whole entry Modified makes SaveChanges write every column of the
                // row.
                jalmevexLisansEntities.Entry(firmaSubeKullanicininfo).State = System.Data.Entity.EntityState.Modified;
                jalmevexLisansEntities.SaveChanges();
            }
        }
    }
}
