/*
 * Joins two ordered tables. The user picks a source and a target from two list boxes filled on
 * load, and the target order absorbs the source through OrderUtils.addMergeTable. Both orders are
 * then written with the target's TABLE_ACTIONS and TABLE_COLOR, so they carry the same merge data
 * and colour. A merge slip prints and the form closes with OK only after every step succeeds; any
 * failure shows a toast and leaves the form open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.Printer;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 테이블 합석: 주문 중인 두 테이블을 합석으로 묶어 같은 색으로 표시한다.
    /// </summary>
    public partial class FormShopTableMerge : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// One DAO serves both the list loading in onLoad and the order updates in buttonOk_Click.
        /// </summary>
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        public FormShopTableMerge()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            ShopTableItem.fillTables(_dao, listBoxFrom, listBoxTo, false);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            var from = listBoxFrom.SelectedItem as ShopTableItem;
            var to = listBoxTo.SelectedItem as ShopTableItem;
            if (from == null || to == null)
            {
                ToastsManager.toastsInformation("합석할 테이블과 합석될 테이블을 선택 하십시오.", 5000);
                return;
            }
            // Picking the same table on both sides is refused before any order is changed.
            if (string.Compare(from.Table.table_id, to.Table.table_id) == 0)
            {
                ToastsManager.toastsInformation("서로 다른 테이블을 선택 하십시오.", 5000);
                return;
            }

            Order orderTo = to.Order;
            // orderTo is passed by ref, so the merge values read below come from whatever the call
            // leaves in it. A negative result stops before anything is saved.
            if (OrderUtils.addMergeTable(ref orderTo, from.Order) < 0)
            {
                ToastsManager.toastsError("테이블을 합석 할 수 없습니다.", 10000);
                return;
            }

            // 합석한 두 주문이 같은 합석 정보와 색을 가지도록 양쪽을 갱신한다.
            foreach (Order order in new Order[] { orderTo, from.Order })
            {
                var param = new Hashtable()
                {
                    { "ORDER_NO", order.ORDER_NO },
                    { "TABLE_ACTIONS", orderTo.TABLE_ACTIONS },
                    { "TABLE_COLOR", orderTo.TABLE_COLOR }
                };
                // The loop writes the target order first, so if the source order's update fails,
                // the target has already been written when the method returns.
                if (_dao.UpdateData("Order.UpdateOrderItem", param) == false)
                {
                    ToastsManager.toastsError("테이블 합석 정보를 저장 할 수 없습니다.", 10000);
                    return;
                }
            }

            CPrintParamDic cpd = new CPrintParamDic();
            cpd.Add("orderNo", orderTo.ORDER_NO);
            cpd.Add("title", "테이블 합석");
            cpd.Add("fromTable", from.ToString());
            cpd.Add("toTable", to.ToString());
            // The slip carries the target order number and the display text of both tables, and it
            // goes to the first print device.
            CPrinterStaticFunction.PrintAtFirstDevcie(EPRINT_PROCESS_MODE.FIRST_PRINT_TABLE_MERGE, cpd);

            ToastsManager.toastsInformation(string.Format("{0} 테이블과 {1} 테이블을 합석 하였습니다.", from, to), 5000);
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
