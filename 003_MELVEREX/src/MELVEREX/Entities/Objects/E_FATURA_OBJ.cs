/*
 * Declares an empty internal class that holds no data or behavior.
 */
namespace MELVEREX.Entities.Objects
{
    class E_FATURA_OBJ
    {
    }
}
