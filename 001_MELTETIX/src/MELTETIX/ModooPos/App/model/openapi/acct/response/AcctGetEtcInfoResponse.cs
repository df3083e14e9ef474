/*
 * A generic reply whose data is deserialized as the caller's chosen T, with retcode and message
 * inherited.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;

    public class AcctGetEtcInfoResponse<T> : AcctResponseBase
    {
        [JsonProperty("data")]
        public T data { get; set; }
    }
}
