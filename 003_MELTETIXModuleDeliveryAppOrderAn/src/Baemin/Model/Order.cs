/*
 * Order type that passes one fixed name string to its shared base constructor.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model
{
    public class Order : DeliveryAppOrder
    {
        public Order() : base("배달의 민족")
        {
        }
    }
}
