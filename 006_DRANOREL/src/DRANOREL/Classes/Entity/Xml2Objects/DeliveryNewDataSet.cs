using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRANOREL.Entity.Xml2Objects
{
    // Yemeksepeti GetRestaurantDeliveryAreas: an unnamed DataSet ("NewDataSet", table "Table"); read through DataSet.GetXml():
    // <NewDataSet><Table><AreaId/><AreaName/><IsOpen/></Table></NewDataSet>
    // AreaId is what UpdateRestaurantDeliveryAreaState takes as areaId.
    [XmlRoot(ElementName = "NewDataSet")]
    public class DeliveryNewDataSet
    {
        [XmlElement(ElementName = "Table")]
        public List<DeliveryArea> Areas { get; set; } = new List<DeliveryArea>();
    }

    public class DeliveryArea
    {
        [XmlElement(ElementName = "AreaId")]
        public string AreaId { get; set; }

        [XmlElement(ElementName = "AreaName")]
        public string AreaName { get; set; }

        [XmlElement(ElementName = "IsOpen")]
        public bool IsOpen { get; set; }
    }
}
