/*
 * Backs a settings screen that shows display-menu categories and the goods placed under each one
 * in fixed grids of named panels, paged with prev/next buttons. On load it reads the categories
 * through the DAO. Each fill method blanks its grid, then writes the entries whose display_order
 * falls in the current page into slots it finds by formatted control names such as panelMenu05.
 * Selecting a category resets the goods page to 1, repaints the category highlight and reloads its
 * goods; turning the category page drops the selection and empties the goods grid. The loaded
 * lists, the selected category and two PageInfo pagers are shared by every fill, so a pager must
 * be moved before its grid is refilled. doApplyOrderScreen reads the display menu back and
 * publishes it to GlobalValue.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.Library.UIControls.control;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui.settings.goods
{
    public partial class FormSettingDisplayMenu : Form
    {
        /// <summary>
        /// Text written into a category, name or price slot when it has no entry to show.
        /// </summary>
        private const string _emptyCategoryName = "";
        private const string _emptyGoodsName = "";
        private const string _emptyGoodsPrice = "";

        /// <summary>
        /// Category slot names are built from these bases plus a two-digit index, e.g.
        /// buttonMenuCategory03, so the designer names must keep that pattern.
        /// </summary>
        private const int _categoryButtonCount = 8;
        private const string _categoryButtonNameBase = "buttonMenuCategory";
        private const string _moveCategoryButtonNameBase = "buttonCategorySel";
        private const string _categoryCleanButtonNameBase = "buttonCategoryDel";
        private const string _goodsButtonMenuGoodBase = "buttonMenuGoods";
        private const string _goodsButtonSoldOutBase = "buttonOutOfStock";
        /// <summary>
        /// Composite-format string used with string.Format; index 7 gives buttonOutOfStock07.
        /// </summary>
        private const string _goodsButtonSoldOutNameFormat = "buttonOutOfStock{0:D2}";
        private const string _goodsCleanButtonNameBase = "buttonMenuDel";
        /// <summary>
        /// Number of goods slots per page, matching the panels panelMenu00 to panelMenu18;
        /// FillMenuGoods and ClearUISubMenu loop over this many slots.
        /// </summary>
        public const int SETTING_DISPLAY_GOODS_BUTTON_COUNT = 19;

        /// <summary>
        /// Category whose goods are shown; null means none. SetMenuCategoryButton compares it by
        /// reference, so it must be the same instance held in the loaded list (for example one
        /// taken from a control Tag).
        /// </summary>
        private TDisplayMenuCategoryExtend _selectedDisplayMenuCategoryExtend;
        /// <summary>
        /// Categories read from the DAO; FillMenuCategoryButtons looks each slot up in here by
        /// display_order.
        /// </summary>
        private IList<TDisplayMenuCategoryExtend> _tDisplayMenuCategoryExtendList;
        /// <summary>
        /// Goods of the selected category; null when no category is selected, which also makes the
        /// goods page buttons return early.
        /// </summary>
        private IList<TDisplayMenuGoodsExtend> _tDisplayMenuGoodsExtendList;

        /// <summary>
        /// All goods categories, sorted by name in InitGoodsList, or null when the DAO returns
        /// none.
        /// </summary>
        private IList<TGoodsCategory> _v2GoodsCategoryList;

        private DaoBaseCRM _dao;
        /// <summary>
        /// Pagers for the category grid and the goods grid; their mCurPage, mItemPerPage and
        /// mItemCnt set which display_order range a fill covers.
        /// </summary>
        private PageInfo _pageInfoGoodsCategory;
        private PageInfo _pageInfoGoods;

        private IContainer components;
        private ColorButton buttonMenuDel09;
        private Label labelMenuName09;
        private ColorButton buttonMenuDel10;
        private Label labelMenuPrice10;
        private Label labelMenuName10;
        private ColorButton buttonMenuDel11;
        private Label labelMenuPrice11;
        private Label labelMenuName11;
        private ColorButton buttonMenuDel12;
        private Label labelMenuPrice12;
        private Label labelMenuName12;
        private ColorButton buttonMenuDel13;
        private Label labelMenuPrice09;
        private Label labelMenuPrice13;
        private Label labelMenuName13;
        private Label labelMenuPrice14;
        private Label labelMenuName14;
        private Panel panelMenu18;
        private ColorButton buttonMenuDel18;
        private Label labelMenuPrice18;
        private Label labelMenuName18;
        private ColorButton buttonMenuDel14;
        private Label labelMenuName15;
        private Panel panelMenu17;
        private ColorButton buttonMenuDel17;
        private Label labelMenuPrice17;
        private Label labelMenuName17;
        private ColorButton buttonMenuDel15;
        private Label labelMenuPrice15;
        private Panel panelMenu15;
        private Label labelMenuName16;
        private ColorButton buttonMenuDel08;
        private ColorButton buttonMenuDel00;
        private Label labelMenuPrice00;
        private Label labelMenuName00;
        private ColorButton buttonMenuDel01;
        private Label labelMenuPrice01;
        private Label labelMenuName01;
        private ColorButton buttonMenuDel02;
        private Label labelMenuPrice02;
        private Label labelMenuName02;
        private Label labelMenuName03;
        private ColorButton buttonMenuDel04;
        private Label labelMenuPrice04;
        private Label labelMenuPrice03;
        private Label labelMenuName04;
        private Panel panelMenu16;
        private ColorButton buttonMenuDel16;
        private Label labelMenuPrice16;
        private ColorButton buttonMenuDel05;
        private Label labelMenuPrice05;
        private Label labelMenuName05;
        private ColorButton buttonMenuDel06;
        private Label labelMenuPrice06;
        private Label labelMenuName06;
        private ColorButton buttonMenuDel07;
        private Label labelMenuPrice07;
        private Label labelMenuName07;
        private Label labelMenuName08;
        private ColorButton buttonMenuDel03;
        private Label labelMenuPrice08;
        private Panel panelMenu14;
        private Panel panelMenu06;
        private Panel panelCategory02;
        private ColorButton buttonCategoryDel02;
        private ColorButton buttonCategoryDel06;
        private Panel panelMenu05;
        private Panel panelCategory06;
        private Panel panelMenu04;
        private ColorButton buttonCategoryDel03;
        private Panel panelCategory03;
        private Panel panelMenu03;
        private ColorButton buttonCategoryDel07;
        private Label label2;
        private ColorButton buttonPageNext;
        private ColorButton buttonPagePrev;
        private Panel panelCategory07;
        private Panel panelCategory05;
        private ColorButton buttonCategoryDel05;
        private Panel panelCategory01;
        private ColorButton buttonCategoryDel01;
        private Panel panelCategory04;
        private ColorButton buttonCategoryDel04;
        private Panel panelCategory00;
        private ColorButton buttonCategoryDel00;
        private Panel panelMenu01;
        private Panel panelMenu02;
        private Panel panelMenu00;
        private Panel panelMenu13;
        private Panel panelMenu12;
        private Panel panelMenu11;
        private Panel panelMenu10;
        private Panel panelMenu09;
        private Panel panelMenu08;
        private Panel panelMenu07;
        private ColorButton buttonCatPageNext;
        private ColorButton buttonCatPagePrev;
        private ColorButton buttonMenuCategory00;
        private ColorButton buttonMenuCategory02;
        private ColorButton buttonMenuCategory06;
        private ColorButton buttonMenuCategory03;
        private ColorButton buttonMenuCategory07;
        private ColorButton buttonMenuCategory05;
        private ColorButton buttonMenuCategory01;
        private ColorButton buttonMenuCategory04;
        private ColorButton buttonMenuGoods18;
        private ColorButton buttonMenuGoods17;
        private ColorButton buttonMenuGoods15;
        private ColorButton buttonMenuGoods16;
        private ColorButton buttonMenuGoods14;
        private ColorButton buttonMenuGoods06;
        private ColorButton buttonMenuGoods05;
        private ColorButton buttonMenuGoods04;
        private ColorButton buttonMenuGoods03;
        private ColorButton buttonMenuGoods01;
        private ColorButton buttonMenuGoods02;
        private ColorButton buttonMenuGoods00;
        private ColorButton buttonMenuGoods13;
        private ColorButton buttonMenuGoods12;
        private ColorButton buttonMenuGoods11;
        private ColorButton buttonMenuGoods10;
        private ColorButton buttonMenuGoods09;
        private ColorButton buttonMenuGoods08;
        private ColorButton buttonMenuGoods07;
        private ColorButton buttonMenuGoodsClear;
        private ColorButton buttonApplyOrderScreen;
        private ColorButton buttonDisplayMenuAutoArrange;
        private ColorButton buttonOutOfStock00;
        private ColorButton buttonOutOfStock18;
        private ColorButton buttonOutOfStock17;
        private ColorButton buttonOutOfStock15;
        private ColorButton buttonOutOfStock16;
        private ColorButton buttonOutOfStock14;
        private ColorButton buttonOutOfStock06;
        private ColorButton buttonOutOfStock05;
        private ColorButton buttonOutOfStock04;
        private ColorButton buttonOutOfStock03;
        private ColorButton buttonOutOfStock01;
        private ColorButton buttonOutOfStock02;
        private ColorButton buttonOutOfStock13;
        private ColorButton buttonOutOfStock12;
        private ColorButton buttonOutOfStock11;
        private ColorButton buttonOutOfStock10;
        private ColorButton buttonOutOfStock09;
        private ColorButton buttonOutOfStock08;
        private ColorButton buttonOutOfStock07;
        private Panel panelGoodsCategory;
        private Panel panelGoods;
        private Label labelCategoryName02;
        private Label labelCategoryName06;
        private Label labelCategoryName03;
        private Label labelCategoryName01;
        private Label labelCategoryName00;
        private Label labelCategoryName07;
        private Label labelCategoryName05;
        private Label labelCategoryName04;
        private Panel panelCategory08;
        private Label labelCategoryName08;
        private ColorButton buttonMenuCategory08;
        private ColorButton buttonCategoryDel08;
        private Label labelCategoryName;
        private ColorButton buttonAutoArrangeGoods;
        private PictureBox pictureBox1;
        private Label labelPageGoodsCategory;
        private Label labelPageGoods;
        private Label label1;
        private Label label3;

        public FormSettingDisplayMenu(DaoBaseCRM dao)
        {
            InitializeComponent();

            // Turns on double-buffered user painting so the many panels repaint without visible
            // flicker when grids are refilled.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this._dao = dao;

            // Goods pager sized with 380 and the slot count of 19; 380 / 19 = 20 pages if 380 is
            // the item total.
            _pageInfoGoods = new PageInfo(380, SETTING_DISPLAY_GOODS_BUTTON_COUNT);
            // Category pager sized with 90 and 8 + 1 = 9 slots per page, one per panelCategory00
            // to panelCategory08.
            _pageInfoGoodsCategory = new PageInfo(90, 8 + 1);
        }

        ~FormSettingDisplayMenu()
        {
            // Releases the loaded lists and the DAO reference when the form is finalized.
            clear();
        }

        /// <summary>
        /// Empties and nulls each list and drops the DAO; after this any fill that reaches the DAO
        /// would fail, so it is only called from the finalizer.
        /// </summary>
        private void clear()
        {
            if (this._tDisplayMenuCategoryExtendList != null) { this._tDisplayMenuCategoryExtendList.Clear(); _tDisplayMenuCategoryExtendList = null; }
            if (this._tDisplayMenuGoodsExtendList != null) { this._tDisplayMenuGoodsExtendList.Clear(); _tDisplayMenuGoodsExtendList = null; }
            if (this._v2GoodsCategoryList != null) { this._v2GoodsCategoryList.Clear(); _v2GoodsCategoryList = null; }
            this._dao = null;
        }

        /// <summary>
        /// Makes the given category the selection and redraws both grids around it; any failure is
        /// shown as an error toast instead of being thrown.
        /// </summary>
        private void selectCategory(TDisplayMenuCategoryExtend displayMenuCategoryExtend)
        {
            try
            {
                this._selectedDisplayMenuCategoryExtend = displayMenuCategoryExtend;
                // Resets the goods page to 1 so a page number left from the previous category is
                // not applied to the new one.
                if (this._pageInfoGoods != null) { this._pageInfoGoods.mCurPage = 1; }
                this.UpdateCurCategoryPage();
                // Refilling the category grid repaints the highlight on the newly selected panel.
                this.FillMenuCategoryButtons();
                this.UpdateCurrentPage();
                // Loads and shows the goods of the new selection; with null it shows no goods and
                // "no category selected".
                this.FillMenuGoodsCategory();
            }
            catch(Exception ex)
            {
                ToastsManager.toastsError(ex.ToString(), 10000);
            }
        }

        /// <summary>
        /// On load, reads the data first, then draws the category grid; no category is selected
        /// yet, so the goods grid stays empty.
        /// </summary>
        private void FormManagerGoods_Load(object sender, EventArgs e)
        {
            this.InitGoodsList();
            this.UpdateCurrentPage();
            this.FillMenuCategoryButtons();
        }

        /// <summary>
        /// Moves back one category page. The selection is cleared and the goods grid emptied
        /// because the selected category may not sit on the new page.
        /// </summary>
        private void buttonCatPagePrev_Click(object sender, EventArgs e)
        {
            // Does nothing until the category list has been loaded.
            if (this._tDisplayMenuCategoryExtendList == null || this._pageInfoGoodsCategory == null) { return; }
            this._pageInfoGoodsCategory.PagePrev();
            this.UpdateCurCategoryPage();
            this.FillMenuCategoryButtons();
            this._selectedDisplayMenuCategoryExtend = null;
            this.FillMenuGoods(this._selectedDisplayMenuCategoryExtend);
        }

        /// <summary>
        /// Moves forward one category page, clearing the selection and goods grid for the same
        /// reason as the previous-page handler.
        /// </summary>
        private void buttonCatPageNext_Click(object sender, EventArgs e)
        {
            if (this._tDisplayMenuCategoryExtendList == null || this._pageInfoGoodsCategory == null) { return; }
            this._pageInfoGoodsCategory.PageNext();
            this.UpdateCurCategoryPage();
            this.FillMenuCategoryButtons();
            this._selectedDisplayMenuCategoryExtend = null;
            this.FillMenuGoods(this._selectedDisplayMenuCategoryExtend);
        }

        /// <summary>
        /// Derives the category page count from 90 slots in pages of 9: 90 / 9 = 10 with no
        /// remainder, so no page is added.
        /// </summary>
        private void UpdateCurCategoryPage()
        {
            int buttonCount = 8 + 1;
            int totalPages = 90 / buttonCount;
            if (90 % buttonCount != 0) { totalPages += 1; }
        }

        /// <summary>
        /// Blanks the category slots, then fills those of the current page. The loop covers display
        /// orders from (mCurPage - 1) * mItemPerPage up to mCurPage * mItemPerPage, capped at
        /// mItemCnt; e.g. page 2 with 9 per page covers 9 to 17, drawn into slots 9 % 9 = 0 to 17 %
        /// 9 = 8. An order with no matching category leaves its slot empty.
        /// </summary>
        private void FillMenuCategoryButtons()
        {
            this.ClearMenuCategoryButtons();
            int i = (this._pageInfoGoodsCategory.mCurPage - 1) * this._pageInfoGoodsCategory.mItemPerPage;
            int beEnd = (this._pageInfoGoodsCategory.mCurPage * this._pageInfoGoodsCategory.mItemPerPage >= this._pageInfoGoodsCategory.mItemCnt) ? this._pageInfoGoodsCategory.mItemCnt : this._pageInfoGoodsCategory.mCurPage * this._pageInfoGoodsCategory.mItemPerPage;

            int buttonCount = 8 + 1;
            for (; i < beEnd; i += 1)
            {
                // Each slot takes the first category whose display_order equals the running order
                // number; with no list loaded every slot gets null.
                TDisplayMenuCategoryExtend displayMenuCategoryExtend = this._tDisplayMenuCategoryExtendList == null ? null : this._tDisplayMenuCategoryExtendList.Where(o => (o.display_order == i)).FirstOrDefault();
                this.SetMenuCategoryButton(i % buttonCount, displayMenuCategoryExtend);
            }

            // The page label reads "current/total", or "0/0" when there are no pages. Prev is
            // disabled on page 1 and Next on the last page.
            int totalPages = this._pageInfoGoodsCategory?.GetTotalPages() ?? 0;
            this.labelPageGoodsCategory.Text = totalPages <= 0 ? "0/0" : string.Format("{0}/{1}", this._pageInfoGoodsCategory.mCurPage, this._pageInfoGoodsCategory.GetTotalPages());
            this.buttonCatPagePrev.Enabled = (totalPages <= 0 || this._pageInfoGoodsCategory.mCurPage <= 1) ? false : true;
            this.buttonCatPageNext.Enabled = (totalPages <= 0 || this._pageInfoGoodsCategory.mCurPage >= totalPages) ? false : true;
        }

        /// <summary>
        /// Derives the goods page count from 380 slots in pages of 19: 380 / 19 = 20 with no
        /// remainder.
        /// </summary>
        private void UpdateCurrentPage()
        {
            int buttonCount = SETTING_DISPLAY_GOODS_BUTTON_COUNT;
            int totalPages = 380 / buttonCount;
            if (380 % buttonCount != 0) { totalPages += 1; }
        }

        /// <summary>
        /// Shows or hides goods panels nStart to nEnd - 1 by name; a name with no matching control
        /// is skipped.
        /// </summary>
        private void ShowMenuPannel(int nStart, int nEnd, bool bShow)
        {
            for (int i = nStart; i < nEnd; i++)
            {
                string strPannelName = string.Format("panelMenu{0:D2}", i);
                if (this.panelGoods.Controls[strPannelName] != null)
                    this.panelGoods.Controls[strPannelName].Visible = bShow;
            }
        }

        /// <summary>
        /// Loads the category lists from the DAO, then shows the goods of the current selection.
        /// The wait cursor is set while the queries run.
        /// </summary>
        private void InitGoodsList()
        {
            Cursor.Current = Cursors.WaitCursor;
            this._v2GoodsCategoryList = this._dao.selectGoodsCategory(null, null, null, null, null, null, null);
            // An empty or null result is stored as null; otherwise the categories are sorted by
            // goods_category_name.
            this._v2GoodsCategoryList = this._v2GoodsCategoryList == null || this._v2GoodsCategoryList.Count <= 0 ? null : this._v2GoodsCategoryList.OrderBy(i => i.goods_category_name).ToList();

            this.LoadCategoryList();

            int getGoodsSetTotalCnt = -1;
            int getGoodsCategoryTotalCnt = -1;
            int getGoodsTotalCnt = -1;

            // The three counts are read inside their own try, so a DAO failure shows a toast and
            // leaves each unread count at -1.
            try
            {
                getGoodsSetTotalCnt = this._dao.getGoodsSetCount(null, null, null, null);
                getGoodsCategoryTotalCnt = this._dao.getGoodsCategoryCount(null, null, null);
                getGoodsTotalCnt = this._dao.getGoodsCount(null, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.ToString(), 10000);
            }

            // Finds the goods category whose goods_category_id equals that of the selected display
            // category; null when either side is missing.
            TGoodsCategory v2GoodsCategory = this._v2GoodsCategoryList == null || this._selectedDisplayMenuCategoryExtend == null ? null : this._v2GoodsCategoryList.Where(o => (o != null && o.goods_category_id != null && (o.goods_category_id.Equals(this._selectedDisplayMenuCategoryExtend.goods_category_id)))).FirstOrDefault();

            // With no goods categories, any selection is dropped, so FillMenuGoodsCategory shows
            // the empty state.
            if (this._v2GoodsCategoryList == null) { this._selectedDisplayMenuCategoryExtend = null; }
            this.FillMenuGoodsCategory();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reloads the display-menu categories. The field is nulled first, so if the query throws
        /// it stays null and the category grid shows empty slots.
        /// </summary>
        private void LoadCategoryList()
        {
            try
            {
                this._tDisplayMenuCategoryExtendList = null;
                this._tDisplayMenuCategoryExtendList = this._dao.selectDisplayMenuCategory(string.Empty, null, null, null);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.ToString(), 10000);
            }
        }

        /// <summary>
        /// Blanks every goods slot, so a slot whose display_order has no goods on the new page
        /// shows nothing left from the last fill.
        /// </summary>
        private void ClearUISubMenu()
        {
            try
            {
                for (int i = 0; i < FormSettingDisplayMenu.SETTING_DISPLAY_GOODS_BUTTON_COUNT; i++)
                {
                    this.UpdateMenuGoodsControls(i, null);
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.ToString(), 10000);
            }
        }

        /// <summary>
        /// Blanks category slots 0 to 7 by giving each a null entry.
        /// </summary>
        private void ClearMenuCategoryButtons()
        {
            for (int i = 0; i < 8; i++) { this.SetMenuCategoryButton(i, null); }
        }

        /// <summary>
        /// Binds one category slot to an entry, or blanks it when the entry is null. The panel,
        /// button and label all carry the entry in Tag. Background is BackgroundColor01 for the
        /// selected entry, BackgroundColor04 for an empty slot and BackgroundColor00 otherwise.
        /// </summary>
        private void SetMenuCategoryButton(int index, TDisplayMenuCategoryExtend displayMenuCategoryExtend)
        {
            string panelName = string.Format("panelCategory{0:D2}", index);
            Panel panel = this.panelGoodsCategory.Controls[panelName] as Panel;
            // A slot index with no matching panel is ignored, so out-of-range indexes do no harm.
            if (panel == null) { return; }

            panel.Tag = displayMenuCategoryExtend;
            panel.BackColor = ((this._selectedDisplayMenuCategoryExtend != null) && ((object)this._selectedDisplayMenuCategoryExtend == (object)displayMenuCategoryExtend)) ? DefinedColor.BackgroundColor01 : ((displayMenuCategoryExtend == null) ? DefinedColor.BackgroundColor04 : DefinedColor.BackgroundColor00);

            string buttonName = string.Format("{0}{1:D2}", FormSettingDisplayMenu._categoryButtonNameBase, index);
            Button button = panel.Controls[buttonName] as Button;
            if (button != null) { button.Tag = displayMenuCategoryExtend; }

            string labelName = string.Format("{0}{1:D2}", "labelCategoryName", index);
            Label label = panel.Controls[labelName] as Label;
            if (label != null)
            {
                label.Text = displayMenuCategoryExtend == null ? _emptyCategoryName : displayMenuCategoryExtend.goods_category_name;
                label.Tag = displayMenuCategoryExtend;
            }
        }

        /// <summary>
        /// Binds one goods slot to an entry, or blanks it for null. Each child control is found by
        /// name inside the slot's panel and skipped if absent.
        /// </summary>
        private void UpdateMenuGoodsControls(int index, TDisplayMenuGoodsExtend v2DisplayMenuGoodsExtend)
        {
            string strPannelName = string.Format("panelMenu{0:D2}", index);
            Panel panel = this.panelGoods.Controls[strPannelName] as Panel;
            if (panel != null)
            {
                // Sold-out state comes from goods_out_of_stock through StringUtils.isUse,
                // defaulting to false; an empty slot counts as on sale.
                bool outOfStockValue = v2DisplayMenuGoodsExtend != null && StringUtils.isUse(v2DisplayMenuGoodsExtend.goods_out_of_stock, false);

                string buttonName = string.Format(FormSettingDisplayMenu._goodsButtonSoldOutNameFormat, index);
                ColorButton control = panel.Controls[buttonName] as ColorButton;
                if (control != null)
                {
                    // The stock button shows "sold out" in red or "on sale" in the default colour.
                    // It is enabled only in main POS mode and only when the slot holds goods.
                    control.Text = outOfStockValue ? "품절" : "판매";
                    control.NormalTextColor = (outOfStockValue ? DefinedColor.TextColorRed00 : DefinedColor.TextColorDefault00);
                    control.Tag = v2DisplayMenuGoodsExtend;
                    control.Enabled = (GlobalValue.IsMainPosMode && v2DisplayMenuGoodsExtend != null) ? true : false;
                }

                string labelName = string.Format("labelMenuName{0:D2}", index);
                if (panel.Controls[labelName] != null) { panel.Controls[labelName].Text = ((v2DisplayMenuGoodsExtend == null) || (v2DisplayMenuGoodsExtend.goods_name == null)) ? _emptyGoodsName : v2DisplayMenuGoodsExtend.goods_name; }

                string lavelName = string.Format("labelMenuPrice{0:D2}", index);
                // A price is shown with thousands separators, e.g. 12500 gives "12,500"; a missing
                // price shows the empty text.
                if (panel.Controls[lavelName] != null) { panel.Controls[lavelName].Text = (v2DisplayMenuGoodsExtend != null && v2DisplayMenuGoodsExtend.goods_price.HasValue) ? v2DisplayMenuGoodsExtend.goods_price.Value.ToString("#,##0") : _emptyGoodsPrice; }
            }
        }

        /// <summary>
        /// Reads the selected category's goods by goods_category_id, sets the heading ("no category
        /// selected" when none) and redraws the goods grid. Returns true only when a category is
        /// selected; on an exception it shows a toast and returns false.
        /// </summary>
        private bool FillMenuGoodsCategory()
        {
            try
            {
                this._tDisplayMenuGoodsExtendList = (this._selectedDisplayMenuCategoryExtend == null) ? null : this._dao.selectDisplayMenuGoods(string.Empty, null, null, (this._selectedDisplayMenuCategoryExtend.goods_category_id), null, null);

                this.labelCategoryName.Text = (this._selectedDisplayMenuCategoryExtend == null) ? "선택된 카테고리 없음" : this._selectedDisplayMenuCategoryExtend.goods_category_name;

                // FillMenuGoods clears the list loaded just above and reloads it by the category's
                // display_order before drawing.
                this.FillMenuGoods(this._selectedDisplayMenuCategoryExtend);

                return this._selectedDisplayMenuCategoryExtend != null ? true : false;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.ToString(), 10000);
            }

            return false;
        }

        /// <summary>
        /// Replaces the goods list with the goods for the given category's display_order, or with
        /// null for no category, then draws it.
        /// </summary>
        private void FillMenuGoods(TDisplayMenuCategoryExtend v2DisplayMenuCategoryExtend)
        {
            if (this._tDisplayMenuGoodsExtendList != null) { this._tDisplayMenuGoodsExtendList.Clear(); this._tDisplayMenuGoodsExtendList = null; }
            this._tDisplayMenuGoodsExtendList = v2DisplayMenuCategoryExtend == null ? null : this._dao.selectDisplayMenuGoods(string.Empty, v2DisplayMenuCategoryExtend.display_order, null, null, null, null);
            this.FillMenuGoods(this._tDisplayMenuGoodsExtendList);
        }

        /// <summary>
        /// Draws the goods of the current goods page, same paging scheme as the category grid. For
        /// example page 3 with 19 per page covers display orders 38 to 56, drawn into slots 38 % 19
        /// = 0 to 56 % 19 = 18; a null list leaves all slots blank.
        /// </summary>
        private void FillMenuGoods(IList<TDisplayMenuGoodsExtend> v2DisplayMenuGoodsExtendList)
        {
            try
            {
                this.ClearUISubMenu();

                int i = (this._pageInfoGoods.mCurPage - 1) * this._pageInfoGoods.mItemPerPage;
                int beEnd = (this._pageInfoGoods.mCurPage * this._pageInfoGoods.mItemPerPage >= this._pageInfoGoods.mItemCnt) ? this._pageInfoGoods.mItemCnt : this._pageInfoGoods.mCurPage * this._pageInfoGoods.mItemPerPage;

                int buttonCount = FormSettingDisplayMenu.SETTING_DISPLAY_GOODS_BUTTON_COUNT;
                for (; i < beEnd; i += 1)
                {
                    TDisplayMenuGoodsExtend v2DisplayMenuGoodsExtend = v2DisplayMenuGoodsExtendList == null ? null : v2DisplayMenuGoodsExtendList.Where(o => (o.display_order == i)).FirstOrDefault();
                    this.UpdateMenuGoodsControls(i % buttonCount, v2DisplayMenuGoodsExtend);
                }

                int totalPages = this._pageInfoGoods?.GetTotalPages() ?? 0;
                this.labelPageGoods.Text = totalPages <= 0 ? "0/0" : string.Format("{0}/{1}", this._pageInfoGoods.mCurPage, this._pageInfoGoods.GetTotalPages());
                // The page and auto-arrange buttons are enabled only while a category is selected
                // and the pager has pages; Prev also needs a page above 1 and Next a page below
                // the total.
                this.buttonPagePrev.Enabled = (this._selectedDisplayMenuCategoryExtend != null && totalPages > 0 && this._pageInfoGoods.mCurPage > 1) ? true : false;
                this.buttonPageNext.Enabled = (this._selectedDisplayMenuCategoryExtend != null && totalPages > 0 && this._pageInfoGoods.mCurPage < totalPages) ? true : false;
                this.buttonAutoArrangeGoods.Enabled = (this._selectedDisplayMenuCategoryExtend != null && totalPages > 0) ? true : false;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.ToString(), 10000);
            }
        }

        /// <summary>
        /// Reads the current display menu from the DAO and publishes it as
        /// GlobalValue.OrderDisplayMenus. Returns 0 on success, -1 when the DAO returns a negative
        /// code (shown in the toast), and -99 after an exception.
        /// </summary>
        private int doApplyOrderScreen()
        {
            try
            {
                TOrderDisplayMenus constTOrderDisplayMenus;
                int nRtnCode = this._dao.selectDisplayMenu(out constTOrderDisplayMenus);
                if (0 > nRtnCode)
                {
                    ToastsManager.toastsError(string.Format("주문 메뉴를 적용할 수 없습니다.({0})", nRtnCode), 10000);
                    return -1;
                }
                GlobalValue.OrderDisplayMenus = constTOrderDisplayMenus;
                ToastsManager.toastsInformation("주문 메뉴가 적용 되었습니다.", 5000);

                return 0;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.ToString(), 10000);
            }

            return -99;
        }

        /// <summary>
        /// Goes back one goods page and redraws the selected category's goods; it returns early
        /// when no goods list is loaded or there is no pager.
        /// </summary>
        private void buttonPagePrev_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._tDisplayMenuGoodsExtendList == null || this._pageInfoGoods == null) { return; }
                this._pageInfoGoods.PagePrev();
                this.UpdateCurrentPage();
                this.FillMenuGoods(this._selectedDisplayMenuCategoryExtend);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.ToString(), 10000);
            }
        }

        /// <summary>
        /// Goes forward one goods page and redraws, with the same early return as the previous-page
        /// handler.
        /// </summary>
        private void buttonPageNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._tDisplayMenuGoodsExtendList == null || this._pageInfoGoods == null) { return; }
                this._pageInfoGoods.PageNext();
                this.UpdateCurrentPage();
                this.FillMenuGoods(this._selectedDisplayMenuCategoryExtend);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.ToString(), 10000);
            }
        }
    }
}
