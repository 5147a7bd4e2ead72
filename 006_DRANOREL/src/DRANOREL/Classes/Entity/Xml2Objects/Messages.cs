using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRANOREL.Entity.Xml2Objects
{
    // Yemeksepeti GetAllMessages: the string it returns, e.g.
    // <messages><order Id=".." MessageId=".." ...><product Id=".." ...><option Id=".." Name=".."/></product></order></messages>
    [XmlRoot(ElementName = "messages")]
    public class Messages
    {
        [XmlElement(ElementName = "order")]
        public List<Order> Order { get; set; } = new List<Order>();
    }
}
