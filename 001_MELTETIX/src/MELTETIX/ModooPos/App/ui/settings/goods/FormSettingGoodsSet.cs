using System;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.settings.goods
{
    /// <summary>
    /// 상품 세트 관리 (설정 화면의 상품 세트 탭). 자체(매장) 상품 세트를 만들고 이름/설명을 바꾸거나 지운다.
    /// 본사 상품 세트와 자동으로 만들어지는 세트(배달앱, MATE CONNECT)는 보기만 한다.
    /// </summary>
    public partial class FormSettingGoodsSet : Form
    {
        private readonly DaoBaseCRM _dao;

        public FormSettingGoodsSet(DaoBaseCRM dao)
        {
            InitializeComponent();

            _dao = dao ?? new DaoBaseCRM();
            updateList(null);
        }

        private TGoodsSet SelectedGoodsSet => listViewGoodsSet.SelectedItems.Count > 0 ? listViewGoodsSet.SelectedItems[0].Tag as TGoodsSet : null;

        private static bool isEditable(TGoodsSet goodsSet)
        {
            return goodsSet == null || (GoodsUtils.isUserGoodsSet(goodsSet.goods_set_type) && !GoodsUtils.isAutoGenerateGoodsSet(goodsSet));
        }

        private void updateList(string selectGoodsSetId)
        {
            listViewGoodsSet.BeginUpdate();
            listViewGoodsSet.Items.Clear();
            _dao.selectGoodsSet(use_flag: "Y")?.ToList().ForEach(o =>
            {
                var item = new ListViewItem(new string[]
                {
                    o.goods_set_name,
                    GoodsUtils.getGoodsSetTypeDisplayText(o),
                    o.goods_set_description,
                    (o.update_date ?? o.create_date)?.ToString("yyyy-MM-dd") ?? string.Empty
                });
                item.Tag = o;
                listViewGoodsSet.Items.Add(item);
                if (selectGoodsSetId != null && string.Compare(o.goods_set_id, selectGoodsSetId) == 0)
                {
                    item.Selected = true;
                }
            });
            listViewGoodsSet.EndUpdate();
            updateEditor();
        }

        private void updateEditor()
        {
            TGoodsSet goodsSet = SelectedGoodsSet;
            bool editable = isEditable(goodsSet);

            textBoxName.Text = goodsSet?.goods_set_name ?? string.Empty;
            textBoxDescription.Text = goodsSet?.goods_set_description ?? string.Empty;
            textBoxName.ReadOnly = textBoxDescription.ReadOnly = !editable;
            buttonSave.Enabled = editable;
            buttonDelete.Enabled = goodsSet != null && editable;
            labelReadOnly.Text = editable ? string.Empty : "본사 상품 세트와 자동으로 만들어진 상품 세트는 바꿀 수 없습니다.";
        }

        private void listViewGoodsSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateEditor();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            listViewGoodsSet.SelectedItems.Clear();
            updateEditor();
            textBoxName.Focus();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                ToastsManager.toastsInformation("상품 세트 이름을 입력 하십시오.", 5000);
                textBoxName.Focus();
                return;
            }
            string description = textBoxDescription.Text.Trim();

            TGoodsSet goodsSet = SelectedGoodsSet;
            if (goodsSet == null)
            {
                string goodsSetId = Guid.NewGuid().ToString("N").Substring(0, 16);
                if (_dao.insertGoodsSet(goodsSetId, name, "U", null, description) < 0)
                {
                    ToastsManager.toastsError("상품 세트를 추가 할 수 없습니다.", 10000);
                    return;
                }
                updateList(goodsSetId);
            }
            else
            {
                if (_dao.updateGoodsSet(goodsSet.goods_set_id, name, goods_set_description: description) == false)
                {
                    ToastsManager.toastsError("상품 세트를 저장 할 수 없습니다.", 10000);
                    return;
                }
                updateList(goodsSet.goods_set_id);
            }
            ToastsManager.toastsInformation("상품 세트를 저장 하였습니다.", 5000);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            TGoodsSet goodsSet = SelectedGoodsSet;
            if (goodsSet == null || !isEditable(goodsSet))
            {
                return;
            }
            if (MessageBox.AskYesNo(this, string.Format("'{0}' 상품 세트를 삭제 하시겠습니까?", goodsSet.goods_set_name)) != DialogResult.Yes)
            {
                return;
            }
            if (_dao.deleteGoodsSet(goodsSet.goods_set_id) == false)
            {
                ToastsManager.toastsError("상품 세트를 삭제 할 수 없습니다.", 10000);
                return;
            }
            updateList(null);
        }
    }
}
