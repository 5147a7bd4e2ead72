/*
 * Plain data shapes with no behaviour. Several classes hold text per language under the keys tr
 * and en, as either one string or a list of strings per key. CancelReason pairs a text id with
 * such a message pair. Two flat classes carry a product entry and a selectable product option.
 */
using System.Collections.Generic;

namespace TELVILIN.Models
{
    public class Options
    {
        /// <summary>
        /// Each language key holds its own list, so tr and en can differ in length, and nothing
        /// ties position i in one list to position i in the other.
        /// </summary>
        public List<string> tr { get; set; }
        public List<string> en { get; set; }
    }
    public class DisplayInfo
    {
        public Title title { get; set; }
        public Options options { get; set; }
    }
    public class PaymentMethodText
    {
        public string tr { get; set; }
        public string en { get; set; }
    }
    public class Messages
    {
        public string tr { get; set; }
        public string en { get; set; }
    }
    public class CancelReason
    {
        public string id { get; set; }
        public Messages messages { get; set; }
    }

    public class Name_
    {
        public string tr { get; set; }
        public string en { get; set; }

    }

    public class OptionCategory
    {

    }

    public class Title_
    {
        public string tr { get; set; }
        public string en { get; set; }
    }

    public class Options_
    {
        public List<string> tr { get; set; }
        public List<string> en { get; set; }
    }
    public class DisplayInfo_
    {
        public Title_ title { get; set; }
        public Options options { get; set; }
    }

    /// <summary>
    /// Its numeric fields are non-nullable, so an absent value arrives as 0 for the int fields or
    /// 0m for FIYAT and cannot be told apart from an explicit zero.
    /// </summary>
    public class MODEL_HIZLI_URUN
    {
        public string ADI { get; set; }
        public decimal FIYAT { get; set; }

        public int KATEGORI_ID { get; set; }
        public int BIRIM_ID { get; set; }
        public int KDV { get; set; }
    }
    public class MODEL_URUN_SECENEK
    {
        public int ID { get; set; }
        public string OZELLIK_ADI { get; set; }
        public int OZELLIK_SECENEK_ID { get; set; }
        public bool SECILI { get; set; }
    }
}
