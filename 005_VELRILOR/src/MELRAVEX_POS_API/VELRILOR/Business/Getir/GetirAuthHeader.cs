/*
 * Data classes for a Getir order and its authentication. Root carries the order's id, status,
 * client, courier, products, note, price totals, and delivery and payment details, with the
 * payment method text in English and Turkish. GetirAuthHeader holds the app and restaurant secret
 * keys, and GetirAuthToken pairs a restaurant id with a token.
 */
using System;
using System.Collections.Generic;

namespace VELRILOR.Business.Getir
{
    public class PaymentMethodText
    {
        public string en { get; set; }
        public string tr { get; set; }
    }

    public class Root
    {
        public string id { get; set; }
        /// <summary>
        /// status, deliveryType and paymentMethod are held as double, not as an integer or enum
        /// type.
        /// </summary>
        public double status { get; set; }
        public bool isScheduled { get; set; }
        public string confirmationId { get; set; }
        public Client client { get; set; }
        public Courier courier { get; set; }
        public List<Product> products { get; set; }
        public string clientNote { get; set; }
        public double totalPrice { get; set; }
        public double totalDiscountedPrice { get; set; }
        public DateTime checkoutDate { get; set; }
        public double deliveryType { get; set; }
        public bool doNotKnock { get; set; }
        public bool isEcoFriendly { get; set; }
        public Restaurant restaurant { get; set; }
        public double paymentMethod { get; set; }
        public PaymentMethodText paymentMethodText { get; set; }
    }

    public class GetirAuthHeader
    {
        public string appSecretKey { get; set; }
        public string restaurantSecretKey { get; set; }
    }

    public class GetirAuthToken
    {
        public string restaurantId { get; set; }
        public string token { get; set; }
    }


}
