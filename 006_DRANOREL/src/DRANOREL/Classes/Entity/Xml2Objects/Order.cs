/*
 * Binds one order element and its nested product and option elements through XmlSerializer. Order
 * and product values come from attributes, while product and option child elements fill lists. A
 * missing attribute leaves its property at the default: null for strings and 0 for OrderTotal,
 * Price, ListPrice and Quantity, so an absent value and a zero look the same. The attribute and
 * element names, matched case-sensitively, decide the binding; the C# names do not.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRANOREL.Entity.Xml2Objects
{
    // Yemeksepeti GetMessage: the string it returns is one <order .../> (the same element as in <messages>).
    // Values are attributes. The member names are those the order screen posts back as YS_ORDER / YS_PRODUCT / YS_OPTION
    // (007 PaketServisController.ys_siparisOnayla) and stores in TBL_YS_MESSAGES_ORDER / _PRODUCT / _OPTION.
    [XmlRoot(ElementName = "order")]
    public class Order
    {
        /// <summary>
        /// Each product child element is added to this list; because of the initializer, an order
        /// with no products gives an empty list rather than null.
        /// </summary>
        [XmlElement(ElementName = "product")]
        public List<OrderProduct> Product { get; set; } = new List<OrderProduct>();

        /// <summary>
        /// Id and the other identifiers are kept as text, so no numeric parse can fail when reading
        /// them, and they compare as strings.
        /// </summary>
        [XmlAttribute(AttributeName = "Id")]
        public string Id { get; set; }

        [XmlAttribute(AttributeName = "MessageId")]
        public string MessageId { get; set; }

        [XmlAttribute(AttributeName = "RestaurantName")]
        public string RestaurantName { get; set; }

        [XmlAttribute(AttributeName = "RestaurantCatalog")]
        public string RestaurantCatalog { get; set; }

        [XmlAttribute(AttributeName = "RestaurantCategory")]
        public string RestaurantCategory { get; set; }

        [XmlAttribute(AttributeName = "CustomerName")]
        public string CustomerName { get; set; }

        [XmlAttribute(AttributeName = "CustomerId")]
        public string CustomerId { get; set; }

        [XmlAttribute(AttributeName = "CustomerType")]
        public string CustomerType { get; set; }

        [XmlAttribute(AttributeName = "PaymentNote")]
        public string PaymentNote { get; set; }

        /// <summary>
        /// OrderTotal is a double while product prices are decimals, so comparing it with a sum of
        /// Price times Quantity needs casts and can differ by rounding; a value such as "45,90"
        /// makes deserialization throw.
        /// </summary>
        [XmlAttribute(AttributeName = "OrderTotal")]
        public double OrderTotal { get; set; }

        [XmlAttribute(AttributeName = "CustomerPhone")]
        public string CustomerPhone { get; set; }

        [XmlAttribute(AttributeName = "CustomerPhone2")]
        public string CustomerPhone2 { get; set; }

        [XmlAttribute(AttributeName = "PromoCode")]
        public string PromoCode { get; set; }

        [XmlAttribute(AttributeName = "City")]
        public string City { get; set; }

        [XmlAttribute(AttributeName = "Region")]
        public string Region { get; set; }

        [XmlAttribute(AttributeName = "Organization")]
        public string Organization { get; set; }

        [XmlAttribute(AttributeName = "Address")]
        public string Address { get; set; }

        [XmlAttribute(AttributeName = "AddressDescription")]
        public string AddressDescription { get; set; }

        [XmlAttribute(AttributeName = "AddressId")]
        public string AddressId { get; set; }

        [XmlAttribute(AttributeName = "PaymentMethodId")]
        public string PaymentMethodId { get; set; }

        [XmlAttribute(AttributeName = "DeliveryTime")]
        public string DeliveryTime { get; set; }

        /// <summary>
        /// ChangeInTotal stays a string, so it is not checked as a number when read.
        /// </summary>
        [XmlAttribute(AttributeName = "ChangeInTotal")]
        public string ChangeInTotal { get; set; }

        [XmlAttribute(AttributeName = "Currency")]
        public string Currency { get; set; }

        [XmlAttribute(AttributeName = "OrderNote")]
        public string OrderNote { get; set; }
    }

    // <product .../> of an <order>.
    public class OrderProduct
    {
        /// <summary>
        /// Child option elements fill this list. It is separate from the Options and OptionIds
        /// attributes below, which each arrive as a single string.
        /// </summary>
        [XmlElement(ElementName = "option")]
        public List<OrderProductOption> Option { get; set; } = new List<OrderProductOption>();

        [XmlAttribute(AttributeName = "Id")]
        public string Id { get; set; }

        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }

        [XmlAttribute(AttributeName = "Price")]
        public decimal Price { get; set; }

        [XmlAttribute(AttributeName = "ListPrice")]
        public decimal ListPrice { get; set; }

        /// <summary>
        /// Quantity is a double, so a line amount needs a cast: (decimal)1.5 * 20.00m gives 30.00m.
        /// </summary>
        [XmlAttribute(AttributeName = "Quantity")]
        public double Quantity { get; set; }

        [XmlAttribute(AttributeName = "Options")]
        public string Options { get; set; }

        [XmlAttribute(AttributeName = "OptionIds")]
        public string OptionIds { get; set; }

        /// <summary>
        /// The index attributes are strings, so comparing them as text puts "10" before "9"; parse
        /// them first to order them by number.
        /// </summary>
        [XmlAttribute(AttributeName = "OrderIndex")]
        public string OrderIndex { get; set; }

        [XmlAttribute(AttributeName = "ParentIndex")]
        public string ParentIndex { get; set; }

        [XmlAttribute(AttributeName = "PromoParentIndex")]
        public string PromoParentIndex { get; set; }

        [XmlAttribute(AttributeName = "ProductOptionId")]
        public string ProductOptionId { get; set; }
    }

    // <option .../> of a <product>.
    public class OrderProductOption
    {
        [XmlAttribute(AttributeName = "Id")]
        public string Id { get; set; }

        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
    }
}
