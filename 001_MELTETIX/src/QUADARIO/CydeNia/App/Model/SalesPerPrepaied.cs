/*
 * Sales amount and count per prepaid code; the derived class adds a display NAME.
 */
namespace QUADARIO.CydeNia.App.Model
{
    public class SalesPerPrepaied
    {
        public string CODE { get; set; }
        public int SALES_AMOUNT { get; set; }
        public int SALES_COUNT { get; set; }
    }

    public class SalesPerPrepaiedEx: SalesPerPrepaied
    {
        public string NAME { get; set; }
    }
}
