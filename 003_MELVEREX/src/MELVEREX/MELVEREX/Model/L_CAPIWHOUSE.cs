/*
 * Holds one row with an int [Key], nullable numbers, a 51-character NAME and two text coordinates.
 * No relationship is declared, so FIRMNR, DIVISNR and FACTNR are bare numbers that calling code
 * resolves itself.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIWHOUSE
    {

        [Key]
        public int LOGICALREF
        {
            get;
            set;
        }

        public Nullable<short> FIRMNR
        {
            get;
            set;
        }

        public Nullable<short> NR
        {
            get;
            set;
        }

        [StringLength(51)]
        public string NAME
        {
            get;
            set;
        }

        public Nullable<short> DIVISNR
        {
            get;
            set;
        }

        public Nullable<short> FACTNR
        {
            get;
            set;
        }

        public Nullable<short> COSTGRP
        {
            get;
            set;
        }

        public Nullable<short> SITEID
        {
            get;
            set;
        }

        public Nullable<int> USEREXT
        {
            get;
            set;
        }

        /// <summary>
        /// MODDATE is a DateTime? and MODTIME a separate int?. Either can be null without the
        /// other, and nothing here keeps the two consistent.
        /// </summary>
        public Nullable<DateTime> MODDATE
        {
            get;
            set;
        }

        public Nullable<int> MODTIME
        {
            get;
            set;
        }

        public Nullable<short> VIRTUALINVEN
        {
            get;
            set;
        }
        /// <summary>
        /// LONGITUDE and LATITUTE are strings of up to 41 characters, not numbers, so any
        /// arithmetic on them needs parsing first. double.Parse uses the current culture's decimal
        /// separator unless a culture is passed.
        /// </summary>
        [StringLength(41)]
        public string LONGITUDE
        {
            get;
            set;
        }
        [StringLength(41)]
        public string LATITUTE
        {
            get;
            set;
        }

    }
}
