/*
 * Order-link options, holding one flag, the customer screen, which is on by default.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class OrderInterlockingSystemData
    {
        public bool UseCustomerScreen { get; set; } = true;
    }
}
