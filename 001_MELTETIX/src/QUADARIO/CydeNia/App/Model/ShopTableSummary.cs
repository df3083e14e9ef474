/*
 * Holds one shop floor: its number, its display name and how many tables it has.
 */
namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 층이름 정보
    /// </summary>
    public class ShopTableSummary
    {
        public int FLOOR_NUMBER { get; set; }

        public string FLOOR_NAME { get; set; }

        public int TABLE_COUNT { get; set; }
    }
}
