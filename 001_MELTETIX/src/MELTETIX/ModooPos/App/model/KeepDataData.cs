/*
 * Retention period, 1 by default, with the last cleanup time kept as a string.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class KeepDataData
    {
        public int RetentionPeriod { get; set; } = 1;

        public string LastCleanUpDateTime { get; set; }
    }
}
