/*
 * Handles the button clicks on the delivery agency popup: calling, re-calling, modifying and
 * cancelling a delivery request, picking a cooking time, clearing the memo, paging the menu list
 * and switching the sub-information panel. Call, re-call and modify all go through
 * requestDeliveryCall. It stores the cleaned phone and memo in fields, then runs doDeliveryCall
 * inside a waiting dialog. doDeliveryCall chooses the V1 or V2 agency API from the manager's
 * Version string, checks the reply and saves the returned call info. When a call or cancel
 * succeeds, RequestRefresh is set and the form closes with OK.
 */
using System;
using System.Windows.Forms;
using DeliveryAgency.Model;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.order;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 배달대행 등록/수정 화면의 버튼 처리
    /// </summary>
    public partial class FormDeliveryAgencyCall : MELTETIX.Library.UIControls.form.FormBase
    {
        #region 호출 / 수정 / 취소

        private void buttonDeliveryAgencyCall_Click(object sender, EventArgs e)
        {
            // Re-call also passes 0, so it makes a new call exactly like the first call; only
            // modify passes 1.
            requestDeliveryCall(0, "배달대행을 호출 중 입니다.\r\n잠시만 기다려 주십시오.");
        }

        private void buttonDeliveryAgencyReCall_Click(object sender, EventArgs e)
        {
            requestDeliveryCall(0, "배달대행을 다시 호출 중 입니다.\r\n잠시만 기다려 주십시오.");
        }

        private void buttonDeliveryAgencyCallModify_Click(object sender, EventArgs e)
        {
            requestDeliveryCall(1, "배달대행 호출 정보를 수정 중 입니다.\r\n잠시만 기다려 주십시오.");
        }

        /// <summary>
        /// 입력한 연락처와 메모로 호출(0) 또는 수정(1)을 대기 창에서 실행하고, 성공하면 목록 갱신을 요청하며 닫습니다.
        /// </summary>
        private void requestDeliveryCall(int modify, string message)
        {
            // The input loses dashes and spaces, so "010-1234 5678" becomes "01012345678". _phone
            // and _memo must be set before the wait job runs, because doDeliveryCall reads these
            // fields and gets no parameters for them.
            _phone = textBoxDeliveryCallPhone.Text.Replace("-", string.Empty).Replace(" ", string.Empty).Trim();
            _memo = textBoxDeliveryCallMemo.Text;
            // Any negative job result (-1 for an API failure, -2 for a save failure, -99 for an
            // exception) returns here and leaves the form open without setting RequestRefresh.
            if (UiUtils.doWatingDialogJob(this, new FormWaitJob.callbackDoJob(doDeliveryCall), this, modify, message, out _, out _) < 0)
            {
                return;
            }
            RequestRefresh = true;
            close(DialogResult.OK);
        }

        /// <summary>
        /// 대기 창 작업: valueInt 0 은 신규 호출, 1 은 호출 정보 수정. 받은 호출 정보를 저장합니다.
        /// </summary>
        private int doDeliveryCall(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            error = string.Empty;
            objectResult = null;
            try
            {
                bool modify = valueInt == 1;
                ApiResult apiResult;
                int saveResult;
                // The comparison ignores case, so "v1" also takes this path. Any other Version
                // value, including an empty one, takes the V2 branch.
                if (String.Compare(GlobalValue.DeliveryAgencyManager.Version, "V1", true) == 0)
                {
                    DeliveryAgencyCall deliveryAgencyCall;
                    apiResult = modify ? updateDeliveryCallInfomation(_phone, _orderPhone, _memo, out deliveryAgencyCall) : newDeliveryCall(_phone, _orderPhone, _memo, out deliveryAgencyCall);
                    // A null call object counts as a failure even when the API result is not
                    // negative, so nothing null is ever saved.
                    if (apiResult.result < 0 || deliveryAgencyCall == null)
                    {
                        ToastsManager.toastsError(string.Format("배달대행을 {0} 할 수 없습니다.({1})\r\n{2} - {3}", modify ? "수정" : "호출", apiResult.result, apiResult.message, apiResult.valueString), 10000);
                        return -1;
                    }
                    // In the V1 path, both a call and a modify are saved through
                    // saveOrderDeliveryCall. The V2 path splits into update and insert-replace.
                    saveResult = saveOrderDeliveryCall(deliveryAgencyCall);
                }
                else
                {
                    DeliveryAgencyCallV2 deliveryAgencyCallV2;
                    apiResult = modify ? updateDeliveryCallInfomation(_phone, _orderPhone, _memo, out deliveryAgencyCallV2) : newDeliveryCall(_phone, _orderPhone, _memo, out deliveryAgencyCallV2);
                    if (apiResult.result < 0 || deliveryAgencyCallV2 == null)
                    {
                        ToastsManager.toastsError(string.Format("배달대행을 {0} 할 수 없습니다.({1})\r\n{2} - {3}", modify ? "수정" : "호출", apiResult.result, apiResult.message, apiResult.valueString), 10000);
                        return -1;
                    }
                    saveResult = modify ? updateOrderDeliveryCall(deliveryAgencyCallV2) : _dao.insertReplaceDeliveryAgencyCall(deliveryAgencyCallV2);
                }

                // Save failures return -2, which keeps them separate from API failures (-1),
                // although the caller only tests for a negative value.
                if (saveResult < 0)
                {
                    ToastsManager.toastsError(string.Format("배달대행 호출 정보를 저장 할 수 없습니다.({0})", saveResult), 10000);
                    return -2;
                }
                ToastsManager.toastsNotice(string.Format("{0} - 배달대행을 {1} 하였습니다.", Order.ORDER_NO, modify ? "수정" : "호출"), 5000);
                return 0;
            }
            catch (Exception ex)
            {
                // When an exception occurs, it is logged and the method falls through to return
                // -99, with no toast shown.
                Log.Error(ex);
            }
            return -99;
        }

        private void buttonDeliveryAgencyCancel_Click(object sender, EventArgs e)
        {
            if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "배달대행 호출을 취소 하시겠습니까?") != DialogResult.Yes)
            {
                return;
            }
            // The lambda ignores its arguments and uses the form's _dao and Order directly. Its
            // return value decides whether the form closes.
            FormWaitJob.callbackDoJob job = (FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult) =>
            {
                error = string.Empty;
                objectResult = null;
                return OrderManager.cancelOrderDeliveryCall(_dao, Order, true, 10000);
            };
            if (UiUtils.doWatingDialogJob(this, job, this, 0, "배달대행 호출을 취소 중 입니다.\r\n잠시만 기다려 주십시오.", out _, out _) < 0)
            {
                return;
            }
            RequestRefresh = true;
            close(DialogResult.OK);
        }

        #endregion

        #region 입력 / 화면

        private void buttonCookingTime_Click(object sender, EventArgs e)
        {
            // Each cooking time button's Tag must hold a boxed int. Any other Tag type makes this
            // cast throw.
            mCookingTime = (int)((Control)sender).Tag;
            updateCookingTimeButton();
        }

        private void buttonMemoClear_Click(object sender, EventArgs e)
        {
            textBoxDeliveryCallMemo.Text = string.Empty;
        }

        private void buttonOrderListUp_Click(object sender, EventArgs e)
        {
            // The index changes before the call, and these checks keep _menuListCurrentPage within
            // 0 to _menuListMaxPage.
            if (_menuListCurrentPage > 0)
            {
                fillMenuListView(--_menuListCurrentPage);
            }
        }

        private void buttonOrderListDown_Click(object sender, EventArgs e)
        {
            if (_menuListCurrentPage < _menuListMaxPage)
            {
                fillMenuListView(++_menuListCurrentPage);
            }
        }

        private void buttonProgressStatus_Click(object sender, EventArgs e)
        {
            // The property is set first because updateSubInformation draws whichever panel
            // CurrentSubInfomation names.
            CurrentSubInfomation = SubInfomation.PROGRESS_STATUS;
            updateSubInformation();
        }

        private void buttonMap_Click(object sender, EventArgs e)
        {
            CurrentSubInfomation = SubInfomation.MAP;
            updateSubInformation();
        }

        /// <summary>
        /// 열려 있는 동안 알림으로 호출 정보가 바뀌었으면 목록 갱신을 요청하며 닫습니다.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(RequestRefresh ? DialogResult.OK : DialogResult.Cancel);
        }

        #endregion
    }
}
