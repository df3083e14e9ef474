/*
 * Shows a popup for a received delivery-app order. The constructor fills the labels and the menu
 * list from the order paper, using the customer copy before the store copy, and starts the
 * optional auto-close timer. When the form is shown, it loads the stored order by its number. The
 * call button appears only for a store-delivered order, with delivery agency use enabled and a
 * manager present. In that case the estimated fee may also be fetched on a background task and
 * posted back to the UI thread. The loaded order is shared with the call button handler, which
 * stops the timer first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 접수한 배달앱/주문서버 주문의 정보. 가게 배달 주문이면 예상 배달대행료를 보여 주고(설정 시)
    /// 배달대행을 호출할 수 있다. 자동 닫기 시간(ms)이 있으면 그 시간 뒤에 닫힌다.
    /// </summary>
    public partial class FormOrderAppInfomation : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();
        private readonly string _ORDER_NO;
        private readonly bool _usePreviewFee;
        /// <summary>
        /// Set in onShown and stays null if the lookup fails; the call button is only made visible
        /// when it is non-null.
        /// </summary>
        private Order _order;

        public FormOrderAppInfomation(DeliveryAppOrder deliveryAppOrder, string ORDER_NO, bool usePreviewFee, int autoCloseMilliseconds = 0)
        {
            InitializeComponent();

            _ORDER_NO = ORDER_NO;
            _usePreviewFee = usePreviewFee;

            // When both copies are null, paper is null, and every label below falls back through
            // the null-conditional operators to ORDER_NO, an empty string or zero.
            DeliveryAppOrderPaper paper = deliveryAppOrder?.customer ?? deliveryAppOrder?.store;
            labelTitle.Text = string.Format("{0} 주문 접수", deliveryAppOrder?.deliveryApp ?? paper?.deliveryApp);
            // With orderNumber "B12" and ORDER_NO "0001" the label reads "B12 (0001)"; an empty
            // orderNumber shows ORDER_NO alone.
            labelOrderNo.Text = string.IsNullOrEmpty(paper?.orderNumber) ? ORDER_NO : string.Format("{0} ({1})", paper.orderNumber, ORDER_NO);
            var orderTypeSub = paper?.orderTypeSub ?? deliveryAppOrder?.orderTypeSub;
            labelOrderType.Text = orderTypeSub.HasValue ? DeliveryAppOrderPaper.getOrderTypeSubDisplayString(orderTypeSub.Value) : string.Empty;
            labelPhone.Text = StringUtils.toPhoneNumFormat(paper?.phone);
            labelAddress.Text = string.IsNullOrEmpty(paper?.roadNameAddress) ? paper?.landLotBasedAddress : paper.roadNameAddress;
            // Null and empty requests are dropped so no stray separators appear, e.g. shop "A",
            // delivery null, request "B" gives "A / B".
            labelRequest.Text = string.Join(" / ", new string[] { paper?.requestShop, paper?.requestDelivery, paper?.request }.Where(o => !string.IsNullOrEmpty(o)));

            // Painting is suspended while rows are added; each sub-menu becomes an indented row
            // with empty quantity and amount columns.
            listViewMenu.BeginUpdate();
            paper?.listMenu?.ForEach(menu =>
            {
                listViewMenu.Items.Add(new ListViewItem(new string[] { menu.name, menu.quantity.ToString(), menu.amount.ToString("N0") }));
                menu.subMenu?.ForEach(sub => listViewMenu.Items.Add(new ListViewItem(new string[] { "  + " + sub.name, string.Empty, string.Empty })));
            });
            listViewMenu.EndUpdate();
            labelAmount.Text = string.Format("{0:N0}원", paper?.amount ?? 0);

            // Fee and call controls start hidden and are revealed only by onShown once the order
            // qualifies.
            labelDeliveryFeeTitle.Visible = labelDeliveryFee.Visible = false;
            buttonDeliveryAgencyCall.Visible = false;

            // Zero or a negative value leaves the timer stopped, so the form stays open until a
            // button closes it.
            if (autoCloseMilliseconds > 0)
            {
                timerAutoClose.Interval = autoCloseMilliseconds;
                timerAutoClose.Start();
            }
        }

        public override void onShown(object sender, EventArgs e)
        {
            base.onShown(sender, e);

            _order = OrderUtils.getOrder(_dao, _ORDER_NO);
            // 가게가 직접 배달하는 주문에만 배달대행을 호출할 수 있다.
            if (_order == null || !OrderUtils.isPureDeliveryOrder(_order) || !Settings.DefaultDeliveryAgencyUse || GlobalValue.DeliveryAgencyManager == null)
            {
                return;
            }
            buttonDeliveryAgencyCall.Visible = true;

            if (_usePreviewFee)
            {
                labelDeliveryFeeTitle.Visible = labelDeliveryFee.Visible = true;
                labelDeliveryFee.Text = "조회 중...";
                // The task captures this local instead of reading the field.
                Order order = _order;
                Task.Run(() =>
                {
                    GeocodeAddress geocode = _dao.SelectOrderGeocodeAddress(order.ORDER_NO);
                    var result = DeliveryUtils.getDeliveryCharge(order, Settings.DefaultDeliveryAgencyID
                        , order.CUSTOMER_ADDRESS_1 + " " + order.CUSTOMER_ADDRESS_2, order.ROAD_NAME_ADDRESS_1 + " " + order.ROAD_NAME_ADDRESS_2
                        , geocode, out DeliveryAgencyRateCheckV2 rateCheck);
                    // A negative result code or a missing rate check shows the failure message;
                    // otherwise charge and extra charge are added with nulls as 0, e.g. 3000 + 500
                    // gives "3,500원".
                    string text = result.result < 0 || rateCheck == null
                        ? "조회할 수 없습니다. " + result.message
                        : string.Format("{0:N0}원", (rateCheck.charge ?? 0) + (rateCheck.extraCharge ?? 0));
                    // The task runs off the UI thread, so the label is set through BeginInvoke,
                    // and the update is skipped once the form is disposed.
                    if (!IsDisposed)
                    {
                        BeginInvoke(new MethodInvoker(() => labelDeliveryFee.Text = text));
                    }
                });
            }
        }

        private void buttonDeliveryAgencyCall_Click(object sender, EventArgs e)
        {
            // Stopping the timer first keeps auto-close from closing this form while the call
            // flow, which receives it as owner, is running.
            timerAutoClose.Stop();
            // The form closes only on a result of 0; any other result leaves it open.
            if (DeliveryUtils.callDeliveryAgencyCallAfterOrder(DeliveryUtils.CALL_AFTER_ORDER_OPEN_FORM, this, _dao, _order) == 0)
            {
                close(DialogResult.OK);
            }
        }

        private void timerAutoClose_Tick(object sender, EventArgs e)
        {
            // Stopped before closing so the tick cannot fire again.
            timerAutoClose.Stop();
            close(DialogResult.OK);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.OK);
        }

        private void FormOrderAppInfomation_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Also stops the timer when the form closes through the buttons.
            timerAutoClose.Stop();
        }
    }
}
