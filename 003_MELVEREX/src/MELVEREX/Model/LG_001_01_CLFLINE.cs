/*
 * Maps one row of a database table to an Entity Framework entity. LOGICALREF is the [Key], every
 * other column is a nullable auto-property, and Entity Framework validation enforces the
 * [StringLength] caps on the text columns when SaveChanges runs. The class is pure data with no
 * shared state: a context materialises instances from query results and writes back whatever
 * values callers assign.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class LG_001_01_CLFLINE
    {
        /// <summary>
        /// Entity Framework identifies tracked instances by this key, so attaching an instance to a
        /// context that already tracks the same LOGICALREF throws.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// CLIENTREF has no foreign key or navigation property attached. A missing link is null,
        /// not 0, and queries match the two differently.
        /// </summary>
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<int> CLACCREF { get; set; }
        public Nullable<int> CLCENTERREF { get; set; }
        public Nullable<int> CASHCENTERREF { get; set; }
        public Nullable<int> CASHACCOUNTREF { get; set; }
        public Nullable<int> VIRMANREF { get; set; }
        public Nullable<int> SOURCEFREF { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> MODULENR { get; set; }
        public Nullable<short> TRCODE { get; set; }
        public Nullable<short> LINENR { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(17)]
        public string TRANNO { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        /// <summary>
        /// LINEEXP allows 51 characters here, whereas the column of the same name in
        /// LG_001_01_BNFLINE allows 201. Copying line text from that entity can therefore fail
        /// validation here: a 60-character text passes there and fails here.
        /// </summary>
        [StringLength(51)]
        public string LINEEXP { get; set; }
        public Nullable<short> ACCOUNTED { get; set; }
        /// <summary>
        /// SIGN is a short with no range attribute, so the model accepts any value from -32768 to
        /// 32767 and leaves its meaning to the code that reads it.
        /// </summary>
        public Nullable<short> SIGN { get; set; }
        public Nullable<double> AMOUNT { get; set; }
        public Nullable<short> TRCURR { get; set; }
        public Nullable<double> TRRATE { get; set; }
        public Nullable<double> TRNET { get; set; }
        public Nullable<double> REPORTRATE { get; set; }
        public Nullable<double> REPORTNET { get; set; }
        public Nullable<int> EXTENREF { get; set; }
        public Nullable<int> PAYDEFREF { get; set; }
        public Nullable<int> ACCFICHEREF { get; set; }
        public Nullable<short> PRINTCNT { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> CANCELLED { get; set; }
        public Nullable<short> TRGFLAG { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        public Nullable<short> LINEEXCTYP { get; set; }
        public Nullable<short> ONLYONEPAYLINE { get; set; }
        public Nullable<short> DISCFLAG { get; set; }
        public Nullable<double> DISCRATE { get; set; }
        public Nullable<double> VATRATE { get; set; }
        /// <summary>
        /// CASHAMOUNT and VATAMOUNT sit beside AMOUNT as separately stored values, and this class
        /// computes none of them from VATRATE or any other column.
        /// </summary>
        public Nullable<double> CASHAMOUNT { get; set; }
        public Nullable<int> DISCACCREF { get; set; }
        public Nullable<int> DISCCENREF { get; set; }
        public Nullable<int> VATRACCREF { get; set; }
        public Nullable<int> VATRCENREF { get; set; }
        public Nullable<int> PAYMENTREF { get; set; }
        public Nullable<double> VATAMOUNT { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<double> INFIDX { get; set; }
        public Nullable<int> POSCOMMACCREF { get; set; }
        public Nullable<int> POSCOMMCENREF { get; set; }
        public Nullable<int> POINTCOMMACCREF { get; set; }
        public Nullable<int> POINTCOMMCENREF { get; set; }
        [StringLength(121)]
        public string CHEQINFO { get; set; }
        [StringLength(25)]
        public string CREDITCNO { get; set; }
        public Nullable<int> CLPRJREF { get; set; }
        public Nullable<short> STATUS { get; set; }
        public Nullable<int> EXIMFILEREF { get; set; }
        public Nullable<short> EXIMPROCNR { get; set; }
        /// <summary>
        /// MONTH_ and YEAR_ are plain shorts with no range check, so 13 for MONTH_ passes
        /// validation. DATE_ is a separate column and is not kept in step with them.
        /// </summary>
        public Nullable<short> MONTH_ { get; set; }
        public Nullable<short> YEAR_ { get; set; }
        public Nullable<double> FUNDSHARERAT { get; set; }
        public Nullable<short> AFFECTCOLLATRL { get; set; }
        public Nullable<short> GRPFIRMTRANS { get; set; }
        public Nullable<int> REFLVATACCREF { get; set; }
        public Nullable<int> REFLVATOTHACCREF { get; set; }
        public Nullable<short> AFFECTRISK { get; set; }
        public Nullable<int> BATCHNR { get; set; }
        public Nullable<int> APPROVENR { get; set; }
        [StringLength(17)]
        public string BATCHNUM { get; set; }
        [StringLength(17)]
        public string APPROVENUM { get; set; }
        public Nullable<short> EUVATSTATUS { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public Nullable<short> EXIMTYPE { get; set; }
        public Nullable<short> EIDISTFLNNR { get; set; }
        public Nullable<short> EISRVDSTTYP { get; set; }
        public Nullable<short> EXIMDISTTYP { get; set; }
        public Nullable<int> SALESMANREF { get; set; }
        public Nullable<int> BANKACCREF { get; set; }
        public Nullable<int> BNACCREF { get; set; }
        public Nullable<int> BNCENTERREF { get; set; }
        /// <summary>
        /// DEVIRPROCDATE, DOCDATE and DATE_ are three independent nullable DateTime columns, and a
        /// null in one says nothing about the others.
        /// </summary>
        public Nullable<System.DateTime> DEVIRPROCDATE { get; set; }
        public Nullable<System.DateTime> DOCDATE { get; set; }
        public Nullable<int> INSTALREF { get; set; }
        public Nullable<short> DEVIR { get; set; }
        public Nullable<int> DEVIRMODULENR { get; set; }
        /// <summary>
        /// FTIME is an int with no declared unit or range, so any int is accepted.
        /// </summary>
        public Nullable<int> FTIME { get; set; }
        public Nullable<int> OFFERREF { get; set; }
        public Nullable<int> RETCCFCREF { get; set; }
        public Nullable<int> EMFLINEREF { get; set; }
        public Nullable<short> FROMEXCHDIFF { get; set; }
        public Nullable<short> CANDEDUCT { get; set; }
        public Nullable<short> DEDUCTIONPART1 { get; set; }
        public Nullable<short> DEDUCTIONPART2 { get; set; }
        public Nullable<short> UNDERDEDUCTLIMIT { get; set; }
        public Nullable<double> VATDEDUCTRATE { get; set; }
        public Nullable<int> VATDEDUCTACCREF { get; set; }
        public Nullable<int> VATDEDUCTOTHACCREF { get; set; }
        public Nullable<int> VATDEDUCTCENREF { get; set; }
        public Nullable<int> VATDEDUCTOTHCENREF { get; set; }
        public Nullable<short> CANTCREDEDUCT { get; set; }
        /// <summary>
        /// GUID is a text column of at most 37 characters rather than a System.Guid. A caller
        /// comparing it with a Guid must format or parse the value and match its letter case.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
        public Nullable<short> PAIDINCASH { get; set; }
        /// <summary>
        /// BRUTAMOUNT and NETAMOUNT repeat in TR and REP forms. All six are stored as given, so
        /// changing one does not update the others.
        /// </summary>
        public Nullable<double> BRUTAMOUNT { get; set; }
        public Nullable<double> NETAMOUNT { get; set; }
        public Nullable<double> BRUTAMOUNTTR { get; set; }
        public Nullable<double> NETAMOUNTTR { get; set; }
        public Nullable<double> BRUTAMOUNTREP { get; set; }
        public Nullable<double> NETAMOUNTREP { get; set; }
        /// <summary>
        /// The BNLN currency, rate and net columns have the same types as TRCURR, TRRATE and TRNET,
        /// but they are separate properties that the caller has to set on their own.
        /// </summary>
        public Nullable<short> BNLNTRCURR { get; set; }
        public Nullable<double> BNLNTRRATE { get; set; }
        public Nullable<double> BNLNTRNET { get; set; }
    }
}
