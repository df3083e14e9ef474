/*
 * A reply carrying a downloaded settings record, with the settings already bound as
 * SettingSyncData.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class UserSettingDownloadResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public UserSettingDownloadData data { get; set; }
    }
}
