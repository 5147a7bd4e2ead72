/*
 * Two sort directions. Ascending is 0 and is therefore the default value.
 */
namespace ZEN_DAL
{
    public enum SortType
    {
        Ascending,
        Descending
    }
}
