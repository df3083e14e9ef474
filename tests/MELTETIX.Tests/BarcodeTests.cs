using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.barcode;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.ui.order;
using Newtonsoft.Json.Linq;
using QUADARIO.CydeNia.App.Model;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// A barcode scanner's keys on the order screen add the goods of that barcode, and the customer screen is sent
    /// the bill (CustomerScreenClient, to the customer screen program on 127.0.0.1:62346).
    /// </summary>
    public sealed class BarcodeTests : IDisposable
    {
        private readonly ShopScreen _screen = new ShopScreen("20261107");

        public void Dispose()
        {
            _screen.Dispose();
            GlobalValue.OrderDisplayMenus = null;
            Settings.Data.operation_management.order_processing.use_order_barcode = false;
            Settings.Data.operation_management.use_customer_screen = false;
        }

        [Fact]
        public void AScannedBarcodeAddsItsGoodsAndTheCustomerScreenGetsTheBill()
        {
            ShopScreen.SeedMenu("생수 500ml", 1000, "8801234567893");
            Settings.Data.operation_management.order_processing.use_order_barcode = true;
            Settings.Data.operation_management.use_customer_screen = true;
            var customerScreen = new TcpListener(IPAddress.Loopback, 62346);
            customerScreen.Start();
            try
            {
                using (var tab = new FormOrderTabShop(null, false))
                {
                    tab.Show();
                    FormOrder order = (FormOrder)tab.ActiveOrderForm;
                    // The client sends each bill on a connection of its own.
                    var bills = new System.Collections.Concurrent.ConcurrentQueue<JObject>();
                    Task.Run(() =>
                    {
                        while (true)
                        {
                            using (TcpClient client = customerScreen.AcceptTcpClient())
                            using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                            {
                                bills.Enqueue(JObject.Parse(reader.ReadToEnd()));
                            }
                        }
                    });

                    // The scanner types the digits and Return faster than a person; the filter the order screen installed reads them.
                    var filter = (BarcodeScannerFilter)typeof(BarcodeScannerManager).GetField("_filter", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    foreach (Keys key in "8801234567893".Select(c => Keys.D0 + (c - '0')).Concat(new[] { Keys.Return }))
                    {
                        Message down = Message.Create(order.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
                        filter.PreFilterMessage(ref down);
                    }

                    Assert.True(ShopScreen.WaitFor(() => ShopScreen.Field<Order>(order, "_order")?.OrderGoodsList?.Count > 0));
                    Assert.Equal("생수 500ml", ShopScreen.Field<Order>(order, "_order").OrderGoodsList.Single().NAME);
                    // The bill with the goods and their total; a send made while the total was still being worked out may come too.
                    Assert.True(ShopScreen.WaitFor(() => bills.Any(b => (int)b["data"]["amount"] == 1000)), string.Join(Environment.NewLine, bills));
                    JObject sent = bills.First(b => (int)b["data"]["amount"] == 1000);
                    Assert.Equal("showBillInvalidate", (string)sent["command"]);
                    Assert.Equal(new object[] { "생수 500ml", 1, 1000 }, new object[] { (string)sent["data"]["orderGoods"][0]["name"], (int)sent["data"]["orderGoods"][0]["quantity"], (int)sent["data"]["orderGoods"][0]["totalAmount"] });
                    tab.onClickHome();
                }
            }
            finally
            {
                customerScreen.Stop();
            }
        }
    }
}
