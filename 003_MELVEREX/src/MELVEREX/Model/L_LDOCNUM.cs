/*
 * Declares the shape of one L_LDOCNUM row through data annotations and has no behaviour of its
 * own. It holds an integer key and nullable integer, short and DateTime columns. It also holds
 * strings capped by StringLength. Sixteen identically shaped groups, SEGMENTS1 to SEGMENTS16, make
 * up most of the members. Every member is an auto-property, so the code that reads or writes the
 * row decides what the values mean and in which order they are set. Value types are wrapped in
 * Nullable so a database NULL round-trips as null instead of collapsing to zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    /// <summary>
    /// Every member has a public getter and setter so a mapper can fill rows and callers can change
    /// any column. Nothing here keeps values consistent with one another, for example EFFSDATE
    /// against EFFEDATE or FIRSTNUM against LASTNUM.
    /// </summary>
    public class L_LDOCNUM
    {
		/// <summary>
		/// LOGICALREF is the primary key and the only non-nullable column. A new instance holds 0
		/// until a value is assigned or written back by whatever saves the row.
		/// </summary>
		[Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// These id columns are Nullable&lt;int&gt;, so an absent value is null rather than 0.
        /// Reading .Value on a null one throws InvalidOperationException, so use HasValue or
        /// GetValueOrDefault where a missing id is possible.
        /// </summary>
        public Nullable<int> DOCIDEN { get; set; }
        public Nullable<int> APPMODULE { get; set; }
        public Nullable<int> FIRMID { get; set; }
        public Nullable<int> DIVISID { get; set; }
        public Nullable<int> WHID { get; set; }
        public Nullable<int> FACTID { get; set; }
        public Nullable<int> GROUPID { get; set; }
        public Nullable<int> ROLEID { get; set; }
        public Nullable<int> USERID { get; set; }
        /// <summary>
        /// StringLength(65) caps FIRSTNUM at 65 characters. A 65-character value passes validation
        /// that honours the attribute and a 66-character one fails. A null string passes, since the
        /// attribute does not make the value required.
        /// </summary>
        [StringLength(65)]
        public string FIRSTNUM { get; set; }
        /// <summary>
        /// LASTNUM has the same 65-character cap, checked on its own value only.
        /// </summary>
        [StringLength(65)]
        public string LASTNUM { get; set; }
        /// <summary>
        /// EFFSDATE and EFFEDATE are nullable DateTime values, and the class applies no Kind or
        /// time-zone conversion to what a caller assigns.
        /// </summary>
        public Nullable<System.DateTime> EFFSDATE { get; set; }
        public Nullable<System.DateTime> EFFEDATE { get; set; }
        /// <summary>
        /// NUMFORM is a short, so it holds -32768 through 32767 or null. A caller casting a wider
        /// int into it wraps silently outside that range in an unchecked context.
        /// </summary>
        public Nullable<short> NUMFORM { get; set; }
        /// <summary>
        /// LASTASGND and OWNCODE take the same 65-character cap as FIRSTNUM and LASTNUM.
        /// </summary>
        [StringLength(65)]
        public string LASTASGND { get; set; }
        [StringLength(65)]
        public string OWNCODE { get; set; }
        /// <summary>
        /// Each SEGMENTS group, numbered 1 to 16, has the same ten members in the same order:
        /// SEGSTART and SEGEND strings capped at 33 characters, six short columns, then RESVD1 and
        /// RESVD2 as ints. The groups are flat properties, not a collection, so code that walks
        /// them must name each one, for example SEGMENTS5_SEGLEN for the fifth group.
        /// </summary>
        [StringLength(33)]
        public string SEGMENTS1_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS1_SEGEND { get; set; }
        /// <summary>
        /// The six short columns of a group, SEGLEN through TXTLANG, each hold -32768 through 32767
        /// or null. The class does not relate SEGLEN to the actual length of SEGSTART or SEGEND.
        /// </summary>
        public Nullable<short> SEGMENTS1_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS1_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS1_FILLCH { get; set; }
        public Nullable<short> SEGMENTS1_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS1_INCREM { get; set; }
        public Nullable<short> SEGMENTS1_TXTLANG { get; set; }
        /// <summary>
        /// RESVD1 and RESVD2 are the only int-typed members inside a group and are declared like
        /// any other column.
        /// </summary>
        public Nullable<int> SEGMENTS1_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS1_RESVD2 { get; set; }
        /// <summary>
        /// SEGMENTS2 repeats the SEGMENTS1 layout exactly. A change to one group's types or caps
        /// has to be repeated in all sixteen groups to keep them interchangeable.
        /// </summary>
        [StringLength(33)]
        public string SEGMENTS2_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS2_SEGEND { get; set; }
        public Nullable<short> SEGMENTS2_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS2_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS2_FILLCH { get; set; }
        public Nullable<short> SEGMENTS2_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS2_INCREM { get; set; }
        public Nullable<short> SEGMENTS2_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS2_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS2_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS3_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS3_SEGEND { get; set; }
        public Nullable<short> SEGMENTS3_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS3_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS3_FILLCH { get; set; }
        public Nullable<short> SEGMENTS3_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS3_INCREM { get; set; }
        public Nullable<short> SEGMENTS3_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS3_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS3_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS4_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS4_SEGEND { get; set; }
        public Nullable<short> SEGMENTS4_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS4_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS4_FILLCH { get; set; }
        public Nullable<short> SEGMENTS4_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS4_INCREM { get; set; }
        public Nullable<short> SEGMENTS4_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS4_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS4_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS5_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS5_SEGEND { get; set; }
        public Nullable<short> SEGMENTS5_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS5_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS5_FILLCH { get; set; }
        public Nullable<short> SEGMENTS5_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS5_INCREM { get; set; }
        public Nullable<short> SEGMENTS5_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS5_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS5_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS6_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS6_SEGEND { get; set; }
        public Nullable<short> SEGMENTS6_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS6_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS6_FILLCH { get; set; }
        public Nullable<short> SEGMENTS6_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS6_INCREM { get; set; }
        public Nullable<short> SEGMENTS6_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS6_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS6_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS7_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS7_SEGEND { get; set; }
        public Nullable<short> SEGMENTS7_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS7_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS7_FILLCH { get; set; }
        public Nullable<short> SEGMENTS7_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS7_INCREM { get; set; }
        public Nullable<short> SEGMENTS7_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS7_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS7_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS8_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS8_SEGEND { get; set; }
        public Nullable<short> SEGMENTS8_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS8_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS8_FILLCH { get; set; }
        public Nullable<short> SEGMENTS8_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS8_INCREM { get; set; }
        public Nullable<short> SEGMENTS8_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS8_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS8_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS9_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS9_SEGEND { get; set; }
        public Nullable<short> SEGMENTS9_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS9_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS9_FILLCH { get; set; }
        public Nullable<short> SEGMENTS9_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS9_INCREM { get; set; }
        public Nullable<short> SEGMENTS9_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS9_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS9_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS10_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS10_SEGEND { get; set; }
        public Nullable<short> SEGMENTS10_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS10_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS10_FILLCH { get; set; }
        public Nullable<short> SEGMENTS10_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS10_INCREM { get; set; }
        public Nullable<short> SEGMENTS10_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS10_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS10_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS11_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS11_SEGEND { get; set; }
        public Nullable<short> SEGMENTS11_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS11_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS11_FILLCH { get; set; }
        public Nullable<short> SEGMENTS11_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS11_INCREM { get; set; }
        public Nullable<short> SEGMENTS11_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS11_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS11_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS12_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS12_SEGEND { get; set; }
        public Nullable<short> SEGMENTS12_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS12_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS12_FILLCH { get; set; }
        public Nullable<short> SEGMENTS12_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS12_INCREM { get; set; }
        public Nullable<short> SEGMENTS12_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS12_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS12_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS13_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS13_SEGEND { get; set; }
        public Nullable<short> SEGMENTS13_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS13_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS13_FILLCH { get; set; }
        public Nullable<short> SEGMENTS13_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS13_INCREM { get; set; }
        public Nullable<short> SEGMENTS13_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS13_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS13_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS14_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS14_SEGEND { get; set; }
        public Nullable<short> SEGMENTS14_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS14_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS14_FILLCH { get; set; }
        public Nullable<short> SEGMENTS14_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS14_INCREM { get; set; }
        public Nullable<short> SEGMENTS14_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS14_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS14_RESVD2 { get; set; }
        [StringLength(33)]
        public string SEGMENTS15_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS15_SEGEND { get; set; }
        public Nullable<short> SEGMENTS15_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS15_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS15_FILLCH { get; set; }
        public Nullable<short> SEGMENTS15_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS15_INCREM { get; set; }
        public Nullable<short> SEGMENTS15_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS15_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS15_RESVD2 { get; set; }
        /// <summary>
        /// SEGMENTS16 is the last group, so a loop building names such as "SEGMENTS" + i +
        /// "_SEGSTART" has to stop at i = 16.
        /// </summary>
        [StringLength(33)]
        public string SEGMENTS16_SEGSTART { get; set; }
        [StringLength(33)]
        public string SEGMENTS16_SEGEND { get; set; }
        public Nullable<short> SEGMENTS16_SEGLEN { get; set; }
        public Nullable<short> SEGMENTS16_SEGATTRB { get; set; }
        public Nullable<short> SEGMENTS16_FILLCH { get; set; }
        public Nullable<short> SEGMENTS16_SEGFORM { get; set; }
        public Nullable<short> SEGMENTS16_INCREM { get; set; }
        public Nullable<short> SEGMENTS16_TXTLANG { get; set; }
        public Nullable<int> SEGMENTS16_RESVD1 { get; set; }
        public Nullable<int> SEGMENTS16_RESVD2 { get; set; }
        /// <summary>
        /// The members after the segment groups are row-level again. WORKID, PLACEREF and TERMID
        /// are nullable ints like the ids near the top.
        /// </summary>
        public Nullable<int> WORKID { get; set; }
        public Nullable<int> PLACEREF { get; set; }
        /// <summary>
        /// SPECODE has the tightest cap in this class: an 11-character value passes and a
        /// 12-character one fails.
        /// </summary>
        [StringLength(11)]
        public string SPECODE { get; set; }
        /// <summary>
        /// PLACECODE is capped at 33 characters, the same as each segment's SEGSTART and SEGEND.
        /// </summary>
        [StringLength(33)]
        public string PLACECODE { get; set; }
        /// <summary>
        /// WORKAREA is a nullable short, unlike the nullable int columns around it, so it cannot
        /// hold values above 32767.
        /// </summary>
        public Nullable<short> WORKAREA { get; set; }
        public Nullable<int> TERMID { get; set; }
    }
}
