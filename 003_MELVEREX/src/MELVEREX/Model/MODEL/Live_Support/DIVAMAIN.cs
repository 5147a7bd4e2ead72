/*
 * Maps a row for Entity Framework with an int key, a nullable short and two text timestamps, and
 * adds no behaviour.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class LG_001_DIVAMAIN
    {
        [Key]
        public int LOGICALREF { get; set; }
    
        public Nullable<short> ENTITYTPYE { get; set; }
        /// <summary>
        /// Export and import times are stored as text of up to 33 characters rather than DateTime,
        /// so callers must parse them to compare times.
        /// </summary>
        [StringLength(33)]
        public string EXPORTDATETIME { get; set; }
        [StringLength(33)]
        public string IMPORTDATETIME { get; set; }
    }
}
