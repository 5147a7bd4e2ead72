/*
 * Two nested enums sharing the codes 0 failure, 1 success and 99 error.
 */
namespace DRANOREL.Entity
{
    public partial class IslemSonucu
    {
        public enum Genel { Basarisiz = 0, Basarili = 1, Hata = 99 }

        public enum IslemDurumu { BASARISIZ = 0, BASARILI = 1, SISTEM_HATASI = 99 }
    }
}
