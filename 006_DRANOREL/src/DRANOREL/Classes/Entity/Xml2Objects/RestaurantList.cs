/*
 * Reads the RestaurantList XML through XmlSerializer, one RestaurantListItem per Restaurants
 * element; the list is created up front, so it is empty rather than null when there are none.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRANOREL.Entity.Xml2Objects
{
    // Yemeksepeti GetRestaurantList: DataSet "RestaurantList", table "Restaurants"; read through DataSet.GetXml():
    // <RestaurantList><Restaurants><CatalogName>..</CatalogName><CategoryName>..</CategoryName></Restaurants></RestaurantList>
    [XmlRoot(ElementName = "RestaurantList")]
    public class RestaurantList
    {
        [XmlElement(ElementName = "Restaurants")]
        public List<RestaurantListItem> Restaurants { get; set; } = new List<RestaurantListItem>();
    }

    public class RestaurantListItem
    {
        /// <summary>
        /// Element names are case-sensitive: a catalogName element would be skipped, leaving
        /// CatalogName null.
        /// </summary>
        [XmlElement(ElementName = "CatalogName")]
        public string CatalogName { get; set; }

        [XmlElement(ElementName = "CategoryName")]
        public string CategoryName { get; set; }
    }
}
