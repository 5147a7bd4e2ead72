-- Shop data that the code names by id and a new shop holds from the start: the single business-day
-- row (closed; GunBasiYap opens it, GunSonuYap closes it) and the tables the retail (-120),
-- self-service (-100, MASA_TIP_ID 3) and delivery (-99, MASA_TIP_ID 2) screens open their orders on,
-- each in the region of its id.
INSERT INTO TBL_GUN_ISLEMLERI (GUN_SONU, GUN_TARIHI, AKTIF) VALUES (1, CURDATE(), 1);

INSERT INTO TBL_MASA (ID, ADI, BOLGE_ID, MASA_TIP_ID, DURUM_ID, DETAY_MEVCUT, AKTIF) VALUES
  (-120, 'Perakende', -120, 1, 1, 0, 1),
  (-100, 'Self Servis', -100, 3, 1, 0, 1),
  (-99, 'Paket Servis', -99, 2, 1, 0, 1);
