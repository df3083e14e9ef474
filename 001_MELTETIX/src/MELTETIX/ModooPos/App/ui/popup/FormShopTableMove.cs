/*
 * Moves an in-progress dine-in order from an occupied table to an empty one. On load,
 * ShopTableItem.fillTables puts tables that have an open S or D order for the current sales date
 * into listBoxFrom, and tables with no such order into listBoxTo. On OK, the order is repointed at
 * the target table. Any open order whose merge_tables lists the source table id is then updated to
 * the target id. Finally a move slip is printed and the form closes with OK. Passing toEmpty false
 * to fillTables fills the right list with occupied tables instead.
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
    /// 테이블 이동: 주문 중인 테이블의 주문을 빈 테이블로 옮긴다.
    /// (매장 주문은 CUSTOMER_TEL_NUM 에 테이블 ID 를 가진다.)
    /// </summary>
    public partial class FormShopTableMove : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        public FormShopTableMove()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            // Passing true means listBoxTo holds only tables without an open order, so the target
            // is empty when the form loads.
            ShopTableItem.fillTables(_dao, listBoxFrom, listBoxTo, true);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            var from = listBoxFrom.SelectedItem as ShopTableItem;
            var to = listBoxTo.SelectedItem as ShopTableItem;
            if (from == null || to == null)
            {
                ToastsManager.toastsInformation("이동할 테이블과 이동될 테이블을 선택 하십시오.", 5000);
                return;
            }

            // An order is tied to a table by CUSTOMER_TEL_NUM, which fillTables matches against
            // table_id, so rewriting it moves the order. The two address fields are set to the
            // target's floor name and table name.
            var param = new Hashtable()
            {
                { "ORDER_NO", from.Order.ORDER_NO },
                { "CUSTOMER_TEL_NUM", to.Table.table_id },
                { "CUSTOMER_ADDRESS_1", QUADARIO.CydeNia.App.PackageOrder.CPackageOrderMgr.GetFloorName(to.Table, _dao) },
                { "CUSTOMER_ADDRESS_2", to.Table.table_name }
            };
            // Nothing else has been changed yet, so returning here leaves the merge info and the
            // printer untouched.
            if (_dao.UpdateData("Order.UpdateOrderItem", param) == false)
            {
                ToastsManager.toastsError("테이블을 이동 할 수 없습니다.", 10000);
                return;
            }

            // 합석한 테이블이면 합석 정보(merge_tables)의 테이블도 옮긴 테이블로 바꾼다.
            foreach (Order order in ShopTableItem.selectShopOrders(_dao))
            {
                TableActions tableActions = OrderUtils.parseTableActions(order.TABLE_ACTIONS);
                // If TABLE_ACTIONS parses to null or has no merge_tables, the chain yields -1 and
                // the order is skipped.
                int index = tableActions?.merge_tables?.IndexOf(from.Table.table_id) ?? -1;
                if (index >= 0)
                {
                    tableActions.merge_tables[index] = to.Table.table_id;
                    _dao.updateTableActions(order.ORDER_NO, tableActions);
                }
            }

            CPrintParamDic cpd = new CPrintParamDic();
            cpd.Add("orderNo", from.Order.ORDER_NO);
            cpd.Add("title", "테이블 이동");
            cpd.Add("fromTable", from.ToString());
            cpd.Add("toTable", to.ToString());
            CPrinterStaticFunction.PrintAtFirstDevcie(EPRINT_PROCESS_MODE.FIRST_PRINT_TABLE_MOVE, cpd);

            ToastsManager.toastsInformation(string.Format("{0} 테이블을 {1} 테이블로 이동 하였습니다.", from, to), 5000);
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }

    /// <summary>
    /// 테이블 이동/합석 화면의 목록 항목 (테이블과 그 테이블의 진행 중 주문)
    /// </summary>
    internal class ShopTableItem
    {
        public TTable Table { get; }
        public Order Order { get; }

        public ShopTableItem(TTable table, Order order)
        {
            Table = table;
            Order = order;
        }

        /// <summary>
        /// 현재 영업일의 진행 중(S, D) 매장 주문
        /// </summary>
        public static List<Order> selectShopOrders(DaoBaseCRM dao)
        {
            // Before sales are opened this returns an empty list. fillTables then puts no table in
            // from, and with toEmpty true it puts every table in to.
            if (!GlobalValue.IsSalesOpened)
                return new List<Order>();

            Hashtable param = new Hashtable();
            param.Add("STATUS1", "S");
            param.Add("STATUS2", "D");
            param.Add("SALES_DATE", GlobalValue.SalesDate);
            // A null result becomes an empty list, so callers can iterate without a null check.
            return dao.SelectMainShopOrderList(param)?.ToList() ?? new List<Order>();
        }

        /// <summary>
        /// 주문 중인 테이블을 from 에, to 에는 주문 중인 테이블(합석) 또는 toEmpty 이면 빈 테이블(이동)을 넣는다.
        /// </summary>
        public static void fillTables(DaoBaseCRM dao, ListBox from, ListBox to, bool toEmpty)
        {
            List<Order> orders = selectShopOrders(dao);
            dao.TTable_SelectAllData()?.ToList().ForEach(table =>
            {
                // This is a case-sensitive exact match on the table id. If several open orders
                // share a table, the first one in the list is used.
                Order order = orders.Find(o => string.Compare(o.CUSTOMER_TEL_NUM, table.table_id) == 0);
                if (order != null)
                    from.Items.Add(new ShopTableItem(table, order));
                // For example, a table with no order goes to the right list when toEmpty is true.
                // With toEmpty false, an occupied table is added to both lists, so the same table
                // can appear on both sides.
                if ((order == null) == toEmpty)
                    to.Items.Add(new ShopTableItem(table, order));
            });
        }

        public override string ToString()
        {
            // For example, floor "1층" with table "A3" gives "1층 A3". If there is no floor list or
            // no matching floor_id, only the table name is shown.
            string floorName = GlobalValue.Floors?.Find(o => string.Compare(o.floor_id, Table.floor_id) == 0)?.floor_name;
            return string.IsNullOrEmpty(floorName) ? Table.table_name : floorName + " " + Table.table_name;
        }
    }
}
