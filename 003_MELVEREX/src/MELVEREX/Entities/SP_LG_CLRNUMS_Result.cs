using MELVEREX.BLL;
using MELVEREX.DAL;
using System;

namespace MELVEREX.Entities
{
    public class SP_LG_CLRNUMS_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<int> CLCARDREF { get; set; }
        public Nullable<short> RISKTYPE { get; set; }
        public Nullable<short> RISKOVER { get; set; }
        public Nullable<double> PS { get; set; }
        public Nullable<double> KC { get; set; }
        public Nullable<double> RISKTOTAL { get; set; }
        public Nullable<double> DESPRISKTOTAL { get; set; }
        public Nullable<double> RISKLIMIT { get; set; }
        public Nullable<double> RISKBALANCED { get; set; }
        public Nullable<double> CEKRISKFACTOR { get; set; }
        public Nullable<double> SENETRISKFACTOR { get; set; }
        public Nullable<double> CEK0_DEBIT { get; set; }
        public Nullable<double> CEK0_CREDIT { get; set; }
        public Nullable<double> CEK1_DEBIT { get; set; }
        public Nullable<double> CEK1_CREDIT { get; set; }
        public Nullable<double> SENET0_DEBIT { get; set; }
        public Nullable<double> SENET0_CREDIT { get; set; }
        public Nullable<double> SENET1_DEBIT { get; set; }
        public Nullable<double> SENET1_CREDIT { get; set; }
        public Nullable<double> CEKCURR0_DEBIT { get; set; }
        public Nullable<double> CEKCURR0_CREDIT { get; set; }
        public Nullable<double> CEKCURR1_DEBIT { get; set; }
        public Nullable<double> CEKCURR1_CREDIT { get; set; }
        public Nullable<double> SENETCURR0_DEBIT { get; set; }
        public Nullable<double> SENETCURR0_CREDIT { get; set; }
        public Nullable<double> SENETCURR1_DEBIT { get; set; }
        public Nullable<double> SENETCURR1_CREDIT { get; set; }
        public Nullable<short> ORDRISKOVER { get; set; }
        public Nullable<short> DESPRISKOVER { get; set; }
        public Nullable<short> USEREPRISK { get; set; }
        public Nullable<double> REPRISKTOTAL { get; set; }
        public Nullable<double> REPDESPRISKTOTAL { get; set; }
        public Nullable<double> REPRISKLIMIT { get; set; }
        public Nullable<double> REPRISKBALANCED { get; set; }
        public Nullable<double> REPPS { get; set; }
        public Nullable<double> REPKC { get; set; }
        public Nullable<double> ORDRISKTOTAL { get; set; }
        public Nullable<double> ORDRISKTOTALSUGG { get; set; }
        public Nullable<double> REPORDRISKTOTAL { get; set; }
        public Nullable<double> REPORDRISKTOTALSUGG { get; set; }
        public Nullable<short> RISKTYPES1 { get; set; }
        public Nullable<short> RISKTYPES2 { get; set; }
        public Nullable<short> RISKTYPES3 { get; set; }
        public Nullable<short> RISKTYPES4 { get; set; }
        public Nullable<short> RISKTYPES5 { get; set; }
        public Nullable<short> RISKTYPES6 { get; set; }
        public Nullable<short> RISKTYPES7 { get; set; }
        public Nullable<short> RISKTYPES8 { get; set; }
        public Nullable<short> RISKTYPES9 { get; set; }
        public Nullable<short> RISKTYPES10 { get; set; }
        public Nullable<short> RISKTYPES11 { get; set; }
        public Nullable<short> RISKTYPES12 { get; set; }
        public Nullable<short> RISKTYPES13 { get; set; }
        public Nullable<short> RISKTYPES14 { get; set; }
        public Nullable<short> RISKTYPES15 { get; set; }
        public Nullable<double> CSTCEKRISKFACTOR { get; set; }
        public Nullable<double> CSTSENETRISKFACTOR { get; set; }
        public Nullable<short> RISKGRPCONTROL { get; set; }
        public Nullable<short> ACCRISKOVER { get; set; }
        public Nullable<short> CSTCSRISKOVER { get; set; }
        public Nullable<short> MYCSRISKOVER { get; set; }
        public Nullable<short> RISKCTRLTYPE { get; set; }
        public Nullable<double> ACCRISKTOTAL { get; set; }
        public Nullable<double> REPACCRISKTOTAL { get; set; }
        public Nullable<double> CSTCSRISKTOTAL { get; set; }
        public Nullable<double> REPCSTCSRISKTOTAL { get; set; }
        public Nullable<double> MYCSRISKTOTAL { get; set; }
        public Nullable<double> REPMYCSRISKTOTAL { get; set; }
        public Nullable<double> ACCRISKLIMIT { get; set; }
        public Nullable<double> REPACCRISKLIMIT { get; set; }
        public Nullable<double> CSTCSRISKLIMIT { get; set; }
        public Nullable<double> REPCSTCSRISKLIMIT { get; set; }
        public Nullable<double> MYCSRISKLIMIT { get; set; }
        public Nullable<double> REPMYCSRISKLIMIT { get; set; }
        public Nullable<double> DESPRISKLIMIT { get; set; }
        public Nullable<double> REPDESPRISKLIMIT { get; set; }
        public Nullable<double> ORDRISKLIMIT { get; set; }
        public Nullable<double> REPORDRISKLIMIT { get; set; }
        public Nullable<double> ORDRISKLIMITSUGG { get; set; }
        public Nullable<double> REPORDRISKLIMITSUGG { get; set; }
        public Nullable<double> ACCRSKBLNCED { get; set; }
        public Nullable<double> REPACCRSKBLNCED { get; set; }
        public Nullable<double> CSTCSRSKBLNCED { get; set; }
        public Nullable<double> REPCSTCSRSKBLNCED { get; set; }
        public Nullable<double> MYCSRSKBLNCED { get; set; }
        public Nullable<double> REPMYCSRSKBLNCED { get; set; }
        public Nullable<double> DESPRSKBLNCED { get; set; }
        public Nullable<double> REPDESPRSKBLNCED { get; set; }
        public Nullable<double> ORDRSKBLNCED { get; set; }
        public Nullable<double> REPORDRSKBLNCED { get; set; }
        public Nullable<double> ORDRSKBLNCEDSUG { get; set; }
        public Nullable<double> REPORDRSKBLNCEDSUG { get; set; }
        public Nullable<short> ORDRISKOVERSUGG { get; set; }
        public Nullable<short> CSDOWNSRISK { get; set; }
        public Nullable<short> CSTCSCIRORISKOVER { get; set; }
        public Nullable<double> CSTCIROCEKRISKFAC { get; set; }
        public Nullable<double> CSTCIROSENETRISKFAC { get; set; }
        public Nullable<short> CSCIRODOWNSRISK { get; set; }
        public Nullable<double> CSTCSCIRORISKLIMIT { get; set; }
        public Nullable<double> REPCSTCSCIRORISKLIM { get; set; }
        public Nullable<double> CSTCSCIRORSKBLNCED { get; set; }
        public Nullable<double> REPCSTCSCIRORSKBLN { get; set; }
        public Nullable<double> CSTCSOWNRISKTOTAL { get; set; }
        public Nullable<double> REPCSTCSOWNRISKTOT { get; set; }
        public Nullable<double> CSTCSCIRORISKTOTAL { get; set; }
        public Nullable<double> REPCSTCSCIRORISKTOT { get; set; }
        public Nullable<short> DESPRISKOVERSUG { get; set; }
        public Nullable<double> DESPRISKLIMITSUG { get; set; }
        public Nullable<double> REPDESPRISKLIMITSUG { get; set; }
        public Nullable<double> DESPRISKTOTALSUG { get; set; }
        public Nullable<double> REPDESPRISKTOTALSUG { get; set; }
        public Nullable<double> DESPRSKBLNCEDSUG { get; set; }
        public Nullable<double> REPDESPRSKBLNCEDSUG { get; set; }



    }
}
