/*
 * Entity class for one row of a wide table keyed by LOGICALREF, with address, tax, contact,
 * registration, flag and counter columns. It holds data only. The [Key] and [StringLength]
 * attributes drive key detection and length limits when the class is validated or mapped by Entity
 * Framework. Every column other than the key is nullable, so a row can exist with only LOGICALREF
 * set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIDIV
    {
        /// <summary>
        /// [Key] is needed because LOGICALREF matches no Id naming convention, and without it no
        /// key is found and building the model fails. As a non-nullable int it starts at 0 on a new
        /// instance. Under Entity Framework's default conventions, 0 marks an integer key as not
        /// yet generated.
        /// </summary>
        [Key]
        public int LOGICALREF                               { get; set; }
        public Int16? FIRMNR                                { get; set; }
        public Int16? NR                                    { get; set; }
        /// <summary>
        /// Limits NAME to 61 characters. A 62-character value fails DataAnnotations validation, and
        /// under Entity Framework the column is sized to 61. Null passes, since [StringLength] does
        /// not require a value.
        /// </summary>
        [StringLength(61)]
        public string NAME                                  { get; set; }
        /// <summary>
        /// The address parts are separate columns of up to 21 characters each. There is no combined
        /// address property, so callers join the parts themselves.
        /// </summary>
        [StringLength(21)]
        public string STREET                                { get; set; }
        [StringLength(21)]
        public string ROAD                                  { get; set; }
        [StringLength(21)]
        public string DOORNR                                { get; set; }
        [StringLength(21)]
        public string DISTRICT                              { get; set; }
        [StringLength(21)]
        public string CITY                                  { get; set; }
        [StringLength(21)]
        public string COUNTRY                               { get; set; }
        [StringLength(11)]
        public string ZIPCODE                               { get; set; }
        [StringLength(16)]
        public string PHONE                                 { get; set; }
        [StringLength(16)]
        public string FAX                                   { get; set; }
        [StringLength(51)]
        public string TAXOFF                                { get; set; }
        [StringLength(21)]
        public string TAXNR                                 { get; set; }
        [StringLength(51)]
        public string SECURNR                               { get; set; }
        public Int16? SITEID                                { get; set; }
        public Int32? USEREXT                               { get; set; }
        [StringLength(25)]
        public string TAXOFFCODE                            { get; set; }
        [StringLength(5)]
        public string CNTRYCODE                             { get; set; }
        /// <summary>
        /// Modification date and time are a nullable DateTime and a separate nullable Int32, and
        /// this class keeps no link between them.
        /// </summary>
        public DateTime? MODDATE                            { get; set; }
        public Int32? MODTIME                               { get; set; }
        [StringLength(51)]
        public string ISKURNR                               { get; set; }
        public DateTime? FOUNDDATE                          { get; set; }
        [StringLength(51)]
        public string ISKURDEPT                             { get; set; }
        [StringLength(51)]
        public string INDSECTOR                             { get; set; }
        [StringLength(25)]
        public string LOGOID                                { get; set; }
        [StringLength(33)]
        public string SGKUSERNAME                           { get; set; }
        [StringLength(33)]
        public string SGKUSERCODE                           { get; set; }
        /// <summary>
        /// Values such as SGKSYSPASS, DIVPASSWORD and ISKURPASS are plain string columns capped at
        /// 33 characters, and the class stores them exactly as assigned.
        /// </summary>
        [StringLength(33)]
        public string SGKSYSPASS                            { get; set; }
        [StringLength(33)]
        public string DIVPASSWORD                           { get; set; }
        [StringLength(33)]
        public string ISKURTCKNO                            { get; set; }
        [StringLength(33)]
        public string ISKURPASS                             { get; set; }
        [StringLength(6)]
        public string CSGBWORKCODE                          { get; set; }
        [StringLength(21)]
        public string CSGBFILENO                            { get; set; }
        /// <summary>
        /// PASSIVE and the USE... flags are nullable Int16 rather than bool. Null, 0 and any other
        /// value from -32768 to 32767 are therefore all distinct stored values.
        /// </summary>
        public Int16? PASSIVE                               { get; set; }
        public Int16? USEEINV                               { get; set; }
        [StringLength(101)]
        public string POSTLABELCODE                         { get; set; }
        [StringLength(101)]
        public string SENDERLABELCODE                       { get; set; }
        [StringLength(41)]
        public string WEBADD                                { get; set; }
        [StringLength(51)]
        public string EMAILADDR                             { get; set; }
        public Int16? FIRMTYPE                              { get; set; }
        [StringLength(65)]
        public string NACECODE                              { get; set; }
        public Int16? USEEBOOK                              { get; set; }
        [StringLength(21)]
        public string TRADEREGISNO                          { get; set; }
        [StringLength(51)]
        public string MERSISNO                              { get; set; }
        [StringLength(51)]
        public string TITLE                                 { get; set; }
        public Int16? EBOOKFILENO                           { get; set; }
        public Int16? USEEARCHIVE                           { get; set; }
        [StringLength(101)]
        public string INTSALESADDR                          { get; set; }
        public DateTime? EBOOKSTARTDATE                     { get; set; }
        [StringLength(61)]
        public string EBOOKDIVNAME                          { get; set; }
        [StringLength(61)]
        public string EBOOKFIRMNAME                         { get; set; }
        [StringLength(51)]
        public string EBOOKFIRMTITLE                        { get; set; }
        public Int16? EBOOKCURRTYPE                         { get; set; }
        public Int16? EARCENTSEND                           { get; set; }
        [StringLength(51)]
        public string EARCENTUSER                           { get; set; }
        [StringLength(51)]
        public string EARCENTPASS                           { get; set; }
        [StringLength(251)]
        public string EARCENTDEFADDR                        { get; set; }
        /// <summary>
        /// The LAST...NO values are nullable Int32 columns that this class only stores and never
        /// advances. A value above 2147483647 cannot be held.
        /// </summary>
        public Int32? LASTCONTROLNO                         { get; set; }
        public Int32? LASTJOURNALNO                         { get; set; }
        public Int32? LASTGLOBLINENO                        { get; set; }
    }
}
