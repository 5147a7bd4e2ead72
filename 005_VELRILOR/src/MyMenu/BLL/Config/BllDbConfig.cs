/*
 * Ties the Vw_DbConfig view to BllBaseAbstract, with an empty constructor.
 */
using VELRILOR.classes;
using DRANOREL;

namespace VELRILOR.Config
{
   public class BllDbConfig : BllBaseAbstract<Vw_DbConfig>
    {
       public BllDbConfig()
       {
       }
    }
}
