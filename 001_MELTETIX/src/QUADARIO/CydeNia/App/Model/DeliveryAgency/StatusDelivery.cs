/*
 * Two-state flag where zero, the default, means Undeliverable.
 */
namespace QUADARIO.CydeNia.App.Model.DeliveryAgency
{
    /// <summary>
    /// 배달대행존재여부
    /// </summary>
    public enum StatusDelivery
    { 
        Undeliverable = 0,
        Deliverable = 1,
    }
}
