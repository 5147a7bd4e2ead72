/*
 * Maps one flat row of STLINE measures as an Entity Framework 6 entity. The measures are split
 * into INPUT and OUTPUT pairs and sit beside period, class and group codes and division,
 * department, warehouse and salesman fields. Seven properties marked Key, ordered 0 to 6, form the
 * composite identity; the rest are nullable numbers or length-limited strings. No property sets a
 * column name, so property names are the column names.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
        /// <summary>
        /// Two rows that agree on all seven key values are one entity to the context. For example,
        /// rows that differ only in CAPIWHOUSE_NR come back from a tracked query as one instance.
        /// </summary>
        public class LV_001_SALES_ITEMS_TOTAL
        { 
            [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]           
            public int PERIOD { get; set; }            
            [Key, Column(Order = 1), StringLength(25)]
            public string CLASS_CODE { get; set; }            
            [StringLength(25)]
            public string ITEMS_STGRPCODE { get; set; }      
            /// <summary>
            /// INVOICE_GRPCODE is a non-null short key marked DatabaseGenerated None. Both it and
            /// its string twin INVOICE_GRPCODE_TIPI are in the key, as parts 2 and 3.
            /// </summary>
            [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]           
            public short INVOICE_GRPCODE { get; set; }    
            [Key, Column(Order = 3), StringLength(40)]
            public string INVOICE_GRPCODE_TIPI { get; set; }            
            /// <summary>
            /// STLINE_CANCELLED and STLINE_BILLED stay nullable and outside the key, while their
            /// string twins are key parts 4 and 5.
            /// </summary>
            public Nullable<Int16> STLINE_CANCELLED { get; set; }            
            [Key, Column(Order = 4), StringLength(43)]
            public string STLINE_CANCELLED_AÇIKLAMA { get; set; }       
            public Nullable<Int16> STLINE_BILLED { get; set; }              
            [Key, Column(Order = 5), StringLength(49)]
            public string STLINE_BILLED_TIPI { get; set; }
            
            public Nullable<int> STLINE_YEAR { get; set; }
            public Nullable<int> STLINE_QUARTER { get; set; }
            /// <summary>
            /// Key part 6 is the last key part and the only non-null field among the date parts.
            /// </summary>
            [Key, Column(Order = 6), DatabaseGenerated(DatabaseGeneratedOption.None)]           
            public int STLINE_HALF { get; set; }
            public Nullable<int> STLINE_MONTH { get; set; }
            public Nullable<int> STLINE_WEEK { get; set; }
            public Nullable<int> STLINE_DAY { get; set; }
            public Nullable<Int16> CAPIDIV_NR { get; set; }
            public Nullable<Int16> CAPIDEPT_NR { get; set; }
            public Nullable<Int16> CAPIWHOUSE_NR { get; set; }
           
            //PLASYIYER TANIMLARI
            [StringLength(25)]
            public string SLSMAN_CODE { get; set; }
            /// <summary>
            /// Each INPUT and OUTPUT pair admits null, which stays distinct from 0 when values are
            /// summed.
            /// </summary>
            public Nullable<double> STLINE_INPUT_AMOUNT { get; set; }
            public Nullable<double> STLINE_OUTPUT_AMOUNT { get; set; }
            public Nullable<double> STLINE_INPUT_PRICE { get; set; }
            public Nullable<double> STLINE_OUTPUT_PRICE { get; set; }
            public Nullable<double> STLINE_INPUT_TOTAL { get; set; }
            public Nullable<double> STLINE_OUTPUT_TOTAL { get; set; }
            public Nullable<double> STLINE_INPUT_DISTCOST { get; set; }
            public Nullable<double> STLINE_OUTPUT_DISTCOST { get; set; }
            public Nullable<double> STLINE_INPUT_DISTDISC { get; set; }
            public Nullable<double> STLINE_OUTPUT_DISTDISC { get; set; }
            public Nullable<double> STLINE_INPUT_DISTEXP { get; set; }
            public Nullable<double> STLINE_OUTPUT_DISTEXP { get; set; }
            public Nullable<double> STLINE_INPUT_DISTPROM { get; set; }
            public Nullable<double> STLINE_OUTPUT_DISTPROM { get; set; }          
            public Nullable<double> STLINE_INPUT_VATAMNT { get; set; }
            public Nullable<double> STLINE_OUTPUT_VATAMNT { get; set; }
            public Nullable<double> STLINE_INPUT_VATMATRAH { get; set; }
            public Nullable<double> STLINE_OUTPUT_VATMATRAH { get; set; }
            public Nullable<double> STLINE_INPUT_OUTCOST { get; set; }
            public Nullable<double> STLINE_OUTPUT_OUTCOST { get; set; }
           
            public Nullable<double> STLINE_INPUT_LINENET { get; set; }
            public Nullable<double> STLINE_OUTPUT_LINENET { get; set; }
           
            /// <summary>
            /// The three DIFF pairs close the row and, like the other measures, are nullable
            /// doubles.
            /// </summary>
            public Nullable<double> STLINE_INPUT_DIFFPRCOST { get; set; }
            public Nullable<double> STLINE_OUTPUT_DIFFPRCOST { get; set; }
            public Nullable<double> STLINE_INPUT_DIFFREPPRICE { get; set; }
            public Nullable<double> STLINE_OUTPUT_DIFFREPPRICE { get; set; }
            public Nullable<double> STLINE_INPUT_DIFFPRCRCOST { get; set; }
            public Nullable<double> STLINE_OUTPUT_DIFFPRCRCOST { get; set; }
        }
}
