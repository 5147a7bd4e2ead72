/*
 * Internal business class binding BllBaseAbstract to Sbt_BankaBinListe, usable only inside its
 * assembly.
 */
using DRANOREL;

namespace VELRILOR.Business.Sabit
{
    internal class BLL_SBT_BANKA_LISTE_BIN : BllBaseAbstract<Sbt_BankaBinListe>
    {

    }
}
