/*
 * Edits one table's name and linked device. onLoad fills in the floor name and the current table
 * name. It also builds the device list with a no-device entry first and preselects the table's
 * current device. onShown puts focus in the name box. On OK the passed-in TTable is changed in
 * place and kept as the result, and getShopTable hands it back after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 테이블 설정 : 테이블 이름과 연결할 오더탭(장치)을 고른다. 확인하면 getShopTable() 이 바뀐 테이블을 돌려준다.
    /// </summary>
    public partial class FormShopTableEditSetting : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly DaoBaseCRM mDao = new DaoBaseCRM();
        private readonly TTable mShopTable;
        /// <summary>
        /// This stays null unless OK passes validation, so after a cancel getShopTable returns
        /// null.
        /// </summary>
        private TTable mResult = null;

        /// <summary>
        /// 장치 목록의 첫 항목 : 장치를 연결하지 않는다.
        /// </summary>
        private const string NO_DEVICE = "연결 안함";

        public FormShopTableEditSetting(TTable shopTable)
        {
            InitializeComponent();
            mShopTable = shopTable;
        }

        /// <summary>
        /// 확인으로 닫혔을 때 이름과 장치가 바뀐 테이블, 그렇지 않으면 null.
        /// </summary>
        public TTable getShopTable()
        {
            return mResult;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            // A missing floor name shows as empty text.
            this.labelFloorNameValue.Text = mDao.TFloor_SelectFloorNameByTableID(mShopTable.table_id) ?? string.Empty;
            this.tbTableName.Text = mShopTable.table_name;

            this.comboBoxDevice.Items.Clear();
            // NO_DEVICE is always at index 0, and buttonOk_Click relies on that to store an empty
            // device id.
            this.comboBoxDevice.Items.Add(NO_DEVICE);
            this.comboBoxDevice.SelectedIndex = 0;

            IList<TDevice> devices = mDao.TDevice_SelectAllData();
            if (devices != null)
            {
                foreach (TDevice device in devices)
                {
                    // Device ids are added in the DAO's order. A matching id becomes selected;
                    // otherwise the selection stays on NO_DEVICE, including when the stored id is
                    // no longer listed.
                    int index = this.comboBoxDevice.Items.Add(device.device_id);
                    if (!string.IsNullOrEmpty(mShopTable.device_id) && mShopTable.device_id == device.device_id)
                    {
                        this.comboBoxDevice.SelectedIndex = index;
                    }
                }
            }
        }

        public override void onShown(object sender, EventArgs e)
        {
            base.onShown(sender, e);
            this.tbTableName.Focus();
            // Selecting all lets typing replace the current name.
            this.tbTableName.SelectAll();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // After trimming, a name of only spaces counts as empty; it is rejected and focus goes
            // back to the box.
            string tableName = this.tbTableName.Text.Trim();
            if (string.IsNullOrEmpty(tableName))
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "테이블 이름을 입력해주세요");
                this.tbTableName.Focus();
                return;
            }

            mShopTable.table_name = tableName;
            // Index 0, or no selection (-1), stores an empty device id.
            mShopTable.device_id = this.comboBoxDevice.SelectedIndex > 0 ? this.comboBoxDevice.SelectedItem.ToString() : string.Empty;
            // The caller's own object is changed, so it holds the new name and device whether or
            // not getShopTable is read.
            mResult = mShopTable;

            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
