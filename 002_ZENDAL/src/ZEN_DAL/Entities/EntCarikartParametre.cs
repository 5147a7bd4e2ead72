/*
 * Pairs a TBL_CARIKART_PARAMETRE row with a separate settings object that holds a single short
 * CalismaTipi value.
 */
namespace ZEN_DAL.Entities
{
    public class EntCarikartParametre
    {
         public Model.TBL_CARIKART_PARAMETRE CarikartParametre { get; set; }
         public CarikartParametreAyar CarikartParametreAyar { get; set; }

    }

    public class CarikartParametreAyar
    {
        public short CalismaTipi { get; set; }
    }
}
