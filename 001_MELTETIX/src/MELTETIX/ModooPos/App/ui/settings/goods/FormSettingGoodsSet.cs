/*
 * Builds the goods setup screen, where the user keeps the store's own goods sets in four linked
 * levels: set, category, goods, and then option category and option. Every refresh goes top-down:
 * selecting a set runs updateEditor, which refills the category list, then the goods list, then
 * the goods editor, and along a second path the option category list, option list and option
 * editor. Each list row keeps its data object in Tag, and the Selected* properties read those Tags
 * back, so each lower list always reflects the row chosen above it. Each add, save or delete calls
 * _dao, sets GlobalValue.NeedGoodsRefresh, and reloads the list with the affected id selected
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.Printer;
using QUADARIO.CydeNia.App.GoodsProperty;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.settings.goods
{
    /// <summary>
    /// 상품 등록 (설정 화면의 상품등록 탭). 자체(매장) 상품 세트를 만들고, 그 세트의 카테고리, 상품, 옵션 분류, 옵션을
    /// 추가/저장/삭제하며, 세트를 서버에 저장하거나 서버에서 가져온다.
    /// 본사 상품 세트와 자동으로 만들어지는 세트(배달앱, MATE CONNECT)는 보기만 한다.
    /// </summary>
    public partial class FormSettingGoodsSet : Form
    {
        // 판매 상태 (goods_status) : 화면 표시
        private static readonly KeyValuePair<string, string>[] _goodsStatuses =
        {
            new KeyValuePair<string, string>("OnSale", "판매중"),
            new KeyValuePair<string, string>("Hidden", "숨김"),
            new KeyValuePair<string, string>("OutOfStock", "품절"),
        };

        /// <summary>
        /// Data access used by every handler; the constructor creates a DaoBaseCRM when the caller
        /// passes null.
        /// </summary>
        private readonly DaoBaseCRM _dao;

        public FormSettingGoodsSet(DaoBaseCRM dao)
        {
            InitializeComponent();

            _dao = dao ?? new DaoBaseCRM();
            // The combo box items are added in the same order as _goodsStatuses, so a combo index
            // maps straight to a status key in GoodsStatusInput and updateGoodsEditor.
            comboBoxGoodsStatus.Items.AddRange(_goodsStatuses.Select(o => (object)o.Value).ToArray());
        }

        /// <summary>
        /// BeginInvoke queues the refresh on the UI message loop, so it runs after Load returns;
        /// when there is no user goods set, ?. passes null and no row is selected.
        /// </summary>
        private void FormSettingGoodsSet_Load(object sender, EventArgs e)
        {
            // 화면이 뜬 뒤에, 자체(매장) 상품 세트가 있으면 그 세트를 고른 채로 목록을 채운다
            BeginInvoke((MethodInvoker)(() => updateList(_dao.getGoodsSetUser()?.goods_set_id)));
        }

        /// <summary>
        /// Each property returns the data object stored in the Tag of the first selected row, or
        /// null when nothing is selected, so callers must check for null before using it.
        /// </summary>
        private TGoodsSet SelectedGoodsSet => listViewGoodsSet.SelectedItems.Count > 0 ? listViewGoodsSet.SelectedItems[0].Tag as TGoodsSet : null;
        private TGoodsCategory SelectedCategory => listBoxCategory.SelectedItem as TGoodsCategory;
        private TGoods SelectedGoods => listViewGoods.SelectedItems.Count > 0 ? listViewGoods.SelectedItems[0].Tag as TGoods : null;
        private TGoodsOptionCategory SelectedOptionCategory => listViewOptionCategory.SelectedItems.Count > 0 ? listViewOptionCategory.SelectedItems[0].Tag as TGoodsOptionCategory : null;
        private TGoodsOption SelectedOption => listViewOption.SelectedItems.Count > 0 ? listViewOption.SelectedItems[0].Tag as TGoodsOption : null;

        // 선택한 세트의 카테고리, 상품, 옵션을 고칠 수 있는지
        private bool CanEditSelectedGoodsSet => GoodsUtils.canEditGoodsSet(SelectedGoodsSet);

        #region 상품 세트

        /// <summary>
        /// 목록을 다시 채우고 id 가 selectId 인 행을 고른다. 행의 Tag 는 그 행의 데이터.
        /// </summary>
        private static void fillListView<T>(ListView listView, IEnumerable<T> rows, Func<T, string[]> columns, Func<T, string> id, string selectId)
        {
            listView.BeginUpdate();
            listView.Items.Clear();
            // A null row source gives an empty list, which is how the lower lists are cleared when
            // nothing is selected above them.
            foreach (T o in rows ?? Enumerable.Empty<T>())
            {
                var item = new ListViewItem(columns(o)) { Tag = o };
                listView.Items.Add(item);
                // A null selectId selects nothing; otherwise every row whose id equals it is
                // selected.
                if (selectId != null && string.Compare(id(o), selectId) == 0)
                {
                    item.Selected = true;
                }
            }
            listView.EndUpdate();
        }

        private void updateList(string selectGoodsSetId)
        {
            // Only sets with use_flag "Y" are listed, and the date column shows update_date, or
            // create_date when the set was never updated, or blank when both are null.
            fillListView(listViewGoodsSet, _dao.selectGoodsSet(use_flag: "Y"),
                o => new string[]
                {
                    o.goods_set_name,
                    GoodsUtils.getGoodsSetTypeDisplayText(o),
                    (o.update_date ?? o.create_date)?.ToString("yyyy-MM-dd") ?? string.Empty
                },
                o => o.goods_set_id, selectGoodsSetId);
            // The editor is refreshed explicitly after refilling, so the lower lists match the
            // newly selected row, or are cleared when no row matched.
            updateEditor();
        }

        private void updateEditor()
        {
            TGoodsSet goodsSet = SelectedGoodsSet;
            // No selection means a new set is being entered, so the name, description and save
            // controls stay editable even though there is no set yet.
            bool editable = goodsSet == null || GoodsUtils.canEditGoodsSet(goodsSet);

            textBoxName.Text = goodsSet?.goods_set_name ?? string.Empty;
            textBoxDescription.Text = goodsSet?.goods_set_description ?? string.Empty;
            // A new set defaults to using options, so saving without touching the check box makes
            // an "S2" set.
            checkBoxUseOption.Checked = goodsSet == null || GoodsUtils.isUseOptionGoodsSet(goodsSet);
            textBoxName.ReadOnly = textBoxDescription.ReadOnly = !editable;
            checkBoxUseOption.Enabled = buttonSave.Enabled = editable;
            // Delete and upload need an existing set, so both stay disabled in new-set mode even
            // though Save is enabled.
            buttonDelete.Enabled = goodsSet != null && editable;
            buttonUpload.Enabled = goodsSet != null && editable;
            labelReadOnly.Text = editable ? string.Empty : "본사 상품 세트와 자동으로 만들어진 상품 세트는 바꿀 수 없습니다.";

            // The item buttons for all four lower levels follow GoodsUtils.canEditGoodsSet on the
            // selected set, separately from the set fields above.
            bool editItems = CanEditSelectedGoodsSet;
            foreach (Control control in new Control[] { buttonCategoryAdd, buttonCategorySave, buttonCategoryDelete, buttonGoodsAdd, buttonGoodsSave, buttonGoodsDelete,
                                                        buttonOptionCategoryAdd, buttonOptionCategorySave, buttonOptionCategoryDelete, buttonOptionAdd, buttonOptionSave, buttonOptionDelete })
            {
                control.Enabled = editItems;
            }
            // Passing null clears the lower selections; updateCategoryList goes on down to the
            // goods list, and updateOptionCategoryList goes on to the option list and the goods
            // editor.
            updateCategoryList(null);
            updateOptionCategoryList(null);
        }

        private void listViewGoodsSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateEditor();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Clearing the selection puts the editor into new-set mode, so the next Save inserts a
            // set instead of updating one.
            listViewGoodsSet.SelectedItems.Clear();
            updateEditor();
            textBoxName.Focus();
        }

        /// <summary>
        /// 이름 입력란의 이름. 비어 있으면 what 의 이름을 넣으라고 알리고 입력란으로 간다.
        /// </summary>
        private string getName(TextBox textBox, string what)
        {
            // Returns the trimmed text even when it is empty; callers stop on an empty result
            // because this method only shows the message and moves focus.
            string name = textBox.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Inform(this, what + " 이름을 입력해주세요");
                textBox.Focus();
            }
            return name;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string name = getName(textBoxName, "상품 세트");
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            string description = textBoxDescription.Text.Trim();
            // S2 : 옵션을 쓰는 상품 세트
            string goodsSetStruct = checkBoxUseOption.Checked ? "S2" : "S1";

            // With no row selected the name is saved as a new set of type "U"; otherwise the
            // selected set is updated in place.
            TGoodsSet goodsSet = SelectedGoodsSet;
            if (goodsSet == null)
            {
                string goodsSetId = GoodsUtils.getNewGoodsId();
                // An empty generated id or a negative insert result both count as failure, and the
                // list is left as it was.
                if (string.IsNullOrEmpty(goodsSetId) || _dao.insertGoodsSet(goodsSetId, name, "U", goodsSetStruct, description) < 0)
                {
                    ToastsManager.toastsError("상품 세트를 추가 할 수 없습니다.", 10000);
                    return;
                }
                // Reloading with the new id selects the new row, so the user can add categories to
                // it right away.
                updateList(goodsSetId);
            }
            else
            {
                if (_dao.updateGoodsSet(goodsSet.goods_set_id, name, goods_set_struct: goodsSetStruct, goods_set_description: description) == false)
                {
                    ToastsManager.toastsError("상품 세트를 저장 할 수 없습니다.", 10000);
                    return;
                }
                updateList(goodsSet.goods_set_id);
            }
            // This is only reached on success; it marks the goods data as changed for code that
            // reads GlobalValue.NeedGoodsRefresh.
            GlobalValue.NeedGoodsRefresh = true;
            ToastsManager.toastsInformation("상품 세트를 저장 하였습니다.", 5000);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            TGoodsSet goodsSet = SelectedGoodsSet;
            if (!GoodsUtils.canEditGoodsSet(goodsSet))
            {
                return;
            }
            if (MessageBox.AskYesNo(this, string.Format("'{0}' 상품 세트를 삭제 하시겠습니까?\r\n세트의 카테고리, 상품, 옵션도 함께 삭제됩니다.", goodsSet.goods_set_name)) != DialogResult.Yes)
            {
                return;
            }
            // The categories and option categories are reset before the set row is deleted, and ||
            // stops at the first failure; steps that already succeeded are not undone.
            if (_dao.resetGoodsCategory(goodsSet.goods_set_id) < 0 || _dao.resetGoodsOptionCategory(goodsSet.goods_set_id) < 0 || _dao.deleteGoodsSet(goodsSet.goods_set_id) == false)
            {
                ToastsManager.toastsError("상품 세트를 삭제 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateList(null);
        }

        /// <summary>
        /// 선택한 자체(매장) 상품 세트를 서버에 저장합니다.
        /// </summary>
        private void buttonUpload_Click(object sender, EventArgs e)
        {
            TGoodsSet goodsSet = SelectedGoodsSet;
            if (!GoodsUtils.canEditGoodsSet(goodsSet))
            {
                return;
            }
            // The wait cursor stays on while uploadGoodsSetUser runs on the UI thread, and it is
            // reset before any message box is shown.
            Cursor.Current = Cursors.WaitCursor;
            int result = GoodsUtils.uploadGoodsSetUser(_dao, goodsSet, out string message);
            Cursor.Current = Cursors.Default;
            // A negative result means failure; in both cases the text shown is the message that
            // uploadGoodsSetUser returned.
            if (result < 0)
            {
                MessageBox.Error(this, message);
                return;
            }
            MessageBox.Inform(this, message);
            updateList(goodsSet.goods_set_id);
        }

        /// <summary>
        /// 서버에 저장된 상품 세트를 다시 받습니다 (메인 화면의 상품세트 동기화).
        /// </summary>
        private void buttonDownload_Click(object sender, EventArgs e)
        {
            if (MessageBox.AskYesNo(this, "서버에 저장된 상품 세트로 바꿉니다.\r\n서버에 저장하지 않은 내용은 사라집니다.\r\n진행 하시겠습니까?") != DialogResult.Yes)
            {
                return;
            }
            // Sets the sync flag and raises the GoodsSetSync event, then reloads the list and
            // reselects the same set by id if it still exists.
            GlobalValue.NeedGoodsSync = true;
            MainFormEvents.GoodsSetSync(true);
            updateList(SelectedGoodsSet?.goods_set_id);
        }

        #endregion 상품 세트

        #region 카테고리

        private void updateCategoryList(string selectCategoryId)
        {
            TGoodsSet goodsSet = SelectedGoodsSet;
            listBoxCategory.BeginUpdate();
            listBoxCategory.Items.Clear();
            if (goodsSet != null)
            {
                // The ListBox stores the TGoodsCategory objects themselves, which is what
                // SelectedCategory casts back; a null result from the DAO leaves the list empty.
                _dao.selectGoodsCategory(goodsSet.goods_set_id)?.ToList().ForEach(o =>
                {
                    int index = listBoxCategory.Items.Add(o);
                    if (selectCategoryId != null && string.Compare(o.goods_category_id, selectCategoryId) == 0)
                    {
                        listBoxCategory.SelectedIndex = index;
                    }
                });
            }
            listBoxCategory.EndUpdate();
            // The name box and goods list are set here directly, because the selection may be
            // empty after the reload.
            textBoxCategoryName.Text = SelectedCategory?.goods_category_name ?? string.Empty;
            updateGoodsList(null);
        }

        private void listBoxCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxCategoryName.Text = SelectedCategory?.goods_category_name ?? string.Empty;
            updateGoodsList(null);
        }

        private void buttonCategoryAdd_Click(object sender, EventArgs e)
        {
            TGoodsSet goodsSet = SelectedGoodsSet;
            string name = getName(textBoxCategoryName, "카테고리");
            if (!GoodsUtils.canEditGoodsSet(goodsSet) || string.IsNullOrEmpty(name))
            {
                return;
            }
            string categoryId = GoodsUtils.getNewGoodsId();
            // A negative display order means the lookup failed, and nothing is inserted in that
            // case.
            int displayOrder = _dao.getGoodsCategoryNextDisplayOrder(goodsSet.goods_set_id);
            if (string.IsNullOrEmpty(categoryId) || displayOrder < 0
                || _dao.insertGoodsCategory(goodsSet.goods_set_id, categoryId, name, string.Empty, string.Empty, displayOrder, "Y") < 0)
            {
                ToastsManager.toastsError("카테고리를 추가 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateCategoryList(categoryId);
        }

        private void buttonCategorySave_Click(object sender, EventArgs e)
        {
            TGoodsCategory category = SelectedCategory;
            // With no category selected, name stays null and the handler returns without showing a
            // name prompt.
            string name = category == null ? null : getName(textBoxCategoryName, "카테고리");
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            if (_dao.updateGoodsCategory(category.goods_category_id, name) == false)
            {
                ToastsManager.toastsError("카테고리를 저장 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateCategoryList(category.goods_category_id);
        }

        private void buttonCategoryDelete_Click(object sender, EventArgs e)
        {
            TGoodsCategory category = SelectedCategory;
            if (category == null
                || MessageBox.AskYesNo(this, string.Format("'{0}' 카테고리와 카테고리의 상품을 삭제 하시겠습니까?", category.goods_category_name)) != DialogResult.Yes)
            {
                return;
            }
            // One reset call removes the category together with its goods, as the confirmation
            // text tells the user.
            if (_dao.resetGoodsCategoryByCategoryId(category.goods_category_id) < 0)
            {
                ToastsManager.toastsError("카테고리를 삭제 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateCategoryList(null);
        }

        #endregion 카테고리

        #region 상품

        private void updateGoodsList(string selectGoodsId)
        {
            TGoodsCategory category = SelectedCategory;
            // Prices are shown with thousands separators, for example 12000 as "12,000", and an
            // unknown status shows as blank.
            fillListView(listViewGoods, category == null ? null : _dao.selectGoods(category.goods_category_id),
                o => new string[]
                {
                    o.goods_name,
                    o.goods_price.ToString("#,##0"),
                    getGoodsStatusText(o.goods_status),
                    StringUtils.isUse(o.goods_taxation_flag) ? "과세" : "면세",
                    o.goods_barcode ?? string.Empty
                },
                o => o.goods_id, selectGoodsId);
            updateGoodsEditor();
        }

        private static string getGoodsStatusText(string goods_status)
        {
            // Returns the display text of the matching status key, or an empty string when the
            // status is null or not in the table.
            return _goodsStatuses.Where(o => string.Compare(o.Key, goods_status) == 0).Select(o => o.Value).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// 상품의 옵션 분류 (goods_option_categories) 는 옵션 분류 번호(goods_option_category_seq)를 쉼표로 이은 것이다.
        /// </summary>
        private void updateGoodsEditor()
        {
            TGoods goods = SelectedGoods;
            textBoxGoodsName.Text = goods?.goods_name ?? string.Empty;
            // The editor shows the raw number, for example "12000", and getNameAndPrice strips
            // commas, so both "12000" and "12,000" read back as 12000.
            textBoxGoodsPrice.Text = goods?.goods_price.ToString() ?? string.Empty;
            textBoxGoodsBarcode.Text = goods?.goods_barcode ?? string.Empty;
            checkBoxGoodsTaxation.Checked = goods == null || StringUtils.isUse(goods.goods_taxation_flag);
            checkBoxGoodsMarketPrice.Checked = goods != null && StringUtils.isUse(goods.goods_market_price_flag);
            // A null goods or an unknown status matches no key, so FindIndex returns -1 and the
            // combo falls back to index 0, "OnSale".
            int statusIndex = Array.FindIndex(_goodsStatuses, o => string.Compare(o.Key, goods?.goods_status) == 0);
            comboBoxGoodsStatus.SelectedIndex = statusIndex < 0 ? 0 : statusIndex;
            // 새 상품은 전체 프린터. 빈 값은 어느 프린터에도 출력되지 않는다 (GoodsUtils.isNeedRemovePrintOrderGood).
            updateGoodsPrinters(goods?.goods_pids == string.Empty ? CGoodPropDefine.NOT_ALL_PRINTER_DB : goods?.goods_pids ?? CGoodPropDefine.ALL_PRINTER_DB);

            // For example "3,7" gives ["3","7"], so option categories with seq 3 and 7 are
            // checked; empty pieces such as those in "3,,7" are dropped.
            string[] seqs = (goods?.goods_option_categories ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            checkedListBoxGoodsOptionCategory.Items.Clear();
            // The checklist is rebuilt from the whole selected set's option categories, so renamed
            // or deleted option categories show up here after updateOptionCategoryList.
            if (SelectedGoodsSet != null)
            {
                _dao.selectGoodsOptionCategory(SelectedGoodsSet.goods_set_id)?.ToList().ForEach(o =>
                {
                    int index = checkedListBoxGoodsOptionCategory.Items.Add(new OptionCategoryItem(o));
                    checkedListBoxGoodsOptionCategory.SetItemChecked(index, seqs.Contains(o.goods_option_category_seq.ToString()));
                });
            }
        }

        /// <summary>
        /// 상품 출력 프린터 (goods_pids) 목록 : 전체 프린터, 출력 안함, 프린터 번호. _goodsPrinters 는 목록의 각 줄에 저장할 값.
        /// </summary>
        private void updateGoodsPrinters(string goodsPids)
        {
            // _goodsPrinters and the combo items are filled in step through add, so a combo index
            // is also an index into _goodsPrinters.
            _goodsPrinters.Clear();
            comboBoxGoodsPrinter.Items.Clear();
            void add(string pids, string text)
            {
                _goodsPrinters.Add(pids);
                comboBoxGoodsPrinter.Items.Add(text);
            }
            add(CGoodPropDefine.ALL_PRINTER_DB, "전체 프린터");
            add(CGoodPropDefine.NOT_ALL_PRINTER_DB, "출력 안함");
            // Printer rows store "1" to MAX_COUNT, one-based, while getPrinterDataByIndex takes
            // the zero-based index; for example index 0 is stored as "1" and labelled "1. " plus
            // that printer's display text.
            for (int index = 0; index < (int)EPRINTER_INDEX.MAX_COUNT; index++)
            {
                add((index + 1).ToString(), string.Format("{0}. {1}", index + 1, Settings.getPrinterDataByIndex(index).PRINTER_DISPLAY_STRING));
            }
            // Any value not in the fixed rows gets an extra row, so the IndexOf below always finds
            // goodsPids.
            if (!_goodsPrinters.Contains(goodsPids))
            {
                // 서버에서 받은 여러 프린터 ("1,3") 도 그대로 보여 주고 저장한다
                add(goodsPids, "프린터 " + goodsPids);
            }
            comboBoxGoodsPrinter.SelectedIndex = _goodsPrinters.IndexOf(goodsPids);
        }

        private void listViewGoods_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateGoodsEditor();
        }

        /// <summary>
        /// 상품 또는 옵션 (what) 의 이름과 가격. 상품 가격은 0 이상으로 꼭 넣고, 옵션 가격은 비워 두면 0 이다.
        /// </summary>
        /// <returns>입력이 맞지 않으면 false</returns>
        private bool getNameAndPrice(TextBox nameBox, TextBox priceBox, string what, bool isGoods, out string name, out int price)
        {
            name = nameBox.Text.Trim();
            price = 0;
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Inform(this, what + "명을 입력해주세요");
                nameBox.Focus();
                return false;
            }
            // Commas are removed before parsing, so "1,500" becomes 1500.
            string priceText = priceBox.Text.Trim().Replace(",", string.Empty);
            // Goods must parse to a number of 0 or more; an empty option price skips parsing and
            // stays 0, and a filled option price must parse but may be negative.
            if ((isGoods || priceText.Length > 0) && (!int.TryParse(priceText, out price) || (isGoods && price < 0)))
            {
                MessageBox.Inform(this, what + " 가격을 숫자로 입력해주세요");
                priceBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Holds one stored goods_pids value per row of comboBoxGoodsPrinter; updateGoodsPrinters
        /// fills it.
        /// </summary>
        private readonly List<string> _goodsPrinters = new List<string>();
        /// <summary>
        /// With no combo selection the index is clamped to 0, which is the all-printers row.
        /// </summary>
        private string GoodsPrinterInput => _goodsPrinters[Math.Max(0, comboBoxGoodsPrinter.SelectedIndex)];
        private string GoodsStatusInput => _goodsStatuses[Math.Max(0, comboBoxGoodsStatus.SelectedIndex)].Key;
        /// <summary>
        /// Joins the seqs of the checked option categories in list order, for example "3,7", which
        /// is the format updateGoodsEditor splits.
        /// </summary>
        private string GoodsOptionCategoriesInput => string.Join(",", checkedListBoxGoodsOptionCategory.CheckedItems.OfType<OptionCategoryItem>().Select(o => o.OptionCategory.goods_option_category_seq));

        private void buttonGoodsAdd_Click(object sender, EventArgs e)
        {
            TGoodsCategory category = SelectedCategory;
            if (category == null)
            {
                MessageBox.Inform(this, "상품을 추가할 카테고리를 선택해주세요");
                return;
            }
            if (!getNameAndPrice(textBoxGoodsName, textBoxGoodsPrice, "상품", true, out string name, out int price))
            {
                return;
            }
            string goodsId = GoodsUtils.getNewGoodsId();
            // The new goods gets display order count + 1, so a category with 4 goods places it
            // fifth; a negative count means the count failed and nothing is inserted.
            int count = _dao.getGoodsCount(category.goods_category_id);
            if (string.IsNullOrEmpty(goodsId) || count < 0
                || _dao.insertGoods(category.goods_category_id, goodsId, name, string.Empty, string.Empty, price, GoodsOptionCategoriesInput, count + 1,
                                    checkBoxGoodsMarketPrice.Checked ? "Y" : "N", checkBoxGoodsTaxation.Checked ? "Y" : "N", GoodsStatusInput,
                                    null, null, null, "N", "N", textBoxGoodsBarcode.Text.Trim(), GoodsPrinterInput) < 0)
            {
                ToastsManager.toastsError("상품을 추가 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateGoodsList(goodsId);
        }

        private void buttonGoodsSave_Click(object sender, EventArgs e)
        {
            TGoods goods = SelectedGoods;
            if (goods == null || !getNameAndPrice(textBoxGoodsName, textBoxGoodsPrice, "상품", true, out string name, out int price))
            {
                return;
            }
            // Every editor field is written back, including the status, printer and option
            // category inputs, so a save also stores any checklist change.
            if (_dao.updateGoods(goods.goods_id, name, goods_price: price, goods_option_categories: GoodsOptionCategoriesInput, goods_barcode: textBoxGoodsBarcode.Text.Trim(),
                                 goods_market_price_flag: checkBoxGoodsMarketPrice.Checked ? "Y" : "N", goods_taxation_flag: checkBoxGoodsTaxation.Checked ? "Y" : "N",
                                 goods_status: GoodsStatusInput, goods_pids: GoodsPrinterInput) == false)
            {
                ToastsManager.toastsError("상품을 저장 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateGoodsList(goods.goods_id);
        }

        private void buttonGoodsDelete_Click(object sender, EventArgs e)
        {
            TGoods goods = SelectedGoods;
            if (goods == null || MessageBox.AskYesNo(this, string.Format("'{0}' 상품을 삭제 하시겠습니까?", goods.goods_name)) != DialogResult.Yes)
            {
                return;
            }
            // A negative result from the reset counts as failure, and the list is left unchanged.
            if (_dao.resetGoodsByGoodsId(goods.goods_id) < 0)
            {
                ToastsManager.toastsError("상품을 삭제 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateGoodsList(null);
        }

        #endregion 상품

        #region 옵션 분류

        /// <summary>
        /// 상품의 옵션 분류 선택 목록에 옵션 분류 이름을 보인다.
        /// </summary>
        private sealed class OptionCategoryItem
        {
            /// <summary>
            /// Keeps the option category so GoodsOptionCategoriesInput can read its seq, while
            /// ToString gives the CheckedListBox the name to display.
            /// </summary>
            public readonly TGoodsOptionCategory OptionCategory;
            public OptionCategoryItem(TGoodsOptionCategory optionCategory) { OptionCategory = optionCategory; }
            public override string ToString() { return OptionCategory.goods_option_category_name; }
        }

        private void updateOptionCategoryList(string selectOptionCategoryId)
        {
            TGoodsSet goodsSet = SelectedGoodsSet;
            fillListView(listViewOptionCategory, goodsSet == null ? null : _dao.selectGoodsOptionCategory(goodsSet.goods_set_id),
                o => new string[]
                {
                    o.goods_option_category_name,
                    StringUtils.isUse(o.goods_option_category_required) ? "필수" : string.Empty,
                    o.goods_option_category_max_choice.ToString()
                },
                o => o.goods_option_category_id, selectOptionCategoryId);
            updateOptionCategoryEditor();
            // The goods editor is rebuilt as well, because its option category checklist lists the
            // same rows that were just reloaded.
            updateGoodsEditor();
        }

        private void updateOptionCategoryEditor()
        {
            TGoodsOptionCategory optionCategory = SelectedOptionCategory;
            textBoxOptionCategoryName.Text = optionCategory?.goods_option_category_name ?? string.Empty;
            checkBoxOptionCategoryRequired.Checked = optionCategory != null && StringUtils.isUse(optionCategory.goods_option_category_required);
            // The value is clamped first because NumericUpDown throws when Value is set outside
            // Minimum and Maximum; no selection gives 0, raised to Minimum if needed.
            numericUpDownOptionCategoryMaxChoice.Value = Math.Max(numericUpDownOptionCategoryMaxChoice.Minimum, Math.Min(numericUpDownOptionCategoryMaxChoice.Maximum, optionCategory?.goods_option_category_max_choice ?? 0));
            updateOptionList(null);
        }

        /// <summary>
        /// 입력한 최대 선택. Mono 의 NumericUpDown.Value 는 입력란이 포커스를 잃기 전에는 입력한 글자를 읽지 않으므로 글자를 읽는다.
        /// </summary>
        private int OptionCategoryMaxChoiceInput
        {
            get
            {
                NumericUpDown input = numericUpDownOptionCategoryMaxChoice;
                // Typed text is parsed and clamped to the control's range; for example, with
                // Maximum 10, "12" gives 10, and text that does not parse falls back to Value.
                return decimal.TryParse(input.Text, out decimal value) ? (int)Math.Max(input.Minimum, Math.Min(input.Maximum, value)) : (int)input.Value;
            }
        }

        private void listViewOptionCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateOptionCategoryEditor();
        }

        private void buttonOptionCategoryAdd_Click(object sender, EventArgs e)
        {
            TGoodsSet goodsSet = SelectedGoodsSet;
            string name = getName(textBoxOptionCategoryName, "옵션 분류");
            if (!GoodsUtils.canEditGoodsSet(goodsSet) || string.IsNullOrEmpty(name))
            {
                return;
            }
            string optionCategoryId = GoodsUtils.getNewGoodsOptionId();
            // Option categories get their display order from the set, in the same way as
            // categories, and a negative result stops the insert.
            int displayOrder = _dao.getGoodsOptionCategoryNextDisplayOrder(goodsSet.goods_set_id);
            if (string.IsNullOrEmpty(optionCategoryId) || displayOrder < 0
                || _dao.insertGoodsOptionCategory(goodsSet.goods_set_id, optionCategoryId, name, string.Empty, checkBoxOptionCategoryRequired.Checked ? "Y" : "N",
                                                  OptionCategoryMaxChoiceInput, displayOrder) < 0)
            {
                ToastsManager.toastsError("옵션 분류를 추가 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateOptionCategoryList(optionCategoryId);
        }

        private void buttonOptionCategorySave_Click(object sender, EventArgs e)
        {
            TGoodsOptionCategory optionCategory = SelectedOptionCategory;
            string name = optionCategory == null ? null : getName(textBoxOptionCategoryName, "옵션 분류");
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            // Only the name, the required flag and the max choice are written.
            if (_dao.updateGoodsOptionCategory(optionCategory.goods_option_category_id, name, goods_option_category_required: checkBoxOptionCategoryRequired.Checked ? "Y" : "N",
                                               goods_option_category_max_choice: OptionCategoryMaxChoiceInput) == false)
            {
                ToastsManager.toastsError("옵션 분류를 저장 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateOptionCategoryList(optionCategory.goods_option_category_id);
        }

        private void buttonOptionCategoryDelete_Click(object sender, EventArgs e)
        {
            TGoodsOptionCategory optionCategory = SelectedOptionCategory;
            if (optionCategory == null
                || MessageBox.AskYesNo(this, string.Format("'{0}' 옵션 분류와 분류의 옵션을 삭제 하시겠습니까?", optionCategory.goods_option_category_name)) != DialogResult.Yes)
            {
                return;
            }
            // Removes the option category with its options; the goods list is not reloaded here,
            // but the goods editor is refreshed through updateOptionCategoryList.
            if (_dao.resetGoodsOptionCategoryByGoodsOptionCategoryId(optionCategory.goods_option_category_id) < 0)
            {
                ToastsManager.toastsError("옵션 분류를 삭제 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateOptionCategoryList(null);
        }

        #endregion 옵션 분류

        #region 옵션

        private void updateOptionList(string selectOptionId)
        {
            TGoodsOptionCategory optionCategory = SelectedOptionCategory;
            // A null option category clears the option list, which in turn clears the option
            // editor.
            fillListView(listViewOption, optionCategory == null ? null : _dao.selectGoodsOption(optionCategory.goods_option_category_id),
                o => new string[] { o.goods_option_name, o.goods_option_price.ToString("#,##0") },
                o => o.goods_option_id, selectOptionId);
            updateOptionEditor();
        }

        private void updateOptionEditor()
        {
            TGoodsOption option = SelectedOption;
            textBoxOptionName.Text = option?.goods_option_name ?? string.Empty;
            // A null option gives empty boxes, and an empty price box is later saved as 0.
            textBoxOptionPrice.Text = option?.goods_option_price.ToString() ?? string.Empty;
        }

        private void listViewOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateOptionEditor();
        }

        private void buttonOptionAdd_Click(object sender, EventArgs e)
        {
            TGoodsOptionCategory optionCategory = SelectedOptionCategory;
            if (optionCategory == null)
            {
                MessageBox.Inform(this, "옵션을 추가할 옵션 분류를 선택해주세요");
                return;
            }
            // isGoods is false, so an empty option price is allowed and saved as 0.
            if (!getNameAndPrice(textBoxOptionName, textBoxOptionPrice, "옵션", false, out string name, out int price))
            {
                return;
            }
            string optionId = GoodsUtils.getNewGoodsOptionId();
            // A new option goes last, at count + 1, within its option category; a negative count
            // stops the insert.
            int count = _dao.getGoodsOptionCount(optionCategory.goods_option_category_id);
            if (string.IsNullOrEmpty(optionId) || count < 0
                || _dao.insertGoodsOption(optionCategory.goods_option_category_id, optionId, name, string.Empty, string.Empty, price, count + 1, "N", string.Empty, "N", 0) < 0)
            {
                ToastsManager.toastsError("옵션을 추가 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateOptionList(optionId);
        }

        private void buttonOptionSave_Click(object sender, EventArgs e)
        {
            TGoodsOption option = SelectedOption;
            if (option == null || !getNameAndPrice(textBoxOptionName, textBoxOptionPrice, "옵션", false, out string name, out int price))
            {
                return;
            }
            // Only the name and price of the option are changed.
            if (_dao.updateGoodsOption(option.goods_option_id, name, goods_option_price: price) == false)
            {
                ToastsManager.toastsError("옵션을 저장 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateOptionList(option.goods_option_id);
        }

        private void buttonOptionDelete_Click(object sender, EventArgs e)
        {
            TGoodsOption option = SelectedOption;
            if (option == null || MessageBox.AskYesNo(this, string.Format("'{0}' 옵션을 삭제 하시겠습니까?", option.goods_option_name)) != DialogResult.Yes)
            {
                return;
            }
            // A negative result from the reset counts as failure; on success the option list is
            // reloaded with nothing selected.
            if (_dao.resetGoodsOptionByGoodsOptionId(option.goods_option_id) < 0)
            {
                ToastsManager.toastsError("옵션을 삭제 할 수 없습니다.", 10000);
                return;
            }
            GlobalValue.NeedGoodsRefresh = true;
            updateOptionList(null);
        }

        #endregion 옵션
    }
}
