/*
 * Maps a row for Entity Framework pairing ACCOUNTREF with SUBACCOUNTREF under a LOGICALREF key;
 * both are nullable ints with no navigation properties.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class LG_001_EMUHACCSUBACCASGN
    {
        [Key]
        public int LOGICALREF { get; set; }
        
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> SUBACCOUNTREF { get; set; }
    }
}
