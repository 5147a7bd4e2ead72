/*
 * Single untyped object property, so callers must cast its content to use it.
 */
namespace DRANOREL.Entity
{
    public class GenelHazirServisRaporu
    {
        public object RaporListe { get; set; }
    }
}
