/*
 * Maps the Menu XML onto lists of MenuProduct and MenuOption through XmlSerializer. The
 * ElementName values, not the property names, bind the XML, and the match is case-sensitive.
 * Renaming a C# property changes nothing in how the XML is read, but editing an ElementName stops
 * that element from being read.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRANOREL.Entity.Xml2Objects
{
    // Yemeksepeti GetMenu: DataSet "Menu", tables "Products" and "Options" (the columns of TBL_YS_MENU_PRODUCTS /
    // TBL_YS_MENU_OPTIONS); read through DataSet.GetXml():
    // <Menu><Products><Id/><Name/><Title/><Description/><Price/></Products><Options><Id/><ProductId/><Name/><Price/><Type/></Options></Menu>
    [XmlRoot(ElementName = "Menu")]
    public class Menu
    {
        /// <summary>
        /// XmlElement on a List reads each repeated Products element straight into the list with no
        /// wrapper element; the initializer keeps the list empty, not null, when no such element
        /// appears.
        /// </summary>
        [XmlElement(ElementName = "Products")]
        public List<MenuProduct> Products { get; set; } = new List<MenuProduct>();

        [XmlElement(ElementName = "Options")]
        public List<MenuOption> Options { get; set; } = new List<MenuOption>();
    }

    public class MenuProduct
    {
        [XmlElement(ElementName = "Id")]
        public string Id { get; set; }

        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }

        [XmlElement(ElementName = "Title")]
        public string Title { get; set; }

        [XmlElement(ElementName = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// Price is a decimal read without regard to culture: "12.50" parses, while "12,50" or an
        /// empty element makes deserialization throw.
        /// </summary>
        [XmlElement(ElementName = "Price")]
        public decimal Price { get; set; }
    }

    public class MenuOption
    {
        [XmlElement(ElementName = "Id")]
        public string Id { get; set; }

        [XmlElement(ElementName = "ProductId")]
        public string ProductId { get; set; }

        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }

        [XmlElement(ElementName = "Price")]
        public decimal Price { get; set; }

        [XmlElement(ElementName = "Type")]
        public string Type { get; set; }
    }
}
