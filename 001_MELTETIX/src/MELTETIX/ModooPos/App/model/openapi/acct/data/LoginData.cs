/*
 * Login response data with juso, map, board and stat strings, the device use flag, number and
 * subcode, and a nested LegacyData under mybell. It also carries the server time and update
 * availability, link, autorun and version, all as strings.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    public class LoginData
    {
        public string juso { get; set; }
        public string map { get; set; }
        public string board { get; set; }
        public string stat { get; set; }
        public string device_use_flag { get; set; }
        public string device_no { get; set; }
        public string product_subcode { get; set; }
        public LegacyData mybell { get; set; }

        public string server_time { get; set; }
        public string update_available { get; set; }
        public string update_url { get; set; }
        public string update_autorun { get; set; }
        public string update_version { get; set; }
    }
}
