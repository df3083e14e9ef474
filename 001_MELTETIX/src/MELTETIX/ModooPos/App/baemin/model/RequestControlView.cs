/*
 * Request payload with the same three strings as ChangedViewData.
 */
namespace MELTETIX.ModooPos.App.baemin.model
{
    public class RequestControlView
    {
        public string command { get; set; }
        public string viewType { get; set; }
        public string orderNo { get; set; }
    }
}
