/*
 * Exercises the two Entity Framework contexts directly: the shop context's insert, filtered and
 * paged query, count, detached update and stub delete, a rollback under an uncompleted
 * TransactionScope, the licence context's round trip, and raw SQL sent through
 * Database.ExecuteSqlCommand. Each step opens its own short-lived context, so every assertion
 * reads what reached the database rather than entities a context already tracks. The assembly
 * attribute below makes xUnit run the test classes one at a time over the shared database.
 */
using System.Linq;
using System.Transactions;
using DRANOREL;
using Xunit;
using JalmevexLisansEntities = ZEN_DAL.Model.JalmevexLisansEntities;
using TBL_LISANS = ZEN_DAL.Model.TBL_LISANS;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    // The two contexts on MariaDB through the SQL Server stand-in, used as the business layer uses them.
    public class DataLayerTests
    {
        /// <summary>
        /// Builds a new shop context on each call, and each using block disposes it, so no tracked
        /// entities carry over from one step to the next.
        /// </summary>
        static MELRAVEXEntities Shop() => new MELRAVEXEntities(BaseRepository.conStr);

        [Fact]
        public void ShopContextInsertsQueriesUpdatesAndDeletesDetachedEntities()
        {
            // Eight hex characters of a new GUID prefix every KODU, so the queries below match
            // only this run's rows even when earlier runs left rows behind.
            string run = System.Guid.NewGuid().ToString("N").Substring(0, 8);
            var added = Enumerable.Range(1, 5).Select(i => new TBL_KASA { ADI = "Kasa " + i, KODU = run + i, AKTIF = i % 2 == 1, TUR_ID = 1 }).ToList();
            using (var db = Shop())
            {
                db.TBL_KASA.AddRange(added);
                db.SaveChanges();
            }
            // SaveChanges writes the generated keys back into the same objects, so each ID is
            // above zero after the insert.
            Assert.All(added, k => Assert.True(k.ID > 0));

            var codes = new[] { run + 1, run + 3, run + 4, run + 5 };
            // Captured rather than constant, so the conditional in the Where goes to the provider
            // as part of the query.
            bool onlyActive = true;
            using (var db = Shop())
            {
                // Of codes 1, 3, 4 and 5, only 1, 3 and 5 are active, and every name lower-cases
                // to contain "kasa". Descending by ID gives 5, 3, 1; Skip(1) drops 5, leaving 3
                // then 1.
                var page = db.TBL_KASA
                    .Where(k => codes.Contains(k.KODU) && (onlyActive ? k.AKTIF == true : k.AKTIF != null) && k.ADI.ToLower().Contains("kasa"))
                    .OrderByDescending(k => k.ID).Skip(1).Take(5).ToList();
                Assert.Equal(new[] { run + 3, run + 1 }, page.Select(k => k.KODU));
                // Without the active filter, all four listed codes count, including the inactive
                // row 4.
                Assert.Equal(4, db.TBL_KASA.Count(k => codes.Contains(k.KODU)));
                int firstId = added[0].ID;
                Assert.Equal(run + 1, db.TBL_KASA.First(k => k.ID == firstId).KODU);
            }

            int deletedId = added[1].ID;
            var detached = new TBL_KASA { ID = added[0].ID, ADI = "Bar kasası", KODU = run + 1, AKTIF = false };
            using (var db = Shop())
            {
                // Marking the new object Modified sends an UPDATE by its key without loading the
                // row first.
                db.Entry(detached).State = System.Data.Entity.EntityState.Modified;
                db.SaveChanges();
                // A stub that carries only the key is enough for the DELETE.
                db.Entry(new TBL_KASA { ID = deletedId }).State = System.Data.Entity.EntityState.Deleted;
                db.SaveChanges();
            }
            using (var db = Shop())
            {
                Assert.Equal("Bar kasası", db.TBL_KASA.Single(k => k.ID == detached.ID).ADI);
                Assert.False(db.TBL_KASA.Any(k => k.ID == deletedId));
            }
        }

        [Fact]
        public void WorkInsideAnUncompletedTransactionScopeIsRolledBack()
        {
            // Complete() is never called, so disposing the scope rolls back everything done inside
            // it.
            using (new TransactionScope())
            {
                using (var db = Shop()) { db.TBL_BOLGE.Add(new TBL_BOLGE { ADI = "Teras" }); db.SaveChanges(); }
                // The second context enlists in the same ambient transaction, so it sees the
                // uncommitted row.
                using (var db = Shop()) Assert.True(db.TBL_BOLGE.Any(b => b.ADI == "Teras"));
            }
            using (var db = Shop()) Assert.False(db.TBL_BOLGE.Any(b => b.ADI == "Teras"));
        }

        [Fact]
        public void LicenceContextReadsBackWhatItWrites()
        {
            using (var db = new JalmevexLisansEntities(""))
            {
                var lisans = new TBL_LISANS { CARIKART_ID = 7, HDD_SERI = "S1", KULLANICI_SAYISI = 3 };
                db.TBL_LISANS.Add(lisans);
                db.SaveChanges();
                Assert.Equal(3, db.TBL_LISANS.Single(l => l.ID == lisans.ID).KULLANICI_SAYISI);
            }
        }

        [Fact]
        public void BirimSenkronizasyonsRawSqlReplacesTheUnits()
        {
            // The statements YonetimController.BirimSenkronizasyon sends (SQL Server text).
            using (var db = new MRCEntities(BaseRepository.conStr))
            {
                db.Database.ExecuteSqlCommand("TRUNCATE TABLE TBL_BIRIM");
                // IDENTITY_INSERT ON lets the INSERTs set explicit IDs 5 and 9. All four
                // statements go as one batch.
                string sql = "SET IDENTITY_INSERT TBL_BIRIM ON ";
                sql += "INSERT INTO TBL_BIRIM (ID,ADI,KOD,BIRIM_SET_ID) VALUES (" + 5 + ",'" + "Adet" + "','" + "AD" + "'," + 1 + ") ";
                // The doubled quote escapes one apostrophe, which is stored as Kilo'gram.
                sql += "INSERT INTO TBL_BIRIM (ID,ADI,KOD,BIRIM_SET_ID) VALUES (" + 9 + ",'" + "Kilo''gram" + "','" + "KG" + "'," + 1 + ") ";
                sql += "SET IDENTITY_INSERT TBL_BIRIM OFF ";
                db.Database.ExecuteSqlCommand(sql);
                // ToList runs the query first, so the ID-and-name text is built in memory.
                Assert.Equal(new[] { "5 Adet", "9 Kilo'gram" }, db.TBL_BIRIM.OrderBy(b => b.ID).ToList().Select(b => b.ID + " " + b.ADI));
            }
        }
    }
}
