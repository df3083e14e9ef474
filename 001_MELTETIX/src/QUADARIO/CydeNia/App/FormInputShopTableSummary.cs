/*
 * Registers one floor and fills it with a grid of tables in the database. onLoad fills both size
 * combos with 1 to 8, preselects 3 columns by 4 rows, and suggests the next floor number and name.
 * When OK is clicked, CheckValidation checks the input and rejects a floor number that is already
 * in use. The floor is then inserted, followed by columns × rows tables that point at its
 * floor_id. The dialog closes with OK only after all of these steps have run.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 층 추가 : 층번호, 층이름, 가로/세로 크기를 받아 층과 (가로 x 세로) 개의 테이블을 DB 에 등록한다.
    /// 등록하면 DialogResult.OK 로 닫힌다.
    /// </summary>
    public partial class FormInputShopTableSummary : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly DaoBaseCRM mDao = new DaoBaseCRM();

        public FormInputShopTableSummary()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            // The same 1 to 8 list feeds both combos, so one floor holds at most 8 × 8 = 64
            // tables.
            String[] sizes = { "1", "2", "3", "4", "5", "6", "7", "8" };
            this.comboBoxColumn.Items.AddRange(sizes);
            this.comboBoxRow.Items.AddRange(sizes);

            // 기본 층과 같은 가로 3, 세로 4
            this.comboBoxColumn.SelectedItem = "3";
            this.comboBoxRow.SelectedItem = "4";

            // 다음 층번호
            int nextFloorNumber = (mDao.TFloor_SelectAllData()?.Count ?? 0) + 1;
            this.tbFloorNumber.Text = nextFloorNumber.ToString();
            this.tbFloorName.Text = string.Format("{0}층", nextFloorNumber);
        }

        /// <summary>
        /// 사용자가 입력한 값을 체크한다.
        /// </summary>
        private bool CheckValidation(out int nFloorNumber)
        {
            // The checks run in order and stop at the first failure, focusing the box to fix;
            // nFloorNumber is only meaningful when this returns true.
            if (int.TryParse(this.tbFloorNumber.Text, out nFloorNumber) == false)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "층번호를 숫자로 입력해주세요");
                this.tbFloorNumber.Focus();
                return false;
            }
            if (nFloorNumber <= 0)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "층번호는 0보다는 큰 값으로 입력해주세요");
                this.tbFloorNumber.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.tbFloorName.Text.Trim()))
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "층이름을 입력해주세요");
                this.tbFloorName.Focus();
                return false;
            }
            if (this.comboBoxColumn.SelectedIndex < 0 || this.comboBoxRow.SelectedIndex < 0)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "가로, 세로 크기를 선택해주세요");
                return false;
            }
            // The floor number doubles as the floor's display order, so any existing floor with
            // that display order makes the number taken.
            if (mDao.TFloor_SelectDataByDisplay_order(nFloorNumber) != null)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "이미 등록된 층번호입니다.");
                this.tbFloorNumber.Focus();
                return false;
            }
            return true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                int nFloorNumber;
                if (CheckValidation(out nFloorNumber) == false)
                    return;

                // These parses do not throw, because every item is a digit string and
                // CheckValidation has confirmed that both combos have a selection.
                int nCols = int.Parse(this.comboBoxColumn.SelectedItem.ToString());
                int nRows = int.Parse(this.comboBoxRow.SelectedItem.ToString());

                TFloor tFloor = new TFloor();
                // Rows are passed before columns here, so 3 columns by 4 rows is stored as rows 4,
                // columns 3.
                tFloor.CreateData(this.tbFloorName.Text.Trim(), ETableStatus.Available.ToString(), nRows, nCols, nFloorNumber, "");
                if (mDao.TFloor_InsertData(tFloor) == false)
                {
                    MELTETIX.ModooPos.App.common.MessageBox.Error(this, "층 정보를 저장 할 수 없습니다.");
                    return;
                }

                // 테이블을 하나씩 추가
                for (int i = 1; i <= nCols * nRows; i++)
                {
                    TTable shopTable = new TTable();
                    shopTable.CreateData(tFloor.floor_id, i + "번", ETableStatus.Available.ToString(), i, "", "");
                    mDao.TTable_InsertData(shopTable);
                }

                // Closes with OK only after the floor and every table insert have run, so callers
                // can reload on OK.
                close(DialogResult.OK);
            }
            catch (Exception ex)
            {
                // Any exception, whether from parsing or the DAO, is shown as a message and the
                // form stays open.
                MELTETIX.ModooPos.App.common.MessageBox.Error(this, ex.Message);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
