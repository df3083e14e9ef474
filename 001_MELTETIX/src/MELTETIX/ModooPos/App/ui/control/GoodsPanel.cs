/*
 * A goods button grid for the chosen category that keeps the selected TOrderDisplayGoods. When
 * fireAdd is set, it raises OnGoodsClick so the handler can put the goods on the order and write
 * the resulting order item into the returned args.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;

namespace MELTETIX.ModooPos.App.ui.control
{
    /// <summary>
    /// 선택한 분류의 상품 버튼 패널. 버튼에는 상품명과 가격(시가 상품은 "시가")을 쓴다.
    /// </summary>
    public class GoodsPanel : MenuButtonPanel
    {
        public delegate void GoodsClickHandler(object sender, GoodsClickArgs e);

        public event GoodsClickHandler OnGoodsClick;

        private TOrderDisplayGoods _selectedGoods;

        public GoodsPanel()
        {
            ItemColor = Color.FromArgb(69, 73, 96);
            IsSelected = o => o == _selectedGoods;
        }

        public TOrderDisplayGoods SelectedGoods => _selectedGoods;

        public void setGoods(IEnumerable<TOrderDisplayGoods> goods)
        {
            _selectedGoods = null;
            setItems(goods);
        }

        protected override string getItemText(object item)
        {
            TOrderDisplayGoods goods = (TOrderDisplayGoods)item;
            // Goods priced 4500 show the name, a new line and "4,500"; market-price goods show
            // "시가" whatever Price holds.
            return goods.Name + "\n" + (goods.IsMarketPrice ? "시가" : goods.Price.ToString("#,##0"));
        }

        /// <summary>
        /// 상품을 선택 표시한다. fireAdd이면 주문에 담도록 OnGoodsClick을 올리고, 처리 결과(주문 상품)를 돌려준다.
        /// </summary>
        public GoodsClickArgs selectGoods(TOrderDisplayGoods goods, bool fireAdd)
        {
            _selectedGoods = goods;
            showItem(goods);
            GoodsClickArgs args = new GoodsClickArgs { goods = goods, fireAdd = fireAdd, sender = this };
            // With fireAdd false or null goods only the highlight and the page move, and the args
            // come back with no order item from a handler.
            if (fireAdd && goods != null)
            {
                OnGoodsClick?.Invoke(this, args);
            }
            return args;
        }

        protected override void onItemClick(object item, Control button)
        {
            selectGoods((TOrderDisplayGoods)item, true);
        }
    }
}
