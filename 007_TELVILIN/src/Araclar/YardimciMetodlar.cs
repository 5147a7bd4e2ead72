/*
 * Helpers for web requests: one checks a packed timestamp against a window around the local clock,
 * one rebuilds a user object from an encrypted request header, and one checks a one-time
 * integration code stored in the system settings JSON, optionally replacing it after a match. The
 * methods share no state.
 */
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using ZENLIB;

namespace TELVILIN.Araclar
{
	public class YardimciMetodlar
	{
		public bool ZamanDamgasiKontrol(string zamanDamgasi)
		{
			try
			{
				// Characters are read by fixed position: digit 10 is subtracted from the year, 1–2
				// give the year after "20", 4–5 a zero-based month, 7–8 the day, 0 and 3 the hour,
				// 6 and 9 the minute; for example '1' at 0 and '4' at 3 give hour 14.
				int num = int.Parse(zamanDamgasi[10].ToString());
				int year = int.Parse("20" + zamanDamgasi.Substring(1, 2)) - num;
				int month = int.Parse(zamanDamgasi.Substring(4, 2)) + 1;
				int day = int.Parse(zamanDamgasi.Substring(7, 2));
				int hour = int.Parse(zamanDamgasi[0].ToString() + zamanDamgasi[3]);
				int minute = int.Parse(zamanDamgasi[6].ToString() + zamanDamgasi[9]);
				// The check passes only strictly within three minutes either side of local time; a
				// short string or an impossible date throws and yields false.
				DateTime t = new DateTime(year, month, day, hour, minute, 0).AddMinutes(-3.0);
				DateTime t2 = new DateTime(year, month, day, hour, minute, 0).AddMinutes(3.0);
				return DateTime.Now > t && DateTime.Now < t2;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public IslemSonucu KullaniciGetirCookie(string cValue)
		{
			IslemSonucu islemSonucu = new IslemSonucu();
			Crypto crypto = new Crypto();
			// The value comes from a request header, not a cookie, whose name is cValue.
			string value = HttpContext.Current.Request.Headers.Get(cValue);
			if (value != null)
			{
				try
				{
					DRANOREL.TBL_KULLANICI tBL_KULLANICI = new DRANOREL.TBL_KULLANICI();
					ZEN_DAL.Model.TBL_KULLANICI tBL_KULLANICI2 = new ZEN_DAL.Model.TBL_KULLANICI();
					// Any other header name leaves both objects empty but still reports Sonuc 1.
					if (cValue == "kb")
					{
						tBL_KULLANICI = JsonConvert.DeserializeObject<DRANOREL.TBL_KULLANICI>(crypto.DecryptString(value));
					}
					else if (cValue == "kbl")
					{
						tBL_KULLANICI2 = JsonConvert.DeserializeObject<ZEN_DAL.Model.TBL_KULLANICI>(crypto.DecryptString(value));
					}
					islemSonucu.Sonuc = 1;
					islemSonucu.SonucObject = tBL_KULLANICI;
					islemSonucu.SonucObject_2 = tBL_KULLANICI2;
					return islemSonucu;
				}
				catch
				{
					// Sonuc 2 means the header was missing or its decryption or JSON parsing
					// failed.
					islemSonucu.Sonuc = 2;
					return islemSonucu;
				}
			}
			islemSonucu.Sonuc = 2;
			return islemSonucu;
		}

		public string EntegrasyonBaglantiKontrol(string tekKullanimlikSifre, bool yeniSifreUret)
		{
			// An empty string means success; each failed check returns its own message.
			string result = "";
			if (tekKullanimlikSifre != "")
			{
				DRANOREL.SBT_SISTEM sBT_SISTEM = new VELRILOR.Business.Sabit.BLL_SISTEM().GetAll().FirstOrDefault();
				string aYAR_JSON = sBT_SISTEM.AYAR_JSON;
				DRANOREL.Entity.Ayarlar ayarlar = JsonConvert.DeserializeObject<DRANOREL.Entity.Ayarlar>(aYAR_JSON);
				if (ayarlar.ENT_AKTIF)
				{
					if (ayarlar.ENT_TEK_KULLANIMLIK_SIFRE != "")
					{
						if (tekKullanimlikSifre == ayarlar.ENT_TEK_KULLANIMLIK_SIFRE)
						{
							if (yeniSifreUret)
							{
								byte[] bytes = new byte[4];
								using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
								{
									rng.GetBytes(bytes);
								}
								// The remainder is 0–899998, so the new code is a six-digit number
								// from 100000 to 999998, saved back into the settings JSON in
								// place of the used one.
								int num = (int)(BitConverter.ToUInt32(bytes, 0) % 899999u) + 100000;
								ayarlar.ENT_TEK_KULLANIMLIK_SIFRE = num.ToString();
								sBT_SISTEM.AYAR_JSON = JsonConvert.SerializeObject(ayarlar);
								new VELRILOR.Business.Sabit.BLL_SISTEM().Update(sBT_SISTEM);
								return result;
							}
							return result;
						}
						return "Girilen kod yanlış";
					}
					return "Bağlantı sağladığınız firmaya ait kod bilgisi bulunamadı.";
				}
				return "Firmanın entegrasyon modülü aktif değil.";
			}
			return "Kod bilgisi girilmemiş";
		}
	}
}
