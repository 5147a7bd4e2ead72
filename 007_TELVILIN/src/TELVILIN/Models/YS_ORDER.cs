/*
 * Row shape for one order: customer, address, payment and note fields, an order total, and a list
 * of YS_PRODUCT lines. Like YS_OPTION and YS_PRODUCT, it uses an integer PK_ID key separate from
 * its text Id. It ends with the same set of OZEL_ALAN, T_ISLEM, FIRMA_KODU, SENK, AKTIF, NFC_ID
 * and RF_ID columns as those two classes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TELVILIN.Models
{
    public class YS_ORDER
    {
        [Key]
        public int PK_ID { get; set; }
        public string Id { get; set; }
        public string MessageId { get; set; }
        public string RestaurantName { get; set; }
        public string RestaurantCatalog { get; set; }
        public string RestaurantCategory { get; set; }
        public string CustomerName { get; set; }
        public string CustomerId { get; set; }
        public string CustomerType { get; set; }
        /// <summary>
        /// This list is null on a new instance until it is assigned, so code that adds lines must
        /// create it first. Each YS_PRODUCT in it may carry its own YS_OPTION list.
        /// </summary>
        public List<YS_PRODUCT> Product { get; set; }
        public string PaymentNote { get; set; }
        /// <summary>
        /// OrderTotal is double while YS_PRODUCT.Price is decimal, so deriving one from the other
        /// needs an explicit cast and can lose decimal precision.
        /// </summary>
        public Nullable<double> OrderTotal { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerPhone2 { get; set; }
        public string PromoCode { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string Organization { get; set; }
        public string Address { get; set; }
        public string AddressDescription { get; set; }
        public string AddressId { get; set; }
        public string PaymentMethodId { get; set; }
        public string DeliveryTime { get; set; }
        /// <summary>
        /// This is held as text, so any arithmetic on it must parse it first.
        /// </summary>
        public string ChangeInTotal { get; set; }
        public string Currency { get; set; }
        public string OrderNote { get; set; }
        public Nullable<bool> MessageSuccesfull { get; set; }
        public Nullable<int> SIPARIS_BASLIK_ID { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public Nullable<bool> OZEL_ALAN_3 { get; set; }
        public Nullable<decimal> OZEL_ALAN_4 { get; set; }
        public Nullable<DateTime> OZEL_ALAN_5 { get; set; }
        public Nullable<DateTime> T_ISLEM_TARIHI { get; set; }
        public Nullable<int> T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public Nullable<short> SENK_DURUMU { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }
}
