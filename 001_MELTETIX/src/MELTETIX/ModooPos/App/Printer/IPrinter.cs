/*
 * InitPrinter takes a device name and returns a bool, DeinitPrinter pairs with it, and the five
 * Print methods take no arguments.
 */
namespace MELTETIX.ModooPos.App.Printer
{
    /// <summary>
    /// 프린터 장치 공통 인터페이스
    /// </summary>
    internal interface IPrinter
    {
        bool InitPrinter(string sDeviceName);

        void DeinitPrinter();

        void PrintTest();

        void PrintReceipt();

        void PrintOrderList();

        void PrintClosingWork();

        void PrintClosingDeliveryMan();
    }
}
