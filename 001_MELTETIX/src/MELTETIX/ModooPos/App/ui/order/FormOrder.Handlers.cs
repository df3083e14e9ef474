using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.sockets;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.ui.order
{
    /// <summary>
    /// 디자이너(FormOrder.Designer.cs)가 연결한 이벤트와 주문 편집 가능 여부 확인.
    /// </summary>
    public partial class FormOrder
    {
        // validationOrderGoods 에서 상품별 판매 가능 확인을 하나씩 처리하기 위한 잠금
        private readonly object _lockerValidate = new object();

        #region 편집 가능 여부
        /// <summary>
        /// 분할 결제 중이라 수정할 수 없으면 메시지를 표시하고 true.
        /// </summary>
        private bool CheckSplitOrder_Modify()
        {
            return CheckPaymentSplit(true);
        }

        /// <summary>
        /// 수정 중인 주문이 더 이상 바꿀 수 없는 상태면 메시지를 표시하고 false.
        /// </summary>
        private bool canModifyOrderStatus()
        {
            string message;
            if (_isChangeOrder && !OrderUtils.isPossibleChangeOrder(_order, out message))
            {
                ToastsManager.toastsWarning(!string.IsNullOrEmpty(message) ? message : "수정 할 수 없는 주문입니다.", 10000);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 메뉴 상태 확인 설정이 켜져 있으면 조리 또는 서빙이 끝난 상품은 수정할 수 없다.
        /// </summary>
        private bool canModifyOrderGoodsStatus(V2OrderGoods orderGoods)
        {
            if (!canModifyOrderStatus())
            {
                return false;
            }
            if (orderGoods != null && Settings.Data.operation_management.order_processing.use_check_edit_menu_status
                && (OrderUtils.isCookingDone(orderGoods, false) || OrderUtils.isServingDone(orderGoods, false)))
            {
                ToastsManager.toastsWarning(string.Format("{0}은 조리 또는 서빙이 완료되어 수정 할 수 없습니다.", orderGoods.NAME), 5000);
                return false;
            }
            return true;
        }

        private bool canModifyOrderGoodsOptionStatus(V2OrderGoodsOption orderGoodsOption)
        {
            if (!canModifyOrderStatus())
            {
                return false;
            }
            if (orderGoodsOption != null && Settings.Data.operation_management.order_processing.use_check_edit_menu_status
                && (OrderUtils.isCookingDone(orderGoodsOption) || OrderUtils.isServingDone(orderGoodsOption)))
            {
                ToastsManager.toastsWarning(string.Format("{0}은 조리 또는 서빙이 완료되어 수정 할 수 없습니다.", orderGoodsOption.NAME), 5000);
                return false;
            }
            return true;
        }
        #endregion

        #region 버튼 이벤트
        private void buttonOrder_Click(object sender, EventArgs e)
        {
            if (_receiptOfOrderType == ReceiptOfOrderType.DELIVERY)
            {
                doDeliveryOrder();
            }
            else
            {
                doShopOrder(true);
            }
        }

        private void buttonOrderCancel_Click(object sender, EventArgs e)
        {
            doOrderCancel();
        }

        // 복합 결제가 끝난 주문의 완료
        private void buttonOrderComplete_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_order?.ORDER_NO))
            {
                return;
            }
            if (GlobalValue.FormMain == null)
            {
                ToastsManager.toastsInformation("메인 Form을 확인 할 수 없습니다.", 5000);
                return;
            }
            _isClickOrderCompleteButton = true;
            if (GlobalValue.FormMain.orderComplete(_order.ORDER_NO, false) == 0)
            {
                goHome();
            }
        }

        // 복합 결제가 끝난 주문의 취소 (결제 취소 포함)
        private void buttonMultiPaidOrderCancel_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_order?.ORDER_NO))
            {
                return;
            }
            if (GlobalValue.FormMain == null)
            {
                ToastsManager.toastsInformation("메인 Form을 확인 할 수 없습니다.", 5000);
                return;
            }
            if (GlobalValue.FormMain.orderCancel(_order.ORDER_NO, true, true) == 0)
            {
                goHome();
            }
        }

        // 저장된 주문의 주문서 인쇄
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_order?.ORDER_NO))
            {
                ToastsManager.toastsInformation("저장된 주문이 없습니다. 주문 접수 후 인쇄 해 주세요.", 5000);
                return;
            }
            if (GlobalValue.FormMain == null)
            {
                ToastsManager.toastsInformation("메인 Form을 확인 할 수 없습니다.", 5000);
                return;
            }
            GlobalValue.FormMain.PrintDeliveryOrder(_order.ORDER_NO);
        }

        // 포장 선택/해제. 포장 모드를 버튼 상태에 맞추고, 해제하면 결제 방법은 카드로 돌아간다
        // (GetPaymentMethodByOrderBtn2 와 같은 기본값).
        private void buttonTogoOrder_Click(object sender, EventArgs e)
        {
            bool isTogo = !buttonTogoOrder.Checked;
            if (_isPackageMode != isTogo)
            {
                togglePackageMode();
            }
            _isModifiedOrder = true;
            InvalidatePaidButton(isTogo ? EOrderButtonType.PACKAGE : EOrderButtonType.CARD);
        }

        // 접시 회수 여부 (주문 저장 시 RECOVERY_STATUS 로 기록)
        private void buttonNeedRecoveryPlate_Click(object sender, EventArgs e)
        {
            buttonNeedRecoveryPlate.Selected = !buttonNeedRecoveryPlate.Selected;
            _isModifiedOrder = true;
        }

        // 전화번호로 고객 정보를 다시 찾아 채운다.
        private void buttonCustomerInformation_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_cidPhoneNumber))
            {
                searchCustomer(_cidPhoneNumber);
            }
        }

        private void buttonPaymentHistory_Click(object sender, EventArgs e)
        {
            showSavedOrderDetail();
        }

        private void buttonPaymentInformation_Click(object sender, EventArgs e)
        {
            showSavedOrderDetail();
        }

        // 저장된 주문의 상세(결제 내역 포함) 화면
        private void showSavedOrderDetail()
        {
            Order savedOrder = getSavedOrder();
            if (savedOrder == null)
            {
                ToastsManager.toastsInformation("저장된 주문이 없습니다.", 5000);
                return;
            }
            OrderUtils.showOrderDetial(savedOrder, this);
        }

        // 주문 화면이 닫히면 고객 화면의 계산서를 내린다.
        private void FormOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Settings.Data.operation_management.use_customer_screen)
            {
                CustomerScreenClient.hideBill();
            }
        }
        #endregion
    }
}
