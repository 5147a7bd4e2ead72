/*
 * Login endpoints built on the VW_KULLANICI view through BLL_VIEW_KULLANICI and on the WebSocket
 * host at path /giris held by WsServerProvider. GirisYap finds a user by password alone and limits
 * logins twice: by the licensed user count in BaseRepository.firmaConfig, and by the open /giris
 * sessions, whose kb query values carry Base64 JSON of each connected user. On success it blanks
 * SIFRE and sets an encrypted kb cookie, which UI reads back later. The other actions log in by
 * ID, look up a user's terminal, or pick or create a demo user for a permission group. Each action
 * answers HTTP 200, and the outcome is in the IslemSonucu Sonuc code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using EntityFramework.Utilities;
using VELRILOR.WebSocket;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using TELVILIN.Araclar;
using Newtonsoft.Json;
using ZENLIB;
using WebSocketSharp;

namespace TELVILIN.Controllers.Giris
{
    public class GirisController : ApiController
    {
        /// <summary>
        /// One result object per controller instance, so per request; each action fills it and
        /// returns it.
        /// </summary>
        private IslemSonucu islemSonucu = new IslemSonucu();

        [HttpGet]
        public IHttpActionResult ServisBaglantiDenemesi()
        {
            // This local hides the field. There is no try block here, so a database failure in the
            // query below escapes as an unhandled exception instead of a Sonuc code.
            IslemSonucu islemSonucu = new IslemSonucu();
            // The fetched user is thrown away; the query only shows that the user table can be
            // reached.
            TBL_KULLANICI test = new BLL_KULLANICI().GetAll().FirstOrDefault();
            islemSonucu.Sonuc = 1;
            islemSonucu.SonucMesaji = "ServisKontrolu Basarılı";
            return Ok(islemSonucu);
        }
        [HttpPost]
        public IHttpActionResult GirisYapMsmart()
        {
            try
            {
                // When kullaniciID is absent, the lookup runs with -1. A non-numeric value makes
                // int.Parse throw, which gives Sonuc 99.
                int kullaniciID = -1;
                if (HttpContext.Current.Request.Form.Get("kullaniciID") != null)
                {
                    kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullaniciID"));
                }

                VW_KULLANICI kullanici = new BLL_VIEW_KULLANICI().GetAll(a => a.ID == kullaniciID && a.AKTIFLIK == true).FirstOrDefault();

                if (kullanici != null)
                {
                    // SIFRE is blanked before serializing, so neither the encrypted SonucMesaji
                    // nor SonucObject carries the password.
                    kullanici.SIFRE = "";

                    // SonucMesaji holds the Crypto-encrypted JSON of the user, the same form
                    // GirisYap puts in the kb cookie.
                    islemSonucu.SonucMesaji = new Crypto().EncryptString(JsonConvert.SerializeObject(kullanici));
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucObject = kullanici;
                }
                else
                {
                    islemSonucu.Sonuc = 2;
                    islemSonucu.Exception = "Kullanıcı Yok veya Aktif Değil !";
                }

                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }

        }
        [HttpPost]
        public IHttpActionResult GirisYap()
        {
            try
            {
                string txtsifre = "";
                int kullaniciID = -1;
                // Finds the WebSocket host at /giris; if there is none, webServis is null, the
                // session count below throws, and the result is Sonuc 99.
                var webServis = WsServerProvider.wssv.WebSocketServices.Hosts.Where(a => a.Path == "/giris").FirstOrDefault();
                int lisanssayisi = BaseRepository.firmaConfig.KullaniciSayisi;
                // Login is allowed while the open session count is at most KullaniciSayisi. With a
                // limit of 5, five open sessions still pass; six are refused with Sonuc 98.
                int bagliterminal = webServis.Sessions.Sessions.Count();
                if (HttpContext.Current.Request.Form.Get("txtsifre") != null)
                {
                    txtsifre = HttpContext.Current.Request.Form.Get("txtsifre");
                }
                if (HttpContext.Current.Request.Form.Get("kullaniciID") != null)
                {
                    kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullaniciID"));
                }
                List<WSKullanici> kullaniciListesi = new List<WSKullanici>();
                // The active user is matched by password only. kullaniciID is parsed above but is
                // used only in the lookup by ID further down.
                VW_KULLANICI kullanici = new BLL_VIEW_KULLANICI().GetAll(a => a.SIFRE == txtsifre && a.AKTIFLIK == true).FirstOrDefault();

                if (kullanici != null && bagliterminal <= lisanssayisi)
                {

                    // Rebuilds the list of connected users by Base64-decoding each session's kb
                    // query value and deserializing it as WSKullanici JSON. An exception while
                    // reading any one session ends the whole request with Sonuc 99.
                    foreach (var item in webServis.Sessions.Sessions)
                    {
                        string base64 = item.Context.QueryString.Get("kb");
                        string dc = StringOps.Base64Decode(base64);
                        WSKullanici kullaniciBase64 = JsonConvert.DeserializeObject<WSKullanici>(dc);
                        kullaniciListesi.Add(kullaniciBase64);
                    }
                    var kullaniciSifreKontrolu = kullaniciListesi.Where(a => a.SIFRE == txtsifre).ToList();
                    // Count < 2 lets a login through when at most one open session already uses
                    // this password. Two or more give Sonuc 5, with the first such session's user
                    // in SonucObject.
                    if (kullaniciSifreKontrolu.Count < 2)
                    {
                        // The same rule per terminal: sessions whose BAGLI_TERMINAL_ID equals this
                        // user's TERMINAL_ID are counted, and IDs of -1 or lower never count. Two
                        // or more give Sonuc 6 with the first match.
                        var kullaniciTerminalKontrolu = kullaniciListesi.Where(a => a.BAGLI_TERMINAL_ID == kullanici.TERMINAL_ID && a.BAGLI_TERMINAL_ID > -1).ToList();
                        if (kullaniciTerminalKontrolu.Count < 2)
                        {
                            if (kullanici == null)
                            {
                                kullanici = new BLL_VIEW_KULLANICI().GetAll(a => a.ID == kullaniciID && a.AKTIFLIK == true).FirstOrDefault();
                            }

                            if (kullanici != null)
                            {
                                kullanici.SIFRE = "";
                                // The kb cookie holds the encrypted user JSON with SIFRE blanked.
                                // It expires 20 minutes after this login, by server time, and UI
                                // reads it back by the name kb.
                                HttpCookie cookie = new HttpCookie("kb", new Crypto().EncryptString(JsonConvert.SerializeObject(kullanici)));
                                cookie.Expires = DateTime.Now.AddMinutes(20);
                                HttpContext.Current.Response.Cookies.Set(cookie);
                                islemSonucu.Sonuc = 1;
                                islemSonucu.SonucObject = kullanici;
                                // SonucObject_1 is filled only when the user has a TERMINAL_ID and
                                // that terminal row exists; otherwise it stays unset.
                                if (kullanici.TERMINAL_ID != null)
                                {
                                    TBL_TERMINAL terminal = new BLL_TERMINAL().GetAll(a => a.ID == kullanici.TERMINAL_ID).FirstOrDefault();
                                    if (terminal != null)
                                    {
                                        islemSonucu.SonucObject_1 = terminal;
                                    }
                                }
                            }
                            else
                            {
                                islemSonucu.Sonuc = 2;
                                islemSonucu.Exception = "Kullanıcı Yok veya Aktif Değil !";
                            }                       
                        }
                        else
                        {
                            islemSonucu.SonucObject = kullaniciTerminalKontrolu[0];
                            islemSonucu.Sonuc = 6;
                        }
                    }
                    else
                    {
                        islemSonucu.SonucObject = kullaniciSifreKontrolu[0];
                        islemSonucu.Sonuc = 5;
                    }
                }
                else if (kullanici == null)
                {
                    islemSonucu.SonucMesaji = "Girilen şifreye ait bir kullanıcı bulunamdı.";
                    islemSonucu.Sonuc = 99;
                }
                else
                {
                    islemSonucu.SonucMesaji = "Kullanıcı sınırı aşılmıştır.";
                    islemSonucu.Sonuc = 98;
                }
                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }

        }
        [HttpPost]
        public IHttpActionResult TerminalBilgisiGetirByKullaniciSifre()
        {
            try
            {
                string txtsifre = "";
                if (HttpContext.Current.Request.Form.Get("txtsifre") != null)
                {
                    txtsifre = HttpContext.Current.Request.Form.Get("txtsifre");
                }
                // Codes: 1 with the terminal ID in SonucObject, 97 when no active user has the
                // password, 98 when the user has no TERMINAL_ID, and 99 when the terminal row is
                // missing or anything throws.
                VW_KULLANICI kullanici = new BLL_VIEW_KULLANICI().GetAll(a => a.SIFRE == txtsifre && a.AKTIFLIK == true).FirstOrDefault();
                if (kullanici != null)
                {
                    if (kullanici.TERMINAL_ID != null)
                    {
                        TBL_TERMINAL terminal = new BLL_TERMINAL().GetAll(a => a.ID == kullanici.TERMINAL_ID).FirstOrDefault();
                        if (terminal != null)
                        {
                            islemSonucu.Sonuc = 1;
                            islemSonucu.SonucObject = terminal.ID;
                        }
                        else
                        {
                            islemSonucu.Sonuc = 99;
                        }
                    }
                    else
                    {
                        islemSonucu.SonucObject = null;
                        islemSonucu.Sonuc = 98;
                    }
                }
                else
                {
                    islemSonucu.Sonuc = 97;
                }

                return Ok(islemSonucu);
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }
        [HttpGet]
        public IHttpActionResult UI()
        {
            // Returns what KullaniciGetirCookie yields for the kb cookie set by GirisYap. There is
            // no try block, so a failure here is not wrapped in an IslemSonucu.
            YardimciMetodlar yrd = new YardimciMetodlar();
            return Ok(yrd.KullaniciGetirCookie("kb"));
        }

        [HttpPost]
        public IHttpActionResult DemoGirisYap()
        {
            try
            {
                // A missing yetkiGrup leaves group 0; a non-numeric value throws and gives Sonuc
                // 99.
                int yetkiGrup = 0;
                if (HttpContext.Current.Request.Form.Get("yetkiGrup") != null)
                {
                    yetkiGrup = int.Parse(HttpContext.Current.Request.Form.Get("yetkiGrup"));
                }
                
                List<VW_KULLANICI> kullaniciListesi = new BLL_VIEW_KULLANICI().GetAll(a =>  a.YETKI_GRUP == yetkiGrup && a.AKTIFLIK == true).ToList();

                if (kullaniciListesi != null)
                {
                    // Returns the group's first active user. When the group has none, one is
                    // created through OtomatikKullaniciOlustur. Both cases report Sonuc 1, even
                    // when creation returns null.
                    if (kullaniciListesi.Count >0)
                    {                        
                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucObject = kullaniciListesi[0];
                    }
                    else if (kullaniciListesi.Count ==0)
                    {
                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucObject =  OtomatikKullaniciOlustur(yetkiGrup);
                    }

                    return Ok(islemSonucu);
                  
                }
                else
                {
                    islemSonucu.Sonuc = 98;
                    islemSonucu.Exception = "Kullanıcı Listesi NULL !";
                    return Ok(islemSonucu);
                }             
            }
            catch (Exception exp)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = exp;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Creates an active user for the given group and returns the group's first active user
        /// read back from the view, or null if the view shows none. Groups 3 and 5 also get
        /// permission rows covering every BLL_BOLGE or BLL_BOLUM record.
        /// </summary>
        private VW_KULLANICI OtomatikKullaniciOlustur(int YetkiGrupID)
        {
            string kullaniciAdi = "";

            // Groups 1 to 5 and 9 each get a fixed display name; any other ID leaves ADI_SOYADI
            // empty.
            if (YetkiGrupID ==1)
            {
                kullaniciAdi = "Sistem Yöneticisi"; 
            }
            if (YetkiGrupID == 2)
            {
                kullaniciAdi = "Kasiyer Kullanıcısı";
            }
            if (YetkiGrupID == 3)
            {
                kullaniciAdi = "Garson Kullanıcısı";
            }
            if (YetkiGrupID == 4)
            {
                kullaniciAdi = "Şef Kullanıcısı";
            }
            if (YetkiGrupID == 5)
            {
                kullaniciAdi = "Üretim Personeli";
            }
            if (YetkiGrupID == 9)
            {
                kullaniciAdi = "Terminal Kullanıcısı";
            }

            TBL_KULLANICI kullanici = new TBL_KULLANICI();
            kullanici.ADI_SOYADI = kullaniciAdi;
            kullanici.AKTIF = true;
            kullanici.AKTIFLIK = true;
            kullanici.KASA_ID = 1;
            kullanici.KULLANICI_ADI = "";
            // SIFRE is a new GUID string on every call, so the created user is never given a
            // password the caller chose.
            kullanici.SIFRE = Guid.NewGuid().ToString();
            kullanici.YETKI_GRUP = YetkiGrupID;
            kullanici.REFERANS_TIP = 1;
            new BLL_KULLANICI().Add(kullanici);
            // For groups 3 and 5, the user's existing TBL_KULLANICI_YETKI rows are replaced. Group
            // 3 gets one row per BLL_BOLGE ID with REFERANS_TIP 1; group 5 gets one row per
            // BLL_BOLUM ID without REFERANS_TIP being set. Both ID lists are collected up front,
            // whichever group applies.
            if (YetkiGrupID == 3 || YetkiGrupID == 5)
            {
                MELRAVEXEntities melravex = new MELRAVEXEntities(BaseRepository.conStr);
                var bolgeListesi = new BLL_BOLGE().GetAll().ToList();
                var bolgeidListesi = new List<int>();
                foreach (var item in bolgeListesi)
                {
                    bolgeidListesi.Add(item.ID);
                }
                var bolumListesi = new BLL_BOLUM().GetAll().ToList();
                var bolumidListesi = new List<int>();
                foreach (var item in bolumListesi)
                {
                    bolumidListesi.Add(item.ID);
                }
                // EntityFramework.Utilities runs this delete as one statement against the
                // database, outside the change tracking of melravex, and matches rows by the new
                // user's ID.
                EFBatchOperation.For(melravex, melravex.TBL_KULLANICI_YETKI).Where(a => a.KULLANICI_ID == kullanici.ID).Delete();
                List<TBL_KULLANICI_YETKI> bolgeYetkileri = new List<TBL_KULLANICI_YETKI>();
                if (YetkiGrupID ==3)
                {
                    foreach (var item in bolgeidListesi)
                    {
                        TBL_KULLANICI_YETKI yetki = new TBL_KULLANICI_YETKI();
                        yetki.KULLANICI_ID = kullanici.ID;
                        yetki.REFERANS_ID = item;
                        yetki.REFERANS_TIP = 1;
                        bolgeYetkileri.Add(yetki);
                    }
                }
                if (YetkiGrupID == 5)
                {
                    foreach (var item in bolumidListesi)
                    {
                        TBL_KULLANICI_YETKI yetki = new TBL_KULLANICI_YETKI();
                        yetki.KULLANICI_ID = kullanici.ID;
                        yetki.REFERANS_ID = item;
                        bolgeYetkileri.Add(yetki);
                    }
                }             
                // All collected rows are inserted in one batch; when there are no BLL_BOLGE or
                // BLL_BOLUM records, the list is empty.
                EFBatchOperation.For(melravex, melravex.TBL_KULLANICI_YETKI).InsertAll(bolgeYetkileri);
            }
           
            // The read-back is by group, not by the new ID. Called from DemoGirisYap only when the
            // group had no active user, so the first match is normally the user just added.
            var kullaniciListesi = new BLL_VIEW_KULLANICI().GetAll(a => a.YETKI_GRUP == YetkiGrupID && a.AKTIFLIK== true).ToList();
            
                if (kullaniciListesi.Count > 0)
            {
                 return kullaniciListesi[0];
            }

            return null;
        }
    }
}
