/*
 * The request body for a text message tied to an order by order_id and order_no, with the message
 * chosen by template_type.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.request
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class TextingRequest
    {
        [JsonProperty("order_id")]
        public string order_id { get; set; }
        [JsonProperty("order_no")]
        public string order_no { get; set; }
        [JsonProperty("template_type")]
        public string template_type { get; set; }
        [JsonProperty("resend")]
        public string resend { get; set; }
        [JsonProperty("phone")]
        public string phone { get; set; }
        /// <summary>
        /// Keyed in camelCase, unlike the snake_case keys beside it. A null list is sent as JSON
        /// null under default settings.
        /// </summary>
        [JsonProperty("templateParam")]
        public List<string> templateParam { get; set; }
    }
}
