using System;

namespace ZEN_DAL.Model
{
    public class VW_PROJE_PERFORMANS
    {
        public int ID { get; set; }
        public string KOD { get; set; }
        public string ADI { get; set; }
        /// <summary>
        /// Nullable; a null count is distinct from 0.
        /// </summary>
        public Nullable<int> TALEP_SAYISI { get; set; }
    }
}
