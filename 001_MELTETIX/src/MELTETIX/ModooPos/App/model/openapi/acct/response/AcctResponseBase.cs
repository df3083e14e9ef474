/*
 * The common reply header inherited by every acct response: a message string and an int retcode,
 * which reads 0 when the key is absent.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;

    public class AcctResponseBase
    {
        [JsonProperty("message")]
        public string message { get; set; }
        [JsonProperty("retcode")]
        public int retcode { get; set; }
    }
}
