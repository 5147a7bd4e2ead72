using System.Collections.Generic;

namespace DRANOREL.Entity.Getir
{
    // Getir's answer to GET /restaurants/menu, handed on to the caller as it came.
    public class RestaurantsMenu
    {
        public List<object> productCategories { get; set; }
    }
}
