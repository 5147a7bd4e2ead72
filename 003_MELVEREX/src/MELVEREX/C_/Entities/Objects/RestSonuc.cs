namespace MELVEREX.Entities.Objects
{
    public class RestSonuc
    {

        /// <summary>
        /// default 0
        /// Sonuc 200 demek işlem başarılı
        /// </summary>
        public int Sonuc { get; set; }
        public string SonucMesaji { get; set; }
        /// <summary>
        /// Typed as object, so readers cast it to the expected type after checking Sonuc.
        /// </summary>
        public object SonucObject { get; set; }
    }
}
