/*
 * Defines the XmlSerializer shape of a price list: a document element called root wraps repeated
 * FIYAT_LISTESI elements, each read into one FIYAT_LISTESI object and added to
 * StokFiyatNesne.FIYAT_LISTESI. The fixed ElementName strings, not the property names, decide
 * which XML element fills which property. String fields accept any text, while the int, short,
 * double and DateTime fields must hold valid XML values or the read fails as a whole. StokView
 * holds one StokFiyatNesne and one FIYAT_LISTESI, and the members mirror M120_FIYAT_LISTESI one
 * for one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MELVEREX.Entities
{
    /// <summary>
    /// Takes effect only when one row is the top-level object; as a list item, its name comes from
    /// the wrapper's XmlElement.
    /// </summary>
    [XmlRoot(ElementName = "FIYAT_LISTESI")]
    public class FIYAT_LISTESI
    {
        /// <summary>
        /// Value-type fields such as LOGICALREF and CARDREF default to 0 when their element is
        /// absent, so 0 may mean either a missing element or a real zero.
        /// </summary>
        [XmlElement(ElementName = "LOGICALREF")]
        public int LOGICALREF { get; set; }
        [XmlElement(ElementName = "CARDREF")]
        public int CARDREF { get; set; }
        /// <summary>
        /// String fields come out null when the element is absent and empty when it is present but
        /// blank.
        /// </summary>
        [XmlElement(ElementName = "CLIENTCODE")]
        public string CLIENTCODE { get; set; }
        [XmlElement(ElementName = "CLSPECODE")]
        public string CLSPECODE { get; set; }
        [XmlElement(ElementName = "PAYPLANREF")]
        public int PAYPLANREF { get; set; }
        /// <summary>
        /// Text such as 1E3 or 1000.0 reads as 1000; a comma decimal separator is rejected whatever
        /// the current culture.
        /// </summary>
        [XmlElement(ElementName = "PRICE")]
        public double PRICE { get; set; }
        [XmlElement(ElementName = "UOMREF")]
        public int UOMREF { get; set; }
        /// <summary>
        /// INCVAT is a short, so input above 32767 or any non-integer text makes the read throw.
        /// </summary>
        [XmlElement(ElementName = "INCVAT")]
        public short INCVAT { get; set; }
        [XmlElement(ElementName = "CURRENCY")]
        public int CURRENCY { get; set; }
        [XmlElement(ElementName = "PRIORITY")]
        public int PRIORITY { get; set; }
        [XmlElement(ElementName = "PTYPE")]
        public int PTYPE { get; set; }
        [XmlElement(ElementName = "MTRLTYPE")]
        public string MTRLTYPE { get; set; }
        [XmlElement(ElementName = "LEADTIME")]
        public string LEADTIME { get; set; }
        /// <summary>
        /// Without a BEGDATE element the property keeps DateTime.MinValue; a blank element throws
        /// instead of leaving the default.
        /// </summary>
        [XmlElement(ElementName = "BEGDATE")]
        public DateTime BEGDATE { get; set; }
        [XmlElement(ElementName = "ENDDATE")]
        public DateTime ENDDATE { get; set; }
        [XmlElement(ElementName = "CONDITION")]
        public string CONDITION { get; set; }
        [XmlElement(ElementName = "SHIPTYP")]
        public string SHIPTYP { get; set; }
        [XmlElement(ElementName = "SPECIALIZED")]
        public string SPECIALIZED { get; set; }
        /// <summary>
        /// Creation and modification parts are separate strings; nothing here assembles them into a
        /// DateTime.
        /// </summary>
        [XmlElement(ElementName = "CAPIBLOCK_CREATEDBY")]
        public string CAPIBLOCK_CREATEDBY { get; set; }
        [XmlElement(ElementName = "CAPIBLOCK_CREADEDDATE")]
        public string CAPIBLOCK_CREADEDDATE { get; set; }
        [XmlElement(ElementName = "CAPIBLOCK_CREATEDHOUR")]
        public string CAPIBLOCK_CREATEDHOUR { get; set; }
        [XmlElement(ElementName = "CAPIBLOCK_CREATEDMIN")]
        public string CAPIBLOCK_CREATEDMIN { get; set; }
        [XmlElement(ElementName = "CAPIBLOCK_CREATEDSEC")]
        public string CAPIBLOCK_CREATEDSEC { get; set; }
        [XmlElement(ElementName = "CAPIBLOCK_MODIFIEDBY")]
        public string CAPIBLOCK_MODIFIEDBY { get; set; }
        [XmlElement(ElementName = "CAPIBLOCK_MODIFIEDDATE")]
        public string CAPIBLOCK_MODIFIEDDATE { get; set; }
        [XmlElement(ElementName = "CAPIBLOCK_MODIFIEDHOUR")]
        public string CAPIBLOCK_MODIFIEDHOUR { get; set; }
        [XmlElement(ElementName = "CAPIBLOCK_MODIFIEDMIN")]
        public string CAPIBLOCK_MODIFIEDMIN { get; set; }
        [XmlElement(ElementName = "CAPIBLOCK_MODIFIEDSEC")]
        public string CAPIBLOCK_MODIFIEDSEC { get; set; }
        [XmlElement(ElementName = "SITEID")]
        public string SITEID { get; set; }
        [XmlElement(ElementName = "RECSTATUS")]
        public string RECSTATUS { get; set; }
        [XmlElement(ElementName = "ORGLOGICREF")]
        public string ORGLOGICREF { get; set; }
        [XmlElement(ElementName = "WFSTATUS")]
        public string WFSTATUS { get; set; }
        [XmlElement(ElementName = "UNITCONVERT")]
        public string UNITCONVERT { get; set; }
        [XmlElement(ElementName = "EXTACCESSFLAGS")]
        public string EXTACCESSFLAGS { get; set; }
        [XmlElement(ElementName = "CYPHCODE")]
        public string CYPHCODE { get; set; }
        [XmlElement(ElementName = "ORGLOGOID")]
        public string ORGLOGOID { get; set; }
        [XmlElement(ElementName = "TRADINGGRP")]
        public string TRADINGGRP { get; set; }
        /// <summary>
        /// Time-of-day values stay as text and are never joined with BEGDATE or ENDDATE in this
        /// class.
        /// </summary>
        [XmlElement(ElementName = "BEGTIME")]
        public string BEGTIME { get; set; }
        [XmlElement(ElementName = "ENDTIME")]
        public string ENDTIME { get; set; }
        [XmlElement(ElementName = "DEFINITION_")]
        public string DEFINITION_ { get; set; }
        [XmlElement(ElementName = "CODE")]
        public string CODE { get; set; }
        [XmlElement(ElementName = "GRPCODE")]
        public string GRPCODE { get; set; }
        [XmlElement(ElementName = "ORDERNR")]
        public string ORDERNR { get; set; }
        [XmlElement(ElementName = "GENIUSPAYTYPE")]
        public string GENIUSPAYTYPE { get; set; }
        [XmlElement(ElementName = "GENIUSSHPNR")]
        public string GENIUSSHPNR { get; set; }
        /// <summary>
        /// The three PRCALTERTYP/PRCALTERLMT pairs are raw strings; no number parsing or limit
        /// check happens here.
        /// </summary>
        [XmlElement(ElementName = "PRCALTERTYP1")]
        public string PRCALTERTYP1 { get; set; }
        [XmlElement(ElementName = "PRCALTERLMT1")]
        public string PRCALTERLMT1 { get; set; }
        [XmlElement(ElementName = "PRCALTERTYP2")]
        public string PRCALTERTYP2 { get; set; }
        [XmlElement(ElementName = "PRCALTERLMT2")]
        public string PRCALTERLMT2 { get; set; }
        [XmlElement(ElementName = "PRCALTERTYP3")]
        public string PRCALTERTYP3 { get; set; }
        [XmlElement(ElementName = "PRCALTERLMT3")]
        public string PRCALTERLMT3 { get; set; }
        [XmlElement(ElementName = "ACTIVE")]
        public string ACTIVE { get; set; }
        [XmlElement(ElementName = "PURCHCONTREF")]
        public string PURCHCONTREF { get; set; }
        [XmlElement(ElementName = "BRANCH")]
        public string BRANCH { get; set; }
        [XmlElement(ElementName = "COSTVAL")]
        public string COSTVAL { get; set; }
        [XmlElement(ElementName = "CLTRADINGGRP")]
        public string CLTRADINGGRP { get; set; }
        [XmlElement(ElementName = "CLCYPHCODE")]
        public string CLCYPHCODE { get; set; }
        [XmlElement(ElementName = "CLSPECODE2")]
        public string CLSPECODE2 { get; set; }
        [XmlElement(ElementName = "CLSPECODE3")]
        public string CLSPECODE3 { get; set; }
        [XmlElement(ElementName = "CLSPECODE4")]
        public string CLSPECODE4 { get; set; }
        [XmlElement(ElementName = "CLSPECODE5")]
        public string CLSPECODE5 { get; set; }
        [XmlElement(ElementName = "GLOBALID")]
        public string GLOBALID { get; set; }
        [XmlElement(ElementName = "VARIANTCODE")]
        public string VARIANTCODE { get; set; }
        [XmlElement(ElementName = "WFLOWCRDREF")]
        public string WFLOWCRDREF { get; set; }
        [XmlElement(ElementName = "GUID")]
        public string GUID { get; set; }
        /// <summary>
        /// PRICE_TRY is read on its own; no conversion from PRICE through CURRENCY occurs in this
        /// class.
        /// </summary>
        [XmlElement(ElementName = "PRICE_TRY")]
        public double PRICE_TRY { get; set; }
    }

    /// <summary>
    /// Deserializing with XmlSerializer(typeof(StokFiyatNesne)) requires the document element to be
    /// named root, case included.
    /// </summary>
    [XmlRoot(ElementName = "root")]
    public class StokFiyatNesne
    {
        /// <summary>
        /// Each FIYAT_LISTESI child of root becomes one list entry in document order; no
        /// intermediate container element is expected or written.
        /// </summary>
        [XmlElement(ElementName = "FIYAT_LISTESI")]
        public List<FIYAT_LISTESI> FIYAT_LISTESI { get; set; }
    }
}
