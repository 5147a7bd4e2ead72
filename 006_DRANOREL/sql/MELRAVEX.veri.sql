-- Shop data that the code names by id and a new shop holds from the start: the single business-day
-- row (closed; GunBasiYap opens it, GunSonuYap closes it) and the tables the retail (-120),
-- self-service (-100, MASA_TIP_ID 3) and delivery (-99, MASA_TIP_ID 2) screens open their orders on,
-- each in the region of its id.
INSERT INTO TBL_GUN_ISLEMLERI (GUN_SONU, GUN_TARIHI, AKTIF) VALUES (1, CURDATE(), 1);

INSERT INTO TBL_MASA (ID, ADI, BOLGE_ID, MASA_TIP_ID, DURUM_ID, DETAY_MEVCUT, AKTIF) VALUES
  (-120, 'Perakende', -120, 1, 1, 0, 1),
  (-100, 'Self Servis', -100, 3, 1, 0, 1),
  (-99, 'Paket Servis', -99, 2, 1, 0, 1);

-- The fixed lists, under the codes the code uses (VELRILOR/Base/Enums.cs) and in its own words.
-- Role groups (TBL_KULLANICI.YETKI_GRUP): the names GirisController.DemoGirisYap gives its users, 8 the
-- café customer (YetkiGrupEnum.KafeMusterisi), 10 the courier (KuryeListesi), 11 eKullaniciYetki.GarsonPlus.
INSERT INTO SBT_YETKI_GRUP (ID, ADI, AKTIF) VALUES
  (1, 'Sistem Yöneticisi', 1), (2, 'Kasiyer', 1), (3, 'Garson', 1), (4, 'Şef', 1), (5, 'Üretim Personeli', 1),
  (8, 'Kafe Müşterisi', 1), (9, 'Terminal Kullanıcısı', 1), (10, 'Kurye', 1), (11, 'Garson Plus', 1);

-- Cash-desk and package payment types (TBL_KASA.TUR_ID, TBL_SIPARIS_BASLIK.PAKET_ODEME_TIPI), as the
-- Yemeksepeti import stores them; 3 enmPaketOdemeTipleri.Veresiye.
INSERT INTO SBT_KASA_TIP (ID, ADI, AKTIF) VALUES
  (1, 'Cepten Ödeme', 1), (2, 'Nakit', 1), (3, 'Veresiye', 1), (4, 'Kredi Kartı', 1);

INSERT INTO SBT_SIPARIS_TIP (ID, TIP, AKTIF) VALUES
  (1, 'Masa', 1), (2, 'Paket Servis', 1), (3, 'Perakende', 1), (4, 'Self Servis', 1);

INSERT INTO SBT_SIPARIS_DURUM (ID, ADI, AKTIF) VALUES
  (1, 'Açık', 1), (2, 'Beklemede', 1), (3, 'Kapalı', 1), (5, 'Açık Adisyon', 1);

-- Order-line states (STATUS); 0 is a code here, not a request for the next id.
SET SESSION sql_mode = CONCAT_WS(',', NULLIF(@@sql_mode, ''), 'NO_AUTO_VALUE_ON_ZERO');
INSERT INTO SBT_SIPARIS_DETAY_DURUM (ID, ADI, AKTIF) VALUES
  (0, 'Normal', 1), (1, 'İkram', 1), (2, 'İade', 1), (3, 'Ödeme Alınmış', 1), (4, 'İptal', 1), (5, 'Aktarılan', 1);
