/*
 * Takes payment for one order, or for one split share of it, either through the connected payment
 * terminal or as plain cash, and then records the result on the order. The constructor copies the
 * order's figures into m_PaymentData and works out the amount to charge and its taxable part, and
 * onLoad fills the instalment and cash-receipt choices. The card, cash-receipt, IC-card and
 * simple-payment buttons go through startApproval, which runs worker_DoWork on a BackgroundWorker.
 * The request and its results pass through shared fields that worker_RunWorkerCompleted reads back
 * on the form's thread. Plain cash skips the worker. Both paths end in completePayment, which
 * stores the result, updates the order, prints and closes the form with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.openapi.reward.data;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    /// <summary>
    /// 연동 결제기 결제 화면. 신용카드 / 현금영수증 / 현금 / 간편결제 / 현금IC카드 중 하나로 결제 금액을 승인 받고
    /// 승인 정보를 저장한 뒤 주문의 결제 정보를 갱신한다. 결과는 m_PaymentData.m_eApprovalResult 로 돌려준다.
    /// </summary>
    public partial class FormPayment : FormBase
    {
        /// <summary>
        /// 결제 수단
        /// </summary>
        public enum ESUB_FORM
        {
            NONE,
            CARD,
            CASH,
            SIMPLE,
            FINTECH,
            MULTI,
        }

        /// <summary>
        /// The caller reads this after the form closes. m_eApprovalResult stays NONE unless an
        /// approval was actually obtained, either in completePayment or in the branch where the
        /// approval succeeded but could not be saved.
        /// </summary>
        public CPaymentData m_PaymentData = new CPaymentData();

        private readonly Order _order;
        private readonly CPaymentSplitData _paymentSplitData;
        private readonly bool _isPaymentSplit;
        private readonly bool _sendCompletedOrder;
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        /// <summary>
        /// A new worker is made for each request. Its IsBusy flag blocks a second request in
        /// startApproval and blocks closing in onClosing.
        /// </summary>
        private BackgroundWorker _worker;

        // 승인 요청 인자 / 결과 (작업 스레드와 주고 받음)
        private PAYMENT_TYPE _approvalType;
        private string _dealSeparation = "";
        /// <summary>
        /// Stays null unless the external reader returned a code, and it is reset at the start of
        /// every simple-payment click so an earlier code is never reused.
        /// </summary>
        private string _barcode;
        /// <summary>
        /// These four results are reset at the start of each worker_DoWork and filled by
        /// ProcessResult through ref. They are read only in worker_RunWorkerCompleted, which runs
        /// after DoWork has finished.
        /// </summary>
        private bool _approval;
        private bool _saveDB;
        private string _explain = "";
        private string _paymentId;
        private string _deviceExplain;

        public FormPayment(string title, Order order, bool isPaymentSplit, CPaymentSplitData paymentSplitData, bool sendCompletedOrder)
        {
            InitializeComponent();

            _order = order;
            _isPaymentSplit = isPaymentSplit;
            _paymentSplitData = paymentSplitData;
            _sendCompletedOrder = sendCompletedOrder;

            labelTitle.Text = string.IsNullOrEmpty(title) ? "결제" : string.Format("{0} - 결제", title);

            m_PaymentData.m_eApprovalResult = PAYMENT_TYPE.NONE;
            m_PaymentData.m_Dao = _dao;
            m_PaymentData.m_orderUuid = order?.ORDER_UUID;
            m_PaymentData.m_strOrderNo = order?.ORDER_NO ?? "";
            m_PaymentData.m_strTableName = order?.TABLE_NAME ?? "";
            m_PaymentData.m_iOrder_Payment = order?.PAYMENT ?? 0;
            m_PaymentData.m_iOrder_PaymentNoneTax = (int)(order?.PAYMENT_NONE_TAX ?? 0);
            m_PaymentData.m_iDiscount = order?.DISCOUNT ?? 0;
            m_PaymentData.m_strDiscountType = order?.DISCOUNT_TYPE ?? "";
            m_PaymentData.m_DiscountAmount = order?.DISCOUNT_AMOUNT ?? 0;

            // 분할 결제는 이번 분할 금액(할인 제외)만 결제한다.
            if (paymentSplitData != null)
            {
                // For example, a share of 30,000 with a 2,000 discount charges 28,000.
                m_PaymentData.m_iRuntime_Payment = paymentSplitData.m_iPaidAmount - paymentSplitData.m_iDiscountAmount;
            }
            else
            {
                m_PaymentData.m_iRuntime_Payment = m_PaymentData.m_iOrder_Payment;
            }

            // 과세 금액 = 결제 금액 - 면세 금액
            m_PaymentData.m_iRuntime_CalcTaxAmount = Math.Max(0, m_PaymentData.m_iRuntime_Payment - m_PaymentData.m_iOrder_PaymentNoneTax);
        }

        public override void onLoad(object sender, EventArgs e)
        {
            labelOrderNoValue.Text = m_PaymentData.m_strOrderNo;
            labelAmountValue.Text = string.Format("{0:#,##0} 원", m_PaymentData.m_iRuntime_Payment);
            labelNoneTaxValue.Text = string.Format("{0:#,##0} 원", m_PaymentData.m_iOrder_PaymentNoneTax);

            // Index 0 is a single payment and index i stands for i+1 months; startApproval turns
            // the index into the two-digit month code.
            comboBoxMonth.Items.Add("일시불");
            for (int i = 2; i <= 12; i++)
            {
                comboBoxMonth.Items.Add(string.Format("{0}개월", i));
            }
            comboBoxMonth.SelectedIndex = 0;
            // 할부는 5만원 이상 결제만 가능
            comboBoxMonth.Enabled = m_PaymentData.m_iRuntime_Payment >= 50000;

            // The order of the items matters: buttonCashReceipt_Click sends SelectedIndex+1 as the
            // deal code, so the items must stay in code order 1, 2, 3.
            comboBoxCashDeal.Items.Add(CPaymentMgr.getPaymentCashDealSeparationDisplayText(1));
            comboBoxCashDeal.Items.Add(CPaymentMgr.getPaymentCashDealSeparationDisplayText(2));
            if (CPaymentMgr.useVoluntaryCashReceipt())
            {
                comboBoxCashDeal.Items.Add(CPaymentMgr.getPaymentCashDealSeparationDisplayText(3));
            }
            comboBoxCashDeal.SelectedIndex = 0;

            // 현금IC카드는 지원하는 결제기에서만 쓴다.
            SPAYMENT_DEVICE_COMPANY company = CPaymentMgr.GetCurrentSPAYMENT_DEVICE_COMPANY();
            // setButtonsEnabled still toggles Enabled on this button, but only this line sets
            // Visible.
            buttonICCard.Visible = company.bApplyCashICCard;
            _deviceExplain = company.strExplain;

            labelStatus.Text = "결제 방법을 선택 하십시오.";
        }

        public override void onClosing(object sender, CancelEventArgs e)
        {
            // 승인 요청 중에는 닫을 수 없다.
            if (_worker != null && _worker.IsBusy)
            {
                // buttonClose is also disabled while a request runs, and this covers every other
                // way of closing.
                e.Cancel = true;
            }
        }

        private void buttonCard_Click(object sender, EventArgs e)
        {
            startApproval(PAYMENT_TYPE.APPROVAL_CREDIT_CARD, "");
        }

        private void buttonCashReceipt_Click(object sender, EventArgs e)
        {
            startApproval(PAYMENT_TYPE.APPROVAL_RECEIPT_CASH, (comboBoxCashDeal.SelectedIndex + 1).ToString());
        }

        private void buttonICCard_Click(object sender, EventArgs e)
        {
            startApproval(PAYMENT_TYPE.APPROVAL_IC_CARD, "");
        }

        private void buttonSimple_Click(object sender, EventArgs e)
        {
            _barcode = null;
            // 외부 바코드 리더를 쓰면 결제 바코드를 먼저 읽는다.
            if (Settings.UseExternalBarcodeReader)
            {
                using (FormBarCodeRead popup = new FormBarCodeRead(string.Empty, true, false))
                {
                    if (DialogResult.OK != popup.ShowDialog(this))
                    {
                        // Cancelling the barcode read ends the click without a request.
                        return;
                    }
                    _barcode = popup.BarCode;
                }
            }

            startApproval(PAYMENT_TYPE.SIMPLE, "");
        }

        private void buttonCash_Click(object sender, EventArgs e)
        {
            // 현금 (현금영수증 없음) : 결제기 없이 승인 정보만 저장
            if (MessageBox.AskYesNo(this, string.Format("현금 {0:#,##0}원을 받으셨습니까?", m_PaymentData.m_iRuntime_Payment)) != DialogResult.Yes)
            {
                return;
            }

            // _order is used here, in the worker and in completePayment, so every payment path
            // needs a non-null order even though the constructor accepts null.
            string paymentId = null;
            PointMinusResponseData pointMinusResponseData = null;
            if (!CPaymentMgr.Approval_Cash_Without_Receipt(_order.ORDER_NO, _order.ORDER_UUID, m_PaymentData.m_iRuntime_Payment, m_PaymentData.m_iRuntime_CalcTaxAmount,
                                                           m_PaymentData.m_iOrder_PaymentNoneTax, m_PaymentData.Reward, ref paymentId, ref pointMinusResponseData))
            {
                // On failure the form stays open and m_eApprovalResult remains NONE, so another
                // method can be tried.
                MessageBox.Error(this, "현금 결제 정보를 저장 할 수 없습니다.");
                return;
            }

            completePayment(PAYMENT_TYPE.LOCAL_CASH, ESUB_FORM.CASH, paymentId);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }

        private void startApproval(PAYMENT_TYPE approvalType, string dealSeparation)
        {
            // Ignores repeated clicks while a request is still running.
            if (_worker != null && _worker.IsBusy)
            {
                return;
            }

            _approvalType = approvalType;
            _dealSeparation = dealSeparation;

            // Buttons are disabled before the worker starts and re-enabled first thing in
            // worker_RunWorkerCompleted.
            setButtonsEnabled(false);
            // The terminal's control is made here, on the form's thread, before the worker asks it.
            CPaymentMgr.CreateDeviceModule();
            labelStatus.Text = string.IsNullOrEmpty(_deviceExplain) ? "결제 승인 요청중... 결제기 화면의 내용을 확인 해 주세요." : _deviceExplain;

            _worker = new BackgroundWorker();
            _worker.DoWork += worker_DoWork;
            _worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            // Maps the instalment index to a month code: index 0 gives "00", index 1 gives "02"
            // and index 11 gives "12".
            _worker.RunWorkerAsync(comboBoxMonth.SelectedIndex < 1 ? "00" : (comboBoxMonth.SelectedIndex + 1).ToString("00"));
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string strMonth = (string)e.Argument;

            _approval = false;
            _saveDB = false;
            _explain = "";
            _paymentId = null;

            try
            {
                // The approval notice is shown only when the main form exists.
                if (GlobalValue.FormMain != null)
                {
                    CPaymentMgr.ShowApprovalInform();
                }

                int iComPort = CPaymentMgr.GetCurrentPort();
                int iAmount = m_PaymentData.m_iRuntime_Payment;
                int iSalePrice = 0;
                int iTax = 0;
                // CalcTax fills both values through ref, and only iTax is passed on to the
                // terminal.
                CPaymentMgr.CalcTax(m_PaymentData.m_iRuntime_CalcTaxAmount, ref iSalePrice, ref iTax);

                bool bTaxFree = m_PaymentData.m_iRuntime_CalcTaxAmount <= 0;
                // The printing flag sent to the terminal is the inverse of the payment-print
                // setting.
                bool bOutputStatement = !Settings.IsSetPaymentPrint();
                string strTerminalNo = CPaymentMgr.GetCurPaymentDeviceNo();
                string strInput = "";
                string strOutput = "";

                ECOMMON_PAYMENT_RETURN eRet;
                // Any type not named in these cases, which in practice is APPROVAL_IC_CARD, falls
                // to the IC-card call.
                switch (_approvalType)
                {
                    case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:
                        eRet = CPaymentMgr.Approval_CreditCard(iComPort, iAmount.ToString(), strMonth, "0", iTax.ToString(), true, false, strTerminalNo,
                                                               bOutputStatement, bTaxFree, null, ref strInput, ref strOutput);
                        break;

                    case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:
                        eRet = CPaymentMgr.Approval_Cash(iComPort, _dealSeparation, iAmount.ToString(), "0", iTax.ToString(), true, false, strTerminalNo,
                                                         bOutputStatement, bTaxFree, ref strInput, ref strOutput);
                        break;

                    case PAYMENT_TYPE.SIMPLE:
                        // The parameter is null when no barcode was read beforehand.
                        SimplePaymentApprovalParam param = string.IsNullOrEmpty(_barcode) ? null : new SimplePaymentApprovalParam() { Param1 = _barcode };
                        eRet = CPaymentMgr.Approval_SimplePayment(iComPort, iAmount.ToString(), strMonth, "0", iTax.ToString(), true, false, strTerminalNo,
                                                                  bOutputStatement, bTaxFree, param, ref strInput, ref strOutput);
                        break;

                    default:
                        eRet = CPaymentMgr.Approval_ICCard(iComPort, iAmount.ToString(), "0", iTax.ToString(), true, false, strTerminalNo,
                                                           bOutputStatement, bTaxFree, ref strInput, ref strOutput);
                        break;
                }

                // ProcessResult decides the outcome by filling _approval, _saveDB, _explain and
                // _paymentId.
                CPaymentMgr.ProcessResult(_order.ORDER_NO, _order.ORDER_UUID, _approvalType, eRet, strInput, strOutput,
                                          ref _approval, ref _saveDB, ref _explain, ref _paymentId, _dealSeparation, m_PaymentData.m_iOrder_PaymentNoneTax);
            }
            catch (Exception ex)
            {
                // The exception is caught here, so it never reaches RunWorkerCompleted as e.Error.
                // Instead _approval stays false and the message is shown as the failure reason.
                Log.Error(ex);
                _explain = ex.Message;
            }
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Buttons come back before any branch, so after a failure another method can be tried.
            setButtonsEnabled(true);

            if (!_approval)
            {
                labelStatus.Text = "결제 승인 실패";
                MessageBox.Error(this, string.Format("결제 승인 실패\r\n{0}", _explain));
                return;
            }

            if (!_saveDB)
            {
                // 승인은 되었으므로 다시 승인 받지 않는다.
                m_PaymentData.m_eApprovalResult = _approvalType;
                if (_paymentSplitData != null)
                {
                    _paymentSplitData.m_eApprovalResult = _approvalType;
                }
                MessageBox.Error(this, string.Format("결제는 승인 되었으나 승인 정보를 저장 할 수 없습니다.\r\n{0}", _explain));
                close(DialogResult.OK);
                return;
            }

            if (GlobalValue.FormMain != null)
            {
                CPaymentMgr.ShowApprovalSuccessInform(_explain);
            }

            // A cash receipt maps to CASH and simple payment maps to SIMPLE. Credit card and IC
            // card both map to CARD.
            ESUB_FORM subForm = _approvalType == PAYMENT_TYPE.APPROVAL_RECEIPT_CASH ? ESUB_FORM.CASH
                              : _approvalType == PAYMENT_TYPE.SIMPLE ? ESUB_FORM.SIMPLE
                              : ESUB_FORM.CARD;
            completePayment(_approvalType, subForm, _paymentId);
        }

        /// <summary>
        /// 승인 정보가 저장된 뒤 주문(또는 분할 결제)의 결제 정보를 갱신하고 영수증을 출력한다.
        /// </summary>
        private void completePayment(PAYMENT_TYPE approvalType, ESUB_FORM subForm, string paymentId)
        {
            // The result is recorded before DoPaymentComplete, so the caller sees the approval
            // even if saving it to the order fails.
            m_PaymentData.m_eApprovalResult = approvalType;
            if (_paymentSplitData != null)
            {
                _paymentSplitData.m_eApprovalResult = approvalType;
                _paymentSplitData.m_ePaymentType = subForm;
            }

            Order order = _order;
            // The split data is passed only when _isPaymentSplit is set; otherwise null is passed.
            if (!CPaymentMgr.DoPaymentComplete(_dao, order, paymentId, _isPaymentSplit ? _paymentSplitData : null, null, _sendCompletedOrder))
            {
                MessageBox.Error(this, string.Format("주문번호 : {0}\r\n결제 정보를 주문에 저장 할 수 없습니다.", order.ORDER_NO));
            }
            else
            {
                // Runs only after the order was updated successfully.
                MELTETIX.ModooPos.App.Printer.CExchangeBoxMgr.Open_ExchangeBox(MELTETIX.ModooPos.App.Printer.CExchangeBoxMgr.GetTypeFromOrder(order));

                if (_isPaymentSplit && _paymentSplitData != null)
                {
                    // A split payment's receipt uses the split's own discount and number, not the
                    // order's.
                    CPaymentMgr.PrintPaymentReceipt(_dao, order.ORDER_UUID, order.ORDER_NO, _paymentSplitData.m_strDiscountType, _paymentSplitData.m_iDiscount,
                                                    _paymentSplitData.m_iDiscountAmount, this, _paymentSplitData.m_iPaymentSplitNo);
                }
                else
                {
                    CPaymentMgr.PrintPaymentReceipt(_dao, order.ORDER_UUID, order.ORDER_NO, order.DISCOUNT_TYPE, order.DISCOUNT, order.DISCOUNT_AMOUNT, this);
                }
            }

            // The form closes with OK whether or not the order update succeeded.
            close(DialogResult.OK);
        }

        private void setButtonsEnabled(bool enabled)
        {
            buttonCard.Enabled = enabled;
            buttonCashReceipt.Enabled = enabled;
            buttonCash.Enabled = enabled;
            buttonSimple.Enabled = enabled;
            buttonICCard.Enabled = enabled;
            buttonClose.Enabled = enabled;
        }
    }
}
