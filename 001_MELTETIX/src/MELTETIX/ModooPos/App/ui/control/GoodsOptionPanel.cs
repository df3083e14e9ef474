/*
 * An option button grid for one option category of one order item. Highlighting compares option
 * ids with the options already on the V2OrderGoods. setOrderGoods therefore only redraws after the
 * order item changes, while setOptions also swaps the category and goes back to the first page. A
 * click raises OnGoodsOptionClick with the category, the option, the order item and the pressed
 * button.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.ui.control
{
    /// <summary>
    /// 선택한 옵션 분류의 옵션 버튼 패널. 주문 상품에 이미 담긴 옵션은 선택 표시하고, 품절 옵션은 누를 수 없다.
    /// </summary>
    public class GoodsOptionPanel : MenuButtonPanel
    {
        public delegate void GoodsOptionClickHandler(object sender, GoodsOptionClickArgs e);

        public event GoodsOptionClickHandler OnGoodsOptionClick;

        private TGoodsOptionCategoryExtend _category;
        private V2OrderGoods _orderGoods;

        public GoodsOptionPanel()
        {
            ItemColor = Color.FromArgb(115, 130, 160);
            // Options are matched by goods_option_id, not by object; a null order item, a null
            // options list or null entries give no highlight.
            IsSelected = o => _orderGoods?.options?.Any(option => option != null && option.GOODS_OPTION_ID == ((TGoodsOptionExtend)o).goods_option_id) == true;
        }

        public void setOptions(TGoodsOptionCategoryExtend category, V2OrderGoods orderGoods)
        {
            _category = category;
            _orderGoods = orderGoods;
            setItems(category?.GoodsOptions);
        }

        /// <summary>
        /// 주문 상품의 옵션으로 선택 표시만 다시 맞춘다.
        /// </summary>
        public void setOrderGoods(V2OrderGoods orderGoods)
        {
            _orderGoods = orderGoods;
            updateButtons();
        }

        protected override string getItemText(object item)
        {
            TGoodsOptionExtend option = (TGoodsOptionExtend)item;
            // A free option shows only its name; a price of 1500 gives the name, a new line and
            // "+1,500".
            return option.goods_option_price == 0 ? option.goods_option_name : option.goods_option_name + "\n+" + option.goods_option_price.ToString("#,##0");
        }

        protected override bool isItemEnabled(object item)
        {
            // Out-of-stock options are shown as disabled buttons.
            return !StringUtils.isUse(((TGoodsOptionExtend)item).goods_option_out_of_stock);
        }

        protected override void onItemClick(object item, Control button)
        {
            OnGoodsOptionClick?.Invoke(this, new GoodsOptionClickArgs
            {
                goodsOptionCategory = _category,
                goodsOption = (TGoodsOptionExtend)item,
                orderGoods = _orderGoods,
                sender = button
            });
        }
    }
}
