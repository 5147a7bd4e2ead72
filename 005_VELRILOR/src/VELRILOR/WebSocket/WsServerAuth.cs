/*
 * WebSocket behavior for table sessions. When a connection opens on "/gsp", it decodes a base64
 * JSON user record from the "kb" query parameter and tags it with the connection's
 * Sec-WebSocket-Key. It then adds the record to a shared session list, subject to a per-table
 * limit and an auto-approval flag read from the system settings. Messages with MODUL 100 or 101
 * queue one waiter-call or bill request per table. Close and error remove this connection's
 * entries from all three shared lists. Every access to those StaticSinif lists happens under the
 * static oturumKilidi lock, which serializes concurrent connections. For paths other than "/gsp",
 * OnOpen does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;
using ZENLIB;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using DRANOREL.Entity;
using VELRILOR.Base;
using DRANOREL;
using VELRILOR.Business.Sabit;

namespace VELRILOR.WebSocket
{
    public class WsServerAuth : WebSocketBehavior
    {
        /// <summary>
        /// Guards the three StaticSinif lists. OnClose and OnError replace those lists with new
        /// instances, so readers must hold this lock too.
        /// </summary>
        internal static readonly object oturumKilidi = new object();

        protected override void OnOpen()
        {
                if ((Context.WebSocket.Url).AbsolutePath == "/gsp")
                {
                    // Uses the first settings row, or an empty SBT_SISTEM when there is none.
                    SBT_SISTEM sistemAyarlari = new Business.Sabit.BLL_SISTEM().GetAll().FirstOrDefault();
                    if (sistemAyarlari == null)
                        sistemAyarlari = new SBT_SISTEM();
                    // The settings JSON supplies AKILLI_MASA_OTURUM_SINIR and
                    // AKILLI_MASA_OTOMATIK_ONAY.
                    Ayarlar obj = JsonConvert.DeserializeObject<Ayarlar>(sistemAyarlari.AYAR_JSON);
                    string webSocketKey = Context.SecWebSocketKey;
                    // The user record comes from the "kb" query parameter as base64-encoded JSON;
                    // if it is missing or malformed, this call throws before anything is
                    // registered.
                    WSKullanici wsKullaniciBilgisi = JsonConvert.DeserializeObject<WSKullanici>(StringOps.Base64Decode(Context.QueryString.Get("kb")));
                    // The Sec-WebSocket-Key identifies this connection. OnClose and OnError use it
                    // to find and remove this connection's entries.
                    wsKullaniciBilgisi.WEB_SOCKET_KEY = webSocketKey;
                    // Result code: 0 sends no update (the record is pending or already
                    // registered), 1 means auto-approved, and 3 means the table's limit was
                    // reached.
                    int oturumOnayBilgisi = 0;
                    lock (oturumKilidi)
                    {
                    // Counts only approved (status 1) sessions at this table, so pending ones do
                    // not use up the limit. With a limit of 2 and two approved sessions, 2 < 2 is
                    // false and the code becomes 3.
                    List<WSKullanici> akilliMasaOturumSayisi = StaticSinif.akilliMasaOnayliOturumListesi.Where(a => a.MASA == wsKullaniciBilgisi.MASA && a.AKILLI_MASA_ONAY_DURUMU == 1).ToList();
                    if (akilliMasaOturumSayisi.Count < obj.AKILLI_MASA_OTURUM_SINIR)
                    {
                        // Stops the same connection from being added twice.
                        var isKullaniciKayitliMi = StaticSinif.akilliMasaOnayliOturumListesi.Where(a => a.WEB_SOCKET_KEY == webSocketKey).FirstOrDefault();
                        if (isKullaniciKayitliMi == null)
                        {
                            if (obj.AKILLI_MASA_OTOMATIK_ONAY)
                            {
                                wsKullaniciBilgisi.AKILLI_MASA_ONAY_DURUMU = 1;
                                oturumOnayBilgisi = 1;
                            }
                            else
                            {
                                // Status 0 stays in the list as pending; the code remains 0, so no
                                // update is sent.
                                wsKullaniciBilgisi.AKILLI_MASA_ONAY_DURUMU = 0;
                            }
                            StaticSinif.akilliMasaOnayliOturumListesi.Add(wsKullaniciBilgisi);                           
                        }
                    }
                    else
                    {
                        oturumOnayBilgisi = 3;
                    }
                    }
                    // Runs after the lock is released, so the update call does not hold up other
                    // connections.
                    if (oturumOnayBilgisi != 0)
                        new Yardimci().SmartOturumGuncelle(wsKullaniciBilgisi, oturumOnayBilgisi, "", 1);
                }
        }
        protected override void OnMessage(MessageEventArgs e)
        {
            // MODUL must be present and numeric; otherwise the dynamic cast throws.
            dynamic jo = JsonConvert.DeserializeObject<Object>(e.Data);
            int modul = (int)jo.MODUL;
            // The sender is decoded again from the query string, not from the message body, which
            // gives a fresh object for this request.
            WSKullanici wsKullaniciBilgisi = JsonConvert.DeserializeObject<WSKullanici>(StringOps.Base64Decode(Context.QueryString.Get("kb")));

            if (modul == 100)
            {
                #region Garson Çağırma Opsiyonu
                var webSocketKey = Context.SecWebSocketKey;

                lock (oturumKilidi)
                {
                // At most one waiter-call entry is kept per table, so further requests from that
                // table are ignored while one is queued.
                var garsonCagirmaListesi = StaticSinif.akilliMasaGarsonCagirmaListesi.Where(p => p.MASA == wsKullaniciBilgisi.MASA).FirstOrDefault();
                if (garsonCagirmaListesi == null)
                {
                    wsKullaniciBilgisi.WEB_SOCKET_KEY = webSocketKey;
                    wsKullaniciBilgisi.GARSON_CAGIRMA_ONAY_DURUMU = 0;
                    StaticSinif.akilliMasaGarsonCagirmaListesi.Add(wsKullaniciBilgisi);
                }
                }
                #endregion
            }
            else if (modul == 101)
            {
                #region Hesap İsteme Opsiyonu
                var webSocketKey = Context.SecWebSocketKey;

                lock (oturumKilidi)
                {
                // Same rule for bill requests: one entry per table at a time. MODUL values other
                // than 100 and 101 are ignored.
                var garsonCagirmaListesi = StaticSinif.akilliMasaHesapIstemeListesi.Where(p => p.MASA == wsKullaniciBilgisi.MASA).FirstOrDefault();
                if (garsonCagirmaListesi == null)
                {
                    wsKullaniciBilgisi.WEB_SOCKET_KEY = webSocketKey;
                    wsKullaniciBilgisi.HESAP_ISTEME_ONAY_DURUMU = 0;
                    StaticSinif.akilliMasaHesapIstemeListesi.Add(wsKullaniciBilgisi);
                }
                }
                #endregion
            }

            
        }

        protected override void OnClose(CloseEventArgs e)
        {
            lock (oturumKilidi)
            {
            // Rebuilds each list without this connection's entries and assigns the new list to the
            // static field, which is why the lock is needed.
            StaticSinif.akilliMasaOnayliOturumListesi = StaticSinif.akilliMasaOnayliOturumListesi.Where(a => a.WEB_SOCKET_KEY != Context.SecWebSocketKey).ToList();
            StaticSinif.akilliMasaGarsonCagirmaListesi = StaticSinif.akilliMasaGarsonCagirmaListesi.Where(a => a.WEB_SOCKET_KEY != Context.SecWebSocketKey).ToList();
            StaticSinif.akilliMasaHesapIstemeListesi = StaticSinif.akilliMasaHesapIstemeListesi.Where(a => a.WEB_SOCKET_KEY != Context.SecWebSocketKey).ToList();
            }

        }

        protected override void OnError(WebSocketSharp.ErrorEventArgs e)
        {
            lock (oturumKilidi)
            {
            // Does the same cleanup as OnClose, so a connection that fails leaves no entries
            // behind.
            StaticSinif.akilliMasaOnayliOturumListesi = StaticSinif.akilliMasaOnayliOturumListesi.Where(a => a.WEB_SOCKET_KEY != Context.SecWebSocketKey).ToList();
            StaticSinif.akilliMasaGarsonCagirmaListesi = StaticSinif.akilliMasaGarsonCagirmaListesi.Where(a => a.WEB_SOCKET_KEY != Context.SecWebSocketKey).ToList();
            StaticSinif.akilliMasaHesapIstemeListesi = StaticSinif.akilliMasaHesapIstemeListesi.Where(a => a.WEB_SOCKET_KEY != Context.SecWebSocketKey).ToList();
            }

        }
   }
}
