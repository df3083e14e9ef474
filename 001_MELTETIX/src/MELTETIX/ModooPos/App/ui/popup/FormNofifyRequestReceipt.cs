/*
 * Shows one customer's receipt request and, depending on the flags passed in, prints that order's
 * receipt and plays the request sound when the popup is created. The constructor fills the labels
 * and then runs printing, sound and the countdown in that order. timerAutoClose ticks every 1000
 * ms and lowers _remainSeconds, which is shown on the confirm button, until the form closes
 * itself. Every way of closing runs FormClosed, which stops the timer and, if sound was on, stops
 * the sound.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.sound;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 고객의 영수증 요청 알림. 설정에 따라 영수증을 인쇄하고 알림음을 울리며,
    /// 자동 닫기 시간(초)이 있으면 그 시간이 지나면 닫힌다.
    /// </summary>
    public partial class FormNofifyRequestReceipt : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly string _ORDER_NO;
        private readonly string _order_id;
        private readonly bool _soundOnCall;
        private int _remainSeconds;

        /// <param name="ORDER_NO">POS 주문번호</param>
        /// <param name="order_id">주문서버 주문 ID</param>
        /// <param name="order_no">고객에게 표시된 주문번호</param>
        /// <param name="requestDateTime">요청 시각</param>
        /// <param name="autoClose">자동 닫기 시간(초), 0 이면 닫지 않음</param>
        public FormNofifyRequestReceipt(string ORDER_NO, string order_id, string order_no, DateTime requestDateTime
            , bool printOnCall, bool soundOnCall, bool soundOnCallLoop, int autoClose)
        {
            InitializeComponent();

            _ORDER_NO = ORDER_NO;
            _order_id = order_id;
            _soundOnCall = soundOnCall;
            _remainSeconds = autoClose;

            // Falls back to the POS order number when the customer-facing number is null or empty.
            labelTable.Text = string.IsNullOrEmpty(order_no) ? ORDER_NO : order_no;
            labelMessage.Text = "영수증을 요청 하였습니다.";
            labelDateTime.Text = requestDateTime.ToString("yyyy-MM-dd HH:mm:ss");

            // Printing runs synchronously in the constructor, before the form is shown.
            // printReceipt reports its own failures by toast, so construction still finishes if
            // printing fails.
            if (printOnCall)
            {
                printReceipt();
            }
            if (soundOnCall)
            {
                if (soundOnCallLoop)
                    SoundManager.playSoundLooping(SoundManager.SoundType.RequestReceipt);
                else
                    SoundManager.playSound(SoundManager.SoundType.RequestReceipt);
            }
            // An autoClose of 0 or less leaves the timer off, and the button keeps its designer
            // text. Otherwise the count appears before the first tick: for 3 it shows (3), then
            // (2) and (1), and the form closes on the third tick, about 3 seconds in.
            if (_remainSeconds > 0)
            {
                updateConfirmText();
                timerAutoClose.Start();
            }
        }

        private void printReceipt()
        {
            try
            {
                // The order is read again by its POS number on every call, so a reprint from the
                // button uses the current stored order.
                var order = OrderUtils.getOrder(new DaoBaseCRM(), _ORDER_NO);
                if (order == null)
                {
                    ToastsManager.toastsError("영수증을 인쇄할 주문을 확인 할 수 없습니다.\r\n주문번호 : " + _ORDER_NO, 10000);
                    return;
                }
                // When Settings.RequestReceipt is null, -1 is passed as the print index.
                CPrinterStaticFunction.PrintReceipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_APPROVAL_RECEIPT, order.ORDER_UUID, order.ORDER_NO, _order_id
                    , Settings.RequestReceipt?.print_index ?? -1, true);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                ToastsManager.toastsError(ex.Message, 10000);
            }
        }

        private void updateConfirmText()
        {
            buttonConfirm.Text = string.Format("확인 ({0})", _remainSeconds);
        }

        private void timerAutoClose_Tick(object sender, EventArgs e)
        {
            // Closes when the count reaches zero or less, so the tick that lowers 1 to 0 closes
            // the form without showing (0).
            _remainSeconds--;
            if (_remainSeconds <= 0)
            {
                timerAutoClose.Stop();
                close(DialogResult.OK);
                return;
            }
            updateConfirmText();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            printReceipt();
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            close(DialogResult.OK);
        }

        private void FormNofifyRequestReceipt_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer here also covers the button and other close paths, so no later
            // tick can call close again.
            timerAutoClose.Stop();
            if (_soundOnCall)
            {
                SoundManager.stopSound();
            }
        }
    }
}
