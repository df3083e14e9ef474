/*
 * Implementers receive a FinTechPayment together with a close flag.
 */
using MELTETIX.ModooPos.App.fintech;
using MELTETIX.ModooPos.App.ui.main;

namespace MELTETIX.ModooPos.App.ui.popup.payment.fintech
{
    public interface IFinTechPayment
    {
        void Use(FinTechPayment finTechPayment, bool close);
    }
}
