/*
 * Search period unit: Date (0) or month.
 */
namespace MELTETIX.ModooPos.App.db
{
    public enum SEARCH_UNIT
    {
        Date = 0,
        Month //월단위
    }
}
