using System;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.PackageOrder;

namespace MELTETIX.ModooPos.App.ui.order
{
    /// <summary>
    /// 매장(테이블) / 포장 주문 탭. 테이블에 진행중인 주문이 있으면 그 주문을, 없으면 새 주문을 엽니다.
    /// </summary>
    public class FormOrderTabShop : FormOrderTab
    {
        private readonly TTable _table;
        private readonly bool _isPrepayment;

        /// <param name="table">주문 테이블 (포장 주문은 포장 테이블)</param>
        /// <param name="isPrepayment">선불 주문</param>
        public FormOrderTabShop(TTable table, bool isPrepayment)
        {
            Name = "FormOrderTabShop";
            Text = "FormOrderTabShop";
            _table = table;
            _isPrepayment = isPrepayment;
            Load += FormOrderTabShop_Load;
        }

        private void FormOrderTabShop_Load(object sender, EventArgs e)
        {
            db.DaoBaseCRM dao = new db.DaoBaseCRM();

            // 새 포장 주문(테이블 아이디 없음)이 아니면 테이블의 진행중 주문을 이어서 엽니다.
            Order order = null;
            if (_table != null && !string.IsNullOrEmpty(_table.table_id) && GlobalValue.IsSalesOpened)
            {
                order = OrderUtils.getProcessingShopOrderWithOrderList(dao, _table.table_id, GlobalValue.SalesDate);
            }

            FormOrder form = new FormOrder(this, FormOrder.ReceiptOfOrderType.SHOP, GlobalValue.OrderDisplayMenus?.OrderDisplayCategoryList, order);
            // 탭 제목(층 테이블명)도 함께 정해집니다.
            form.setOrderTable(order == null ? (_table ?? CPackageOrderMgr.CreateDefaultVirtualShopTable()) : (form.Table ?? _table));
            form.enablePrepaymentOrder(_isPrepayment);

            string caption = form.Title;
            if (string.IsNullOrEmpty(caption))
            {
                caption = _table == null ? "포장주문" : (_table.table_name ?? string.Empty);
            }
            addOrderForm(form, caption);
        }
    }
}
