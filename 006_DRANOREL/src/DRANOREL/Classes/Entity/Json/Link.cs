/*
 * Holds four string properties with no logic; any that is never assigned stays null.
 */
namespace DRANOREL.Entity
{
    public class Link
    {
        public string WEB_SITESI { get; set; }
        public string EPOSTA_ADRESI { get; set; }
        public string GOOGLE_MAP_LINK { get; set; }
        public string YEMEKESEPETI_LINK { get; set; }
    }
}
