/*
 * A request body that carries only the new password, as pw.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.request
{
    using Newtonsoft.Json;

    public class ModifyPasswordRequest
    {
        [JsonProperty("pw")]
        public string pw { get; set; }
    }
}
