/*
 * Holds a dataSync value with local and server revision strings; no logic.
 */
namespace MELTETIX.ModooPos.App.posSync
{
    public class PosSyncStartParam
    {
        public int dataSync { get; set; }

        public string revisionLocal { get; set; }

        public string revisionServer { get; set; }
    }
}
