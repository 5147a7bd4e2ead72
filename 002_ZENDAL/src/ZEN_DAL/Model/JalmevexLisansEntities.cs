/*
 * Entity Framework database-first context that exposes one DbSet per mapped entity type and wraps
 * the SP_PERFORMANS stored procedure. Both constructors fall back to the named configuration entry
 * JalmevexLisansEntities unless a non-empty string is supplied. OnModelCreating throws, so the
 * model must come from mapping metadata named in the connection string rather than from code-first
 * conventions. The stored-procedure wrapper reaches the underlying ObjectContext through
 * IObjectContextAdapter and returns its rows as an ObjectResult.
 */
namespace ZEN_DAL.Model
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class JalmevexLisansEntities : DbContext
    {
        /// <summary>
        /// Falls back to the named entry only when conStr equals string.Empty. A null conStr does
        /// not match that comparison and goes to the base constructor unchanged, and a whitespace
        /// string is taken as a real connection string or name. For example, passing "" selects
        /// name=JalmevexLisansEntities, while "name=Other" or a full connection string is used as
        /// given.
        /// </summary>
        public JalmevexLisansEntities(string conStr)
            : base(conStr == string.Empty ? "name=JalmevexLisansEntities" : conStr)
        {
        }
    
        /// <summary>
        /// The name= form makes Entity Framework read the connection string from the application
        /// configuration and fail if no entry of that name exists.
        /// </summary>
        public JalmevexLisansEntities() : base("name=JalmevexLisansEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it has to build a model from code. Throwing here
        /// means a context created from a plain connection string that lacks mapping metadata fails
        /// at first use, instead of building a convention-based model that would not match the
        /// database.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// The base DbContext constructor assigns every one of these settable DbSet properties, so
        /// they are non-null on a constructed context.
        /// </summary>
        public DbSet<MMX_PAGE> MMX_PAGE { get; set; }
        public DbSet<NETPAKET_TBL_SIPARIS_BASLIK> NETPAKET_TBL_SIPARIS_BASLIK { get; set; }
        public DbSet<NETPAKET_TBL_SIPARIS_DETAY> NETPAKET_TBL_SIPARIS_DETAY { get; set; }
        public DbSet<SBT_EXTERNAL_LOGIN_TYPE> SBT_EXTERNAL_LOGIN_TYPE { get; set; }
        public DbSet<SBT_FIRSAT_DURUM> SBT_FIRSAT_DURUM { get; set; }
        public DbSet<SBT_LISANS_TUR> SBT_LISANS_TUR { get; set; }
        public DbSet<SBT_MEDYA_REFERASN_TIP> SBT_MEDYA_REFERASN_TIP { get; set; }
        public DbSet<SBT_MUHASEBE_DURUM> SBT_MUHASEBE_DURUM { get; set; }
        public DbSet<SBT_TALEP_DURUM> SBT_TALEP_DURUM { get; set; }
        public DbSet<SBT_YORUM_TUR> SBT_YORUM_TUR { get; set; }
        public DbSet<TBL_BOLGE> TBL_BOLGE { get; set; }
        public DbSet<TBL_CARIKART> TBL_CARIKART { get; set; }
        public DbSet<TBL_CARIKART_CALISMA_SAATLERI> TBL_CARIKART_CALISMA_SAATLERI { get; set; }
        public DbSet<TBL_CARIKART_DEMO> TBL_CARIKART_DEMO { get; set; }
        public DbSet<TBL_CARIKART_HIZMET_KATEGORI> TBL_CARIKART_HIZMET_KATEGORI { get; set; }
        public DbSet<TBL_CARIKART_HIZMET_NOKTASI> TBL_CARIKART_HIZMET_NOKTASI { get; set; }
        public DbSet<TBL_CARIKART_HIZMET_NOKTASI_COORDS> TBL_CARIKART_HIZMET_NOKTASI_COORDS { get; set; }
        public DbSet<TBL_CARIKART_PARAMETRE> TBL_CARIKART_PARAMETRE { get; set; }
        public DbSet<TBL_CARIKART_PERSONEL> TBL_CARIKART_PERSONEL { get; set; }
        public DbSet<TBL_CARIKART_SAYFA> TBL_CARIKART_SAYFA { get; set; }
        public DbSet<TBL_DOGRULAMA> TBL_DOGRULAMA { get; set; }
        public DbSet<TBL_FIRMA_SUBE_KULLANICI_SAYISI> TBL_FIRMA_SUBE_KULLANICI_SAYISI { get; set; }
        public DbSet<TBL_FIRSAT> TBL_FIRSAT { get; set; }
        public DbSet<TBL_FIRSAT_DETAY> TBL_FIRSAT_DETAY { get; set; }
        public DbSet<TBL_KATEGORI> TBL_KATEGORI { get; set; }
        public DbSet<TBL_KK_TAHSILAT> TBL_KK_TAHSILAT { get; set; }
        public DbSet<TBL_KULLANICI> TBL_KULLANICI { get; set; }
        public DbSet<TBL_KULLANICI_ADRES> TBL_KULLANICI_ADRES { get; set; }
        public DbSet<TBL_LISANS> TBL_LISANS { get; set; }
        public DbSet<TBL_LISANS_HAREKET> TBL_LISANS_HAREKET { get; set; }
        public DbSet<TBL_LISANS_SERVIS_ADRES> TBL_LISANS_SERVIS_ADRES { get; set; }
        public DbSet<TBL_MEDYA> TBL_MEDYA { get; set; }
        public DbSet<TBL_MEDYA_BOLGE> TBL_MEDYA_BOLGE { get; set; }
        public DbSet<TBL_MTS> TBL_MTS { get; set; }
        public DbSet<TBL_MTS_DURUM> TBL_MTS_DURUM { get; set; }
        public DbSet<TBL_MTS_FIRSAT> TBL_MTS_FIRSAT { get; set; }
        public DbSet<TBL_PERSONEL> TBL_PERSONEL { get; set; }
        public DbSet<TBL_SAYFA> TBL_SAYFA { get; set; }
        public DbSet<TBL_SSS> TBL_SSS { get; set; }
        public DbSet<TBL_SSS_DETAY> TBL_SSS_DETAY { get; set; }
        public DbSet<TBL_TALEP> TBL_TALEP { get; set; }
        public DbSet<TBL_TALEP_HAREKET> TBL_TALEP_HAREKET { get; set; }
        public DbSet<TBL_UYGULAMA> TBL_UYGULAMA { get; set; }
        public DbSet<TBL_UYGULAMA_PAKET> TBL_UYGULAMA_PAKET { get; set; }
        public DbSet<TBL_UYGULAMA_PAKET_SAYFA> TBL_UYGULAMA_PAKET_SAYFA { get; set; }
        public DbSet<TBL_YORUM> TBL_YORUM { get; set; }
        public DbSet<MUSTERI_TALEP_DETAY> MUSTERI_TALEP_DETAY { get; set; }
        public DbSet<SATIS_FIRSAT_LISTESI> SATIS_FIRSAT_LISTESI { get; set; }
        public DbSet<VW_BA_TALEP> VW_BA_TALEP { get; set; }
        public DbSet<VW_CARIKART_HIZMET_NOKTASI> VW_CARIKART_HIZMET_NOKTASI { get; set; }
        public DbSet<VW_CARIKART_SAYFA> VW_CARIKART_SAYFA { get; set; }
        public DbSet<VW_CARIKART_SAYFA_YEDEK> VW_CARIKART_SAYFA_YEDEK { get; set; }
        public DbSet<VW_CLCARD> VW_CLCARD { get; set; }
        public DbSet<VW_DOGRULAMA> VW_DOGRULAMA { get; set; }
        public DbSet<VW_LISANS> VW_LISANS { get; set; }
        public DbSet<VW_LISANS_RAPORU> VW_LISANS_RAPORU { get; set; }
        public DbSet<VW_LISANS_RAPORU_GENEL> VW_LISANS_RAPORU_GENEL { get; set; }
        public DbSet<VW_MEDYA_BOLGE> VW_MEDYA_BOLGE { get; set; }
        public DbSet<VW_MUSTERI_TALEPLERI_ZAMAN_TOPLAM> VW_MUSTERI_TALEPLERI_ZAMAN_TOPLAM { get; set; }
        public DbSet<VW_NETPAKET_SIPARIS_BASLIK> VW_NETPAKET_SIPARIS_BASLIK { get; set; }
        public DbSet<VW_PERSONEL_PERFORMANS> VW_PERSONEL_PERFORMANS { get; set; }
        public DbSet<VW_PROJE_PERFORMANS> VW_PROJE_PERFORMANS { get; set; }
        public DbSet<VW_SSS_DETAY> VW_SSS_DETAY { get; set; }
        public DbSet<VW_TALEP> VW_TALEP { get; set; }
        public DbSet<VW_TALEP_HAREKET> VW_TALEP_HAREKET { get; set; }
        public DbSet<VW_UYGULAMA_PAKET_SAYFA> VW_UYGULAMA_PAKET_SAYFA { get; set; }
    
        /// <summary>
        /// Wraps the SP_PERFORMANS function import. The returned ObjectResult reads rows as it is
        /// enumerated and can be enumerated only once, so callers that need the rows twice should
        /// materialize them first.
        /// </summary>
        public virtual ObjectResult<SP_PERFORMANS_Result> SP_PERFORMANS(Nullable<System.DateTime> tarih)
        {
            // A null tarih still needs a typed parameter: the typeof(DateTime) form declares the
            // type without a value, so the procedure receives a null Tarih. The name Tarih must
            // match the function import's parameter name.
            var tarihParameter = tarih.HasValue ?
                new ObjectParameter("Tarih", tarih) :
                new ObjectParameter("Tarih", typeof(System.DateTime));
    
            // The cast exposes the ObjectContext behind this DbContext. The string must match the
            // function import name in the model, and the result columns are mapped onto
            // SP_PERFORMANS_Result by name.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_PERFORMANS_Result>("SP_PERFORMANS", tarihParameter);
        }
    }
}
