/*
 * Pushes status changes to table-bound WebSocket clients on the "/gsp" service, using shared
 * static lists in StaticSinif keyed by WEB_SOCKET_KEY and MASA. SmartOturumGuncelle wraps
 * onayBilgisi and islem in an IslemSonucu and picks a path by islem. Path 1 updates or disconnects
 * sessions from akilliMasaOnayliOturumListesi; paths 2 and 3 set a status on an entry of the
 * matching request list and send it to the table's approved sessions. A live session is matched by
 * comparing an entry's WEB_SOCKET_KEY with the session's Sec-WebSocket-Key handshake header.
 */
using DRANOREL.Entity;
using Newtonsoft.Json;
using System.Linq;
using WebSocketSharp.Server;

namespace VELRILOR.WebSocket
{
    public class Yardimci
    {
        /// <summary>
        /// islem selects the path; values other than 1, 2 or 3 build the result but send nothing.
        /// masaAdi is read only when islem is 1 and onayBilgisi is 99.
        /// </summary>
        public void SmartOturumGuncelle(WSKullanici oturumBilgisi, int onayBilgisi, string masaAdi, int islem)
        {
            var oturumlar = WsServerProvider.wssv.WebSocketServices.Hosts.Where(a => a.Path == "/gsp").FirstOrDefault();
            IslemSonucu _sonuc = new IslemSonucu();
            _sonuc.Sonuc = onayBilgisi;
            // Each reply carries onayBilgisi as Sonuc and islem as SonucObject_2.
            _sonuc.SonucObject_2 = islem;

            if (islem == 1)
            {
                // 99 closes every session whose key is listed in akilliMasaOnayliOturumListesi
                // under table masaAdi, and sends no message.
                if (onayBilgisi == 99)
                {
                    var _hedefler = VELRILOR.Base.StaticSinif.akilliMasaOnayliOturumListesi.Where(a => a.MASA == masaAdi);
                    foreach (var item in _hedefler)
                    {
                        var hedefOturum = oturumlar.Sessions.Sessions.Where(a => a.Context.SecWebSocketKey == item.WEB_SOCKET_KEY).FirstOrDefault();
                        oturumlar.Sessions.CloseSession(hedefOturum.ID);
                    }
                }
                else
                {
                    var hedefOturum = oturumlar.Sessions.Sessions.Where(a => a.Context.SecWebSocketKey == oturumBilgisi.WEB_SOCKET_KEY).FirstOrDefault();
                    var onayVerenKullanici = VELRILOR.Base.StaticSinif.akilliMasaOnayliOturumListesi.Where(a => a.WEB_SOCKET_KEY == oturumBilgisi.WEB_SOCKET_KEY).FirstOrDefault();

                    // The status is stored only when the caller has an entry in the approved list,
                    // but the reply goes to the caller either way.
                    if (onayVerenKullanici != null)
                    {
                        onayVerenKullanici.AKILLI_MASA_ONAY_DURUMU = onayBilgisi;
                    }

                    oturumlar.Sessions.SendTo(JsonConvert.SerializeObject(_sonuc, Formatting.Indented), hedefOturum.ID);
                }
            }
            else if (islem == 2 || islem == 3)
            {
                WSKullanici durumGuncellenecekKullanici = null;
                if (islem == 2)
                {
                    durumGuncellenecekKullanici = VELRILOR.Base.StaticSinif.akilliMasaGarsonCagirmaListesi.Where(a => a.WEB_SOCKET_KEY == oturumBilgisi.WEB_SOCKET_KEY).FirstOrDefault();
                }
                else if (islem == 3)
                {
                    durumGuncellenecekKullanici = VELRILOR.Base.StaticSinif.akilliMasaHesapIstemeListesi.Where(a => a.WEB_SOCKET_KEY == oturumBilgisi.WEB_SOCKET_KEY).FirstOrDefault();
                }

                if (durumGuncellenecekKullanici != null)
                {
                    // Recipients are the approved sessions of the found entry's table, not of
                    // masaAdi.
                    var onayVerilecekOturumlar = VELRILOR.Base.StaticSinif.akilliMasaOnayliOturumListesi.Where(a => a.MASA == durumGuncellenecekKullanici.MASA);
                    if (islem == 2)
                    {
                        durumGuncellenecekKullanici.GARSON_CAGIRMA_ONAY_DURUMU = onayBilgisi;
                    }
                    else if (islem == 3)
                    {
                        durumGuncellenecekKullanici.HESAP_ISTEME_ONAY_DURUMU = onayBilgisi;
                    }

                    foreach (var item in onayVerilecekOturumlar)
                    {
                        var hedefOturum = oturumlar.Sessions.Sessions.Where(a => a.Context.SecWebSocketKey == item.WEB_SOCKET_KEY).FirstOrDefault();

                        // For onayBilgisi 2, every recipient gets Sonuc 0 instead of 2. The result
                        // object is shared across the loop, so the change holds for all sends.
                        if (onayBilgisi == 2)
                        {
                            _sonuc.Sonuc = 0;
                        }

                        oturumlar.Sessions.SendTo(JsonConvert.SerializeObject(_sonuc, Formatting.Indented), hedefOturum.ID);
                    }

                    // Status 2 ends the request. The list is replaced by a copy without any entry
                    // of that table, so every entry for the table is removed, not only the
                    // caller's. The swap is made under WsServerAuth.oturumKilidi.
                    if (onayBilgisi == 2)
                    {
                        lock (WsServerAuth.oturumKilidi)
                        {
                        if (islem == 2)
                        {
                            VELRILOR.Base.StaticSinif.akilliMasaGarsonCagirmaListesi = VELRILOR.Base.StaticSinif.akilliMasaGarsonCagirmaListesi.Where(a => a.MASA != durumGuncellenecekKullanici.MASA).ToList();
                        }
                        else if (islem == 3)
                        {
                            VELRILOR.Base.StaticSinif.akilliMasaHesapIstemeListesi = VELRILOR.Base.StaticSinif.akilliMasaHesapIstemeListesi.Where(a => a.MASA != durumGuncellenecekKullanici.MASA).ToList();
                        }
                        }
                    }
                }
            }
        }
    }
}
