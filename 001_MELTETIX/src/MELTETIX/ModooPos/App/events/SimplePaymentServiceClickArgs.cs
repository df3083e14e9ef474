/*
 * Event data for a click on a simple payment service, carrying that service and the sending
 * object.
 */
using QUADARIO.CydeNia.App.Payment;

namespace MELTETIX.ModooPos.App.events
{
    public class SimplePaymentServiceClickArgs : System.EventArgs
    {
        public SimplePaymentService simplePaymentService { get; set; }
        public object sender { get; set; }

    }
}
