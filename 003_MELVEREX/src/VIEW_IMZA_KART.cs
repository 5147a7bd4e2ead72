/*
 * Defines an Entity Framework entity whose columns overlap those of the two preceding classes and
 * add category, delivery and scheduling fields in one flat row. Many columns differ in type from
 * their counterparts there: codes and identifiers are doubles, and several dates and periods are
 * strings of up to 255 characters. Values therefore need converting before matching or date
 * arithmetic.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class MIVENOR_VW_TUP_KIMLIK_KARTI
    {
        /// <summary>
        /// With generation switched off, Entity Framework uses the ID set in code instead of
        /// expecting the database to assign one, so each row must carry a distinct value
        /// beforehand.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }

        [StringLength(767)]
        public string STOK_ADI { get; set; }
        /// <summary>
        /// StokKodu and SeriNo are doubles here but strings elsewhere, so a code with letters or
        /// leading zeros cannot be held in these columns.
        /// </summary>
        public Nullable<double> StokKodu { get; set; }
        public Nullable<double> SeriNo { get; set; }

        [StringLength(255)]
        public string Cinsi { get; set; }

        [StringLength(255)]
        public string KGM3 { get; set; }

        [StringLength(255)]
        public string AnaKategoriAdi { get; set; }

        [StringLength(255)]
        public string KategoriAdi { get; set; }
        public Nullable<double> OvnerID { get; set; }
        public Nullable<double> Miktar { get; set; }
        public Nullable<double> TeslimAlanCariID { get; set; }

        [StringLength(255)]
        public string TeslimAlan { get; set; }
        public Nullable<double> DoluMu { get; set; }
        public Nullable<double> DolumNoID { get; set; }
        public Nullable<double> PartiNoID { get; set; }

        [StringLength(255)]
        public string ParentID { get; set; }

        [StringLength(255)]
        public string ManifoltStokKodu { get; set; }

        /// <summary>
        /// These dates are text, so comparing or sorting them orders characters rather than time
        /// unless every value uses a fixed year-first format.
        /// </summary>
        [StringLength(255)]
        public string DolumTarihi { get; set; }

        [StringLength(255)]
        public string BakimPeriyot { get; set; }

        [StringLength(255)]
        public string DolumPeriyot { get; set; }

        [StringLength(255)]
        public string BakimTarihi { get; set; }

        [StringLength(255)]
        public string GelecekDolumTarihi { get; set; }

        [StringLength(255)]
        public string GelecekBakimTarihi { get; set; }

        [StringLength(255)]
        public string Yer { get; set; }
        /// <summary>
        /// Unlike the string dates above, these are DateTime values and compare chronologically.
        /// </summary>
        public Nullable<System.DateTime> GelecekTestTarihi { get; set; }
        public Nullable<int> Hareket { get; set; }
        public Nullable<decimal> KiraFiyati { get; set; }
        public Nullable<System.DateTime> UretimTarihi { get; set; }
        public Nullable<System.DateTime> SonTestTarihi { get; set; }

        [StringLength(250)]
        public string SonTestYapan { get; set; }

        [StringLength(50)]
        public string TupAgirligi { get; set; }

        [StringLength(250)]
        public string TupDurum { get; set; }

        [StringLength(50)]
        public string TupEtKalinligi { get; set; }

        [StringLength(50)]
        public string TupIsletmeBasinci { get; set; }

        [StringLength(50)]
        public string TupPiKontrol { get; set; }

        [StringLength(50)]
        public string TupStandartNo { get; set; }

        [StringLength(50)]
        public string TupTestBasinci { get; set; }
        public Nullable<System.DateTime> TupTestTarihi { get; set; }

        [StringLength(50)]
        public string TupVanaDisOlcusu { get; set; }
    }
}
