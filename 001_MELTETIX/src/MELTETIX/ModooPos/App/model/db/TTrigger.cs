/*
 * Stored query text with a sequence number, sales date and a creation time kept as a string.
 */
namespace MELTETIX.ModooPos.App.model.db
{
    public class TTrigger
    {
        public int seq { get; set; }
        public string sales_date { get; set; }
        public string create_datetime { get; set; }
        public string query_text { get; set; }
    }
}
