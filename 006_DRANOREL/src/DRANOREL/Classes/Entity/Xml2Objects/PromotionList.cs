/*
 * Reads the PromotionList XML into PromotionListItem objects by element name through
 * XmlSerializer; Id stays text, and an item with no Id or Name element keeps null there.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRANOREL.Entity.Xml2Objects
{
    // Yemeksepeti GetRestaurantPromotions: DataSet "PromotionList", table "Promotions"; read through DataSet.GetXml():
    // <PromotionList><Promotions><Id/><Name/></Promotions></PromotionList>
    [XmlRoot(ElementName = "PromotionList")]
    public class PromotionList
    {
        /// <summary>
        /// Empty, not null, when no Promotions element appears.
        /// </summary>
        [XmlElement(ElementName = "Promotions")]
        public List<PromotionListItem> Promotions { get; set; } = new List<PromotionListItem>();
    }

    public class PromotionListItem
    {
        [XmlElement(ElementName = "Id")]
        public string Id { get; set; }

        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }
    }
}
