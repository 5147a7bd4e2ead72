/*
 * Saves a dynamic page: an ID of -1 marks a new record, which is added; any other ID updates the
 * existing row.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_DINAMIK_SAYFA:BllBaseAbstract<TBL_DINAMIK_SAYFA>
    {
        public TBL_DINAMIK_SAYFA EkleGuncelle(TBL_DINAMIK_SAYFA sayfa)
        {
            if (sayfa.ID == -1)
            {
                new BLL_DINAMIK_SAYFA().Add(sayfa);
            }
            else
            {
                new BLL_DINAMIK_SAYFA().Update(sayfa);
            }

            // The same instance that was passed in is returned after the save.
            return sayfa;
        }
    }
}
