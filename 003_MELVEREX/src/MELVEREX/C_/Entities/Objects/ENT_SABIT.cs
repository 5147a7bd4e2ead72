/*
 * Flat record pairing an integer TYPE and a CODE with a JSON_OBJECT string.
 */
namespace MELVEREX.Entities.Objects
{
    public class ENT_SABIT
    {
        public int TYPE { get; set; }
        public string CODE { get; set; }
        public string  JSON_OBJECT { get; set; }
    }
}
