/*
 * Shows a delivery order's details in a popup, preferring each field from the MateOrdInfoData
 * record and falling back to the POS Order field by field when that record or field is null. The
 * constructor fills every label once. It loads the order's goods through _dao before building the
 * menu summary. The cancel handler reuses the same _dao and stored _order, asks for confirmation,
 * and closes with OK only after the cancel succeeds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.mateConnect.model;
using MELTETIX.ModooPos.App.order;
using QUADARIO.CydeNia.App.Model;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// MATE CONNECT(배민라이더스) 주문의 상세 정보. MATE CONNECT 주문 정보가 있으면 함께 보여 준다.
    /// 취소 모드로 열면 주문을 취소할 수 있다.
    /// </summary>
    public partial class FormShowOrderMateConnect : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// One DAO instance serves both the goods lookup in the constructor and the later cancel
        /// call.
        /// </summary>
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();
        /// <summary>
        /// Kept for the cancel handler; when it is null the cancel button stays hidden, so the
        /// handler never sees a null order.
        /// </summary>
        private readonly Order _order;

        /// <param name="order">POS 주문</param>
        /// <param name="mateOrdInfoData">MATE CONNECT 주문 정보 (없으면 null)</param>
        /// <param name="cancelMode">주문 취소 버튼 표시</param>
        public FormShowOrderMateConnect(Order order, MateOrdInfoData mateOrdInfoData, bool cancelMode)
        {
            InitializeComponent();

            _order = order;

            // With a display number the label combines both, e.g. displayOrderNo "A12" and
            // ORDER_NO "1001" give "A12 (1001)"; a null or empty display number shows ORDER_NO
            // alone.
            labelOrderNo.Text = string.IsNullOrEmpty(mateOrdInfoData?.displayOrderNo) ? order?.ORDER_NO : string.Format("{0} ({1})", mateOrdInfoData.displayOrderNo, order?.ORDER_NO);
            labelChannel.Text = mateOrdInfoData?.orderChannelName ?? order?.ORDER_FROM;
            labelStatus.Text = mateOrdInfoData != null ? mateConnect.MateConnect.convertCheckToPosOrderDisplay(mateOrdInfoData) : QUADARIO.CydeNia.App.Utils.StringUtil.convOrderStatusStr(order?.ORDER_STATUS);
            // Precedence is safePhoneNo, then phoneNo, then CUSTOMER_TEL_NUM; ?? skips only null,
            // so an empty safePhoneNo still wins over the others.
            labelPhone.Text = StringUtils.toPhoneNumFormat(mateOrdInfoData?.safePhoneNo ?? mateOrdInfoData?.phoneNo ?? order?.CUSTOMER_TEL_NUM);

            if (mateOrdInfoData?.address != null)
            {
                var address = mateOrdInfoData.address;
                // The road address and its detail are used when addressRoad is non-empty,
                // otherwise addressJibun with addressDetail.
                labelAddress.Text = string.IsNullOrEmpty(address.addressRoad)
                    ? address.addressJibun + " " + address.addressDetail
                    : address.addressRoad + " " + address.addressRoadDetail;
            }
            else
            {
                labelAddress.Text = string.IsNullOrEmpty(order?.ROAD_NAME_ADDRESS_1)
                    ? order?.CUSTOMER_ADDRESS_1 + " " + order?.CUSTOMER_ADDRESS_2
                    : order.ROAD_NAME_ADDRESS_1 + " " + order.ROAD_NAME_ADDRESS_2;
            }
            // Non-empty store, rider and general messages are joined with " / ", e.g. store "A",
            // empty rider and general "B" give "A / B"; if the messages object exists but all
            // three are empty, the label is empty rather than ORDER_MEMO.
            labelRequest.Text = mateOrdInfoData?.messages != null
                ? string.Join(" / ", new string[] { mateOrdInfoData.messages.messageStore, mateOrdInfoData.messages.messageRider, mateOrdInfoData.messages.message }.Where(o => !string.IsNullOrEmpty(o)))
                : order?.ORDER_MEMO;

            if (order != null)
            {
                // Goods must be loaded before getOrderMenuSummary reads OrderGoodsList below.
                order.OrderGoodsList = _dao.V2SelectOrderGoods(order);
            }
            textBoxMenu.Text = StringUtils.getOrderMenuSummary(order, 0, Environment.NewLine);
            // The amount falls back from saleAmount to PAYMENT to 0, formatted with separators,
            // e.g. 15000 gives "15,000원".
            labelAmount.Text = string.Format("{0:N0}원", mateOrdInfoData?.saleAmount ?? order?.PAYMENT ?? 0);

            buttonCancelOrder.Visible = cancelMode && order != null && !OrderUtils.isCanceledOrder(order);
        }

        private void buttonCancelOrder_Click(object sender, EventArgs e)
        {
            if (MessageBox.AskYesNo(this, "주문을 취소 하시겠습니까?") != DialogResult.Yes)
            {
                return;
            }

            // A negative result means the cancel failed; the form stays open so the user can retry
            // or close.
            if (OrderManager.CancelOrder(_dao, _order, true) < 0)
            {
                ToastsManager.toastsError("주문을 취소 할 수 없습니다.", 10000);
                return;
            }
            ToastsManager.toastsInformation("주문이 취소 되었습니다.", 5000);
            // OK tells the caller the order was canceled, while buttonClose returns Cancel.
            close(DialogResult.OK);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
