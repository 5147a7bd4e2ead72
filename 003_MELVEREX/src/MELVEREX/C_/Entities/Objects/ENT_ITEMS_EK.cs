/*
 * Wraps one GAZ_EK_BILGI record inside ENT_ITEMS_EK. The record holds six string codes and a Guid
 * identifier, and there is no logic or validation of its own.
 */
using System;

namespace MELVEREX.Entities.Objects
{
    public class ENT_ITEMS_EK
    {
        public GAZ_EK_BILGI GAZ_EK_BILGI { get; set; }
    }
    public class GAZ_EK_BILGI
    {
        public string UN_NUMARASI { get; set; }
        public string SINIFI { get; set; }
        public string ETIKETLER { get; set; }
        public string PAKETLEME_GRUBU { get; set; }
        public string TUNEL_KISITLAMA_KODU { get; set; }
        public string SINIFLANDIRMA_KODU { get; set; }
        public Guid TORSARO_GAZ_ID { get; set; }
    }
}
