/*
 * Shows a relayed order, then sends the store's decision to the main screen through
 * MainFormEvents.RelaidOrder. The constructor fills labels and the goods list straight from the
 * OrderData, skipping any empty field. Accept sends Confirm and closes with OK. Reject first asks
 * for a reason in FormSelectReasonOfCancelOrder, then sends Cancel and closes with Cancel. Both
 * paths build the same parameter from the order id, the request's product code and the current
 * sales date.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.webSocket.model;
using QUADARIO.CydeNia.App;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 주문 중계 서버에서 받아 보관 중인 연동 주문의 접수/거부 확인.
    /// 접수하면 메인 화면에 주문 등록(Confirm)을, 거부하면 사유와 함께 취소(Cancel)를 요청한다.
    /// </summary>
    public partial class FormNorOrderConfirm : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly RequestPlaceOrder _request;
        private readonly OrderData _order;

        public FormNorOrderConfirm(RequestPlaceOrder request, OrderData order)
        {
            InitializeComponent();

            _request = request;
            _order = order;

            // A non-empty waiting number proves order is not null, so the second branch reads it
            // directly. Example: "A123 (대기번호 7)", or just "A123" when there is no waiting number.
            labelOrderNo.Text = string.IsNullOrEmpty(order?.order_waiting_no) ? order?.order_no : string.Format("{0} (대기번호 {1})", order?.order_no, order.order_waiting_no);
            // Empty parts are filtered out so no stray spaces remain, e.g. only "배달" when
            // order_from is empty.
            labelOrderType.Text = string.Join(" ", new string[] { order?.order_from, order?.order_type }.Where(o => !string.IsNullOrEmpty(o)));
            // The delivery phone number wins over the customer's phone; the customer's is used
            // only when the delivery one is empty.
            labelPhone.Text = StringUtils.toPhoneNumFormat(string.IsNullOrEmpty(order?.delivery?.phone_no) ? order?.customer_phone : order.delivery.phone_no);
            // The road address is preferred over the jibun address, and the detail address is
            // appended after it.
            labelAddress.Text = string.Join(" ", new string[] { string.IsNullOrEmpty(order?.delivery?.road_address) ? order?.delivery?.jibun_address : order.delivery.road_address, order?.delivery?.detail_address }.Where(o => !string.IsNullOrEmpty(o)));
            labelRequest.Text = string.Join(" / ", new string[] { order?.memo?.memo_shop, order?.memo?.memo_delivery }.Where(o => !string.IsNullOrEmpty(o)));

            listViewMenu.BeginUpdate();
            // Each goods row is followed by its options, indented with "  + " and with blank
            // quantity and amount columns; BeginUpdate and EndUpdate batch the redraw.
            order?.goods_list?.ForEach(goods =>
            {
                listViewMenu.Items.Add(new ListViewItem(new string[] { goods.name, goods.quantity.ToString(), goods.amount.ToString("N0") }));
                goods.goods_option_list?.ForEach(option => listViewMenu.Items.Add(new ListViewItem(new string[] { "  + " + option.name, string.Empty, string.Empty })));
            });
            listViewMenu.EndUpdate();
            // A null order shows "0원"; an amount of 15000 shows "15,000원".
            labelAmount.Text = string.Format("{0:N0}원", order?.order_amount ?? 0);
        }

        /// <summary>
        /// The reason stays null for a confirm and carries the chosen text for a cancel.
        /// </summary>
        private RelaidOrderParm2 getRelaidOrderParm(string reason = null)
        {
            return new RelaidOrderParm2()
            {
                sales_date = GlobalValue.SalesDate,
                order_id = _order?.order_id,
                product_code = _request?.from_product_code,
                reason = reason
            };
        }

        private void buttonAccept_Click(object sender, EventArgs e)
        {
            MainFormEvents.RelaidOrder(RelaidOrderParm1.Confirm, getRelaidOrderParm(), _request);
            close(DialogResult.OK);
        }

        private void buttonReject_Click(object sender, EventArgs e)
        {
            using (var form = new FormSelectReasonOfCancelOrder())
            {
                // If the reason dialog is dismissed, nothing is sent and this form stays open.
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The reason is read while the reason form is still inside the using block, before
                // it is disposed.
                MainFormEvents.RelaidOrder(RelaidOrderParm1.Cancel, getRelaidOrderParm(form.Reason), _request);
            }
            close(DialogResult.Cancel);
        }
    }
}
