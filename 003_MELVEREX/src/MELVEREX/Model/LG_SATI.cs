/*
 * Maps one table row as an Entity Framework code-first entity with an int key, nullable numeric
 * columns and one string.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LG_SATI
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> USERID { get; set; }
        public Nullable<short> CUSTOM { get; set; }
        public Nullable<short> ITEMTYP { get; set; }
        /// <summary>
        /// ITEMEXP values over 25 characters fail EF validation when the context saves.
        /// </summary>
        [StringLength(25)]
        public string ITEMEXP { get; set; }
        public Nullable<int> PARENTREF { get; set; }
        public Nullable<short> HASCHILD { get; set; }
        public Nullable<int> FILTERREF { get; set; }
    }
}
