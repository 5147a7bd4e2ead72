/*
 * Carries one string with no logic; it is null until assigned.
 */
namespace DRANOREL.Entity
{
    public class CariKartAdresResult
    {
        public string CariBaslik { get; set; }
    }
}
