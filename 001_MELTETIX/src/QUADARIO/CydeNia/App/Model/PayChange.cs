/*
 * Payment change values: method, prepaid company code, and int payment, paid and unpaid amounts.
 */
namespace QUADARIO.CydeNia.App.Model
{
    public class PayChange
    {
        public string PAYMENT_METHOD { get; set; }
        public string PREPAIDCMPCODE { get; set; }
        public int PAYMENT { get; set; }
        public int PAID { get; set; }
        public int UNPAID { get; set; }
    }
}
