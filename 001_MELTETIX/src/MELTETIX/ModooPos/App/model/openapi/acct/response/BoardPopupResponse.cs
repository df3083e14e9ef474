/*
 * The popup reply. Its data is a bare JSON array of PopupItemData, not an object wrapping one.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;
    using System.Collections.Generic;

    public class BoardPopupResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public List<PopupItemData> data { get; set; }
    }
}
