/*
 * Holds fifteen independent string properties with no logic or validation. Each stays null until
 * assigned, so consumers must handle null for any entry that was not filled.
 */
namespace DRANOREL.Entity
{
    public class Sosyal
    {
        public string YOUTUBE { get; set; }
        public string FACEBOOK { get; set; }
        public string TWITTER { get; set; }
        public string INSTAGRAM { get; set; }
        public string WHATSAPP { get; set; }
        public string SWARM { get; set; }
        public string TRIPADVISOR { get; set; }
        public string LINKEDIN { get; set; }
        public string FLICKR { get; set; }
        public string TUMBLR { get; set; }
        public string FOURSQUARE { get; set; }
        public string PINTEREST { get; set; }
        public string BLOGGER { get; set; }
        public string VIMEO { get; set; }
        public string DAILYMOTION { get; set; }
    }
}
