/*
 * Holds, for a code, a sequence number, a sales date and the latest revision string.
 */
namespace MELTETIX.ModooPos.App.model.db
{
    public class TTriggerRevision
    {
        public string code { get; set; }
        public int seq { get; set; }
        public string sales_date { get; set; }
        public string revision { get; set; } // 최신 리비전
    }
}
