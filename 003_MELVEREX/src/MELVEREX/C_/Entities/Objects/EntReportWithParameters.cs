/*
 * Declares no members, so instances carry no data of their own.
 */
namespace MELVEREX.Entities.Objects
{
    public  class EntReportWithParameters
    {
    }
}
