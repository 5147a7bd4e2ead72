/*
 * A text in two languages: one string for tr, one for en.
 */
namespace TELVILIN.Models
{
    public class Title
    {
        public string tr { get; set; }
        public string en { get; set; }
    }
}
