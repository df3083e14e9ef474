/*
 * Shows an incoming app order and waits for the operator to accept it, reject it, or let it time
 * out. The constructor fills the labels and menu list from the order, then starts the countdown
 * timer if the order has a positive timeout. Each tick lowers `_remainSeconds` and either
 * refreshes the label or closes the dialog with Cancel. The accept and reject buttons each open a
 * child dialog and stop the timer before closing, so a later tick cannot close the form a second
 * time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using QUADARIO.CydeNia.App;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 주문앱 주문의 접수/거부 확인. 접수하면 예상 시간(분)을 고르고 OK 로 닫힌다.
    /// 거부하거나 접수 제한 시간(timeout 초)이 지나면 Reason 에 사유를 남기고 Cancel 로 닫힌다.
    /// </summary>
    public partial class FormAppOrderConfirm : MELTETIX.Library.UIControls.form.FormBase
    {
        private int _remainSeconds;

        /// <summary>
        /// 접수 시 고른 예상 시간(분)
        /// </summary>
        public int EstimatedTime { get; private set; } = 60;

        /// <summary>
        /// 거부 사유
        /// </summary>
        public string Reason { get; private set; } = string.Empty;

        public FormAppOrderConfirm(appOrder.general.model.Order appOrder)
        {
            InitializeComponent();

            // The customer paper is used first and the store paper is the fallback; if the order
            // or both papers are null, the null-conditional reads below leave those labels empty.
            DeliveryAppOrderPaper paper = appOrder?.customer ?? appOrder?.store;
            labelTitle.Text = string.Format("{0} 주문 접수", appOrder?.name);
            labelOrderNo.Text = paper?.orderNumber;
            var orderTypeSub = paper?.orderTypeSub ?? appOrder?.orderTypeSub;
            // The order type is taken from the paper first, then from the order itself; the label
            // is blank when neither has one.
            labelOrderType.Text = orderTypeSub.HasValue ? DeliveryAppOrderPaper.getOrderTypeSubDisplayString(orderTypeSub.Value) : string.Empty;
            labelPhone.Text = StringUtils.toPhoneNumFormat(paper?.phone);
            // The road-name address is shown unless it is null or empty, in which case the
            // lot-based address is used.
            labelAddress.Text = string.IsNullOrEmpty(paper?.roadNameAddress) ? paper?.landLotBasedAddress : paper.roadNameAddress;
            // Only non-empty request parts are joined, so shop "A", delivery empty and request "B"
            // give "A / B".
            labelRequest.Text = string.Join(" / ", new string[] { paper?.requestShop, paper?.requestDelivery, paper?.request }.Where(o => !string.IsNullOrEmpty(o)));

            listViewMenu.BeginUpdate();
            // Each menu adds one row with quantity and amount, then one indented row per sub-menu
            // with blank quantity and amount.
            paper?.listMenu?.ForEach(menu =>
            {
                listViewMenu.Items.Add(new ListViewItem(new string[] { menu.name, menu.quantity.ToString(), menu.amount.ToString("N0") }));
                menu.subMenu?.ForEach(sub => listViewMenu.Items.Add(new ListViewItem(new string[] { "  + " + sub.name, string.Empty, string.Empty })));
            });
            listViewMenu.EndUpdate();
            labelAmount.Text = string.Format("{0:N0}원", paper?.amount ?? 0);

            // A null order or a timeout of zero or less never starts the timer, so the dialog then
            // waits without a limit.
            _remainSeconds = appOrder?.timeout ?? 0;
            if (_remainSeconds > 0)
            {
                updateRemainTime();
                timerTimeout.Start();
            }
        }

        private void updateRemainTime()
        {
            labelRemainTime.Text = string.Format("{0}초 안에 접수하지 않으면 주문이 거부됩니다.", _remainSeconds);
        }

        private void timerTimeout_Tick(object sender, EventArgs e)
        {
            // With a timeout of 3, the label first shows 3, then 2 and 1 on the next ticks, and
            // the third tick reaches 0 and closes with the timeout reason.
            _remainSeconds--;
            if (_remainSeconds <= 0)
            {
                timerTimeout.Stop();
                Reason = "접수 시간 초과";
                close(DialogResult.Cancel);
                return;
            }
            updateRemainTime();
        }

        private void buttonAccept_Click(object sender, EventArgs e)
        {
            using (var form = new FormSelectEstimatedTime("예상 시간을 선택 하십시오."))
            {
                // Cancelling the time selection, or getting a negative time, keeps this dialog
                // open with the countdown still running.
                if (form.ShowDialog(this) != DialogResult.OK || form.EstimatedTime < 0)
                {
                    return;
                }
                EstimatedTime = form.EstimatedTime;
            }
            timerTimeout.Stop();
            close(DialogResult.OK);
        }

        private void buttonReject_Click(object sender, EventArgs e)
        {
            using (var form = new FormSelectReasonOfCancelOrder())
            {
                // Backing out of the reason selection leaves `Reason` unchanged and the countdown
                // still running.
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                Reason = form.Reason;
            }
            timerTimeout.Stop();
            close(DialogResult.Cancel);
        }
    }
}
