/*
 * Order-paper type passing its base the same fixed name as Order.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model
{
    public class OrderPaper : DeliveryAppOrderPaper
    {
        public OrderPaper() : base("배달의 민족")
        {
            
        }

        /// <summary>
        /// Also forwards the caller's sub value to the base.
        /// </summary>
        public OrderPaper(string sub) : base("배달의 민족", sub)
        {

        }
    }
}
