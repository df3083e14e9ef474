/*
 * Delivery availability: Undeliverable is 0, so an unset value reads undeliverable.
 */
namespace MELTETIX.ModooPos.App.model.deliveryAgency
{
    public enum StatusDelivery
    {
        Undeliverable, Deliverable
    }
}
