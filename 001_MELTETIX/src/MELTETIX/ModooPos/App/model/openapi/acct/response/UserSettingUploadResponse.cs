/*
 * The reply to a settings upload, echoing the stored record's keys and update time under data.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class UserSettingUploadResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public UserSettingUploadData data { get; set; }
    }
}
