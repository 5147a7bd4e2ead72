using System.Collections.Generic;

namespace DRANOREL.Entity
{
    // The options of a product unit under one option group.
    public class UrunBirimOzellikEnt
    {
        public OzellikGrupEnt GrupListesi { get; set; }
        public List<SP_URUN_BIRIM_OZELLIK_Result> OzellikSecenekListesi { get; set; }
    }
}
