/*
 * Builds stock movement line records of type LG_001_01_STLINE and saves them through a new
 * BLL_LG_001_01_STLINE instance. StokHareketEkle takes its quantities, prices and units from an
 * order detail row. StokHareketEkleUretim copies them from an existing stock line. Both methods
 * take the fiche and invoice references, line number, client and codes from the caller. The record
 * date, month and year come from the system clock. Every other column gets a fixed zero or empty
 * default, and each method records the new line's GUID in a list kept per instance. Each returns
 * whatever LOGICALREF the record holds when the method ends.
 */
using System;
using System.Collections.Generic;
using DRANOREL;

namespace VELRILOR.Business
{
    /// <summary>
    /// Business layer for stock transaction lines. Saving goes through the Add method inherited
    /// from BllBaseAbstract.
    /// </summary>
    public class BLL_LG_001_01_STLINE : BllBaseAbstract<LG_001_01_STLINE>
    {
        /// <summary>
        /// GUID of each line saved by a method called on this instance. It is appended only after
        /// Add returns, so a failing Add leaves no entry. It is never cleared here, so it grows
        /// across calls on the same object.
        /// </summary>
        private List<string> eklenenGuidler = new List<string>();

        /// <summary>
        /// Builds one line from an order detail row. kaynakDepo is used as both source index and
        /// source cost group, and hedefDepo as both destination index and destination cost group.
        /// Lines whose URUN_TIP is 12 may be built but not saved, depending on DURUM_ID and
        /// durumDegistirmeIslemiMi.
        /// </summary>
        public int StokHareketEkle(VW_SIPARIS_DETAY item, short lineNumber, int stokFisID,
            int faturaID, int parentLineRef, int clientRef, short lineType,
            short billed, short trCode, short kaynakDepo, short hedefDepo, short ioCode,
            short affectRisk, short abVatStatus = 0, bool durumDegistirmeIslemiMi = false)
        {
            // retCostTYPE is 1 only when the row's DURUM_ID is 2. It is used only in the URUN_TIP
            // 12 save check below and is not written to the record.
            short retCostTYPE = 0;
            if (item.DURUM_ID == 2)
                retCostTYPE = 1;
            short returnTypeLocal = 0;
            // Only trCode 3 yields 1. This value, not retCostTYPE, is what goes into RETCOSTTYPE.
            if (trCode == 3)
                returnTypeLocal = 1;
            
            LG_001_01_STLINE itemLine = new LG_001_01_STLINE();

            // Header fields. LINETYPE also decides below whether the quantity and price block is
            // filled.
            itemLine.LINETYPE = lineType;
            itemLine.PREVLINEREF = 0;
            itemLine.PREVLINENO = short.Parse("0");
            itemLine.DETLINE = short.Parse("0");
            itemLine.TRCODE = trCode;

            // Keeps today's date with the time part dropped, by formatting and parsing again with
            // the current culture. MONTH_ and YEAR_ are read from the clock separately further
            // down.
            itemLine.DATE_ = DateTime.Parse(DateTime.Now.ToShortDateString());
            itemLine.FTIME = 0; itemLine.GLOBTRANS = short.Parse("0");
            itemLine.CALCTYPE = short.Parse("0");
            itemLine.PRODORDERREF = 0; itemLine.SOURCETYPE = short.Parse("0");
            // One warehouse number fills both the index and the cost group fields, on the source
            // side and on the destination side.
            itemLine.SOURCEINDEX = kaynakDepo; itemLine.SOURCECOSTGRP = kaynakDepo;
            itemLine.SOURCEWSREF = 0; itemLine.SOURCEPOLNREF = 0;
            itemLine.DESTTYPE = short.Parse("0"); itemLine.DESTINDEX = hedefDepo;
            itemLine.DESTCOSTGRP = hedefDepo; itemLine.DESTWSREF = 0;
            itemLine.DESTPOLNREF = 0; itemLine.FACTORYNR = short.Parse("0");
            itemLine.IOCODE = ioCode;
            // Links the line to its stock fiche. STFICHELNNO gives its position within that fiche.
            itemLine.STFICHEREF = stokFisID;

            itemLine.STFICHELNNO = lineNumber;
            itemLine.INVOICEREF = faturaID;
            // No invoice (faturaID 0) gives invoice line number 0. Otherwise the fiche line number
            // is reused. For example, faturaID 0 with lineNumber 3 gives 0, while faturaID 57 with
            // lineNumber 3 gives 3.
            itemLine.INVOICELNNO = faturaID == 0 ? short.Parse("0") : lineNumber;
            itemLine.CLIENTREF = clientRef;

            // Only line type 0 gets quantity, price, VAT and unit data. For other types these
            // properties keep whatever value a new LG_001_01_STLINE has.
            if (lineType == 0)
            {
                itemLine.VAT = item.KDV;
                itemLine.AMOUNT = item.MIKTAR;
                // A null BIRIM_FIYAT becomes 0. The value is turned into a double by formatting
                // and parsing it with the current culture.
                itemLine.PRICE = double.Parse((item.BIRIM_FIYAT ?? 0).ToString());
                // AMOUNT is nullable. If MIKTAR is null, .Value throws InvalidOperationException
                // and nothing is saved.
                itemLine.TOTAL = itemLine.AMOUNT.Value * itemLine.PRICE;
                itemLine.DISTCOST = double.Parse("0");
                itemLine.DISTDISC = double.Parse("0");
                itemLine.DISCPER = double.Parse("0");
                // DISTCOST was just set to 0, so the VAT base equals TOTAL and LINENET equals it
                // too. For example, 4 units at 12.5 give a TOTAL, base and net of 50.
                itemLine.VATMATRAH = (itemLine.TOTAL) - (itemLine.DISTCOST);
                itemLine.LINENET = itemLine.VATMATRAH;
                itemLine.STOCKREF = item.URUN_ID;
                // VAT is a percentage of the base. Continuing the example, a KDV of 18 on a base
                // of 50 gives a VATAMNT of 9.
                itemLine.VATAMNT = (itemLine.VATMATRAH * itemLine.VAT / 100);
                itemLine.DISCPER = double.Parse("0");
                itemLine.UOMREF = item.BIRIM_ID;
                // A missing unit set id falls back to 5.
                itemLine.USREF = item.BIRIM_SET_ID == null ? 5 : item.BIRIM_SET_ID;
                // UINFO1 and UINFO2 take the row's unit value and main unit value unchanged.
                itemLine.UINFO1 = item.BIRIM_DEGER;
                itemLine.UINFO2 = item.ANA_BIRIM_DEGER;
                itemLine.PRCURR = short.Parse("0"); itemLine.PRPRICE = double.Parse("0");
                itemLine.DEDUCTIONPART1 = short.Parse("0");
                itemLine.DEDUCTIONPART2 = short.Parse("0");
            }

            // From here on, almost every column gets a constant 0 or empty string. The nonzero
            // constants are REPORTRATE 1 and RECSTATUS 1, besides the caller-supplied and
            // clock-derived fields noted below.
            itemLine.ORDTRANSREF = 0; itemLine.ORDFICHEREF = 0;
            itemLine.CENTERREF = 0; itemLine.ACCOUNTREF = 0;
            itemLine.VATACCREF = 0; itemLine.VATCENTERREF = 0;
            itemLine.PRACCREF = 0; itemLine.PRCENTERREF = 0;
            itemLine.PRVATACCREF = 0; itemLine.PRVATCENREF = 0;
            itemLine.PROMREF = 0; itemLine.PAYDEFREF = 0;
            itemLine.SPECODE = ""; itemLine.DELVRYCODE = "";
            itemLine.TRCURR = short.Parse("0"); itemLine.TRRATE = double.Parse("0");
            itemLine.REPORTRATE = double.Parse("1"); itemLine.DISTEXP = double.Parse("0");
            itemLine.DISTPROM = double.Parse("0"); 
            // The line explanation is the order row's ACIKLAMA, whether null or not.
            itemLine.LINEEXP = item.ACIKLAMA;
            itemLine.UINFO3 = double.Parse("0"); itemLine.UINFO4 = double.Parse("0");
            itemLine.UINFO5 = double.Parse("0"); itemLine.UINFO6 = double.Parse("0");
            itemLine.UINFO7 = double.Parse("0"); itemLine.UINFO8 = double.Parse("0");
            itemLine.PLNAMOUNT = double.Parse("0"); itemLine.VATINC = short.Parse("0");
            // BILLED comes from the caller, while BILLEDITEM stays 0.
            itemLine.BILLEDITEM = 0; itemLine.BILLED = billed;
            // RETCOSTTYPE takes the value derived from trCode.
            itemLine.CPSTFLAG = short.Parse("0"); itemLine.RETCOSTTYPE = returnTypeLocal;
            itemLine.SOURCELINK = 0; itemLine.RETCOST = double.Parse("0");
            itemLine.RETCOSTCURR = double.Parse("0"); itemLine.OUTCOST = double.Parse("0");
            itemLine.OUTCOSTCURR = double.Parse("0"); itemLine.RETAMOUNT = double.Parse("0");
            itemLine.FAREGREF = 0; itemLine.FAATTRIB = short.Parse("0");
            itemLine.CANCELLED = short.Parse("0"); itemLine.DISTADDEXP = double.Parse("0");
            itemLine.FADACCREF = 0; itemLine.FADCENTERREF = 0;
            itemLine.FARACCREF = 0; itemLine.FARCENTERREF = 0;
            itemLine.DIFFPRICE = double.Parse("0");
            itemLine.DIFFPRCOST = double.Parse("0");
            itemLine.DECPRDIFF = short.Parse("0");
            itemLine.LPRODSTAT = short.Parse("0");
            itemLine.PRDEXPTOTAL = double.Parse("0"); itemLine.DIFFREPPRICE = double.Parse("0");
            itemLine.DIFFPRCRCOST = double.Parse("0"); itemLine.SALESMANREF = 0;
            itemLine.FAPLACCREF = 0; itemLine.FAPLCENTERREF = 0;
            itemLine.OUTPUTIDCODE = ""; itemLine.DREF = 0;
            itemLine.COSTRATE = double.Parse("0"); itemLine.XPRICEUPD = short.Parse("0");
            itemLine.XPRICE = double.Parse("0"); itemLine.XREPRATE = double.Parse("0");
            itemLine.DISTCOEF = double.Parse("0"); itemLine.TRANSQCOK = short.Parse("0");
            itemLine.SITEID = short.Parse("0"); itemLine.RECSTATUS = short.Parse("1");
            itemLine.ORGLOGICREF = 0; itemLine.WFSTATUS = 0;
            itemLine.POLINEREF = 0; itemLine.PLNSTTRANSREF = 0;
            itemLine.NETDISCFLAG = short.Parse("0");
            itemLine.NETDISCPERC = double.Parse("0");
            itemLine.NETDISCAMNT = double.Parse("0");
            itemLine.VATCALCDIFF = double.Parse("0");
            itemLine.CONDITIONREF = 0; itemLine.DISTORDERREF = 0;
            itemLine.DISTORDLINEREF = 0; itemLine.CAMPAIGNREFS1 = 0;
            itemLine.CAMPAIGNREFS2 = 0; itemLine.CAMPAIGNREFS3 = 0;
            itemLine.CAMPAIGNREFS4 = 0; itemLine.CAMPAIGNREFS5 = 0;
            itemLine.POINTCAMPREF = 0; itemLine.CAMPPOINT = double.Parse("0");
            itemLine.PROMCLASITEMREF = 0; itemLine.CMPGLINEREF = 0;
            itemLine.PLNSTTRANSPERNR = 0; itemLine.PORDCLSPLNAMNT = double.Parse("0");
            itemLine.VENDCOMM = double.Parse("0"); itemLine.PREVIOUSOUTCOST = double.Parse("0");
            itemLine.COSTOFSALEACCREF = 0; itemLine.PURCHACCREF = 0;
            itemLine.COSTOFSALECNTREF = 0; itemLine.PURCHCENTREF = 0;
            itemLine.PREVOUTCOSTCURR = double.Parse("0"); itemLine.ABVATAMOUNT = double.Parse("0");
            // ABVATSTATUS is 0 unless the caller passes the optional abVatStatus.
            itemLine.ABVATSTATUS = abVatStatus; itemLine.PRRATE = double.Parse("0");
            itemLine.ADDTAXRATE = double.Parse("0"); itemLine.ADDTAXCONVFACT = double.Parse("0");
            itemLine.ADDTAXAMOUNT = double.Parse("0"); itemLine.ADDTAXPRCOST = double.Parse("0");
            itemLine.ADDTAXRETCOST = double.Parse("0");
            itemLine.ADDTAXRETCOSTCURR = double.Parse("0");
            itemLine.GROSSUINFO1 = double.Parse("0");
            itemLine.GROSSUINFO2 = double.Parse("0");
            itemLine.ADDTAXPRCOSTCURR = double.Parse("0");
            itemLine.ADDTAXACCREF = 0; itemLine.ADDTAXCENTERREF = 0;
            itemLine.ADDTAXAMNTISUPD = short.Parse("0");
            itemLine.INFIDX = double.Parse("0");
            itemLine.ADDTAXCOSACCREF = 0; itemLine.ADDTAXCOSCNTREF = 0;
            itemLine.PREVIOUSATAXPRCOST = double.Parse("0");
            itemLine.PREVATAXPRCOSTCURR = double.Parse("0");
            itemLine.PRDORDTOTCOEF = double.Parse("0");
            itemLine.DEMPEGGEDAMNT = double.Parse("0");
            itemLine.STDUNITCOST = double.Parse("0");
            itemLine.STDRPUNITCOST = double.Parse("0"); itemLine.COSTDIFFACCREF = 0;
            itemLine.COSTDIFFCENREF = 0; itemLine.TEXTINC = short.Parse("0");
            itemLine.ADDTAXDISCAMOUNT = double.Parse("0");
            itemLine.ORGLOGOID = ""; itemLine.EXIMFICHENO = "";
            itemLine.EXIMFCTYPE = short.Parse("0"); itemLine.TRANSEXPLINE = short.Parse("0");
            itemLine.INSEXPLINE = short.Parse("0"); itemLine.EXIMWHFCREF = 0;
            itemLine.EXIMWHLNREF = 0; itemLine.EXIMFILEREF = 0;
            itemLine.EXIMPROCNR = short.Parse("0"); itemLine.EISRVDSTTYP = short.Parse("0");
            itemLine.MAINSTLNREF = 0; itemLine.MADEOFSHRED = short.Parse("0");
            itemLine.FROMORDWITHPAY = short.Parse("0"); itemLine.PROJECTREF = 0;
            itemLine.STATUS = short.Parse("0"); itemLine.DORESERVE = short.Parse("0");
            itemLine.POINTCAMPREFS1 = 0; itemLine.POINTCAMPREFS2 = 0;
            itemLine.POINTCAMPREFS3 = 0; itemLine.POINTCAMPREFS4 = 0;
            itemLine.CAMPPOINTS1 = double.Parse("0"); itemLine.CAMPPOINTS2 = double.Parse("0");
            itemLine.CAMPPOINTS3 = double.Parse("0"); itemLine.CAMPPOINTS4 = double.Parse("0");
            itemLine.CMPGLINEREFS1 = 0; itemLine.CMPGLINEREFS2 = 0;
            itemLine.CMPGLINEREFS3 = 0; itemLine.CMPGLINEREFS4 = 0;
            itemLine.PRCLISTREF = 0; itemLine.PORDSYMOUTLN = short.Parse("0");
            // Month and year of the current clock, turned into short by formatting and parsing
            // again. A four-digit year fits in short.
            itemLine.MONTH_ = short.Parse(DateTime.Now.Month.ToString());
            itemLine.YEAR_ = short.Parse(DateTime.Now.Year.ToString());
            itemLine.EXADDTAXRATE = double.Parse("0"); itemLine.EXADDTAXCONVF = double.Parse("0");
            itemLine.EXADDTAXAREF = 0; itemLine.EXADDTAXCREF = 0;
            itemLine.OTHRADDTAXAREF = 0; itemLine.OTHRADDTAXCREF = 0;
            itemLine.EXADDTAXAMNT = double.Parse("0"); itemLine.AFFECTCOLLATRL = short.Parse("0");
            itemLine.ALTPROMFLAG = short.Parse("0"); itemLine.EIDISTFLNNR = short.Parse("0");
            itemLine.EXIMTYPE = short.Parse("0"); itemLine.VARIANTREF = 0;
            itemLine.CANDEDUCT = short.Parse("0"); itemLine.OUTREMAMNT = double.Parse("0");
            itemLine.OUTREMCOST = double.Parse("0"); itemLine.OUTREMCOSTCURR = double.Parse("0");
            itemLine.REFLVATACCREF = 0; itemLine.REFLVATOTHACCREF = 0;
            // The parent line reference and risk flag pass through from the caller without checks.
            itemLine.PARENTLNREF = parentLineRef; itemLine.AFFECTRISK = affectRisk;
            itemLine.INEFFECTIVECOST = short.Parse("0");
            itemLine.ADDTAXVATMATRAH = double.Parse("0");
            itemLine.REFLACCREF = 0; itemLine.REFLOTHACCREF = 0;
            itemLine.CAMPPAYDEFREF = 0; itemLine.RELTRANSLNREF = 0;
            itemLine.FROMTRANSFER = short.Parse("0");
            itemLine.COSTDISTPRICE = double.Parse("0");
            itemLine.COSTDISTREPPRICE = double.Parse("0");
            itemLine.DIFFPRICEUFRS = double.Parse("0");
            itemLine.DIFFREPPRICEUFRS = double.Parse("0");
            itemLine.OUTCOSTUFRS = double.Parse("0"); itemLine.OUTCOSTCURRUFRS = double.Parse("0");
            itemLine.DIFFPRCOSTUFRS = double.Parse("0");
            itemLine.DIFFPRCRCOSTUFRS = double.Parse("0");
            itemLine.RETCOSTUFRS = double.Parse("0");
            itemLine.RETCOSTCURRUFRS = double.Parse("0");
            itemLine.OUTREMCOSTUFRS = double.Parse("0");
            itemLine.OUTREMCOSTCURRUFRS = double.Parse("0");
            itemLine.INFIDXUFRS = double.Parse("0");
            itemLine.ADJPRICEUFRS = double.Parse("0");
            itemLine.ADJREPPRICEUFRS = double.Parse("0");
            itemLine.ADJPRCOSTUFRS = double.Parse("0");
            itemLine.ADJPRCRCOSTUFRS = double.Parse("0");
            itemLine.COSTDISTPRICEUFRS = double.Parse("0");
            itemLine.COSTDISTREPPRICEUFRS = double.Parse("0");
            itemLine.PURCHACCREFUFRS = 0; itemLine.PURCHCENTREFUFRS = 0;
            itemLine.COSACCREFUFRS = 0; itemLine.COSCNTREFUFRS = 0;
            itemLine.PROUTCOSTUFRSDIFF = double.Parse("0");
            itemLine.PROUTCOSTCRUFRSDIFF = double.Parse("0");
            itemLine.UNDERDEDUCTLIMIT = short.Parse("0"); itemLine.GLOBALID = "";
            // A fresh GUID is made for each built line. This is the value recorded in
            // eklenenGuidler if the line is saved.
            itemLine.GUID = Guid.NewGuid().ToString();
            // SPECODE2 stores the order detail ID as text, which ties the saved line back to its
            // source row. StokHareketEkleUretim leaves this field empty.
            itemLine.SPECODE2 = item.ID.ToString();
            itemLine.OFFERREF = 0; itemLine.OFFTRANSREF = 0;
            itemLine.VATEXCEPTREASON = "";
            itemLine.PLNDEFSERILOTNO = ""; itemLine.PLNUNRSRVAMOUNT=double.Parse("0");
            itemLine.PORDCLSPLNUNRSRVAMNT=double.Parse("0");
            itemLine.LPRODRSRVSTAT=short.Parse("0"); itemLine.FALINKTYPE=short.Parse("0");
            itemLine.DEDUCTCODE = ""; itemLine.UPDTHISLINE = short.Parse("0");
            itemLine.VATEXCEPTCODE = ""; itemLine.PORDERFICHENO = "";
            itemLine.QPRODFCREF = 0; itemLine.RELTRANSFCREF = 0;
            itemLine.ATAXEXCEPTREASON = ""; itemLine.ATAXEXCEPTCODE = "";

            // For URUN_TIP 12, a line is saved only when retCostTYPE and durumDegistirmeIslemiMi
            // agree. DURUM_ID other than 2 with false saves; DURUM_ID 2 with true saves. DURUM_ID
            // 2 with false, or other than 2 with true, saves nothing and adds no GUID, and the
            // method still returns.
            if (item.URUN_TIP == 12)
            {
                if ((retCostTYPE == 0 && durumDegistirmeIslemiMi == false) || (retCostTYPE == 1 && durumDegistirmeIslemiMi == true))
                {
                    // Add runs on a new BLL instance, not on this one. The GUID goes into this
                    // instance's list only after Add returns.
                    new BLL_LG_001_01_STLINE().Add(itemLine);
                    this.eklenenGuidler.Add(itemLine.GUID);
                }

            }
            else
            {
                // All other product types are saved unconditionally.
                new BLL_LG_001_01_STLINE().Add(itemLine);
                this.eklenenGuidler.Add(itemLine.GUID);
            }

            // Returns the LOGICALREF held by the record after Add. When the URUN_TIP 12 check
            // skipped the save, this method never sets it, so it is whatever the new object was
            // created with.
            return itemLine.LOGICALREF;
        }

        /// <summary>
        /// Builds one line by copying from an existing stock line. Warehouses, quantity, stock,
        /// unit and explanation come from item, and there are no warehouse parameters. Unlike
        /// StokHareketEkle, it has no product type check and always calls Add.
        /// </summary>
        public int StokHareketEkleUretim(LG_001_01_STLINE item, short lineNumber, int stokFisID,
            int faturaID, int parentLineRef, int clientRef, short lineType,
            short billed, short trCode, short ioCode,
            short affectRisk, short abVatStatus = 0)
        {
            // Same rule as StokHareketEkle: only trCode 3 gives RETCOSTTYPE 1.
            short returnTypeLocal = 0;
            if (trCode == 3)
                returnTypeLocal = 1;

            LG_001_01_STLINE itemLine = new LG_001_01_STLINE();
            itemLine.LINETYPE = lineType;
            itemLine.PREVLINEREF = 0;
            itemLine.PREVLINENO = short.Parse("0");
            itemLine.DETLINE = short.Parse("0");
            itemLine.TRCODE = trCode;

            // Date, month and year again come from the current clock, not from item.
            itemLine.DATE_ = DateTime.Parse(DateTime.Now.ToShortDateString());
            itemLine.FTIME = 0; itemLine.GLOBTRANS = short.Parse("0");
            itemLine.CALCTYPE = short.Parse("0");
            itemLine.PRODORDERREF = 0; itemLine.SOURCETYPE = short.Parse("0");
            // Source and destination index and cost group are copied from item's own fields,
            // instead of both being set from one warehouse parameter.
            itemLine.SOURCEINDEX = item.SOURCEINDEX;
            itemLine.SOURCECOSTGRP = item.SOURCECOSTGRP;
            itemLine.SOURCEWSREF = 0; itemLine.SOURCEPOLNREF = 0;
            itemLine.DESTTYPE = short.Parse("0");
            itemLine.DESTINDEX = item.DESTINDEX;
            itemLine.DESTCOSTGRP = item.DESTCOSTGRP;
            itemLine.DESTWSREF = 0;
            itemLine.DESTPOLNREF = 0; itemLine.FACTORYNR = short.Parse("0");
            itemLine.IOCODE = ioCode;
            itemLine.STFICHEREF = stokFisID;

            itemLine.STFICHELNNO = lineNumber;
            itemLine.INVOICEREF = faturaID;
            // Invoice line number is 0 when faturaID is 0, and lineNumber otherwise.
            itemLine.INVOICELNNO = faturaID == 0 ? short.Parse("0") : lineNumber;
            itemLine.CLIENTREF = clientRef;

            // For line type 0, VAT, PRICE and TOTAL are forced to 0. The computed base, LINENET
            // and VATAMNT therefore all come out 0. Only the quantity, stock, unit and unit values
            // are carried over from item.
            if (lineType == 0)
            {
                itemLine.VAT = double.Parse("0");
                itemLine.AMOUNT = item.AMOUNT;
                itemLine.PRICE = double.Parse("0");
                itemLine.TOTAL = double.Parse("0");
                itemLine.DISTCOST = double.Parse("0");
                itemLine.DISTDISC = double.Parse("0");
                itemLine.DISCPER = double.Parse("0");
                itemLine.VATMATRAH = (itemLine.TOTAL) - (itemLine.DISTCOST);
                itemLine.LINENET = itemLine.VATMATRAH;
                itemLine.STOCKREF = item.STOCKREF;
                itemLine.VATAMNT = (itemLine.VATMATRAH * itemLine.VAT / 100);
                itemLine.DISCPER = double.Parse("0");
                itemLine.UOMREF = item.UOMREF;
                // The unit set is always 5 here; item's USREF is not read.
                itemLine.USREF = 5;
                itemLine.UINFO1 = item.UINFO1;
                itemLine.UINFO2 = item.UINFO2;
                itemLine.PRCURR = short.Parse("0"); itemLine.PRPRICE = double.Parse("0");
                itemLine.DEDUCTIONPART1 = short.Parse("0");
                itemLine.DEDUCTIONPART2 = short.Parse("0");
            }

            itemLine.ORDTRANSREF = 0; itemLine.ORDFICHEREF = 0;
            itemLine.CENTERREF = 0; itemLine.ACCOUNTREF = 0;
            itemLine.VATACCREF = 0; itemLine.VATCENTERREF = 0;
            itemLine.PRACCREF = 0; itemLine.PRCENTERREF = 0;
            itemLine.PRVATACCREF = 0; itemLine.PRVATCENREF = 0;
            itemLine.PROMREF = 0; itemLine.PAYDEFREF = 0;
            itemLine.SPECODE = ""; itemLine.DELVRYCODE = "";
            itemLine.TRCURR = short.Parse("0"); itemLine.TRRATE = double.Parse("0");
            itemLine.REPORTRATE = double.Parse("1"); itemLine.DISTEXP = double.Parse("0");
            itemLine.DISTPROM = double.Parse("0");
            // The explanation is copied from item.
            itemLine.LINEEXP = item.LINEEXP;
            itemLine.UINFO3 = double.Parse("0"); itemLine.UINFO4 = double.Parse("0");
            itemLine.UINFO5 = double.Parse("0"); itemLine.UINFO6 = double.Parse("0");
            itemLine.UINFO7 = double.Parse("0"); itemLine.UINFO8 = double.Parse("0");
            itemLine.PLNAMOUNT = double.Parse("0"); itemLine.VATINC = short.Parse("0");
            itemLine.BILLEDITEM = 0; itemLine.BILLED = billed;
            // RETCOSTTYPE is taken from trCode, not from item.
            itemLine.CPSTFLAG = short.Parse("0"); itemLine.RETCOSTTYPE = returnTypeLocal;
            itemLine.SOURCELINK = 0; itemLine.RETCOST = double.Parse("0");
            itemLine.RETCOSTCURR = double.Parse("0"); itemLine.OUTCOST = double.Parse("0");
            itemLine.OUTCOSTCURR = double.Parse("0"); itemLine.RETAMOUNT = double.Parse("0");
            itemLine.FAREGREF = 0; itemLine.FAATTRIB = short.Parse("0");
            itemLine.CANCELLED = short.Parse("0"); itemLine.DISTADDEXP = double.Parse("0");
            itemLine.FADACCREF = 0; itemLine.FADCENTERREF = 0;
            itemLine.FARACCREF = 0; itemLine.FARCENTERREF = 0;
            itemLine.DIFFPRICE = double.Parse("0");
            itemLine.DIFFPRCOST = double.Parse("0");
            itemLine.DECPRDIFF = short.Parse("0");
            itemLine.LPRODSTAT = short.Parse("0");
            itemLine.PRDEXPTOTAL = double.Parse("0"); itemLine.DIFFREPPRICE = double.Parse("0");
            itemLine.DIFFPRCRCOST = double.Parse("0"); itemLine.SALESMANREF = 0;
            itemLine.FAPLACCREF = 0; itemLine.FAPLCENTERREF = 0;
            itemLine.OUTPUTIDCODE = ""; itemLine.DREF = 0;
            itemLine.COSTRATE = double.Parse("0"); itemLine.XPRICEUPD = short.Parse("0");
            itemLine.XPRICE = double.Parse("0"); itemLine.XREPRATE = double.Parse("0");
            itemLine.DISTCOEF = double.Parse("0"); itemLine.TRANSQCOK = short.Parse("0");
            itemLine.SITEID = short.Parse("0"); itemLine.RECSTATUS = short.Parse("1");
            itemLine.ORGLOGICREF = 0; itemLine.WFSTATUS = 0;
            itemLine.POLINEREF = 0; itemLine.PLNSTTRANSREF = 0;
            itemLine.NETDISCFLAG = short.Parse("0");
            itemLine.NETDISCPERC = double.Parse("0");
            itemLine.NETDISCAMNT = double.Parse("0");
            itemLine.VATCALCDIFF = double.Parse("0");
            itemLine.CONDITIONREF = 0; itemLine.DISTORDERREF = 0;
            itemLine.DISTORDLINEREF = 0; itemLine.CAMPAIGNREFS1 = 0;
            itemLine.CAMPAIGNREFS2 = 0; itemLine.CAMPAIGNREFS3 = 0;
            itemLine.CAMPAIGNREFS4 = 0; itemLine.CAMPAIGNREFS5 = 0;
            itemLine.POINTCAMPREF = 0; itemLine.CAMPPOINT = double.Parse("0");
            itemLine.PROMCLASITEMREF = 0; itemLine.CMPGLINEREF = 0;
            itemLine.PLNSTTRANSPERNR = 0; itemLine.PORDCLSPLNAMNT = double.Parse("0");
            itemLine.VENDCOMM = double.Parse("0"); itemLine.PREVIOUSOUTCOST = double.Parse("0");
            itemLine.COSTOFSALEACCREF = 0; itemLine.PURCHACCREF = 0;
            itemLine.COSTOFSALECNTREF = 0; itemLine.PURCHCENTREF = 0;
            itemLine.PREVOUTCOSTCURR = double.Parse("0"); itemLine.ABVATAMOUNT = double.Parse("0");
            // ABVATSTATUS defaults to 0 unless the caller passes abVatStatus.
            itemLine.ABVATSTATUS = abVatStatus; itemLine.PRRATE = double.Parse("0");
            itemLine.ADDTAXRATE = double.Parse("0"); itemLine.ADDTAXCONVFACT = double.Parse("0");
            itemLine.ADDTAXAMOUNT = double.Parse("0"); itemLine.ADDTAXPRCOST = double.Parse("0");
            itemLine.ADDTAXRETCOST = double.Parse("0");
            itemLine.ADDTAXRETCOSTCURR = double.Parse("0");
            itemLine.GROSSUINFO1 = double.Parse("0");
            itemLine.GROSSUINFO2 = double.Parse("0");
            itemLine.ADDTAXPRCOSTCURR = double.Parse("0");
            itemLine.ADDTAXACCREF = 0; itemLine.ADDTAXCENTERREF = 0;
            itemLine.ADDTAXAMNTISUPD = short.Parse("0");
            itemLine.INFIDX = double.Parse("0");
            itemLine.ADDTAXCOSACCREF = 0; itemLine.ADDTAXCOSCNTREF = 0;
            itemLine.PREVIOUSATAXPRCOST = double.Parse("0");
            itemLine.PREVATAXPRCOSTCURR = double.Parse("0");
            itemLine.PRDORDTOTCOEF = double.Parse("0");
            itemLine.DEMPEGGEDAMNT = double.Parse("0");
            itemLine.STDUNITCOST = double.Parse("0");
            itemLine.STDRPUNITCOST = double.Parse("0"); itemLine.COSTDIFFACCREF = 0;
            itemLine.COSTDIFFCENREF = 0; itemLine.TEXTINC = short.Parse("0");
            itemLine.ADDTAXDISCAMOUNT = double.Parse("0");
            itemLine.ORGLOGOID = ""; itemLine.EXIMFICHENO = "";
            itemLine.EXIMFCTYPE = short.Parse("0"); itemLine.TRANSEXPLINE = short.Parse("0");
            itemLine.INSEXPLINE = short.Parse("0"); itemLine.EXIMWHFCREF = 0;
            itemLine.EXIMWHLNREF = 0; itemLine.EXIMFILEREF = 0;
            itemLine.EXIMPROCNR = short.Parse("0"); itemLine.EISRVDSTTYP = short.Parse("0");
            itemLine.MAINSTLNREF = 0; itemLine.MADEOFSHRED = short.Parse("0");
            itemLine.FROMORDWITHPAY = short.Parse("0"); itemLine.PROJECTREF = 0;
            itemLine.STATUS = short.Parse("0"); itemLine.DORESERVE = short.Parse("0");
            itemLine.POINTCAMPREFS1 = 0; itemLine.POINTCAMPREFS2 = 0;
            itemLine.POINTCAMPREFS3 = 0; itemLine.POINTCAMPREFS4 = 0;
            itemLine.CAMPPOINTS1 = double.Parse("0"); itemLine.CAMPPOINTS2 = double.Parse("0");
            itemLine.CAMPPOINTS3 = double.Parse("0"); itemLine.CAMPPOINTS4 = double.Parse("0");
            itemLine.CMPGLINEREFS1 = 0; itemLine.CMPGLINEREFS2 = 0;
            itemLine.CMPGLINEREFS3 = 0; itemLine.CMPGLINEREFS4 = 0;
            itemLine.PRCLISTREF = 0; itemLine.PORDSYMOUTLN = short.Parse("0");
            itemLine.MONTH_ = short.Parse(DateTime.Now.Month.ToString());
            itemLine.YEAR_ = short.Parse(DateTime.Now.Year.ToString());
            itemLine.EXADDTAXRATE = double.Parse("0"); itemLine.EXADDTAXCONVF = double.Parse("0");
            itemLine.EXADDTAXAREF = 0; itemLine.EXADDTAXCREF = 0;
            itemLine.OTHRADDTAXAREF = 0; itemLine.OTHRADDTAXCREF = 0;
            itemLine.EXADDTAXAMNT = double.Parse("0"); itemLine.AFFECTCOLLATRL = short.Parse("0");
            itemLine.ALTPROMFLAG = short.Parse("0"); itemLine.EIDISTFLNNR = short.Parse("0");
            itemLine.EXIMTYPE = short.Parse("0"); itemLine.VARIANTREF = 0;
            itemLine.CANDEDUCT = short.Parse("0"); itemLine.OUTREMAMNT = double.Parse("0");
            itemLine.OUTREMCOST = double.Parse("0"); itemLine.OUTREMCOSTCURR = double.Parse("0");
            itemLine.REFLVATACCREF = 0; itemLine.REFLVATOTHACCREF = 0;
            // The parent line reference and risk flag pass through from the caller.
            itemLine.PARENTLNREF = parentLineRef; itemLine.AFFECTRISK = affectRisk;
            itemLine.INEFFECTIVECOST = short.Parse("0");
            itemLine.ADDTAXVATMATRAH = double.Parse("0");
            itemLine.REFLACCREF = 0; itemLine.REFLOTHACCREF = 0;
            itemLine.CAMPPAYDEFREF = 0; itemLine.RELTRANSLNREF = 0;
            itemLine.FROMTRANSFER = short.Parse("0");
            itemLine.COSTDISTPRICE = double.Parse("0");
            itemLine.COSTDISTREPPRICE = double.Parse("0");
            itemLine.DIFFPRICEUFRS = double.Parse("0");
            itemLine.DIFFREPPRICEUFRS = double.Parse("0");
            itemLine.OUTCOSTUFRS = double.Parse("0"); itemLine.OUTCOSTCURRUFRS = double.Parse("0");
            itemLine.DIFFPRCOSTUFRS = double.Parse("0");
            itemLine.DIFFPRCRCOSTUFRS = double.Parse("0");
            itemLine.RETCOSTUFRS = double.Parse("0");
            itemLine.RETCOSTCURRUFRS = double.Parse("0");
            itemLine.OUTREMCOSTUFRS = double.Parse("0");
            itemLine.OUTREMCOSTCURRUFRS = double.Parse("0");
            itemLine.INFIDXUFRS = double.Parse("0");
            itemLine.ADJPRICEUFRS = double.Parse("0");
            itemLine.ADJREPPRICEUFRS = double.Parse("0");
            itemLine.ADJPRCOSTUFRS = double.Parse("0");
            itemLine.ADJPRCRCOSTUFRS = double.Parse("0");
            itemLine.COSTDISTPRICEUFRS = double.Parse("0");
            itemLine.COSTDISTREPPRICEUFRS = double.Parse("0");
            itemLine.PURCHACCREFUFRS = 0; itemLine.PURCHCENTREFUFRS = 0;
            itemLine.COSACCREFUFRS = 0; itemLine.COSCNTREFUFRS = 0;
            itemLine.PROUTCOSTUFRSDIFF = double.Parse("0");
            itemLine.PROUTCOSTCRUFRSDIFF = double.Parse("0");
            itemLine.UNDERDEDUCTLIMIT = short.Parse("0"); itemLine.GLOBALID = "";
            // A new GUID is made for each line, not copied from item.
            itemLine.GUID = Guid.NewGuid().ToString();
            // SPECODE2 is left empty, so no source row ID is stored.
            itemLine.SPECODE2 = "";
            itemLine.OFFERREF = 0; itemLine.OFFTRANSREF = 0;
            itemLine.VATEXCEPTREASON = "";
            itemLine.PLNDEFSERILOTNO = ""; itemLine.PLNUNRSRVAMOUNT = double.Parse("0");
            itemLine.PORDCLSPLNUNRSRVAMNT = double.Parse("0");
            itemLine.LPRODRSRVSTAT = short.Parse("0"); itemLine.FALINKTYPE = short.Parse("0");
            itemLine.DEDUCTCODE = ""; itemLine.UPDTHISLINE = short.Parse("0");
            itemLine.VATEXCEPTCODE = ""; itemLine.PORDERFICHENO = "";
            itemLine.QPRODFCREF = 0; itemLine.RELTRANSFCREF = 0;
            itemLine.ATAXEXCEPTREASON = ""; itemLine.ATAXEXCEPTCODE = "";

            // Saved through a new BLL instance. The GUID is recorded only after Add returns.
            new BLL_LG_001_01_STLINE().Add(itemLine);
            this.eklenenGuidler.Add(itemLine.GUID);

            // Returns the LOGICALREF held by the record after Add.
            return itemLine.LOGICALREF;
        }

    }
}
