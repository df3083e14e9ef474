using System;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.ModooPos.App.ui.popup.order;
using QUADARIO.CydeNia.App.Model;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// A phone order from a caller the shop does not know yet; the next call from the same number finds him, his
    /// address and his orders.
    /// </summary>
    public sealed class PhoneOrderTests : IDisposable
    {
        private const string Day = "20261106";
        private const string Phone = "01077778888";
        private readonly ShopScreen _screen = new ShopScreen(Day);

        public void Dispose()
        {
            _screen.Dispose();
            GlobalValue.OrderDisplayMenus = null;
        }

        /// <summary>The delivery order tab as the main window opens it for a call, and its order screen.</summary>
        private static FormOrder openCall(FormOrderTabDelivery tab)
        {
            tab.SetCID(Phone);
            tab.Show();
            FormOrder order = (FormOrder)tab.ActiveOrderForm;
            Assert.True(ShopScreen.WaitFor(() => ShopScreen.Field<bool>(order, "_isShown")));
            return order;
        }

        [Fact]
        public void ANewCallersDeliveryOrderKeepsHimAndHisNextCallFindsHisAddressAndOrder()
        {
            TOrderDisplayGoods goods = ShopScreen.SeedMenu("떡볶이", 6000, "");
            using (var tab = new FormOrderTabDelivery())
            {
                FormOrder order = openCall(tab);
                ShopScreen.Field<TextBox>(order, "tbDispAddress1").Text = "역삼동";
                ShopScreen.Field<TextBox>(order, "tbAddress1").Text = "서울특별시 강남구 역삼동";
                ShopScreen.Field<TextBox>(order, "tbAddress2").Text = "123-4 201호";
                ShopScreen.Call(order, "orderMenuPanel_OnGoodsClick", order, new GoodsClickArgs { goods = goods, fireAdd = true });
                ShopScreen.Click(order, "buttonPaymentCash_Click");
                ShopScreen.Click(order, "buttonOrder_Click");
            }

            using (var tab = new FormOrderTabDelivery())
            {
                FormOrder order = openCall(tab);
                // Once shown, the order screen looks the caller up on a task that comes back to the UI thread.
                Assert.True(ShopScreen.WaitFor(() => ShopScreen.Field<Customer>(order, "_customer") != null));
                Assert.Equal(Phone, ShopScreen.Field<Customer>(order, "_customer").CUSTOMER_TEL_NUM);
                Assert.Equal(new[] { "서울특별시 강남구 역삼동", "123-4 201호" }, new[] { "tbAddress1", "tbAddress2" }.Select(box => ShopScreen.Field<TextBox>(order, box).Text));
                string[] history = null;
                _screen.Answer = box =>
                {
                    if (!(box is FormOrderHistory)) return false;
                    history = ShopScreen.Field<ListView>(box, "listViewGoods").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    box.Close();
                    return true;
                };
                ShopScreen.Click(order, "buttonOrderHistory_Click");
                Assert.Equal(new[] { "떡볶이" }, history);
            }
        }
    }
}
