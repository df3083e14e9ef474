/*
 * Hosts the manager settings screen. On load it removes tabs that do not apply to the current
 * mode, then opens the starting tab. Each later tab selection rebuilds that tab's content, either
 * by embedding a child settings form or by calling the tab's Init routines. The delivery-staff
 * section lists staff from _dao with status and name or phone filters, copies the selected row
 * into edit fields, and registers or updates staff; afterwards it refreshes
 * GlobalValue.DeliveryMans and reloads the list focused on the affected employee number. The home
 * button hides the parent panel, refreshes goods when flagged and starts a background cloud backup
 * of settings.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.ui.settings.goods;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.settings
{
    /// <summary>
    /// 관리자 설정 화면  
    /// </summary>
    public partial class FormManager : Form, IMainFormChildFrm
    {
        private int _com0ComBaemin = 100;
        private int _com0ComYogiyo = 110;        
        private int _com0ComCoupangEats = 120;
        private int _com0ComSpecialDelivery = 130;
        private int _com0ComDdangyo = 140;

        ///  조리시간 설정
        private List<ItemDataInt> COOKING_TIMES = new List<ItemDataInt>
        {
            new ItemDataInt(0, "즉시"),
            new ItemDataInt(5, "5분"),
            new ItemDataInt(10, "10분"),
            new ItemDataInt(15, "15분"),
            new ItemDataInt(20, "20분"),
            new ItemDataInt(25, "25분"),
            new ItemDataInt(30, "30분"),
            new ItemDataInt(35, "35분"),
            new ItemDataInt(40, "40분"),
            new ItemDataInt(45, "45분"),
            new ItemDataInt(50, "50분"),
            new ItemDataInt(60, "60분"),
        };

        /// <summary>
        /// 해당 설정 화면 변경시(초기화, 종료) 설정값 저장 여부
        /// </summary>
        private bool _enabledSavePropertiesSettings = true;
        public bool isThisInvoked = true;
        byte[] bts = new byte[2048];
        //프린터 연동 프로그램을 위한 변수값 
        private string sMode = string.Empty;
        private string sTargetDataPath = string.Empty;

        /// <summary>
        /// 생성자
        /// </summary>
        public FormManager()
        {
            // InitializeComponent runs first because the memo text boxes and tab pages used below
            // are the designer-created controls it sets up.
            InitializeComponent();
            // The same _dao is handed to every embedded goods form and used by all delivery-staff
            // queries in this class, so it must exist before Load runs.
            _dao = new DaoBaseCRM();            
            // Pairs each memo slot number 1 to 6 with its text box, so memo code can reach a box
            // by its number.
            _memoControls = new List<KeyValuePair<int, Control>>
            {
                 new KeyValuePair<int, Control>(1, txtMemoText1)
                ,new KeyValuePair<int, Control>(2, txtMemoText2)
                ,new KeyValuePair<int, Control>(3, txtMemoText3)
                ,new KeyValuePair<int, Control>(4, txtMemoText4)
                ,new KeyValuePair<int, Control>(5, txtMemoText5)
                ,new KeyValuePair<int, Control>(6, txtMemoText6)                
            };
            // Load reads this as the tab to open first; 0 means the first tab left after the
            // mode-based removals.
            _initActiveTabIndex = 0;
            // Double buffering with all painting done in WM_PAINT keeps repaints from flickering
            // when embedded forms are swapped into the tab pages.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// 설정값 저장 메서드 (현재 화면이 아닌 설정값 자체의 저장)
        /// </summary>
        public void savePropertiesSettings()
        {         
            // Writes the application's Properties.Settings values to disk; while the flag is false
            // this is a no-op, so changes made in memory are not written.
            if (_enabledSavePropertiesSettings) MELTETIX.ModooPos.App.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// MSSQL 에 설정 파일을 저장 합니다. (현재 화면이 아닌 설정 값 자체의 저장)
        /// </summary>
        public void saveSettings()
        {
            try
            {
                // Any exception from Settings.save is logged and swallowed, so callers cannot tell
                // whether the save succeeded.
                if (_enabledSavePropertiesSettings) Settings.save(false);
            }
            catch (Exception ex) { Log.Error(ex); }
        }

        /// <summary>
        /// Panel컨트롤을 설정한다
        /// </summary>
        /// <param name="P"></param>
        public void SetParentPanel(Panel P)
        {
            // Stored so btnHome_Click can pass the same panel back to the main form when it hides
            // this screen.
            ParentParent = P;            
        }

        /// <summary>
        /// 메인폼을 설정한다
        /// </summary>
        /// <param name="pMainFrm"></param>
        public void SetMainfrom(FormMain pMainFrm)
        {
            _formMain = pMainFrm;
        }

        /// <summary>
        /// 폼로드 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormManager_Load(object sender, EventArgs e)
        {
            InitUIControl();
            // The delivery building tab is removed on every load, whatever the mode.
            tabPageMgr.TabPages.Remove(tabPageMgrDeliveryBuilding);     // 배달 아파트 관리는 배달원 관리와 기능이 동일하여 사용하지 않음
            // Tab removal must happen before the start tab is chosen below, because removing pages
            // shifts the indices that _initActiveTabIndex refers to.
            if (GlobalValue.IsDeliveryOnlyMode)
            {
                // In delivery-only mode the shop table tab is dropped regardless of the
                // phone-order setting.
                tabPageMgr.TabPages.Remove(tabPageMgrShopTable);
                
                // With phone orders off in delivery-only mode, the goods registration and display
                // tabs are also removed. The Contains checks below then fail, and the start tab
                // falls through to the SelectedIndex path.
                if (!GlobalValue.IsDeliveryOnlyMode_UsePhoneOrder)
                {
                    tabPageMgr.TabPages.Remove(tabPageGoodsSet);
                    tabPageMgr.TabPages.Remove(tabPageDisplayMenu);
                }
            }

            // Index 0 and 1 build their embedded forms here directly while their tabs are still
            // there; otherwise setting SelectedIndex fires the tab-changed handler, which does not
            // fire when the index is already current, so then the handler is called directly.
            if (_initActiveTabIndex < 1 && tabPageMgr.TabPages.Contains(tabPageGoodsSet))
            {
                //상품등록 초기화
                initGoodsSet();
            }
            else if (_initActiveTabIndex == 1 && tabPageMgr.TabPages.Contains(tabPageDisplayMenu))
            {
                //상품진열 초기화
                initDisplayMenu();
            }
            else if (tabPageMgr.SelectedIndex == Math.Max(_initActiveTabIndex, 0))
            {
                // Math.Max treats a negative start index as tab 0 for this comparison.
                tabControlManager_SelectedIndexChanged(tabPageMgr, EventArgs.Empty);
            }
            else
            {
                tabPageMgr.SelectedIndex = _initActiveTabIndex;
            }

            // This runs after the starting tab has been initialized, so any tab Init reached
            // during Load sees _deliveryCompany before it is assigned here.
            _deliveryCompany = DeliveryAgency.Util.DeliveryAgencyCommon.getFirstUserDeliveryCompany();    //배달대행사
        }

        /// <summary>
        /// UI 컨트롤 초기화
        /// </summary>
        private void InitUIControl()
        {
        }
        #region 관리자 메뉴 - 이벤트

        /// <summary>
        /// 창닫기(홈) 버튼 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHome_Click(object sender, EventArgs e)
        {
            // Wraps FormMain.ShowHidePanelWithMode in its delegate type and calls it with false
            // and ORDER_LIST_MODE.NONE for the panel stored by SetParentPanel.
            ShowHidePanelWithMode showHidePanelWithMode = new ShowHidePanelWithMode(GlobalValue.FormMain.ShowHidePanelWithMode);
            showHidePanelWithMode(ParentParent, false, ORDER_LIST_MODE.NONE);

            //상품 정보 갱신
            if (GlobalValue.NeedGoodsRefresh)
            {
                // Runs only when GlobalValue.NeedGoodsRefresh is set, passing null for all three
                // arguments.
                MainFormEvents.RefreshGoods(null, null, null);
            }

            // The backup runs on a thread-pool task and Close is called without waiting, so its
            // result arrives later as a toast, even after this form has closed.
            Task.Run(() =>
            {
                string strMsg;
                // A negative return marks failure: strMsg then carries the text for the error
                // toast, and the return skips the success toast.
                if(ApiUtils.doSettingBackupToServer(out strMsg) < 0)
                {
                    ToastsManager.toastsError(strMsg, 10000);
                    return;
                }
                ToastsManager.toastsInformation("클라우드에 설정 데이터 백업을 완료 하였습니다.", 5000);
            });
            Close();
        }

        #endregion

        #region

        /// <summary>
        /// Rebuilds the content of whichever tab became selected, matching on the page's Name
        /// string, so renaming a tab page stops its initialization without any error. Each visit
        /// re-runs the Init, so embedded forms are recreated rather than reused.
        /// </summary>
        private void tabControlManager_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If no tab page remains, SelectedTab is null, the Name access throws, and the
                // catch below shows the message in a dialog.
                if (tabPageMgr.SelectedTab.Name == "tabPageGoodsSet")
                {
                    // 상품 등록
                    initGoodsSet();
                }
                else if (tabPageMgr.SelectedTab.Name == "tabPageDisplayMenu")
                {
                    // 상품 진열
                    initDisplayMenu();
                }
                else if (tabPageMgr.SelectedTab.Name == "tabPageMgrDelMan")
                {
                    //배달원 관리
                    InitDeliveryMan(string.Empty);
                }
                else if (tabPageMgr.SelectedTab.Name == "tabPageMgrBackup")
                {
                    // The backup tab needs both its backup/restore section and its data retention
                    // section prepared.
                    InitBackupRestore();
                    InitDataRetention();
                }
                else if (tabPageMgr.SelectedTab.Name == "tabPageMgrDevice")
                {
                    //단말기 설정
                    InitPaymentSettingData();
                }
                else if (tabPageMgr.SelectedTab.Name == "tabPageMgrSetting")
                {
                    // 사업장 설정
                    InitMySetting();
                }
                else if (tabPageMgr.SelectedTab.Name == "tabPageMgrMyInfo")
                {
                    //내정보관리
                    InitMyInfo();
                }
                else if (tabPageMgr.SelectedTab.Name == "tabPageMgrShopTable")
                {
                    // 좌석 설정
                    InitShopTable_SmartPro();
                }
                else if (tabPageMgr.SelectedTab.Name == "tabPageMgrMode")
                {
                    // 환경설정
                    initOrderListMode();        // 포장/홀 모드
                    // The environment tab gathers several independent sections, and each Init call
                    // here fills its own group of controls.
                    InitRewardUI();             //매장설정, 적립사용설정 

                    InitCustomerScreenUI();     // 고객주문, 고객응대 화면 설정
                    InitOrderServerUI();        // 서버 연결설정
                    InitStartUpUI();            // 시작 설정
                    InitMemo();                 // 단축 메모 설정

                    initManageEtc();            //환경설정-기타
                    InitSortOrdergoods();          //상품 정렬방식

                    labelDeviceId.Text = string.Format("장치 ID : {0}", GlobalValue.DEVICE_ID);
                    InitMySetting();            // 화상 키보드 (사업장 설정 탭이 없어 이 탭에 있다)
                }
                else if (tabPageMgr.SelectedTab.Name == "tabPageMgrOrderIn")
                {
                    // 사용요금제 설정
                    InitOrderCall();
                    InitMySetting();            // CID 종류 (주문 연동 탭에 있다)
                }
                else if (tabPageMgr.SelectedTab.Name == "tabPageDeliveryAgency")
                {
                    // 배달대행
                    InitDeliveryAgency();
                }

                else if (tabPageMgr.SelectedTab.Name == "tabPageMgrDeliveryArea")
                {
                    // 배달 지역 설정
                    InitDeliveryArea();
                }
                else if (tabPageMgr.SelectedTab.Name == "tabPageMgrDeliveryBuilding")
                {
                    // 배달 아파트 관리
                }
                else if (tabPageMgr.SelectedTab.Name == "tabPagePrinter")
                {
                    // Printer 설정
                    InitMopo23Print();
                }

                //배달전용모드
                if (GlobalValue.IsDeliveryOnlyMode)
                {
                    // Applied after every tab's initialization, whichever tab was selected, so no
                    // Init call above can leave these controls enabled in delivery-only mode.
                    checkBoxUseOrderModeShop.Enabled = false;
                    checkBoxUseOrderModeKiosk.Enabled = false;
                    checkBoxPrepaymentOrder.Enabled = false;
                    comboBoxUserButton.Enabled = false;

                    checkBoxUseCustomerScreen.Enabled = false;
                    checkBoxUseOrderServer.Enabled = false;
                    textBoxOrderServerIpAddress.Enabled = false;
                    comboBoxOrderServerReconnectTimout.Enabled = false;
                    buttonOrderServerReConnect.Enabled = false;
                    buttonCallTextSetting.Enabled = false;
                }
            }
            catch (Exception ex) { MessageBox.Error(this, ex.Message); }
            
        }

        #endregion

        #region 상품등록 - 초기화

        /// <summary>
        /// 상품등록 초기화
        /// </summary>
        private void initGoodsSet()
        {
            // 상품등록 필드 선언 및 로드
            Cursor.Current = Cursors.WaitCursor;
            // A Form can sit inside another control only when TopLevel is false; no border plus
            // the four-side anchor make it fill the tab page and resize with it.
            FormSettingGoodsSet FormStGoodsSet = new FormSettingGoodsSet(_dao)
            {
                Anchor = (((AnchorStyles.Top
                | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)
                                                                        ,FormBorderStyle = FormBorderStyle.None
                                                                        ,TopLevel = false
                                                                        ,Location = new Point(0, 0)
                                                                        ,Size = new Size(tabPageGoodsSet.Width, tabPageGoodsSet.Height)
            };
            // Removes the previous embedded instance, so each visit shows exactly one freshly
            // built form.
            tabPageGoodsSet.Controls.Clear();
            tabPageGoodsSet.Controls.Add(FormStGoodsSet);
            // A non-top-level form stays invisible until Show is called.
            FormStGoodsSet.Show();
            // The wait cursor covers the time spent building and showing the embedded form.
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region 상품진열 - 초기화

        /// <summary>
        /// 상품진열 초기화 
        /// </summary>
        private void initDisplayMenu()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Uses the same embedding pattern as initGoodsSet, sized to tabPageDisplayMenu.
            FormSettingDisplayMenu FormStDisplayMenu = new FormSettingDisplayMenu(_dao)
            {
                Anchor = (((AnchorStyles.Top
                | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)
                                                                        ,FormBorderStyle = FormBorderStyle.None
                                                                        ,TopLevel = false
                                                                        ,Location = new Point(0, 0)
                                                                        ,Size = new Size(tabPageDisplayMenu.Width, tabPageDisplayMenu.Height)
            };
            tabPageDisplayMenu.Controls.Clear();
            tabPageDisplayMenu.Controls.Add(FormStDisplayMenu);
            FormStDisplayMenu.Show();
            Cursor.Current = Cursors.Default;
        }

        #endregion        

        #region 배달 지역/아파트/빌딩 출력물 관리

        /// <summary>
        /// 배달 지역 설정 초기화
        /// </summary>
        private void InitDeliveryArea()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Unlike the goods forms, no Anchor is set, so this embedded form keeps the size the
            // tab page had when it was created.
            MELTETIX.ModooPos.App.ui.settings.delivery.FormManagerArea FormMgrArea = new MELTETIX.ModooPos.App.ui.settings.delivery.FormManagerArea
            {
                FormBorderStyle = FormBorderStyle.None,
                TopLevel        = false,
                Location        = new Point(0, 0),
                Size            = new Size(tabPageMgrDeliveryArea.Width, tabPageMgrDeliveryArea.Height)
            };

            // Clears the earlier area form so only the new instance is hosted.
            tabPageMgrDeliveryArea.Controls.Clear();
            tabPageMgrDeliveryArea.Controls.Add(FormMgrArea);

            FormMgrArea.Show();
            Cursor.Current = Cursors.Default;
        }

        #endregion        

        #region 배달원 관리
        /// <summary>
        /// 배달원 폼 초기화
        /// strEMPLOYEE_NO - 배달원 등록후 초기화 하면서 등록한 사원번호가 있으면 사원번호로 항목 찾아서 focus 잡게 하고 없으면 첫번째 항목에 focus 잡게 한다
        /// </summary>
        public void InitDeliveryMan(string strEMPLOYEE_NO)
        {
            // Clears the new-staff entry fields; tbDMno is filled only later, by btnRegDM_Click,
            // from the database.
            tbDMno.Text = tbDMname.Text = tbDMContact.Text = tbDMmemo.Text = string.Empty;

            // Fills the registration type combo from ItemsDeliveryManEmployeeType and selects its
            // first entry.
            initializeDeliveryManEmployeeType(comboBoxDMEmployeeType);
            
            //검색 조건 초기화
            cboSrhCondition.Items.Clear();
            // These two option texts must match the strings FillDeliveryManList compares against
            // cboSrhCondition.Text, or no search filter is added.
            cboSrhCondition.Items.Add("배달원명");
            cboSrhCondition.Items.Add("연락처");
            cboSrhCondition.SelectedIndex = 0;
            txtSrhWord.Text = "";

            //재직여부 초기화
            rdbWorking.Checked = true;

            //검색 조건에 맞는 배달원 정보를 가져온 후, 리스트뷰에 채운다
            FillDeliveryManList(true, strEMPLOYEE_NO);
        }

        /// <summary>
        /// Reloads the combo from ItemsDeliveryManEmployeeType.m_listItems, skipping null entries,
        /// then selects index 0. If no item was added, setting index 0 throws; the exception is
        /// only written to the console and the combo stays empty.
        /// </summary>
        private void initializeDeliveryManEmployeeType(ComboBox comboBox)
        {
            try
            {
                comboBox.Items.Clear();
                foreach (ItemDataString item in ItemsDeliveryManEmployeeType.m_listItems)
                {
                    if (item != null) comboBox.Items.Add(item);
                }
                comboBox.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Maps a stored type code to its display text by scanning the same item list, and the
        /// first match wins. Null or empty input, or a code with no match, gives an empty string.
        /// </summary>
        private string convertDeliveryManEmployeeTypeToName(string strDeliveryManEmployeeType)
        {
            try
            {
                if (string.IsNullOrEmpty(strDeliveryManEmployeeType)) return string.Empty;

                foreach (ItemDataString item in ItemsDeliveryManEmployeeType.m_listItems)
                {
                    // string.Compare here is case-sensitive, unlike the comparison in
                    // selectDeliveryManEmployeeType.
                    if (item != null && string.Compare(item.Value, strDeliveryManEmployeeType) == 0)
                    {
                        return item.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Does the reverse mapping: it turns a display text, such as the list's type column, back
        /// into its code, and returns empty when nothing matches.
        /// </summary>
        private string convertDeliveryManEmployeeTypeNameToType(string strDeliveryManEmployeeTypeName)
        {
            try
            {
                if (string.IsNullOrEmpty(strDeliveryManEmployeeTypeName)) return string.Empty;

                foreach (ItemDataString item in ItemsDeliveryManEmployeeType.m_listItems)
                {
                    if (item != null && string.Compare(item.Text, strDeliveryManEmployeeTypeName) == 0)
                    {
                        return item.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Selects the combo item whose Value equals strEmployeeType, ignoring case, and returns
        /// its index. It returns -1 for an empty combo, -2 when no item matched (the selection is
        /// left unchanged) and -99 when an exception occurred.
        /// </summary>
        private int selectDeliveryManEmployeeType(ComboBox comboBox, string strEmployeeType)
        {
            try
            {
                if (comboBox.Items.Count < 1) return -1;

                for (int i = 0; i < comboBox.Items.Count; i++)
                {
                    // Every item is cast to ItemDataString, so any other item type throws and ends
                    // in the -99 path.
                    ItemDataString item = (ItemDataString)comboBox.Items[i];
                    if(item != null && string.Compare(strEmployeeType, item.Value, true) == 0)
                    {
                        comboBox.SelectedIndex = i;
                        return i;
                    }
                }
                return -2;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// Returns the selected item's Value, or empty when nothing is selected; callers treat
        /// empty as no type chosen and block saving.
        /// </summary>
        private string getSelectedDeliveryManEmployeeType(ComboBox comboBox)
        {
            try
            {
                ItemDataString item = (ItemDataString)comboBox.SelectedItem;
                if (item != null) return item.Value;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// The three status radios reload the list with isSearched false, so here the radio choice
        /// decides the STATUS filter.
        /// </summary>
        private void rdbWorking_CheckedChanged(object sender, EventArgs e)
        {
            //상태별 라디오 버튼 Event
             FillDeliveryManList(false, string.Empty);
        }

        private void rdbQuit_CheckedChanged(object sender, EventArgs e)
        {
            //상태별 라디오 버튼 Event
            FillDeliveryManList(false, string.Empty);
        }

        private void rdbAll_CheckedChanged(object sender, EventArgs e)
        {
            //상태별 라디오 버튼 Event
            FillDeliveryManList(false, string.Empty);
        }

        /// <summary>
        /// 검색 조건에 맞는 배달원 정보를 가져온 후, 리스트뷰에 채운다
        /// </summary>
        private void FillDeliveryManList(bool isSearched, string strEMPLOYEE_NO)
        {
            //사원구분(배달대행/ 배달원) 콤보박스와 배달원 목록 초기화
            initializeDeliveryManEmployeeType(comboBoxDeliveryManEmployeeType);

            //리스트뷰의 아이템 붙여넣기
            listViewDeliveryMan.Items.Clear();
            //리스트뷰 헤더 설정하기
            listViewDeliveryMan.Columns.Clear();
            // Column order fixes the SubItems indices read elsewhere: 0 number, 1 name, 2 phone, 3
            // created, 4 status text, 5 memo, 6 Y/N work flag, 7 type name. btnMod__Click and the
            // selection handler rely on these positions.
            listViewDeliveryMan.Columns.Add("사원번호", 60, HorizontalAlignment.Left);
            listViewDeliveryMan.Columns.Add("배달원명", 100, HorizontalAlignment.Center);
            listViewDeliveryMan.Columns.Add("연락처", 110, HorizontalAlignment.Left);
            listViewDeliveryMan.Columns.Add("등록일시", 136, HorizontalAlignment.Center);
            listViewDeliveryMan.Columns.Add("상태", 40, HorizontalAlignment.Center);
            // Memo and the raw work flag get width 0, so they stay in each row for later reads but
            // are not shown.
            listViewDeliveryMan.Columns.Add("비고", 0, HorizontalAlignment.Center);
            listViewDeliveryMan.Columns.Add("quit", 0, HorizontalAlignment.Center);
            listViewDeliveryMan.Columns.Add("종류", 60, HorizontalAlignment.Center);

            IList<DeliveryMan> lstDeliveryMan = null;
            
            //해쉬테이블로 매개변수를 넘겨 매서드를 호출, 결과를 리턴받는다
            Hashtable ht = new Hashtable();

            // A search (button, Enter key or InitDeliveryMan) always limits the list to STATUS Y
            // and ignores the radios; only the radio handlers use the radio choice.
            if (isSearched)
            {
                ht.Add("STATUS", "Y");
            }
            else if (rdbWorking.Checked)
            {
                ht.Add("STATUS", "Y");
            }
            else if (rdbQuit.Checked)
            {
                ht.Add("STATUS", "N");
            }
            else
            {
                // For the all choice the STATUS value is %% instead of a Y or N code.
                ht.Add("STATUS", "%%");
            }

            // When the condition text is neither option, no name or phone key is added and only
            // STATUS filters the query.
            if (cboSrhCondition.Text == "배달원명")
            {
                // The trimmed word is wrapped in % on both sides, e.g. abc becomes %abc%, and an
                // empty box becomes %%.
                ht.Add("EMPLOYEE_NAME", "%" + txtSrhWord.Text.Trim() + "%");
            }
            else if (cboSrhCondition.Text == "연락처")
            {
                ht.Add("EMPLOYEE_PHONE_NO", "%" + txtSrhWord.Text.Trim() + "%");
            }

            // _dao receives the STATUS key plus at most one of EMPLOYEE_NAME or EMPLOYEE_PHONE_NO.
            lstDeliveryMan = _dao.getDeliveryManList(ht);

            // 전자주문 동기화용 배달원 정보 리스트
            mLstDeliveryMan = lstDeliveryMan as List<DeliveryMan>;

            //리스트뷰에 채우기
            if (lstDeliveryMan != null && lstDeliveryMan.Count > 0)
            {
                // Stays at the first row when no employee number is given or none matches.
                int focus_index = 0;

                bool bEMP_NO = string.IsNullOrEmpty(strEMPLOYEE_NO) ? false : true;

                foreach (var item in lstDeliveryMan)
                {
                    // SubItems must be added in the same order as the columns defined above.
                    ListViewItem listItem = new ListViewItem(item.EMPLOYEE_NO.ToString());
                    listItem.SubItems.Add(item.EMPLOYEE_NAME.TrimEnd());
                    // A null phone shows as empty. Otherwise the trimmed number goes through
                    // toPhoneNumFormat, and this formatted text is what the edit box later
                    // receives and what btnMod__Click compares against.
                    listItem.SubItems.Add(item.EMPLOYEE_PHONE_NO == null ? string.Empty : QUADARIO.CydeNia.App.Utils.StringUtil.toPhoneNumFormat(item.EMPLOYEE_PHONE_NO.TrimEnd()));
                    listItem.SubItems.Add(item.CREATE_DATE.ToString("yyyy-MM-dd hh:mm:ss"));
                    string strStatus = string.Empty;
                    // Only Y and N map to a label; any other value leaves the status column blank.
                    switch (item.EMPLOYEE_WORK)
                    {
                        case "Y":
                            strStatus = "워킹";
                            break;
                        case "N":
                            strStatus = "퇴사";
                            break;
                    }
                    listItem.SubItems.Add(strStatus);
                    listItem.SubItems.Add(item.EMPLOYEE_MEMO);
                    listItem.SubItems.Add(item.EMPLOYEE_WORK);
                    listItem.SubItems.Add(convertDeliveryManEmployeeTypeToName(item.EMPLOYEE_TYPE));

                    // The comparison is exact and case-sensitive; if several rows match, the last
                    // one wins.
                    if (bEMP_NO && string.Compare(strEMPLOYEE_NO, item.EMPLOYEE_NO) == 0)
                    {
                        // Items.Count is read before the Add below, so it equals the index this
                        // row is about to get. For rows 3, 5, 7 and strEMPLOYEE_NO 7, Count is 2
                        // when row 7 is reached, so row 7 at index 2 gets selected.
                        focus_index = listViewDeliveryMan.Items.Count;
                    }

                    listViewDeliveryMan.Items.Add(listItem);
                }
                listViewDeliveryMan.Focus();
                // Always true inside this branch, since at least one row was added, so focus_index
                // is a valid index.
                if (listViewDeliveryMan.Items.Count > 0)
                {
                    //리스트뷰의 첫 항목 선택
                    listViewDeliveryMan.Items[focus_index].Selected = true;
                    listViewDeliveryMan.Items[focus_index].EnsureVisible();
                }

                // Set only when rows exist; an empty or null result leaves the list with headers,
                // no rows and FullRowSelect unchanged.
                listViewDeliveryMan.FullRowSelect = true;
            }
        }

        /// <summary>
        /// 조회 버튼 클릭 이벤트
        /// </summary>
        /// <param name="sender">버튼 컨트롤 객체</param>
        /// <param name="e"></param>
        public void btnSrh_Click(object sender, EventArgs e)
        {
            //검색 실행
            FillDeliveryManList(true, string.Empty);
        }

        /// <summary>
        /// txtSrhWord 엔터키 (조회실행)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSrhWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives in KeyPress as a carriage return and runs the same search as
            // btnSrh_Click.
            if (e.KeyChar == '\r')
            {
                //검색 실행
                FillDeliveryManList(true, string.Empty);
            }
        }

        /// <summary>
        /// 배달원 등록 로직
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 배달원 변경 로직
        /// </summary>
        private void btnMod_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 배달원 등록/변경에 필요한 필드 체크
        /// </summary>
        /// <returns></returns>
        private bool chkInputField()
        {
            // Validates the edit panel in order: name, contact, type. The first failure shows a
            // message, focuses its control and leaves the result false.
            bool isInputOk = false;

            if (txtDeliveryManName.Text.Trim().Length < 1)
            {

                MessageBox.Inform(this, "배달사원명을 입력해주세요");
                txtDeliveryManName.Focus();
            }
            else if (txtDeliveryManContact.Text.Trim().Length < 1)
            {
                MessageBox.Inform(this, "연락처를 입력해주세요");
                txtDeliveryManContact.Focus();
            }
            else
            {
                // 배달원 구분 필수 binding 으로 체크
                string strEmployeeType = getSelectedDeliveryManEmployeeType(comboBoxDeliveryManEmployeeType);
                // An empty code means no type item is selected in the edit combo.
                if (string.IsNullOrEmpty(strEmployeeType))
                {
                    MessageBox.Inform(this, "배달대행/배달원 종류를 선택 하십시오.");
                    comboBoxDeliveryManEmployeeType.Focus();
                }
                else
                {
                    isInputOk = true;
                }
            }

            return isInputOk;
        }        

        /// <summary>
        /// Lets through only digits, hyphens and backspace (character code 8); any other key is
        /// marked handled and is not inserted.
        /// </summary>
        private void txtDeliveryManContact_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 숫자만 입력되도록 처리

            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 배달원 신규 등록
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegDM_Click(object sender, EventArgs e)
        {
            //데이터 입력값 체크
            if (tbDMname.Text.Trim().Length < 1)
            {
                // Registration checks name, contact and type in turn, and stops at the first empty
                // one before asking for confirmation.
                MessageBox.Inform(this, "배달사원명을 입력해주세요");
                tbDMname.Focus();
                return;
            }
            if (tbDMContact.Text.Trim().Length < 1)
            {
                MessageBox.Inform(this, "연락처를 입력해주세요");
                tbDMContact.Focus();
                return;
            }

            // 배달원 구분 필수 binding 으로 체크
            string strEmployeeType = getSelectedDeliveryManEmployeeType(comboBoxDMEmployeeType);
            if (string.IsNullOrEmpty(strEmployeeType))
            {
                MessageBox.Inform(this, "배달대행/배달원 종류를 선택 하십시오.");
                comboBoxDMEmployeeType.Focus();
                return;
            }
            
            //최종 등록 여부 확인 후, 데이터 DB 저장처리
            if (MessageBox.AskYesNo(this, "배달원을 등록하시겠습니까?") == DialogResult.Yes)
            {
                //on초기화면 미리 보기용 사번 가져오기
                IList<Hashtable> list = (IList<Hashtable>)_dao.SelectData("Manager.SelectMaxEmployeeNo", null);

                // The employee number comes from the Manager.SelectMaxEmployeeNo query. No rows
                // gives 1; otherwise the SEQ value is parsed as an integer and written back, e.g.
                // 007 becomes 7.
                if (list == null || list.Count < 1)
                {
                    tbDMno.Text = "1";
                }

                Hashtable ht = (list != null && list.Count > 0) ? list[0] : null;
                // A row without SEQ leaves tbDMno with its prior text, which InitDeliveryMan
                // cleared to empty. A non-numeric SEQ makes int.Parse throw out of this handler.
                if (ht != null && ht.ContainsKey("SEQ"))
                {
                    string strEMP_NO = ht["SEQ"].ToString();
                    tbDMno.Text = int.Parse(strEMP_NO).ToString();
                }

                DeliveryMan model = new DeliveryMan();
                model.EMPLOYEE_NO = tbDMno.Text;
                model.EMPLOYEE_NAME = tbDMname.Text.Trim();
                // Hyphens are stripped before storage, e.g. 010-1234-5678 is stored as
                // 01012345678; the list reformats it for display.
                model.EMPLOYEE_PHONE_NO = tbDMContact.Text.Replace("-", string.Empty).Trim();
                model.EMPLOYEE_MEMO = tbDMmemo.Text.Trim();
                // New staff always start as working (Y).
                model.EMPLOYEE_WORK = "Y";
                model.EMPLOYEE_TYPE = strEmployeeType;

                //Service 처리
                bool isSaved = _dao.InsertDeliveryMan(model);

                //저장오류
                if (!isSaved)
                {
                    MessageBox.Inform(this, "배달원 등록에 실패하였습니다!");
                }
                else         //저장성공
                {
                    // 배달원 정보 다시 조회해서 GlobalValue.DeliveryMans 세팅
                    IList<DeliveryMan> lstDeliveryMan = _dao.getDeliveryManList("Y");
                    // GlobalValue.DeliveryMans is refilled with working staff only, or set to null
                    // when the query returns null. InitDeliveryMan then reloads the list and
                    // selects the new number.
                    GlobalValue.DeliveryMans = lstDeliveryMan != null ? lstDeliveryMan.ToList() : null;

                    //초기 화면으로 돌아가기
                    InitDeliveryMan(tbDMno.Text);
                }
            }
        }

        /// <summary>
        /// 사원정보 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMod__Click(object sender, EventArgs e)
        {
            // Edits require a valid edit panel and a selected row; with no selection the method
            // returns without a message after validation.
            if (chkInputField())
            {
                // This is the type code of the edit combo; it is compared with the row's type and
                // sent in the update.
                string strEmployeeType = getSelectedDeliveryManEmployeeType(comboBoxDeliveryManEmployeeType);

                //아무것도 바뀌지 않았는가?                

                if (listViewDeliveryMan.SelectedItems.Count < 1) return;
                // The selected row supplies the original values. The phone comparison works on
                // formatted text, because the edit box was filled from the same list column.
                int IndexSelectedItem = listViewDeliveryMan.SelectedItems[0].Index;

                //변경 내역이 하나도 없다면
                if ((txtDeliveryManName.Text.TrimEnd() == listViewDeliveryMan.Items[IndexSelectedItem].SubItems[1].Text.TrimEnd() &&                       //이름
                    txtDeliveryManContact.Text.TrimEnd() == listViewDeliveryMan.Items[IndexSelectedItem].SubItems[2].Text.TrimEnd()) &&                     //전화번호
                    ((rdbModWorking.Checked == true && listViewDeliveryMan.Items[IndexSelectedItem].SubItems[6].Text.TrimEnd() == "Y")                      //재직여부
                        ||
                        (rdbModQuit.Checked == true && listViewDeliveryMan.Items[IndexSelectedItem].SubItems[6].Text.TrimEnd() == "N")))
                    if (txtMemo.Text.TrimEnd() == listViewDeliveryMan.Items[IndexSelectedItem].SubItems[5].Text.TrimEnd() &&                              //비고
                        string.Compare(strEmployeeType, convertDeliveryManEmployeeTypeNameToType(listViewDeliveryMan.Items[IndexSelectedItem].SubItems[7].Text.TrimEnd())) == 0)   //사원구분
                    {
                        // Reached only when name, phone, work state, memo and type all equal the
                        // selected row's values; the two nested ifs act as one combined condition.
                        MessageBox.Inform(this, "변경된 정보가 없습니다!");
                        txtDeliveryManName.Focus();
                        return;
                    }

                //퇴사 한사원은 확인 메시지 구분
                string strSelectMSG = string.Empty;
                // The hidden work flag picks the confirmation text: quit staff get a short prompt,
                // and working staff get a warning to use new registration instead. Any other flag
                // leaves the prompt empty.
                if (listViewDeliveryMan.Items[IndexSelectedItem].SubItems[6].Text.TrimEnd() == "N")
                {
                    strSelectMSG = "이미 그만 둔 배달대행/배달원입니다. 정보를 변경하시겠습니까?";
                }
                else if (listViewDeliveryMan.Items[IndexSelectedItem].SubItems[6].Text.TrimEnd() == "Y")
                {
                    strSelectMSG = "새로운 배달대행/배달사원인 경우, '신규등록'을 이용해주십시오!\n대송대행/배달원의 배달이력 정보에 영향을 미칠 수 있으니, 확인 바랍니다.\n기존 배달사원정보를 변경 하시겠습니까?";
                }

                // 사원정보 수정 확인창 Event
                DialogResult rtnDig = MessageBox.AskYesNo(this, strSelectMSG);
                if (rtnDig == DialogResult.Yes)
                {
                    //수정사항 임시변수에 담아 넘겨주기
                    Hashtable ht = new Hashtable();
                    // The update is keyed by txtSEQ, which the selection handler filled from the
                    // row's number column.
                    ht.Add("EMPLOYEE_NO", txtSEQ.Text);
                    ht.Add("EMPLOYEE_NAME", txtDeliveryManName.Text.Trim());
                    // Hyphens are removed as on registration, so the formatted display number is
                    // stored as digits only.
                    ht.Add("EMPLOYEE_PHONE_NO", txtDeliveryManContact.Text.Replace("-", string.Empty).Trim());
                    ht.Add("EMPLOYEE_MEMO", txtMemo.Text.Trim());
                    // Anything other than the working radio is saved as N.
                    if (rdbModWorking.Checked == true)
                    {
                        ht.Add("EMPLOYEE_WORK", "Y");
                    }
                    else
                    {
                        ht.Add("EMPLOYEE_WORK", "N");
                    }
                    ht.Add("EMPLOYEE_TYPE", strEmployeeType);

                    //데이터 Service 저장 처리
                    if (_dao.UpdateDeliveryMan(ht))
                    {
                        // 배달원 정보 다시 조회해서 GlobalValue.DeliveryMans 세팅
                        IList<DeliveryMan> list = _dao.getDeliveryManList("Y");
                        // After a successful update the global working-staff list is reloaded,
                        // then the list is rebuilt with the same number. Because that reload
                        // filters STATUS Y, a person just set to N is not listed, and the first
                        // row gets the selection.
                        GlobalValue.DeliveryMans = list != null ? list.ToList() : null;

                        //초기 화면으로 돌아가기
                        InitDeliveryMan(txtSEQ.Text);
                    }
                    else
                    {
                        /// 수정오류
                        MessageBox.Inform(this, "배달원 정보 변경에 실패하였습니다!");
                    }
                }
            }
        }

        /// <summary>
        /// 배달원 삭제
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 리스트뷰 선택 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewDeliveryMan_SelectedIndexChanged(object sender, EventArgs e)
        {
            //리스트뷰에서 선택한 인덱스를 기준으로 수정 정보 쓰기

            //아이템 선택했는지 체크
            if (listViewDeliveryMan.SelectedItems.Count < 1) return;

            // Copies the first selected row into the edit panel, using the column indices set up
            // in FillDeliveryManList.
            int iIndex = listViewDeliveryMan.SelectedItems[0].Index;

            // txtSEQ holds the row's employee number and becomes the update key in btnMod__Click.
            txtSEQ.Text = listViewDeliveryMan.Items[iIndex].SubItems[0].Text;
            txtDeliveryManName.Text = listViewDeliveryMan.Items[iIndex].SubItems[1].Text.TrimEnd();
            txtDeliveryManContact.Text = listViewDeliveryMan.Items[iIndex].SubItems[2].Text.TrimEnd();
            txtMemo.Text = listViewDeliveryMan.Items[iIndex].SubItems[5].Text.TrimEnd();

            //재직여부 설정
            switch (listViewDeliveryMan.Items[iIndex].SubItems[6].Text.TrimEnd())
            {
                // A flag other than Y or N leaves both edit radios as they were.
                case "Y":
                    rdbModWorking.Checked = true;
                    rdbModQuit.Checked = false;
                    break;
                case "N":
                    rdbModWorking.Checked = false;
                    rdbModQuit.Checked = true;
                    break;
            }

            // The row's type text is turned back into its code and selected; if nothing matches,
            // the combo keeps its previous selection.
            selectDeliveryManEmployeeType(comboBoxDeliveryManEmployeeType, convertDeliveryManEmployeeTypeNameToType(listViewDeliveryMan.Items[iIndex].SubItems[7].Text.TrimEnd()));
        }

        #endregion

        #region 고객요청:끝(배달전화번호만:

        /// <summary>
        /// 페인트 이벤트
        /// 1px 테두리에 메탈릭 회색 색상값 액션
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel4_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel solid border in RGB 176, 179, 186 on all four sides of
            // this.ClientRectangle, the form's client area, using the Graphics passed with the
            // paint event.
            int penSize = 1; //pen 굵기
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                Color.FromArgb(176, 179, 186), penSize, ButtonBorderStyle.Solid, //left
                Color.FromArgb(176, 179, 186), penSize, ButtonBorderStyle.Solid, //top
                Color.FromArgb(176, 179, 186), penSize, ButtonBorderStyle.Solid, //right
                Color.FromArgb(176, 179, 186), penSize, ButtonBorderStyle.Solid  //bottom
            );
        }

        #endregion
    }
}
