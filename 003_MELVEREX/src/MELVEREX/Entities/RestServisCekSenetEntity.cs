/*
 * Defines a tree of plain property-bag classes with no methods, validation or computed properties,
 * so every value is kept exactly as assigned. The root, OdemeTahsilat, carries header fields plus
 * two wrapper objects, TRANSACTIONS and PAYMENT_LIST. These hold lists named items of Item and
 * Item1 rows respectively. A fresh object holds 0, null or DateTime.MinValue in each field until
 * filled, so a reader walking from the root to a row must null-check both the wrapper and its
 * items list. The outer class has no state of its own and only groups these nested types.
 */
using System;
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    /// <summary>
    /// Has no fields or properties, so an instance carries nothing. Callers reach the nested types
    /// through the outer name, for example RestServisCekSenetEntity.OdemeTahsilat or
    /// RestServisCekSenetEntity.Item.
    /// </summary>
    public class RestServisCekSenetEntity
    {
        /// <summary>
        /// Empty, so it behaves exactly like the implicit default constructor. Nested classes are
        /// constructed on their own, so nothing placed here would run when an OdemeTahsilat or Item
        /// is created.
        /// </summary>
        public RestServisCekSenetEntity()
        {
        }

        /// <summary>
        /// Root of the tree; one instance stands for one header record together with its two child
        /// collections. Both child references start as null. Value-type fields start at 0 or
        /// DateTime.MinValue, so a 0 read back cannot be told apart from a field that was never
        /// set.
        /// </summary>
        public class OdemeTahsilat
        {

            public int INTERNAL_REFERENCE { get; set; }
            public int TYPE { get; set; }
            public string NUMBER { get; set; }
            public string DOC_NUMBER { get; set; }
            public int MASTER_MODULE { get; set; }
            public string MASTER_CODE { get; set; }
            public int CARDREF { get; set; }
            public int CENTERREF { get; set; }
            /// <summary>
            /// Non-nullable, so an unset DATE reads as DateTime.MinValue rather than null; a
            /// missing-date check has to compare against DateTime.MinValue. The same holds for
            /// PRINT_DATE, DATE_CREATED, DATE_MODIFIED, APPROVE_DATE, EBOOK_DOCDATE and DOC_DATE.
            /// </summary>
            public DateTime DATE { get; set; }
            public int DIVISION { get; set; }
            public int DEPARTMENT { get; set; }
            public int DEST_DIVISION { get; set; }
            public int DEST_DEPARTMENT { get; set; }
            public int PROC_TYPE { get; set; }
            public int SINGLE_PAYMENT { get; set; }
            public int FROMCASH { get; set; }
            public int GL_POSTED { get; set; }
            public int AVERAGE_AGE { get; set; }
            public int DOCUMENT_COUNT { get; set; }
            public int PRINT_COUNTER { get; set; }
            public DateTime PRINT_DATE { get; set; }
            /// <summary>
            /// TOTAL, TC_TOTAL and RC_TOTAL are independent doubles. Nothing here derives one from
            /// another through TC_XRATE or RC_XRATE, or checks them against the rows in
            /// TRANSACTIONS, so inconsistent values are stored as given.
            /// </summary>
            public double TOTAL { get; set; }
            public int CURR_TRANS { get; set; }
            public double TC_XRATE { get; set; }
            public double TC_TOTAL { get; set; }
            public double RC_XRATE { get; set; }
            public double RC_TOTAL { get; set; }
            public int ACCFICHEREF { get; set; }
            public int CASHTRANSREF { get; set; }
            public int ACCREF { get; set; }
            public int CREATED_BY { get; set; }
            public DateTime DATE_CREATED { get; set; }
            /// <summary>
            /// The hour, minute and second of creation are separate ints next to DATE_CREATED, and
            /// no code joins them. The time part inside DATE_CREATED itself is unrelated to them,
            /// so a full timestamp has to be assembled by whoever reads the record.
            /// </summary>
            public int HOUR_CREATED { get; set; }
            public int MIN_CREATED { get; set; }
            public int SEC_CREATED { get; set; }
            public int MODIFIED_BY { get; set; }
            public DateTime DATE_MODIFIED { get; set; }
            public int HOUR_MODIFIED { get; set; }
            public int MIN_MODIFIED { get; set; }
            public int SEC_MODIFIED { get; set; }
            public int CANCELLED { get; set; }
            public int CANCELLEDACC { get; set; }
            public int CURRSEL_TOTALS { get; set; }
            public int CURRSEL_DETAILS { get; set; }
            public int TEXTINC { get; set; }
            public int DATA_SITEID { get; set; }
            public int DATA_REFERENCE { get; set; }
            /// <summary>
            /// The property shares its name with its type, which C# allows. Inside this class the
            /// type name resolves to RestServisCekSenetEntity.TRANSACTIONS, not the same-named
            /// class in the other entity. The reference is null until assigned, and its items list
            /// is null again until that is assigned too.
            /// </summary>
            public TRANSACTIONS TRANSACTIONS { get; set; }
            public int XML_ATTRIBUTE { get; set; }
            public int OP_STATUS { get; set; }
            public double INFLATION_IDX { get; set; }
            public int CASH_TRAN_GRPLINE_NO { get; set; }
            public double CASH_INFLDX { get; set; }
            /// <summary>
            /// A separate property from FROMCASH above; setting one leaves the other unchanged.
            /// </summary>
            public int FROM_CASH { get; set; }
            public int PROJECTREF { get; set; }
            /// <summary>
            /// Attached to the header, so there is one payment list per record rather than one per
            /// TRANSACTIONS row. Reading a row goes through rec.PAYMENT_LIST.items[j], and both
            /// levels can be null.
            /// </summary>
            public PAYMENT_LIST PAYMENT_LIST { get; set; }
            public int COLLATRL_ROLLREF { get; set; }
            public int AFFECT_COLLATRL { get; set; }
            public int GRPFIRMTRANS { get; set; }
            public int AFFECT_RISK { get; set; }
            public int BNCREREF { get; set; }
            public double BNK_CRE_CTRL_TOT { get; set; }
            public int FROM_BANK { get; set; }
            public int DEG_ACTIVE { get; set; }
            public int DEG_CURR { get; set; }
            public double DEG_CURR_RATE { get; set; }
            public int APPROVE { get; set; }
            public DateTime APPROVE_DATE { get; set; }
            public int ACC_FICHE_SITEID { get; set; }
            public int SALESMANREF { get; set; }
            public string SALESMAN_CODE { get; set; }
            public int CANCEL_AUTO_GL_PROC { get; set; }
            public DateTime EBOOK_DOCDATE { get; set; }
            public int EBOOK_NODOCUMENT { get; set; }
            public int EBOOK_DOCTYPE { get; set; }
            public int EBOOK_NOPAY { get; set; }
            public DateTime DOC_DATE { get; set; }
            public int STATUS { get; set; }
            public string GUID { get; set; }
        }
        /// <summary>
        /// Wraps the row list one level down, so the header holds an object whose items property is
        /// the list; a row is reached as rec.TRANSACTIONS.items[i]. The wrapper and the list are
        /// separate nullable references.
        /// </summary>
        public class TRANSACTIONS
        {
            public List<Item> items { get; set; }
        }

        /// <summary>
        /// One row of the header's TRANSACTIONS list. It is flat, with only scalar properties and
        /// no child collections, so the tree ends here on this branch.
        /// </summary>
        public class Item
        {
            public int INTERNAL_REFERENCE { get; set; }
            public int TYPE { get; set; }
            public int CURRENT_STATUS { get; set; }
            public int OURBANKREF { get; set; }
            public string NUMBER { get; set; }
            public string BANK_TITLE { get; set; }
            public string CITY { get; set; }
            public string OWING { get; set; }
            public string GUARANTOR { get; set; }
            public string GUARANTOR2 { get; set; }
            public string INFORMANT { get; set; }
            public string DIVISION_NO { get; set; }
            public int DIVISION { get; set; }
            public string ACCOUNT_NO { get; set; }
            /// <summary>
            /// DUE_DATE and DATE are neither compared nor validated, so a DUE_DATE earlier than
            /// DATE is stored as given. Unset, both read as DateTime.MinValue.
            /// </summary>
            public DateTime DUE_DATE { get; set; }
            public DateTime DATE { get; set; }
            public double STAMP_FEE { get; set; }
            public double AMOUNT { get; set; }
            public int CURR_TRANS { get; set; }
            public double TC_XRATE { get; set; }
            public double TC_AMOUNT { get; set; }
            public double RC_XRATE { get; set; }
            public double RC_AMOUNT { get; set; }
            public int CREDIT_FLAG { get; set; }
            public int TRANSFERRED { get; set; }
            public int INUSE { get; set; }
            public int EXTENREF { get; set; }
            public int CREATED_BY { get; set; }
            public int HOUR_CREATED { get; set; }
            public int MIN_CREATED { get; set; }
            public int SEC_CREATED { get; set; }
            public int MODIFIED_BY { get; set; }
            public DateTime DATE_MODIFIED { get; set; }
            public int HOUR_MODIFIED { get; set; }
            public int MIN_MODIFIED { get; set; }
            public int SEC_MODIFIED { get; set; }
            public double RC_XRATE_COLL { get; set; }
            public double TC_XRATE_COLL { get; set; }
            public int USE_RAISED_VAL { get; set; }
            public int CANCELLED { get; set; }
            public int CURRSEL_TRANS { get; set; }
            public int TEXTINC { get; set; }
            public int DATA_SITEID { get; set; }
            public int DATA_REFERENCE { get; set; }
            public double STAMP_FEE_REQ { get; set; }
            public int CSREF { get; set; }
            public int ROLLREF { get; set; }
            public int TRCODE { get; set; }
            public int ACCOUNTED { get; set; }
            public int DEVIR { get; set; }
            public int TRANS_STATUS { get; set; }
            public int CARDMD { get; set; }
            public int CARDREF { get; set; }
            public int STATUS_ORDER { get; set; }
            public int LINENO { get; set; }
            public int ACCREF { get; set; }
            public int COSTREF { get; set; }
            public int CRSACCREF { get; set; }
            public int CRSCOSTREF { get; set; }
            public int FROMCASH { get; set; }
            public int LINEEXCTYP { get; set; }
            public int XML_ATTRIBUTE { get; set; }
            public int OP_STATUS { get; set; }
            public string SERIAL_NR { get; set; }
            public int PROJECTREF { get; set; }
            /// <summary>
            /// DATA_SITEID1, DATA_REFERENCE1 and XML_ATTRIBUTE1 are distinct properties from
            /// DATA_SITEID, DATA_REFERENCE and XML_ATTRIBUTE above. Nothing copies or syncs values
            /// between the two sets.
            /// </summary>
            public int DATA_SITEID1 { get; set; }
            public int DATA_REFERENCE1 { get; set; }
            public int XML_ATTRIBUTE1 { get; set; }
            public int AFFECT_COLLATRL { get; set; }
            public int COLLATRL_ROLLREF { get; set; }
            public int COLLATRL_CARDREF { get; set; }
            public int AFFECT_RISK { get; set; }
            public double GIRO_RC_XRATE { get; set; }
            public double GIRO_TC_XRATE { get; set; }
            public double GIRO_AMOUNT { get; set; }
            public double GIRO_RC_AMOUNT { get; set; }
            public int USE_GIRO_RATE { get; set; }
            public string TAX_NR { get; set; }
            public int SALESMANREF { get; set; }
            public string SALESMAN_CODE { get; set; }
            public int SUBDURATION { get; set; }
            public int CIRO { get; set; }
            public int CLACCREF { get; set; }
            public int CLCOSTREF { get; set; }
            public int OFFER_REFERENCE { get; set; }
            public int BNCREREF { get; set; }
            public int STATUS { get; set; }
            public string CS_IBAN { get; set; }


        }

        /// <summary>
        /// Same wrapping shape as TRANSACTIONS, holding Item1 rows instead. A caller iterating it
        /// must check both the wrapper and items for null.
        /// </summary>
        public class PAYMENT_LIST
        {
            public List<Item1> items { get; set; }
        }
        /// <summary>
        /// A flat payment row. Nothing relates PAID to TOTAL, or TRNET and NET_TOTAL to the rates:
        /// a row with TOTAL 100 and PAID 40 keeps exactly those two numbers, and no property
        /// computes anything from them.
        /// </summary>
        public class Item1
        {
            public int INTERNAL_REFERENCE { get; set; }
            public int CARDREF { get; set; }
            public DateTime DATE { get; set; }
            public int MODULENR { get; set; }
            public int SIGN { get; set; }
            public int FICHEREF { get; set; }
            public int FICHELINEREF { get; set; }
            public int TRCODE { get; set; }
            public double TOTAL { get; set; }
            public double PAID { get; set; }
            public int DAYS { get; set; }
            public double EARLYINTRATE { get; set; }
            public double LATELYINTRATE { get; set; }
            public int CROSSREF { get; set; }
            public int PAIDINCASH { get; set; }
            public int CANCELLED { get; set; }
            public DateTime PROCDATE { get; set; }
            public int TRCURR { get; set; }
            public double TRRATE { get; set; }
            public double REPORTRATE { get; set; }
            public int MODIFIED { get; set; }
            public int REMIND_LEVEL { get; set; }
            public int REMIND_SENT { get; set; }
            public int CROSSCURR { get; set; }
            public double CROSSTOTAL { get; set; }
            public int DISCOUNTED { get; set; }
            public int DATE_SITEID { get; set; }
            public int DATA_REFERENCE { get; set; }
            public int WFSTATUS { get; set; }
            public double CLOSINGRATE { get; set; }
            public DateTime DISCOUNT_DUEDATE { get; set; }
            public int OP_STATUS { get; set; }
            public int XML_ATTRIBUTE { get; set; }
            public double INFLATION_IDX { get; set; }
            public int PAY_NO { get; set; }
            public double DELAY_TOTAL { get; set; }
            public int LAST_SEND_REM_LEV { get; set; }
            public int POINT_TRANS { get; set; }
            public DateTime BANK_PAY_DATE { get; set; }
            public double POS_COMSN { get; set; }
            public double POINT_COMSN { get; set; }
            public int BANKACCREF { get; set; }
            public int PAYMENT_TYPE { get; set; }
            public int CASHACCREF { get; set; }
            public double TRNET { get; set; }
            public int REPAYPLANREF { get; set; }
            public double DUEDIFF_COMSN { get; set; }
            public int CALC_TYPE { get; set; }
            public double NET_TOTAL { get; set; }
            public int REPAYPLN_APPLIED { get; set; }
            public int PAYTR_CURR { get; set; }
            public double PAYTR_RATE { get; set; }
            public double PAYTR_NET { get; set; }
            public int BNFCLINE { get; set; }
            public DateTime VAL_BEG_DATE { get; set; }
            public double OLD_TOTAL { get; set; }
            public double CURR_DIFF_RATE { get; set; }
            public int CURR_DIFF_CLOSED { get; set; }
            public int CURR_DIFF_CLSREF { get; set; }
        }


    }

}
