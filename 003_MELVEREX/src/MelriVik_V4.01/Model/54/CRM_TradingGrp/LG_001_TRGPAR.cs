/*
 * Stores one row of settings as a flat set of nullable short fields keyed by LOGICALREF. It has no
 * behaviour, so every value is kept and returned exactly as assigned, and any meaning of the codes
 * lives in the code that reads them.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_TRGPAR
    {
        /// <summary>
        /// [Key] marks LOGICALREF as the identifying property for annotation-aware tools. As a
        /// non-nullable int, it is 0 on a new instance until set.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public short? RISKTYPE { get; set; }
        public short? RISKOVER { get; set; }

        public short? ORDRISKOVER { get; set; }
        public short? DESPRISKOVER { get; set; }
        public short? USEREPRISK { get; set; }
        public short? PRETURNEFFECTORDER { get; set; }
        public short? SRETURNEFFECTORDER { get; set; }
        public short? FIRMCALENDARTYPE { get; set; }
        public short? COLLRISKTYPE { get; set; }
        public short? COLLRISKOVER { get; set; }

        public short? ORDCOLLRISKOVER { get; set; }
        public short? DESPCOLLRISKOVER { get; set; }
        public short? USEREPCOLLRISK { get; set; }
        public short? FIRMREPCURR { get; set; }
        /// <summary>
        /// RISKTYPES1 to RISKTYPES15 are fifteen separate properties rather than an array, so code
        /// that walks them must name each one or use reflection.
        /// </summary>
        public short? RISKTYPES1 { get; set; }
        public short? RISKTYPES2 { get; set; }
        public short? RISKTYPES3 { get; set; }
        public short? RISKTYPES4 { get; set; }
        public short? RISKTYPES5 { get; set; }
        public short? RISKTYPES6 { get; set; }
        public short? RISKTYPES7 { get; set; }
        public short? RISKTYPES8 { get; set; }
        public short? RISKTYPES9 { get; set; }
        public short? RISKTYPES10 { get; set; }
        public short? RISKTYPES11 { get; set; }
        public short? RISKTYPES12 { get; set; }
        public short? RISKTYPES13 { get; set; }
        public short? RISKTYPES14 { get; set; }
        public short? RISKTYPES15 { get; set; }
        public short? ACCRISKOVER { get; set; }
        public short? MYCSRISKOVER { get; set; }
        public short? CSTCSRISKOVER { get; set; }
        public short? RISKGRPCTRL { get; set; }
        public short? RISKCTRLTYPE { get; set; }
        public short? ORDRISKOVERSUGG { get; set; }
        public short? CSTCSCIRORISKOVER { get; set; }
        public short? DESPRISKOVERSUGG { get; set; }
    }
}
