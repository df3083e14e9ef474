/*
 * Lets a shop edit its floor and table layout. Floors are read from the DAO into a summary list
 * view. Selecting a floor loads that floor, its tables and the open day's shop orders into the
 * fields m_TFloor, m_listShopTables and m_listShopOrder, and a new ShopTableControl.ShopTableData
 * is built from them for the preview. Floor registration, floor change, floor deletion and the
 * server table download all pass through IsFinishShopOrder first. Each successful write re-uploads
 * table data through ShopTableMgr and rebuilds the list views. A second list view shows order-tab
 * devices and whether a table is linked to each one, and in user mode only the server download
 * button stays enabled.
 */
using log4net;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.mopo.table;
using MELTETIX.ModooPos.App.ui.control;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.setting;
using MELTETIX.ModooPos.App.Properties;
using System;
using System.Collections;
using System.ServiceProcess;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using IBatisNet.DataMapper;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// Holds no table data of its own apart from the caches below. Every read and write goes
    /// through the DaoBaseCRM handed to the constructor, so the form and its caller share one data
    /// source.
    /// </summary>
    public class FormManager_ShopTableSmartPro : System.Windows.Forms.Form
    {

        #region 멤버 변수

        /// <summary>
        /// Lower bound shown in lblFloorNumberDesc as "(1 ~ )". CheckValidation writes it back into
        /// tbFloorNumber when a value of zero or below is rejected.
        /// </summary>
        private readonly int MIN_FLOOR_NUMBER = 1;
        /// <summary>
        /// Read once from application settings when the form instance is created.
        /// </summary>
        private readonly int MAX_TABLE_COUNT = MELTETIX.ModooPos.App.Properties.Settings.Default.TABLE_COUNT_PRO_MAX;
        private readonly int MIN_TABLE_START_NUMBER = 1;
        /// <summary>
        /// This range only feeds the text of lblTableStartNumberDesc, which the designer sets
        /// invisible.
        /// </summary>
        private readonly int MAX_TABLE_START_NUMBER = 800;

        /// <summary>
        /// Floor shown in the preview. UpdateShopTableInfo sets it to null before each lookup, so a
        /// floor that is missing or fails to load leaves null, not the previous floor.
        /// </summary>
        private TFloor m_TFloor = null;
        /// <summary>
        /// Shop orders of the open sales date, each with OrderGoodsList filled. It is cleared when
        /// sales are closed.
        /// </summary>
        private List<Order> m_listShopOrder = null;
        /// <summary>
        /// Tables of the previewed floor. It is null when that floor has no tables or the lookup
        /// threw.
        /// </summary>
        private List<TTable> m_listShopTables = null;
        /// <summary>
        /// Devices from the most recent Update_DeviceListView call.
        /// </summary>
        private List<TDevice> m_deviceList = null;

        /// <summary>
        /// When true, refreshOrderPosMode disables every top-level control except
        /// m_DownloadTableDataBtn.
        /// </summary>
        private bool _userMode;
        private DaoBaseCRM mDao;

        /// <summary>
        /// InitializeComponent must run before any control is touched. The constructor does not
        /// apply the mode; InitControls does that at Load through refreshOrderPosMode.
        /// </summary>
        public FormManager_ShopTableSmartPro(DaoBaseCRM dao, bool userMode)
        {
            InitializeComponent();
            this.mDao = dao;
            this._userMode = userMode;
        }

        /// <summary>
        /// Walks only this.Controls, so controls nested in panelEdit follow the panel's Enabled
        /// state and are not visited one by one. The order is blanket enable first, then restrict,
        /// so a free user never keeps the editing controls enabled.
        /// </summary>
        public void refreshOrderPosMode()
        {
            if (_userMode)
            {
                // 무료 버전일 경우 테이블 다운로드 버튼만 사용할 수 있도록 한다.
                foreach (Control ctrl in this.Controls)
                {
                    // The comparison makes the download button the only control left enabled;
                    // everything else, including panelEdit and the list view, is disabled.
                    ctrl.Enabled = ctrl == m_DownloadTableDataBtn;
                }
            }
            else
            {
                foreach (Control ctrl in this.Controls)
                {
                    ctrl.Enabled = true;
                }

                // Applied after the blanket enable so it overrides it. Free users lose the floor
                // list, the edit panel and the register button, but keep the preview and the
                // device controls.
                bool bValue = !CommonUtil.IsFreeUser(true);
                this.listViewShopTableSummary.Enabled = this.panelEdit.Enabled = this.btnRegShopTable.Enabled = bValue;
            }
        }

        /// <summary>
        /// Stores the mode and applies it at once, so a caller can switch the mode while the form
        /// is open.
        /// </summary>
        public void setUserMode(bool userMode)
        {
            this._userMode = userMode;
            refreshOrderPosMode();
        }
        #endregion

        #region 이벤트 핸들러

        /// <summary>
        /// 폼 로드
        /// </summary>
        private void FormManager_ShopTableSmartPro_Load(object sender, System.EventArgs e)
        {
            // Order-tab device data is downloaded before anything else, so the device list drawn
            // at the end of Load reflects it. A false result does not stop the load.
            ShopTableMgr.DownloadOrderTabData(this);

            // InitControls fills the preview for floor 1 before the list exists. InitLVHeader then
            // replaces the designer columns, and FillShopTableSummaryList adds the rows.
            this.InitControls();
            this.InitLVHeader();
            this.FillShopTableSummaryList();

            // Selecting the first row raises SelectedIndexChanged, which reloads the text boxes
            // and the preview for that row's floor.
            if (listViewShopTableSummary.Items.Count > 0)
                listViewShopTableSummary.Items[0].Selected = true;

            Update_DeviceListView();
        }

        #endregion

        #region 멤버 변수 초기화 함수


        /// <summary>
        /// 컨트롤 초기화
        /// </summary>
        private void InitControls()
        {
            // Same free-user restriction as refreshOrderPosMode. The refreshOrderPosMode call at
            // the end of this method applies it again together with the user mode.
            this.listViewShopTableSummary.Enabled = this.panelEdit.Enabled = this.btnRegShopTable.Enabled = !CommonUtil.IsFreeUser(true);
            InitTextboxs();

            this.lblFloorNumberDesc.Text = string.Format("({0} ~ )", MIN_FLOOR_NUMBER.ToString());
            this.lblTableStartNumberDesc.Text = string.Format("({0} ~ {1})", MIN_TABLE_START_NUMBER.ToString(), MAX_TABLE_START_NUMBER.ToString());
            // Both size combos offer 1 to 8, so a floor grid is at most 8 by 8, which is 64
            // tables.
            String[] rcCount = { "1", "2", "3", "4", "5", "6", "7", "8" };
            String[] rowCount = { "1", "2", "3", "4", "5", "6", "7", "8" };

            this.comboBoxRow.Items.AddRange(rcCount);
            this.comboBoxColumn.Items.AddRange(rowCount);

            // 입력 이벤트로인해 선 처리
            UpdateShopTableInfo();
            // Both loads default to display order 1 and must run before the ShopTableData below
            // reads the fields.
            UpdateShopTableList();

            // shop 주문정보 업데이트
            UpdateShopOrderList();

            // The preview control reads the three fields only when a new ShopTableData is
            // assigned, so it must be rebuilt after every reload of them.
            this.ctrlShopTable.Data = new ShopTableControl.ShopTableData(1, this.m_listShopTables, this.m_listShopOrder, this.m_TFloor);
            refreshOrderPosMode();
        }

        /// <summary>
        /// 텍스트 초기화
        /// </summary>
        private void InitTextboxs()
        {
            ResetTextboxs();
        }

        /// <summary>
        /// Clears the three text boxes only; the size combos keep their selection.
        /// </summary>
        private void ResetTextboxs()
        {
            this.tbFloorNumber.Text = this.tbFloorName.Text = this.tbTableStartNumber.Text = string.Empty;
            
        }

        /// <summary>
        /// 헤더 초기화
        /// </summary>
        private void InitLVHeader()
        {
            // Clearing removes the seven designer columns, which include a start-number column.
            // The six added here match the SubItems order written by both fill methods.
            this.listViewShopTableSummary.Columns.Clear();
            this.listViewShopTableSummary.Columns.Add("번호", 50, HorizontalAlignment.Right);
            this.listViewShopTableSummary.Columns.Add("층번호", 80, HorizontalAlignment.Center);
            this.listViewShopTableSummary.Columns.Add("층이름", 100, HorizontalAlignment.Center);
            this.listViewShopTableSummary.Columns.Add("가로크기", 80, HorizontalAlignment.Center);
            this.listViewShopTableSummary.Columns.Add("세로크기", 80, HorizontalAlignment.Center);
            this.listViewShopTableSummary.Columns.Add("테이블수", 80, HorizontalAlignment.Center);
        }

        #endregion

        #region UI 갱신 함수

        /// <summary>
        /// 층 - 테이블 목록 갱신
        /// </summary>
        private void FillShopTableSummaryList(bool keepSelection = false)
        {
            // With keepSelection, the selected item's Tag is read before the list is cleared,
            // because Items.Clear drops the selection.
            QUADARIO.CydeNia.App.Model.ShopTableSummary selected = null;
            if (keepSelection && this.listViewShopTableSummary.SelectedItems.Count > 0)
                selected = this.listViewShopTableSummary.SelectedItems[0].Tag as QUADARIO.CydeNia.App.Model.ShopTableSummary;

            // Clearing leaves nothing selected. SelectedIndexChanged then returns early, so the
            // preview is not reloaded until a row is selected again.
            this.listViewShopTableSummary.Items.Clear();
            this.listViewShopTableSummary.FullRowSelect = true;

            IList<TFloor> list = mDao.TFloor_SelectAllData();

            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    TFloor tFloor = list[i];

                    // The first column is the 1-based position in the DAO result, not
                    // display_order. Floors with display orders 1 and 3 show as rows "1" and "2"
                    // with floor numbers 1 and 3.
                    ListViewItem item = new ListViewItem((i + 1).ToString());
                    // The table count is the grid product, for example 4 columns by 5 rows gives
                    // 20.
                    var totalTableCnt = tFloor.floor_cols * tFloor.floor_rows;

                    //  번호|	층번호|	층이름|	가로크기|	세로크기|	테이블수
                    item.SubItems.Add(tFloor.display_order.ToString());
                    item.SubItems.Add(tFloor.floor_name);
                    item.SubItems.Add(tFloor.floor_cols.ToString());
                    item.SubItems.Add(tFloor.floor_rows.ToString());
                    item.SubItems.Add(totalTableCnt.ToString());
                    // The TFloor stored in Tag is read back by the selection and delete handlers.
                    item.Tag = tFloor;

                    this.listViewShopTableSummary.Items.Add(item);
                }
            }

            // Without keepSelection the edit text boxes are cleared, since they described a row of
            // the list that was just rebuilt.
            if (keepSelection)
            {
                if (selected != null)
                    this.listViewShopTableSummary.Items.Cast<ListViewItem>().Where(i => i.SubItems[1].Text == selected.FLOOR_NUMBER.ToString());
            }
            else ResetTextboxs();

        }

        /// <summary>
        /// Looks the floor up by display_order, not by floor_id. An exception is only written to
        /// the console and leaves m_TFloor null.
        /// </summary>
        private void UpdateShopTableInfo(int nFloor = 1)
        {
            try
            {
                m_TFloor = null;
                TFloor tFloor = mDao.TFloor_SelectDataByDisplay_order(nFloor);

                if (tFloor != null)
                {
                    m_TFloor = tFloor;
                } 
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Reads the floor again by display order to get its floor_id. If no floor has that order,
        /// reading floor_id throws, the catch logs it, and m_listShopTables stays null.
        /// </summary>
        private void UpdateShopTableList(int nFloor = 1)
        {
            try
            {
                m_listShopTables = null;
                TFloor tFloor = mDao.TFloor_SelectDataByDisplay_order(nFloor);

                IList<TTable> list = this.mDao.TTable_SelectDataListByFloorId(tFloor.floor_id);
                if (list != null && list.Count > 0)
                {
                    // The `as` cast gives null when the DAO returns an IList that is not a
                    // List<TTable>, and the preview then gets null tables.
                    m_listShopTables = list as List<TTable>;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Clears the cached orders first, so a closed sales day leaves an empty list, or null if
        /// nothing was loaded before.
        /// </summary>
        private void UpdateShopOrderList()
        {
            if (m_listShopOrder != null)
                m_listShopOrder.Clear();

            if (!GlobalValue.IsSalesOpened)
                return;

            // shop 주문 정보 업데이트
            try
            {
                IList<Order> listMainOrder = null;

                // Parameters for the mapped query: two status codes and the current sales date.
                Hashtable param = new Hashtable();
                param.Add("STATUS1", "S");
                param.Add("STATUS2", "D");
                param.Add("SALES_DATE", GlobalValue.SalesDate);

                listMainOrder = mDao.SelectMainShopOrderList(param);
                m_listShopOrder = listMainOrder as List<Order>;

                if (m_listShopOrder != null && m_listShopOrder.Count > 0)
                {
                    foreach (Order order in m_listShopOrder)
                    {
                        if (order != null)
                        {
                            // Goods are loaded with one DAO call per order, so the cost grows with
                            // the number of open orders.
                            order.OrderGoodsList = mDao.V2SelectOrderGoods(order);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #endregion

        #region 좌측 컨트롤

        private void FormManager_ShopTableSmartPro_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 사용자가 입력한 값을 체크한다.
        /// </summary>
        private bool CheckValidation()
        {
            int nFloorNumber = 0;
            String strFloorName = this.tbFloorName.Text;

            if (int.TryParse(this.tbFloorNumber.Text, out nFloorNumber) == false)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "층번호를 숫자로 입력해주세요");
                this.tbFloorNumber.Focus();
                return false;
            }
            // A zero or negative number is replaced with MIN_FLOOR_NUMBER, and the user must press
            // the button again.
            if (nFloorNumber <= 0)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "층번호는 0보다는 큰 값으로 입력해주세요");
                this.tbFloorNumber.Text = this.MIN_FLOOR_NUMBER.ToString();
                return false;
            }

            if (string.IsNullOrEmpty(strFloorName))
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "층이름을 입력해주세요");
                this.tbFloorName.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 매장 주문건이 남아있는지 여부 조회
        /// </summary>
        /// <returns></returns>
        private bool IsFinishShopOrder()
        {
            // Counts the open day's store orders with the DAO's flag 1. A null result or closed
            // sales counts as 0, so floors and tables can then be edited freely.
            int iCount = GlobalValue.IsSalesOpened ? mDao.selectMainOrderListStore(GlobalValue.SalesDate, 1)?.Count ?? 0 : 0;

            // 미완료 건이 있으면 알림 후 중지
            if (iCount > 0)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform("매장 주문건 중 결제가 완료되지 않은 주문이 있습니다." +
                    "\n테이블 수정은 모든 주문이 완료 되어야 가능합니다.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the registration dialog. Only an OK result re-uploads table data and rebuilds the
        /// list with the first row selected.
        /// </summary>
        private void btnRegShopTable_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (IsFinishShopOrder() == false)
                    return;

                {
                    FormInputShopTableSummary frmNewShopTable = new FormInputShopTableSummary();

                    if (frmNewShopTable.ShowDialog(this) == DialogResult.OK)
                    {
                        // DB 갱신
                        ShopTableMgr.UploadShopTableDataFromDB(null);

                        FillShopTableSummaryList();
                        if (this.listViewShopTableSummary.Items.Count > 0) this.listViewShopTableSummary.Items[0].Selected = true;

                    }
                    
                }
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(ex.Message);
                return;
            }
        }

        /// <summary>
        /// 층 - 테이블 수정
        /// </summary>
        private void btnModShopTable_Click(object sender, System.EventArgs e)
        {
            // Gated by IsFinishShopOrder and a selected row. It then rewrites the floor record and
            // regenerates all of that floor's table rows.
            try
            {
                if (IsFinishShopOrder() == false) return;

                //수정 할 층이 선택이 안됐을 땐 수정 할 수 없게 함
                if (this.listViewShopTableSummary.SelectedItems.Count <= 0){
                    MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "변경 할 층을 선택 해 주세요.");
                    return;
                }
                // The index is saved so the same row can be selected again after the list is
                // rebuilt.
                int nSelectIndex = this.listViewShopTableSummary.SelectedIndices[0];
                if (CheckValidation() == false)
                    return;
 
                //테이블, 층 info parsing
                String strFloorNumbers = this.tbFloorNumber.Text;
               
                String strFloorName = this.tbFloorName.Text;

                //층
                int nFloorNumbers = Convert.ToInt32(strFloorNumbers);
                TFloor tFloor = mDao.TFloor_SelectDataByDisplay_order(nFloorNumbers);
                // comboBoxColumn supplies floor_cols and comboBoxRow supplies floor_rows. Column 4
                // and row 3 give 12 tables. With no selection, Convert.ToString yields an empty
                // string, and int.Parse throws the FormatException caught below.
                int nTableRowCnt = int.Parse(Convert.ToString(this.comboBoxColumn.SelectedItem));
                int nTableColCnt = int.Parse(Convert.ToString(this.comboBoxRow.SelectedItem));
                int nTotalTableCnt = nTableRowCnt * nTableColCnt;

                //Info 갱신 필요정보 가로, 세로, 이름이 하나라도 변경 되지 않을시 수정 하지 않고 메시지 출력 하고 종료
                if (tFloor.floor_cols == nTableRowCnt && tFloor.floor_rows == nTableColCnt && tFloor.floor_name == strFloorName)
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("변경 사항이 없습니다.", 2000);
                    return;
                }
                // Existing tables are read before the delete so their names, ids and devices can
                // be carried over by display order.
                IList<TTable> IlistShopTable = mDao.TTable_SelectDataListByFloorId(tFloor.floor_id);
                List<TTable> listPreShopTable = IlistShopTable.ToList();

                tFloor.floor_name = strFloorName;
                tFloor.floor_cols = nTableRowCnt;
                tFloor.floor_rows = nTableColCnt;
                mDao.TFloor_UpdateData(tFloor);

                //DB 테이블 삭제
                mDao.TTable_DeleteDataByFloorID(tFloor.floor_id);
                List<TTable> wiatUpdateShopTableList = new List<TTable>();

                //새 테이블을 하나씩 추가
                for (int i = 1; i <= nTotalTableCnt; i++)
                {
                    TTable preShopTable = listPreShopTable.Find(x => x.display_order == i);

                    TTable shopTable = new TTable();
                    if (preShopTable != null)
                    {
                        shopTable.CreateData(tFloor.floor_id, preShopTable.table_name, ETableStatus.Available.ToString(), i, preShopTable.table_id, preShopTable.device_id);
                    }
                    else
                    {
                        shopTable.CreateData(tFloor.floor_id, i + "번", ETableStatus.Available.ToString(), i, "","");
                    }
                    
                    mDao.TTable_InsertData(shopTable);
                }
                // Uploads only after the floor and all table rows are written, so it sees the
                // final state.
                ShopTableMgr.UploadShopTableDataFromDB(mDao);


                //Update to List
                FillShopTableSummaryList();
                // Reuses the saved index, which assumes the floor keeps its position in the DAO
                // order.
                if (listViewShopTableSummary.Items.Count > 0) this.listViewShopTableSummary.Items[nSelectIndex].Selected = true;

                Update_DeviceListView();

                MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("층-테이블 정보가 수정되었습니다.", 2000);
            }
            catch (FormatException fe)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(fe.Message);
                return;
            }
        }

        /// <summary>
        /// 층 - 테이블 삭제
        /// </summary>
        private void btnDelShopTable_Click(object sender, System.EventArgs e)
        {
            // Refuses while unpaid orders exist, when only one floor is listed, without a selected
            // row, or when the user does not confirm.
            try
            {
                if (IsFinishShopOrder() == false) return;

                if (this.listViewShopTableSummary.Items.Count == 1)
                {
                    MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "기본 층정보는 삭제할 수 없습니다.");
                    return;
                }


                //삭제 할 층이 선택이 안됐을 땐 삭제 할 수 없게 함
                if (this.listViewShopTableSummary.SelectedItems.Count <= 0)
                {
                    MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "삭제 할 층을 선택 해 주세요.");
                    return;
                }
                if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "삭제한 층-테이블 정보는 복구할 수 없습니다.\n삭제하시겠습니까?") != System.Windows.Forms.DialogResult.Yes)
                    return;

                // The floor comes from the row's Tag, not from the text boxes.
                TFloor tFloor = (TFloor)listViewShopTableSummary.SelectedItems[0].Tag;
                string floorId = tFloor.display_order.ToString();
                //DB 삭제
                mDao.TFloor_DeleteOneData(tFloor.display_order);
                mDao.TTable_DeleteDataByFloorID(tFloor.floor_id);

                ShopTableMgr.UploadShopTableDataFromDB(mDao);

                //UI 포맷
                this.tbFloorNumber.Text = String.Empty;
                this.tbFloorName.Text = String.Empty;
                this.tbTableStartNumber.Text = String.Empty;

                //List 재설정
                FillShopTableSummaryList();
                // The first row is selected after deletion, which reloads the preview for that
                // floor.
                if (this.listViewShopTableSummary.Items.Count > 0) this.listViewShopTableSummary.Items[0].Selected = true;

                Update_DeviceListView();

                MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("선택한 층 정보가 삭제되었습니다.", 2000);
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(ex.Message);

                return;
            }
        }


        /// <summary>
        /// Copies the selected floor into the edit controls and rebuilds the preview from freshly
        /// loaded floor, table and order data.
        /// </summary>
        private void listViewShopTableSummary_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //선택자가 없으면 반환
            if (this.listViewShopTableSummary.SelectedItems.Count < 1)
                return;
            TFloor tFloor = (TFloor)this.listViewShopTableSummary.SelectedItems[0].Tag;

            this.tbFloorNumber.Text = tFloor.display_order.ToString();
            this.tbFloorName.Text = tFloor.floor_name;
            // btnModShopTable_Click later reads SelectedItem, not Text, from these combos.
            this.comboBoxColumn.Text = tFloor.floor_cols.ToString();
            this.comboBoxRow.Text = tFloor.floor_rows.ToString();


            UpdateShopTableInfo(tFloor.display_order);
            UpdateShopTableList(tFloor.display_order);
            UpdateShopOrderList();
            this.ctrlShopTable.Data = new ShopTableControl.ShopTableData(1, this.m_listShopTables, this.m_listShopOrder, this.m_TFloor);
        }

        private void panelEdit_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion

        #region 우측 컨트롤 

        /// <summary>
        /// Raised by ctrlShopTable.ButtonClick with the clicked ShopTableButton as sender. Cells
        /// without a table, or with display_order below 1, are ignored.
        /// </summary>
        private void buttonShopTable_Click(object sender, EventArgs e)
        {
            try
            {
                ShopTableButton tBtn = sender as ShopTableButton;
                if (tBtn == null)
                    return;

                TTable tShopTable = tBtn.Table;
                if (tShopTable == null)
                    return;

                if (tShopTable.display_order < 1)
                    return;

                FormShopTableEditSetting frm = new FormShopTableEditSetting(tShopTable);
                DialogResult result = frm.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    bool bResult = false;
                    // The dialog returns the edited table. A null result ends the handler with a
                    // toast and nothing is written.
                    tShopTable = frm.getShopTable();
                    if (tShopTable == null)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("테이블 정보를 확인 할 수 없습니다.", 2000);
                        return;

                    }
                    IList<MELTETIX.ModooPos.App.model.db.TTable> TTableList = this.mDao.TTable_SelectAllData();

                    // Every table that currently holds the chosen device_id has its device
                    // cleared. After the write below, that device stays only on the edited table.
                    foreach (MELTETIX.ModooPos.App.model.db.TTable table in TTableList)
                    {
                        if (table.device_id == tShopTable.device_id)
                        {
                            this.mDao.TTable_Update(table.table_id, table.table_name, table.table_status, "");                        
                        }                        
                    }
                    // 기존 등록 테이블 여부 확인
                    TTable tDbShopTable = this.mDao.TTable_SelectDataById(tShopTable.table_id);
                    // If no row exists with this table_id, a new row is inserted. The device chosen
                    // in the dialog is stored on that new row.
                    if (tDbShopTable == null)
                    {
                        TTable updateShopTable = new TTable();
                        updateShopTable.CreateData(tShopTable.floor_id, tShopTable.table_name, ETableStatus.Available.ToString(), tShopTable.display_order, "", tShopTable.device_id);
                        // 신규 등록
                        bResult = this.mDao.TTable_InsertData(updateShopTable);
                    }
                    else
                    {
                        // 기존 테이블 정보 수정
                        bResult = this.mDao.TTable_Update(tShopTable.table_id, tShopTable.table_name, tShopTable.table_status,tShopTable.device_id);                      
                    }

                    // On a failed insert or update, the handler stops before the upload and the
                    // refresh.
                    if (bResult == false)
                    {
                        MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "테이블 정보를 업데이트 할 수 없습니다.");
                        return;
                    }

                    ShopTableMgr.UploadShopTableDataFromDB(mDao);

                    // 수정된 층에 대한 갱신
                    UpdateShopTableInfo(this.mDao.TFloor_SelectFloorDisplayOrderByTableID(tShopTable.table_id));
                    UpdateShopTableList(this.mDao.TFloor_SelectFloorDisplayOrderByTableID(tShopTable.table_id));
                    UpdateShopOrderList();
                    this.ctrlShopTable.Data = new ShopTableControl.ShopTableData(1, this.m_listShopTables, this.m_listShopOrder, this.m_TFloor);

                    // Redrawn so the link column reflects the new device assignment.
                    Update_DeviceListView();
                }
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(ex.Message);
            }
        }

        /// <summary>
        /// A combo with no selection counts as 0, so the product is 0 until both sizes are chosen.
        /// </summary>
        private void comboBoxColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nColumnCnt = 0;
            int nRowCnt = 0;

            if (this.comboBoxColumn.SelectedIndex >= 0)
                nColumnCnt = int.Parse(this.comboBoxColumn.SelectedItem.ToString());
            if (this.comboBoxRow.SelectedIndex >= 0)
                nRowCnt = int.Parse(this.comboBoxRow.SelectedItem.ToString());

            int nTotalTableCnt = nColumnCnt * nRowCnt;
        }

        private void comboBoxRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nColumnCnt = 0;
            int nRowCnt = 0;

            if (this.comboBoxColumn.SelectedIndex >= 0)
                nColumnCnt = int.Parse(this.comboBoxColumn.SelectedItem.ToString());
            if (this.comboBoxRow.SelectedIndex >= 0)
                nRowCnt = int.Parse(this.comboBoxRow.SelectedItem.ToString());

            int nTotalTableCnt = nColumnCnt * nRowCnt;
        }

        #endregion



        #region 층-테이블, 층-테이블 배치 관련 코드

        /// <summary>
        /// 매장테이블 정보 다운로드 (mShop v1.0.1)
        /// </summary>
        private void m_DownloadTableDataBtn_Click(object sender, EventArgs e)
        {
            // Confirmation comes after the unpaid-order check. A false result from
            // ShopTableMgr.DownloadShopTableData stops the handler before any global value
            // changes.
            try
            {
              

                if (IsFinishShopOrder() == false) return;  // 매장주문: 미완료이면 return

                if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo("현재 테이블 정보를 모두 삭제하고 서버의 정보로 다운로드 받습니다.\r\n" +
                                            "계속 진행하시겠습니까?") != DialogResult.Yes)
                    return;


                // --------------------------------------------------
                // 테이블 데이터 파일 다운로드
                // --------------------------------------------------
                if (!ShopTableMgr.DownloadShopTableData(this))
                    return;


                // --------------------------------------------------
                // 글로벌 밸류 갱신
                // --------------------------------------------------
                GlobalValue.Floors = mDao.TFloor_SelectAllData()?.ToList();
                // The globals are rebuilt from the database after the download. TableDevices keeps
                // only tables whose device_id is not empty, and a null DAO result leaves the
                // globals null.
                GlobalValue.Tables = mDao.TTable_SelectAllData()?.ToList();
                GlobalValue.TableDevices = GlobalValue.Tables?.Where(t => !string.IsNullOrEmpty(t.device_id))?.ToList();


                MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("테이블 정보 다운로드 완료.", 2000);
                // Uses the default display order 1, so after a download the list shows floor 1
                // selected.
                UpdateMopo23TableUI();


            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(this, ex.Message);
            }
        }


        /// <summary>
        /// Rebuilds the floor list and selects the row at floor_num - 1, which assumes the floor
        /// with display order n sits at position n - 1. If no floor has that order, the
        /// NullReferenceException is not caught here and reaches the caller's handler.
        /// </summary>
        private void UpdateMopo23TableUI(int floor_num = 1)
        {
            try
            {

                // 전체 층 조회

                // 그중에서 display_order 값에 따른 층 가져오기

                // 해당 층에 맞는 테이블 조회

                TFloor tFloor = mDao.TFloor_SelectDataByDisplay_order(floor_num);
                IList<TTable> dataList = this.mDao.TTable_SelectDataListByFloorId(tFloor.floor_id);

                string floorNum = tFloor.display_order.ToString();
                string floorName = tFloor.floor_name;

                List<TTable> tables = new List<TTable>();

                for (int i = 0; i < dataList.Count; i++)
                {
                    TTable tShopTables = dataList[i];
                    tables.Add(tShopTables);
                }


                FillMopo23ShopTableSummaryList();
                if (listViewShopTableSummary.Items.Count > 0) this.listViewShopTableSummary.Items[floor_num - 1].Selected = true;  // (floor_num - 1) : 1층 보이게 하려면 floor_num = 1



            }
            catch (FormatException ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(this, ex.Message);
                return;
            }
        }



        /// <summary>
        /// 층 - 테이블 목록 갱신 (mshop v2.3용)
        /// </summary>
        /// <param name="keepSelection"></param>
        private void FillMopo23ShopTableSummaryList(bool keepSelection = false)
        {

            // Builds the same six-column rows and Tag as FillShopTableSummaryList, with the same
            // keepSelection and text-box reset behavior.
            QUADARIO.CydeNia.App.Model.ShopTableSummary selected = null;
            if (keepSelection && this.listViewShopTableSummary.SelectedItems.Count > 0)
                selected = this.listViewShopTableSummary.SelectedItems[0].Tag as QUADARIO.CydeNia.App.Model.ShopTableSummary;

            this.listViewShopTableSummary.Items.Clear();
            this.listViewShopTableSummary.FullRowSelect = true;

            IList<TFloor> list = mDao.TFloor_SelectAllData();
       

                // 1층 => 2층 => 3층...
                for (int i=0; i<list.Count; i++)
            {
                TFloor floorUsing = list[i];

                ListViewItem item = new ListViewItem((i + 1).ToString());
                var totalTableCnt = floorUsing.floor_cols * floorUsing.floor_rows;


                //  번호|	층번호|	층이름|	가로크기|	세로크기|	테이블수
                item.SubItems.Add(floorUsing.display_order.ToString());
                item.SubItems.Add(floorUsing.floor_name);
                item.SubItems.Add(floorUsing.floor_cols.ToString());
                item.SubItems.Add(floorUsing.floor_rows.ToString());
                item.SubItems.Add(totalTableCnt.ToString());
                item.Tag = floorUsing;


                this.listViewShopTableSummary.Items.Add(item);
            }

            if (keepSelection)
            {
                if (selected != null) listViewShopTableSummary.Items.Cast<ListViewItem>().Where(x => x.SubItems[1].Text == selected.FLOOR_NUMBER.ToString());
            }
            else ResetTextboxs();

        }


        /// <summary>
        /// 오더탭(장치) 목록 표시
        /// </summary>
        private void Update_DeviceListView()
        {
            // Each device row shows "Y" in the link column when any table's device_id equals the
            // device's id, otherwise "N". The columns follow the designer order: link, use flag,
            // product code, device id.
            try
            {
                m_deviceLView.Items.Clear();


                IList<TDevice> m_TDevice = this.mDao.TDevice_SelectAllData();

                if (m_TDevice != null)
                {
                    IList<TTable> m_TTable = this.mDao.TTable_SelectAllData();


                    m_deviceList = m_TDevice.ToList();
                    foreach (TDevice device in m_deviceList)
                    {

                        bool isLinkedTable = m_TTable.Any(t => t.device_id == device.device_id);

                        var row = new string[] {
                        isLinkedTable ? "Y" : "N",
                        device.use_flag,
                        device.product_code,
                        device.device_id,
                    };

                        var listItem = new ListViewItem(row);
                        listItem.Tag = device;

                        m_deviceLView.Items.Add(listItem);
                    }
                }

            }

            catch (Exception ex)
            {
                // Errors are shown through ShowException, and the list stays as far as it was
                // filled.
                MELTETIX.ModooPos.App.common.MessageBox.ShowException(ex, false);
            }
        }


        /// <summary>
        /// 오더탭(장치) 목록 다운로드 버튼 클릭
        /// </summary>
        private void m_ctrlDownloadDevice_Click(object sender, EventArgs e)
        {

            // 오더탭(장치) 다운로드
            if (!ShopTableMgr.DownloadOrderTabData(this))
                return;


            Update_DeviceListView();
            MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("다운로드 완료.", 2000);
        }

        #endregion



        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// Container for designer components such as imageList1, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbFloorName;
        private System.Windows.Forms.Button btnModShopTable;
        private System.Windows.Forms.Button btnRegShopTable;
        private System.Windows.Forms.ListView listViewShopTableSummary;
        private System.Windows.Forms.ColumnHeader chNo;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbTableStartNumber;
        /// <summary>
        /// Set read-only by the designer, so the floor number is filled only from the selected row.
        /// </summary>
        private System.Windows.Forms.TextBox tbFloorNumber;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Button btnDelShopTable;
        private System.Windows.Forms.Label lblTableStartNumberDesc;
        private System.Windows.Forms.Label lblFloorNumberDesc;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Runs in PREVIEW mode, and its ButtonClick is wired to buttonShopTable_Click.
        /// </summary>
        private MELTETIX.ModooPos.App.ui.control.ShopTableControl ctrlShopTable;
        private System.Windows.Forms.ComboBox comboBoxColumn;
        private System.Windows.Forms.ComboBox comboBoxRow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button m_DownloadTableDataBtn;
        /// <summary>
        /// Filled only by Update_DeviceListView; each item's Tag holds its TDevice.
        /// </summary>
        private System.Windows.Forms.ListView m_deviceLView;
        private System.Windows.Forms.ColumnHeader link;
        private System.Windows.Forms.ColumnHeader use_flag;
        private System.Windows.Forms.ColumnHeader product_code;
        private System.Windows.Forms.ColumnHeader device_id;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button m_ctrlDownloadDevice;

        /// <summary>
        /// Disposes the component container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Columns added here for listViewShopTableSummary are replaced by
        /// InitLVHeader at load, the start-number controls are hidden, and all event handlers of
        /// this form are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.comboBoxColumn = new System.Windows.Forms.ComboBox();
            this.comboBoxRow = new System.Windows.Forms.ComboBox();
            this.lblFloorNumberDesc = new System.Windows.Forms.Label();
            this.btnDelShopTable = new System.Windows.Forms.Button();
            this.tbFloorNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbFloorName = new System.Windows.Forms.TextBox();
            this.btnModShopTable = new System.Windows.Forms.Button();
            this.lblTableStartNumberDesc = new System.Windows.Forms.Label();
            this.tbTableStartNumber = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.btnRegShopTable = new System.Windows.Forms.Button();
            this.listViewShopTableSummary = new System.Windows.Forms.ListView();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.m_DownloadTableDataBtn = new System.Windows.Forms.Button();
            this.m_deviceLView = new System.Windows.Forms.ListView();
            this.link = new System.Windows.Forms.ColumnHeader();
            this.use_flag = new System.Windows.Forms.ColumnHeader();
            this.product_code = new System.Windows.Forms.ColumnHeader();
            this.device_id = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.m_ctrlDownloadDevice = new System.Windows.Forms.Button();
            this.ctrlShopTable = new MELTETIX.ModooPos.App.ui.control.ShopTableControl();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEdit
            // 
            this.panelEdit.BackColor = System.Drawing.Color.White;
            this.panelEdit.Controls.Add(this.comboBoxColumn);
            this.panelEdit.Controls.Add(this.comboBoxRow);
            this.panelEdit.Controls.Add(this.lblFloorNumberDesc);
            this.panelEdit.Controls.Add(this.btnDelShopTable);
            this.panelEdit.Controls.Add(this.tbFloorNumber);
            this.panelEdit.Controls.Add(this.label2);
            this.panelEdit.Controls.Add(this.label1);
            this.panelEdit.Controls.Add(this.label4);
            this.panelEdit.Controls.Add(this.label5);
            this.panelEdit.Controls.Add(this.tbFloorName);
            this.panelEdit.Controls.Add(this.btnModShopTable);
            this.panelEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEdit.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.panelEdit.Location = new System.Drawing.Point(545, 58);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(431, 166);
            this.panelEdit.TabIndex = 4;
            this.panelEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEdit_Paint);
            // 
            // comboBoxColumn
            // 
            this.comboBoxColumn.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboBoxColumn.FormattingEnabled = true;
            this.comboBoxColumn.Location = new System.Drawing.Point(128, 87);
            this.comboBoxColumn.Name = "comboBoxColumn";
            this.comboBoxColumn.Size = new System.Drawing.Size(52, 22);
            this.comboBoxColumn.TabIndex = 13;
            this.comboBoxColumn.SelectedIndexChanged += new System.EventHandler(this.comboBoxColumn_SelectedIndexChanged);
            // 
            // comboBoxRow
            // 
            this.comboBoxRow.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboBoxRow.FormattingEnabled = true;
            this.comboBoxRow.Location = new System.Drawing.Point(208, 87);
            this.comboBoxRow.Name = "comboBoxRow";
            this.comboBoxRow.Size = new System.Drawing.Size(52, 22);
            this.comboBoxRow.TabIndex = 13;
            this.comboBoxRow.SelectedIndexChanged += new System.EventHandler(this.comboBoxRow_SelectedIndexChanged);
            // 
            // lblFloorNumberDesc
            // 
            this.lblFloorNumberDesc.AutoSize = true;
            this.lblFloorNumberDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFloorNumberDesc.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblFloorNumberDesc.Location = new System.Drawing.Point(244, 25);
            this.lblFloorNumberDesc.Name = "lblFloorNumberDesc";
            this.lblFloorNumberDesc.Size = new System.Drawing.Size(38, 14);
            this.lblFloorNumberDesc.TabIndex = 12;
            this.lblFloorNumberDesc.Text = "(1 ~ )";
            // 
            // btnDelShopTable
            // 
            this.btnDelShopTable.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnDelShopTable.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDelShopTable.Location = new System.Drawing.Point(327, 60);
            this.btnDelShopTable.Name = "btnDelShopTable";
            this.btnDelShopTable.Size = new System.Drawing.Size(75, 35);
            this.btnDelShopTable.TabIndex = 9;
            this.btnDelShopTable.Text = "삭제";
            this.btnDelShopTable.UseVisualStyleBackColor = true;
            this.btnDelShopTable.Click += new System.EventHandler(this.btnDelShopTable_Click);
            // 
            // tbFloorNumber
            // 
            this.tbFloorNumber.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbFloorNumber.Location = new System.Drawing.Point(128, 19);
            this.tbFloorNumber.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tbFloorNumber.MaxLength = 10;
            this.tbFloorNumber.Name = "tbFloorNumber";
            this.tbFloorNumber.ReadOnly = true;
            this.tbFloorNumber.Size = new System.Drawing.Size(110, 21);
            this.tbFloorNumber.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(188, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "X";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(17, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "．가로 x 세로 크기 *";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(17, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "．층번호 *";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.label5.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.Location = new System.Drawing.Point(17, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 14);
            this.label5.TabIndex = 2;
            this.label5.Text = "．층이름 *";
            // 
            // tbFloorName
            // 
            this.tbFloorName.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbFloorName.Location = new System.Drawing.Point(128, 53);
            this.tbFloorName.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tbFloorName.MaxLength = 10;
            this.tbFloorName.Name = "tbFloorName";
            this.tbFloorName.Size = new System.Drawing.Size(110, 21);
            this.tbFloorName.TabIndex = 3;
            // 
            // btnModShopTable
            // 
            this.btnModShopTable.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnModShopTable.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnModShopTable.Location = new System.Drawing.Point(327, 17);
            this.btnModShopTable.Name = "btnModShopTable";
            this.btnModShopTable.Size = new System.Drawing.Size(75, 35);
            this.btnModShopTable.TabIndex = 8;
            this.btnModShopTable.Text = "변경";
            this.btnModShopTable.UseVisualStyleBackColor = true;
            this.btnModShopTable.Click += new System.EventHandler(this.btnModShopTable_Click);
            // 
            // lblTableStartNumberDesc
            // 
            this.lblTableStartNumberDesc.AutoSize = true;
            this.lblTableStartNumberDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTableStartNumberDesc.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTableStartNumberDesc.Location = new System.Drawing.Point(665, 238);
            this.lblTableStartNumberDesc.Name = "lblTableStartNumberDesc";
            this.lblTableStartNumberDesc.Size = new System.Drawing.Size(59, 14);
            this.lblTableStartNumberDesc.TabIndex = 11;
            this.lblTableStartNumberDesc.Text = "(1 ~ 800)";
            this.lblTableStartNumberDesc.Visible = false;
            // 
            // tbTableStartNumber
            // 
            this.tbTableStartNumber.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbTableStartNumber.Location = new System.Drawing.Point(549, 234);
            this.tbTableStartNumber.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tbTableStartNumber.MaxLength = 15;
            this.tbTableStartNumber.Name = "tbTableStartNumber";
            this.tbTableStartNumber.Size = new System.Drawing.Size(110, 21);
            this.tbTableStartNumber.TabIndex = 7;
            this.tbTableStartNumber.Visible = false;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Cursor = System.Windows.Forms.Cursors.Default;
            this.label69.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label69.Location = new System.Drawing.Point(438, 240);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(70, 14);
            this.label69.TabIndex = 6;
            this.label69.Text = "．시작번호 *";
            this.label69.Visible = false;
            // 
            // btnRegShopTable
            // 
            this.btnRegShopTable.Location = new System.Drawing.Point(413, 12);
            this.btnRegShopTable.Name = "btnRegShopTable";
            this.btnRegShopTable.Size = new System.Drawing.Size(126, 35);
            this.btnRegShopTable.TabIndex = 2;
            this.btnRegShopTable.Text = "층 등록";
            this.btnRegShopTable.UseVisualStyleBackColor = true;
            this.btnRegShopTable.Click += new System.EventHandler(this.btnRegShopTable_Click);
            // 
            // listViewShopTableSummary
            // 
            this.listViewShopTableSummary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader6,
            this.columnHeader5});
            this.listViewShopTableSummary.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.listViewShopTableSummary.FullRowSelect = true;
            this.listViewShopTableSummary.GridLines = true;
            this.listViewShopTableSummary.HideSelection = false;
            this.listViewShopTableSummary.Location = new System.Drawing.Point(16, 57);
            this.listViewShopTableSummary.MultiSelect = false;
            this.listViewShopTableSummary.Name = "listViewShopTableSummary";
            this.listViewShopTableSummary.Size = new System.Drawing.Size(523, 167);
            this.listViewShopTableSummary.SmallImageList = this.imageList1;
            this.listViewShopTableSummary.TabIndex = 3;
            this.listViewShopTableSummary.UseCompatibleStateImageBehavior = false;
            this.listViewShopTableSummary.View = System.Windows.Forms.View.Details;
            this.listViewShopTableSummary.SelectedIndexChanged += new System.EventHandler(this.listViewShopTableSummary_SelectedIndexChanged);
            // 
            // chNo
            // 
            this.chNo.Text = "번호";
            this.chNo.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "층번호";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 79;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "층이름";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 94;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "테이블수";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 79;
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 5;
            this.columnHeader1.Text = "가로";
            // 
            // columnHeader6
            // 
            this.columnHeader6.DisplayIndex = 6;
            this.columnHeader6.Text = "세로";
            // 
            // columnHeader5
            // 
            this.columnHeader5.DisplayIndex = 4;
            this.columnHeader5.Text = "시작번호";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 83;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 45);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(-10, -31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(271, 14);
            this.label9.TabIndex = 65;
            this.label9.Text = "배달 화면에서 상품을 배달해줄 배달원을 관리합니다. ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.Location = new System.Drawing.Point(12, 39);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(97, 15);
            this.label8.TabIndex = 1;
            this.label8.Text = "층별 테이블 등록";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(12, 12);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(235, 14);
            this.label62.TabIndex = 0;
            this.label62.Text = "매장 테이블을 우리 매장에 맞도록 수정합니다.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label7.Location = new System.Drawing.Point(12, 238);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 15);
            this.label7.TabIndex = 1;
            this.label7.Text = "미리보기";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(67, 239);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(248, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "-  테이블을 클릭하면 속성을 설정할 수 있습니다.";
            // 
            // m_DownloadTableDataBtn
            // 
            this.m_DownloadTableDataBtn.Location = new System.Drawing.Point(764, 12);
            this.m_DownloadTableDataBtn.Name = "m_DownloadTableDataBtn";
            this.m_DownloadTableDataBtn.Size = new System.Drawing.Size(212, 35);
            this.m_DownloadTableDataBtn.TabIndex = 67;
            this.m_DownloadTableDataBtn.Text = "서버에서 매장 테이블 정보 다운로드";
            this.m_DownloadTableDataBtn.UseVisualStyleBackColor = true;
            this.m_DownloadTableDataBtn.Click += new System.EventHandler(this.m_DownloadTableDataBtn_Click);
            // 
            // m_deviceLView
            // 
            this.m_deviceLView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.link,
            this.use_flag,
            this.product_code,
            this.device_id});
            this.m_deviceLView.FullRowSelect = true;
            this.m_deviceLView.HideSelection = false;
            this.m_deviceLView.Location = new System.Drawing.Point(736, 257);
            this.m_deviceLView.MultiSelect = false;
            this.m_deviceLView.Name = "m_deviceLView";
            this.m_deviceLView.Size = new System.Drawing.Size(240, 278);
            this.m_deviceLView.TabIndex = 68;
            this.m_deviceLView.UseCompatibleStateImageBehavior = false;
            this.m_deviceLView.View = System.Windows.Forms.View.Details;
            // 
            // link
            // 
            this.link.Text = "연동";
            this.link.Width = 40;
            // 
            // use_flag
            // 
            this.use_flag.Text = "사용";
            this.use_flag.Width = 40;
            // 
            // product_code
            // 
            this.product_code.Text = "제품 코드";
            this.product_code.Width = 70;
            // 
            // device_id
            // 
            this.device_id.Text = "장치 id";
            this.device_id.Width = 300;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(735, 237);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 14);
            this.label3.TabIndex = 69;
            this.label3.Text = "오더탭 목록";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Cursor = System.Windows.Forms.Cursors.Default;
            this.label11.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label11.Location = new System.Drawing.Point(735, 540);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(203, 28);
            this.label11.TabIndex = 70;
            this.label11.Text = "연동: 테이블과 연동중이면 Y, 아니면 N\r\n사용: 사용 가능한 장치이면 Y, 아니면 N\r\n";
            this.label11.Visible = false;
            // 
            // m_ctrlDownloadDevice
            // 
            this.m_ctrlDownloadDevice.Location = new System.Drawing.Point(776, 571);
            this.m_ctrlDownloadDevice.Name = "m_ctrlDownloadDevice";
            this.m_ctrlDownloadDevice.Size = new System.Drawing.Size(171, 32);
            this.m_ctrlDownloadDevice.TabIndex = 71;
            this.m_ctrlDownloadDevice.Text = "오더탭 목록 다운로드";
            this.m_ctrlDownloadDevice.UseVisualStyleBackColor = true;
            this.m_ctrlDownloadDevice.Click += new System.EventHandler(this.m_ctrlDownloadDevice_Click);
            // 
            // ctrlShopTable
            // 
            this.ctrlShopTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(222)))), ((int)(((byte)(231)))));
            this.ctrlShopTable.Font = new System.Drawing.Font("NanumBarunGothic", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ctrlShopTable.Location = new System.Drawing.Point(12, 257);
            this.ctrlShopTable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlShopTable.Name = "ctrlShopTable";
            this.ctrlShopTable.ShopTableMode = MELTETIX.ModooPos.App.ui.control.EShoTableMode.PREVIEW;
            this.ctrlShopTable.Size = new System.Drawing.Size(712, 345);
            this.ctrlShopTable.TabIndex = 66;
            this.ctrlShopTable.ButtonClick += new System.EventHandler(this.buttonShopTable_Click);
            // 
            // FormManager_ShopTableSmartPro
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(988, 615);
            this.ControlBox = false;
            this.Controls.Add(this.m_ctrlDownloadDevice);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_deviceLView);
            this.Controls.Add(this.m_DownloadTableDataBtn);
            this.Controls.Add(this.ctrlShopTable);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label62);
            this.Controls.Add(this.lblTableStartNumberDesc);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.listViewShopTableSummary);
            this.Controls.Add(this.tbTableStartNumber);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnRegShopTable);
            this.Controls.Add(this.label69);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormManager_ShopTableSmartPro";
            this.Text = "FormManager_ShopTableSmartPro";
            this.Load += new System.EventHandler(this.FormManager_ShopTableSmartPro_Load);
            this.Shown += new System.EventHandler(this.FormManager_ShopTableSmartPro_Shown);
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
