/*
 * Defines an Entity Framework entity whose properties map one-to-one onto table columns. Most
 * value columns are nullable, so a row may leave them unset. StringLength attributes cap the text
 * columns, and Entity Framework validation rejects an over-long value when saving instead of
 * truncating it.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class MIVENOR_TKK_ORJ
    {
        /// <summary>
        /// Because it is named ID, Entity Framework convention takes it as the key, and for an int
        /// key it expects the database to generate the value on insert.
        /// </summary>
        public int ID { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> KategoriID { get; set; }
        public Nullable<int> MarkaID { get; set; }
        public Nullable<System.DateTime> ModelID { get; set; }

        [StringLength(250)]
        public string StokAdi { get; set; }
        public Nullable<double> AdetAgirlik { get; set; }

        [StringLength(50)]
        public string StokKodu { get; set; }
        public Nullable<bool> KendiBarkodu { get; set; }
        public Nullable<System.DateTime> StokEklenmeTarihi { get; set; }
        public Nullable<System.DateTime> StokGuncellenmeTarihi { get; set; }

        [StringLength(500)]
        public string StokBaslik { get; set; }
        /// <summary>
        /// Decimal keeps money amounts exact, unlike the double used for quantities and weights.
        /// </summary>
        public Nullable<decimal> SatisFiyati { get; set; }
        /// <summary>
        /// Byte limits these values to 0 through 255, and assigning an int needs an explicit cast,
        /// which wraps silently in an unchecked context.
        /// </summary>
        public Nullable<byte> Kdv { get; set; }
        public Nullable<double> Adet { get; set; }
        public Nullable<byte> AdetBirimi { get; set; }
        public Nullable<int> KutuID { get; set; }
        public Nullable<int> Depo { get; set; }
        public Nullable<System.DateTime> SonTestTarihi { get; set; }
        public Nullable<System.DateTime> GelecekTestTarihi { get; set; }

        [StringLength(50)]
        public string SeriNo { get; set; }
        public Nullable<int> OvnerID { get; set; }
        public Nullable<int> Hareket { get; set; }
        public Nullable<decimal> KiraFiyati { get; set; }
        public Nullable<bool> VeritabaninaAktarildi { get; set; }

        [StringLength(500)]
        public string EntegrasyonKodu { get; set; }

        [StringLength(50)]
        public string OwnerSeriNo { get; set; }
        public Nullable<int> Model { get; set; }
        public Nullable<int> KontrolAdeti { get; set; }

        [StringLength(50)]
        public string RafNo { get; set; }

        [StringLength(50)]
        public string KatNo { get; set; }
        public Nullable<int> ParentID { get; set; }

        [StringLength(250)]
        public string ManifoltStokKodu { get; set; }
        public Nullable<byte> BakimPeriyot { get; set; }
        public Nullable<byte> DolumPeriyot { get; set; }
    }
}
