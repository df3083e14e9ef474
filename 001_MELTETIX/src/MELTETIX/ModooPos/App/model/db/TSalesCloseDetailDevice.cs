namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// Per-device carrier payment totals of a sales close, printed by PrinterMgr.T_DrawCloseList1.
    /// </summary>
    public class TSalesCloseDetailDevice
    {
        public int sales_carrier_pay_amount { get; set; }
        public int sales_carrier_pay_count { get; set; }
    }
}
