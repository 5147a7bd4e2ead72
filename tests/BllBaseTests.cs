/*
 * Tests the shared add, read, update, delete and rollback rules of the BLL classes through
 * BLL_KASA, BLL_URUN_MENU and BLL_URUN_MENU_URUN. Each test names its rows with a fresh value from
 * Yeni, so rows left by other runs fall outside its filters. Every call uses a new BLL instance,
 * so results must come from the store and not from one object.
 */
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using DRANOREL;
using VELRILOR.Business;
using Xunit;

namespace BackEnd.Tests
{
    // The rules of VELRILOR.BllBaseAbstract that every BLL_* class rests on.
    public class BllBaseTests
    {
        /// <summary>
        /// Keeps the first 10 of the Guid's 32 hex digits.
        /// </summary>
        static string Yeni() => System.Guid.NewGuid().ToString("N").Substring(0, 10);

        [Fact]
        public void AddWritesTheKeyBackAndUpdateTakesAnEntityReadElsewhere()
        {
            var kasa = new TBL_KASA { ADI = Yeni(), AKTIF = true };
            Assert.True(new BLL_KASA().Add(kasa));
            Assert.True(kasa.ID > 0);

            // A separate instance reads the row, so Update must accept an entity that was not
            // added through the same object.
            TBL_KASA okunan = new BLL_KASA().GetAll(a => a.ID == kasa.ID)[0];
            okunan.KODU = "K-" + kasa.ID;
            Assert.True(new BLL_KASA().Update(okunan));
            Assert.Equal("K-" + kasa.ID, new BLL_KASA().GetAll(a => a.ID == kasa.ID).Single().KODU);
        }

        [Fact]
        public void UrunMenuSilDeletesTheMenuByItsKeyAndItsProducts()
        {
            var menu = new TBL_URUN_MENU { BASLIK = Yeni() };
            // The product row below links to menu.ID, so this call must fill it in.
            new BLL_URUN_MENU().UrunMenuEkleGuncelle(menu);
            new BLL_URUN_MENU_URUN().Add(new TBL_URUN_MENU_URUN { URUN_MENU_ID = menu.ID, URUN_BIRIM_ID = 1 });

            new BLL_URUN_MENU().UrunMenuSil(menu.ID);

            Assert.Empty(new BLL_URUN_MENU().GetAll(a => a.ID == menu.ID));
            Assert.Empty(new BLL_URUN_MENU_URUN().GetAll(a => a.URUN_MENU_ID == menu.ID));
        }

        [Fact]
        public void GetAllTranslatesListContainsAndTernaryFilters()
        {
            string ad = Yeni();
            // Three rows share one name and have TUR_ID 0, 1 and 2.
            var kasalar = Enumerable.Range(0, 3).Select(i => new TBL_KASA { ADI = ad, TUR_ID = (short)i }).ToList();
            kasalar.ForEach(k => new BLL_KASA().Add(k));
            var idler = new List<int> { kasalar[0].ID, kasalar[2].ID };
            short tur = -1;

            // With tur at -1 the ternary is true, so only Contains filters and both listed rows
            // match. The lambda captures tur, so setting it to 2 keeps only kasalar[2].
            IList<TBL_KASA> hepsi = new BLL_KASA().GetAll(a => idler.Contains(a.ID) && (tur == -1 ? true : a.TUR_ID == tur));
            tur = 2;
            IList<TBL_KASA> turu2 = new BLL_KASA().GetAll(a => idler.Contains(a.ID) && (tur == -1 ? true : a.TUR_ID == tur));

            Assert.Equal(2, hepsi.Count);
            Assert.Equal(kasalar[2].ID, turu2.Single().ID);
        }

        [Fact]
        public void AddsInsideAnUncompletedTransactionScopeLeaveNothingBehind()
        {
            string ad = Yeni();
            // The scope is disposed without Complete, so both adds roll back after being visible
            // inside it.
            using (new TransactionScope())
            {
                new BLL_KASA().Add(new TBL_KASA { ADI = ad });
                new BLL_KASA().Add(new TBL_KASA { ADI = ad });
                Assert.Equal(2, new BLL_KASA().GetAll(a => a.ADI == ad).Count);
            }
            Assert.Empty(new BLL_KASA().GetAll(a => a.ADI == ad));
        }
    }
}
