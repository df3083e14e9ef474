/*
 * An upload reply with no payload of its own, only the inherited retcode and message.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;

    public class GoodsUploadPostResponse : AcctResponseBase
    {
    }
}
