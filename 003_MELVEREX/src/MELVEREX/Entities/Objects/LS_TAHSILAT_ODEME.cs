/*
 * Carries one entry as plain properties: type codes, a double TOTAL, card ids, fiche numbers,
 * optional reference ids, branch and department, an expiry date and text fields.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Entities.Objects
{
    public class LS_TAHSILAT_ODEME
    {
        public int PK_ID { get; set; }
        public short CP_TYPE { get; set; }
        public int M_TYPE { get; set; }
        public double TOTAL { get; set; }
        public int CLCARD_ID { get; set; }
        public int CSCARD_ID { get; set; }

        public string FICHE_NO { get; set; }

        /// <summary>
        /// Nullable, so an absent reference is null rather than 0.
        /// </summary>
        public int? SALESMAN_REF { get; set; }
        public int? BANKACC_REF { get; set; }
        public int? BANK_REF { get; set; }

        public string TITLE { get; set; } = "";
        public string DESCR { get; set; } = "";
        public string SPEC_FIELD1 { get; set; } = "";

        public Int16 BRANCH { get; set; }
        public Int16 DEPARTMENT { get; set; }

        public DateTime EXPIRY_DATE { get; set; }

        public string INVOICE_FICHE_NO { get; set; }
        /// <summary>
        /// Both are kept as raw strings; nothing here parses or checks them.
        /// </summary>
        public string CEK_SENET_BILGISI_JSON { get; set; }
        public string EK_BILGI_JSON { get; set; }

    }
}
