/*
 * Maps XML for XmlSerializer: a values root holds repeated form elements, each with a uid
 * attribute and repeated v elements that carry id and val attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZEN_DAL.Entities
{
    [XmlRoot(ElementName = "form")]
    public class Form
    {
        [XmlAttribute(AttributeName = "uid")]
        public string Uid { get; set; }
        /// <summary>
        /// Repeated v children sit directly under form, with no wrapper element around the list.
        /// </summary>
        [XmlElement(ElementName = "v")]
        public List<V> V { get; set; }
    }

    [XmlRoot(ElementName = "v")]
    public class V
    {
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }
        [XmlAttribute(AttributeName = "val")]
        public string Val { get; set; }
    }

    [XmlRoot(ElementName = "values")]
    public class Values
    {
        [XmlElement(ElementName = "form")]
        public List<Form> Form { get; set; }
    }
}
