/*
 * Saves a query parameter of a dynamic page. An ID of -1 means the parameter is new and is added;
 * every other ID updates the existing row. Nothing is returned.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_DINAMIK_SAYFA_SORGU_PARAMETRE: BllBaseAbstract<TBL_DINAMIK_SAYFA_SORGU_PARAMETRE>
    {
        public void ParametreEkleGuncelle(TBL_DINAMIK_SAYFA_SORGU_PARAMETRE queryParametre)
        {
            if (queryParametre.ID == -1)
            {
                new BLL_DINAMIK_SAYFA_SORGU_PARAMETRE().Add(queryParametre);
            }
            else
            {
                new BLL_DINAMIK_SAYFA_SORGU_PARAMETRE().Update(queryParametre);
            }
        }
    }
}
