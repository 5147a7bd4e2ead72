/*
 * Models a header-plus-lines document. The header class holds scalar and nullable fields,
 * TRANSACTIONS wraps an Item array, and each Item may hold a kampanya whose items list holds
 * kampanyaItem codes. Nullable types let a header or line leave a value unset instead of holding
 * 0. A few members get non-null defaults: empty SHIPMENT_TYPE and AUTH_CODE, SHIPPING_AGENT "GP"
 * and EARCHIVEDETR_INSTEADOFDESP 1. TRANSACTIONS, items and CAMPAIGN_INFOS are never created here,
 * so they start null, and several Item members are typed object, so any value can be assigned to
 * them.
 */
using System;
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class RestServisBelgeEntity
    {
        //Fatura Üst Bilgisi
        public short TYPE { get; set; }
        public int CLIENTREF { get; set; }
        public string DOC_NUMBER { get; set; }
        public string NUMBER { get; set; }
        public DateTime DATE { get; set; }//fatura sipariş veya irsaliyenin tarihi
        public string ARP_CODE { get; set; }//fatura sipariş veya irsaliyenin cari kodu
        public int POST_FLAGS { get; set; }

        public int TIME { get; set; }

        public int VAT_RATE { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null; AUTH_CODE below does the same.
        /// </summary>
        public string SHIPMENT_TYPE { get; set; } = "";

        public string AUTH_CODE { get; set; } = "";

        /// <summary>
        /// Nullable, unlike DATE, so it can be left unset instead of defaulting to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DOC_DATE { get; set; }

        public short SOURCE_WH { get; set; }

        public int? DIVISION { get; set; }

        public int? SOURCE_COST_GRP { get; set; }

        public int DEPARTMENT { get; set; }

        public int? FACTORY { get; set; }
        /// <summary>
        /// 0 OLMALIDIR
        /// </summary>
        public int INTERNAL_REFERENCE { get; set; }

        /// <summary>
        /// CURRSEL_TOTAL is a plain int while CURRSEL_TOTALS just below is nullable; the names
        /// differ by one letter, so check which one a caller sets.
        /// </summary>
        public int CURRSEL_TOTAL { get; set; }

        public int? CURRSEL_TOTALS { get; set; }

        public string NOTES1 { get; set; }

        public string NOTES2 { get; set; }

        public string NOTES3 { get; set; }

        public string NOTES4 { get; set; }

        public int ORDER_STATUS { get; set; }

        public int SALESMANREF { get; set; }

        public int PAYDEFREF { get; set; }
        /// <summary>
        /// 0 VEYA 1
        /// </summary>
        public short? EINVOICE { get; set; }
        /// <summary>
        /// 0 VEYA 1
        /// </summary>
        public short? EARCHIVEDETR_SENDMOD { get; set; }
        /// <summary>
        /// 1,2 VEYA 3
        /// </summary>
        public short? EINVOICE_PROFILEID { get; set; }

        /// <summary>
        /// The only nullable header field with a non-null default (1); the other e-document shorts
        /// start null.
        /// </summary>
        public short? EARCHIVEDETR_INSTEADOFDESP { get; set; } = 1;

        public short? EINSTEAD_OF_DISPATCH { get; set; }
        /// <summary>
        /// 0 OLMALIDIR
        /// </summary>
        public short? CURR_TRANSACTIN { get; set; }
        /// <summary>
        /// 0 OLMALIDIR
        /// </summary>
        public short? CURR_TRANSACTION { get; set; }

        public double? TC_RATE { get; set; }

        public double? TC_NET { get; set; }

        public int? CURRSEL_DETAILS { get; set; }

        public short? CURR_INVOICE { get; set; }

        public double? TC_XRATE { get; set; }

        /// <summary>
        /// Defaults to the fixed code "GP"; assigning another value or null overrides it.
        /// </summary>
        public string SHIPPING_AGENT { get; set; } = "GP";

        public TRANSACTIONS TRANSACTIONS { get; set; }
    }

    /// <summary>
    /// Wraps the line array in an object with an items member, so lines sit one level below the
    /// header.
    /// </summary>
    public class TRANSACTIONS
    {
        /// <summary>
        /// An array rather than a list, so its length is fixed once assigned; lines are usually
        /// collected elsewhere and converted before assignment.
        /// </summary>
        public Item[] items { get; set; }
    }
    /// <summary>
    /// Several members share names with header fields (SOURCE_WH, SOURCE_COST_GRP, CURR_TRANSACTIN,
    /// CURR_TRANSACTION, PAYDEFREF, SALESMANREF), but they are separate values, so setting the
    /// header does not fill them in.
    /// </summary>
    public class Item
    {
        //!Item Bilgisi
        public int TYPE { get; set; }
        public int STOCKREF { get; set; }
        public int EDT_CURR { get; set; }

        public short SOURCE_WH { get; set; }

        public int? SOURCE_COST_GRP { get; set; }

        /// <summary>
        /// SOURCEINDEX and SOURCECOSTGRP are typed object, so any value can be assigned;
        /// SOURCECOSTGRP is distinct from the int? SOURCE_COST_GRP above.
        /// </summary>
        public Object SOURCEINDEX { get; set; }

        public Object SOURCECOSTGRP { get; set; }

        public string MASTER_CODE { get; set; }
        //!Miktar
        public double QUANTITY { get; set; }
        public double PRICE { get; set; }
        public double CURR_PRICE { get; set; }
        public double TOTAL { get; set; }

        public string UNIT_CODE { get; set; }

        //!KDV Oranı
        public Object VAT_RATE { get; set; }
        /// <summary>
        /// A double ratio whose scale this class does not fix.
        /// </summary>
        public double DISCOUNT_RATE { get; set; }

        public int UOMREF { get; set; }

        public int USREF { get; set; }

        /// <summary>
        /// Eight separate conversion doubles, each 0 when not set.
        /// </summary>
        public double UNIT_CONV1 { get; set; }

        public double UNIT_CONV2 { get; set; }

        public double UNIT_CONV3 { get; set; }

        public double UNIT_CONV4 { get; set; }

        public double UNIT_CONV5 { get; set; }

        public double UNIT_CONV6 { get; set; }

        public double UNIT_CONV7 { get; set; }

        public double UNIT_CONV8 { get; set; }

        /// <summary>
        /// Satır Açıklamaları
        /// </summary>
        public string TRANS_DESCRIPTION { get; set; }

        public short VAT_INCLUDED { get; set; }

        /// <summary>
        /// Varyant Kartı
        /// </summary>
        public int VARIANTREF { get; set; }

        /// <summary>
        /// 0 OLMALIDIR
        /// </summary>
        public int RET_COST_TYPE { get; set; }

        /// <summary>
        /// The reserve fields and DUE_DATE are nullable, so a line can carry none of them.
        /// </summary>
        public int? ORDER_RESERVE { get; set; }

        public DateTime? RESERVE_DATE { get; set; }

        public double? RESERVE_AMOUNT { get; set; }

        public DateTime? DUE_DATE { get; set; }

        public double? EDT_PRICE { get; set; }

        public short? CURR_TRANSACTIN { get; set; }

        public short? CURR_TRANSACTION { get; set; }

        public int? PAYDEFREF { get; set; }

        public int? SALESMANREF { get; set; }

    ///Kampanya bilgisi
    public int? CMPG_LINE_REF { get; set; }
        /// <summary>
        /// Starts null, and when a kampanya is created its items list also starts null and must be
        /// created before codes are added.
        /// </summary>
        public kampanya CAMPAIGN_INFOS { get; set; }
    }

    public class kampanya
    {
        public List<kampanyaItem> items { get; set; }
    }
    public class kampanyaItem
    {
        public string CAMPCODE1 { get; set; }
    }
}
