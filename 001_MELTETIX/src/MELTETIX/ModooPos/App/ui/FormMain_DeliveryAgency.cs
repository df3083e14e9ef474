/*
 * Turns delivery-agency and order-app push notifications into toasts, sounds, label updates and
 * order-record refreshes on the main form. OnDeliveryAgencyNotificationV2 chooses a message, sound
 * and side action by the notification type; for order-bound types it resolves the order number,
 * refreshes the stored call from the agency manager and pushes the change to the order POS link
 * and the sub-main view. The notice methods keep the latest wait, extra charge and deposit in form
 * fields and mirror them into labels, and updateDeliveryAgencyStatus refetches those values on a
 * BackgroundWorker and feeds them back through the same methods. initDeliveryAgency creates
 * GlobalValue.DeliveryAgencyManager, on which the status refresh and account mapping depend.
 */
using DeliveryAgency.Model;
using DeliveryAgency.Util;
using log4net;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using MELTETIX.ModooPos.App.ui.common;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : MELTETIX.Library.UIControls.form.FormBase, IMessageFilter, KTOpenApi.KtCallManagerEvent, lgu.LgUCallManagerEvent
    {
        #region [배달대행 샘플 : deliveryAgency 예시]

        /// <summary>
        /// Runs the whole notification on the UI thread; any exception, including malformed JSON
        /// from JsonConvert, ends the handler silently, so no toast, sound or record update
        /// follows.
        /// </summary>
        public void OnDeliveryAgencyNotificationV2(string jsonNotification)
        {
            try
            {
                // Toasts, sounds, labels and child views all touch form controls, so a call from a
                // socket or worker thread is replayed on the UI thread with the same JSON and the
                // original call returns at once.
                if (this.InvokeRequired)
                {
                    this.Invoke(new OnDeliveryAgencyNotificationDelegateV2(OnDeliveryAgencyNotificationV2), new object[] { jsonNotification });
                    return;
                }

                // Bringing the window forward depends only on the popup setting, unlike
                // OnOrderAppNotification which always brings it forward.
                if (QUADARIO.CydeNia.App.Utils.SettingPopUp.isEnabledPopUpDeliveryAgency())
                {
                    this.windowBringToTop();
                }

                // bNotice marks types tied to one order, which need the order-number lookup, the
                // call refresh and POS sync below; bNotify marks that the sub-main view must be
                // refreshed, set either by that path or by auto-completion.
                bool bNotice = false;
                bool bNotify = false;
                
                // Deserializing the JSON text "null" yields null and skips everything; a valid
                // object with an unknown type falls through every branch and shows nothing.
                DataNotificationV2 oDataNotification = Newtonsoft.Json.JsonConvert.DeserializeObject<DataNotificationV2>(jsonNotification);

                if (oDataNotification != null)
                {
                    // Defaults for every branch: a Notice toast shown for 5000 ms, and a null
                    // message that means no toast unless a branch assigns text.
                    common.FormToasts.ToastsType eToastsType = MELTETIX.ModooPos.App.ui.common.FormToasts.ToastsType.Notice;
                    int iToastShowIntervalmSec = 5000;
                    string message = null;

                    // Every type check is a case-insensitive comparison, so "DeliveryAssign" and
                    // "deliveryassign" select the same branch.
                    if (string.Compare(oDataNotification.type, "deliveryAssign", true) == 0)
                    {

                        // The {0} placeholder is filled with the order number by string.Format
                        // after the lookup, which only bNotice branches reach.
                        message = "주문번호 : {0}\r\n";
                        // Only the text "true" in any casing counts as an assignment; any other
                        // status, null included, is handled as a cancelled assignment with a
                        // Warning toast and a different sound.
                        if (string.Compare(oDataNotification.status, "true", true) == 0)
                        {
                            message += "배달대행 기사 배정 되었습니다.";
                            sound.SoundManager.playSoundDeliveryAssign(Settings.DefaultDeliveryAgencyUseNotificationSound);
                        }
                        else
                        {
                            message += "배달대행 기사 배정이 취소 되었습니다.";
                            eToastsType = MELTETIX.ModooPos.App.ui.common.FormToasts.ToastsType.Warning;
                            sound.SoundManager.playSoundDeliveryChangeAssign(Settings.DefaultDeliveryAgencyUseNotificationSound);
                        }
                        bNotice = true;
                    }
                    else if (string.Compare(oDataNotification.type, "deliveryComplete", true) == 0)
                    {
                        message = "주문번호 : {0}\r\n배달완료 되었습니다.";
                        sound.SoundManager.playSoundDeliveryComplete(Settings.DefaultDeliveryAgencyUseNotificationSound);
                        bNotice = true;
                    }
                    else if (string.Compare(oDataNotification.type, "deliveryPickup", true) == 0)
                    {
                        // Appending to the still-null message works because string concatenation
                        // treats null as empty, so the result is just the literal text.
                        message += "주문번호 : {0}\r\n픽업 되었습니다.";
                        bNotice = true;
                    }
                    else if (string.Compare(oDataNotification.type, "deliveryRegister", true) == 0)
                    {
                        message += "주문번호 : {0}\r\n배달대행 호출 접수 되었습니다.";
                        sound.SoundManager.playSoundDeliveryRegister(Settings.DefaultDeliveryAgencyUseNotificationSound);
                        bNotice = true;
                    }
                    else if (string.Compare(oDataNotification.type, "deliveryCardApproval", true) == 0)
                    {
                        // The V2 payment is converted to the older payment model; a null result
                        // leaves bNotice false and message null, so no window, toast, sound or
                        // record refresh happens.
                        DataNotificationPayment ptnPayment = DeliveryAgencyCommon.convertToV1(oDataNotification.payment);
                        if (ptnPayment != null)
                        {
                            // Opens a card payment window only for card payments; the toast below
                            // is queued whatever the payment type.
                            noticeDeliveryAgencyPayment(ptnPayment);
                            message += "주문번호 : {0}\r\n결제 되었습니다.";
                            // approve and cancel each select their own sound; any other status
                            // plays nothing but still produces the payment toast.
                            if (string.Compare(oDataNotification.payment.status, "approve", true) == 0)
                            {
                                sound.SoundManager.playSoundCompletePayment(Settings.DefaultDeliveryAgencyUseNotificationSound);
                            }
                            else if (string.Compare(oDataNotification.payment.status, "cancel", true) == 0)
                            {
                                sound.SoundManager.playSoundCancelPayment(Settings.DefaultDeliveryAgencyUseNotificationSound);
                            }
                            bNotice = true;
                        }
                    }
                    else if (string.Compare(oDataNotification.type, "deliveryCancel", true) == 0)
                    {
                        // A cancelled call gets a Warning toast kept for 10000 ms, twice the
                        // default.
                        message += "주문번호 : {0}\r\n콜 취소 되었습니다.";
                        eToastsType = common.FormToasts.ToastsType.Warning;
                        iToastShowIntervalmSec = 10000;
                        bNotice = true;
                    }
                    else if (string.Compare(oDataNotification.type, "extraCharge", true) == 0)
                    {
                        // Without a value the branch leaves message null, so no toast; this type
                        // is not order-bound and skips the call lookup.
                        if (oDataNotification.valueInt != null)
                        {
                            // "###,0" groups thousands, so 1500 shows as "1,500" and 0 as "0"; a
                            // positive surcharge gets a Warning toast, zero or negative an
                            // Information toast.
                            message += "배달대행사 할증료가 변경되었습니다.\r\n" + ((int)oDataNotification.valueInt).ToString("###,0") + "원";
                            noticeDeliveryAgencyExtraCharge((int)oDataNotification.valueInt);
                            eToastsType = oDataNotification.valueInt > 0 ? MELTETIX.ModooPos.App.ui.common.FormToasts.ToastsType.Warning : MELTETIX.ModooPos.App.ui.common.FormToasts.ToastsType.Information;
                            sound.SoundManager.playSoundNotice(Settings.DefaultDeliveryAgencyUseNotificationSound);
                        }
                    }
                    else if (string.Compare(oDataNotification.type, "deliveryManStatus", true) == 0)
                    {

                        string strDeliveryManStatus = string.Empty;
                        // A value of 0 means the agency sent a text status in valueString; other
                        // values are minutes, so 15 becomes "15분".
                        if (oDataNotification.valueInt != null && (oDataNotification.valueInt == 0))
                        {
                            strDeliveryManStatus = oDataNotification.valueString;
                        }
                        else
                        {
                            strDeliveryManStatus = oDataNotification.valueInt.ToString() + "분";
                        }

                        message += "배달원 상태가 변경 되었습니다.\r\n" + strDeliveryManStatus;
                        // A missing valueInt is passed on as -1 so the form field always receives
                        // a number.
                        noticeDeliveryAgencyWait(oDataNotification.valueInt ?? -1, strDeliveryManStatus);
                        eToastsType = MELTETIX.ModooPos.App.ui.common.FormToasts.ToastsType.Information;
                        sound.SoundManager.playSoundNotice(Settings.DefaultDeliveryAgencyUseNotificationSound);
                    }
                    else if (string.Compare(oDataNotification.type, "notice", true) == 0)
                    {
                        // Only a notice that carries a notice object produces a toast and a sound.
                        if (oDataNotification.notice != null)
                        {
                            message += "배달대행 공지사항 : " + oDataNotification.notice.contents;
                            sound.SoundManager.playSoundNotice(Settings.DefaultDeliveryAgencyUseNotificationSound);
                        }
                    }
                    else if (string.Compare(oDataNotification.type, "deposit", true) == 0)
                    {
                        // Deposit notifications update the deposit label and field but are not
                        // order-bound.
                        message += "배달대행사 예치금 " + ((int)oDataNotification.valueInt).ToString("###,0") + "원";
                        noticeDeliveryAgencyDeposit(oDataNotification.valueInt);
                        eToastsType = MELTETIX.ModooPos.App.ui.common.FormToasts.ToastsType.Information;
                        sound.SoundManager.playSoundNotice(Settings.DefaultDeliveryAgencyUseNotificationSound);
                    }

                    if (bNotice)
                    {
                        // Some notifications carry only the agency call number; the local call
                        // record is then searched by that number to recover the order number, and
                        // an unknown call shows an error toast and stops before any toast,
                        // auto-completion or view refresh.
                        if (string.IsNullOrEmpty(oDataNotification.orderNumber))
                        {
                            DeliveryAgencyCallV2 callInfo = _dao.SelectDeliveryAgencyCallByOrderNoV2(null, oDataNotification.callNumber);
                            if (callInfo == null)
                            {
                                ToastsManager.toastsError("주문정보를 확인 할 수 없습니다.", 10000);
                                return;
                            }
                            oDataNotification.orderNumber = callInfo.ORDER_NO;
                        }

                        // For example, order number 1001 turns the deliveryComplete template into
                        // a first line ending in 1001 followed by the completion text.
                        message = string.Format(message, oDataNotification.orderNumber);//메시지에서 {0}을 주문번호로 update

                        DeliveryAgencyCallV2 callInfo1;
                        // Fetches the current call from the agency through the manager; when it
                        // returns no call, the local update and the POS sync are both skipped.
                        ApiResult rst = GlobalValue.DeliveryAgencyManager.call_get<DeliveryAgencyCallV2>(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, oDataNotification.orderNumber, oDataNotification.callNumber, null, out callInfo1);
                        if (callInfo1 != null)
                        {
                            // Charges and driver details in the notification are newer than the
                            // fetched call, so each present value overwrites it before the call is
                            // saved; absent values keep what the agency returned.
                            if (oDataNotification.charge != null)
                                callInfo1.CHARGE = (int)oDataNotification.charge;
                            if (oDataNotification.extraCharge != null)
                                callInfo1.EXTRA_CHARGE = (int)oDataNotification.extraCharge;
                            if (oDataNotification.totalCharge != null)
                                callInfo1.TOTAL_CHARGE = (int)oDataNotification.totalCharge;

                            if (oDataNotification.driver != null)
                            {
                                if (oDataNotification.driver.name != null)
                                {
                                    callInfo1.DELIVERY_MAN_NAME = oDataNotification.driver.name;
                                }
                                if (oDataNotification.driver.phone != null)
                                {
                                    callInfo1.DELIVERY_MAN_PHONE = oDataNotification.driver.phone;
                                }
                            }

                            _dao.UpdateDeliveryAgencyCallValidValue(callInfo1);
                        }

                        if (callInfo1 != null)
                        {
                            // In order-POS mode the update is sent as an order change, and a POS
                            // linked to an order POS sends it as an updated notice, both tagged
                            // "delivery".
                            if (GlobalValue.IsOrderPosMode)
                            {
                                OrderUtils.sendUpdateOrder(callInfo1.ORDER_NO, "delivery");
                            }
                            else if (GlobalValue.HasOrderPos)
                            {
                                OrderUtils.sendUpdatedOrder(callInfo1.ORDER_NO, "delivery");
                            }
                        }
                        // Set even when no call was fetched, so the sub-main view still refreshes
                        // for every order-bound notification that got past the lookup.
                        bNotify = true;
                    }

                    // Branches that never set text, such as extraCharge without a value or notice
                    // without content, show no toast.
                    if (!string.IsNullOrEmpty(message))
                    {
                        ToastsManager.toastsShow(eToastsType, message, iToastShowIntervalmSec);
                    }

                    // With auto-completion enabled, a finished delivery also completes the order,
                    // forces a status refresh and syncs the order with no tag; it runs after the
                    // toast and uses the order number resolved above.
                    if (Settings.DefaultDeliveryAgencyUseAutoOrderComplete && (string.Compare(oDataNotification.type, "deliveryComplete", true) == 0))
                    {
                        orderComplete(oDataNotification.orderNumber, true);
                        updateDeliveryAgencyStatus(true);
                        bNotify = true;
                        if (GlobalValue.IsOrderPosMode)
                        {
                            OrderUtils.sendUpdateOrder(oDataNotification.orderNumber, null);
                        }
                        else if (GlobalValue.HasOrderPos)
                        {
                            OrderUtils.sendUpdatedOrder(oDataNotification.orderNumber, null);
                        }
                    }

                    // The sub-main view is shown on its delivery list and then handed the parsed
                    // notification so it can update its own rows.
                    if (bNotify && (_subMain != null))
                    {
                        _subMain.ISM_Show_OrderDelivery();
                        _subMain.ISM_OnDeliveryAgencyNotificationV2(oDataNotification);
                    }
                }
            }
            catch (Exception e)
            {
            }
        }


        //20221216
        //배달대행사 연결 정보 확인 메소드
        public int initDeliveryAgency()
        {
            // Returns 1 when the feature is off, -10 when the account cannot be used, 0 otherwise
            // and -99 on an exception; 0 is also returned when no matching company is found and no
            // manager is created.
            try
            {
                if (!Settings.DefaultDeliveryAgencyUse)
                {
                    return 1; //배달대행사 연결 기능 미사용
                }

                string defaultDeliveryAgencyID = Settings.DefaultDeliveryAgencyID;
                string deliveryAgencySavedLoginID = Settings.DeliveryAgencySavedLoginID;

                // The saved login must match the current login exactly with case-sensitive
                // comparison; an unpaid version or a different account turns the feature off so a
                // later login cannot reuse another account's agency link.
                if (!QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion() || (string.Compare(deliveryAgencySavedLoginID, GlobalValue.LoginID) != 0))
                {
                    // ***********************************************************************
                    // 계정과 연결된 배달대행사 연결 정보를 확인 할 수 없는 경우(배달대행 사용 안함)

                    Settings.DefaultDeliveryAgencyUse = false;
                    // Clearing the saved login and persisting the settings makes the disabled
                    // state survive a restart.
                    Settings.DeliveryAgencySavedLoginID = string.Empty;
                    Settings.save(false, "");

                    ToastsManager.toastsError("배달대행사 연결을 위한 계정 정보를 확인 할 수 없습니다.", 10000);

                    return -10;
                    // ***********************************************************************
                }

                // 저장된 배달대행사로 연결 (계정의 배달대행사 목록에 있을 때만)
                DeliveryCompany deliveryCompany = DeliveryAgencyCommon.findUserDeliveryCompany(Settings.DefaultDeliveryAgencyCompany);
                // The saved company is used only if it appears in the account's company list;
                // otherwise the previous manager, possibly null, is kept.
                if (deliveryCompany != null)
                {
                    GlobalValue.DeliveryAgencyManager = new DeliveryAgency.DeliveryAgencyManager(deliveryCompany);
                    // 로그인 때의 동기화(DoLogIn)는 연결 전에 지나가므로 연결한 뒤 대기, 할증, 예치금을 받습니다.
                    updateDeliveryAgencyStatus(true);
                }
                return 0;
            }
            catch (Exception e)
            {
                return -99;
            }
        }

        //20220805 배달대행 
        // DeliveryAgency open api : account / mapping (배달대행사 계정 매핑) 
        public ApiResult mappingDeliveryAgency(string loginId, string deliveryAgencyID,
            string businessRegistrationNumber)
        {
            try
            {
                // A cross-thread caller gets the ApiResult back from Invoke, which is cast from
                // object.
                if (this.InvokeRequired)
                {
                    return (ApiResult)this.Invoke(new mappingDeliveryAgencyDelegate(this.mappingDeliveryAgency),
                        new object[] { loginId, deliveryAgencyID, businessRegistrationNumber });
                }

                // Depends on initDeliveryAgency having set the manager; a null manager throws and
                // the caller receives result -99 with the exception text.
                ApiResult rst = GlobalValue.DeliveryAgencyManager.account_mapping(loginId, deliveryAgencyID,
                    businessRegistrationNumber);


                return rst;
            }
            catch (Exception e)
            {
                // Errors are reported inside the ApiResult rather than thrown, so callers check
                // result for -99.
                return new ApiResult() { result = -99, message = e.ToString() };
            }
        }

        //20220805 배달대행 
        // 배달원 대기 상태 안내
        public int noticeDeliveryAgencyWait(int? wait, string waitStatus)
        {
            try
            {
                // Called both from the notification handler and from the status worker thread,
                // hence the Invoke back to the UI thread with the same arguments.
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(
                        new noticeDeliveryAgencyWaitDelegate(this.noticeDeliveryAgencyWait),
                        new object[] { wait, waitStatus });
                }

                // The numeric wait goes only to the field; the label shows just the status text,
                // so a null or -1 wait still displays whatever text came with it.
                mDeliveryAgencyWaitTime = wait;
                mDeliveryWaitStatus = waitStatus;
                this.labelDeliveryAgencyWait.Text = waitStatus;

                return 0;
            }
            catch (Exception e)
            {
                return -99;
            }
        }

        //20220805 배달대행 
        // DeliveryAgency open api : extraCharge (할증료)
        public int noticeDeliveryAgencyExtraCharge(int extraCharge)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(
                        new noticeDeliveryAgencyExtraChargeDelegate(this.noticeDeliveryAgencyExtraCharge),
                        new object[] { extraCharge });
                }

                mDeliveryAgencyExtraCharge = extraCharge;
                // A negative surcharge clears the label, while 0 shows "0원"; the field keeps the
                // raw value either way.
                this.labelDeliveryExtraCharge.Text = extraCharge < 0
                    ? string.Empty
                    : extraCharge.ToString("###,0") + "원";

                return 0;
            }
            catch (Exception e)
            {
                return -99;
            }
        }

        //20220805 배달대행 
        // DeliveryAgency open api : deposit (예치금 정보)
        public int noticeDeliveryAgencyDeposit(int? deposit)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(
                        new noticeDeliveryAgencyDepositDelegate(this.noticeDeliveryAgencyDeposit),
                        new object[] { deposit });
                }

                mDeliveryAgencyDeposit = deposit;
                // Deposits below 100000 turn the label red (255,77,79), for example 95000 shows
                // red "95,000원", while 100000 or more and null use the dark colour (14,21,63).
                this.labelDeliveryAgencyDeposit.ForeColor =
                    deposit != null && (int)deposit < 100000
                        ? System.Drawing.Color.FromArgb(255, 77, 79)
                        : System.Drawing.Color.FromArgb(14, 21, 63);
                // A null deposit clears the label text but is still stored in the field.
                this.labelDeliveryAgencyDeposit.Text = deposit == null ? string.Empty : ((int)deposit).ToString("###,0") + "원";
                return 0;
            }
            catch (Exception e)
            {
                return -99;
            }
        }

        //20220805 배달대행
        // DeliveryAgency open api : payment (카드승인)
        public int noticeDeliveryAgencyPayment(DataNotificationPayment dataNotificationPayment)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new noticeDeliveryAgencyPaymentDelegate(this.noticeDeliveryAgencyPayment),
                        new object[] { dataNotificationPayment });
                }

                // Only card payments, matched case-insensitively, open the non-modal window owned
                // by this form and return 0; other types return 1, and a null argument throws and
                // returns -99.
                if (string.Compare(dataNotificationPayment.type, "card", true) == 0)
                {
                    QUADARIO.CydeNia.App.FormCardPaymentInformation f =
                        new QUADARIO.CydeNia.App.FormCardPaymentInformation(dataNotificationPayment, 30000);
                    f.Show(this);
                    return 0;
                }

                return 1;
            }
            catch (Exception e)
            {
                return -99;
            }
        }

        //20220805
        // DeliveryAgency open api : 배달대행사 상태 정보 update
        public int updateDeliveryAgencyStatus(bool bForce)
        {
            try
            {
                if (!bForce)
                {
                    // Without bForce, calls within ten minutes (600000 ms) of the last refresh
                    // return 1; for example, a call four minutes later is 240000 ms and is
                    // skipped.
                    if (10 * 60 * 1000 > (DateTime.Now - this.mLastUpdateDeliveryAgencyStatus).TotalMilliseconds)
                    {
                        return 1;
                    }
                }

                // The timestamp is set before the worker starts, so a refresh whose fetches fail
                // still blocks further unforced refreshes for ten minutes.
                mLastUpdateDeliveryAgencyStatus = DateTime.Now;
                // Network calls run on a thread-pool thread so the form stays responsive; each
                // notice method marshals its own label update through Invoke.
                BackgroundWorker work = new BackgroundWorker();
                work.DoWork += (object s, DoWorkEventArgs a) =>
                {
                    try
                    {
                        // Without a manager, which initDeliveryAgency creates, the worker quits
                        // with no update.
                        if (GlobalValue.DeliveryAgencyManager == null)
                            return;
                        ApiResult rstExtraCharge;
                        int extraCharge;
                        rstExtraCharge = GlobalValue.DeliveryAgencyManager.getExtraCharge(GlobalValue.LoginID,
                            Settings.DefaultDeliveryAgencyID, out extraCharge);
                        // Each of the three values is applied only when its own call returns
                        // result 0, so one failed fetch does not block the others.
                        if (rstExtraCharge != null && rstExtraCharge.result == 0)
                        {
                            noticeDeliveryAgencyExtraCharge(extraCharge);
                        }

                        ApiResult rstDeliveryManWait;
                        int deliveryManWait;
                        string deliveryManStatus;
                        rstDeliveryManWait = GlobalValue.DeliveryAgencyManager.getDeliveryManWait(
                            GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, out deliveryManWait,
                            out deliveryManStatus);
                        if (rstDeliveryManWait != null && rstDeliveryManWait.result == 0)
                        {
                            noticeDeliveryAgencyWait(deliveryManWait, deliveryManStatus);
                        }

                        ApiResult rstDeposit;
                        int? deposit;
                        rstDeposit = GlobalValue.DeliveryAgencyManager.getDeposit(GlobalValue.LoginID,
                            Settings.DefaultDeliveryAgencyID, out deposit);
                        if (rstDeposit != null && rstDeposit.result == 0)
                        {
                            noticeDeliveryAgencyDeposit(deposit);
                        }

                        // The label is cleared on the UI thread through Invoke.
                        if (this.InvokeRequired)
                            this.Invoke(new MethodInvoker(() => { this.labelDeliveryAgencyBankInformation.Text = string.Empty; }));
                        else
                            this.labelDeliveryAgencyBankInformation.Text = string.Empty;
                        // Bank information is refetched with the store registration number and
                        // shown only when both the bank name and the account number are present.
                        DeliveryAgencyFinanceV2 financeInformation;
                        ApiResult rstDeliveryAgencyFinance =
                            GlobalValue.DeliveryAgencyManager
                                .deliveryAgency_finance<DeliveryAgencyFinanceV2>(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, GlobalValue.ProfileData.user_store_reg_num, out financeInformation);
                        if (financeInformation != null && !string.IsNullOrEmpty(financeInformation.bankName) && !string.IsNullOrEmpty(financeInformation.bankAccount))
                        {
                            // The holder name is appended only when the agency supplies one.
                            string deliveryAgencyBankAccount = "배달대행계좌-은행명:" + financeInformation.bankName + ",계좌번호:" + financeInformation.bankAccount + (string.IsNullOrEmpty(financeInformation.bankAccountHolder) ? "" : ",예금주:" + financeInformation.bankAccountHolder);

                            // The form title and labels are rewritten only when this text differs
                            // from the stored field.
                            if (string.Compare(mDeliveryAgencyBankAccount, deliveryAgencyBankAccount) != 0)
                            {
                                string title = string.Format("모두의포스, 고객센터 : {0}," , ((GlobalValue.ProfileData?.customer_center_tel) ?? string.Empty)) + deliveryAgencyBankAccount;
                                // On the worker thread InvokeRequired is normally true, so the
                                // title, field and label are set on the UI thread and the worker
                                // ends here.
                                if (this.InvokeRequired)
                                {
                                    this.Invoke(new MethodInvoker(() => {
                                        this.Text = title;
                                        mDeliveryAgencyBankAccount = title;
                                        labelDeliveryAgencyBankInformation.Text = deliveryAgencyBankAccount;
                                    }));
                                    return;
                                }

                                this.Text = title;
                                this.Text = string.Empty;
                                mDeliveryAgencyBankAccount = title;
                                this.labelDeliveryAgencyBankInformation.Text = mDeliveryAgencyBankAccount;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                    }
                };
                // Nothing is needed after completion because every result was already applied
                // inside DoWork.
                work.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs a) => { return; };

                // Returns 0 as soon as the worker starts, before any fetched value has arrived.
                work.RunWorkerAsync();
                return 0;
            }
            catch (Exception e)
            {
                return -99;
            }
        }
        #endregion
        
        #region [모두의 주문앱][배달 주문시스템: newOrder/cancelOrder]
        //[배달 주문시스템:newOrder]
        public void OnOrderAppNotification(string jsonNotification)
        {
            // Any exception from parsing or from the order handlers ends the method without
            // notice.
            try
            {
                // Replays the call on the UI thread, since order handling opens forms and shows
                // toasts.
                if (this.InvokeRequired)
                {
                    this.Invoke(new OnOrderAppNotificationDelegate(OnOrderAppNotification), new object[] { jsonNotification});
                    return;
                }

                // Unlike delivery-agency notifications, order-app notifications always bring the
                // window forward.
                windowBringToTop();

                // type 으로 분기하기 위하여 json 파싱(data 는 그대로 유지하고 type 만 가져오기 위하여 <object> 를 사용함)
                appOrder.general.model.DataNotofication<object> dataNotificationObject = Newtonsoft.Json.JsonConvert.DeserializeObject<appOrder.general.model.DataNotofication<object>>(jsonNotification);

                // A null parse, from the JSON text "null", leaves nothing to route.
                if (dataNotificationObject == null)
                    return;

                // An order POS that is not accepting orders only warns, naming the orderFrom
                // source, and handles neither new nor cancelled orders.
                if (GlobalValue.IsOrderPosMode && !GlobalValue.IsOrderAvailable)
                {
                    ToastsManager.toastsWarning(string.Format("배달 주문이 접수 되었으나 주문접수 할 수 없는 상태입니다.\r\n{0} 주문을 접수/취소 할 수 없습니다.\r\n주문앱에서 주문의 상태를 확인 하십시오." , dataNotificationObject.orderFrom), 10000);
                    return;
                }

                // The first parse used object as the payload type just to read type; the same JSON
                // is parsed again with the concrete payload type for the chosen branch.
                if (string.Compare(dataNotificationObject.type, "newOrder", true) == 0)                       // [기능 : 신규주문 발생 notification]
                {
                    appOrder.general.model.DataNotofication<appOrder.general.model.Order> data = Newtonsoft.Json.JsonConvert.DeserializeObject<appOrder.general.model.DataNotofication<appOrder.general.model.Order>>(jsonNotification);//원하는 형으로 다시 파싱
                    if (data != null)
                    {
                        onOrderAppNewOrder(data.data);
                    }
                }
                else if (string.Compare(dataNotificationObject.type, "cancelOrder", true) == 0)               // [기능 : 주문 취소시 notification/기존 deliveryAgency 의 cancelOrder와 결합됨]
                {
                    // Cancellations carry only the request fields, so the payload is parsed as
                    // RequestBase; types other than newOrder and cancelOrder are ignored.
                    appOrder.general.model.DataNotofication<appOrder.model.RequestBase> data = Newtonsoft.Json.JsonConvert.DeserializeObject<appOrder.general.model.DataNotofication<appOrder.model.RequestBase>>(jsonNotification);//원하는 형으로 다시 파싱
                    if (data != null)
                    {
                        onOrderAppCancelOrder(data.data);
                    }
                }
            }
            catch (Exception e)
            {

            }
        }
        #endregion
    }
}
