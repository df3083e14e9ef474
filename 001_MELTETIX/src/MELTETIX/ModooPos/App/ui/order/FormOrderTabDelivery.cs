using System;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.order
{
    /// <summary>
    /// 전화(배달) 주문 탭. 주문 중 다른 전화가 오면 그 번호의 주문화면을 탭으로 추가합니다.
    /// </summary>
    public class FormOrderTabDelivery : FormOrderTab
    {
        private string _cid = string.Empty;

        public FormOrderTabDelivery()
        {
            Name = "FormOrderTabDelivery";
            Text = "FormOrderTabDelivery";
            buttonNewOrder.Visible = true;
            buttonNewOrder.Click += buttonNewOrder_Click;
            Load += FormOrderTabDelivery_Load;
        }

        /// <summary>
        /// 처음 열리는 주문화면의 발신번호
        /// </summary>
        public void SetCID(string cid)
        {
            _cid = cid ?? string.Empty;
        }

        /// <summary>
        /// 주문화면이 열려 있는 동안 걸려온 전화: 같은 번호의 주문화면이 있으면 그 탭을, 없으면 새 탭을 엽니다.
        /// </summary>
        public void SetWaitingCID(string cid)
        {
            if (string.IsNullOrEmpty(cid))
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(new Action<string>(SetWaitingCID), cid);
                return;
            }

            FormOrder opened = findOrderFormByCID(cid);
            if (opened != null)
            {
                activateOrderForm(opened);
                return;
            }
            addDeliveryOrder(cid);
        }

        private void addDeliveryOrder(string cid)
        {
            FormOrder form = new FormOrder(this, FormOrder.ReceiptOfOrderType.DELIVERY, GlobalValue.OrderDisplayMenus?.OrderDisplayCategoryList, null);
            if (!string.IsNullOrEmpty(cid))
            {
                form.CID = cid;
            }
            addOrderForm(form, string.IsNullOrEmpty(cid) ? "전화주문" : StringUtils.toPhoneNumFormat(cid));
        }

        private void FormOrderTabDelivery_Load(object sender, EventArgs e)
        {
            addDeliveryOrder(_cid);
        }

        private void buttonNewOrder_Click(object sender, EventArgs e)
        {
            addDeliveryOrder(string.Empty);
        }
    }
}
