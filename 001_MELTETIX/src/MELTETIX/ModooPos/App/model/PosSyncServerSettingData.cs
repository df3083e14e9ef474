/*
 * Sync server switch and URL, stored as public fields; they default to off and a loopback address.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class PosSyncServerSettingData
    {
        public bool use;

        public string sync_server_url = "http://127.0.0.1:62346";
    }
}
