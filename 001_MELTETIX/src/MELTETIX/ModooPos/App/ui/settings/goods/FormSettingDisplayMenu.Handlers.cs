/*
 * Handles the display-menu settings buttons. Category buttons carry their category in Tag, and
 * goods buttons carry their goods item, so each handler reads what it acts on from the sender. The
 * out-of-stock toggle writes to the database first and then redraws the goods grid from the cached
 * list. Both auto-arrange buttons run GoodsUtils.autoArrangeDisplayMenu and share
 * showAutoArrangeResult, which decides whether the view is reloaded.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using System;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui.settings.goods
{
    /// <summary>
    /// 상품 진열 화면의 버튼 처리
    /// </summary>
    public partial class FormSettingDisplayMenu : Form
    {
        private void buttonMenuCategory_Click(object sender, EventArgs e)
        {
            // A sender without a category Tag passes null into selectCategory.
            this.selectCategory((sender as Control)?.Tag as TDisplayMenuCategoryExtend);
        }

        private void buttonApplyOrderScreen_Click(object sender, EventArgs e)
        {
            this.doApplyOrderScreen();
        }

        /// <summary>
        /// 상품의 품절/판매 상태를 바꿉니다. 주문 화면에는 주문 화면 적용 후 반영됩니다.
        /// </summary>
        private void buttonOutOfStock_Click(object sender, EventArgs e)
        {
            TDisplayMenuGoodsExtend goods = (sender as Control)?.Tag as TDisplayMenuGoodsExtend;
            if (goods == null) { return; }

            // isUse defaults to false, so a null or unrecognised flag counts as in stock and
            // becomes "Y". "Y" flips to "N".
            string outOfStock = StringUtils.isUse(goods.goods_out_of_stock, false) ? "N" : "Y";
            int result = GoodsUtils.doOutOfStockGoods(this._dao, goods.goods_id, outOfStock, false);
            if (result < 0)
            {
                ToastsManager.toastsError(string.Format("품절 상태를 변경 할 수 없습니다.({0})", result), 10000);
                return;
            }
            // The cached item changes only after the database call succeeds, so the redrawn grid
            // never shows a rejected state.
            goods.goods_out_of_stock = outOfStock;
            this.FillMenuGoods(this._tDisplayMenuGoodsExtendList);
        }

        /// <summary>
        /// 선택한 카테고리의 상품을 자동 배치합니다.
        /// </summary>
        private void buttonAutoArrangeGoods_Click(object sender, EventArgs e)
        {
            if (this._selectedDisplayMenuCategoryExtend == null) { return; }

            string message;
            int result = GoodsUtils.autoArrangeDisplayMenu(this, this._dao, this._selectedDisplayMenuCategoryExtend, 20, 20, out message);
            if (this.showAutoArrangeResult(result, message))
            {
                // Reselecting the same category reloads its goods in the new arrangement.
                this.selectCategory(this._selectedDisplayMenuCategoryExtend);
            }
        }

        /// <summary>
        /// 전체 주문 메뉴를 자동 배치합니다.
        /// </summary>
        private void buttonDisplayMenuAutoArrange_Click(object sender, EventArgs e)
        {
            string message;
            int result = GoodsUtils.autoArrangeDisplayMenu(this, this._dao, 20, 20, out message);
            if (this.showAutoArrangeResult(result, message))
            {
                // The whole menu was rearranged, so the old category selection is dropped before
                // the lists, page and category buttons are rebuilt.
                this._selectedDisplayMenuCategoryExtend = null;
                this.InitGoodsList();
                this.UpdateCurrentPage();
                this.FillMenuCategoryButtons();
            }
        }

        /// <returns>자동 배치가 끝났으면 true (취소 : false)</returns>
        private bool showAutoArrangeResult(int result, string message)
        {
            if (result < 0)
            {
                // The message from the arrange call takes priority; the numeric code is shown only
                // when no message came back.
                ToastsManager.toastsWarning(string.IsNullOrEmpty(message) ? string.Format("주문 메뉴 자동배치 중 오류가 발생했습니다.({0})", result) : message, 10000);
                return false;
            }
            if (result == 0)
            {
                ToastsManager.toastsInformation("주문 메뉴 자동배치 완료되었습니다.", 5000);
            }
            // 0 gives a success toast and true. A positive result shows nothing and returns false,
            // so the caller skips the refresh.
            return result == 0;
        }
    }
}
