/*
 * Saves a dynamic-page query: an ID of -1 makes it an insert, and any other ID an update of the
 * stored row.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_DINAMIK_SAYFA_SORGU: BllBaseAbstract<TBL_DINAMIK_SAYFA_SORGU>
    {
        public void SayfaSorguEkleGuncelle(TBL_DINAMIK_SAYFA_SORGU query)
        {
            if (query.ID == -1)
            {
                new BLL_DINAMIK_SAYFA_SORGU().Add(query);
            }
            else
            {
                new BLL_DINAMIK_SAYFA_SORGU().Update(query);
            }            
        }
    }
}
