/*
 * Lets the order form's goods list be checked and edited. Each row's Tag holds an
 * OrderGoodsListItem, from which showOrderMenu takes the V2OrderGoods to open the OrderMenu
 * dialog. On OK, the edited goods are merged into _order.OrderGoodsList. Both methods find a goods
 * line's display entry the same way: first the display category by goods_category_id, then the
 * goods within that category by goods_id.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.V2.Model;
using Clipboard = System.Windows.Forms.Clipboard;

namespace MELTETIX.ModooPos.App.ui.order
{
    public partial class FormOrder : FormBase
    {
        private enum EOrderButtonType
        {
            CARD,
            CASH,
            PREPAID,
            MULTI,
            PACKAGE
        }

        /// <summary>
        /// Row payload kept in a ListViewItem's Tag, linking the visible row to its V2OrderGoods.
        /// </summary>
        public class OrderGoodsListItem
        {
            public OrderListItemType Type;
            public V2OrderGoods OrderGoods;
            public string Text;
            public object Data;
            public ListViewItem ListViewItemOrderGoods;
        }

        public enum OrderListItemType
        {
            Goods,
            GoodsOption,
            GoodsMemo,
        }

        /// <summary>
        /// Runs OrderUtils.validationOrderGoods on each goods line whose quantity is above zero.
        /// Lines with zero or negative quantity are skipped. If no display category or goods
        /// matches, the null-conditionals pass null option categories instead of throwing.
        /// </summary>
        private void changeNotValidOrderGoodsLv()
        {
            foreach (var g in _order.OrderGoodsList.Where(a => a.QUANTITY > 0))
            {
                var displayCategory = _orderDisplayCategories
                    ?.Where(o => o.Category != null && string.Compare(o.Category.goods_category_id, g.goods.goods_category_id) == 0)
                    .FirstOrDefault();
                var displayGoods = displayCategory?.GoodsList
                    ?.Where(o => o.Goods != null && string.Compare(o.Goods.goods_id, g.goods.goods_id) == 0)
                    .FirstOrDefault();
                var validation = OrderUtils.validationOrderGoods(g, displayGoods?.GoodsOptionCategories, out var errorMessage);
            }
        }

        private void showOrderMenu(ListViewItem lvi)
        {
            // The Tag must hold an OrderGoodsListItem. Any other Tag makes the 'as' cast give
            // null, and reading OrderGoods then throws.
            var g = (lvi.Tag as OrderGoodsListItem).OrderGoods;

            var displayCategory = _orderDisplayCategories
                    ?.Where(o => o.Category != null && string.Compare(o.Category.goods_category_id, g.goods.goods_category_id) == 0)
                    .FirstOrDefault();
            var displayGoods = displayCategory?.GoodsList
                ?.Where(o => o.Goods != null && string.Compare(o.Goods.goods_id, g.goods.goods_id) == 0)
                .FirstOrDefault();

            // The dialog edits the goods in place of selectedGoods. On OK, the result is read back
            // from the same property.
            OrderMenu orderMenu = new OrderMenu();
            orderMenu.order = _order;
            orderMenu.selectedGoods = g;
            if (orderMenu.ShowDialog(this) == DialogResult.OK)
            {
                var optionCategories = displayGoods?.GoodsOptionCategories;

                var v2OrderGoods = orderMenu.selectedGoods;

                //같은 상품이 있는지 체크
                var existedV2OrderGoods = _order.OrderGoodsList.FindAll(o => o.GOODS_ID.Equals(v2OrderGoods.GOODS_ID) && string.Compare(o.ORDER_TYPE_SUB, "T") == 0)
                    .Where(o => o.options.Count == v2OrderGoods.options.Count && o.options.All(a => v2OrderGoods.options.Any(b => string.Compare(a.GOODS_OPTION_ID, b.GOODS_OPTION_ID) == 0))).FirstOrDefault();

                // This match ignores "T" lines and does not require equal option counts. It only
                // requires that every option on the existing line also appears on the new goods.
                var existedV2OrderGoods2 = _order.OrderGoodsList.FindAll(o => o.GOODS_ID.Equals(v2OrderGoods.GOODS_ID) && string.Compare(o.ORDER_TYPE_SUB, "T") != 0)
                    .Where(o => o.options.All(a => v2OrderGoods.options.Any(b => string.Compare(a.GOODS_OPTION_ID, b.GOODS_OPTION_ID) == 0)))
                    .Where(o => o.options.All(x => v2OrderGoods.options.Count(y => string.Compare(x.GOODS_OPTION_ID, y.GOODS_OPTION_ID) == 0) > 0))
                    .Where(o => o.options.All(a => v2OrderGoods.options.Any(b => string.Compare(a.GOODS_OPTION_ID, b.GOODS_OPTION_ID) == 0))).FirstOrDefault();

                // A "T" line matches only with the same GOODS_ID, the same number of options and
                // every existing option id present in the new goods. For example, an existing "T"
                // line of quantity 2 with options {A,B} and a new selection of quantity 1 with
                // {B,A} make that line quantity 3, and no new line is added.
                if (existedV2OrderGoods == null)
                {
                    // The options copy their goods line's DISPLAY_ORDER, which keeps them grouped
                    // with it. This happens only when a new line is added; a merged selection
                    // leaves existing options untouched.
                    _order.OrderGoodsList.Add(v2OrderGoods);

                    foreach (var x in v2OrderGoods.options)
                    {
                        x.DISPLAY_ORDER = v2OrderGoods.DISPLAY_ORDER;
                    }
                }
                else
                {
                    existedV2OrderGoods.QUANTITY += v2OrderGoods.QUANTITY;
                }

                // This runs only for dutch_pay items that found a non-"T" match. Each required
                // option takes the quantity of the "T" item found above, or its own when none was
                // found and it was added, and is then recalculated.
                if (string.Compare(v2OrderGoods.ORDER_TYPE, TGoods.EOrderType.dutch_pay.ToString()) == 0 && existedV2OrderGoods2 != null)
                {
                    foreach (var x in v2OrderGoods.options)
                    {
                        if (StringUtils.isUse(x.GOODS_OPTION_REQUIRED, false))
                        {
                            x.QUANTITY = (existedV2OrderGoods ?? v2OrderGoods).QUANTITY;
                            x.calcuate();
                        }
                    }
                }
            }
        }
    }
}
