/*
 * Bundles a payment, its detail, a cash-receipt issue and a list of reward rows into one object
 * with settable properties.
 */
using MELTETIX.ModooPos.App.webSocket.model;
using System.Collections.Generic;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.webSocket
{
    public class NorServerPaymentConvert
    {
        public PaymentData Payment { get; set; }
        public PaymentDetail Detail { get; set; }
        public IssueCashReceipt IssueCash { get; set; }
        public List<MELTETIX.ModooPos.App.model.db.TReward> Rewards { get; set; }
    }
}
