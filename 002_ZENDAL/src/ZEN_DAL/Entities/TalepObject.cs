/*
 * Bundles a loosely typed TALEP object with its VW_TALEP_HAREKET rows and an HTML_TABLE string.
 */
using System.Collections.Generic;
using ZEN_DAL.Model;

namespace ZEN_DAL.Entities
{
    public class TalepObject
    {
        public object TALEP { get; set; }
        public List<VW_TALEP_HAREKET> TALEP_HAREKETLERI { get; set; }
        public string HTML_TABLE { get; set; }
    }
}
