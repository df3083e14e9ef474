/*
 * The profile reply, pairing the shared retcode and message with a ProfileData payload under data.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class AcctProfileResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public ProfileData data { get; set; }
    }
}
