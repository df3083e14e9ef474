namespace MELTETIX.ModooPos.App.ui.settings
{
    partial class FormManager
    {
        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnHome = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tabPageMgr = new System.Windows.Forms.TabControl();
            this.tabPageGoodsSet = new System.Windows.Forms.TabPage();
            this.tabPageDisplayMenu = new System.Windows.Forms.TabPage();
            this.tabPageMgrMyInfo = new System.Windows.Forms.TabPage();
            this.tabPageMgrShopTable = new System.Windows.Forms.TabPage();
            this.tabPageMgrMode = new System.Windows.Forms.TabPage();
            this.tabPageMgrDevice = new System.Windows.Forms.TabPage();
            this.tabPagePrinter = new System.Windows.Forms.TabPage();
            this.tabPageMgrOrderIn = new System.Windows.Forms.TabPage();
            this.tabPageDeliveryAgency = new System.Windows.Forms.TabPage();
            this.tabPageMgrDelMan = new System.Windows.Forms.TabPage();
            this.tabPageMgrDeliveryArea = new System.Windows.Forms.TabPage();
            this.tabPageMgrDeliveryBuilding = new System.Windows.Forms.TabPage();
            this.tabPageMgrBackup = new System.Windows.Forms.TabPage();
            this.label25 = new System.Windows.Forms.Label();
            this.checkBoxUseOrderModeShop = new System.Windows.Forms.CheckBox();
            this.checkBoxUseOrderModeDelivery = new System.Windows.Forms.CheckBox();
            this.checkBoxUseOrderModeTogo = new System.Windows.Forms.CheckBox();
            this.checkBoxUseOrderModeKiosk = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBoxDefaultOrderList = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.comboBoxUserButton = new System.Windows.Forms.ComboBox();
            this.buttonOrderListScreenSetting = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label30 = new System.Windows.Forms.Label();
            this.checkBoxPrepaymentOrder = new System.Windows.Forms.CheckBox();
            this.checkBoxPrepaymentOrderKeep = new System.Windows.Forms.CheckBox();
            this.checkBoxUseOrderCancelReason = new System.Windows.Forms.CheckBox();
            this.checkBoxUsePaymentChangeReason = new System.Windows.Forms.CheckBox();
            this.checkBoxSortOrderGoods = new System.Windows.Forms.CheckBox();
            this.checkBoxSortOrderGoodsOption = new System.Windows.Forms.CheckBox();
            this.chkRecoveryPlate = new System.Windows.Forms.CheckBox();
            this.chkRecoveryPlateAlways = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.rdoDelivOption = new System.Windows.Forms.RadioButton();
            this.rdoDelivReceipt = new System.Windows.Forms.RadioButton();
            this.label103 = new System.Windows.Forms.Label();
            this.comboBoxAddressMode = new System.Windows.Forms.ComboBox();
            this.buttonSalesSettings = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCallTextSetting = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonToastShowSetting = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label47 = new System.Windows.Forms.Label();
            this.chkRunScreenKeyboard = new System.Windows.Forms.CheckBox();
            this.btnRunScreenKeyboard = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label112 = new System.Windows.Forms.Label();
            this.checkBoxUseCustomerScreen = new System.Windows.Forms.CheckBox();
            this.checkBoxUseFullScreenMaximize = new System.Windows.Forms.CheckBox();
            this.labelDeviceId = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxStartUpAutoRun = new System.Windows.Forms.CheckBox();
            this.checkBoxStartUpDashboard = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveLastLocation = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chkboxUseLastMemo = new System.Windows.Forms.CheckBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtMemoText1 = new System.Windows.Forms.TextBox();
            this.btnMemoSave1 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label56 = new System.Windows.Forms.Label();
            this.txtMemoText2 = new System.Windows.Forms.TextBox();
            this.btnMemoSave2 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label53 = new System.Windows.Forms.Label();
            this.txtMemoText3 = new System.Windows.Forms.TextBox();
            this.btnMemoSave3 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label54 = new System.Windows.Forms.Label();
            this.txtMemoText4 = new System.Windows.Forms.TextBox();
            this.btnMemoSave4 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label52 = new System.Windows.Forms.Label();
            this.txtMemoText5 = new System.Windows.Forms.TextBox();
            this.btnMemoSave5 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label23 = new System.Windows.Forms.Label();
            this.txtMemoText6 = new System.Windows.Forms.TextBox();
            this.btnMemoSave6 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label33 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.btnPhonePadL = new MELTETIX.Library.UIControls.control.ColorButton();
            this.pbPhoneNumPad = new System.Windows.Forms.PictureBox();
            this.btnPhonePadR = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label90 = new System.Windows.Forms.Label();
            this.onOffSwitchCashReceipVoluntary = new MELTETIX.Library.UIControls.control.OnOffSwitch();
            this.buttonLaboratory = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonLogOut = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label62 = new System.Windows.Forms.Label();
            this.m_cbxUseRewardSystem = new System.Windows.Forms.CheckBox();
            this.m_panelReward = new System.Windows.Forms.Panel();
            this.label74 = new System.Windows.Forms.Label();
            this.m_cbxRewardTarget_D = new System.Windows.Forms.CheckBox();
            this.m_cbxRewardTarget_S = new System.Windows.Forms.CheckBox();
            this.label75 = new System.Windows.Forms.Label();
            this.m_cbxRewardTarget2_Cash = new System.Windows.Forms.CheckBox();
            this.m_cbxRewardTarget2_Card = new System.Windows.Forms.CheckBox();
            this.m_cbxRewardTarget2_Pre = new System.Windows.Forms.CheckBox();
            this.label77 = new System.Windows.Forms.Label();
            this.m_ebxRewardRatio = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.m_ebxRewardMinMoney = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.m_ebxRewardMinUsePoint = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.m_ebxRewardExpireMonth = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.m_btnApplyRewardSystem = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label87 = new System.Windows.Forms.Label();
            this.checkBoxUseOrderServer = new System.Windows.Forms.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.textBoxOrderServerIpAddress = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.comboBoxOrderServerReconnectTimout = new System.Windows.Forms.ComboBox();
            this.buttonOrderServerReConnect = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label9 = new System.Windows.Forms.Label();
            this.cboSrhCondition = new System.Windows.Forms.ComboBox();
            this.txtSrhWord = new System.Windows.Forms.TextBox();
            this.btnSrh = new MELTETIX.Library.UIControls.control.ColorButton();
            this.groBoxClassify = new System.Windows.Forms.GroupBox();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.rdbWorking = new System.Windows.Forms.RadioButton();
            this.rdbQuit = new System.Windows.Forms.RadioButton();
            this.listViewDeliveryMan = new System.Windows.Forms.ListView();
            this.chNo = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel4 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbDMno = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbDMname = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbDMContact = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbDMmemo = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.comboBoxDMEmployeeType = new System.Windows.Forms.ComboBox();
            this.btnRegDM = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSEQ = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDeliveryManName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDeliveryManContact = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.comboBoxDeliveryManEmployeeType = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdbModWorking = new System.Windows.Forms.RadioButton();
            this.rdbModQuit = new System.Windows.Forms.RadioButton();
            this.btnModDM = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label28 = new System.Windows.Forms.Label();
            this.panelSettingDataBackup = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.rdbManual = new System.Windows.Forms.RadioButton();
            this.rdbAutomatic = new System.Windows.Forms.RadioButton();
            this.label42 = new System.Windows.Forms.Label();
            this.tbBackupPath = new System.Windows.Forms.TextBox();
            this.btnBackupFldDlg = new MELTETIX.Library.UIControls.control.ColorButton();
            this.btnBackupNow = new MELTETIX.Library.UIControls.control.ColorButton();
            this.pbDataBackup = new System.Windows.Forms.ProgressBar();
            this.label43 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.panelSettingDataRestore = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.tbRestorePath = new System.Windows.Forms.TextBox();
            this.btnRestoreFileDlg = new MELTETIX.Library.UIControls.control.ColorButton();
            this.btnRestoreNow = new MELTETIX.Library.UIControls.control.ColorButton();
            this.pbDataRestore = new System.Windows.Forms.ProgressBar();
            this.label40 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.btnDemoInit = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label29 = new System.Windows.Forms.Label();
            this.panelVTBar = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.btnCloudBackupNow = new MELTETIX.Library.UIControls.control.ColorButton();
            this.btnCloudRestoreNow = new MELTETIX.Library.UIControls.control.ColorButton();
            this.pbCloudBackup = new System.Windows.Forms.ProgressBar();
            this.label51 = new System.Windows.Forms.Label();
            this.panelSettingBackup = new System.Windows.Forms.Panel();
            this.buttonSettingBackup = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonSettingRestore = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label18 = new System.Windows.Forms.Label();
            this.labelSyncSettingDateTime = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.panelDataManage = new System.Windows.Forms.Panel();
            this.label114 = new System.Windows.Forms.Label();
            this.comboBoxDataRetention = new System.Windows.Forms.ComboBox();
            this.buttonDataCleaning = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelLastDataRetentionDateTime = new System.Windows.Forms.Label();
            this.labelDataRetention = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.m_lboxCompany = new System.Windows.Forms.ListBox();
            this.label117 = new System.Windows.Forms.Label();
            this.m_PaymentDetailDeviceInfoRadio00 = new System.Windows.Forms.RadioButton();
            this.m_PaymentDetailDeviceInfoRadio01 = new System.Windows.Forms.RadioButton();
            this.m_PaymentDetailDeviceInfoRadio02 = new System.Windows.Forms.RadioButton();
            this.m_tbExplain = new System.Windows.Forms.TextBox();
            this.m_lblDeviceNo = new System.Windows.Forms.Label();
            this.m_strDeviceNo = new System.Windows.Forms.TextBox();
            this.checkBoxPaymentMultiBusiness = new System.Windows.Forms.CheckBox();
            this.panelPaymentMultiBusiness = new System.Windows.Forms.Panel();
            this.labelOffPG = new System.Windows.Forms.Label();
            this.textBoxOffPG = new System.Windows.Forms.TextBox();
            this.labelTitlePaymentMultiBusinessNumber = new System.Windows.Forms.Label();
            this.textBoxPaymentMultiBusinessNumber = new System.Windows.Forms.TextBox();
            this.checkBoxUseBarcodeReader = new System.Windows.Forms.CheckBox();
            this.m_PaymentDeviceSetBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_SavePaymentSettingBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_TestPaymentConnectBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonMultiVanUpdate = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_PaymentDeviceAllSettingPanel = new System.Windows.Forms.Panel();
            this.m_PaymentPortLbl = new System.Windows.Forms.Label();
            this.m_PaymentPortCbx = new System.Windows.Forms.ComboBox();
            this.m_PaymentBaudRateLbl = new System.Windows.Forms.Label();
            this.m_PaymentBaudRateCbx = new System.Windows.Forms.ComboBox();
            this.m_ShowDeviceManagerBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_PaymentDeviceInfoLbl = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.m_ctrlSelectPrintCbx = new System.Windows.Forms.ComboBox();
            this.m_ctrlTestPaymentPrintBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_ctrlDeliveryReceiptChkBox = new System.Windows.Forms.CheckBox();
            this.m_ctrlShopReceiptChkBox = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnPrepaidCompanyEdit = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label125 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.m_ctrlBoxUseMethodSwitch = new MELTETIX.Library.UIControls.control.OnOffSwitch();
            this.m_ctrlPanel1 = new System.Windows.Forms.Panel();
            this.label124 = new System.Windows.Forms.Label();
            this.m_ctrlComPortCbx = new System.Windows.Forms.ComboBox();
            this.label123 = new System.Windows.Forms.Label();
            this.m_ctrlComPortBaudRateCbx = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.m_ctrlOpenMethodCbx = new System.Windows.Forms.ComboBox();
            this.label122 = new System.Windows.Forms.Label();
            this.m_ctrlAutoPaymentSwitch = new MELTETIX.Library.UIControls.control.OnOffSwitch();
            this.labelExchangeBoxCashOnly = new System.Windows.Forms.Label();
            this.m_ctrlOnlyCashOptnSwitch = new MELTETIX.Library.UIControls.control.OnOffSwitch();
            this.m_ctrlOpenTestBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label32 = new System.Windows.Forms.Label();
            this.checkBoxMoveToOrderWhenCall = new System.Windows.Forms.CheckBox();
            this.labelCIDTitle = new System.Windows.Forms.Label();
            this.labelCIDDescription = new System.Windows.Forms.Label();
            this.panelCID = new System.Windows.Forms.Panel();
            this.labelCIDConnectInfo = new System.Windows.Forms.Label();
            this.buttonConnectCidCallStar = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonConnectCidSpeedBureumi = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonConnectCidSunpo = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label66 = new System.Windows.Forms.Label();
            this.cmbCIDType = new System.Windows.Forms.ComboBox();
            this.labelInternetCIDTitle = new System.Windows.Forms.Label();
            this.labelInternetCIDDescription = new System.Windows.Forms.Label();
            this.panelInternetCID = new System.Windows.Forms.Panel();
            this.labelPhoneID = new System.Windows.Forms.Label();
            this.tbPhoneID = new System.Windows.Forms.TextBox();
            this.labelPhonePW = new System.Windows.Forms.Label();
            this.tbPhonePW = new System.Windows.Forms.TextBox();
            this.btnCIDConnection = new MELTETIX.Library.UIControls.control.ColorButton();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tabControlCidOpenApi = new System.Windows.Forms.TabControl();
            this.tabPageKTOpenApi = new System.Windows.Forms.TabPage();
            this.labelKTCallManagerTitle = new System.Windows.Forms.Label();
            this.labelKTCallManagerDescription = new System.Windows.Forms.Label();
            this.panelKTCallManager = new System.Windows.Forms.Panel();
            this.labelKTCallManagerConnectState = new System.Windows.Forms.Label();
            this.buttonKTCallManagerConnect = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKTCallManagerConfig = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKTCallManagerLineJoin = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKTCallManagerFindPasswd = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKTCallManagerHelp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKTCallManagerRegisterModule = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tabPageLGUOpenApi = new System.Windows.Forms.TabPage();
            this.labelLGUOpenApiTitle = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.labelLGUOpenApiConnectState = new System.Windows.Forms.Label();
            this.buttonLGUOpenApiConnect = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label97 = new System.Windows.Forms.Label();
            this.labelAppOrderAnalysisVersion = new System.Windows.Forms.Label();
            this.labelVirtualSerialPort = new System.Windows.Forms.Label();
            this.comboBoxVirtualSerialPort = new System.Windows.Forms.ComboBox();
            this.labelVirtualSerialPortSub = new System.Windows.Forms.Label();
            this.comboBoxVirtualSerialPortSub = new System.Windows.Forms.ComboBox();
            this.buttonInstallFabulaTechVirtualSerialPortControl = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tabControlDeliveryApp = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.checkBoxDeliveryAppUseBaemin = new System.Windows.Forms.CheckBox();
            this.checkBoxUseBaeminOrder = new System.Windows.Forms.CheckBox();
            this.panelDeliveryAppBaemin = new System.Windows.Forms.Panel();
            this.labelDeliveryAppBaeminPortInfo = new System.Windows.Forms.Label();
            this.buttonDeliveryAppBaeminPortInit = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDeliveryAppBaeminPortAuto = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonGotoBaeminHelp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppBaeminConnectGuide = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppBaeminOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppBaeminUsePhysicalPort = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppBaeminNotificationSound = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppBaeminNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label91 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBoxDeliveryAppUseYogiyo = new System.Windows.Forms.CheckBox();
            this.panelDeliveryAppYogiyo = new System.Windows.Forms.Panel();
            this.labelDeliveryAppYogiyoPortInfo = new System.Windows.Forms.Label();
            this.buttonDeliveryAppYogiyoPortInit = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDeliveryAppYogiyoPortAuto = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonGotoYogiyoHelpSerialPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppYogiyoConnectGuide = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppYogiyoNotificationSound = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppYogiyoNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppYogiyoOrderSMS = new System.Windows.Forms.CheckBox();
            this.buttonGotoYogiyoHelpSMS = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label93 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label92 = new System.Windows.Forms.Label();
            this.buttonAppOrderWmpo = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppWmpoNotificationSound = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppWmpoNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.checkBoxDeliveryAppUseCoupangEats = new System.Windows.Forms.CheckBox();
            this.panelDeliveryAppCoupangEats = new System.Windows.Forms.Panel();
            this.labelDeliveryAppCoupangEatsPortInfo = new System.Windows.Forms.Label();
            this.buttonDeliveryAppCoupangEatsPortInit = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDeliveryAppCoupangEatsPortAuto = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonGotoCoupangEatsHelp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppCoupangEatsConnectGuide = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppCoupangEatsNotificationSound = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label105 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.checkBoxDeliveryAppUseSpecialDelivery = new System.Windows.Forms.CheckBox();
            this.panelDeliveryAppSpecialDelivery = new System.Windows.Forms.Panel();
            this.labelDeliveryAppSpecialDeliveryPortInfo = new System.Windows.Forms.Label();
            this.buttonDeliveryAppSpecialDeliveryPortInit = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppSpecialDeliveryConnectGuide = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label108 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.checkBoxDeliveryAppUseDdangyo = new System.Windows.Forms.CheckBox();
            this.panelDeliveryAppDdangyo = new System.Windows.Forms.Panel();
            this.labelDeliveryAppDdangyoPortInfo = new System.Windows.Forms.Label();
            this.buttonDeliveryAppDdangyoPortInit = new System.Windows.Forms.Button();
            this.buttonDeliveryAppDdangyoPortAuto = new System.Windows.Forms.Button();
            this.buttonGotoDdangyoHelp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppDdangyoConnectGuide = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint = new System.Windows.Forms.Button();
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppDdangyoNotificationSound = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppDdangyoNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label95 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageBmagent = new System.Windows.Forms.TabPage();
            this.checkBoxDeliveryAppUseBmagent = new System.Windows.Forms.CheckBox();
            this.panelDeliveryAppBmagent = new System.Windows.Forms.Panel();
            this.checkBoxDeliveryAppBmagentNotificationSound = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppBmagentNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop = new System.Windows.Forms.CheckBox();
            this.buttonBmagentRun = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonBmagentSettingShow = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tabPageMateConnect = new System.Windows.Forms.TabPage();
            this.panelMateConnect = new System.Windows.Forms.Panel();
            this.checkBoxMateConnectUse = new System.Windows.Forms.CheckBox();
            this.checkBoxMateConnectAlwaysRequestOrderInfo = new System.Windows.Forms.CheckBox();
            this.buttonMateConnectDownload = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label127 = new System.Windows.Forms.Label();
            this.buttonOrderSheetProcessSetting = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonBringToFrontTop = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label107 = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAgencyUse = new System.Windows.Forms.CheckBox();
            this.panelDeliveryAgency = new System.Windows.Forms.Panel();
            this.labelDeliveryAgencyAccountInformation = new System.Windows.Forms.Label();
            this.buttonConnectDeliveryAgencyAccount = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryFeePreview = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAgencyNotificationSound = new System.Windows.Forms.CheckBox();
            this.checkBoxUseBaeminOrderDeliveryAgency = new System.Windows.Forms.CheckBox();
            this.label96 = new System.Windows.Forms.Label();
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxCallDeliveryAgencyAfterOrder = new System.Windows.Forms.ComboBox();
            this.tabPageMgr.SuspendLayout();
            this.tabPageGoodsSet.SuspendLayout();
            this.tabPageDisplayMenu.SuspendLayout();
            this.tabPageMgrMyInfo.SuspendLayout();
            this.tabPageMgrShopTable.SuspendLayout();
            this.tabPageMgrMode.SuspendLayout();
            this.tabPageMgrDevice.SuspendLayout();
            this.tabPagePrinter.SuspendLayout();
            this.tabPageMgrOrderIn.SuspendLayout();
            this.tabPageDeliveryAgency.SuspendLayout();
            this.tabPageMgrDelMan.SuspendLayout();
            this.tabPageMgrDeliveryArea.SuspendLayout();
            this.tabPageMgrDeliveryBuilding.SuspendLayout();
            this.tabPageMgrBackup.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.m_panelReward.SuspendLayout();
            this.groBoxClassify.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panelSettingDataBackup.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.panelSettingDataRestore.SuspendLayout();
            this.panelVTBar.SuspendLayout();
            this.panelSettingBackup.SuspendLayout();
            this.panelDataManage.SuspendLayout();
            this.panelPaymentMultiBusiness.SuspendLayout();
            this.m_PaymentDeviceAllSettingPanel.SuspendLayout();
            this.m_ctrlPanel1.SuspendLayout();
            this.panelCID.SuspendLayout();
            this.panelInternetCID.SuspendLayout();
            this.tabControlCidOpenApi.SuspendLayout();
            this.tabPageKTOpenApi.SuspendLayout();
            this.panelKTCallManager.SuspendLayout();
            this.tabPageLGUOpenApi.SuspendLayout();
            this.tabControlDeliveryApp.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelDeliveryAppBaemin.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panelDeliveryAppYogiyo.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panelDeliveryAppCoupangEats.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panelDeliveryAppSpecialDelivery.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panelDeliveryAppDdangyo.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageBmagent.SuspendLayout();
            this.panelDeliveryAppBmagent.SuspendLayout();
            this.tabPageMateConnect.SuspendLayout();
            this.panelMateConnect.SuspendLayout();
            this.panelDeliveryAgency.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHome
            // 
            this.btnHome.BorderWidth = 1;
            this.btnHome.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnHome.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnHome.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnHome.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnHome.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnHome.FocusTextColor = System.Drawing.Color.White;
            this.btnHome.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.btnHome.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnHome.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnHome.HoverTextColor = System.Drawing.Color.White;
            this.btnHome.Location = new System.Drawing.Point(916, 1);
            this.btnHome.Name = "btnHome";
            this.btnHome.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnHome.NormalColor = System.Drawing.Color.White;
            this.btnHome.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnHome.RoundBottomLeft = 5;
            this.btnHome.RoundBottomRight = 5;
            this.btnHome.RoundTopLeft = 5;
            this.btnHome.RoundTopRight = 5;
            this.btnHome.Size = new System.Drawing.Size(88, 34);
            this.btnHome.TabIndex = 0;
            this.btnHome.TabStop = false;
            this.btnHome.Text = "홈";
            this.btnHome.UseRound = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // tabPageMgr
            // 
            this.tabPageMgr.TabPages.Add(this.tabPageGoodsSet);
            this.tabPageMgr.TabPages.Add(this.tabPageDisplayMenu);
            this.tabPageMgr.TabPages.Add(this.tabPageMgrMyInfo);
            this.tabPageMgr.TabPages.Add(this.tabPageMgrShopTable);
            this.tabPageMgr.TabPages.Add(this.tabPageMgrMode);
            this.tabPageMgr.TabPages.Add(this.tabPageMgrDevice);
            this.tabPageMgr.TabPages.Add(this.tabPagePrinter);
            this.tabPageMgr.TabPages.Add(this.tabPageMgrOrderIn);
            this.tabPageMgr.TabPages.Add(this.tabPageDeliveryAgency);
            this.tabPageMgr.TabPages.Add(this.tabPageMgrDelMan);
            this.tabPageMgr.TabPages.Add(this.tabPageMgrDeliveryArea);
            this.tabPageMgr.TabPages.Add(this.tabPageMgrDeliveryBuilding);
            this.tabPageMgr.TabPages.Add(this.tabPageMgrBackup);
            this.tabPageMgr.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tabPageMgr.ItemSize = new System.Drawing.Size(76, 36);
            this.tabPageMgr.Location = new System.Drawing.Point(0, 0);
            this.tabPageMgr.Name = "tabPageMgr";
            this.tabPageMgr.SelectedIndex = 0;
            this.tabPageMgr.Size = new System.Drawing.Size(1008, 673);
            this.tabPageMgr.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabPageMgr.TabIndex = 1;
            this.tabPageMgr.SelectedIndexChanged += new System.EventHandler(this.tabControlManager_SelectedIndexChanged);
            // 
            // tabPageGoodsSet
            // 
            this.tabPageGoodsSet.BackColor = System.Drawing.Color.White;
            this.tabPageGoodsSet.Location = new System.Drawing.Point(4, 40);
            this.tabPageGoodsSet.Name = "tabPageGoodsSet";
            this.tabPageGoodsSet.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGoodsSet.Size = new System.Drawing.Size(1000, 629);
            this.tabPageGoodsSet.TabIndex = 0;
            this.tabPageGoodsSet.Text = "상품 등록";
            // 
            // tabPageDisplayMenu
            // 
            this.tabPageDisplayMenu.BackColor = System.Drawing.Color.White;
            this.tabPageDisplayMenu.Location = new System.Drawing.Point(4, 40);
            this.tabPageDisplayMenu.Name = "tabPageDisplayMenu";
            this.tabPageDisplayMenu.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDisplayMenu.Size = new System.Drawing.Size(1000, 629);
            this.tabPageDisplayMenu.TabIndex = 1;
            this.tabPageDisplayMenu.Text = "상품 진열";
            // 
            // tabPageMgrMyInfo
            // 
            this.tabPageMgrMyInfo.BackColor = System.Drawing.Color.White;
            this.tabPageMgrMyInfo.Location = new System.Drawing.Point(4, 40);
            this.tabPageMgrMyInfo.Name = "tabPageMgrMyInfo";
            this.tabPageMgrMyInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrMyInfo.Size = new System.Drawing.Size(1000, 629);
            this.tabPageMgrMyInfo.TabIndex = 2;
            this.tabPageMgrMyInfo.Text = "내 정보";
            // 
            // tabPageMgrShopTable
            // 
            this.tabPageMgrShopTable.BackColor = System.Drawing.Color.White;
            this.tabPageMgrShopTable.Location = new System.Drawing.Point(4, 40);
            this.tabPageMgrShopTable.Name = "tabPageMgrShopTable";
            this.tabPageMgrShopTable.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrShopTable.Size = new System.Drawing.Size(1000, 629);
            this.tabPageMgrShopTable.TabIndex = 3;
            this.tabPageMgrShopTable.Text = "테이블/좌석";
            // 
            // tabPageMgrMode
            // 
            this.tabPageMgrMode.BackColor = System.Drawing.Color.White;
            this.tabPageMgrMode.Controls.Add(this.label25);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseOrderModeShop);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseOrderModeDelivery);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseOrderModeTogo);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseOrderModeKiosk);
            this.tabPageMgrMode.Controls.Add(this.label24);
            this.tabPageMgrMode.Controls.Add(this.comboBoxDefaultOrderList);
            this.tabPageMgrMode.Controls.Add(this.label71);
            this.tabPageMgrMode.Controls.Add(this.comboBoxUserButton);
            this.tabPageMgrMode.Controls.Add(this.buttonOrderListScreenSetting);
            this.tabPageMgrMode.Controls.Add(this.label30);
            this.tabPageMgrMode.Controls.Add(this.checkBoxPrepaymentOrder);
            this.tabPageMgrMode.Controls.Add(this.checkBoxPrepaymentOrderKeep);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseOrderCancelReason);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUsePaymentChangeReason);
            this.tabPageMgrMode.Controls.Add(this.checkBoxSortOrderGoods);
            this.tabPageMgrMode.Controls.Add(this.checkBoxSortOrderGoodsOption);
            this.tabPageMgrMode.Controls.Add(this.chkRecoveryPlate);
            this.tabPageMgrMode.Controls.Add(this.chkRecoveryPlateAlways);
            this.tabPageMgrMode.Controls.Add(this.groupBox11);
            this.tabPageMgrMode.Controls.Add(this.label103);
            this.tabPageMgrMode.Controls.Add(this.comboBoxAddressMode);
            this.tabPageMgrMode.Controls.Add(this.buttonSalesSettings);
            this.tabPageMgrMode.Controls.Add(this.buttonCallTextSetting);
            this.tabPageMgrMode.Controls.Add(this.buttonToastShowSetting);
            this.tabPageMgrMode.Controls.Add(this.label47);
            this.tabPageMgrMode.Controls.Add(this.chkRunScreenKeyboard);
            this.tabPageMgrMode.Controls.Add(this.btnRunScreenKeyboard);
            this.tabPageMgrMode.Controls.Add(this.label112);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseCustomerScreen);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseFullScreenMaximize);
            this.tabPageMgrMode.Controls.Add(this.labelDeviceId);
            this.tabPageMgrMode.Controls.Add(this.label1);
            this.tabPageMgrMode.Controls.Add(this.checkBoxStartUpAutoRun);
            this.tabPageMgrMode.Controls.Add(this.checkBoxStartUpDashboard);
            this.tabPageMgrMode.Controls.Add(this.checkBoxSaveLastLocation);
            this.tabPageMgrMode.Controls.Add(this.label12);
            this.tabPageMgrMode.Controls.Add(this.chkboxUseLastMemo);
            this.tabPageMgrMode.Controls.Add(this.label55);
            this.tabPageMgrMode.Controls.Add(this.txtMemoText1);
            this.tabPageMgrMode.Controls.Add(this.btnMemoSave1);
            this.tabPageMgrMode.Controls.Add(this.label56);
            this.tabPageMgrMode.Controls.Add(this.txtMemoText2);
            this.tabPageMgrMode.Controls.Add(this.btnMemoSave2);
            this.tabPageMgrMode.Controls.Add(this.label53);
            this.tabPageMgrMode.Controls.Add(this.txtMemoText3);
            this.tabPageMgrMode.Controls.Add(this.btnMemoSave3);
            this.tabPageMgrMode.Controls.Add(this.label54);
            this.tabPageMgrMode.Controls.Add(this.txtMemoText4);
            this.tabPageMgrMode.Controls.Add(this.btnMemoSave4);
            this.tabPageMgrMode.Controls.Add(this.label52);
            this.tabPageMgrMode.Controls.Add(this.txtMemoText5);
            this.tabPageMgrMode.Controls.Add(this.btnMemoSave5);
            this.tabPageMgrMode.Controls.Add(this.label23);
            this.tabPageMgrMode.Controls.Add(this.txtMemoText6);
            this.tabPageMgrMode.Controls.Add(this.btnMemoSave6);
            this.tabPageMgrMode.Controls.Add(this.label33);
            this.tabPageMgrMode.Controls.Add(this.label22);
            this.tabPageMgrMode.Controls.Add(this.btnPhonePadL);
            this.tabPageMgrMode.Controls.Add(this.pbPhoneNumPad);
            this.tabPageMgrMode.Controls.Add(this.btnPhonePadR);
            this.tabPageMgrMode.Controls.Add(this.label90);
            this.tabPageMgrMode.Controls.Add(this.onOffSwitchCashReceipVoluntary);
            this.tabPageMgrMode.Controls.Add(this.buttonLaboratory);
            this.tabPageMgrMode.Controls.Add(this.buttonLogOut);
            this.tabPageMgrMode.Controls.Add(this.label62);
            this.tabPageMgrMode.Controls.Add(this.m_cbxUseRewardSystem);
            this.tabPageMgrMode.Controls.Add(this.m_panelReward);
            this.tabPageMgrMode.Controls.Add(this.m_btnApplyRewardSystem);
            this.tabPageMgrMode.Controls.Add(this.label87);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseOrderServer);
            this.tabPageMgrMode.Controls.Add(this.label48);
            this.tabPageMgrMode.Controls.Add(this.textBoxOrderServerIpAddress);
            this.tabPageMgrMode.Controls.Add(this.label94);
            this.tabPageMgrMode.Controls.Add(this.comboBoxOrderServerReconnectTimout);
            this.tabPageMgrMode.Controls.Add(this.buttonOrderServerReConnect);
            this.tabPageMgrMode.Location = new System.Drawing.Point(4, 40);
            this.tabPageMgrMode.Name = "tabPageMgrMode";
            this.tabPageMgrMode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrMode.Size = new System.Drawing.Size(1000, 629);
            this.tabPageMgrMode.TabIndex = 4;
            this.tabPageMgrMode.Text = "환경설정";
            this.tabPageMgrMode.Click += new System.EventHandler(this.tabPageMgrMode_Click);
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label25.Location = new System.Drawing.Point(10, 8);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(320, 24);
            this.label25.TabIndex = 0;
            this.label25.Text = "주문 목록";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxUseOrderModeShop
            // 
            this.checkBoxUseOrderModeShop.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxUseOrderModeShop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxUseOrderModeShop.Location = new System.Drawing.Point(10, 36);
            this.checkBoxUseOrderModeShop.Name = "checkBoxUseOrderModeShop";
            this.checkBoxUseOrderModeShop.Size = new System.Drawing.Size(75, 24);
            this.checkBoxUseOrderModeShop.TabIndex = 1;
            this.checkBoxUseOrderModeShop.Text = "매장";
            this.checkBoxUseOrderModeShop.UseVisualStyleBackColor = true;
            this.checkBoxUseOrderModeShop.CheckedChanged += new System.EventHandler(this.checkBoxUseOrderModeShop_CheckedChanged);
            // 
            // checkBoxUseOrderModeDelivery
            // 
            this.checkBoxUseOrderModeDelivery.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxUseOrderModeDelivery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxUseOrderModeDelivery.Location = new System.Drawing.Point(88, 36);
            this.checkBoxUseOrderModeDelivery.Name = "checkBoxUseOrderModeDelivery";
            this.checkBoxUseOrderModeDelivery.Size = new System.Drawing.Size(75, 24);
            this.checkBoxUseOrderModeDelivery.TabIndex = 2;
            this.checkBoxUseOrderModeDelivery.Text = "배달";
            this.checkBoxUseOrderModeDelivery.UseVisualStyleBackColor = true;
            this.checkBoxUseOrderModeDelivery.CheckedChanged += new System.EventHandler(this.checkBoxUseOrderModeDelivery_CheckedChanged);
            // 
            // checkBoxUseOrderModeTogo
            // 
            this.checkBoxUseOrderModeTogo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxUseOrderModeTogo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxUseOrderModeTogo.Location = new System.Drawing.Point(166, 36);
            this.checkBoxUseOrderModeTogo.Name = "checkBoxUseOrderModeTogo";
            this.checkBoxUseOrderModeTogo.Size = new System.Drawing.Size(75, 24);
            this.checkBoxUseOrderModeTogo.TabIndex = 3;
            this.checkBoxUseOrderModeTogo.Text = "포장";
            this.checkBoxUseOrderModeTogo.UseVisualStyleBackColor = true;
            this.checkBoxUseOrderModeTogo.CheckedChanged += new System.EventHandler(this.checkBoxUseOrderModeTogo_CheckedChanged);
            // 
            // checkBoxUseOrderModeKiosk
            // 
            this.checkBoxUseOrderModeKiosk.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxUseOrderModeKiosk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxUseOrderModeKiosk.Location = new System.Drawing.Point(244, 36);
            this.checkBoxUseOrderModeKiosk.Name = "checkBoxUseOrderModeKiosk";
            this.checkBoxUseOrderModeKiosk.Size = new System.Drawing.Size(86, 24);
            this.checkBoxUseOrderModeKiosk.TabIndex = 4;
            this.checkBoxUseOrderModeKiosk.Text = "키오스크";
            this.checkBoxUseOrderModeKiosk.UseVisualStyleBackColor = true;
            this.checkBoxUseOrderModeKiosk.CheckedChanged += new System.EventHandler(this.checkBoxUseOrderModeKiosk_CheckedChanged);
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label24.Location = new System.Drawing.Point(10, 66);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(110, 26);
            this.label24.TabIndex = 5;
            this.label24.Text = "기본 주문 목록";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxDefaultOrderList
            // 
            this.comboBoxDefaultOrderList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDefaultOrderList.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.comboBoxDefaultOrderList.FormattingEnabled = true;
            this.comboBoxDefaultOrderList.Location = new System.Drawing.Point(125, 66);
            this.comboBoxDefaultOrderList.Name = "comboBoxDefaultOrderList";
            this.comboBoxDefaultOrderList.Size = new System.Drawing.Size(205, 24);
            this.comboBoxDefaultOrderList.TabIndex = 6;
            this.comboBoxDefaultOrderList.SelectedIndexChanged += new System.EventHandler(this.comboBoxDefaultOrderList_SelectedIndexChanged);
            // 
            // label71
            // 
            this.label71.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label71.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label71.Location = new System.Drawing.Point(10, 98);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(110, 26);
            this.label71.TabIndex = 7;
            this.label71.Text = "사용자 버튼";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxUserButton
            // 
            this.comboBoxUserButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUserButton.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.comboBoxUserButton.FormattingEnabled = true;
            this.comboBoxUserButton.Location = new System.Drawing.Point(125, 98);
            this.comboBoxUserButton.Name = "comboBoxUserButton";
            this.comboBoxUserButton.Size = new System.Drawing.Size(205, 24);
            this.comboBoxUserButton.TabIndex = 8;
            this.comboBoxUserButton.SelectedIndexChanged += new System.EventHandler(this.comboBoxUserButton_SelectedIndexChanged);
            // 
            // buttonOrderListScreenSetting
            // 
            this.buttonOrderListScreenSetting.BorderWidth = 1;
            this.buttonOrderListScreenSetting.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonOrderListScreenSetting.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonOrderListScreenSetting.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonOrderListScreenSetting.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonOrderListScreenSetting.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonOrderListScreenSetting.FocusTextColor = System.Drawing.Color.White;
            this.buttonOrderListScreenSetting.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonOrderListScreenSetting.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonOrderListScreenSetting.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonOrderListScreenSetting.HoverTextColor = System.Drawing.Color.White;
            this.buttonOrderListScreenSetting.Location = new System.Drawing.Point(10, 130);
            this.buttonOrderListScreenSetting.Name = "buttonOrderListScreenSetting";
            this.buttonOrderListScreenSetting.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonOrderListScreenSetting.NormalColor = System.Drawing.Color.White;
            this.buttonOrderListScreenSetting.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonOrderListScreenSetting.RoundBottomLeft = 5;
            this.buttonOrderListScreenSetting.RoundBottomRight = 5;
            this.buttonOrderListScreenSetting.RoundTopLeft = 5;
            this.buttonOrderListScreenSetting.RoundTopRight = 5;
            this.buttonOrderListScreenSetting.Size = new System.Drawing.Size(200, 32);
            this.buttonOrderListScreenSetting.TabIndex = 9;
            this.buttonOrderListScreenSetting.TabStop = false;
            this.buttonOrderListScreenSetting.Text = "주문 목록 화면 설정";
            this.buttonOrderListScreenSetting.UseRound = true;
            this.buttonOrderListScreenSetting.Click += new System.EventHandler(this.buttonOrderListScreenSetting_Click);
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label30.Location = new System.Drawing.Point(10, 172);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(320, 24);
            this.label30.TabIndex = 10;
            this.label30.Text = "주문";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxPrepaymentOrder
            // 
            this.checkBoxPrepaymentOrder.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxPrepaymentOrder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxPrepaymentOrder.Location = new System.Drawing.Point(10, 200);
            this.checkBoxPrepaymentOrder.Name = "checkBoxPrepaymentOrder";
            this.checkBoxPrepaymentOrder.Size = new System.Drawing.Size(155, 24);
            this.checkBoxPrepaymentOrder.TabIndex = 11;
            this.checkBoxPrepaymentOrder.Text = "선불 주문 사용";
            this.checkBoxPrepaymentOrder.UseVisualStyleBackColor = true;
            this.checkBoxPrepaymentOrder.CheckedChanged += new System.EventHandler(this.checkBoxPrepaymentOrder_CheckedChanged);
            // 
            // checkBoxPrepaymentOrderKeep
            // 
            this.checkBoxPrepaymentOrderKeep.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxPrepaymentOrderKeep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxPrepaymentOrderKeep.Location = new System.Drawing.Point(170, 200);
            this.checkBoxPrepaymentOrderKeep.Name = "checkBoxPrepaymentOrderKeep";
            this.checkBoxPrepaymentOrderKeep.Size = new System.Drawing.Size(160, 24);
            this.checkBoxPrepaymentOrderKeep.TabIndex = 12;
            this.checkBoxPrepaymentOrderKeep.Text = "선불 주문 유지";
            this.checkBoxPrepaymentOrderKeep.UseVisualStyleBackColor = true;
            this.checkBoxPrepaymentOrderKeep.CheckedChanged += new System.EventHandler(this.checkBoxPrepaymentOrderKeep_CheckedChanged);
            // 
            // checkBoxUseOrderCancelReason
            // 
            this.checkBoxUseOrderCancelReason.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxUseOrderCancelReason.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxUseOrderCancelReason.Location = new System.Drawing.Point(10, 226);
            this.checkBoxUseOrderCancelReason.Name = "checkBoxUseOrderCancelReason";
            this.checkBoxUseOrderCancelReason.Size = new System.Drawing.Size(155, 24);
            this.checkBoxUseOrderCancelReason.TabIndex = 13;
            this.checkBoxUseOrderCancelReason.Text = "주문 취소 사유 입력";
            this.checkBoxUseOrderCancelReason.UseVisualStyleBackColor = true;
            this.checkBoxUseOrderCancelReason.CheckedChanged += new System.EventHandler(this.checkBoxUseOrderCancelReason_CheckedChanged);
            // 
            // checkBoxUsePaymentChangeReason
            // 
            this.checkBoxUsePaymentChangeReason.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxUsePaymentChangeReason.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxUsePaymentChangeReason.Location = new System.Drawing.Point(170, 226);
            this.checkBoxUsePaymentChangeReason.Name = "checkBoxUsePaymentChangeReason";
            this.checkBoxUsePaymentChangeReason.Size = new System.Drawing.Size(160, 24);
            this.checkBoxUsePaymentChangeReason.TabIndex = 14;
            this.checkBoxUsePaymentChangeReason.Text = "결제 변경 사유 입력";
            this.checkBoxUsePaymentChangeReason.UseVisualStyleBackColor = true;
            this.checkBoxUsePaymentChangeReason.CheckedChanged += new System.EventHandler(this.checkBoxUsePaymentChangeReason_CheckedChanged);
            // 
            // checkBoxSortOrderGoods
            // 
            this.checkBoxSortOrderGoods.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxSortOrderGoods.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxSortOrderGoods.Location = new System.Drawing.Point(10, 252);
            this.checkBoxSortOrderGoods.Name = "checkBoxSortOrderGoods";
            this.checkBoxSortOrderGoods.Size = new System.Drawing.Size(155, 24);
            this.checkBoxSortOrderGoods.TabIndex = 15;
            this.checkBoxSortOrderGoods.Text = "주문 상품 정렬";
            this.checkBoxSortOrderGoods.UseVisualStyleBackColor = true;
            this.checkBoxSortOrderGoods.CheckedChanged += new System.EventHandler(this.checkBoxSortOrderGoods_CheckedChanged);
            // 
            // checkBoxSortOrderGoodsOption
            // 
            this.checkBoxSortOrderGoodsOption.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxSortOrderGoodsOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxSortOrderGoodsOption.Location = new System.Drawing.Point(170, 252);
            this.checkBoxSortOrderGoodsOption.Name = "checkBoxSortOrderGoodsOption";
            this.checkBoxSortOrderGoodsOption.Size = new System.Drawing.Size(160, 24);
            this.checkBoxSortOrderGoodsOption.TabIndex = 16;
            this.checkBoxSortOrderGoodsOption.Text = "상품 옵션 정렬";
            this.checkBoxSortOrderGoodsOption.UseVisualStyleBackColor = true;
            this.checkBoxSortOrderGoodsOption.CheckedChanged += new System.EventHandler(this.checkBoxSortOrderGoodsOption_CheckedChanged);
            // 
            // chkRecoveryPlate
            // 
            this.chkRecoveryPlate.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.chkRecoveryPlate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.chkRecoveryPlate.Location = new System.Drawing.Point(10, 278);
            this.chkRecoveryPlate.Name = "chkRecoveryPlate";
            this.chkRecoveryPlate.Size = new System.Drawing.Size(155, 24);
            this.chkRecoveryPlate.TabIndex = 17;
            this.chkRecoveryPlate.Text = "그릇 회수 사용";
            this.chkRecoveryPlate.UseVisualStyleBackColor = true;
            this.chkRecoveryPlate.CheckedChanged += new System.EventHandler(this.chkRecoveryPlate_CheckedChanged);
            // 
            // chkRecoveryPlateAlways
            // 
            this.chkRecoveryPlateAlways.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.chkRecoveryPlateAlways.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.chkRecoveryPlateAlways.Location = new System.Drawing.Point(170, 278);
            this.chkRecoveryPlateAlways.Name = "chkRecoveryPlateAlways";
            this.chkRecoveryPlateAlways.Size = new System.Drawing.Size(160, 24);
            this.chkRecoveryPlateAlways.TabIndex = 18;
            this.chkRecoveryPlateAlways.Text = "항상 그릇 회수";
            this.chkRecoveryPlateAlways.UseVisualStyleBackColor = true;
            this.chkRecoveryPlateAlways.CheckedChanged += new System.EventHandler(this.chkRecoveryPlateAlways_CheckedChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.rdoDelivOption);
            this.groupBox11.Controls.Add(this.rdoDelivReceipt);
            this.groupBox11.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.groupBox11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.groupBox11.Location = new System.Drawing.Point(10, 308);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(320, 56);
            this.groupBox11.TabIndex = 19;
            this.groupBox11.Text = "배달 주문 더블 클릭";
            // 
            // rdoDelivOption
            // 
            this.rdoDelivOption.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.rdoDelivOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.rdoDelivOption.Location = new System.Drawing.Point(10, 22);
            this.rdoDelivOption.Name = "rdoDelivOption";
            this.rdoDelivOption.Size = new System.Drawing.Size(140, 24);
            this.rdoDelivOption.TabIndex = 0;
            this.rdoDelivOption.Text = "배달 상세 보기";
            this.rdoDelivOption.UseVisualStyleBackColor = true;
            this.rdoDelivOption.CheckedChanged += new System.EventHandler(this.rdoDelivOption_CheckedChanged);
            // 
            // rdoDelivReceipt
            // 
            this.rdoDelivReceipt.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.rdoDelivReceipt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.rdoDelivReceipt.Location = new System.Drawing.Point(160, 22);
            this.rdoDelivReceipt.Name = "rdoDelivReceipt";
            this.rdoDelivReceipt.Size = new System.Drawing.Size(150, 24);
            this.rdoDelivReceipt.TabIndex = 1;
            this.rdoDelivReceipt.Text = "주문 전표 보기";
            this.rdoDelivReceipt.UseVisualStyleBackColor = true;
            this.rdoDelivReceipt.CheckedChanged += new System.EventHandler(this.rdoDelivReceipt_CheckedChanged);
            // 
            // label103
            // 
            this.label103.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label103.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label103.Location = new System.Drawing.Point(10, 372);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(110, 26);
            this.label103.TabIndex = 20;
            this.label103.Text = "주소 표시";
            this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxAddressMode
            // 
            this.comboBoxAddressMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAddressMode.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.comboBoxAddressMode.FormattingEnabled = true;
            this.comboBoxAddressMode.Location = new System.Drawing.Point(125, 372);
            this.comboBoxAddressMode.Name = "comboBoxAddressMode";
            this.comboBoxAddressMode.Size = new System.Drawing.Size(205, 24);
            this.comboBoxAddressMode.TabIndex = 21;
            this.comboBoxAddressMode.Items.AddRange(new object[] {
            "지번 주소",
            "도로명 주소"});
            this.comboBoxAddressMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxAddressMode_SelectedIndexChanged);
            // 
            // buttonSalesSettings
            // 
            this.buttonSalesSettings.BorderWidth = 1;
            this.buttonSalesSettings.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonSalesSettings.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonSalesSettings.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonSalesSettings.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonSalesSettings.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonSalesSettings.FocusTextColor = System.Drawing.Color.White;
            this.buttonSalesSettings.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonSalesSettings.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonSalesSettings.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonSalesSettings.HoverTextColor = System.Drawing.Color.White;
            this.buttonSalesSettings.Location = new System.Drawing.Point(10, 410);
            this.buttonSalesSettings.Name = "buttonSalesSettings";
            this.buttonSalesSettings.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonSalesSettings.NormalColor = System.Drawing.Color.White;
            this.buttonSalesSettings.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonSalesSettings.RoundBottomLeft = 5;
            this.buttonSalesSettings.RoundBottomRight = 5;
            this.buttonSalesSettings.RoundTopLeft = 5;
            this.buttonSalesSettings.RoundTopRight = 5;
            this.buttonSalesSettings.Size = new System.Drawing.Size(100, 32);
            this.buttonSalesSettings.TabIndex = 22;
            this.buttonSalesSettings.TabStop = false;
            this.buttonSalesSettings.Text = "매출 설정";
            this.buttonSalesSettings.UseRound = true;
            this.buttonSalesSettings.Click += new System.EventHandler(this.buttonSalesSettings_Click);
            // 
            // buttonCallTextSetting
            // 
            this.buttonCallTextSetting.BorderWidth = 1;
            this.buttonCallTextSetting.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonCallTextSetting.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonCallTextSetting.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonCallTextSetting.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCallTextSetting.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonCallTextSetting.FocusTextColor = System.Drawing.Color.White;
            this.buttonCallTextSetting.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonCallTextSetting.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCallTextSetting.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonCallTextSetting.HoverTextColor = System.Drawing.Color.White;
            this.buttonCallTextSetting.Location = new System.Drawing.Point(115, 410);
            this.buttonCallTextSetting.Name = "buttonCallTextSetting";
            this.buttonCallTextSetting.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCallTextSetting.NormalColor = System.Drawing.Color.White;
            this.buttonCallTextSetting.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonCallTextSetting.RoundBottomLeft = 5;
            this.buttonCallTextSetting.RoundBottomRight = 5;
            this.buttonCallTextSetting.RoundTopLeft = 5;
            this.buttonCallTextSetting.RoundTopRight = 5;
            this.buttonCallTextSetting.Size = new System.Drawing.Size(105, 32);
            this.buttonCallTextSetting.TabIndex = 23;
            this.buttonCallTextSetting.TabStop = false;
            this.buttonCallTextSetting.Text = "호출 문자 설정";
            this.buttonCallTextSetting.UseRound = true;
            this.buttonCallTextSetting.Click += new System.EventHandler(this.buttonCallTextSetting_Click);
            // 
            // buttonToastShowSetting
            // 
            this.buttonToastShowSetting.BorderWidth = 1;
            this.buttonToastShowSetting.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonToastShowSetting.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonToastShowSetting.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonToastShowSetting.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonToastShowSetting.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonToastShowSetting.FocusTextColor = System.Drawing.Color.White;
            this.buttonToastShowSetting.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonToastShowSetting.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonToastShowSetting.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonToastShowSetting.HoverTextColor = System.Drawing.Color.White;
            this.buttonToastShowSetting.Location = new System.Drawing.Point(225, 410);
            this.buttonToastShowSetting.Name = "buttonToastShowSetting";
            this.buttonToastShowSetting.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonToastShowSetting.NormalColor = System.Drawing.Color.White;
            this.buttonToastShowSetting.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonToastShowSetting.RoundBottomLeft = 5;
            this.buttonToastShowSetting.RoundBottomRight = 5;
            this.buttonToastShowSetting.RoundTopLeft = 5;
            this.buttonToastShowSetting.RoundTopRight = 5;
            this.buttonToastShowSetting.Size = new System.Drawing.Size(105, 32);
            this.buttonToastShowSetting.TabIndex = 24;
            this.buttonToastShowSetting.TabStop = false;
            this.buttonToastShowSetting.Text = "알림 표시 설정";
            this.buttonToastShowSetting.UseRound = true;
            this.buttonToastShowSetting.Click += new System.EventHandler(this.buttonToastShowSetting_Click);
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label47.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label47.Location = new System.Drawing.Point(10, 452);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(320, 24);
            this.label47.TabIndex = 25;
            this.label47.Text = "화상 키보드";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkRunScreenKeyboard
            // 
            this.chkRunScreenKeyboard.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.chkRunScreenKeyboard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.chkRunScreenKeyboard.Location = new System.Drawing.Point(10, 482);
            this.chkRunScreenKeyboard.Name = "chkRunScreenKeyboard";
            this.chkRunScreenKeyboard.Size = new System.Drawing.Size(200, 24);
            this.chkRunScreenKeyboard.TabIndex = 26;
            this.chkRunScreenKeyboard.Text = "시작할 때 화상 키보드 실행";
            this.chkRunScreenKeyboard.UseVisualStyleBackColor = true;
            this.chkRunScreenKeyboard.CheckedChanged += new System.EventHandler(this.chkRunScreenKeyboard_CheckedChanged);
            // 
            // btnRunScreenKeyboard
            // 
            this.btnRunScreenKeyboard.BorderWidth = 1;
            this.btnRunScreenKeyboard.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnRunScreenKeyboard.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnRunScreenKeyboard.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnRunScreenKeyboard.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnRunScreenKeyboard.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnRunScreenKeyboard.FocusTextColor = System.Drawing.Color.White;
            this.btnRunScreenKeyboard.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnRunScreenKeyboard.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnRunScreenKeyboard.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnRunScreenKeyboard.HoverTextColor = System.Drawing.Color.White;
            this.btnRunScreenKeyboard.Location = new System.Drawing.Point(215, 478);
            this.btnRunScreenKeyboard.Name = "btnRunScreenKeyboard";
            this.btnRunScreenKeyboard.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnRunScreenKeyboard.NormalColor = System.Drawing.Color.White;
            this.btnRunScreenKeyboard.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnRunScreenKeyboard.RoundBottomLeft = 5;
            this.btnRunScreenKeyboard.RoundBottomRight = 5;
            this.btnRunScreenKeyboard.RoundTopLeft = 5;
            this.btnRunScreenKeyboard.RoundTopRight = 5;
            this.btnRunScreenKeyboard.Size = new System.Drawing.Size(115, 32);
            this.btnRunScreenKeyboard.TabIndex = 27;
            this.btnRunScreenKeyboard.TabStop = false;
            this.btnRunScreenKeyboard.Text = "화상 키보드";
            this.btnRunScreenKeyboard.UseRound = true;
            this.btnRunScreenKeyboard.Click += new System.EventHandler(this.btnRunScreenKeyboard_Click);
            // 
            // label112
            // 
            this.label112.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label112.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label112.Location = new System.Drawing.Point(10, 518);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(320, 24);
            this.label112.TabIndex = 28;
            this.label112.Text = "화면";
            this.label112.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxUseCustomerScreen
            // 
            this.checkBoxUseCustomerScreen.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxUseCustomerScreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxUseCustomerScreen.Location = new System.Drawing.Point(10, 546);
            this.checkBoxUseCustomerScreen.Name = "checkBoxUseCustomerScreen";
            this.checkBoxUseCustomerScreen.Size = new System.Drawing.Size(155, 24);
            this.checkBoxUseCustomerScreen.TabIndex = 29;
            this.checkBoxUseCustomerScreen.Text = "고객 화면 사용";
            this.checkBoxUseCustomerScreen.UseVisualStyleBackColor = true;
            this.checkBoxUseCustomerScreen.CheckedChanged += new System.EventHandler(this.checkBoxUseCustomerScreen_CheckedChanged);
            // 
            // checkBoxUseFullScreenMaximize
            // 
            this.checkBoxUseFullScreenMaximize.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxUseFullScreenMaximize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxUseFullScreenMaximize.Location = new System.Drawing.Point(170, 546);
            this.checkBoxUseFullScreenMaximize.Name = "checkBoxUseFullScreenMaximize";
            this.checkBoxUseFullScreenMaximize.Size = new System.Drawing.Size(160, 24);
            this.checkBoxUseFullScreenMaximize.TabIndex = 30;
            this.checkBoxUseFullScreenMaximize.Text = "전체 화면 최대화";
            this.checkBoxUseFullScreenMaximize.UseVisualStyleBackColor = true;
            this.checkBoxUseFullScreenMaximize.CheckedChanged += new System.EventHandler(this.checkBoxUseFullScreenMaximize_CheckedChanged);
            // 
            // labelDeviceId
            // 
            this.labelDeviceId.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeviceId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.labelDeviceId.Location = new System.Drawing.Point(10, 580);
            this.labelDeviceId.Name = "labelDeviceId";
            this.labelDeviceId.Size = new System.Drawing.Size(320, 24);
            this.labelDeviceId.TabIndex = 31;
            this.labelDeviceId.Text = "장치 ID :";
            this.labelDeviceId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label1.Location = new System.Drawing.Point(340, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(320, 24);
            this.label1.TabIndex = 32;
            this.label1.Text = "시작";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxStartUpAutoRun
            // 
            this.checkBoxStartUpAutoRun.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxStartUpAutoRun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxStartUpAutoRun.Location = new System.Drawing.Point(340, 36);
            this.checkBoxStartUpAutoRun.Name = "checkBoxStartUpAutoRun";
            this.checkBoxStartUpAutoRun.Size = new System.Drawing.Size(320, 24);
            this.checkBoxStartUpAutoRun.TabIndex = 33;
            this.checkBoxStartUpAutoRun.Text = "Windows 시작 시 자동 실행";
            this.checkBoxStartUpAutoRun.UseVisualStyleBackColor = true;
            this.checkBoxStartUpAutoRun.CheckedChanged += new System.EventHandler(this.checkBoxStartUpAutoRun_CheckedChanged);
            // 
            // checkBoxStartUpDashboard
            // 
            this.checkBoxStartUpDashboard.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxStartUpDashboard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxStartUpDashboard.Location = new System.Drawing.Point(340, 62);
            this.checkBoxStartUpDashboard.Name = "checkBoxStartUpDashboard";
            this.checkBoxStartUpDashboard.Size = new System.Drawing.Size(320, 24);
            this.checkBoxStartUpDashboard.TabIndex = 34;
            this.checkBoxStartUpDashboard.Text = "로그인하면 대시보드 표시";
            this.checkBoxStartUpDashboard.UseVisualStyleBackColor = true;
            this.checkBoxStartUpDashboard.CheckedChanged += new System.EventHandler(this.checkBoxStartUpDashboard_CheckedChanged);
            // 
            // checkBoxSaveLastLocation
            // 
            this.checkBoxSaveLastLocation.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxSaveLastLocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxSaveLastLocation.Location = new System.Drawing.Point(340, 88);
            this.checkBoxSaveLastLocation.Name = "checkBoxSaveLastLocation";
            this.checkBoxSaveLastLocation.Size = new System.Drawing.Size(320, 24);
            this.checkBoxSaveLastLocation.TabIndex = 35;
            this.checkBoxSaveLastLocation.Text = "마지막 창 위치 기억";
            this.checkBoxSaveLastLocation.UseVisualStyleBackColor = true;
            this.checkBoxSaveLastLocation.CheckedChanged += new System.EventHandler(this.checkBoxSaveLastLocation_CheckedChanged);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label12.Location = new System.Drawing.Point(340, 124);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(320, 24);
            this.label12.TabIndex = 36;
            this.label12.Text = "단축 메모";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkboxUseLastMemo
            // 
            this.chkboxUseLastMemo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.chkboxUseLastMemo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.chkboxUseLastMemo.Location = new System.Drawing.Point(340, 152);
            this.chkboxUseLastMemo.Name = "chkboxUseLastMemo";
            this.chkboxUseLastMemo.Size = new System.Drawing.Size(320, 24);
            this.chkboxUseLastMemo.TabIndex = 37;
            this.chkboxUseLastMemo.Text = "주문할 때 마지막 메모 불러오기";
            this.chkboxUseLastMemo.UseVisualStyleBackColor = true;
            this.chkboxUseLastMemo.CheckedChanged += new System.EventHandler(this.chkboxUseLastMemo_CheckedChanged);
            // 
            // label55
            // 
            this.label55.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label55.Location = new System.Drawing.Point(340, 182);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(55, 26);
            this.label55.TabIndex = 38;
            this.label55.Text = "메모 1";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMemoText1
            // 
            this.txtMemoText1.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.txtMemoText1.Location = new System.Drawing.Point(398, 183);
            this.txtMemoText1.Name = "txtMemoText1";
            this.txtMemoText1.Size = new System.Drawing.Size(187, 24);
            this.txtMemoText1.TabIndex = 39;
            // 
            // btnMemoSave1
            // 
            this.btnMemoSave1.BorderWidth = 1;
            this.btnMemoSave1.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnMemoSave1.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnMemoSave1.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnMemoSave1.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave1.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave1.FocusTextColor = System.Drawing.Color.White;
            this.btnMemoSave1.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnMemoSave1.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave1.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave1.HoverTextColor = System.Drawing.Color.White;
            this.btnMemoSave1.Location = new System.Drawing.Point(590, 181);
            this.btnMemoSave1.Name = "btnMemoSave1";
            this.btnMemoSave1.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave1.NormalColor = System.Drawing.Color.White;
            this.btnMemoSave1.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave1.RoundBottomLeft = 5;
            this.btnMemoSave1.RoundBottomRight = 5;
            this.btnMemoSave1.RoundTopLeft = 5;
            this.btnMemoSave1.RoundTopRight = 5;
            this.btnMemoSave1.Size = new System.Drawing.Size(70, 28);
            this.btnMemoSave1.TabIndex = 40;
            this.btnMemoSave1.TabStop = false;
            this.btnMemoSave1.Text = "저장";
            this.btnMemoSave1.UseRound = true;
            this.btnMemoSave1.Click += new System.EventHandler(this.btnMemoSave1_Click);
            // 
            // label56
            // 
            this.label56.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label56.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label56.Location = new System.Drawing.Point(340, 216);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(55, 26);
            this.label56.TabIndex = 41;
            this.label56.Text = "메모 2";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMemoText2
            // 
            this.txtMemoText2.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.txtMemoText2.Location = new System.Drawing.Point(398, 217);
            this.txtMemoText2.Name = "txtMemoText2";
            this.txtMemoText2.Size = new System.Drawing.Size(187, 24);
            this.txtMemoText2.TabIndex = 42;
            // 
            // btnMemoSave2
            // 
            this.btnMemoSave2.BorderWidth = 1;
            this.btnMemoSave2.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnMemoSave2.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnMemoSave2.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnMemoSave2.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave2.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave2.FocusTextColor = System.Drawing.Color.White;
            this.btnMemoSave2.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnMemoSave2.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave2.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave2.HoverTextColor = System.Drawing.Color.White;
            this.btnMemoSave2.Location = new System.Drawing.Point(590, 215);
            this.btnMemoSave2.Name = "btnMemoSave2";
            this.btnMemoSave2.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave2.NormalColor = System.Drawing.Color.White;
            this.btnMemoSave2.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave2.RoundBottomLeft = 5;
            this.btnMemoSave2.RoundBottomRight = 5;
            this.btnMemoSave2.RoundTopLeft = 5;
            this.btnMemoSave2.RoundTopRight = 5;
            this.btnMemoSave2.Size = new System.Drawing.Size(70, 28);
            this.btnMemoSave2.TabIndex = 43;
            this.btnMemoSave2.TabStop = false;
            this.btnMemoSave2.Text = "저장";
            this.btnMemoSave2.UseRound = true;
            this.btnMemoSave2.Click += new System.EventHandler(this.btnMemoSave2_Click);
            // 
            // label53
            // 
            this.label53.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label53.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label53.Location = new System.Drawing.Point(340, 250);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(55, 26);
            this.label53.TabIndex = 44;
            this.label53.Text = "메모 3";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMemoText3
            // 
            this.txtMemoText3.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.txtMemoText3.Location = new System.Drawing.Point(398, 251);
            this.txtMemoText3.Name = "txtMemoText3";
            this.txtMemoText3.Size = new System.Drawing.Size(187, 24);
            this.txtMemoText3.TabIndex = 45;
            // 
            // btnMemoSave3
            // 
            this.btnMemoSave3.BorderWidth = 1;
            this.btnMemoSave3.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnMemoSave3.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnMemoSave3.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnMemoSave3.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave3.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave3.FocusTextColor = System.Drawing.Color.White;
            this.btnMemoSave3.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnMemoSave3.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave3.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave3.HoverTextColor = System.Drawing.Color.White;
            this.btnMemoSave3.Location = new System.Drawing.Point(590, 249);
            this.btnMemoSave3.Name = "btnMemoSave3";
            this.btnMemoSave3.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave3.NormalColor = System.Drawing.Color.White;
            this.btnMemoSave3.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave3.RoundBottomLeft = 5;
            this.btnMemoSave3.RoundBottomRight = 5;
            this.btnMemoSave3.RoundTopLeft = 5;
            this.btnMemoSave3.RoundTopRight = 5;
            this.btnMemoSave3.Size = new System.Drawing.Size(70, 28);
            this.btnMemoSave3.TabIndex = 46;
            this.btnMemoSave3.TabStop = false;
            this.btnMemoSave3.Text = "저장";
            this.btnMemoSave3.UseRound = true;
            this.btnMemoSave3.Click += new System.EventHandler(this.btnMemoSave3_Click);
            // 
            // label54
            // 
            this.label54.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label54.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label54.Location = new System.Drawing.Point(340, 284);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(55, 26);
            this.label54.TabIndex = 47;
            this.label54.Text = "메모 4";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMemoText4
            // 
            this.txtMemoText4.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.txtMemoText4.Location = new System.Drawing.Point(398, 285);
            this.txtMemoText4.Name = "txtMemoText4";
            this.txtMemoText4.Size = new System.Drawing.Size(187, 24);
            this.txtMemoText4.TabIndex = 48;
            // 
            // btnMemoSave4
            // 
            this.btnMemoSave4.BorderWidth = 1;
            this.btnMemoSave4.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnMemoSave4.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnMemoSave4.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnMemoSave4.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave4.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave4.FocusTextColor = System.Drawing.Color.White;
            this.btnMemoSave4.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnMemoSave4.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave4.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave4.HoverTextColor = System.Drawing.Color.White;
            this.btnMemoSave4.Location = new System.Drawing.Point(590, 283);
            this.btnMemoSave4.Name = "btnMemoSave4";
            this.btnMemoSave4.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave4.NormalColor = System.Drawing.Color.White;
            this.btnMemoSave4.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave4.RoundBottomLeft = 5;
            this.btnMemoSave4.RoundBottomRight = 5;
            this.btnMemoSave4.RoundTopLeft = 5;
            this.btnMemoSave4.RoundTopRight = 5;
            this.btnMemoSave4.Size = new System.Drawing.Size(70, 28);
            this.btnMemoSave4.TabIndex = 49;
            this.btnMemoSave4.TabStop = false;
            this.btnMemoSave4.Text = "저장";
            this.btnMemoSave4.UseRound = true;
            this.btnMemoSave4.Click += new System.EventHandler(this.btnMemoSave4_Click);
            // 
            // label52
            // 
            this.label52.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label52.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label52.Location = new System.Drawing.Point(340, 318);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(55, 26);
            this.label52.TabIndex = 50;
            this.label52.Text = "메모 5";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMemoText5
            // 
            this.txtMemoText5.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.txtMemoText5.Location = new System.Drawing.Point(398, 319);
            this.txtMemoText5.Name = "txtMemoText5";
            this.txtMemoText5.Size = new System.Drawing.Size(187, 24);
            this.txtMemoText5.TabIndex = 51;
            // 
            // btnMemoSave5
            // 
            this.btnMemoSave5.BorderWidth = 1;
            this.btnMemoSave5.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnMemoSave5.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnMemoSave5.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnMemoSave5.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave5.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave5.FocusTextColor = System.Drawing.Color.White;
            this.btnMemoSave5.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnMemoSave5.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave5.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave5.HoverTextColor = System.Drawing.Color.White;
            this.btnMemoSave5.Location = new System.Drawing.Point(590, 317);
            this.btnMemoSave5.Name = "btnMemoSave5";
            this.btnMemoSave5.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave5.NormalColor = System.Drawing.Color.White;
            this.btnMemoSave5.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave5.RoundBottomLeft = 5;
            this.btnMemoSave5.RoundBottomRight = 5;
            this.btnMemoSave5.RoundTopLeft = 5;
            this.btnMemoSave5.RoundTopRight = 5;
            this.btnMemoSave5.Size = new System.Drawing.Size(70, 28);
            this.btnMemoSave5.TabIndex = 52;
            this.btnMemoSave5.TabStop = false;
            this.btnMemoSave5.Text = "저장";
            this.btnMemoSave5.UseRound = true;
            this.btnMemoSave5.Click += new System.EventHandler(this.btnMemoSave5_Click);
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label23.Location = new System.Drawing.Point(340, 352);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(55, 26);
            this.label23.TabIndex = 53;
            this.label23.Text = "메모 6";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMemoText6
            // 
            this.txtMemoText6.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.txtMemoText6.Location = new System.Drawing.Point(398, 353);
            this.txtMemoText6.Name = "txtMemoText6";
            this.txtMemoText6.Size = new System.Drawing.Size(187, 24);
            this.txtMemoText6.TabIndex = 54;
            // 
            // btnMemoSave6
            // 
            this.btnMemoSave6.BorderWidth = 1;
            this.btnMemoSave6.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnMemoSave6.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnMemoSave6.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnMemoSave6.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave6.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave6.FocusTextColor = System.Drawing.Color.White;
            this.btnMemoSave6.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnMemoSave6.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave6.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave6.HoverTextColor = System.Drawing.Color.White;
            this.btnMemoSave6.Location = new System.Drawing.Point(590, 351);
            this.btnMemoSave6.Name = "btnMemoSave6";
            this.btnMemoSave6.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnMemoSave6.NormalColor = System.Drawing.Color.White;
            this.btnMemoSave6.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnMemoSave6.RoundBottomLeft = 5;
            this.btnMemoSave6.RoundBottomRight = 5;
            this.btnMemoSave6.RoundTopLeft = 5;
            this.btnMemoSave6.RoundTopRight = 5;
            this.btnMemoSave6.Size = new System.Drawing.Size(70, 28);
            this.btnMemoSave6.TabIndex = 55;
            this.btnMemoSave6.TabStop = false;
            this.btnMemoSave6.Text = "저장";
            this.btnMemoSave6.UseRound = true;
            this.btnMemoSave6.Click += new System.EventHandler(this.btnMemoSave6_Click);
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label33.Location = new System.Drawing.Point(340, 392);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(320, 24);
            this.label33.TabIndex = 56;
            this.label33.Text = "전화번호 패드";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label22.Location = new System.Drawing.Point(340, 418);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(320, 22);
            this.label22.TabIndex = 57;
            this.label22.Text = "번호 패드 양쪽 버튼에 미리 넣어 둘 번호 (누르면 입력)";
            // 
            // btnPhonePadL
            // 
            this.btnPhonePadL.BorderWidth = 1;
            this.btnPhonePadL.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnPhonePadL.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnPhonePadL.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnPhonePadL.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnPhonePadL.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnPhonePadL.FocusTextColor = System.Drawing.Color.White;
            this.btnPhonePadL.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnPhonePadL.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnPhonePadL.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnPhonePadL.HoverTextColor = System.Drawing.Color.White;
            this.btnPhonePadL.Location = new System.Drawing.Point(340, 444);
            this.btnPhonePadL.Name = "btnPhonePadL";
            this.btnPhonePadL.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnPhonePadL.NormalColor = System.Drawing.Color.White;
            this.btnPhonePadL.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnPhonePadL.RoundBottomLeft = 5;
            this.btnPhonePadL.RoundBottomRight = 5;
            this.btnPhonePadL.RoundTopLeft = 5;
            this.btnPhonePadL.RoundTopRight = 5;
            this.btnPhonePadL.Size = new System.Drawing.Size(80, 60);
            this.btnPhonePadL.TabIndex = 58;
            this.btnPhonePadL.TabStop = false;
            this.btnPhonePadL.Text = "(예)\r\n010";
            this.btnPhonePadL.UseRound = true;
            this.btnPhonePadL.Click += new System.EventHandler(this.btnPhonePadL_Click);
            // 
            // pbPhoneNumPad
            // 
            this.pbPhoneNumPad.Location = new System.Drawing.Point(430, 444);
            this.pbPhoneNumPad.Name = "pbPhoneNumPad";
            this.pbPhoneNumPad.Size = new System.Drawing.Size(60, 60);
            this.pbPhoneNumPad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPhoneNumPad.TabIndex = 59;
            this.pbPhoneNumPad.TabStop = false;
            // 
            // btnPhonePadR
            // 
            this.btnPhonePadR.BorderWidth = 1;
            this.btnPhonePadR.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnPhonePadR.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnPhonePadR.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnPhonePadR.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnPhonePadR.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnPhonePadR.FocusTextColor = System.Drawing.Color.White;
            this.btnPhonePadR.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnPhonePadR.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnPhonePadR.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnPhonePadR.HoverTextColor = System.Drawing.Color.White;
            this.btnPhonePadR.Location = new System.Drawing.Point(500, 444);
            this.btnPhonePadR.Name = "btnPhonePadR";
            this.btnPhonePadR.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnPhonePadR.NormalColor = System.Drawing.Color.White;
            this.btnPhonePadR.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnPhonePadR.RoundBottomLeft = 5;
            this.btnPhonePadR.RoundBottomRight = 5;
            this.btnPhonePadR.RoundTopLeft = 5;
            this.btnPhonePadR.RoundTopRight = 5;
            this.btnPhonePadR.Size = new System.Drawing.Size(80, 60);
            this.btnPhonePadR.TabIndex = 60;
            this.btnPhonePadR.TabStop = false;
            this.btnPhonePadR.Text = "(예)\r\n02";
            this.btnPhonePadR.UseRound = true;
            this.btnPhonePadR.Click += new System.EventHandler(this.btnPhonePadR_Click);
            // 
            // label90
            // 
            this.label90.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label90.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label90.Location = new System.Drawing.Point(340, 516);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(200, 30);
            this.label90.TabIndex = 61;
            this.label90.Text = "현금영수증 자진 발급";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // onOffSwitchCashReceipVoluntary
            // 
            this.onOffSwitchCashReceipVoluntary.BackColor = System.Drawing.Color.Transparent;
            this.onOffSwitchCashReceipVoluntary.Location = new System.Drawing.Point(550, 516);
            this.onOffSwitchCashReceipVoluntary.Name = "onOffSwitchCashReceipVoluntary";
            this.onOffSwitchCashReceipVoluntary.Size = new System.Drawing.Size(60, 30);
            this.onOffSwitchCashReceipVoluntary.TabIndex = 62;
            // 
            // buttonLaboratory
            // 
            this.buttonLaboratory.BorderWidth = 1;
            this.buttonLaboratory.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonLaboratory.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonLaboratory.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonLaboratory.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonLaboratory.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonLaboratory.FocusTextColor = System.Drawing.Color.White;
            this.buttonLaboratory.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonLaboratory.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonLaboratory.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonLaboratory.HoverTextColor = System.Drawing.Color.White;
            this.buttonLaboratory.Location = new System.Drawing.Point(340, 558);
            this.buttonLaboratory.Name = "buttonLaboratory";
            this.buttonLaboratory.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonLaboratory.NormalColor = System.Drawing.Color.White;
            this.buttonLaboratory.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonLaboratory.RoundBottomLeft = 5;
            this.buttonLaboratory.RoundBottomRight = 5;
            this.buttonLaboratory.RoundTopLeft = 5;
            this.buttonLaboratory.RoundTopRight = 5;
            this.buttonLaboratory.Size = new System.Drawing.Size(100, 32);
            this.buttonLaboratory.TabIndex = 63;
            this.buttonLaboratory.TabStop = false;
            this.buttonLaboratory.Text = "실험실";
            this.buttonLaboratory.UseRound = true;
            this.buttonLaboratory.Click += new System.EventHandler(this.buttonLaboratory_Click);
            // 
            // buttonLogOut
            // 
            this.buttonLogOut.BorderWidth = 1;
            this.buttonLogOut.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonLogOut.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonLogOut.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonLogOut.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonLogOut.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonLogOut.FocusTextColor = System.Drawing.Color.White;
            this.buttonLogOut.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonLogOut.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonLogOut.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonLogOut.HoverTextColor = System.Drawing.Color.White;
            this.buttonLogOut.Location = new System.Drawing.Point(450, 558);
            this.buttonLogOut.Name = "buttonLogOut";
            this.buttonLogOut.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonLogOut.NormalColor = System.Drawing.Color.White;
            this.buttonLogOut.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonLogOut.RoundBottomLeft = 5;
            this.buttonLogOut.RoundBottomRight = 5;
            this.buttonLogOut.RoundTopLeft = 5;
            this.buttonLogOut.RoundTopRight = 5;
            this.buttonLogOut.Size = new System.Drawing.Size(100, 32);
            this.buttonLogOut.TabIndex = 64;
            this.buttonLogOut.TabStop = false;
            this.buttonLogOut.Text = "로그아웃";
            this.buttonLogOut.UseRound = true;
            this.buttonLogOut.Click += new System.EventHandler(this.buttonLogOut_Click);
            // 
            // label62
            // 
            this.label62.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label62.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label62.Location = new System.Drawing.Point(670, 8);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(320, 24);
            this.label62.TabIndex = 65;
            this.label62.Text = "포인트 적립";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cbxUseRewardSystem
            // 
            this.m_cbxUseRewardSystem.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_cbxUseRewardSystem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.m_cbxUseRewardSystem.Location = new System.Drawing.Point(670, 36);
            this.m_cbxUseRewardSystem.Name = "m_cbxUseRewardSystem";
            this.m_cbxUseRewardSystem.Size = new System.Drawing.Size(320, 24);
            this.m_cbxUseRewardSystem.TabIndex = 66;
            this.m_cbxUseRewardSystem.Text = "포인트 적립 사용";
            this.m_cbxUseRewardSystem.UseVisualStyleBackColor = true;
            this.m_cbxUseRewardSystem.CheckedChanged += new System.EventHandler(this.m_cbxUseRewardSystem_CheckedChanged);
            // 
            // m_panelReward
            // 
            this.m_panelReward.Controls.Add(this.label74);
            this.m_panelReward.Controls.Add(this.m_cbxRewardTarget_D);
            this.m_panelReward.Controls.Add(this.m_cbxRewardTarget_S);
            this.m_panelReward.Controls.Add(this.label75);
            this.m_panelReward.Controls.Add(this.m_cbxRewardTarget2_Cash);
            this.m_panelReward.Controls.Add(this.m_cbxRewardTarget2_Card);
            this.m_panelReward.Controls.Add(this.m_cbxRewardTarget2_Pre);
            this.m_panelReward.Controls.Add(this.label77);
            this.m_panelReward.Controls.Add(this.m_ebxRewardRatio);
            this.m_panelReward.Controls.Add(this.label76);
            this.m_panelReward.Controls.Add(this.label79);
            this.m_panelReward.Controls.Add(this.m_ebxRewardMinMoney);
            this.m_panelReward.Controls.Add(this.label81);
            this.m_panelReward.Controls.Add(this.label82);
            this.m_panelReward.Controls.Add(this.m_ebxRewardMinUsePoint);
            this.m_panelReward.Controls.Add(this.label83);
            this.m_panelReward.Controls.Add(this.label84);
            this.m_panelReward.Controls.Add(this.m_ebxRewardExpireMonth);
            this.m_panelReward.Controls.Add(this.label85);
            this.m_panelReward.Location = new System.Drawing.Point(670, 64);
            this.m_panelReward.Name = "m_panelReward";
            this.m_panelReward.Size = new System.Drawing.Size(320, 196);
            this.m_panelReward.TabIndex = 67;
            // 
            // label74
            // 
            this.label74.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label74.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label74.Location = new System.Drawing.Point(0, 4);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(100, 24);
            this.label74.TabIndex = 0;
            this.label74.Text = "적립 주문";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cbxRewardTarget_D
            // 
            this.m_cbxRewardTarget_D.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_cbxRewardTarget_D.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.m_cbxRewardTarget_D.Location = new System.Drawing.Point(105, 4);
            this.m_cbxRewardTarget_D.Name = "m_cbxRewardTarget_D";
            this.m_cbxRewardTarget_D.Size = new System.Drawing.Size(70, 24);
            this.m_cbxRewardTarget_D.TabIndex = 1;
            this.m_cbxRewardTarget_D.Text = "배달";
            this.m_cbxRewardTarget_D.UseVisualStyleBackColor = true;
            // 
            // m_cbxRewardTarget_S
            // 
            this.m_cbxRewardTarget_S.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_cbxRewardTarget_S.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.m_cbxRewardTarget_S.Location = new System.Drawing.Point(180, 4);
            this.m_cbxRewardTarget_S.Name = "m_cbxRewardTarget_S";
            this.m_cbxRewardTarget_S.Size = new System.Drawing.Size(70, 24);
            this.m_cbxRewardTarget_S.TabIndex = 2;
            this.m_cbxRewardTarget_S.Text = "매장";
            this.m_cbxRewardTarget_S.UseVisualStyleBackColor = true;
            // 
            // label75
            // 
            this.label75.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label75.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label75.Location = new System.Drawing.Point(0, 34);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(100, 24);
            this.label75.TabIndex = 3;
            this.label75.Text = "적립 결제";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cbxRewardTarget2_Cash
            // 
            this.m_cbxRewardTarget2_Cash.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_cbxRewardTarget2_Cash.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.m_cbxRewardTarget2_Cash.Location = new System.Drawing.Point(105, 34);
            this.m_cbxRewardTarget2_Cash.Name = "m_cbxRewardTarget2_Cash";
            this.m_cbxRewardTarget2_Cash.Size = new System.Drawing.Size(65, 24);
            this.m_cbxRewardTarget2_Cash.TabIndex = 4;
            this.m_cbxRewardTarget2_Cash.Text = "현금";
            this.m_cbxRewardTarget2_Cash.UseVisualStyleBackColor = true;
            // 
            // m_cbxRewardTarget2_Card
            // 
            this.m_cbxRewardTarget2_Card.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_cbxRewardTarget2_Card.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.m_cbxRewardTarget2_Card.Location = new System.Drawing.Point(172, 34);
            this.m_cbxRewardTarget2_Card.Name = "m_cbxRewardTarget2_Card";
            this.m_cbxRewardTarget2_Card.Size = new System.Drawing.Size(65, 24);
            this.m_cbxRewardTarget2_Card.TabIndex = 5;
            this.m_cbxRewardTarget2_Card.Text = "카드";
            this.m_cbxRewardTarget2_Card.UseVisualStyleBackColor = true;
            // 
            // m_cbxRewardTarget2_Pre
            // 
            this.m_cbxRewardTarget2_Pre.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_cbxRewardTarget2_Pre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.m_cbxRewardTarget2_Pre.Location = new System.Drawing.Point(239, 34);
            this.m_cbxRewardTarget2_Pre.Name = "m_cbxRewardTarget2_Pre";
            this.m_cbxRewardTarget2_Pre.Size = new System.Drawing.Size(70, 24);
            this.m_cbxRewardTarget2_Pre.TabIndex = 6;
            this.m_cbxRewardTarget2_Pre.Text = "선불";
            this.m_cbxRewardTarget2_Pre.UseVisualStyleBackColor = true;
            // 
            // label77
            // 
            this.label77.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label77.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label77.Location = new System.Drawing.Point(0, 66);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(130, 26);
            this.label77.TabIndex = 7;
            this.label77.Text = "적립률";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ebxRewardRatio
            // 
            this.m_ebxRewardRatio.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ebxRewardRatio.Location = new System.Drawing.Point(135, 67);
            this.m_ebxRewardRatio.Name = "m_ebxRewardRatio";
            this.m_ebxRewardRatio.Size = new System.Drawing.Size(120, 24);
            this.m_ebxRewardRatio.TabIndex = 8;
            this.m_ebxRewardRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label76
            // 
            this.label76.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label76.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label76.Location = new System.Drawing.Point(260, 66);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(50, 26);
            this.label76.TabIndex = 9;
            this.label76.Text = "%";
            this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label79
            // 
            this.label79.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label79.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label79.Location = new System.Drawing.Point(0, 98);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(130, 26);
            this.label79.TabIndex = 10;
            this.label79.Text = "최소 결제 금액";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ebxRewardMinMoney
            // 
            this.m_ebxRewardMinMoney.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ebxRewardMinMoney.Location = new System.Drawing.Point(135, 99);
            this.m_ebxRewardMinMoney.Name = "m_ebxRewardMinMoney";
            this.m_ebxRewardMinMoney.Size = new System.Drawing.Size(120, 24);
            this.m_ebxRewardMinMoney.TabIndex = 11;
            this.m_ebxRewardMinMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label81
            // 
            this.label81.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label81.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label81.Location = new System.Drawing.Point(260, 98);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(50, 26);
            this.label81.TabIndex = 12;
            this.label81.Text = "원";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label82
            // 
            this.label82.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label82.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label82.Location = new System.Drawing.Point(0, 130);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(130, 26);
            this.label82.TabIndex = 13;
            this.label82.Text = "최소 사용 포인트";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ebxRewardMinUsePoint
            // 
            this.m_ebxRewardMinUsePoint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ebxRewardMinUsePoint.Location = new System.Drawing.Point(135, 131);
            this.m_ebxRewardMinUsePoint.Name = "m_ebxRewardMinUsePoint";
            this.m_ebxRewardMinUsePoint.Size = new System.Drawing.Size(120, 24);
            this.m_ebxRewardMinUsePoint.TabIndex = 14;
            this.m_ebxRewardMinUsePoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label83
            // 
            this.label83.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label83.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label83.Location = new System.Drawing.Point(260, 130);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(50, 26);
            this.label83.TabIndex = 15;
            this.label83.Text = "P";
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label84
            // 
            this.label84.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label84.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label84.Location = new System.Drawing.Point(0, 162);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(130, 26);
            this.label84.TabIndex = 16;
            this.label84.Text = "유효 기간";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ebxRewardExpireMonth
            // 
            this.m_ebxRewardExpireMonth.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ebxRewardExpireMonth.Location = new System.Drawing.Point(135, 163);
            this.m_ebxRewardExpireMonth.Name = "m_ebxRewardExpireMonth";
            this.m_ebxRewardExpireMonth.Size = new System.Drawing.Size(120, 24);
            this.m_ebxRewardExpireMonth.TabIndex = 17;
            this.m_ebxRewardExpireMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label85
            // 
            this.label85.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label85.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label85.Location = new System.Drawing.Point(260, 162);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(50, 26);
            this.label85.TabIndex = 18;
            this.label85.Text = "개월";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_btnApplyRewardSystem
            // 
            this.m_btnApplyRewardSystem.BorderWidth = 1;
            this.m_btnApplyRewardSystem.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_btnApplyRewardSystem.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.m_btnApplyRewardSystem.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_btnApplyRewardSystem.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.m_btnApplyRewardSystem.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.m_btnApplyRewardSystem.FocusTextColor = System.Drawing.Color.White;
            this.m_btnApplyRewardSystem.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_btnApplyRewardSystem.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.m_btnApplyRewardSystem.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.m_btnApplyRewardSystem.HoverTextColor = System.Drawing.Color.White;
            this.m_btnApplyRewardSystem.Location = new System.Drawing.Point(670, 266);
            this.m_btnApplyRewardSystem.Name = "m_btnApplyRewardSystem";
            this.m_btnApplyRewardSystem.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.m_btnApplyRewardSystem.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.m_btnApplyRewardSystem.NormalTextColor = System.Drawing.Color.White;
            this.m_btnApplyRewardSystem.RoundBottomLeft = 5;
            this.m_btnApplyRewardSystem.RoundBottomRight = 5;
            this.m_btnApplyRewardSystem.RoundTopLeft = 5;
            this.m_btnApplyRewardSystem.RoundTopRight = 5;
            this.m_btnApplyRewardSystem.Size = new System.Drawing.Size(150, 32);
            this.m_btnApplyRewardSystem.TabIndex = 68;
            this.m_btnApplyRewardSystem.TabStop = false;
            this.m_btnApplyRewardSystem.Text = "적립 설정 적용";
            this.m_btnApplyRewardSystem.UseRound = true;
            this.m_btnApplyRewardSystem.Click += new System.EventHandler(this.m_btnApplyRewardSystem_Click);
            // 
            // label87
            // 
            this.label87.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label87.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label87.Location = new System.Drawing.Point(670, 316);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(320, 24);
            this.label87.TabIndex = 69;
            this.label87.Text = "주문 서버";
            this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxUseOrderServer
            // 
            this.checkBoxUseOrderServer.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxUseOrderServer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxUseOrderServer.Location = new System.Drawing.Point(670, 344);
            this.checkBoxUseOrderServer.Name = "checkBoxUseOrderServer";
            this.checkBoxUseOrderServer.Size = new System.Drawing.Size(320, 24);
            this.checkBoxUseOrderServer.TabIndex = 70;
            this.checkBoxUseOrderServer.Text = "주문 서버 사용";
            this.checkBoxUseOrderServer.UseVisualStyleBackColor = true;
            this.checkBoxUseOrderServer.CheckedChanged += new System.EventHandler(this.checkBoxUseOrderServer_CheckedChanged);
            // 
            // label48
            // 
            this.label48.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label48.Location = new System.Drawing.Point(670, 374);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(110, 26);
            this.label48.TabIndex = 71;
            this.label48.Text = "서버 IP";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxOrderServerIpAddress
            // 
            this.textBoxOrderServerIpAddress.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.textBoxOrderServerIpAddress.Location = new System.Drawing.Point(785, 375);
            this.textBoxOrderServerIpAddress.Name = "textBoxOrderServerIpAddress";
            this.textBoxOrderServerIpAddress.Size = new System.Drawing.Size(205, 24);
            this.textBoxOrderServerIpAddress.TabIndex = 72;
            // 
            // label94
            // 
            this.label94.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label94.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label94.Location = new System.Drawing.Point(670, 406);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(110, 26);
            this.label94.TabIndex = 73;
            this.label94.Text = "재연결 대기";
            this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxOrderServerReconnectTimout
            // 
            this.comboBoxOrderServerReconnectTimout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOrderServerReconnectTimout.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.comboBoxOrderServerReconnectTimout.FormattingEnabled = true;
            this.comboBoxOrderServerReconnectTimout.Location = new System.Drawing.Point(785, 406);
            this.comboBoxOrderServerReconnectTimout.Name = "comboBoxOrderServerReconnectTimout";
            this.comboBoxOrderServerReconnectTimout.Size = new System.Drawing.Size(205, 24);
            this.comboBoxOrderServerReconnectTimout.TabIndex = 74;
            this.comboBoxOrderServerReconnectTimout.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrderServerReconnectTimout_SelectedIndexChanged);
            // 
            // buttonOrderServerReConnect
            // 
            this.buttonOrderServerReConnect.BorderWidth = 1;
            this.buttonOrderServerReConnect.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonOrderServerReConnect.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonOrderServerReConnect.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonOrderServerReConnect.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonOrderServerReConnect.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonOrderServerReConnect.FocusTextColor = System.Drawing.Color.White;
            this.buttonOrderServerReConnect.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonOrderServerReConnect.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonOrderServerReConnect.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonOrderServerReConnect.HoverTextColor = System.Drawing.Color.White;
            this.buttonOrderServerReConnect.Location = new System.Drawing.Point(670, 440);
            this.buttonOrderServerReConnect.Name = "buttonOrderServerReConnect";
            this.buttonOrderServerReConnect.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonOrderServerReConnect.NormalColor = System.Drawing.Color.White;
            this.buttonOrderServerReConnect.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonOrderServerReConnect.RoundBottomLeft = 5;
            this.buttonOrderServerReConnect.RoundBottomRight = 5;
            this.buttonOrderServerReConnect.RoundTopLeft = 5;
            this.buttonOrderServerReConnect.RoundTopRight = 5;
            this.buttonOrderServerReConnect.Size = new System.Drawing.Size(150, 32);
            this.buttonOrderServerReConnect.TabIndex = 75;
            this.buttonOrderServerReConnect.TabStop = false;
            this.buttonOrderServerReConnect.Text = "다시 연결";
            this.buttonOrderServerReConnect.UseRound = true;
            this.buttonOrderServerReConnect.Click += new System.EventHandler(this.buttonOrderServerReConnect_Click);
            // 
            // tabPageMgrDevice
            // 
            this.tabPageMgrDevice.BackColor = System.Drawing.Color.White;
            this.tabPageMgrDevice.Controls.Add(this.label115);
            this.tabPageMgrDevice.Controls.Add(this.label116);
            this.tabPageMgrDevice.Controls.Add(this.m_lboxCompany);
            this.tabPageMgrDevice.Controls.Add(this.label117);
            this.tabPageMgrDevice.Controls.Add(this.m_PaymentDetailDeviceInfoRadio00);
            this.tabPageMgrDevice.Controls.Add(this.m_PaymentDetailDeviceInfoRadio01);
            this.tabPageMgrDevice.Controls.Add(this.m_PaymentDetailDeviceInfoRadio02);
            this.tabPageMgrDevice.Controls.Add(this.m_tbExplain);
            this.tabPageMgrDevice.Controls.Add(this.m_lblDeviceNo);
            this.tabPageMgrDevice.Controls.Add(this.m_strDeviceNo);
            this.tabPageMgrDevice.Controls.Add(this.checkBoxPaymentMultiBusiness);
            this.tabPageMgrDevice.Controls.Add(this.panelPaymentMultiBusiness);
            this.tabPageMgrDevice.Controls.Add(this.checkBoxUseBarcodeReader);
            this.tabPageMgrDevice.Controls.Add(this.m_PaymentDeviceSetBtn);
            this.tabPageMgrDevice.Controls.Add(this.m_SavePaymentSettingBtn);
            this.tabPageMgrDevice.Controls.Add(this.m_TestPaymentConnectBtn);
            this.tabPageMgrDevice.Controls.Add(this.buttonMultiVanUpdate);
            this.tabPageMgrDevice.Controls.Add(this.m_PaymentDeviceAllSettingPanel);
            this.tabPageMgrDevice.Controls.Add(this.m_PaymentDeviceInfoLbl);
            this.tabPageMgrDevice.Controls.Add(this.label10);
            this.tabPageMgrDevice.Controls.Add(this.label57);
            this.tabPageMgrDevice.Controls.Add(this.m_ctrlSelectPrintCbx);
            this.tabPageMgrDevice.Controls.Add(this.m_ctrlTestPaymentPrintBtn);
            this.tabPageMgrDevice.Controls.Add(this.m_ctrlDeliveryReceiptChkBox);
            this.tabPageMgrDevice.Controls.Add(this.m_ctrlShopReceiptChkBox);
            this.tabPageMgrDevice.Controls.Add(this.label15);
            this.tabPageMgrDevice.Controls.Add(this.btnPrepaidCompanyEdit);
            this.tabPageMgrDevice.Controls.Add(this.label125);
            this.tabPageMgrDevice.Controls.Add(this.label119);
            this.tabPageMgrDevice.Controls.Add(this.m_ctrlBoxUseMethodSwitch);
            this.tabPageMgrDevice.Controls.Add(this.m_ctrlPanel1);
            this.tabPageMgrDevice.Location = new System.Drawing.Point(4, 40);
            this.tabPageMgrDevice.Name = "tabPageMgrDevice";
            this.tabPageMgrDevice.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrDevice.Size = new System.Drawing.Size(1000, 629);
            this.tabPageMgrDevice.TabIndex = 5;
            this.tabPageMgrDevice.Text = "단말기";
            // 
            // label115
            // 
            this.label115.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label115.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label115.Location = new System.Drawing.Point(10, 8);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(480, 24);
            this.label115.TabIndex = 0;
            this.label115.Text = "결제 단말기";
            this.label115.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label116
            // 
            this.label116.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label116.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label116.Location = new System.Drawing.Point(10, 36);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(200, 24);
            this.label116.TabIndex = 1;
            this.label116.Text = "단말기 제조사";
            this.label116.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lboxCompany
            // 
            this.m_lboxCompany.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_lboxCompany.FormattingEnabled = true;
            this.m_lboxCompany.ItemHeight = 15;
            this.m_lboxCompany.Location = new System.Drawing.Point(10, 62);
            this.m_lboxCompany.Name = "m_lboxCompany";
            this.m_lboxCompany.Size = new System.Drawing.Size(200, 240);
            this.m_lboxCompany.TabIndex = 2;
            this.m_lboxCompany.SelectedIndexChanged += new System.EventHandler(this.m_lboxCompany_SelectedIndexChanged);
            // 
            // label117
            // 
            this.label117.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label117.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label117.Location = new System.Drawing.Point(220, 36);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(270, 24);
            this.label117.TabIndex = 3;
            this.label117.Text = "연동 방식";
            this.label117.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PaymentDetailDeviceInfoRadio00
            // 
            this.m_PaymentDetailDeviceInfoRadio00.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_PaymentDetailDeviceInfoRadio00.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.m_PaymentDetailDeviceInfoRadio00.Location = new System.Drawing.Point(220, 62);
            this.m_PaymentDetailDeviceInfoRadio00.Name = "m_PaymentDetailDeviceInfoRadio00";
            this.m_PaymentDetailDeviceInfoRadio00.Size = new System.Drawing.Size(270, 24);
            this.m_PaymentDetailDeviceInfoRadio00.TabIndex = 4;
            this.m_PaymentDetailDeviceInfoRadio00.Text = "CAT 단말기 연동";
            this.m_PaymentDetailDeviceInfoRadio00.UseVisualStyleBackColor = true;
            this.m_PaymentDetailDeviceInfoRadio00.CheckedChanged += new System.EventHandler(this.m_PaymentDeviceCATRBtn_CheckedChanged);
            // 
            // m_PaymentDetailDeviceInfoRadio01
            // 
            this.m_PaymentDetailDeviceInfoRadio01.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_PaymentDetailDeviceInfoRadio01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.m_PaymentDetailDeviceInfoRadio01.Location = new System.Drawing.Point(220, 88);
            this.m_PaymentDetailDeviceInfoRadio01.Name = "m_PaymentDetailDeviceInfoRadio01";
            this.m_PaymentDetailDeviceInfoRadio01.Size = new System.Drawing.Size(270, 24);
            this.m_PaymentDetailDeviceInfoRadio01.TabIndex = 5;
            this.m_PaymentDetailDeviceInfoRadio01.Text = "데몬 프로그램 연동";
            this.m_PaymentDetailDeviceInfoRadio01.UseVisualStyleBackColor = true;
            this.m_PaymentDetailDeviceInfoRadio01.CheckedChanged += new System.EventHandler(this.m_PaymentDeviceCATRBtn_CheckedChanged);
            // 
            // m_PaymentDetailDeviceInfoRadio02
            // 
            this.m_PaymentDetailDeviceInfoRadio02.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_PaymentDetailDeviceInfoRadio02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.m_PaymentDetailDeviceInfoRadio02.Location = new System.Drawing.Point(220, 114);
            this.m_PaymentDetailDeviceInfoRadio02.Name = "m_PaymentDetailDeviceInfoRadio02";
            this.m_PaymentDetailDeviceInfoRadio02.Size = new System.Drawing.Size(270, 24);
            this.m_PaymentDetailDeviceInfoRadio02.TabIndex = 6;
            this.m_PaymentDetailDeviceInfoRadio02.Text = "";
            this.m_PaymentDetailDeviceInfoRadio02.UseVisualStyleBackColor = true;
            this.m_PaymentDetailDeviceInfoRadio02.CheckedChanged += new System.EventHandler(this.m_PaymentDeviceCATRBtn_CheckedChanged);
            // 
            // m_tbExplain
            // 
            this.m_tbExplain.BackColor = System.Drawing.Color.White;
            this.m_tbExplain.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_tbExplain.Location = new System.Drawing.Point(220, 144);
            this.m_tbExplain.Multiline = true;
            this.m_tbExplain.Name = "m_tbExplain";
            this.m_tbExplain.ReadOnly = true;
            this.m_tbExplain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_tbExplain.Size = new System.Drawing.Size(270, 158);
            this.m_tbExplain.TabIndex = 7;
            // 
            // m_lblDeviceNo
            // 
            this.m_lblDeviceNo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_lblDeviceNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.m_lblDeviceNo.Location = new System.Drawing.Point(10, 310);
            this.m_lblDeviceNo.Name = "m_lblDeviceNo";
            this.m_lblDeviceNo.Size = new System.Drawing.Size(120, 26);
            this.m_lblDeviceNo.TabIndex = 8;
            this.m_lblDeviceNo.Text = "단말기 번호 입력";
            this.m_lblDeviceNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_strDeviceNo
            // 
            this.m_strDeviceNo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_strDeviceNo.Location = new System.Drawing.Point(135, 311);
            this.m_strDeviceNo.Name = "m_strDeviceNo";
            this.m_strDeviceNo.Size = new System.Drawing.Size(200, 24);
            this.m_strDeviceNo.TabIndex = 9;
            // 
            // checkBoxPaymentMultiBusiness
            // 
            this.checkBoxPaymentMultiBusiness.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxPaymentMultiBusiness.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxPaymentMultiBusiness.Location = new System.Drawing.Point(10, 342);
            this.checkBoxPaymentMultiBusiness.Name = "checkBoxPaymentMultiBusiness";
            this.checkBoxPaymentMultiBusiness.Size = new System.Drawing.Size(250, 24);
            this.checkBoxPaymentMultiBusiness.TabIndex = 10;
            this.checkBoxPaymentMultiBusiness.Text = "다중 사업자 사용";
            this.checkBoxPaymentMultiBusiness.UseVisualStyleBackColor = true;
            // 
            // panelPaymentMultiBusiness
            // 
            this.panelPaymentMultiBusiness.Controls.Add(this.labelOffPG);
            this.panelPaymentMultiBusiness.Controls.Add(this.textBoxOffPG);
            this.panelPaymentMultiBusiness.Controls.Add(this.labelTitlePaymentMultiBusinessNumber);
            this.panelPaymentMultiBusiness.Controls.Add(this.textBoxPaymentMultiBusinessNumber);
            this.panelPaymentMultiBusiness.Location = new System.Drawing.Point(10, 370);
            this.panelPaymentMultiBusiness.Name = "panelPaymentMultiBusiness";
            this.panelPaymentMultiBusiness.Size = new System.Drawing.Size(480, 62);
            this.panelPaymentMultiBusiness.TabIndex = 11;
            // 
            // labelOffPG
            // 
            this.labelOffPG.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelOffPG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.labelOffPG.Location = new System.Drawing.Point(0, 2);
            this.labelOffPG.Name = "labelOffPG";
            this.labelOffPG.Size = new System.Drawing.Size(120, 26);
            this.labelOffPG.TabIndex = 0;
            this.labelOffPG.Text = "오프PG TID :";
            this.labelOffPG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxOffPG
            // 
            this.textBoxOffPG.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.textBoxOffPG.Location = new System.Drawing.Point(125, 3);
            this.textBoxOffPG.Name = "textBoxOffPG";
            this.textBoxOffPG.Size = new System.Drawing.Size(200, 24);
            this.textBoxOffPG.TabIndex = 1;
            // 
            // labelTitlePaymentMultiBusinessNumber
            // 
            this.labelTitlePaymentMultiBusinessNumber.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelTitlePaymentMultiBusinessNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.labelTitlePaymentMultiBusinessNumber.Location = new System.Drawing.Point(0, 34);
            this.labelTitlePaymentMultiBusinessNumber.Name = "labelTitlePaymentMultiBusinessNumber";
            this.labelTitlePaymentMultiBusinessNumber.Size = new System.Drawing.Size(120, 26);
            this.labelTitlePaymentMultiBusinessNumber.TabIndex = 2;
            this.labelTitlePaymentMultiBusinessNumber.Text = "사업자 번호";
            this.labelTitlePaymentMultiBusinessNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPaymentMultiBusinessNumber
            // 
            this.textBoxPaymentMultiBusinessNumber.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.textBoxPaymentMultiBusinessNumber.Location = new System.Drawing.Point(125, 35);
            this.textBoxPaymentMultiBusinessNumber.Name = "textBoxPaymentMultiBusinessNumber";
            this.textBoxPaymentMultiBusinessNumber.Size = new System.Drawing.Size(200, 24);
            this.textBoxPaymentMultiBusinessNumber.TabIndex = 3;
            // 
            // checkBoxUseBarcodeReader
            // 
            this.checkBoxUseBarcodeReader.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxUseBarcodeReader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxUseBarcodeReader.Location = new System.Drawing.Point(10, 440);
            this.checkBoxUseBarcodeReader.Name = "checkBoxUseBarcodeReader";
            this.checkBoxUseBarcodeReader.Size = new System.Drawing.Size(300, 24);
            this.checkBoxUseBarcodeReader.TabIndex = 12;
            this.checkBoxUseBarcodeReader.Text = "외부 바코드 리더기 사용";
            this.checkBoxUseBarcodeReader.UseVisualStyleBackColor = true;
            // 
            // m_PaymentDeviceSetBtn
            // 
            this.m_PaymentDeviceSetBtn.BorderWidth = 1;
            this.m_PaymentDeviceSetBtn.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_PaymentDeviceSetBtn.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.m_PaymentDeviceSetBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_PaymentDeviceSetBtn.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_PaymentDeviceSetBtn.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_PaymentDeviceSetBtn.FocusTextColor = System.Drawing.Color.White;
            this.m_PaymentDeviceSetBtn.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_PaymentDeviceSetBtn.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_PaymentDeviceSetBtn.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_PaymentDeviceSetBtn.HoverTextColor = System.Drawing.Color.White;
            this.m_PaymentDeviceSetBtn.Location = new System.Drawing.Point(10, 474);
            this.m_PaymentDeviceSetBtn.Name = "m_PaymentDeviceSetBtn";
            this.m_PaymentDeviceSetBtn.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_PaymentDeviceSetBtn.NormalColor = System.Drawing.Color.White;
            this.m_PaymentDeviceSetBtn.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_PaymentDeviceSetBtn.RoundBottomLeft = 5;
            this.m_PaymentDeviceSetBtn.RoundBottomRight = 5;
            this.m_PaymentDeviceSetBtn.RoundTopLeft = 5;
            this.m_PaymentDeviceSetBtn.RoundTopRight = 5;
            this.m_PaymentDeviceSetBtn.Size = new System.Drawing.Size(110, 32);
            this.m_PaymentDeviceSetBtn.TabIndex = 13;
            this.m_PaymentDeviceSetBtn.TabStop = false;
            this.m_PaymentDeviceSetBtn.Text = "포트 설정";
            this.m_PaymentDeviceSetBtn.UseRound = true;
            this.m_PaymentDeviceSetBtn.Click += new System.EventHandler(this.m_PaymentDeviceSetBtn_Click);
            // 
            // m_SavePaymentSettingBtn
            // 
            this.m_SavePaymentSettingBtn.BorderWidth = 1;
            this.m_SavePaymentSettingBtn.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_SavePaymentSettingBtn.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.m_SavePaymentSettingBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_SavePaymentSettingBtn.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.m_SavePaymentSettingBtn.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.m_SavePaymentSettingBtn.FocusTextColor = System.Drawing.Color.White;
            this.m_SavePaymentSettingBtn.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_SavePaymentSettingBtn.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.m_SavePaymentSettingBtn.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.m_SavePaymentSettingBtn.HoverTextColor = System.Drawing.Color.White;
            this.m_SavePaymentSettingBtn.Location = new System.Drawing.Point(130, 474);
            this.m_SavePaymentSettingBtn.Name = "m_SavePaymentSettingBtn";
            this.m_SavePaymentSettingBtn.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.m_SavePaymentSettingBtn.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.m_SavePaymentSettingBtn.NormalTextColor = System.Drawing.Color.White;
            this.m_SavePaymentSettingBtn.RoundBottomLeft = 5;
            this.m_SavePaymentSettingBtn.RoundBottomRight = 5;
            this.m_SavePaymentSettingBtn.RoundTopLeft = 5;
            this.m_SavePaymentSettingBtn.RoundTopRight = 5;
            this.m_SavePaymentSettingBtn.Size = new System.Drawing.Size(110, 32);
            this.m_SavePaymentSettingBtn.TabIndex = 14;
            this.m_SavePaymentSettingBtn.TabStop = false;
            this.m_SavePaymentSettingBtn.Text = "저장";
            this.m_SavePaymentSettingBtn.UseRound = true;
            this.m_SavePaymentSettingBtn.Click += new System.EventHandler(this.m_SavePaymentSettingBtn_Click);
            // 
            // m_TestPaymentConnectBtn
            // 
            this.m_TestPaymentConnectBtn.BorderWidth = 1;
            this.m_TestPaymentConnectBtn.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_TestPaymentConnectBtn.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.m_TestPaymentConnectBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_TestPaymentConnectBtn.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_TestPaymentConnectBtn.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_TestPaymentConnectBtn.FocusTextColor = System.Drawing.Color.White;
            this.m_TestPaymentConnectBtn.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_TestPaymentConnectBtn.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_TestPaymentConnectBtn.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_TestPaymentConnectBtn.HoverTextColor = System.Drawing.Color.White;
            this.m_TestPaymentConnectBtn.Location = new System.Drawing.Point(250, 474);
            this.m_TestPaymentConnectBtn.Name = "m_TestPaymentConnectBtn";
            this.m_TestPaymentConnectBtn.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_TestPaymentConnectBtn.NormalColor = System.Drawing.Color.White;
            this.m_TestPaymentConnectBtn.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_TestPaymentConnectBtn.RoundBottomLeft = 5;
            this.m_TestPaymentConnectBtn.RoundBottomRight = 5;
            this.m_TestPaymentConnectBtn.RoundTopLeft = 5;
            this.m_TestPaymentConnectBtn.RoundTopRight = 5;
            this.m_TestPaymentConnectBtn.Size = new System.Drawing.Size(110, 32);
            this.m_TestPaymentConnectBtn.TabIndex = 15;
            this.m_TestPaymentConnectBtn.TabStop = false;
            this.m_TestPaymentConnectBtn.Text = "연결 테스트";
            this.m_TestPaymentConnectBtn.UseRound = true;
            this.m_TestPaymentConnectBtn.Click += new System.EventHandler(this.m_TestPaymentConnectBtn_Click);
            // 
            // buttonMultiVanUpdate
            // 
            this.buttonMultiVanUpdate.BorderWidth = 1;
            this.buttonMultiVanUpdate.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonMultiVanUpdate.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonMultiVanUpdate.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonMultiVanUpdate.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonMultiVanUpdate.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonMultiVanUpdate.FocusTextColor = System.Drawing.Color.White;
            this.buttonMultiVanUpdate.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonMultiVanUpdate.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonMultiVanUpdate.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonMultiVanUpdate.HoverTextColor = System.Drawing.Color.White;
            this.buttonMultiVanUpdate.Location = new System.Drawing.Point(370, 474);
            this.buttonMultiVanUpdate.Name = "buttonMultiVanUpdate";
            this.buttonMultiVanUpdate.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonMultiVanUpdate.NormalColor = System.Drawing.Color.White;
            this.buttonMultiVanUpdate.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonMultiVanUpdate.RoundBottomLeft = 5;
            this.buttonMultiVanUpdate.RoundBottomRight = 5;
            this.buttonMultiVanUpdate.RoundTopLeft = 5;
            this.buttonMultiVanUpdate.RoundTopRight = 5;
            this.buttonMultiVanUpdate.Size = new System.Drawing.Size(120, 32);
            this.buttonMultiVanUpdate.TabIndex = 16;
            this.buttonMultiVanUpdate.TabStop = false;
            this.buttonMultiVanUpdate.Text = "다중 밴 갱신";
            this.buttonMultiVanUpdate.UseRound = true;
            // 
            // m_PaymentDeviceAllSettingPanel
            // 
            this.m_PaymentDeviceAllSettingPanel.Controls.Add(this.m_PaymentPortLbl);
            this.m_PaymentDeviceAllSettingPanel.Controls.Add(this.m_PaymentPortCbx);
            this.m_PaymentDeviceAllSettingPanel.Controls.Add(this.m_PaymentBaudRateLbl);
            this.m_PaymentDeviceAllSettingPanel.Controls.Add(this.m_PaymentBaudRateCbx);
            this.m_PaymentDeviceAllSettingPanel.Controls.Add(this.m_ShowDeviceManagerBtn);
            this.m_PaymentDeviceAllSettingPanel.Location = new System.Drawing.Point(10, 514);
            this.m_PaymentDeviceAllSettingPanel.Name = "m_PaymentDeviceAllSettingPanel";
            this.m_PaymentDeviceAllSettingPanel.Size = new System.Drawing.Size(480, 76);
            this.m_PaymentDeviceAllSettingPanel.TabIndex = 17;
            // 
            // m_PaymentPortLbl
            // 
            this.m_PaymentPortLbl.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_PaymentPortLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.m_PaymentPortLbl.Location = new System.Drawing.Point(0, 4);
            this.m_PaymentPortLbl.Name = "m_PaymentPortLbl";
            this.m_PaymentPortLbl.Size = new System.Drawing.Size(80, 26);
            this.m_PaymentPortLbl.TabIndex = 0;
            this.m_PaymentPortLbl.Text = "COM 포트";
            this.m_PaymentPortLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PaymentPortCbx
            // 
            this.m_PaymentPortCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_PaymentPortCbx.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_PaymentPortCbx.FormattingEnabled = true;
            this.m_PaymentPortCbx.Location = new System.Drawing.Point(85, 5);
            this.m_PaymentPortCbx.Name = "m_PaymentPortCbx";
            this.m_PaymentPortCbx.Size = new System.Drawing.Size(120, 24);
            this.m_PaymentPortCbx.TabIndex = 1;
            // 
            // m_PaymentBaudRateLbl
            // 
            this.m_PaymentBaudRateLbl.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_PaymentBaudRateLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.m_PaymentBaudRateLbl.Location = new System.Drawing.Point(215, 4);
            this.m_PaymentBaudRateLbl.Name = "m_PaymentBaudRateLbl";
            this.m_PaymentBaudRateLbl.Size = new System.Drawing.Size(80, 26);
            this.m_PaymentBaudRateLbl.TabIndex = 2;
            this.m_PaymentBaudRateLbl.Text = "통신 속도";
            this.m_PaymentBaudRateLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PaymentBaudRateCbx
            // 
            this.m_PaymentBaudRateCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_PaymentBaudRateCbx.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_PaymentBaudRateCbx.FormattingEnabled = true;
            this.m_PaymentBaudRateCbx.Location = new System.Drawing.Point(300, 5);
            this.m_PaymentBaudRateCbx.Name = "m_PaymentBaudRateCbx";
            this.m_PaymentBaudRateCbx.Size = new System.Drawing.Size(120, 24);
            this.m_PaymentBaudRateCbx.TabIndex = 3;
            // 
            // m_ShowDeviceManagerBtn
            // 
            this.m_ShowDeviceManagerBtn.BorderWidth = 1;
            this.m_ShowDeviceManagerBtn.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_ShowDeviceManagerBtn.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.m_ShowDeviceManagerBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_ShowDeviceManagerBtn.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_ShowDeviceManagerBtn.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_ShowDeviceManagerBtn.FocusTextColor = System.Drawing.Color.White;
            this.m_ShowDeviceManagerBtn.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ShowDeviceManagerBtn.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_ShowDeviceManagerBtn.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_ShowDeviceManagerBtn.HoverTextColor = System.Drawing.Color.White;
            this.m_ShowDeviceManagerBtn.Location = new System.Drawing.Point(0, 40);
            this.m_ShowDeviceManagerBtn.Name = "m_ShowDeviceManagerBtn";
            this.m_ShowDeviceManagerBtn.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_ShowDeviceManagerBtn.NormalColor = System.Drawing.Color.White;
            this.m_ShowDeviceManagerBtn.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_ShowDeviceManagerBtn.RoundBottomLeft = 5;
            this.m_ShowDeviceManagerBtn.RoundBottomRight = 5;
            this.m_ShowDeviceManagerBtn.RoundTopLeft = 5;
            this.m_ShowDeviceManagerBtn.RoundTopRight = 5;
            this.m_ShowDeviceManagerBtn.Size = new System.Drawing.Size(120, 32);
            this.m_ShowDeviceManagerBtn.TabIndex = 4;
            this.m_ShowDeviceManagerBtn.TabStop = false;
            this.m_ShowDeviceManagerBtn.Text = "장치 관리자";
            this.m_ShowDeviceManagerBtn.UseRound = true;
            this.m_ShowDeviceManagerBtn.Click += new System.EventHandler(this.m_ShowDeviceManagerBtn_Click);
            // 
            // m_PaymentDeviceInfoLbl
            // 
            this.m_PaymentDeviceInfoLbl.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_PaymentDeviceInfoLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.m_PaymentDeviceInfoLbl.Location = new System.Drawing.Point(510, 8);
            this.m_PaymentDeviceInfoLbl.Name = "m_PaymentDeviceInfoLbl";
            this.m_PaymentDeviceInfoLbl.Size = new System.Drawing.Size(480, 112);
            this.m_PaymentDeviceInfoLbl.TabIndex = 18;
            this.m_PaymentDeviceInfoLbl.Text = "";
            this.m_PaymentDeviceInfoLbl.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label10.Location = new System.Drawing.Point(510, 128);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(480, 24);
            this.label10.TabIndex = 19;
            this.label10.Text = "영수증 프린터";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label57
            // 
            this.label57.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label57.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label57.Location = new System.Drawing.Point(510, 156);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(60, 26);
            this.label57.TabIndex = 20;
            this.label57.Text = "프린터";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ctrlSelectPrintCbx
            // 
            this.m_ctrlSelectPrintCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ctrlSelectPrintCbx.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ctrlSelectPrintCbx.FormattingEnabled = true;
            this.m_ctrlSelectPrintCbx.Location = new System.Drawing.Point(575, 157);
            this.m_ctrlSelectPrintCbx.Name = "m_ctrlSelectPrintCbx";
            this.m_ctrlSelectPrintCbx.Size = new System.Drawing.Size(240, 24);
            this.m_ctrlSelectPrintCbx.TabIndex = 21;
            this.m_ctrlSelectPrintCbx.SelectedIndexChanged += new System.EventHandler(this.m_ctrlSelectPrintCbx_SelectedIndexChanged);
            // 
            // m_ctrlTestPaymentPrintBtn
            // 
            this.m_ctrlTestPaymentPrintBtn.BorderWidth = 1;
            this.m_ctrlTestPaymentPrintBtn.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_ctrlTestPaymentPrintBtn.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.m_ctrlTestPaymentPrintBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_ctrlTestPaymentPrintBtn.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_ctrlTestPaymentPrintBtn.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_ctrlTestPaymentPrintBtn.FocusTextColor = System.Drawing.Color.White;
            this.m_ctrlTestPaymentPrintBtn.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ctrlTestPaymentPrintBtn.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_ctrlTestPaymentPrintBtn.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_ctrlTestPaymentPrintBtn.HoverTextColor = System.Drawing.Color.White;
            this.m_ctrlTestPaymentPrintBtn.Location = new System.Drawing.Point(825, 153);
            this.m_ctrlTestPaymentPrintBtn.Name = "m_ctrlTestPaymentPrintBtn";
            this.m_ctrlTestPaymentPrintBtn.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_ctrlTestPaymentPrintBtn.NormalColor = System.Drawing.Color.White;
            this.m_ctrlTestPaymentPrintBtn.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_ctrlTestPaymentPrintBtn.RoundBottomLeft = 5;
            this.m_ctrlTestPaymentPrintBtn.RoundBottomRight = 5;
            this.m_ctrlTestPaymentPrintBtn.RoundTopLeft = 5;
            this.m_ctrlTestPaymentPrintBtn.RoundTopRight = 5;
            this.m_ctrlTestPaymentPrintBtn.Size = new System.Drawing.Size(110, 32);
            this.m_ctrlTestPaymentPrintBtn.TabIndex = 22;
            this.m_ctrlTestPaymentPrintBtn.TabStop = false;
            this.m_ctrlTestPaymentPrintBtn.Text = "시험 인쇄";
            this.m_ctrlTestPaymentPrintBtn.UseRound = true;
            this.m_ctrlTestPaymentPrintBtn.Click += new System.EventHandler(this.m_ctrlTestPaymentPrintBtn_Click);
            // 
            // m_ctrlDeliveryReceiptChkBox
            // 
            this.m_ctrlDeliveryReceiptChkBox.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ctrlDeliveryReceiptChkBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.m_ctrlDeliveryReceiptChkBox.Location = new System.Drawing.Point(510, 190);
            this.m_ctrlDeliveryReceiptChkBox.Name = "m_ctrlDeliveryReceiptChkBox";
            this.m_ctrlDeliveryReceiptChkBox.Size = new System.Drawing.Size(180, 24);
            this.m_ctrlDeliveryReceiptChkBox.TabIndex = 23;
            this.m_ctrlDeliveryReceiptChkBox.Text = "배달 영수증 인쇄";
            this.m_ctrlDeliveryReceiptChkBox.UseVisualStyleBackColor = true;
            this.m_ctrlDeliveryReceiptChkBox.CheckedChanged += new System.EventHandler(this.m_ctrlDeliveryReceiptChkBox_CheckedChanged);
            // 
            // m_ctrlShopReceiptChkBox
            // 
            this.m_ctrlShopReceiptChkBox.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ctrlShopReceiptChkBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.m_ctrlShopReceiptChkBox.Location = new System.Drawing.Point(700, 190);
            this.m_ctrlShopReceiptChkBox.Name = "m_ctrlShopReceiptChkBox";
            this.m_ctrlShopReceiptChkBox.Size = new System.Drawing.Size(180, 24);
            this.m_ctrlShopReceiptChkBox.TabIndex = 24;
            this.m_ctrlShopReceiptChkBox.Text = "매장 영수증 인쇄";
            this.m_ctrlShopReceiptChkBox.UseVisualStyleBackColor = true;
            this.m_ctrlShopReceiptChkBox.CheckedChanged += new System.EventHandler(this.m_ctrlShopReceiptChkBox_CheckedChanged);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label15.Location = new System.Drawing.Point(510, 226);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(480, 24);
            this.label15.TabIndex = 25;
            this.label15.Text = "선불 업체";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrepaidCompanyEdit
            // 
            this.btnPrepaidCompanyEdit.BorderWidth = 1;
            this.btnPrepaidCompanyEdit.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnPrepaidCompanyEdit.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnPrepaidCompanyEdit.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnPrepaidCompanyEdit.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnPrepaidCompanyEdit.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnPrepaidCompanyEdit.FocusTextColor = System.Drawing.Color.White;
            this.btnPrepaidCompanyEdit.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnPrepaidCompanyEdit.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnPrepaidCompanyEdit.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnPrepaidCompanyEdit.HoverTextColor = System.Drawing.Color.White;
            this.btnPrepaidCompanyEdit.Location = new System.Drawing.Point(510, 254);
            this.btnPrepaidCompanyEdit.Name = "btnPrepaidCompanyEdit";
            this.btnPrepaidCompanyEdit.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnPrepaidCompanyEdit.NormalColor = System.Drawing.Color.White;
            this.btnPrepaidCompanyEdit.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnPrepaidCompanyEdit.RoundBottomLeft = 5;
            this.btnPrepaidCompanyEdit.RoundBottomRight = 5;
            this.btnPrepaidCompanyEdit.RoundTopLeft = 5;
            this.btnPrepaidCompanyEdit.RoundTopRight = 5;
            this.btnPrepaidCompanyEdit.Size = new System.Drawing.Size(150, 32);
            this.btnPrepaidCompanyEdit.TabIndex = 26;
            this.btnPrepaidCompanyEdit.TabStop = false;
            this.btnPrepaidCompanyEdit.Text = "선불 업체 관리";
            this.btnPrepaidCompanyEdit.UseRound = true;
            this.btnPrepaidCompanyEdit.Click += new System.EventHandler(this.btnPrepaidCompanyEdit_Click);
            // 
            // label125
            // 
            this.label125.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label125.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label125.Location = new System.Drawing.Point(510, 300);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(480, 24);
            this.label125.TabIndex = 27;
            this.label125.Text = "금전함";
            this.label125.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label119
            // 
            this.label119.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label119.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label119.Location = new System.Drawing.Point(510, 330);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(160, 30);
            this.label119.TabIndex = 28;
            this.label119.Text = "금전함 사용";
            this.label119.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ctrlBoxUseMethodSwitch
            // 
            this.m_ctrlBoxUseMethodSwitch.BackColor = System.Drawing.Color.Transparent;
            this.m_ctrlBoxUseMethodSwitch.Location = new System.Drawing.Point(675, 330);
            this.m_ctrlBoxUseMethodSwitch.Name = "m_ctrlBoxUseMethodSwitch";
            this.m_ctrlBoxUseMethodSwitch.Size = new System.Drawing.Size(60, 30);
            this.m_ctrlBoxUseMethodSwitch.TabIndex = 29;
            this.m_ctrlBoxUseMethodSwitch.OnOffChanged += new System.EventHandler(this.m_ctrlBoxUseMethodSwitch_OnOffChanged);
            // 
            // m_ctrlPanel1
            // 
            this.m_ctrlPanel1.Controls.Add(this.label124);
            this.m_ctrlPanel1.Controls.Add(this.m_ctrlComPortCbx);
            this.m_ctrlPanel1.Controls.Add(this.label123);
            this.m_ctrlPanel1.Controls.Add(this.m_ctrlComPortBaudRateCbx);
            this.m_ctrlPanel1.Controls.Add(this.label58);
            this.m_ctrlPanel1.Controls.Add(this.m_ctrlOpenMethodCbx);
            this.m_ctrlPanel1.Controls.Add(this.label122);
            this.m_ctrlPanel1.Controls.Add(this.m_ctrlAutoPaymentSwitch);
            this.m_ctrlPanel1.Controls.Add(this.labelExchangeBoxCashOnly);
            this.m_ctrlPanel1.Controls.Add(this.m_ctrlOnlyCashOptnSwitch);
            this.m_ctrlPanel1.Controls.Add(this.m_ctrlOpenTestBtn);
            this.m_ctrlPanel1.Location = new System.Drawing.Point(510, 368);
            this.m_ctrlPanel1.Name = "m_ctrlPanel1";
            this.m_ctrlPanel1.Size = new System.Drawing.Size(480, 190);
            this.m_ctrlPanel1.TabIndex = 30;
            // 
            // label124
            // 
            this.label124.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label124.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label124.Location = new System.Drawing.Point(0, 2);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(120, 26);
            this.label124.TabIndex = 0;
            this.label124.Text = "포트";
            this.label124.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ctrlComPortCbx
            // 
            this.m_ctrlComPortCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ctrlComPortCbx.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ctrlComPortCbx.FormattingEnabled = true;
            this.m_ctrlComPortCbx.Location = new System.Drawing.Point(125, 3);
            this.m_ctrlComPortCbx.Name = "m_ctrlComPortCbx";
            this.m_ctrlComPortCbx.Size = new System.Drawing.Size(150, 24);
            this.m_ctrlComPortCbx.TabIndex = 1;
            this.m_ctrlComPortCbx.SelectedIndexChanged += new System.EventHandler(this.m_ctrlComPortCbx_SelectedIndexChanged);
            // 
            // label123
            // 
            this.label123.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label123.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label123.Location = new System.Drawing.Point(0, 36);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(120, 26);
            this.label123.TabIndex = 2;
            this.label123.Text = "통신 속도";
            this.label123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ctrlComPortBaudRateCbx
            // 
            this.m_ctrlComPortBaudRateCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ctrlComPortBaudRateCbx.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ctrlComPortBaudRateCbx.FormattingEnabled = true;
            this.m_ctrlComPortBaudRateCbx.Location = new System.Drawing.Point(125, 37);
            this.m_ctrlComPortBaudRateCbx.Name = "m_ctrlComPortBaudRateCbx";
            this.m_ctrlComPortBaudRateCbx.Size = new System.Drawing.Size(150, 24);
            this.m_ctrlComPortBaudRateCbx.TabIndex = 3;
            this.m_ctrlComPortBaudRateCbx.SelectedIndexChanged += new System.EventHandler(this.m_ctrlComPortBaudRateCbx_SelectedIndexChanged);
            // 
            // label58
            // 
            this.label58.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label58.Location = new System.Drawing.Point(0, 70);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(120, 26);
            this.label58.TabIndex = 4;
            this.label58.Text = "여는 방식";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ctrlOpenMethodCbx
            // 
            this.m_ctrlOpenMethodCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ctrlOpenMethodCbx.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ctrlOpenMethodCbx.FormattingEnabled = true;
            this.m_ctrlOpenMethodCbx.Location = new System.Drawing.Point(125, 71);
            this.m_ctrlOpenMethodCbx.Name = "m_ctrlOpenMethodCbx";
            this.m_ctrlOpenMethodCbx.Size = new System.Drawing.Size(300, 24);
            this.m_ctrlOpenMethodCbx.TabIndex = 5;
            this.m_ctrlOpenMethodCbx.SelectedIndexChanged += new System.EventHandler(this.m_ctrlOpenMethodCbx_SelectedIndexChanged);
            // 
            // label122
            // 
            this.label122.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label122.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label122.Location = new System.Drawing.Point(0, 106);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(160, 30);
            this.label122.TabIndex = 6;
            this.label122.Text = "결제하면 자동 열기";
            this.label122.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ctrlAutoPaymentSwitch
            // 
            this.m_ctrlAutoPaymentSwitch.BackColor = System.Drawing.Color.Transparent;
            this.m_ctrlAutoPaymentSwitch.Location = new System.Drawing.Point(165, 106);
            this.m_ctrlAutoPaymentSwitch.Name = "m_ctrlAutoPaymentSwitch";
            this.m_ctrlAutoPaymentSwitch.Size = new System.Drawing.Size(60, 30);
            this.m_ctrlAutoPaymentSwitch.TabIndex = 7;
            this.m_ctrlAutoPaymentSwitch.OnOffChanged += new System.EventHandler(this.m_ctrlAutoPaymentSwitch_OnOffChanged);
            // 
            // labelExchangeBoxCashOnly
            // 
            this.labelExchangeBoxCashOnly.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelExchangeBoxCashOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.labelExchangeBoxCashOnly.Location = new System.Drawing.Point(240, 106);
            this.labelExchangeBoxCashOnly.Name = "labelExchangeBoxCashOnly";
            this.labelExchangeBoxCashOnly.Size = new System.Drawing.Size(150, 30);
            this.labelExchangeBoxCashOnly.TabIndex = 8;
            this.labelExchangeBoxCashOnly.Text = "현금 결제만 열기";
            this.labelExchangeBoxCashOnly.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ctrlOnlyCashOptnSwitch
            // 
            this.m_ctrlOnlyCashOptnSwitch.BackColor = System.Drawing.Color.Transparent;
            this.m_ctrlOnlyCashOptnSwitch.Location = new System.Drawing.Point(395, 106);
            this.m_ctrlOnlyCashOptnSwitch.Name = "m_ctrlOnlyCashOptnSwitch";
            this.m_ctrlOnlyCashOptnSwitch.Size = new System.Drawing.Size(60, 30);
            this.m_ctrlOnlyCashOptnSwitch.TabIndex = 9;
            this.m_ctrlOnlyCashOptnSwitch.OnOffChanged += new System.EventHandler(this.m_ctrlOnlyCashOptnSwitch_OnOffChanged);
            // 
            // m_ctrlOpenTestBtn
            // 
            this.m_ctrlOpenTestBtn.BorderWidth = 1;
            this.m_ctrlOpenTestBtn.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_ctrlOpenTestBtn.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.m_ctrlOpenTestBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.m_ctrlOpenTestBtn.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_ctrlOpenTestBtn.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_ctrlOpenTestBtn.FocusTextColor = System.Drawing.Color.White;
            this.m_ctrlOpenTestBtn.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ctrlOpenTestBtn.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_ctrlOpenTestBtn.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_ctrlOpenTestBtn.HoverTextColor = System.Drawing.Color.White;
            this.m_ctrlOpenTestBtn.Location = new System.Drawing.Point(0, 150);
            this.m_ctrlOpenTestBtn.Name = "m_ctrlOpenTestBtn";
            this.m_ctrlOpenTestBtn.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.m_ctrlOpenTestBtn.NormalColor = System.Drawing.Color.White;
            this.m_ctrlOpenTestBtn.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.m_ctrlOpenTestBtn.RoundBottomLeft = 5;
            this.m_ctrlOpenTestBtn.RoundBottomRight = 5;
            this.m_ctrlOpenTestBtn.RoundTopLeft = 5;
            this.m_ctrlOpenTestBtn.RoundTopRight = 5;
            this.m_ctrlOpenTestBtn.Size = new System.Drawing.Size(120, 32);
            this.m_ctrlOpenTestBtn.TabIndex = 10;
            this.m_ctrlOpenTestBtn.TabStop = false;
            this.m_ctrlOpenTestBtn.Text = "열기 테스트";
            this.m_ctrlOpenTestBtn.UseRound = true;
            this.m_ctrlOpenTestBtn.Click += new System.EventHandler(this.m_ctrlOpenTestBtn_Click);
            // 
            // tabPagePrinter
            // 
            this.tabPagePrinter.BackColor = System.Drawing.Color.White;
            this.tabPagePrinter.Location = new System.Drawing.Point(4, 40);
            this.tabPagePrinter.Name = "tabPagePrinter";
            this.tabPagePrinter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrinter.Size = new System.Drawing.Size(1000, 629);
            this.tabPagePrinter.TabIndex = 6;
            this.tabPagePrinter.Text = "프린터";
            // 
            // tabPageMgrOrderIn
            // 
            this.tabPageMgrOrderIn.BackColor = System.Drawing.Color.White;
            this.tabPageMgrOrderIn.Controls.Add(this.label32);
            this.tabPageMgrOrderIn.Controls.Add(this.checkBoxMoveToOrderWhenCall);
            this.tabPageMgrOrderIn.Controls.Add(this.labelCIDTitle);
            this.tabPageMgrOrderIn.Controls.Add(this.labelCIDDescription);
            this.tabPageMgrOrderIn.Controls.Add(this.panelCID);
            this.tabPageMgrOrderIn.Controls.Add(this.labelInternetCIDTitle);
            this.tabPageMgrOrderIn.Controls.Add(this.labelInternetCIDDescription);
            this.tabPageMgrOrderIn.Controls.Add(this.panelInternetCID);
            this.tabPageMgrOrderIn.Controls.Add(this.tabControlCidOpenApi);
            this.tabPageMgrOrderIn.Controls.Add(this.label97);
            this.tabPageMgrOrderIn.Controls.Add(this.labelAppOrderAnalysisVersion);
            this.tabPageMgrOrderIn.Controls.Add(this.labelVirtualSerialPort);
            this.tabPageMgrOrderIn.Controls.Add(this.comboBoxVirtualSerialPort);
            this.tabPageMgrOrderIn.Controls.Add(this.labelVirtualSerialPortSub);
            this.tabPageMgrOrderIn.Controls.Add(this.comboBoxVirtualSerialPortSub);
            this.tabPageMgrOrderIn.Controls.Add(this.buttonInstallFabulaTechVirtualSerialPortControl);
            this.tabPageMgrOrderIn.Controls.Add(this.tabControlDeliveryApp);
            this.tabPageMgrOrderIn.Controls.Add(this.tabControl1);
            this.tabPageMgrOrderIn.Controls.Add(this.buttonOrderSheetProcessSetting);
            this.tabPageMgrOrderIn.Controls.Add(this.buttonBringToFrontTop);
            this.tabPageMgrOrderIn.Location = new System.Drawing.Point(4, 40);
            this.tabPageMgrOrderIn.Name = "tabPageMgrOrderIn";
            this.tabPageMgrOrderIn.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrOrderIn.Size = new System.Drawing.Size(1000, 629);
            this.tabPageMgrOrderIn.TabIndex = 7;
            this.tabPageMgrOrderIn.Text = "주문 연동";
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label32.Location = new System.Drawing.Point(10, 4);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(480, 24);
            this.label32.TabIndex = 0;
            this.label32.Text = "발신자 번호 표시(CID)";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxMoveToOrderWhenCall
            // 
            this.checkBoxMoveToOrderWhenCall.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxMoveToOrderWhenCall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxMoveToOrderWhenCall.Location = new System.Drawing.Point(10, 30);
            this.checkBoxMoveToOrderWhenCall.Name = "checkBoxMoveToOrderWhenCall";
            this.checkBoxMoveToOrderWhenCall.Size = new System.Drawing.Size(480, 24);
            this.checkBoxMoveToOrderWhenCall.TabIndex = 1;
            this.checkBoxMoveToOrderWhenCall.Text = "전화가 오면 주문 화면으로 이동";
            this.checkBoxMoveToOrderWhenCall.UseVisualStyleBackColor = true;
            this.checkBoxMoveToOrderWhenCall.CheckedChanged += new System.EventHandler(this.checkBoxMoveToOrderWhenCall_CheckedChanged);
            // 
            // labelCIDTitle
            // 
            this.labelCIDTitle.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelCIDTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.labelCIDTitle.Location = new System.Drawing.Point(10, 58);
            this.labelCIDTitle.Name = "labelCIDTitle";
            this.labelCIDTitle.Size = new System.Drawing.Size(480, 22);
            this.labelCIDTitle.TabIndex = 2;
            this.labelCIDTitle.Text = "CID 장치";
            this.labelCIDTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCIDDescription
            // 
            this.labelCIDDescription.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.labelCIDDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.labelCIDDescription.Location = new System.Drawing.Point(10, 80);
            this.labelCIDDescription.Name = "labelCIDDescription";
            this.labelCIDDescription.Size = new System.Drawing.Size(480, 20);
            this.labelCIDDescription.TabIndex = 3;
            this.labelCIDDescription.Text = "전화선에 연결한 CID 장치를 찾아 연결합니다.";
            // 
            // panelCID
            // 
            this.panelCID.Controls.Add(this.labelCIDConnectInfo);
            this.panelCID.Controls.Add(this.buttonConnectCidCallStar);
            this.panelCID.Controls.Add(this.buttonConnectCidSpeedBureumi);
            this.panelCID.Controls.Add(this.buttonConnectCidSunpo);
            this.panelCID.Controls.Add(this.label66);
            this.panelCID.Controls.Add(this.cmbCIDType);
            this.panelCID.Location = new System.Drawing.Point(10, 102);
            this.panelCID.Name = "panelCID";
            this.panelCID.Size = new System.Drawing.Size(480, 98);
            this.panelCID.TabIndex = 4;
            // 
            // labelCIDConnectInfo
            // 
            this.labelCIDConnectInfo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelCIDConnectInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelCIDConnectInfo.Location = new System.Drawing.Point(0, 0);
            this.labelCIDConnectInfo.Name = "labelCIDConnectInfo";
            this.labelCIDConnectInfo.Size = new System.Drawing.Size(480, 24);
            this.labelCIDConnectInfo.TabIndex = 0;
            this.labelCIDConnectInfo.Text = "CID 연결을 선택하십시오.";
            this.labelCIDConnectInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonConnectCidCallStar
            // 
            this.buttonConnectCidCallStar.BorderWidth = 1;
            this.buttonConnectCidCallStar.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonConnectCidCallStar.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonConnectCidCallStar.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonConnectCidCallStar.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonConnectCidCallStar.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonConnectCidCallStar.FocusTextColor = System.Drawing.Color.White;
            this.buttonConnectCidCallStar.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonConnectCidCallStar.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonConnectCidCallStar.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonConnectCidCallStar.HoverTextColor = System.Drawing.Color.White;
            this.buttonConnectCidCallStar.Location = new System.Drawing.Point(0, 28);
            this.buttonConnectCidCallStar.Name = "buttonConnectCidCallStar";
            this.buttonConnectCidCallStar.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonConnectCidCallStar.NormalColor = System.Drawing.Color.White;
            this.buttonConnectCidCallStar.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonConnectCidCallStar.RoundBottomLeft = 5;
            this.buttonConnectCidCallStar.RoundBottomRight = 5;
            this.buttonConnectCidCallStar.RoundTopLeft = 5;
            this.buttonConnectCidCallStar.RoundTopRight = 5;
            this.buttonConnectCidCallStar.Size = new System.Drawing.Size(120, 32);
            this.buttonConnectCidCallStar.TabIndex = 1;
            this.buttonConnectCidCallStar.TabStop = false;
            this.buttonConnectCidCallStar.Text = "콜스타 연결";
            this.buttonConnectCidCallStar.UseRound = true;
            this.buttonConnectCidCallStar.Click += new System.EventHandler(this.buttonConnectCidCallStar_Click);
            // 
            // buttonConnectCidSpeedBureumi
            // 
            this.buttonConnectCidSpeedBureumi.BorderWidth = 1;
            this.buttonConnectCidSpeedBureumi.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonConnectCidSpeedBureumi.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonConnectCidSpeedBureumi.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonConnectCidSpeedBureumi.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonConnectCidSpeedBureumi.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonConnectCidSpeedBureumi.FocusTextColor = System.Drawing.Color.White;
            this.buttonConnectCidSpeedBureumi.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonConnectCidSpeedBureumi.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonConnectCidSpeedBureumi.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonConnectCidSpeedBureumi.HoverTextColor = System.Drawing.Color.White;
            this.buttonConnectCidSpeedBureumi.Location = new System.Drawing.Point(125, 28);
            this.buttonConnectCidSpeedBureumi.Name = "buttonConnectCidSpeedBureumi";
            this.buttonConnectCidSpeedBureumi.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonConnectCidSpeedBureumi.NormalColor = System.Drawing.Color.White;
            this.buttonConnectCidSpeedBureumi.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonConnectCidSpeedBureumi.RoundBottomLeft = 5;
            this.buttonConnectCidSpeedBureumi.RoundBottomRight = 5;
            this.buttonConnectCidSpeedBureumi.RoundTopLeft = 5;
            this.buttonConnectCidSpeedBureumi.RoundTopRight = 5;
            this.buttonConnectCidSpeedBureumi.Size = new System.Drawing.Size(150, 32);
            this.buttonConnectCidSpeedBureumi.TabIndex = 2;
            this.buttonConnectCidSpeedBureumi.TabStop = false;
            this.buttonConnectCidSpeedBureumi.Text = "Speed 부르미 연결";
            this.buttonConnectCidSpeedBureumi.UseRound = true;
            this.buttonConnectCidSpeedBureumi.Click += new System.EventHandler(this.buttonConnectCidSpeedBureumi_Click);
            // 
            // buttonConnectCidSunpo
            // 
            this.buttonConnectCidSunpo.BorderWidth = 1;
            this.buttonConnectCidSunpo.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonConnectCidSunpo.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonConnectCidSunpo.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonConnectCidSunpo.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonConnectCidSunpo.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonConnectCidSunpo.FocusTextColor = System.Drawing.Color.White;
            this.buttonConnectCidSunpo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonConnectCidSunpo.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonConnectCidSunpo.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonConnectCidSunpo.HoverTextColor = System.Drawing.Color.White;
            this.buttonConnectCidSunpo.Location = new System.Drawing.Point(280, 28);
            this.buttonConnectCidSunpo.Name = "buttonConnectCidSunpo";
            this.buttonConnectCidSunpo.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonConnectCidSunpo.NormalColor = System.Drawing.Color.White;
            this.buttonConnectCidSunpo.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonConnectCidSunpo.RoundBottomLeft = 5;
            this.buttonConnectCidSunpo.RoundBottomRight = 5;
            this.buttonConnectCidSunpo.RoundTopLeft = 5;
            this.buttonConnectCidSunpo.RoundTopRight = 5;
            this.buttonConnectCidSunpo.Size = new System.Drawing.Size(130, 32);
            this.buttonConnectCidSunpo.TabIndex = 3;
            this.buttonConnectCidSunpo.TabStop = false;
            this.buttonConnectCidSunpo.Text = "선포전자 연결";
            this.buttonConnectCidSunpo.UseRound = true;
            this.buttonConnectCidSunpo.Click += new System.EventHandler(this.buttonConnectCidSunpo_Click);
            // 
            // label66
            // 
            this.label66.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label66.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label66.Location = new System.Drawing.Point(0, 66);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(80, 26);
            this.label66.TabIndex = 4;
            this.label66.Text = "CID 종류";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCIDType
            // 
            this.cmbCIDType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCIDType.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.cmbCIDType.FormattingEnabled = true;
            this.cmbCIDType.Location = new System.Drawing.Point(85, 67);
            this.cmbCIDType.Name = "cmbCIDType";
            this.cmbCIDType.Size = new System.Drawing.Size(200, 24);
            this.cmbCIDType.TabIndex = 5;
            this.cmbCIDType.Items.AddRange(new object[] {
            "사용 안함",
            "KT 일반 전화",
            "KT 인터넷 전화",
            "LGU+ 인터넷 전화"});
            this.cmbCIDType.SelectedIndexChanged += new System.EventHandler(this.cmbCIDType_SelectedIndexChanged);
            // 
            // labelInternetCIDTitle
            // 
            this.labelInternetCIDTitle.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelInternetCIDTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.labelInternetCIDTitle.Location = new System.Drawing.Point(10, 206);
            this.labelInternetCIDTitle.Name = "labelInternetCIDTitle";
            this.labelInternetCIDTitle.Size = new System.Drawing.Size(480, 22);
            this.labelInternetCIDTitle.TabIndex = 5;
            this.labelInternetCIDTitle.Text = "인터넷 CID";
            this.labelInternetCIDTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInternetCIDDescription
            // 
            this.labelInternetCIDDescription.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.labelInternetCIDDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.labelInternetCIDDescription.Location = new System.Drawing.Point(10, 228);
            this.labelInternetCIDDescription.Name = "labelInternetCIDDescription";
            this.labelInternetCIDDescription.Size = new System.Drawing.Size(480, 20);
            this.labelInternetCIDDescription.TabIndex = 6;
            this.labelInternetCIDDescription.Text = "KT 스마트 계정으로 발신자 번호를 받습니다.";
            // 
            // panelInternetCID
            // 
            this.panelInternetCID.Controls.Add(this.labelPhoneID);
            this.panelInternetCID.Controls.Add(this.tbPhoneID);
            this.panelInternetCID.Controls.Add(this.labelPhonePW);
            this.panelInternetCID.Controls.Add(this.tbPhonePW);
            this.panelInternetCID.Controls.Add(this.btnCIDConnection);
            this.panelInternetCID.Controls.Add(this.linkLabel1);
            this.panelInternetCID.Location = new System.Drawing.Point(10, 250);
            this.panelInternetCID.Name = "panelInternetCID";
            this.panelInternetCID.Size = new System.Drawing.Size(480, 62);
            this.panelInternetCID.TabIndex = 7;
            // 
            // labelPhoneID
            // 
            this.labelPhoneID.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelPhoneID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.labelPhoneID.Location = new System.Drawing.Point(0, 0);
            this.labelPhoneID.Name = "labelPhoneID";
            this.labelPhoneID.Size = new System.Drawing.Size(55, 26);
            this.labelPhoneID.TabIndex = 0;
            this.labelPhoneID.Text = "아이디";
            this.labelPhoneID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPhoneID
            // 
            this.tbPhoneID.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tbPhoneID.Location = new System.Drawing.Point(58, 1);
            this.tbPhoneID.Name = "tbPhoneID";
            this.tbPhoneID.Size = new System.Drawing.Size(140, 24);
            this.tbPhoneID.TabIndex = 1;
            this.tbPhoneID.Leave += new System.EventHandler(this.tbPhoneID_Leave);
            // 
            // labelPhonePW
            // 
            this.labelPhonePW.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelPhonePW.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.labelPhonePW.Location = new System.Drawing.Point(205, 0);
            this.labelPhonePW.Name = "labelPhonePW";
            this.labelPhonePW.Size = new System.Drawing.Size(65, 26);
            this.labelPhonePW.TabIndex = 2;
            this.labelPhonePW.Text = "비밀번호";
            this.labelPhonePW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPhonePW
            // 
            this.tbPhonePW.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tbPhonePW.Location = new System.Drawing.Point(273, 1);
            this.tbPhonePW.Name = "tbPhonePW";
            this.tbPhonePW.PasswordChar = '*';
            this.tbPhonePW.Size = new System.Drawing.Size(130, 24);
            this.tbPhonePW.TabIndex = 3;
            this.tbPhonePW.Leave += new System.EventHandler(this.tbPhonePW_Leave);
            // 
            // btnCIDConnection
            // 
            this.btnCIDConnection.BorderWidth = 1;
            this.btnCIDConnection.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnCIDConnection.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnCIDConnection.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnCIDConnection.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnCIDConnection.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnCIDConnection.FocusTextColor = System.Drawing.Color.White;
            this.btnCIDConnection.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnCIDConnection.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnCIDConnection.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnCIDConnection.HoverTextColor = System.Drawing.Color.White;
            this.btnCIDConnection.Location = new System.Drawing.Point(410, -1);
            this.btnCIDConnection.Name = "btnCIDConnection";
            this.btnCIDConnection.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnCIDConnection.NormalColor = System.Drawing.Color.White;
            this.btnCIDConnection.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnCIDConnection.RoundBottomLeft = 5;
            this.btnCIDConnection.RoundBottomRight = 5;
            this.btnCIDConnection.RoundTopLeft = 5;
            this.btnCIDConnection.RoundTopRight = 5;
            this.btnCIDConnection.Size = new System.Drawing.Size(70, 28);
            this.btnCIDConnection.TabIndex = 4;
            this.btnCIDConnection.TabStop = false;
            this.btnCIDConnection.Text = "연결";
            this.btnCIDConnection.UseRound = true;
            this.btnCIDConnection.Click += new System.EventHandler(this.btnCIDConnection_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.linkLabel1.Location = new System.Drawing.Point(0, 34);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(300, 22);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.Text = "KT 인터넷 CID 안내 바로가기";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // tabControlCidOpenApi
            // 
            this.tabControlCidOpenApi.TabPages.Add(this.tabPageKTOpenApi);
            this.tabControlCidOpenApi.TabPages.Add(this.tabPageLGUOpenApi);
            this.tabControlCidOpenApi.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tabControlCidOpenApi.Location = new System.Drawing.Point(10, 322);
            this.tabControlCidOpenApi.Name = "tabControlCidOpenApi";
            this.tabControlCidOpenApi.Size = new System.Drawing.Size(480, 240);
            this.tabControlCidOpenApi.TabIndex = 8;
            // 
            // tabPageKTOpenApi
            // 
            this.tabPageKTOpenApi.BackColor = System.Drawing.Color.White;
            this.tabPageKTOpenApi.Controls.Add(this.labelKTCallManagerTitle);
            this.tabPageKTOpenApi.Controls.Add(this.labelKTCallManagerDescription);
            this.tabPageKTOpenApi.Controls.Add(this.panelKTCallManager);
            this.tabPageKTOpenApi.Location = new System.Drawing.Point(4, 26);
            this.tabPageKTOpenApi.Name = "tabPageKTOpenApi";
            this.tabPageKTOpenApi.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageKTOpenApi.Size = new System.Drawing.Size(472, 206);
            this.tabPageKTOpenApi.TabIndex = 0;
            this.tabPageKTOpenApi.Text = "KT";
            // 
            // labelKTCallManagerTitle
            // 
            this.labelKTCallManagerTitle.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelKTCallManagerTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.labelKTCallManagerTitle.Location = new System.Drawing.Point(6, 6);
            this.labelKTCallManagerTitle.Name = "labelKTCallManagerTitle";
            this.labelKTCallManagerTitle.Size = new System.Drawing.Size(460, 22);
            this.labelKTCallManagerTitle.TabIndex = 0;
            this.labelKTCallManagerTitle.Text = "KT OPEN API";
            this.labelKTCallManagerTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelKTCallManagerDescription
            // 
            this.labelKTCallManagerDescription.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.labelKTCallManagerDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.labelKTCallManagerDescription.Location = new System.Drawing.Point(6, 28);
            this.labelKTCallManagerDescription.Name = "labelKTCallManagerDescription";
            this.labelKTCallManagerDescription.Size = new System.Drawing.Size(460, 34);
            this.labelKTCallManagerDescription.TabIndex = 1;
            this.labelKTCallManagerDescription.Text = "KT 통화매니저 계정으로 발신자 번호를 받습니다.";
            // 
            // panelKTCallManager
            // 
            this.panelKTCallManager.Controls.Add(this.labelKTCallManagerConnectState);
            this.panelKTCallManager.Controls.Add(this.buttonKTCallManagerConnect);
            this.panelKTCallManager.Controls.Add(this.buttonKTCallManagerConfig);
            this.panelKTCallManager.Controls.Add(this.buttonKTCallManagerLineJoin);
            this.panelKTCallManager.Controls.Add(this.buttonKTCallManagerFindPasswd);
            this.panelKTCallManager.Controls.Add(this.buttonKTCallManagerHelp);
            this.panelKTCallManager.Controls.Add(this.buttonKTCallManagerRegisterModule);
            this.panelKTCallManager.Location = new System.Drawing.Point(6, 64);
            this.panelKTCallManager.Name = "panelKTCallManager";
            this.panelKTCallManager.Size = new System.Drawing.Size(460, 136);
            this.panelKTCallManager.TabIndex = 2;
            // 
            // labelKTCallManagerConnectState
            // 
            this.labelKTCallManagerConnectState.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelKTCallManagerConnectState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelKTCallManagerConnectState.Location = new System.Drawing.Point(0, 0);
            this.labelKTCallManagerConnectState.Name = "labelKTCallManagerConnectState";
            this.labelKTCallManagerConnectState.Size = new System.Drawing.Size(460, 24);
            this.labelKTCallManagerConnectState.TabIndex = 0;
            this.labelKTCallManagerConnectState.Text = "KT OPEN API 연결을 선택 하십시오.";
            this.labelKTCallManagerConnectState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonKTCallManagerConnect
            // 
            this.buttonKTCallManagerConnect.BorderWidth = 1;
            this.buttonKTCallManagerConnect.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonKTCallManagerConnect.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKTCallManagerConnect.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonKTCallManagerConnect.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerConnect.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerConnect.FocusTextColor = System.Drawing.Color.White;
            this.buttonKTCallManagerConnect.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonKTCallManagerConnect.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerConnect.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerConnect.HoverTextColor = System.Drawing.Color.White;
            this.buttonKTCallManagerConnect.Location = new System.Drawing.Point(0, 30);
            this.buttonKTCallManagerConnect.Name = "buttonKTCallManagerConnect";
            this.buttonKTCallManagerConnect.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerConnect.NormalColor = System.Drawing.Color.White;
            this.buttonKTCallManagerConnect.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerConnect.RoundBottomLeft = 5;
            this.buttonKTCallManagerConnect.RoundBottomRight = 5;
            this.buttonKTCallManagerConnect.RoundTopLeft = 5;
            this.buttonKTCallManagerConnect.RoundTopRight = 5;
            this.buttonKTCallManagerConnect.Size = new System.Drawing.Size(150, 32);
            this.buttonKTCallManagerConnect.TabIndex = 1;
            this.buttonKTCallManagerConnect.TabStop = false;
            this.buttonKTCallManagerConnect.Text = "KT OPEN API 연결";
            this.buttonKTCallManagerConnect.UseRound = true;
            this.buttonKTCallManagerConnect.Click += new System.EventHandler(this.buttonKTCallManagerConnect_Click);
            // 
            // buttonKTCallManagerConfig
            // 
            this.buttonKTCallManagerConfig.BorderWidth = 1;
            this.buttonKTCallManagerConfig.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonKTCallManagerConfig.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKTCallManagerConfig.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonKTCallManagerConfig.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerConfig.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerConfig.FocusTextColor = System.Drawing.Color.White;
            this.buttonKTCallManagerConfig.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonKTCallManagerConfig.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerConfig.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerConfig.HoverTextColor = System.Drawing.Color.White;
            this.buttonKTCallManagerConfig.Location = new System.Drawing.Point(155, 30);
            this.buttonKTCallManagerConfig.Name = "buttonKTCallManagerConfig";
            this.buttonKTCallManagerConfig.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerConfig.NormalColor = System.Drawing.Color.White;
            this.buttonKTCallManagerConfig.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerConfig.RoundBottomLeft = 5;
            this.buttonKTCallManagerConfig.RoundBottomRight = 5;
            this.buttonKTCallManagerConfig.RoundTopLeft = 5;
            this.buttonKTCallManagerConfig.RoundTopRight = 5;
            this.buttonKTCallManagerConfig.Size = new System.Drawing.Size(100, 32);
            this.buttonKTCallManagerConfig.TabIndex = 2;
            this.buttonKTCallManagerConfig.TabStop = false;
            this.buttonKTCallManagerConfig.Text = "설정";
            this.buttonKTCallManagerConfig.UseRound = true;
            this.buttonKTCallManagerConfig.Click += new System.EventHandler(this.buttonKTCallManagerConfig_Click);
            // 
            // buttonKTCallManagerLineJoin
            // 
            this.buttonKTCallManagerLineJoin.BorderWidth = 1;
            this.buttonKTCallManagerLineJoin.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonKTCallManagerLineJoin.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKTCallManagerLineJoin.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonKTCallManagerLineJoin.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerLineJoin.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerLineJoin.FocusTextColor = System.Drawing.Color.White;
            this.buttonKTCallManagerLineJoin.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonKTCallManagerLineJoin.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerLineJoin.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerLineJoin.HoverTextColor = System.Drawing.Color.White;
            this.buttonKTCallManagerLineJoin.Location = new System.Drawing.Point(260, 30);
            this.buttonKTCallManagerLineJoin.Name = "buttonKTCallManagerLineJoin";
            this.buttonKTCallManagerLineJoin.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerLineJoin.NormalColor = System.Drawing.Color.White;
            this.buttonKTCallManagerLineJoin.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerLineJoin.RoundBottomLeft = 5;
            this.buttonKTCallManagerLineJoin.RoundBottomRight = 5;
            this.buttonKTCallManagerLineJoin.RoundTopLeft = 5;
            this.buttonKTCallManagerLineJoin.RoundTopRight = 5;
            this.buttonKTCallManagerLineJoin.Size = new System.Drawing.Size(100, 32);
            this.buttonKTCallManagerLineJoin.TabIndex = 3;
            this.buttonKTCallManagerLineJoin.TabStop = false;
            this.buttonKTCallManagerLineJoin.Text = "회선 가입";
            this.buttonKTCallManagerLineJoin.UseRound = true;
            this.buttonKTCallManagerLineJoin.Click += new System.EventHandler(this.buttonKTCallManagerLineJoin_Click);
            // 
            // buttonKTCallManagerFindPasswd
            // 
            this.buttonKTCallManagerFindPasswd.BorderWidth = 1;
            this.buttonKTCallManagerFindPasswd.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonKTCallManagerFindPasswd.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKTCallManagerFindPasswd.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonKTCallManagerFindPasswd.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerFindPasswd.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerFindPasswd.FocusTextColor = System.Drawing.Color.White;
            this.buttonKTCallManagerFindPasswd.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonKTCallManagerFindPasswd.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerFindPasswd.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerFindPasswd.HoverTextColor = System.Drawing.Color.White;
            this.buttonKTCallManagerFindPasswd.Location = new System.Drawing.Point(0, 68);
            this.buttonKTCallManagerFindPasswd.Name = "buttonKTCallManagerFindPasswd";
            this.buttonKTCallManagerFindPasswd.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerFindPasswd.NormalColor = System.Drawing.Color.White;
            this.buttonKTCallManagerFindPasswd.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerFindPasswd.RoundBottomLeft = 5;
            this.buttonKTCallManagerFindPasswd.RoundBottomRight = 5;
            this.buttonKTCallManagerFindPasswd.RoundTopLeft = 5;
            this.buttonKTCallManagerFindPasswd.RoundTopRight = 5;
            this.buttonKTCallManagerFindPasswd.Size = new System.Drawing.Size(150, 32);
            this.buttonKTCallManagerFindPasswd.TabIndex = 4;
            this.buttonKTCallManagerFindPasswd.TabStop = false;
            this.buttonKTCallManagerFindPasswd.Text = "비밀번호 찾기";
            this.buttonKTCallManagerFindPasswd.UseRound = true;
            this.buttonKTCallManagerFindPasswd.Click += new System.EventHandler(this.buttonKTCallManagerFindPasswd_Click);
            // 
            // buttonKTCallManagerHelp
            // 
            this.buttonKTCallManagerHelp.BorderWidth = 1;
            this.buttonKTCallManagerHelp.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonKTCallManagerHelp.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKTCallManagerHelp.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonKTCallManagerHelp.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerHelp.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerHelp.FocusTextColor = System.Drawing.Color.White;
            this.buttonKTCallManagerHelp.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonKTCallManagerHelp.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerHelp.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerHelp.HoverTextColor = System.Drawing.Color.White;
            this.buttonKTCallManagerHelp.Location = new System.Drawing.Point(155, 68);
            this.buttonKTCallManagerHelp.Name = "buttonKTCallManagerHelp";
            this.buttonKTCallManagerHelp.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerHelp.NormalColor = System.Drawing.Color.White;
            this.buttonKTCallManagerHelp.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerHelp.RoundBottomLeft = 5;
            this.buttonKTCallManagerHelp.RoundBottomRight = 5;
            this.buttonKTCallManagerHelp.RoundTopLeft = 5;
            this.buttonKTCallManagerHelp.RoundTopRight = 5;
            this.buttonKTCallManagerHelp.Size = new System.Drawing.Size(100, 32);
            this.buttonKTCallManagerHelp.TabIndex = 5;
            this.buttonKTCallManagerHelp.TabStop = false;
            this.buttonKTCallManagerHelp.Text = "도움말";
            this.buttonKTCallManagerHelp.UseRound = true;
            this.buttonKTCallManagerHelp.Click += new System.EventHandler(this.buttonKTCallManagerHelp_Click);
            // 
            // buttonKTCallManagerRegisterModule
            // 
            this.buttonKTCallManagerRegisterModule.BorderWidth = 1;
            this.buttonKTCallManagerRegisterModule.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonKTCallManagerRegisterModule.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKTCallManagerRegisterModule.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonKTCallManagerRegisterModule.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerRegisterModule.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerRegisterModule.FocusTextColor = System.Drawing.Color.White;
            this.buttonKTCallManagerRegisterModule.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonKTCallManagerRegisterModule.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerRegisterModule.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerRegisterModule.HoverTextColor = System.Drawing.Color.White;
            this.buttonKTCallManagerRegisterModule.Location = new System.Drawing.Point(260, 68);
            this.buttonKTCallManagerRegisterModule.Name = "buttonKTCallManagerRegisterModule";
            this.buttonKTCallManagerRegisterModule.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonKTCallManagerRegisterModule.NormalColor = System.Drawing.Color.White;
            this.buttonKTCallManagerRegisterModule.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonKTCallManagerRegisterModule.RoundBottomLeft = 5;
            this.buttonKTCallManagerRegisterModule.RoundBottomRight = 5;
            this.buttonKTCallManagerRegisterModule.RoundTopLeft = 5;
            this.buttonKTCallManagerRegisterModule.RoundTopRight = 5;
            this.buttonKTCallManagerRegisterModule.Size = new System.Drawing.Size(100, 32);
            this.buttonKTCallManagerRegisterModule.TabIndex = 6;
            this.buttonKTCallManagerRegisterModule.TabStop = false;
            this.buttonKTCallManagerRegisterModule.Text = "모듈 재등록";
            this.buttonKTCallManagerRegisterModule.UseRound = true;
            this.buttonKTCallManagerRegisterModule.Click += new System.EventHandler(this.buttonKTCallManagerRegisterModule_Click);
            // 
            // tabPageLGUOpenApi
            // 
            this.tabPageLGUOpenApi.BackColor = System.Drawing.Color.White;
            this.tabPageLGUOpenApi.Controls.Add(this.labelLGUOpenApiTitle);
            this.tabPageLGUOpenApi.Controls.Add(this.label100);
            this.tabPageLGUOpenApi.Controls.Add(this.labelLGUOpenApiConnectState);
            this.tabPageLGUOpenApi.Controls.Add(this.buttonLGUOpenApiConnect);
            this.tabPageLGUOpenApi.Location = new System.Drawing.Point(4, 26);
            this.tabPageLGUOpenApi.Name = "tabPageLGUOpenApi";
            this.tabPageLGUOpenApi.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLGUOpenApi.Size = new System.Drawing.Size(472, 206);
            this.tabPageLGUOpenApi.TabIndex = 1;
            this.tabPageLGUOpenApi.Text = "LG U+";
            // 
            // labelLGUOpenApiTitle
            // 
            this.labelLGUOpenApiTitle.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelLGUOpenApiTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.labelLGUOpenApiTitle.Location = new System.Drawing.Point(6, 6);
            this.labelLGUOpenApiTitle.Name = "labelLGUOpenApiTitle";
            this.labelLGUOpenApiTitle.Size = new System.Drawing.Size(460, 22);
            this.labelLGUOpenApiTitle.TabIndex = 0;
            this.labelLGUOpenApiTitle.Text = "LGU+ OPEN API";
            this.labelLGUOpenApiTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label100
            // 
            this.label100.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label100.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label100.Location = new System.Drawing.Point(6, 28);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(460, 34);
            this.label100.TabIndex = 1;
            this.label100.Text = "LGU+ 인터넷 전화 계정으로 발신자 번호를 받습니다.";
            // 
            // labelLGUOpenApiConnectState
            // 
            this.labelLGUOpenApiConnectState.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelLGUOpenApiConnectState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelLGUOpenApiConnectState.Location = new System.Drawing.Point(6, 64);
            this.labelLGUOpenApiConnectState.Name = "labelLGUOpenApiConnectState";
            this.labelLGUOpenApiConnectState.Size = new System.Drawing.Size(460, 24);
            this.labelLGUOpenApiConnectState.TabIndex = 2;
            this.labelLGUOpenApiConnectState.Text = "LGU+ OpenAPI 연결을 선택 하십시오.";
            this.labelLGUOpenApiConnectState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonLGUOpenApiConnect
            // 
            this.buttonLGUOpenApiConnect.BorderWidth = 1;
            this.buttonLGUOpenApiConnect.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonLGUOpenApiConnect.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonLGUOpenApiConnect.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonLGUOpenApiConnect.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonLGUOpenApiConnect.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonLGUOpenApiConnect.FocusTextColor = System.Drawing.Color.White;
            this.buttonLGUOpenApiConnect.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonLGUOpenApiConnect.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonLGUOpenApiConnect.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonLGUOpenApiConnect.HoverTextColor = System.Drawing.Color.White;
            this.buttonLGUOpenApiConnect.Location = new System.Drawing.Point(6, 94);
            this.buttonLGUOpenApiConnect.Name = "buttonLGUOpenApiConnect";
            this.buttonLGUOpenApiConnect.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonLGUOpenApiConnect.NormalColor = System.Drawing.Color.White;
            this.buttonLGUOpenApiConnect.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonLGUOpenApiConnect.RoundBottomLeft = 5;
            this.buttonLGUOpenApiConnect.RoundBottomRight = 5;
            this.buttonLGUOpenApiConnect.RoundTopLeft = 5;
            this.buttonLGUOpenApiConnect.RoundTopRight = 5;
            this.buttonLGUOpenApiConnect.Size = new System.Drawing.Size(170, 32);
            this.buttonLGUOpenApiConnect.TabIndex = 3;
            this.buttonLGUOpenApiConnect.TabStop = false;
            this.buttonLGUOpenApiConnect.Text = "LGU+ OPEN API 연결";
            this.buttonLGUOpenApiConnect.UseRound = true;
            this.buttonLGUOpenApiConnect.Click += new System.EventHandler(this.buttonLGUOpenApiConnect_Click);
            // 
            // label97
            // 
            this.label97.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label97.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label97.Location = new System.Drawing.Point(505, 4);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(250, 24);
            this.label97.TabIndex = 9;
            this.label97.Text = "배달앱 주문 연동";
            this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAppOrderAnalysisVersion
            // 
            this.labelAppOrderAnalysisVersion.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelAppOrderAnalysisVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.labelAppOrderAnalysisVersion.Location = new System.Drawing.Point(755, 4);
            this.labelAppOrderAnalysisVersion.Name = "labelAppOrderAnalysisVersion";
            this.labelAppOrderAnalysisVersion.Size = new System.Drawing.Size(235, 24);
            this.labelAppOrderAnalysisVersion.TabIndex = 10;
            this.labelAppOrderAnalysisVersion.Text = "모듈 :";
            this.labelAppOrderAnalysisVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVirtualSerialPort
            // 
            this.labelVirtualSerialPort.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelVirtualSerialPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.labelVirtualSerialPort.Location = new System.Drawing.Point(505, 32);
            this.labelVirtualSerialPort.Name = "labelVirtualSerialPort";
            this.labelVirtualSerialPort.Size = new System.Drawing.Size(115, 26);
            this.labelVirtualSerialPort.TabIndex = 11;
            this.labelVirtualSerialPort.Text = "시리얼 포트 방식";
            this.labelVirtualSerialPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxVirtualSerialPort
            // 
            this.comboBoxVirtualSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVirtualSerialPort.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.comboBoxVirtualSerialPort.FormattingEnabled = true;
            this.comboBoxVirtualSerialPort.Location = new System.Drawing.Point(623, 33);
            this.comboBoxVirtualSerialPort.Name = "comboBoxVirtualSerialPort";
            this.comboBoxVirtualSerialPort.Size = new System.Drawing.Size(125, 24);
            this.comboBoxVirtualSerialPort.TabIndex = 12;
            this.comboBoxVirtualSerialPort.Items.AddRange(new object[] {
            "com0com",
            "FabulaTech"});
            this.comboBoxVirtualSerialPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxVirtualSerialPort_SelectedIndexChanged);
            // 
            // labelVirtualSerialPortSub
            // 
            this.labelVirtualSerialPortSub.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelVirtualSerialPortSub.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.labelVirtualSerialPortSub.Location = new System.Drawing.Point(760, 32);
            this.labelVirtualSerialPortSub.Name = "labelVirtualSerialPortSub";
            this.labelVirtualSerialPortSub.Size = new System.Drawing.Size(70, 26);
            this.labelVirtualSerialPortSub.TabIndex = 13;
            this.labelVirtualSerialPortSub.Text = "포트 생성";
            this.labelVirtualSerialPortSub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxVirtualSerialPortSub
            // 
            this.comboBoxVirtualSerialPortSub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVirtualSerialPortSub.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.comboBoxVirtualSerialPortSub.FormattingEnabled = true;
            this.comboBoxVirtualSerialPortSub.Location = new System.Drawing.Point(833, 33);
            this.comboBoxVirtualSerialPortSub.Name = "comboBoxVirtualSerialPortSub";
            this.comboBoxVirtualSerialPortSub.Size = new System.Drawing.Size(125, 24);
            this.comboBoxVirtualSerialPortSub.TabIndex = 14;
            this.comboBoxVirtualSerialPortSub.Items.AddRange(new object[] {
            "프로그램",
            "서비스"});
            this.comboBoxVirtualSerialPortSub.SelectedIndexChanged += new System.EventHandler(this.comboBoxVirtualSerialPortSub_SelectedIndexChanged);
            // 
            // buttonInstallFabulaTechVirtualSerialPortControl
            // 
            this.buttonInstallFabulaTechVirtualSerialPortControl.BorderWidth = 1;
            this.buttonInstallFabulaTechVirtualSerialPortControl.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonInstallFabulaTechVirtualSerialPortControl.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonInstallFabulaTechVirtualSerialPortControl.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonInstallFabulaTechVirtualSerialPortControl.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonInstallFabulaTechVirtualSerialPortControl.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonInstallFabulaTechVirtualSerialPortControl.FocusTextColor = System.Drawing.Color.White;
            this.buttonInstallFabulaTechVirtualSerialPortControl.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonInstallFabulaTechVirtualSerialPortControl.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonInstallFabulaTechVirtualSerialPortControl.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonInstallFabulaTechVirtualSerialPortControl.HoverTextColor = System.Drawing.Color.White;
            this.buttonInstallFabulaTechVirtualSerialPortControl.Location = new System.Drawing.Point(865, 62);
            this.buttonInstallFabulaTechVirtualSerialPortControl.Name = "buttonInstallFabulaTechVirtualSerialPortControl";
            this.buttonInstallFabulaTechVirtualSerialPortControl.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonInstallFabulaTechVirtualSerialPortControl.NormalColor = System.Drawing.Color.White;
            this.buttonInstallFabulaTechVirtualSerialPortControl.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonInstallFabulaTechVirtualSerialPortControl.RoundBottomLeft = 5;
            this.buttonInstallFabulaTechVirtualSerialPortControl.RoundBottomRight = 5;
            this.buttonInstallFabulaTechVirtualSerialPortControl.RoundTopLeft = 5;
            this.buttonInstallFabulaTechVirtualSerialPortControl.RoundTopRight = 5;
            this.buttonInstallFabulaTechVirtualSerialPortControl.Size = new System.Drawing.Size(125, 28);
            this.buttonInstallFabulaTechVirtualSerialPortControl.TabIndex = 15;
            this.buttonInstallFabulaTechVirtualSerialPortControl.TabStop = false;
            this.buttonInstallFabulaTechVirtualSerialPortControl.Text = "장치 설치";
            this.buttonInstallFabulaTechVirtualSerialPortControl.UseRound = true;
            this.buttonInstallFabulaTechVirtualSerialPortControl.Visible = false;
            this.buttonInstallFabulaTechVirtualSerialPortControl.Click += new System.EventHandler(this.buttonInstallFabulaTechVirtualSerialPortControl_Click);
            // 
            // tabControlDeliveryApp
            // 
            this.tabControlDeliveryApp.TabPages.Add(this.tabPage1);
            this.tabControlDeliveryApp.TabPages.Add(this.tabPage2);
            this.tabControlDeliveryApp.TabPages.Add(this.tabPage3);
            this.tabControlDeliveryApp.TabPages.Add(this.tabPage4);
            this.tabControlDeliveryApp.TabPages.Add(this.tabPage5);
            this.tabControlDeliveryApp.TabPages.Add(this.tabPage7);
            this.tabControlDeliveryApp.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tabControlDeliveryApp.Location = new System.Drawing.Point(505, 64);
            this.tabControlDeliveryApp.Name = "tabControlDeliveryApp";
            this.tabControlDeliveryApp.Size = new System.Drawing.Size(485, 334);
            this.tabControlDeliveryApp.TabIndex = 16;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.checkBoxDeliveryAppUseBaemin);
            this.tabPage1.Controls.Add(this.checkBoxUseBaeminOrder);
            this.tabPage1.Controls.Add(this.panelDeliveryAppBaemin);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(477, 304);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "배달의민족";
            // 
            // checkBoxDeliveryAppUseBaemin
            // 
            this.checkBoxDeliveryAppUseBaemin.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppUseBaemin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppUseBaemin.Location = new System.Drawing.Point(6, 6);
            this.checkBoxDeliveryAppUseBaemin.Name = "checkBoxDeliveryAppUseBaemin";
            this.checkBoxDeliveryAppUseBaemin.Size = new System.Drawing.Size(240, 24);
            this.checkBoxDeliveryAppUseBaemin.TabIndex = 0;
            this.checkBoxDeliveryAppUseBaemin.Text = "배달의 민족 주문 연동 사용";
            this.checkBoxDeliveryAppUseBaemin.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppUseBaemin.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppUseBaemin_CheckedChanged);
            // 
            // checkBoxUseBaeminOrder
            // 
            this.checkBoxUseBaeminOrder.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxUseBaeminOrder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxUseBaeminOrder.Location = new System.Drawing.Point(250, 6);
            this.checkBoxUseBaeminOrder.Name = "checkBoxUseBaeminOrder";
            this.checkBoxUseBaeminOrder.Size = new System.Drawing.Size(220, 24);
            this.checkBoxUseBaeminOrder.TabIndex = 1;
            this.checkBoxUseBaeminOrder.Text = "배민 주문 프로그램(신규) 사용";
            this.checkBoxUseBaeminOrder.UseVisualStyleBackColor = true;
            this.checkBoxUseBaeminOrder.CheckedChanged += new System.EventHandler(this.checkBoxUseBaeminOrder_CheckedChanged);
            // 
            // panelDeliveryAppBaemin
            // 
            this.panelDeliveryAppBaemin.Controls.Add(this.labelDeliveryAppBaeminPortInfo);
            this.panelDeliveryAppBaemin.Controls.Add(this.buttonDeliveryAppBaeminPortInit);
            this.panelDeliveryAppBaemin.Controls.Add(this.buttonDeliveryAppBaeminPortAuto);
            this.panelDeliveryAppBaemin.Controls.Add(this.buttonGotoBaeminHelp);
            this.panelDeliveryAppBaemin.Controls.Add(this.labelDeliveryAppBaeminConnectGuide);
            this.panelDeliveryAppBaemin.Controls.Add(this.checkBoxDeliveryAppBaeminOrderPaperPrint);
            this.panelDeliveryAppBaemin.Controls.Add(this.checkBoxDeliveryAppBaeminUsePhysicalPort);
            this.panelDeliveryAppBaemin.Controls.Add(this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint);
            this.panelDeliveryAppBaemin.Controls.Add(this.buttonDeliveryAppBaeminOriginalOrderPaperPrint);
            this.panelDeliveryAppBaemin.Controls.Add(this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo);
            this.panelDeliveryAppBaemin.Controls.Add(this.checkBoxDeliveryAppBaeminNotificationSound);
            this.panelDeliveryAppBaemin.Controls.Add(this.buttonDeliveryAppBaeminNotificationSoundPlay);
            this.panelDeliveryAppBaemin.Controls.Add(this.label91);
            this.panelDeliveryAppBaemin.Location = new System.Drawing.Point(6, 34);
            this.panelDeliveryAppBaemin.Name = "panelDeliveryAppBaemin";
            this.panelDeliveryAppBaemin.Size = new System.Drawing.Size(465, 264);
            this.panelDeliveryAppBaemin.TabIndex = 2;
            // 
            // labelDeliveryAppBaeminPortInfo
            // 
            this.labelDeliveryAppBaeminPortInfo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppBaeminPortInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelDeliveryAppBaeminPortInfo.Location = new System.Drawing.Point(0, 0);
            this.labelDeliveryAppBaeminPortInfo.Name = "labelDeliveryAppBaeminPortInfo";
            this.labelDeliveryAppBaeminPortInfo.Size = new System.Drawing.Size(465, 22);
            this.labelDeliveryAppBaeminPortInfo.TabIndex = 0;
            this.labelDeliveryAppBaeminPortInfo.Text = "\"배달의 민족 연결\" 버튼을 선택 하십시오.";
            this.labelDeliveryAppBaeminPortInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppBaeminPortInit
            // 
            this.buttonDeliveryAppBaeminPortInit.BorderWidth = 1;
            this.buttonDeliveryAppBaeminPortInit.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppBaeminPortInit.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppBaeminPortInit.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppBaeminPortInit.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBaeminPortInit.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBaeminPortInit.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBaeminPortInit.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppBaeminPortInit.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBaeminPortInit.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBaeminPortInit.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBaeminPortInit.Location = new System.Drawing.Point(0, 26);
            this.buttonDeliveryAppBaeminPortInit.Name = "buttonDeliveryAppBaeminPortInit";
            this.buttonDeliveryAppBaeminPortInit.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBaeminPortInit.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBaeminPortInit.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBaeminPortInit.RoundBottomLeft = 5;
            this.buttonDeliveryAppBaeminPortInit.RoundBottomRight = 5;
            this.buttonDeliveryAppBaeminPortInit.RoundTopLeft = 5;
            this.buttonDeliveryAppBaeminPortInit.RoundTopRight = 5;
            this.buttonDeliveryAppBaeminPortInit.Size = new System.Drawing.Size(150, 32);
            this.buttonDeliveryAppBaeminPortInit.TabIndex = 1;
            this.buttonDeliveryAppBaeminPortInit.TabStop = false;
            this.buttonDeliveryAppBaeminPortInit.Text = "배달의 민족 연결";
            this.buttonDeliveryAppBaeminPortInit.UseRound = true;
            this.buttonDeliveryAppBaeminPortInit.Click += new System.EventHandler(this.buttonDeliveryAppBaeminPortInit_Click);
            // 
            // buttonDeliveryAppBaeminPortAuto
            // 
            this.buttonDeliveryAppBaeminPortAuto.BorderWidth = 1;
            this.buttonDeliveryAppBaeminPortAuto.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppBaeminPortAuto.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppBaeminPortAuto.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppBaeminPortAuto.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBaeminPortAuto.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBaeminPortAuto.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBaeminPortAuto.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppBaeminPortAuto.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBaeminPortAuto.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBaeminPortAuto.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBaeminPortAuto.Location = new System.Drawing.Point(155, 26);
            this.buttonDeliveryAppBaeminPortAuto.Name = "buttonDeliveryAppBaeminPortAuto";
            this.buttonDeliveryAppBaeminPortAuto.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBaeminPortAuto.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBaeminPortAuto.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBaeminPortAuto.RoundBottomLeft = 5;
            this.buttonDeliveryAppBaeminPortAuto.RoundBottomRight = 5;
            this.buttonDeliveryAppBaeminPortAuto.RoundTopLeft = 5;
            this.buttonDeliveryAppBaeminPortAuto.RoundTopRight = 5;
            this.buttonDeliveryAppBaeminPortAuto.Size = new System.Drawing.Size(100, 32);
            this.buttonDeliveryAppBaeminPortAuto.TabIndex = 2;
            this.buttonDeliveryAppBaeminPortAuto.TabStop = false;
            this.buttonDeliveryAppBaeminPortAuto.Text = "자동 연결";
            this.buttonDeliveryAppBaeminPortAuto.UseRound = true;
            this.buttonDeliveryAppBaeminPortAuto.Click += new System.EventHandler(this.buttonDeliveryAppBaeminPortAuto_Click);
            // 
            // buttonGotoBaeminHelp
            // 
            this.buttonGotoBaeminHelp.BorderWidth = 1;
            this.buttonGotoBaeminHelp.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonGotoBaeminHelp.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonGotoBaeminHelp.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonGotoBaeminHelp.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoBaeminHelp.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoBaeminHelp.FocusTextColor = System.Drawing.Color.White;
            this.buttonGotoBaeminHelp.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonGotoBaeminHelp.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoBaeminHelp.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoBaeminHelp.HoverTextColor = System.Drawing.Color.White;
            this.buttonGotoBaeminHelp.Location = new System.Drawing.Point(260, 26);
            this.buttonGotoBaeminHelp.Name = "buttonGotoBaeminHelp";
            this.buttonGotoBaeminHelp.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoBaeminHelp.NormalColor = System.Drawing.Color.White;
            this.buttonGotoBaeminHelp.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoBaeminHelp.RoundBottomLeft = 5;
            this.buttonGotoBaeminHelp.RoundBottomRight = 5;
            this.buttonGotoBaeminHelp.RoundTopLeft = 5;
            this.buttonGotoBaeminHelp.RoundTopRight = 5;
            this.buttonGotoBaeminHelp.Size = new System.Drawing.Size(80, 32);
            this.buttonGotoBaeminHelp.TabIndex = 3;
            this.buttonGotoBaeminHelp.TabStop = false;
            this.buttonGotoBaeminHelp.Text = "도움말";
            this.buttonGotoBaeminHelp.UseRound = true;
            this.buttonGotoBaeminHelp.Click += new System.EventHandler(this.buttonGotoBaeminHelp_Click);
            // 
            // labelDeliveryAppBaeminConnectGuide
            // 
            this.labelDeliveryAppBaeminConnectGuide.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.labelDeliveryAppBaeminConnectGuide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.labelDeliveryAppBaeminConnectGuide.Location = new System.Drawing.Point(0, 62);
            this.labelDeliveryAppBaeminConnectGuide.Name = "labelDeliveryAppBaeminConnectGuide";
            this.labelDeliveryAppBaeminConnectGuide.Size = new System.Drawing.Size(465, 40);
            this.labelDeliveryAppBaeminConnectGuide.TabIndex = 4;
            this.labelDeliveryAppBaeminConnectGuide.Text = "\"배달의 민족 연결\"이 필요합니다.";
            // 
            // checkBoxDeliveryAppBaeminOrderPaperPrint
            // 
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.Location = new System.Drawing.Point(0, 106);
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.Name = "checkBoxDeliveryAppBaeminOrderPaperPrint";
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.TabIndex = 5;
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.Text = "주문서 출력";
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppBaeminOrderPaperPrint_CheckedChanged);
            // 
            // checkBoxDeliveryAppBaeminUsePhysicalPort
            // 
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.Location = new System.Drawing.Point(230, 106);
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.Name = "checkBoxDeliveryAppBaeminUsePhysicalPort";
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.Size = new System.Drawing.Size(230, 24);
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.TabIndex = 6;
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.Text = "실제 시리얼 포트 사용";
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppBaeminUsePhysicalPort_CheckedChanged);
            // 
            // checkBoxDeliveryAppBaeminOriginalOrderPaperPrint
            // 
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Location = new System.Drawing.Point(0, 136);
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Name = "checkBoxDeliveryAppBaeminOriginalOrderPaperPrint";
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.TabIndex = 7;
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Text = "원본 주문서 출력";
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint_CheckedChanged);
            // 
            // buttonDeliveryAppBaeminOriginalOrderPaperPrint
            // 
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.BorderWidth = 1;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.Location = new System.Drawing.Point(155, 133);
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.Name = "buttonDeliveryAppBaeminOriginalOrderPaperPrint";
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.RoundBottomLeft = 5;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.RoundBottomRight = 5;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.RoundTopLeft = 5;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.RoundTopRight = 5;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.Size = new System.Drawing.Size(100, 28);
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.TabIndex = 8;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.TabStop = false;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.Text = "프린터 설정";
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.UseRound = true;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.Click += new System.EventHandler(this.buttonDeliveryAppBaeminOriginalOrderPaperPrint_Click);
            // 
            // labelDeliveryAppBaeminOriginalOrderPaperPrintInfo
            // 
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Location = new System.Drawing.Point(260, 136);
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Name = "labelDeliveryAppBaeminOriginalOrderPaperPrintInfo";
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Size = new System.Drawing.Size(205, 24);
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.TabIndex = 9;
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Text = "프린터 설정 하십시오.";
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxDeliveryAppBaeminNotificationSound
            // 
            this.checkBoxDeliveryAppBaeminNotificationSound.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppBaeminNotificationSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppBaeminNotificationSound.Location = new System.Drawing.Point(0, 168);
            this.checkBoxDeliveryAppBaeminNotificationSound.Name = "checkBoxDeliveryAppBaeminNotificationSound";
            this.checkBoxDeliveryAppBaeminNotificationSound.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppBaeminNotificationSound.TabIndex = 10;
            this.checkBoxDeliveryAppBaeminNotificationSound.Text = "주문 알림 소리";
            this.checkBoxDeliveryAppBaeminNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppBaeminNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppBaeminNotificationSound_CheckedChanged);
            // 
            // buttonDeliveryAppBaeminNotificationSoundPlay
            // 
            this.buttonDeliveryAppBaeminNotificationSoundPlay.BorderWidth = 1;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppBaeminNotificationSoundPlay.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppBaeminNotificationSoundPlay.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppBaeminNotificationSoundPlay.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBaeminNotificationSoundPlay.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBaeminNotificationSoundPlay.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppBaeminNotificationSoundPlay.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBaeminNotificationSoundPlay.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBaeminNotificationSoundPlay.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.Location = new System.Drawing.Point(155, 165);
            this.buttonDeliveryAppBaeminNotificationSoundPlay.Name = "buttonDeliveryAppBaeminNotificationSoundPlay";
            this.buttonDeliveryAppBaeminNotificationSoundPlay.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBaeminNotificationSoundPlay.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBaeminNotificationSoundPlay.RoundBottomLeft = 5;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.RoundBottomRight = 5;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.RoundTopLeft = 5;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.RoundTopRight = 5;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.Size = new System.Drawing.Size(70, 28);
            this.buttonDeliveryAppBaeminNotificationSoundPlay.TabIndex = 11;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.TabStop = false;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.Text = "듣기";
            this.buttonDeliveryAppBaeminNotificationSoundPlay.UseRound = true;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppBaeminNotificationSoundPlay_Click);
            // 
            // label91
            // 
            this.label91.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label91.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label91.Location = new System.Drawing.Point(0, 200);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(465, 30);
            this.label91.TabIndex = 12;
            this.label91.Text = "배달의 민족 PC접수 프로그램이 인쇄하는 주문서를 받아 주문으로 등록합니다.";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.checkBoxDeliveryAppUseYogiyo);
            this.tabPage2.Controls.Add(this.panelDeliveryAppYogiyo);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(477, 304);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "요기요";
            // 
            // checkBoxDeliveryAppUseYogiyo
            // 
            this.checkBoxDeliveryAppUseYogiyo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppUseYogiyo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppUseYogiyo.Location = new System.Drawing.Point(6, 6);
            this.checkBoxDeliveryAppUseYogiyo.Name = "checkBoxDeliveryAppUseYogiyo";
            this.checkBoxDeliveryAppUseYogiyo.Size = new System.Drawing.Size(240, 24);
            this.checkBoxDeliveryAppUseYogiyo.TabIndex = 0;
            this.checkBoxDeliveryAppUseYogiyo.Text = "요기요 주문 연동 사용";
            this.checkBoxDeliveryAppUseYogiyo.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppUseYogiyo.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppUseYogiyo_CheckedChanged);
            // 
            // panelDeliveryAppYogiyo
            // 
            this.panelDeliveryAppYogiyo.Controls.Add(this.labelDeliveryAppYogiyoPortInfo);
            this.panelDeliveryAppYogiyo.Controls.Add(this.buttonDeliveryAppYogiyoPortInit);
            this.panelDeliveryAppYogiyo.Controls.Add(this.buttonDeliveryAppYogiyoPortAuto);
            this.panelDeliveryAppYogiyo.Controls.Add(this.buttonGotoYogiyoHelpSerialPrint);
            this.panelDeliveryAppYogiyo.Controls.Add(this.labelDeliveryAppYogiyoConnectGuide);
            this.panelDeliveryAppYogiyo.Controls.Add(this.checkBoxDeliveryAppYogiyoOrderPaperPrint);
            this.panelDeliveryAppYogiyo.Controls.Add(this.checkBoxDeliveryAppYogiyoUsePhysicalPort);
            this.panelDeliveryAppYogiyo.Controls.Add(this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint);
            this.panelDeliveryAppYogiyo.Controls.Add(this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint);
            this.panelDeliveryAppYogiyo.Controls.Add(this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo);
            this.panelDeliveryAppYogiyo.Controls.Add(this.checkBoxDeliveryAppYogiyoNotificationSound);
            this.panelDeliveryAppYogiyo.Controls.Add(this.buttonDeliveryAppYogiyoNotificationSoundPlay);
            this.panelDeliveryAppYogiyo.Controls.Add(this.checkBoxDeliveryAppYogiyoOrderSMS);
            this.panelDeliveryAppYogiyo.Controls.Add(this.buttonGotoYogiyoHelpSMS);
            this.panelDeliveryAppYogiyo.Controls.Add(this.label93);
            this.panelDeliveryAppYogiyo.Location = new System.Drawing.Point(6, 34);
            this.panelDeliveryAppYogiyo.Name = "panelDeliveryAppYogiyo";
            this.panelDeliveryAppYogiyo.Size = new System.Drawing.Size(465, 264);
            this.panelDeliveryAppYogiyo.TabIndex = 1;
            // 
            // labelDeliveryAppYogiyoPortInfo
            // 
            this.labelDeliveryAppYogiyoPortInfo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppYogiyoPortInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelDeliveryAppYogiyoPortInfo.Location = new System.Drawing.Point(0, 0);
            this.labelDeliveryAppYogiyoPortInfo.Name = "labelDeliveryAppYogiyoPortInfo";
            this.labelDeliveryAppYogiyoPortInfo.Size = new System.Drawing.Size(465, 22);
            this.labelDeliveryAppYogiyoPortInfo.TabIndex = 0;
            this.labelDeliveryAppYogiyoPortInfo.Text = "\"요기요 연결\" 버튼을 선택 하십시오.";
            this.labelDeliveryAppYogiyoPortInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppYogiyoPortInit
            // 
            this.buttonDeliveryAppYogiyoPortInit.BorderWidth = 1;
            this.buttonDeliveryAppYogiyoPortInit.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppYogiyoPortInit.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppYogiyoPortInit.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppYogiyoPortInit.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppYogiyoPortInit.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppYogiyoPortInit.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppYogiyoPortInit.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppYogiyoPortInit.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppYogiyoPortInit.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppYogiyoPortInit.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppYogiyoPortInit.Location = new System.Drawing.Point(0, 26);
            this.buttonDeliveryAppYogiyoPortInit.Name = "buttonDeliveryAppYogiyoPortInit";
            this.buttonDeliveryAppYogiyoPortInit.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppYogiyoPortInit.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppYogiyoPortInit.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppYogiyoPortInit.RoundBottomLeft = 5;
            this.buttonDeliveryAppYogiyoPortInit.RoundBottomRight = 5;
            this.buttonDeliveryAppYogiyoPortInit.RoundTopLeft = 5;
            this.buttonDeliveryAppYogiyoPortInit.RoundTopRight = 5;
            this.buttonDeliveryAppYogiyoPortInit.Size = new System.Drawing.Size(150, 32);
            this.buttonDeliveryAppYogiyoPortInit.TabIndex = 1;
            this.buttonDeliveryAppYogiyoPortInit.TabStop = false;
            this.buttonDeliveryAppYogiyoPortInit.Text = "요기요 연결";
            this.buttonDeliveryAppYogiyoPortInit.UseRound = true;
            this.buttonDeliveryAppYogiyoPortInit.Click += new System.EventHandler(this.buttonDeliveryAppYogiyoPortInit_Click);
            // 
            // buttonDeliveryAppYogiyoPortAuto
            // 
            this.buttonDeliveryAppYogiyoPortAuto.BorderWidth = 1;
            this.buttonDeliveryAppYogiyoPortAuto.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppYogiyoPortAuto.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppYogiyoPortAuto.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppYogiyoPortAuto.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppYogiyoPortAuto.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppYogiyoPortAuto.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppYogiyoPortAuto.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppYogiyoPortAuto.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppYogiyoPortAuto.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppYogiyoPortAuto.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppYogiyoPortAuto.Location = new System.Drawing.Point(155, 26);
            this.buttonDeliveryAppYogiyoPortAuto.Name = "buttonDeliveryAppYogiyoPortAuto";
            this.buttonDeliveryAppYogiyoPortAuto.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppYogiyoPortAuto.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppYogiyoPortAuto.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppYogiyoPortAuto.RoundBottomLeft = 5;
            this.buttonDeliveryAppYogiyoPortAuto.RoundBottomRight = 5;
            this.buttonDeliveryAppYogiyoPortAuto.RoundTopLeft = 5;
            this.buttonDeliveryAppYogiyoPortAuto.RoundTopRight = 5;
            this.buttonDeliveryAppYogiyoPortAuto.Size = new System.Drawing.Size(100, 32);
            this.buttonDeliveryAppYogiyoPortAuto.TabIndex = 2;
            this.buttonDeliveryAppYogiyoPortAuto.TabStop = false;
            this.buttonDeliveryAppYogiyoPortAuto.Text = "자동 연결";
            this.buttonDeliveryAppYogiyoPortAuto.UseRound = true;
            this.buttonDeliveryAppYogiyoPortAuto.Click += new System.EventHandler(this.buttonDeliveryAppYogiyoPortAuto_Click);
            // 
            // buttonGotoYogiyoHelpSerialPrint
            // 
            this.buttonGotoYogiyoHelpSerialPrint.BorderWidth = 1;
            this.buttonGotoYogiyoHelpSerialPrint.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonGotoYogiyoHelpSerialPrint.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonGotoYogiyoHelpSerialPrint.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonGotoYogiyoHelpSerialPrint.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoYogiyoHelpSerialPrint.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoYogiyoHelpSerialPrint.FocusTextColor = System.Drawing.Color.White;
            this.buttonGotoYogiyoHelpSerialPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonGotoYogiyoHelpSerialPrint.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoYogiyoHelpSerialPrint.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoYogiyoHelpSerialPrint.HoverTextColor = System.Drawing.Color.White;
            this.buttonGotoYogiyoHelpSerialPrint.Location = new System.Drawing.Point(260, 26);
            this.buttonGotoYogiyoHelpSerialPrint.Name = "buttonGotoYogiyoHelpSerialPrint";
            this.buttonGotoYogiyoHelpSerialPrint.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoYogiyoHelpSerialPrint.NormalColor = System.Drawing.Color.White;
            this.buttonGotoYogiyoHelpSerialPrint.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoYogiyoHelpSerialPrint.RoundBottomLeft = 5;
            this.buttonGotoYogiyoHelpSerialPrint.RoundBottomRight = 5;
            this.buttonGotoYogiyoHelpSerialPrint.RoundTopLeft = 5;
            this.buttonGotoYogiyoHelpSerialPrint.RoundTopRight = 5;
            this.buttonGotoYogiyoHelpSerialPrint.Size = new System.Drawing.Size(80, 32);
            this.buttonGotoYogiyoHelpSerialPrint.TabIndex = 3;
            this.buttonGotoYogiyoHelpSerialPrint.TabStop = false;
            this.buttonGotoYogiyoHelpSerialPrint.Text = "도움말";
            this.buttonGotoYogiyoHelpSerialPrint.UseRound = true;
            this.buttonGotoYogiyoHelpSerialPrint.Click += new System.EventHandler(this.buttonGotoYogiyoHelpSerialPrint_Click);
            // 
            // labelDeliveryAppYogiyoConnectGuide
            // 
            this.labelDeliveryAppYogiyoConnectGuide.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.labelDeliveryAppYogiyoConnectGuide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.labelDeliveryAppYogiyoConnectGuide.Location = new System.Drawing.Point(0, 62);
            this.labelDeliveryAppYogiyoConnectGuide.Name = "labelDeliveryAppYogiyoConnectGuide";
            this.labelDeliveryAppYogiyoConnectGuide.Size = new System.Drawing.Size(465, 40);
            this.labelDeliveryAppYogiyoConnectGuide.TabIndex = 4;
            this.labelDeliveryAppYogiyoConnectGuide.Text = "\"요기요 연결\"이 필요합니다.";
            // 
            // checkBoxDeliveryAppYogiyoOrderPaperPrint
            // 
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.Location = new System.Drawing.Point(0, 106);
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.Name = "checkBoxDeliveryAppYogiyoOrderPaperPrint";
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.TabIndex = 5;
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.Text = "주문서 출력";
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppYogiyoOrderPaperPrint_CheckedChanged);
            // 
            // checkBoxDeliveryAppYogiyoUsePhysicalPort
            // 
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.Location = new System.Drawing.Point(230, 106);
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.Name = "checkBoxDeliveryAppYogiyoUsePhysicalPort";
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.Size = new System.Drawing.Size(230, 24);
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.TabIndex = 6;
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.Text = "실제 시리얼 포트 사용";
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppYogiyoUsePhysicalPort_CheckedChanged);
            // 
            // checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint
            // 
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Location = new System.Drawing.Point(0, 136);
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Name = "checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint";
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.TabIndex = 7;
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Text = "원본 주문서 출력";
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint_CheckedChanged);
            // 
            // buttonDeliveryAppYogiyoOriginalOrderPaperPrint
            // 
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.BorderWidth = 1;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Location = new System.Drawing.Point(155, 133);
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Name = "buttonDeliveryAppYogiyoOriginalOrderPaperPrint";
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.RoundBottomLeft = 5;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.RoundBottomRight = 5;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.RoundTopLeft = 5;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.RoundTopRight = 5;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Size = new System.Drawing.Size(100, 28);
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.TabIndex = 8;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.TabStop = false;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Text = "프린터 설정";
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.UseRound = true;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Click += new System.EventHandler(this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint_Click);
            // 
            // labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo
            // 
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Location = new System.Drawing.Point(260, 136);
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Name = "labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo";
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Size = new System.Drawing.Size(205, 24);
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.TabIndex = 9;
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Text = "프린터 설정 하십시오.";
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxDeliveryAppYogiyoNotificationSound
            // 
            this.checkBoxDeliveryAppYogiyoNotificationSound.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppYogiyoNotificationSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppYogiyoNotificationSound.Location = new System.Drawing.Point(0, 168);
            this.checkBoxDeliveryAppYogiyoNotificationSound.Name = "checkBoxDeliveryAppYogiyoNotificationSound";
            this.checkBoxDeliveryAppYogiyoNotificationSound.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppYogiyoNotificationSound.TabIndex = 10;
            this.checkBoxDeliveryAppYogiyoNotificationSound.Text = "주문 알림 소리";
            this.checkBoxDeliveryAppYogiyoNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppYogiyoNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppYogiyoNotificationSound_CheckedChanged);
            // 
            // buttonDeliveryAppYogiyoNotificationSoundPlay
            // 
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.BorderWidth = 1;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.Location = new System.Drawing.Point(155, 165);
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.Name = "buttonDeliveryAppYogiyoNotificationSoundPlay";
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.RoundBottomLeft = 5;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.RoundBottomRight = 5;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.RoundTopLeft = 5;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.RoundTopRight = 5;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.Size = new System.Drawing.Size(70, 28);
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.TabIndex = 11;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.TabStop = false;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.Text = "듣기";
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.UseRound = true;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppYogiyoNotificationSoundPlay_Click);
            // 
            // checkBoxDeliveryAppYogiyoOrderSMS
            // 
            this.checkBoxDeliveryAppYogiyoOrderSMS.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppYogiyoOrderSMS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppYogiyoOrderSMS.Location = new System.Drawing.Point(0, 200);
            this.checkBoxDeliveryAppYogiyoOrderSMS.Name = "checkBoxDeliveryAppYogiyoOrderSMS";
            this.checkBoxDeliveryAppYogiyoOrderSMS.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppYogiyoOrderSMS.TabIndex = 12;
            this.checkBoxDeliveryAppYogiyoOrderSMS.Text = "주문 문자 발송";
            this.checkBoxDeliveryAppYogiyoOrderSMS.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppYogiyoOrderSMS.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppYogiyoOrderSMS_CheckedChanged);
            // 
            // buttonGotoYogiyoHelpSMS
            // 
            this.buttonGotoYogiyoHelpSMS.BorderWidth = 1;
            this.buttonGotoYogiyoHelpSMS.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonGotoYogiyoHelpSMS.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonGotoYogiyoHelpSMS.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonGotoYogiyoHelpSMS.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoYogiyoHelpSMS.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoYogiyoHelpSMS.FocusTextColor = System.Drawing.Color.White;
            this.buttonGotoYogiyoHelpSMS.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonGotoYogiyoHelpSMS.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoYogiyoHelpSMS.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoYogiyoHelpSMS.HoverTextColor = System.Drawing.Color.White;
            this.buttonGotoYogiyoHelpSMS.Location = new System.Drawing.Point(155, 197);
            this.buttonGotoYogiyoHelpSMS.Name = "buttonGotoYogiyoHelpSMS";
            this.buttonGotoYogiyoHelpSMS.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoYogiyoHelpSMS.NormalColor = System.Drawing.Color.White;
            this.buttonGotoYogiyoHelpSMS.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoYogiyoHelpSMS.RoundBottomLeft = 5;
            this.buttonGotoYogiyoHelpSMS.RoundBottomRight = 5;
            this.buttonGotoYogiyoHelpSMS.RoundTopLeft = 5;
            this.buttonGotoYogiyoHelpSMS.RoundTopRight = 5;
            this.buttonGotoYogiyoHelpSMS.Size = new System.Drawing.Size(100, 28);
            this.buttonGotoYogiyoHelpSMS.TabIndex = 13;
            this.buttonGotoYogiyoHelpSMS.TabStop = false;
            this.buttonGotoYogiyoHelpSMS.Text = "문자 도움말";
            this.buttonGotoYogiyoHelpSMS.UseRound = true;
            this.buttonGotoYogiyoHelpSMS.Click += new System.EventHandler(this.buttonGotoYogiyoHelpSMS_Click);
            // 
            // label93
            // 
            this.label93.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label93.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label93.Location = new System.Drawing.Point(0, 232);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(465, 30);
            this.label93.TabIndex = 14;
            this.label93.Text = "요기요 접수 프로그램이 인쇄하는 주문서를 받아 주문으로 등록합니다.";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.label92);
            this.tabPage3.Controls.Add(this.buttonAppOrderWmpo);
            this.tabPage3.Controls.Add(this.checkBoxDeliveryAppWmpoNotificationSound);
            this.tabPage3.Controls.Add(this.buttonDeliveryAppWmpoNotificationSoundPlay);
            this.tabPage3.Controls.Add(this.checkBoxDeliveryAppWmpoNotificationSoundLoop);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(477, 304);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "위메프오";
            // 
            // label92
            // 
            this.label92.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label92.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label92.Location = new System.Drawing.Point(6, 6);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(465, 40);
            this.label92.TabIndex = 0;
            this.label92.Text = "위메프오 주문은 myBell에 연동된 매장 정보로 받습니다.";
            // 
            // buttonAppOrderWmpo
            // 
            this.buttonAppOrderWmpo.BorderWidth = 1;
            this.buttonAppOrderWmpo.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonAppOrderWmpo.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonAppOrderWmpo.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonAppOrderWmpo.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonAppOrderWmpo.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonAppOrderWmpo.FocusTextColor = System.Drawing.Color.White;
            this.buttonAppOrderWmpo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonAppOrderWmpo.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonAppOrderWmpo.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonAppOrderWmpo.HoverTextColor = System.Drawing.Color.White;
            this.buttonAppOrderWmpo.Location = new System.Drawing.Point(6, 50);
            this.buttonAppOrderWmpo.Name = "buttonAppOrderWmpo";
            this.buttonAppOrderWmpo.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonAppOrderWmpo.NormalColor = System.Drawing.Color.White;
            this.buttonAppOrderWmpo.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonAppOrderWmpo.RoundBottomLeft = 5;
            this.buttonAppOrderWmpo.RoundBottomRight = 5;
            this.buttonAppOrderWmpo.RoundTopLeft = 5;
            this.buttonAppOrderWmpo.RoundTopRight = 5;
            this.buttonAppOrderWmpo.Size = new System.Drawing.Size(200, 32);
            this.buttonAppOrderWmpo.TabIndex = 1;
            this.buttonAppOrderWmpo.TabStop = false;
            this.buttonAppOrderWmpo.Text = "위메프오 주문 연동 설정";
            this.buttonAppOrderWmpo.UseRound = true;
            this.buttonAppOrderWmpo.Click += new System.EventHandler(this.buttonAppOrderWmpo_Click);
            // 
            // checkBoxDeliveryAppWmpoNotificationSound
            // 
            this.checkBoxDeliveryAppWmpoNotificationSound.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppWmpoNotificationSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppWmpoNotificationSound.Location = new System.Drawing.Point(6, 92);
            this.checkBoxDeliveryAppWmpoNotificationSound.Name = "checkBoxDeliveryAppWmpoNotificationSound";
            this.checkBoxDeliveryAppWmpoNotificationSound.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppWmpoNotificationSound.TabIndex = 2;
            this.checkBoxDeliveryAppWmpoNotificationSound.Text = "주문 알림 소리";
            this.checkBoxDeliveryAppWmpoNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppWmpoNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppWmpoNotificationSound_CheckedChanged);
            // 
            // buttonDeliveryAppWmpoNotificationSoundPlay
            // 
            this.buttonDeliveryAppWmpoNotificationSoundPlay.BorderWidth = 1;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppWmpoNotificationSoundPlay.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppWmpoNotificationSoundPlay.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppWmpoNotificationSoundPlay.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppWmpoNotificationSoundPlay.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppWmpoNotificationSoundPlay.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppWmpoNotificationSoundPlay.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppWmpoNotificationSoundPlay.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppWmpoNotificationSoundPlay.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.Location = new System.Drawing.Point(160, 89);
            this.buttonDeliveryAppWmpoNotificationSoundPlay.Name = "buttonDeliveryAppWmpoNotificationSoundPlay";
            this.buttonDeliveryAppWmpoNotificationSoundPlay.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppWmpoNotificationSoundPlay.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppWmpoNotificationSoundPlay.RoundBottomLeft = 5;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.RoundBottomRight = 5;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.RoundTopLeft = 5;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.RoundTopRight = 5;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.Size = new System.Drawing.Size(70, 28);
            this.buttonDeliveryAppWmpoNotificationSoundPlay.TabIndex = 3;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.TabStop = false;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.Text = "듣기";
            this.buttonDeliveryAppWmpoNotificationSoundPlay.UseRound = true;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppWmpoNotificationSoundPlay_Click);
            // 
            // checkBoxDeliveryAppWmpoNotificationSoundLoop
            // 
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.Location = new System.Drawing.Point(6, 122);
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.Name = "checkBoxDeliveryAppWmpoNotificationSoundLoop";
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.TabIndex = 4;
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.Text = "알림 소리 반복";
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppWmpoNotificationSoundLoop_CheckedChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.checkBoxDeliveryAppUseCoupangEats);
            this.tabPage4.Controls.Add(this.panelDeliveryAppCoupangEats);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(477, 304);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "쿠팡이츠";
            // 
            // checkBoxDeliveryAppUseCoupangEats
            // 
            this.checkBoxDeliveryAppUseCoupangEats.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppUseCoupangEats.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppUseCoupangEats.Location = new System.Drawing.Point(6, 6);
            this.checkBoxDeliveryAppUseCoupangEats.Name = "checkBoxDeliveryAppUseCoupangEats";
            this.checkBoxDeliveryAppUseCoupangEats.Size = new System.Drawing.Size(240, 24);
            this.checkBoxDeliveryAppUseCoupangEats.TabIndex = 0;
            this.checkBoxDeliveryAppUseCoupangEats.Text = "쿠팡이츠 주문 연동 사용";
            this.checkBoxDeliveryAppUseCoupangEats.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppUseCoupangEats.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppUseCoupangEats_CheckedChanged);
            // 
            // panelDeliveryAppCoupangEats
            // 
            this.panelDeliveryAppCoupangEats.Controls.Add(this.labelDeliveryAppCoupangEatsPortInfo);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.buttonDeliveryAppCoupangEatsPortInit);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.buttonDeliveryAppCoupangEatsPortAuto);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.buttonGotoCoupangEatsHelp);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.labelDeliveryAppCoupangEatsConnectGuide);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.checkBoxDeliveryAppCoupangEatsNotificationSound);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.buttonDeliveryAppCoupangEatsNotificationSoundPlay);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.label105);
            this.panelDeliveryAppCoupangEats.Location = new System.Drawing.Point(6, 34);
            this.panelDeliveryAppCoupangEats.Name = "panelDeliveryAppCoupangEats";
            this.panelDeliveryAppCoupangEats.Size = new System.Drawing.Size(465, 264);
            this.panelDeliveryAppCoupangEats.TabIndex = 1;
            // 
            // labelDeliveryAppCoupangEatsPortInfo
            // 
            this.labelDeliveryAppCoupangEatsPortInfo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppCoupangEatsPortInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelDeliveryAppCoupangEatsPortInfo.Location = new System.Drawing.Point(0, 0);
            this.labelDeliveryAppCoupangEatsPortInfo.Name = "labelDeliveryAppCoupangEatsPortInfo";
            this.labelDeliveryAppCoupangEatsPortInfo.Size = new System.Drawing.Size(465, 22);
            this.labelDeliveryAppCoupangEatsPortInfo.TabIndex = 0;
            this.labelDeliveryAppCoupangEatsPortInfo.Text = "\"쿠팡이츠 연결\" 버튼을 선택 하십시오.";
            this.labelDeliveryAppCoupangEatsPortInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppCoupangEatsPortInit
            // 
            this.buttonDeliveryAppCoupangEatsPortInit.BorderWidth = 1;
            this.buttonDeliveryAppCoupangEatsPortInit.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppCoupangEatsPortInit.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppCoupangEatsPortInit.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppCoupangEatsPortInit.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppCoupangEatsPortInit.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppCoupangEatsPortInit.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppCoupangEatsPortInit.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppCoupangEatsPortInit.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppCoupangEatsPortInit.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppCoupangEatsPortInit.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppCoupangEatsPortInit.Location = new System.Drawing.Point(0, 26);
            this.buttonDeliveryAppCoupangEatsPortInit.Name = "buttonDeliveryAppCoupangEatsPortInit";
            this.buttonDeliveryAppCoupangEatsPortInit.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppCoupangEatsPortInit.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppCoupangEatsPortInit.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppCoupangEatsPortInit.RoundBottomLeft = 5;
            this.buttonDeliveryAppCoupangEatsPortInit.RoundBottomRight = 5;
            this.buttonDeliveryAppCoupangEatsPortInit.RoundTopLeft = 5;
            this.buttonDeliveryAppCoupangEatsPortInit.RoundTopRight = 5;
            this.buttonDeliveryAppCoupangEatsPortInit.Size = new System.Drawing.Size(150, 32);
            this.buttonDeliveryAppCoupangEatsPortInit.TabIndex = 1;
            this.buttonDeliveryAppCoupangEatsPortInit.TabStop = false;
            this.buttonDeliveryAppCoupangEatsPortInit.Text = "쿠팡이츠 연결";
            this.buttonDeliveryAppCoupangEatsPortInit.UseRound = true;
            this.buttonDeliveryAppCoupangEatsPortInit.Click += new System.EventHandler(this.buttonDeliveryAppCoupangEatsPortInit_Click);
            // 
            // buttonDeliveryAppCoupangEatsPortAuto
            // 
            this.buttonDeliveryAppCoupangEatsPortAuto.BorderWidth = 1;
            this.buttonDeliveryAppCoupangEatsPortAuto.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppCoupangEatsPortAuto.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppCoupangEatsPortAuto.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppCoupangEatsPortAuto.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppCoupangEatsPortAuto.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppCoupangEatsPortAuto.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppCoupangEatsPortAuto.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppCoupangEatsPortAuto.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppCoupangEatsPortAuto.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppCoupangEatsPortAuto.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppCoupangEatsPortAuto.Location = new System.Drawing.Point(155, 26);
            this.buttonDeliveryAppCoupangEatsPortAuto.Name = "buttonDeliveryAppCoupangEatsPortAuto";
            this.buttonDeliveryAppCoupangEatsPortAuto.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppCoupangEatsPortAuto.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppCoupangEatsPortAuto.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppCoupangEatsPortAuto.RoundBottomLeft = 5;
            this.buttonDeliveryAppCoupangEatsPortAuto.RoundBottomRight = 5;
            this.buttonDeliveryAppCoupangEatsPortAuto.RoundTopLeft = 5;
            this.buttonDeliveryAppCoupangEatsPortAuto.RoundTopRight = 5;
            this.buttonDeliveryAppCoupangEatsPortAuto.Size = new System.Drawing.Size(100, 32);
            this.buttonDeliveryAppCoupangEatsPortAuto.TabIndex = 2;
            this.buttonDeliveryAppCoupangEatsPortAuto.TabStop = false;
            this.buttonDeliveryAppCoupangEatsPortAuto.Text = "자동 연결";
            this.buttonDeliveryAppCoupangEatsPortAuto.UseRound = true;
            this.buttonDeliveryAppCoupangEatsPortAuto.Click += new System.EventHandler(this.buttonDeliveryAppCoupangEatsPortAuto_Click);
            // 
            // buttonGotoCoupangEatsHelp
            // 
            this.buttonGotoCoupangEatsHelp.BorderWidth = 1;
            this.buttonGotoCoupangEatsHelp.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonGotoCoupangEatsHelp.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonGotoCoupangEatsHelp.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonGotoCoupangEatsHelp.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoCoupangEatsHelp.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoCoupangEatsHelp.FocusTextColor = System.Drawing.Color.White;
            this.buttonGotoCoupangEatsHelp.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonGotoCoupangEatsHelp.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoCoupangEatsHelp.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoCoupangEatsHelp.HoverTextColor = System.Drawing.Color.White;
            this.buttonGotoCoupangEatsHelp.Location = new System.Drawing.Point(260, 26);
            this.buttonGotoCoupangEatsHelp.Name = "buttonGotoCoupangEatsHelp";
            this.buttonGotoCoupangEatsHelp.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoCoupangEatsHelp.NormalColor = System.Drawing.Color.White;
            this.buttonGotoCoupangEatsHelp.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoCoupangEatsHelp.RoundBottomLeft = 5;
            this.buttonGotoCoupangEatsHelp.RoundBottomRight = 5;
            this.buttonGotoCoupangEatsHelp.RoundTopLeft = 5;
            this.buttonGotoCoupangEatsHelp.RoundTopRight = 5;
            this.buttonGotoCoupangEatsHelp.Size = new System.Drawing.Size(80, 32);
            this.buttonGotoCoupangEatsHelp.TabIndex = 3;
            this.buttonGotoCoupangEatsHelp.TabStop = false;
            this.buttonGotoCoupangEatsHelp.Text = "도움말";
            this.buttonGotoCoupangEatsHelp.UseRound = true;
            this.buttonGotoCoupangEatsHelp.Click += new System.EventHandler(this.buttonGotoCoupangEatsHelp_Click);
            // 
            // labelDeliveryAppCoupangEatsConnectGuide
            // 
            this.labelDeliveryAppCoupangEatsConnectGuide.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.labelDeliveryAppCoupangEatsConnectGuide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.labelDeliveryAppCoupangEatsConnectGuide.Location = new System.Drawing.Point(0, 62);
            this.labelDeliveryAppCoupangEatsConnectGuide.Name = "labelDeliveryAppCoupangEatsConnectGuide";
            this.labelDeliveryAppCoupangEatsConnectGuide.Size = new System.Drawing.Size(465, 40);
            this.labelDeliveryAppCoupangEatsConnectGuide.TabIndex = 4;
            this.labelDeliveryAppCoupangEatsConnectGuide.Text = "\"쿠팡이츠 연결\"이 필요합니다.";
            // 
            // checkBoxDeliveryAppCoupangEatsOrderPaperPrint
            // 
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Location = new System.Drawing.Point(0, 106);
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Name = "checkBoxDeliveryAppCoupangEatsOrderPaperPrint";
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.TabIndex = 5;
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Text = "주문서 출력";
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint_CheckedChanged);
            // 
            // checkBoxDeliveryAppCoupangEatsUsePhysicalPort
            // 
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Location = new System.Drawing.Point(230, 106);
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Name = "checkBoxDeliveryAppCoupangEatsUsePhysicalPort";
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Size = new System.Drawing.Size(230, 24);
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.TabIndex = 6;
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Text = "실제 시리얼 포트 사용";
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort_CheckedChanged);
            // 
            // checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint
            // 
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Location = new System.Drawing.Point(0, 136);
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Name = "checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint";
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.TabIndex = 7;
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Text = "원본 주문서 출력";
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint_CheckedChanged);
            // 
            // buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint
            // 
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.BorderWidth = 1;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Location = new System.Drawing.Point(155, 133);
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Name = "buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint";
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.RoundBottomLeft = 5;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.RoundBottomRight = 5;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.RoundTopLeft = 5;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.RoundTopRight = 5;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Size = new System.Drawing.Size(100, 28);
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.TabIndex = 8;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.TabStop = false;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Text = "프린터 설정";
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.UseRound = true;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Click += new System.EventHandler(this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint_Click);
            // 
            // labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo
            // 
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Location = new System.Drawing.Point(260, 136);
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Name = "labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo";
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Size = new System.Drawing.Size(205, 24);
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.TabIndex = 9;
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Text = "프린터 설정 하십시오.";
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxDeliveryAppCoupangEatsNotificationSound
            // 
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.Location = new System.Drawing.Point(0, 168);
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.Name = "checkBoxDeliveryAppCoupangEatsNotificationSound";
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.TabIndex = 10;
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.Text = "주문 알림 소리";
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppCoupangEatsNotificationSound_CheckedChanged);
            // 
            // buttonDeliveryAppCoupangEatsNotificationSoundPlay
            // 
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.BorderWidth = 1;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.Location = new System.Drawing.Point(155, 165);
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.Name = "buttonDeliveryAppCoupangEatsNotificationSoundPlay";
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.RoundBottomLeft = 5;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.RoundBottomRight = 5;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.RoundTopLeft = 5;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.RoundTopRight = 5;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.Size = new System.Drawing.Size(70, 28);
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.TabIndex = 11;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.TabStop = false;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.Text = "듣기";
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.UseRound = true;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppCoupangEatsNotificationSoundPlay_Click);
            // 
            // label105
            // 
            this.label105.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label105.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label105.Location = new System.Drawing.Point(0, 200);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(465, 30);
            this.label105.TabIndex = 12;
            this.label105.Text = "쿠팡이츠 접수 프로그램이 인쇄하는 주문서를 받아 주문으로 등록합니다.";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.checkBoxDeliveryAppUseSpecialDelivery);
            this.tabPage5.Controls.Add(this.panelDeliveryAppSpecialDelivery);
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(477, 304);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "배달특급";
            // 
            // checkBoxDeliveryAppUseSpecialDelivery
            // 
            this.checkBoxDeliveryAppUseSpecialDelivery.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppUseSpecialDelivery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppUseSpecialDelivery.Location = new System.Drawing.Point(6, 6);
            this.checkBoxDeliveryAppUseSpecialDelivery.Name = "checkBoxDeliveryAppUseSpecialDelivery";
            this.checkBoxDeliveryAppUseSpecialDelivery.Size = new System.Drawing.Size(240, 24);
            this.checkBoxDeliveryAppUseSpecialDelivery.TabIndex = 0;
            this.checkBoxDeliveryAppUseSpecialDelivery.Text = "배달특급 주문 연동 사용";
            this.checkBoxDeliveryAppUseSpecialDelivery.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppUseSpecialDelivery.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppUseSpecialDelivery_CheckedChanged);
            // 
            // panelDeliveryAppSpecialDelivery
            // 
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.labelDeliveryAppSpecialDeliveryPortInfo);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.buttonDeliveryAppSpecialDeliveryPortInit);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.labelDeliveryAppSpecialDeliveryConnectGuide);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.checkBoxDeliveryAppSpecialDeliveryNotificationSound);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.label108);
            this.panelDeliveryAppSpecialDelivery.Location = new System.Drawing.Point(6, 34);
            this.panelDeliveryAppSpecialDelivery.Name = "panelDeliveryAppSpecialDelivery";
            this.panelDeliveryAppSpecialDelivery.Size = new System.Drawing.Size(465, 264);
            this.panelDeliveryAppSpecialDelivery.TabIndex = 1;
            // 
            // labelDeliveryAppSpecialDeliveryPortInfo
            // 
            this.labelDeliveryAppSpecialDeliveryPortInfo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppSpecialDeliveryPortInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelDeliveryAppSpecialDeliveryPortInfo.Location = new System.Drawing.Point(0, 0);
            this.labelDeliveryAppSpecialDeliveryPortInfo.Name = "labelDeliveryAppSpecialDeliveryPortInfo";
            this.labelDeliveryAppSpecialDeliveryPortInfo.Size = new System.Drawing.Size(465, 22);
            this.labelDeliveryAppSpecialDeliveryPortInfo.TabIndex = 0;
            this.labelDeliveryAppSpecialDeliveryPortInfo.Text = "\"배달특급 연결\" 버튼을 선택 하십시오.";
            this.labelDeliveryAppSpecialDeliveryPortInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppSpecialDeliveryPortInit
            // 
            this.buttonDeliveryAppSpecialDeliveryPortInit.BorderWidth = 1;
            this.buttonDeliveryAppSpecialDeliveryPortInit.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppSpecialDeliveryPortInit.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppSpecialDeliveryPortInit.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppSpecialDeliveryPortInit.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppSpecialDeliveryPortInit.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppSpecialDeliveryPortInit.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppSpecialDeliveryPortInit.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppSpecialDeliveryPortInit.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppSpecialDeliveryPortInit.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppSpecialDeliveryPortInit.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppSpecialDeliveryPortInit.Location = new System.Drawing.Point(0, 26);
            this.buttonDeliveryAppSpecialDeliveryPortInit.Name = "buttonDeliveryAppSpecialDeliveryPortInit";
            this.buttonDeliveryAppSpecialDeliveryPortInit.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppSpecialDeliveryPortInit.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppSpecialDeliveryPortInit.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppSpecialDeliveryPortInit.RoundBottomLeft = 5;
            this.buttonDeliveryAppSpecialDeliveryPortInit.RoundBottomRight = 5;
            this.buttonDeliveryAppSpecialDeliveryPortInit.RoundTopLeft = 5;
            this.buttonDeliveryAppSpecialDeliveryPortInit.RoundTopRight = 5;
            this.buttonDeliveryAppSpecialDeliveryPortInit.Size = new System.Drawing.Size(150, 32);
            this.buttonDeliveryAppSpecialDeliveryPortInit.TabIndex = 1;
            this.buttonDeliveryAppSpecialDeliveryPortInit.TabStop = false;
            this.buttonDeliveryAppSpecialDeliveryPortInit.Text = "배달특급 연결";
            this.buttonDeliveryAppSpecialDeliveryPortInit.UseRound = true;
            this.buttonDeliveryAppSpecialDeliveryPortInit.Click += new System.EventHandler(this.buttonDeliveryAppSpecialDeliveryPortInit_Click);
            // 
            // labelDeliveryAppSpecialDeliveryConnectGuide
            // 
            this.labelDeliveryAppSpecialDeliveryConnectGuide.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.labelDeliveryAppSpecialDeliveryConnectGuide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.labelDeliveryAppSpecialDeliveryConnectGuide.Location = new System.Drawing.Point(0, 62);
            this.labelDeliveryAppSpecialDeliveryConnectGuide.Name = "labelDeliveryAppSpecialDeliveryConnectGuide";
            this.labelDeliveryAppSpecialDeliveryConnectGuide.Size = new System.Drawing.Size(465, 40);
            this.labelDeliveryAppSpecialDeliveryConnectGuide.TabIndex = 2;
            this.labelDeliveryAppSpecialDeliveryConnectGuide.Text = "\"배달특급 연결\"이 필요합니다.";
            // 
            // checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint
            // 
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.Location = new System.Drawing.Point(0, 106);
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.Name = "checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint";
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.TabIndex = 3;
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.Text = "주문서 출력";
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint_CheckedChanged);
            // 
            // checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort
            // 
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.Location = new System.Drawing.Point(230, 106);
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.Name = "checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort";
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.Size = new System.Drawing.Size(230, 24);
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.TabIndex = 4;
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.Text = "실제 시리얼 포트 사용";
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort_CheckedChanged);
            // 
            // checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint
            // 
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Location = new System.Drawing.Point(0, 136);
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Name = "checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint";
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.TabIndex = 5;
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Text = "원본 주문서 출력";
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint_CheckedChanged);
            // 
            // buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint
            // 
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.BorderWidth = 1;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Location = new System.Drawing.Point(155, 133);
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Name = "buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint";
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.RoundBottomLeft = 5;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.RoundBottomRight = 5;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.RoundTopLeft = 5;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.RoundTopRight = 5;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Size = new System.Drawing.Size(100, 28);
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.TabIndex = 6;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.TabStop = false;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Text = "프린터 설정";
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.UseRound = true;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Click += new System.EventHandler(this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint_Click);
            // 
            // labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo
            // 
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.Location = new System.Drawing.Point(260, 136);
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.Name = "labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo";
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.Size = new System.Drawing.Size(205, 24);
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.TabIndex = 7;
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.Text = "프린터 설정 하십시오.";
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxDeliveryAppSpecialDeliveryNotificationSound
            // 
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.Location = new System.Drawing.Point(0, 168);
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.Name = "checkBoxDeliveryAppSpecialDeliveryNotificationSound";
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.TabIndex = 8;
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.Text = "주문 알림 소리";
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppSpecialDeliveryNotificationSound_CheckedChanged);
            // 
            // buttonDeliveryAppSpecialDeliveryNotificationSoundPlay
            // 
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.BorderWidth = 1;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.Location = new System.Drawing.Point(155, 165);
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.Name = "buttonDeliveryAppSpecialDeliveryNotificationSoundPlay";
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.RoundBottomLeft = 5;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.RoundBottomRight = 5;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.RoundTopLeft = 5;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.RoundTopRight = 5;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.Size = new System.Drawing.Size(70, 28);
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.TabIndex = 9;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.TabStop = false;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.Text = "듣기";
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.UseRound = true;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay_Click);
            // 
            // label108
            // 
            this.label108.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label108.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label108.Location = new System.Drawing.Point(0, 200);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(465, 30);
            this.label108.TabIndex = 10;
            this.label108.Text = "배달특급 접수 프로그램이 인쇄하는 주문서를 받아 주문으로 등록합니다.";
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.White;
            this.tabPage7.Controls.Add(this.checkBoxDeliveryAppUseDdangyo);
            this.tabPage7.Controls.Add(this.panelDeliveryAppDdangyo);
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(477, 304);
            this.tabPage7.TabIndex = 5;
            this.tabPage7.Text = "땡겨요";
            // 
            // checkBoxDeliveryAppUseDdangyo
            // 
            this.checkBoxDeliveryAppUseDdangyo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppUseDdangyo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppUseDdangyo.Location = new System.Drawing.Point(6, 6);
            this.checkBoxDeliveryAppUseDdangyo.Name = "checkBoxDeliveryAppUseDdangyo";
            this.checkBoxDeliveryAppUseDdangyo.Size = new System.Drawing.Size(240, 24);
            this.checkBoxDeliveryAppUseDdangyo.TabIndex = 0;
            this.checkBoxDeliveryAppUseDdangyo.Text = "땡겨요 주문 연동 사용";
            this.checkBoxDeliveryAppUseDdangyo.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppUseDdangyo.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppUseDdangyo_CheckedChanged);
            // 
            // panelDeliveryAppDdangyo
            // 
            this.panelDeliveryAppDdangyo.Controls.Add(this.labelDeliveryAppDdangyoPortInfo);
            this.panelDeliveryAppDdangyo.Controls.Add(this.buttonDeliveryAppDdangyoPortInit);
            this.panelDeliveryAppDdangyo.Controls.Add(this.buttonDeliveryAppDdangyoPortAuto);
            this.panelDeliveryAppDdangyo.Controls.Add(this.buttonGotoDdangyoHelp);
            this.panelDeliveryAppDdangyo.Controls.Add(this.labelDeliveryAppDdangyoConnectGuide);
            this.panelDeliveryAppDdangyo.Controls.Add(this.checkBoxDeliveryAppDdangyoOrderPaperPrint);
            this.panelDeliveryAppDdangyo.Controls.Add(this.checkBoxDeliveryAppDdangyoUsePhysicalPort);
            this.panelDeliveryAppDdangyo.Controls.Add(this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint);
            this.panelDeliveryAppDdangyo.Controls.Add(this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint);
            this.panelDeliveryAppDdangyo.Controls.Add(this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo);
            this.panelDeliveryAppDdangyo.Controls.Add(this.checkBoxDeliveryAppDdangyoNotificationSound);
            this.panelDeliveryAppDdangyo.Controls.Add(this.buttonDeliveryAppDdangyoNotificationSoundPlay);
            this.panelDeliveryAppDdangyo.Controls.Add(this.label95);
            this.panelDeliveryAppDdangyo.Location = new System.Drawing.Point(6, 34);
            this.panelDeliveryAppDdangyo.Name = "panelDeliveryAppDdangyo";
            this.panelDeliveryAppDdangyo.Size = new System.Drawing.Size(465, 264);
            this.panelDeliveryAppDdangyo.TabIndex = 1;
            // 
            // labelDeliveryAppDdangyoPortInfo
            // 
            this.labelDeliveryAppDdangyoPortInfo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppDdangyoPortInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelDeliveryAppDdangyoPortInfo.Location = new System.Drawing.Point(0, 0);
            this.labelDeliveryAppDdangyoPortInfo.Name = "labelDeliveryAppDdangyoPortInfo";
            this.labelDeliveryAppDdangyoPortInfo.Size = new System.Drawing.Size(465, 22);
            this.labelDeliveryAppDdangyoPortInfo.TabIndex = 0;
            this.labelDeliveryAppDdangyoPortInfo.Text = "\"땡겨요 연결\" 버튼을 선택 하십시오.";
            this.labelDeliveryAppDdangyoPortInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppDdangyoPortInit
            // 
            this.buttonDeliveryAppDdangyoPortInit.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppDdangyoPortInit.Location = new System.Drawing.Point(0, 26);
            this.buttonDeliveryAppDdangyoPortInit.Name = "buttonDeliveryAppDdangyoPortInit";
            this.buttonDeliveryAppDdangyoPortInit.Size = new System.Drawing.Size(150, 32);
            this.buttonDeliveryAppDdangyoPortInit.TabIndex = 1;
            this.buttonDeliveryAppDdangyoPortInit.Text = "땡겨요 연결";
            this.buttonDeliveryAppDdangyoPortInit.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppDdangyoPortInit.Click += new System.EventHandler(this.buttonDeliveryAppDdangyoPortInit_Click);
            // 
            // buttonDeliveryAppDdangyoPortAuto
            // 
            this.buttonDeliveryAppDdangyoPortAuto.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppDdangyoPortAuto.Location = new System.Drawing.Point(155, 26);
            this.buttonDeliveryAppDdangyoPortAuto.Name = "buttonDeliveryAppDdangyoPortAuto";
            this.buttonDeliveryAppDdangyoPortAuto.Size = new System.Drawing.Size(100, 32);
            this.buttonDeliveryAppDdangyoPortAuto.TabIndex = 2;
            this.buttonDeliveryAppDdangyoPortAuto.Text = "자동 연결";
            this.buttonDeliveryAppDdangyoPortAuto.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppDdangyoPortAuto.Click += new System.EventHandler(this.buttonDeliveryAppDdangyoPortAuto_Click);
            // 
            // buttonGotoDdangyoHelp
            // 
            this.buttonGotoDdangyoHelp.BorderWidth = 1;
            this.buttonGotoDdangyoHelp.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonGotoDdangyoHelp.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonGotoDdangyoHelp.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonGotoDdangyoHelp.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoDdangyoHelp.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoDdangyoHelp.FocusTextColor = System.Drawing.Color.White;
            this.buttonGotoDdangyoHelp.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonGotoDdangyoHelp.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoDdangyoHelp.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoDdangyoHelp.HoverTextColor = System.Drawing.Color.White;
            this.buttonGotoDdangyoHelp.Location = new System.Drawing.Point(260, 26);
            this.buttonGotoDdangyoHelp.Name = "buttonGotoDdangyoHelp";
            this.buttonGotoDdangyoHelp.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGotoDdangyoHelp.NormalColor = System.Drawing.Color.White;
            this.buttonGotoDdangyoHelp.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonGotoDdangyoHelp.RoundBottomLeft = 5;
            this.buttonGotoDdangyoHelp.RoundBottomRight = 5;
            this.buttonGotoDdangyoHelp.RoundTopLeft = 5;
            this.buttonGotoDdangyoHelp.RoundTopRight = 5;
            this.buttonGotoDdangyoHelp.Size = new System.Drawing.Size(80, 32);
            this.buttonGotoDdangyoHelp.TabIndex = 3;
            this.buttonGotoDdangyoHelp.TabStop = false;
            this.buttonGotoDdangyoHelp.Text = "도움말";
            this.buttonGotoDdangyoHelp.UseRound = true;
            this.buttonGotoDdangyoHelp.Click += new System.EventHandler(this.buttonGotoDdangyoHelp_Click);
            // 
            // labelDeliveryAppDdangyoConnectGuide
            // 
            this.labelDeliveryAppDdangyoConnectGuide.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.labelDeliveryAppDdangyoConnectGuide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.labelDeliveryAppDdangyoConnectGuide.Location = new System.Drawing.Point(0, 62);
            this.labelDeliveryAppDdangyoConnectGuide.Name = "labelDeliveryAppDdangyoConnectGuide";
            this.labelDeliveryAppDdangyoConnectGuide.Size = new System.Drawing.Size(465, 40);
            this.labelDeliveryAppDdangyoConnectGuide.TabIndex = 4;
            this.labelDeliveryAppDdangyoConnectGuide.Text = "\"땡겨요 연결\"이 필요합니다.";
            // 
            // checkBoxDeliveryAppDdangyoOrderPaperPrint
            // 
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.Location = new System.Drawing.Point(0, 106);
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.Name = "checkBoxDeliveryAppDdangyoOrderPaperPrint";
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.TabIndex = 5;
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.Text = "주문서 출력";
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppDdangyoOrderPaperPrint_CheckedChanged);
            // 
            // checkBoxDeliveryAppDdangyoUsePhysicalPort
            // 
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.Location = new System.Drawing.Point(230, 106);
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.Name = "checkBoxDeliveryAppDdangyoUsePhysicalPort";
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.Size = new System.Drawing.Size(230, 24);
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.TabIndex = 6;
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.Text = "실제 시리얼 포트 사용";
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppDdangyoUsePhysicalPort_CheckedChanged);
            // 
            // checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint
            // 
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Location = new System.Drawing.Point(0, 136);
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Name = "checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint";
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.TabIndex = 7;
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Text = "원본 주문서 출력";
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint_CheckedChanged);
            // 
            // buttonDeliveryAppDdangyoOriginalOrderPaperPrint
            // 
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Location = new System.Drawing.Point(155, 133);
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Name = "buttonDeliveryAppDdangyoOriginalOrderPaperPrint";
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Size = new System.Drawing.Size(100, 28);
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.TabIndex = 8;
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Text = "프린터 설정";
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Click += new System.EventHandler(this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint_Click);
            // 
            // labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo
            // 
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Location = new System.Drawing.Point(260, 136);
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Name = "labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo";
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Size = new System.Drawing.Size(205, 24);
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.TabIndex = 9;
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Text = "프린터 설정 하십시오.";
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxDeliveryAppDdangyoNotificationSound
            // 
            this.checkBoxDeliveryAppDdangyoNotificationSound.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppDdangyoNotificationSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppDdangyoNotificationSound.Location = new System.Drawing.Point(0, 168);
            this.checkBoxDeliveryAppDdangyoNotificationSound.Name = "checkBoxDeliveryAppDdangyoNotificationSound";
            this.checkBoxDeliveryAppDdangyoNotificationSound.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppDdangyoNotificationSound.TabIndex = 10;
            this.checkBoxDeliveryAppDdangyoNotificationSound.Text = "주문 알림 소리";
            this.checkBoxDeliveryAppDdangyoNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppDdangyoNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppDdangyoNotificationSound_CheckedChanged);
            // 
            // buttonDeliveryAppDdangyoNotificationSoundPlay
            // 
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.BorderWidth = 1;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.Location = new System.Drawing.Point(155, 165);
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.Name = "buttonDeliveryAppDdangyoNotificationSoundPlay";
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.RoundBottomLeft = 5;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.RoundBottomRight = 5;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.RoundTopLeft = 5;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.RoundTopRight = 5;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.Size = new System.Drawing.Size(70, 28);
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.TabIndex = 11;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.TabStop = false;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.Text = "듣기";
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.UseRound = true;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppDdangyoNotificationSoundPlay_Click);
            // 
            // label95
            // 
            this.label95.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label95.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label95.Location = new System.Drawing.Point(0, 200);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(465, 30);
            this.label95.TabIndex = 12;
            this.label95.Text = "땡겨요 접수 프로그램이 인쇄하는 주문서를 받아 주문으로 등록합니다.";
            // 
            // tabControl1
            // 
            this.tabControl1.TabPages.Add(this.tabPageBmagent);
            this.tabControl1.TabPages.Add(this.tabPageMateConnect);
            this.tabControl1.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tabControl1.Location = new System.Drawing.Point(505, 404);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(485, 150);
            this.tabControl1.TabIndex = 17;
            // 
            // tabPageBmagent
            // 
            this.tabPageBmagent.BackColor = System.Drawing.Color.White;
            this.tabPageBmagent.Controls.Add(this.checkBoxDeliveryAppUseBmagent);
            this.tabPageBmagent.Controls.Add(this.panelDeliveryAppBmagent);
            this.tabPageBmagent.Location = new System.Drawing.Point(4, 26);
            this.tabPageBmagent.Name = "tabPageBmagent";
            this.tabPageBmagent.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBmagent.Size = new System.Drawing.Size(477, 120);
            this.tabPageBmagent.TabIndex = 0;
            this.tabPageBmagent.Text = "배민주문접수PC Lite";
            // 
            // checkBoxDeliveryAppUseBmagent
            // 
            this.checkBoxDeliveryAppUseBmagent.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppUseBmagent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppUseBmagent.Location = new System.Drawing.Point(6, 6);
            this.checkBoxDeliveryAppUseBmagent.Name = "checkBoxDeliveryAppUseBmagent";
            this.checkBoxDeliveryAppUseBmagent.Size = new System.Drawing.Size(300, 24);
            this.checkBoxDeliveryAppUseBmagent.TabIndex = 0;
            this.checkBoxDeliveryAppUseBmagent.Text = "배민주문접수PC Lite 연동 사용";
            this.checkBoxDeliveryAppUseBmagent.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppUseBmagent.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppUseBmagent_CheckedChanged);
            // 
            // panelDeliveryAppBmagent
            // 
            this.panelDeliveryAppBmagent.Controls.Add(this.checkBoxDeliveryAppBmagentNotificationSound);
            this.panelDeliveryAppBmagent.Controls.Add(this.buttonDeliveryAppBmagentNotificationSoundPlay);
            this.panelDeliveryAppBmagent.Controls.Add(this.checkBoxDeliveryAppBmagentNotificationSoundLoop);
            this.panelDeliveryAppBmagent.Controls.Add(this.buttonBmagentRun);
            this.panelDeliveryAppBmagent.Controls.Add(this.buttonBmagentSettingShow);
            this.panelDeliveryAppBmagent.Location = new System.Drawing.Point(6, 34);
            this.panelDeliveryAppBmagent.Name = "panelDeliveryAppBmagent";
            this.panelDeliveryAppBmagent.Size = new System.Drawing.Size(465, 80);
            this.panelDeliveryAppBmagent.TabIndex = 1;
            // 
            // checkBoxDeliveryAppBmagentNotificationSound
            // 
            this.checkBoxDeliveryAppBmagentNotificationSound.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppBmagentNotificationSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppBmagentNotificationSound.Location = new System.Drawing.Point(0, 2);
            this.checkBoxDeliveryAppBmagentNotificationSound.Name = "checkBoxDeliveryAppBmagentNotificationSound";
            this.checkBoxDeliveryAppBmagentNotificationSound.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppBmagentNotificationSound.TabIndex = 0;
            this.checkBoxDeliveryAppBmagentNotificationSound.Text = "주문 알림 소리";
            this.checkBoxDeliveryAppBmagentNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppBmagentNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppBmagentNotificationSound_CheckedChanged);
            // 
            // buttonDeliveryAppBmagentNotificationSoundPlay
            // 
            this.buttonDeliveryAppBmagentNotificationSoundPlay.BorderWidth = 1;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppBmagentNotificationSoundPlay.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDeliveryAppBmagentNotificationSoundPlay.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDeliveryAppBmagentNotificationSoundPlay.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBmagentNotificationSoundPlay.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBmagentNotificationSoundPlay.FocusTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDeliveryAppBmagentNotificationSoundPlay.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBmagentNotificationSoundPlay.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBmagentNotificationSoundPlay.HoverTextColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.Location = new System.Drawing.Point(155, 0);
            this.buttonDeliveryAppBmagentNotificationSoundPlay.Name = "buttonDeliveryAppBmagentNotificationSoundPlay";
            this.buttonDeliveryAppBmagentNotificationSoundPlay.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDeliveryAppBmagentNotificationSoundPlay.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDeliveryAppBmagentNotificationSoundPlay.RoundBottomLeft = 5;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.RoundBottomRight = 5;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.RoundTopLeft = 5;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.RoundTopRight = 5;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.Size = new System.Drawing.Size(70, 28);
            this.buttonDeliveryAppBmagentNotificationSoundPlay.TabIndex = 1;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.TabStop = false;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.Text = "듣기";
            this.buttonDeliveryAppBmagentNotificationSoundPlay.UseRound = true;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppBmagentNotificationSoundPlay_Click);
            // 
            // checkBoxDeliveryAppBmagentNotificationSoundLoop
            // 
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.Location = new System.Drawing.Point(235, 2);
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.Name = "checkBoxDeliveryAppBmagentNotificationSoundLoop";
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.Size = new System.Drawing.Size(150, 24);
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.TabIndex = 2;
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.Text = "알림 소리 반복";
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppBmagentNotificationSoundLoop_CheckedChanged);
            // 
            // buttonBmagentRun
            // 
            this.buttonBmagentRun.BorderWidth = 1;
            this.buttonBmagentRun.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonBmagentRun.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonBmagentRun.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonBmagentRun.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonBmagentRun.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonBmagentRun.FocusTextColor = System.Drawing.Color.White;
            this.buttonBmagentRun.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonBmagentRun.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonBmagentRun.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonBmagentRun.HoverTextColor = System.Drawing.Color.White;
            this.buttonBmagentRun.Location = new System.Drawing.Point(0, 38);
            this.buttonBmagentRun.Name = "buttonBmagentRun";
            this.buttonBmagentRun.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonBmagentRun.NormalColor = System.Drawing.Color.White;
            this.buttonBmagentRun.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonBmagentRun.RoundBottomLeft = 5;
            this.buttonBmagentRun.RoundBottomRight = 5;
            this.buttonBmagentRun.RoundTopLeft = 5;
            this.buttonBmagentRun.RoundTopRight = 5;
            this.buttonBmagentRun.Size = new System.Drawing.Size(100, 32);
            this.buttonBmagentRun.TabIndex = 3;
            this.buttonBmagentRun.TabStop = false;
            this.buttonBmagentRun.Text = "실행";
            this.buttonBmagentRun.UseRound = true;
            this.buttonBmagentRun.Click += new System.EventHandler(this.buttonBmagentRun_Click);
            // 
            // buttonBmagentSettingShow
            // 
            this.buttonBmagentSettingShow.BorderWidth = 1;
            this.buttonBmagentSettingShow.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonBmagentSettingShow.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonBmagentSettingShow.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonBmagentSettingShow.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonBmagentSettingShow.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonBmagentSettingShow.FocusTextColor = System.Drawing.Color.White;
            this.buttonBmagentSettingShow.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonBmagentSettingShow.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonBmagentSettingShow.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonBmagentSettingShow.HoverTextColor = System.Drawing.Color.White;
            this.buttonBmagentSettingShow.Location = new System.Drawing.Point(105, 38);
            this.buttonBmagentSettingShow.Name = "buttonBmagentSettingShow";
            this.buttonBmagentSettingShow.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonBmagentSettingShow.NormalColor = System.Drawing.Color.White;
            this.buttonBmagentSettingShow.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonBmagentSettingShow.RoundBottomLeft = 5;
            this.buttonBmagentSettingShow.RoundBottomRight = 5;
            this.buttonBmagentSettingShow.RoundTopLeft = 5;
            this.buttonBmagentSettingShow.RoundTopRight = 5;
            this.buttonBmagentSettingShow.Size = new System.Drawing.Size(100, 32);
            this.buttonBmagentSettingShow.TabIndex = 4;
            this.buttonBmagentSettingShow.TabStop = false;
            this.buttonBmagentSettingShow.Text = "설정 보기";
            this.buttonBmagentSettingShow.UseRound = true;
            this.buttonBmagentSettingShow.Click += new System.EventHandler(this.buttonBmagentSettingShow_Click);
            // 
            // tabPageMateConnect
            // 
            this.tabPageMateConnect.BackColor = System.Drawing.Color.White;
            this.tabPageMateConnect.Controls.Add(this.panelMateConnect);
            this.tabPageMateConnect.Location = new System.Drawing.Point(4, 26);
            this.tabPageMateConnect.Name = "tabPageMateConnect";
            this.tabPageMateConnect.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMateConnect.Size = new System.Drawing.Size(477, 120);
            this.tabPageMateConnect.TabIndex = 1;
            this.tabPageMateConnect.Text = "MATE CONNECT";
            // 
            // panelMateConnect
            // 
            this.panelMateConnect.Controls.Add(this.checkBoxMateConnectUse);
            this.panelMateConnect.Controls.Add(this.checkBoxMateConnectAlwaysRequestOrderInfo);
            this.panelMateConnect.Controls.Add(this.buttonMateConnectDownload);
            this.panelMateConnect.Controls.Add(this.label127);
            this.panelMateConnect.Location = new System.Drawing.Point(6, 6);
            this.panelMateConnect.Name = "panelMateConnect";
            this.panelMateConnect.Size = new System.Drawing.Size(465, 108);
            this.panelMateConnect.TabIndex = 0;
            // 
            // checkBoxMateConnectUse
            // 
            this.checkBoxMateConnectUse.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxMateConnectUse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxMateConnectUse.Location = new System.Drawing.Point(0, 2);
            this.checkBoxMateConnectUse.Name = "checkBoxMateConnectUse";
            this.checkBoxMateConnectUse.Size = new System.Drawing.Size(200, 24);
            this.checkBoxMateConnectUse.TabIndex = 0;
            this.checkBoxMateConnectUse.Text = "MATE CONNECT 사용";
            this.checkBoxMateConnectUse.UseVisualStyleBackColor = true;
            this.checkBoxMateConnectUse.Click += new System.EventHandler(this.checkBoxMateConnectUse_Click);
            this.checkBoxMateConnectUse.CheckedChanged += new System.EventHandler(this.checkBoxMateConnectUse_CheckedChanged);
            // 
            // checkBoxMateConnectAlwaysRequestOrderInfo
            // 
            this.checkBoxMateConnectAlwaysRequestOrderInfo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxMateConnectAlwaysRequestOrderInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxMateConnectAlwaysRequestOrderInfo.Location = new System.Drawing.Point(210, 2);
            this.checkBoxMateConnectAlwaysRequestOrderInfo.Name = "checkBoxMateConnectAlwaysRequestOrderInfo";
            this.checkBoxMateConnectAlwaysRequestOrderInfo.Size = new System.Drawing.Size(250, 24);
            this.checkBoxMateConnectAlwaysRequestOrderInfo.TabIndex = 1;
            this.checkBoxMateConnectAlwaysRequestOrderInfo.Text = "항상 주문 정보 요청";
            this.checkBoxMateConnectAlwaysRequestOrderInfo.UseVisualStyleBackColor = true;
            this.checkBoxMateConnectAlwaysRequestOrderInfo.CheckedChanged += new System.EventHandler(this.checkBoxMateConnectAlwaysRequestOrderInfo_CheckedChanged);
            // 
            // buttonMateConnectDownload
            // 
            this.buttonMateConnectDownload.BorderWidth = 1;
            this.buttonMateConnectDownload.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonMateConnectDownload.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonMateConnectDownload.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonMateConnectDownload.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonMateConnectDownload.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonMateConnectDownload.FocusTextColor = System.Drawing.Color.White;
            this.buttonMateConnectDownload.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonMateConnectDownload.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonMateConnectDownload.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonMateConnectDownload.HoverTextColor = System.Drawing.Color.White;
            this.buttonMateConnectDownload.Location = new System.Drawing.Point(0, 34);
            this.buttonMateConnectDownload.Name = "buttonMateConnectDownload";
            this.buttonMateConnectDownload.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonMateConnectDownload.NormalColor = System.Drawing.Color.White;
            this.buttonMateConnectDownload.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonMateConnectDownload.RoundBottomLeft = 5;
            this.buttonMateConnectDownload.RoundBottomRight = 5;
            this.buttonMateConnectDownload.RoundTopLeft = 5;
            this.buttonMateConnectDownload.RoundTopRight = 5;
            this.buttonMateConnectDownload.Size = new System.Drawing.Size(170, 32);
            this.buttonMateConnectDownload.TabIndex = 2;
            this.buttonMateConnectDownload.TabStop = false;
            this.buttonMateConnectDownload.Text = "MATE CONNECT 설치";
            this.buttonMateConnectDownload.UseRound = true;
            this.buttonMateConnectDownload.Click += new System.EventHandler(this.buttonMateConnectDownload_Click);
            // 
            // label127
            // 
            this.label127.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label127.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label127.Location = new System.Drawing.Point(0, 72);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(465, 30);
            this.label127.TabIndex = 3;
            this.label127.Text = "MATE CONNECT를 바꾸면 프로그램을 다시 시작합니다.";
            // 
            // buttonOrderSheetProcessSetting
            // 
            this.buttonOrderSheetProcessSetting.BorderWidth = 1;
            this.buttonOrderSheetProcessSetting.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonOrderSheetProcessSetting.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonOrderSheetProcessSetting.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonOrderSheetProcessSetting.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonOrderSheetProcessSetting.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonOrderSheetProcessSetting.FocusTextColor = System.Drawing.Color.White;
            this.buttonOrderSheetProcessSetting.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonOrderSheetProcessSetting.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonOrderSheetProcessSetting.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonOrderSheetProcessSetting.HoverTextColor = System.Drawing.Color.White;
            this.buttonOrderSheetProcessSetting.Location = new System.Drawing.Point(505, 562);
            this.buttonOrderSheetProcessSetting.Name = "buttonOrderSheetProcessSetting";
            this.buttonOrderSheetProcessSetting.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonOrderSheetProcessSetting.NormalColor = System.Drawing.Color.White;
            this.buttonOrderSheetProcessSetting.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonOrderSheetProcessSetting.RoundBottomLeft = 5;
            this.buttonOrderSheetProcessSetting.RoundBottomRight = 5;
            this.buttonOrderSheetProcessSetting.RoundTopLeft = 5;
            this.buttonOrderSheetProcessSetting.RoundTopRight = 5;
            this.buttonOrderSheetProcessSetting.Size = new System.Drawing.Size(150, 32);
            this.buttonOrderSheetProcessSetting.TabIndex = 18;
            this.buttonOrderSheetProcessSetting.TabStop = false;
            this.buttonOrderSheetProcessSetting.Text = "주문서 처리 설정";
            this.buttonOrderSheetProcessSetting.UseRound = true;
            this.buttonOrderSheetProcessSetting.Click += new System.EventHandler(this.buttonOrderSheetProcessSetting_Click);
            // 
            // buttonBringToFrontTop
            // 
            this.buttonBringToFrontTop.BorderWidth = 1;
            this.buttonBringToFrontTop.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonBringToFrontTop.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonBringToFrontTop.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonBringToFrontTop.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonBringToFrontTop.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonBringToFrontTop.FocusTextColor = System.Drawing.Color.White;
            this.buttonBringToFrontTop.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonBringToFrontTop.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonBringToFrontTop.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonBringToFrontTop.HoverTextColor = System.Drawing.Color.White;
            this.buttonBringToFrontTop.Location = new System.Drawing.Point(665, 562);
            this.buttonBringToFrontTop.Name = "buttonBringToFrontTop";
            this.buttonBringToFrontTop.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonBringToFrontTop.NormalColor = System.Drawing.Color.White;
            this.buttonBringToFrontTop.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonBringToFrontTop.RoundBottomLeft = 5;
            this.buttonBringToFrontTop.RoundBottomRight = 5;
            this.buttonBringToFrontTop.RoundTopLeft = 5;
            this.buttonBringToFrontTop.RoundTopRight = 5;
            this.buttonBringToFrontTop.Size = new System.Drawing.Size(150, 32);
            this.buttonBringToFrontTop.TabIndex = 19;
            this.buttonBringToFrontTop.TabStop = false;
            this.buttonBringToFrontTop.Text = "팝업 표시 설정";
            this.buttonBringToFrontTop.UseRound = true;
            this.buttonBringToFrontTop.Click += new System.EventHandler(this.buttonBringToFrontTop_Click);
            // 
            // tabPageDeliveryAgency
            // 
            this.tabPageDeliveryAgency.BackColor = System.Drawing.Color.White;
            this.tabPageDeliveryAgency.Controls.Add(this.label107);
            this.tabPageDeliveryAgency.Controls.Add(this.checkBoxDeliveryAgencyUse);
            this.tabPageDeliveryAgency.Controls.Add(this.panelDeliveryAgency);
            this.tabPageDeliveryAgency.Location = new System.Drawing.Point(4, 40);
            this.tabPageDeliveryAgency.Name = "tabPageDeliveryAgency";
            this.tabPageDeliveryAgency.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDeliveryAgency.Size = new System.Drawing.Size(1000, 629);
            this.tabPageDeliveryAgency.TabIndex = 8;
            this.tabPageDeliveryAgency.Text = "배달대행";
            // 
            // label107
            // 
            this.label107.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label107.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label107.Location = new System.Drawing.Point(10, 8);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(600, 24);
            this.label107.TabIndex = 0;
            this.label107.Text = "배달대행";
            this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxDeliveryAgencyUse
            // 
            this.checkBoxDeliveryAgencyUse.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAgencyUse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAgencyUse.Location = new System.Drawing.Point(10, 40);
            this.checkBoxDeliveryAgencyUse.Name = "checkBoxDeliveryAgencyUse";
            this.checkBoxDeliveryAgencyUse.Size = new System.Drawing.Size(300, 24);
            this.checkBoxDeliveryAgencyUse.TabIndex = 1;
            this.checkBoxDeliveryAgencyUse.Text = "배달대행 사용";
            this.checkBoxDeliveryAgencyUse.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAgencyUse.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAgencyUse_CheckedChanged);
            // 
            // panelDeliveryAgency
            // 
            this.panelDeliveryAgency.Controls.Add(this.labelDeliveryAgencyAccountInformation);
            this.panelDeliveryAgency.Controls.Add(this.buttonConnectDeliveryAgencyAccount);
            this.panelDeliveryAgency.Controls.Add(this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete);
            this.panelDeliveryAgency.Controls.Add(this.checkBoxDeliveryFeePreview);
            this.panelDeliveryAgency.Controls.Add(this.checkBoxDeliveryAgencyNotificationSound);
            this.panelDeliveryAgency.Controls.Add(this.checkBoxUseBaeminOrderDeliveryAgency);
            this.panelDeliveryAgency.Controls.Add(this.label96);
            this.panelDeliveryAgency.Controls.Add(this.comboBoxDeliveryAgencyOrderDefaultCookingTime);
            this.panelDeliveryAgency.Controls.Add(this.label2);
            this.panelDeliveryAgency.Controls.Add(this.comboBoxCallDeliveryAgencyAfterOrder);
            this.panelDeliveryAgency.Location = new System.Drawing.Point(10, 72);
            this.panelDeliveryAgency.Name = "panelDeliveryAgency";
            this.panelDeliveryAgency.Size = new System.Drawing.Size(600, 280);
            this.panelDeliveryAgency.TabIndex = 2;
            // 
            // labelDeliveryAgencyAccountInformation
            // 
            this.labelDeliveryAgencyAccountInformation.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAgencyAccountInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelDeliveryAgencyAccountInformation.Location = new System.Drawing.Point(0, 0);
            this.labelDeliveryAgencyAccountInformation.Name = "labelDeliveryAgencyAccountInformation";
            this.labelDeliveryAgencyAccountInformation.Size = new System.Drawing.Size(600, 26);
            this.labelDeliveryAgencyAccountInformation.TabIndex = 0;
            this.labelDeliveryAgencyAccountInformation.Text = "\"배달대행 연결하기\" 버튼을 선택 하십시오.";
            this.labelDeliveryAgencyAccountInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonConnectDeliveryAgencyAccount
            // 
            this.buttonConnectDeliveryAgencyAccount.BorderWidth = 1;
            this.buttonConnectDeliveryAgencyAccount.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonConnectDeliveryAgencyAccount.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonConnectDeliveryAgencyAccount.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonConnectDeliveryAgencyAccount.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.buttonConnectDeliveryAgencyAccount.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.buttonConnectDeliveryAgencyAccount.FocusTextColor = System.Drawing.Color.White;
            this.buttonConnectDeliveryAgencyAccount.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonConnectDeliveryAgencyAccount.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.buttonConnectDeliveryAgencyAccount.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.buttonConnectDeliveryAgencyAccount.HoverTextColor = System.Drawing.Color.White;
            this.buttonConnectDeliveryAgencyAccount.Location = new System.Drawing.Point(0, 32);
            this.buttonConnectDeliveryAgencyAccount.Name = "buttonConnectDeliveryAgencyAccount";
            this.buttonConnectDeliveryAgencyAccount.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonConnectDeliveryAgencyAccount.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonConnectDeliveryAgencyAccount.NormalTextColor = System.Drawing.Color.White;
            this.buttonConnectDeliveryAgencyAccount.RoundBottomLeft = 5;
            this.buttonConnectDeliveryAgencyAccount.RoundBottomRight = 5;
            this.buttonConnectDeliveryAgencyAccount.RoundTopLeft = 5;
            this.buttonConnectDeliveryAgencyAccount.RoundTopRight = 5;
            this.buttonConnectDeliveryAgencyAccount.Size = new System.Drawing.Size(170, 34);
            this.buttonConnectDeliveryAgencyAccount.TabIndex = 1;
            this.buttonConnectDeliveryAgencyAccount.TabStop = false;
            this.buttonConnectDeliveryAgencyAccount.Text = "배달대행 연결하기";
            this.buttonConnectDeliveryAgencyAccount.UseRound = true;
            this.buttonConnectDeliveryAgencyAccount.Click += new System.EventHandler(this.buttonConnectDeliveryAgencyAccount_Click);
            // 
            // checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete
            // 
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.Location = new System.Drawing.Point(0, 80);
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.Name = "checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete";
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.Size = new System.Drawing.Size(350, 24);
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.TabIndex = 2;
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.Text = "배달 완료되면 주문 완료 처리";
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete_CheckedChanged);
            // 
            // checkBoxDeliveryFeePreview
            // 
            this.checkBoxDeliveryFeePreview.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryFeePreview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryFeePreview.Location = new System.Drawing.Point(0, 108);
            this.checkBoxDeliveryFeePreview.Name = "checkBoxDeliveryFeePreview";
            this.checkBoxDeliveryFeePreview.Size = new System.Drawing.Size(350, 24);
            this.checkBoxDeliveryFeePreview.TabIndex = 3;
            this.checkBoxDeliveryFeePreview.Text = "배달료 미리 보기";
            this.checkBoxDeliveryFeePreview.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryFeePreview.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryFeePreview_CheckedChanged);
            // 
            // checkBoxDeliveryAgencyNotificationSound
            // 
            this.checkBoxDeliveryAgencyNotificationSound.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxDeliveryAgencyNotificationSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxDeliveryAgencyNotificationSound.Location = new System.Drawing.Point(0, 136);
            this.checkBoxDeliveryAgencyNotificationSound.Name = "checkBoxDeliveryAgencyNotificationSound";
            this.checkBoxDeliveryAgencyNotificationSound.Size = new System.Drawing.Size(350, 24);
            this.checkBoxDeliveryAgencyNotificationSound.TabIndex = 4;
            this.checkBoxDeliveryAgencyNotificationSound.Text = "배달 상태 알림 소리";
            this.checkBoxDeliveryAgencyNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAgencyNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAgencyNotificationSound_CheckedChanged);
            // 
            // checkBoxUseBaeminOrderDeliveryAgency
            // 
            this.checkBoxUseBaeminOrderDeliveryAgency.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.checkBoxUseBaeminOrderDeliveryAgency.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.checkBoxUseBaeminOrderDeliveryAgency.Location = new System.Drawing.Point(0, 164);
            this.checkBoxUseBaeminOrderDeliveryAgency.Name = "checkBoxUseBaeminOrderDeliveryAgency";
            this.checkBoxUseBaeminOrderDeliveryAgency.Size = new System.Drawing.Size(350, 24);
            this.checkBoxUseBaeminOrderDeliveryAgency.TabIndex = 5;
            this.checkBoxUseBaeminOrderDeliveryAgency.Text = "배달의 민족 주문도 배달대행 호출";
            this.checkBoxUseBaeminOrderDeliveryAgency.UseVisualStyleBackColor = true;
            this.checkBoxUseBaeminOrderDeliveryAgency.CheckedChanged += new System.EventHandler(this.checkBoxUseBaeminOrderDeliveryAgency_CheckedChanged);
            // 
            // label96
            // 
            this.label96.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label96.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label96.Location = new System.Drawing.Point(0, 200);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(160, 26);
            this.label96.TabIndex = 6;
            this.label96.Text = "기본 조리 시간";
            this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxDeliveryAgencyOrderDefaultCookingTime
            // 
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.FormattingEnabled = true;
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.Location = new System.Drawing.Point(165, 201);
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.Name = "comboBoxDeliveryAgencyOrderDefaultCookingTime";
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.Size = new System.Drawing.Size(150, 24);
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.TabIndex = 7;
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeliveryAgencyOrderDefaultCookingTime_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label2.Location = new System.Drawing.Point(0, 234);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 26);
            this.label2.TabIndex = 8;
            this.label2.Text = "주문 후 배달대행 호출";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxCallDeliveryAgencyAfterOrder
            // 
            this.comboBoxCallDeliveryAgencyAfterOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCallDeliveryAgencyAfterOrder.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.comboBoxCallDeliveryAgencyAfterOrder.FormattingEnabled = true;
            this.comboBoxCallDeliveryAgencyAfterOrder.Location = new System.Drawing.Point(165, 235);
            this.comboBoxCallDeliveryAgencyAfterOrder.Name = "comboBoxCallDeliveryAgencyAfterOrder";
            this.comboBoxCallDeliveryAgencyAfterOrder.Size = new System.Drawing.Size(200, 24);
            this.comboBoxCallDeliveryAgencyAfterOrder.TabIndex = 9;
            this.comboBoxCallDeliveryAgencyAfterOrder.Items.AddRange(new object[] {
            "사용하지 않음.",
            "배달등록 창 열기",
            "기본조리시간으로 호출"});
            this.comboBoxCallDeliveryAgencyAfterOrder.SelectedIndexChanged += new System.EventHandler(this.comboBoxCallDeliveryAgencyAfterOrder_SelectedIndexChanged);
            // 
            // tabPageMgrDelMan
            // 
            this.tabPageMgrDelMan.BackColor = System.Drawing.Color.White;
            this.tabPageMgrDelMan.Controls.Add(this.label9);
            this.tabPageMgrDelMan.Controls.Add(this.cboSrhCondition);
            this.tabPageMgrDelMan.Controls.Add(this.txtSrhWord);
            this.tabPageMgrDelMan.Controls.Add(this.btnSrh);
            this.tabPageMgrDelMan.Controls.Add(this.groBoxClassify);
            this.tabPageMgrDelMan.Controls.Add(this.listViewDeliveryMan);
            this.tabPageMgrDelMan.Controls.Add(this.panel4);
            this.tabPageMgrDelMan.Controls.Add(this.panel3);
            this.tabPageMgrDelMan.Location = new System.Drawing.Point(4, 40);
            this.tabPageMgrDelMan.Name = "tabPageMgrDelMan";
            this.tabPageMgrDelMan.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrDelMan.Size = new System.Drawing.Size(1000, 629);
            this.tabPageMgrDelMan.TabIndex = 9;
            this.tabPageMgrDelMan.Text = "배달원";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label9.Location = new System.Drawing.Point(10, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 28);
            this.label9.TabIndex = 0;
            this.label9.Text = "검색";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboSrhCondition
            // 
            this.cboSrhCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSrhCondition.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.cboSrhCondition.FormattingEnabled = true;
            this.cboSrhCondition.Location = new System.Drawing.Point(65, 12);
            this.cboSrhCondition.Name = "cboSrhCondition";
            this.cboSrhCondition.Size = new System.Drawing.Size(110, 24);
            this.cboSrhCondition.TabIndex = 1;
            this.cboSrhCondition.Items.AddRange(new object[] {
            "배달원명",
            "연락처"});
            // 
            // txtSrhWord
            // 
            this.txtSrhWord.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.txtSrhWord.Location = new System.Drawing.Point(180, 12);
            this.txtSrhWord.Name = "txtSrhWord";
            this.txtSrhWord.Size = new System.Drawing.Size(220, 24);
            this.txtSrhWord.TabIndex = 2;
            this.txtSrhWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSrhWord_KeyPress);
            // 
            // btnSrh
            // 
            this.btnSrh.BorderWidth = 1;
            this.btnSrh.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnSrh.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnSrh.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnSrh.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnSrh.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnSrh.FocusTextColor = System.Drawing.Color.White;
            this.btnSrh.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnSrh.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnSrh.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnSrh.HoverTextColor = System.Drawing.Color.White;
            this.btnSrh.Location = new System.Drawing.Point(405, 9);
            this.btnSrh.Name = "btnSrh";
            this.btnSrh.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnSrh.NormalColor = System.Drawing.Color.White;
            this.btnSrh.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnSrh.RoundBottomLeft = 5;
            this.btnSrh.RoundBottomRight = 5;
            this.btnSrh.RoundTopLeft = 5;
            this.btnSrh.RoundTopRight = 5;
            this.btnSrh.Size = new System.Drawing.Size(85, 30);
            this.btnSrh.TabIndex = 3;
            this.btnSrh.TabStop = false;
            this.btnSrh.Text = "조회";
            this.btnSrh.UseRound = true;
            this.btnSrh.Click += new System.EventHandler(this.btnSrh_Click);
            // 
            // groBoxClassify
            // 
            this.groBoxClassify.Controls.Add(this.rdbAll);
            this.groBoxClassify.Controls.Add(this.rdbWorking);
            this.groBoxClassify.Controls.Add(this.rdbQuit);
            this.groBoxClassify.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.groBoxClassify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.groBoxClassify.Location = new System.Drawing.Point(10, 46);
            this.groBoxClassify.Name = "groBoxClassify";
            this.groBoxClassify.Size = new System.Drawing.Size(480, 52);
            this.groBoxClassify.TabIndex = 4;
            this.groBoxClassify.Text = "재직 구분";
            // 
            // rdbAll
            // 
            this.rdbAll.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.rdbAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.rdbAll.Location = new System.Drawing.Point(12, 20);
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.Size = new System.Drawing.Size(80, 24);
            this.rdbAll.TabIndex = 0;
            this.rdbAll.Text = "전체";
            this.rdbAll.UseVisualStyleBackColor = true;
            this.rdbAll.CheckedChanged += new System.EventHandler(this.rdbAll_CheckedChanged);
            // 
            // rdbWorking
            // 
            this.rdbWorking.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.rdbWorking.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.rdbWorking.Location = new System.Drawing.Point(100, 20);
            this.rdbWorking.Name = "rdbWorking";
            this.rdbWorking.Size = new System.Drawing.Size(80, 24);
            this.rdbWorking.TabIndex = 1;
            this.rdbWorking.Text = "근무";
            this.rdbWorking.UseVisualStyleBackColor = true;
            this.rdbWorking.CheckedChanged += new System.EventHandler(this.rdbWorking_CheckedChanged);
            // 
            // rdbQuit
            // 
            this.rdbQuit.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.rdbQuit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.rdbQuit.Location = new System.Drawing.Point(188, 20);
            this.rdbQuit.Name = "rdbQuit";
            this.rdbQuit.Size = new System.Drawing.Size(80, 24);
            this.rdbQuit.TabIndex = 2;
            this.rdbQuit.Text = "퇴사";
            this.rdbQuit.UseVisualStyleBackColor = true;
            this.rdbQuit.CheckedChanged += new System.EventHandler(this.rdbQuit_CheckedChanged);
            // 
            // listViewDeliveryMan
            // 
            this.listViewDeliveryMan.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.listViewDeliveryMan.FullRowSelect = true;
            this.listViewDeliveryMan.GridLines = true;
            this.listViewDeliveryMan.HideSelection = false;
            this.listViewDeliveryMan.Location = new System.Drawing.Point(10, 106);
            this.listViewDeliveryMan.MultiSelect = false;
            this.listViewDeliveryMan.Name = "listViewDeliveryMan";
            this.listViewDeliveryMan.Size = new System.Drawing.Size(580, 505);
            this.listViewDeliveryMan.TabIndex = 5;
            this.listViewDeliveryMan.UseCompatibleStateImageBehavior = false;
            this.listViewDeliveryMan.View = System.Windows.Forms.View.Details;
            this.listViewDeliveryMan.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewDeliveryMan.SelectedIndexChanged += new System.EventHandler(this.listViewDeliveryMan_SelectedIndexChanged);
            // 
            // chNo
            // 
            this.chNo.Text = "사원번호";
            this.chNo.Width = 60;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "배달원명";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "연락처";
            this.columnHeader3.Width = 110;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "등록일시";
            this.columnHeader4.Width = 136;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "상태";
            this.columnHeader5.Width = 40;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "비고";
            this.columnHeader6.Width = 0;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "quit";
            this.columnHeader7.Width = 0;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "종류";
            this.columnHeader8.Width = 60;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.tbDMno);
            this.panel4.Controls.Add(this.label16);
            this.panel4.Controls.Add(this.tbDMname);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.tbDMContact);
            this.panel4.Controls.Add(this.label26);
            this.panel4.Controls.Add(this.tbDMmemo);
            this.panel4.Controls.Add(this.label63);
            this.panel4.Controls.Add(this.comboBoxDMEmployeeType);
            this.panel4.Controls.Add(this.btnRegDM);
            this.panel4.Location = new System.Drawing.Point(605, 10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(385, 270);
            this.panel4.TabIndex = 6;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label11.Location = new System.Drawing.Point(10, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(200, 24);
            this.label11.TabIndex = 0;
            this.label11.Text = "신규 등록";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label14.Location = new System.Drawing.Point(10, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 26);
            this.label14.TabIndex = 1;
            this.label14.Text = "사원번호";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDMno
            // 
            this.tbDMno.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tbDMno.Location = new System.Drawing.Point(105, 41);
            this.tbDMno.Name = "tbDMno";
            this.tbDMno.ReadOnly = true;
            this.tbDMno.Size = new System.Drawing.Size(265, 24);
            this.tbDMno.TabIndex = 2;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label16.Location = new System.Drawing.Point(10, 72);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 26);
            this.label16.TabIndex = 3;
            this.label16.Text = "배달원명";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDMname
            // 
            this.tbDMname.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tbDMname.Location = new System.Drawing.Point(105, 73);
            this.tbDMname.Name = "tbDMname";
            this.tbDMname.Size = new System.Drawing.Size(265, 24);
            this.tbDMname.TabIndex = 4;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label17.Location = new System.Drawing.Point(10, 104);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 26);
            this.label17.TabIndex = 5;
            this.label17.Text = "연락처";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDMContact
            // 
            this.tbDMContact.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tbDMContact.Location = new System.Drawing.Point(105, 105);
            this.tbDMContact.Name = "tbDMContact";
            this.tbDMContact.Size = new System.Drawing.Size(265, 24);
            this.tbDMContact.TabIndex = 6;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label26.Location = new System.Drawing.Point(10, 136);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(90, 26);
            this.label26.TabIndex = 7;
            this.label26.Text = "비고";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDMmemo
            // 
            this.tbDMmemo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tbDMmemo.Location = new System.Drawing.Point(105, 137);
            this.tbDMmemo.Name = "tbDMmemo";
            this.tbDMmemo.Size = new System.Drawing.Size(265, 24);
            this.tbDMmemo.TabIndex = 8;
            // 
            // label63
            // 
            this.label63.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label63.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label63.Location = new System.Drawing.Point(10, 168);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(90, 26);
            this.label63.TabIndex = 9;
            this.label63.Text = "사원구분";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxDMEmployeeType
            // 
            this.comboBoxDMEmployeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDMEmployeeType.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.comboBoxDMEmployeeType.FormattingEnabled = true;
            this.comboBoxDMEmployeeType.Location = new System.Drawing.Point(105, 168);
            this.comboBoxDMEmployeeType.Name = "comboBoxDMEmployeeType";
            this.comboBoxDMEmployeeType.Size = new System.Drawing.Size(265, 24);
            this.comboBoxDMEmployeeType.TabIndex = 10;
            // 
            // btnRegDM
            // 
            this.btnRegDM.BorderWidth = 1;
            this.btnRegDM.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnRegDM.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnRegDM.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnRegDM.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnRegDM.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnRegDM.FocusTextColor = System.Drawing.Color.White;
            this.btnRegDM.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnRegDM.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnRegDM.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnRegDM.HoverTextColor = System.Drawing.Color.White;
            this.btnRegDM.Location = new System.Drawing.Point(250, 222);
            this.btnRegDM.Name = "btnRegDM";
            this.btnRegDM.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.btnRegDM.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.btnRegDM.NormalTextColor = System.Drawing.Color.White;
            this.btnRegDM.RoundBottomLeft = 5;
            this.btnRegDM.RoundBottomRight = 5;
            this.btnRegDM.RoundTopLeft = 5;
            this.btnRegDM.RoundTopRight = 5;
            this.btnRegDM.Size = new System.Drawing.Size(120, 36);
            this.btnRegDM.TabIndex = 11;
            this.btnRegDM.TabStop = false;
            this.btnRegDM.Text = "신규 등록";
            this.btnRegDM.UseRound = true;
            this.btnRegDM.Click += new System.EventHandler(this.btnRegDM_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label27);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.txtSEQ);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.txtDeliveryManName);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.txtDeliveryManContact);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.txtMemo);
            this.panel3.Controls.Add(this.label68);
            this.panel3.Controls.Add(this.comboBoxDeliveryManEmployeeType);
            this.panel3.Controls.Add(this.groupBox5);
            this.panel3.Controls.Add(this.btnModDM);
            this.panel3.Location = new System.Drawing.Point(605, 290);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(385, 320);
            this.panel3.TabIndex = 7;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label27.Location = new System.Drawing.Point(10, 8);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(200, 24);
            this.label27.TabIndex = 0;
            this.label27.Text = "정보 변경";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label7.Location = new System.Drawing.Point(10, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 26);
            this.label7.TabIndex = 1;
            this.label7.Text = "사원번호";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSEQ
            // 
            this.txtSEQ.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.txtSEQ.Location = new System.Drawing.Point(105, 41);
            this.txtSEQ.Name = "txtSEQ";
            this.txtSEQ.ReadOnly = true;
            this.txtSEQ.Size = new System.Drawing.Size(265, 24);
            this.txtSEQ.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label6.Location = new System.Drawing.Point(10, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 26);
            this.label6.TabIndex = 3;
            this.label6.Text = "배달원명";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDeliveryManName
            // 
            this.txtDeliveryManName.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.txtDeliveryManName.Location = new System.Drawing.Point(105, 73);
            this.txtDeliveryManName.Name = "txtDeliveryManName";
            this.txtDeliveryManName.Size = new System.Drawing.Size(265, 24);
            this.txtDeliveryManName.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label5.Location = new System.Drawing.Point(10, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 26);
            this.label5.TabIndex = 5;
            this.label5.Text = "연락처";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDeliveryManContact
            // 
            this.txtDeliveryManContact.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.txtDeliveryManContact.Location = new System.Drawing.Point(105, 105);
            this.txtDeliveryManContact.Name = "txtDeliveryManContact";
            this.txtDeliveryManContact.Size = new System.Drawing.Size(265, 24);
            this.txtDeliveryManContact.TabIndex = 6;
            this.txtDeliveryManContact.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeliveryManContact_KeyPress);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label4.Location = new System.Drawing.Point(10, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 26);
            this.label4.TabIndex = 7;
            this.label4.Text = "비고";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMemo
            // 
            this.txtMemo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.txtMemo.Location = new System.Drawing.Point(105, 137);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(265, 24);
            this.txtMemo.TabIndex = 8;
            // 
            // label68
            // 
            this.label68.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label68.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label68.Location = new System.Drawing.Point(10, 168);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(90, 26);
            this.label68.TabIndex = 9;
            this.label68.Text = "사원구분";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxDeliveryManEmployeeType
            // 
            this.comboBoxDeliveryManEmployeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeliveryManEmployeeType.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.comboBoxDeliveryManEmployeeType.FormattingEnabled = true;
            this.comboBoxDeliveryManEmployeeType.Location = new System.Drawing.Point(105, 168);
            this.comboBoxDeliveryManEmployeeType.Name = "comboBoxDeliveryManEmployeeType";
            this.comboBoxDeliveryManEmployeeType.Size = new System.Drawing.Size(265, 24);
            this.comboBoxDeliveryManEmployeeType.TabIndex = 10;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rdbModWorking);
            this.groupBox5.Controls.Add(this.rdbModQuit);
            this.groupBox5.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.groupBox5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.groupBox5.Location = new System.Drawing.Point(10, 200);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(240, 52);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.Text = "재직 여부";
            // 
            // rdbModWorking
            // 
            this.rdbModWorking.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.rdbModWorking.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.rdbModWorking.Location = new System.Drawing.Point(12, 20);
            this.rdbModWorking.Name = "rdbModWorking";
            this.rdbModWorking.Size = new System.Drawing.Size(80, 24);
            this.rdbModWorking.TabIndex = 0;
            this.rdbModWorking.Text = "근무";
            this.rdbModWorking.UseVisualStyleBackColor = true;
            // 
            // rdbModQuit
            // 
            this.rdbModQuit.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.rdbModQuit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.rdbModQuit.Location = new System.Drawing.Point(100, 20);
            this.rdbModQuit.Name = "rdbModQuit";
            this.rdbModQuit.Size = new System.Drawing.Size(80, 24);
            this.rdbModQuit.TabIndex = 1;
            this.rdbModQuit.Text = "퇴사";
            this.rdbModQuit.UseVisualStyleBackColor = true;
            // 
            // btnModDM
            // 
            this.btnModDM.BorderWidth = 1;
            this.btnModDM.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnModDM.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnModDM.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnModDM.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnModDM.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnModDM.FocusTextColor = System.Drawing.Color.White;
            this.btnModDM.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnModDM.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnModDM.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnModDM.HoverTextColor = System.Drawing.Color.White;
            this.btnModDM.Location = new System.Drawing.Point(250, 270);
            this.btnModDM.Name = "btnModDM";
            this.btnModDM.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.btnModDM.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.btnModDM.NormalTextColor = System.Drawing.Color.White;
            this.btnModDM.RoundBottomLeft = 5;
            this.btnModDM.RoundBottomRight = 5;
            this.btnModDM.RoundTopLeft = 5;
            this.btnModDM.RoundTopRight = 5;
            this.btnModDM.Size = new System.Drawing.Size(120, 36);
            this.btnModDM.TabIndex = 12;
            this.btnModDM.TabStop = false;
            this.btnModDM.Text = "정보 변경";
            this.btnModDM.UseRound = true;
            this.btnModDM.Click += new System.EventHandler(this.btnMod__Click);
            // 
            // tabPageMgrDeliveryArea
            // 
            this.tabPageMgrDeliveryArea.BackColor = System.Drawing.Color.White;
            this.tabPageMgrDeliveryArea.Location = new System.Drawing.Point(4, 40);
            this.tabPageMgrDeliveryArea.Name = "tabPageMgrDeliveryArea";
            this.tabPageMgrDeliveryArea.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrDeliveryArea.Size = new System.Drawing.Size(1000, 629);
            this.tabPageMgrDeliveryArea.TabIndex = 10;
            this.tabPageMgrDeliveryArea.Text = "배달 지역";
            // 
            // tabPageMgrDeliveryBuilding
            // 
            this.tabPageMgrDeliveryBuilding.BackColor = System.Drawing.Color.White;
            this.tabPageMgrDeliveryBuilding.Location = new System.Drawing.Point(4, 40);
            this.tabPageMgrDeliveryBuilding.Name = "tabPageMgrDeliveryBuilding";
            this.tabPageMgrDeliveryBuilding.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrDeliveryBuilding.Size = new System.Drawing.Size(1000, 629);
            this.tabPageMgrDeliveryBuilding.TabIndex = 11;
            this.tabPageMgrDeliveryBuilding.Text = "배달 아파트";
            // 
            // tabPageMgrBackup
            // 
            this.tabPageMgrBackup.BackColor = System.Drawing.Color.White;
            this.tabPageMgrBackup.Controls.Add(this.label28);
            this.tabPageMgrBackup.Controls.Add(this.panelSettingDataBackup);
            this.tabPageMgrBackup.Controls.Add(this.label38);
            this.tabPageMgrBackup.Controls.Add(this.panelSettingDataRestore);
            this.tabPageMgrBackup.Controls.Add(this.label49);
            this.tabPageMgrBackup.Controls.Add(this.label50);
            this.tabPageMgrBackup.Controls.Add(this.btnDemoInit);
            this.tabPageMgrBackup.Controls.Add(this.label29);
            this.tabPageMgrBackup.Controls.Add(this.panelVTBar);
            this.tabPageMgrBackup.Controls.Add(this.label36);
            this.tabPageMgrBackup.Controls.Add(this.btnCloudBackupNow);
            this.tabPageMgrBackup.Controls.Add(this.btnCloudRestoreNow);
            this.tabPageMgrBackup.Controls.Add(this.pbCloudBackup);
            this.tabPageMgrBackup.Controls.Add(this.label51);
            this.tabPageMgrBackup.Controls.Add(this.panelSettingBackup);
            this.tabPageMgrBackup.Controls.Add(this.label37);
            this.tabPageMgrBackup.Controls.Add(this.panelDataManage);
            this.tabPageMgrBackup.Location = new System.Drawing.Point(4, 40);
            this.tabPageMgrBackup.Name = "tabPageMgrBackup";
            this.tabPageMgrBackup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrBackup.Size = new System.Drawing.Size(1000, 629);
            this.tabPageMgrBackup.TabIndex = 12;
            this.tabPageMgrBackup.Text = "백업/복구";
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label28.Location = new System.Drawing.Point(10, 8);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(470, 24);
            this.label28.TabIndex = 0;
            this.label28.Text = "PC 백업";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSettingDataBackup
            // 
            this.panelSettingDataBackup.Controls.Add(this.groupBox9);
            this.panelSettingDataBackup.Controls.Add(this.label42);
            this.panelSettingDataBackup.Controls.Add(this.tbBackupPath);
            this.panelSettingDataBackup.Controls.Add(this.btnBackupFldDlg);
            this.panelSettingDataBackup.Controls.Add(this.btnBackupNow);
            this.panelSettingDataBackup.Controls.Add(this.pbDataBackup);
            this.panelSettingDataBackup.Controls.Add(this.label43);
            this.panelSettingDataBackup.Location = new System.Drawing.Point(10, 36);
            this.panelSettingDataBackup.Name = "panelSettingDataBackup";
            this.panelSettingDataBackup.Size = new System.Drawing.Size(470, 200);
            this.panelSettingDataBackup.TabIndex = 1;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.rdbManual);
            this.groupBox9.Controls.Add(this.rdbAutomatic);
            this.groupBox9.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.groupBox9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.groupBox9.Location = new System.Drawing.Point(0, 0);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(470, 52);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.Text = "백업 방식";
            // 
            // rdbManual
            // 
            this.rdbManual.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.rdbManual.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.rdbManual.Location = new System.Drawing.Point(12, 20);
            this.rdbManual.Name = "rdbManual";
            this.rdbManual.Size = new System.Drawing.Size(120, 24);
            this.rdbManual.TabIndex = 0;
            this.rdbManual.Text = "수동 백업";
            this.rdbManual.UseVisualStyleBackColor = true;
            this.rdbManual.CheckedChanged += new System.EventHandler(this.rdbManual_CheckedChanged);
            // 
            // rdbAutomatic
            // 
            this.rdbAutomatic.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.rdbAutomatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.rdbAutomatic.Location = new System.Drawing.Point(140, 20);
            this.rdbAutomatic.Name = "rdbAutomatic";
            this.rdbAutomatic.Size = new System.Drawing.Size(270, 24);
            this.rdbAutomatic.TabIndex = 1;
            this.rdbAutomatic.Text = "프로그램을 닫을 때 자동 백업";
            this.rdbAutomatic.UseVisualStyleBackColor = true;
            this.rdbAutomatic.CheckedChanged += new System.EventHandler(this.rdbAutomatic_CheckedChanged);
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label42.Location = new System.Drawing.Point(0, 62);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(80, 26);
            this.label42.TabIndex = 1;
            this.label42.Text = "백업 폴더";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBackupPath
            // 
            this.tbBackupPath.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tbBackupPath.Location = new System.Drawing.Point(85, 63);
            this.tbBackupPath.Name = "tbBackupPath";
            this.tbBackupPath.Size = new System.Drawing.Size(280, 24);
            this.tbBackupPath.TabIndex = 2;
            // 
            // btnBackupFldDlg
            // 
            this.btnBackupFldDlg.BorderWidth = 1;
            this.btnBackupFldDlg.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnBackupFldDlg.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnBackupFldDlg.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnBackupFldDlg.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnBackupFldDlg.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnBackupFldDlg.FocusTextColor = System.Drawing.Color.White;
            this.btnBackupFldDlg.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnBackupFldDlg.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnBackupFldDlg.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnBackupFldDlg.HoverTextColor = System.Drawing.Color.White;
            this.btnBackupFldDlg.Location = new System.Drawing.Point(370, 60);
            this.btnBackupFldDlg.Name = "btnBackupFldDlg";
            this.btnBackupFldDlg.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnBackupFldDlg.NormalColor = System.Drawing.Color.White;
            this.btnBackupFldDlg.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnBackupFldDlg.RoundBottomLeft = 5;
            this.btnBackupFldDlg.RoundBottomRight = 5;
            this.btnBackupFldDlg.RoundTopLeft = 5;
            this.btnBackupFldDlg.RoundTopRight = 5;
            this.btnBackupFldDlg.Size = new System.Drawing.Size(100, 30);
            this.btnBackupFldDlg.TabIndex = 3;
            this.btnBackupFldDlg.TabStop = false;
            this.btnBackupFldDlg.Text = "폴더 선택";
            this.btnBackupFldDlg.UseRound = true;
            this.btnBackupFldDlg.Click += new System.EventHandler(this.btnBackupFldDlg_Click);
            // 
            // btnBackupNow
            // 
            this.btnBackupNow.BorderWidth = 1;
            this.btnBackupNow.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnBackupNow.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnBackupNow.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnBackupNow.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnBackupNow.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnBackupNow.FocusTextColor = System.Drawing.Color.White;
            this.btnBackupNow.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnBackupNow.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnBackupNow.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnBackupNow.HoverTextColor = System.Drawing.Color.White;
            this.btnBackupNow.Location = new System.Drawing.Point(0, 100);
            this.btnBackupNow.Name = "btnBackupNow";
            this.btnBackupNow.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.btnBackupNow.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.btnBackupNow.NormalTextColor = System.Drawing.Color.White;
            this.btnBackupNow.RoundBottomLeft = 5;
            this.btnBackupNow.RoundBottomRight = 5;
            this.btnBackupNow.RoundTopLeft = 5;
            this.btnBackupNow.RoundTopRight = 5;
            this.btnBackupNow.Size = new System.Drawing.Size(120, 34);
            this.btnBackupNow.TabIndex = 4;
            this.btnBackupNow.TabStop = false;
            this.btnBackupNow.Text = "지금 백업";
            this.btnBackupNow.UseRound = true;
            this.btnBackupNow.Click += new System.EventHandler(this.btnBackupNow_Click);
            // 
            // pbDataBackup
            // 
            this.pbDataBackup.Location = new System.Drawing.Point(130, 106);
            this.pbDataBackup.Name = "pbDataBackup";
            this.pbDataBackup.Size = new System.Drawing.Size(340, 22);
            this.pbDataBackup.TabIndex = 5;
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label43.Location = new System.Drawing.Point(0, 144);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(470, 52);
            this.label43.TabIndex = 6;
            this.label43.Text = "백업 파일은 백업 폴더에 \"mopo_버전_날짜시간.backup\" 이름으로 저장됩니다.\r\n자동 백업은 프로그램을 닫을 때 실행됩니다.";
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label38.Location = new System.Drawing.Point(10, 246);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(470, 24);
            this.label38.TabIndex = 2;
            this.label38.Text = "데이터 복원";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSettingDataRestore
            // 
            this.panelSettingDataRestore.Controls.Add(this.label39);
            this.panelSettingDataRestore.Controls.Add(this.tbRestorePath);
            this.panelSettingDataRestore.Controls.Add(this.btnRestoreFileDlg);
            this.panelSettingDataRestore.Controls.Add(this.btnRestoreNow);
            this.panelSettingDataRestore.Controls.Add(this.pbDataRestore);
            this.panelSettingDataRestore.Controls.Add(this.label40);
            this.panelSettingDataRestore.Location = new System.Drawing.Point(10, 274);
            this.panelSettingDataRestore.Name = "panelSettingDataRestore";
            this.panelSettingDataRestore.Size = new System.Drawing.Size(470, 120);
            this.panelSettingDataRestore.TabIndex = 3;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label39.Location = new System.Drawing.Point(0, 2);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(80, 26);
            this.label39.TabIndex = 0;
            this.label39.Text = "복원 파일";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRestorePath
            // 
            this.tbRestorePath.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tbRestorePath.Location = new System.Drawing.Point(85, 3);
            this.tbRestorePath.Name = "tbRestorePath";
            this.tbRestorePath.Size = new System.Drawing.Size(280, 24);
            this.tbRestorePath.TabIndex = 1;
            // 
            // btnRestoreFileDlg
            // 
            this.btnRestoreFileDlg.BorderWidth = 1;
            this.btnRestoreFileDlg.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnRestoreFileDlg.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnRestoreFileDlg.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnRestoreFileDlg.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnRestoreFileDlg.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnRestoreFileDlg.FocusTextColor = System.Drawing.Color.White;
            this.btnRestoreFileDlg.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnRestoreFileDlg.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnRestoreFileDlg.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnRestoreFileDlg.HoverTextColor = System.Drawing.Color.White;
            this.btnRestoreFileDlg.Location = new System.Drawing.Point(370, 0);
            this.btnRestoreFileDlg.Name = "btnRestoreFileDlg";
            this.btnRestoreFileDlg.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnRestoreFileDlg.NormalColor = System.Drawing.Color.White;
            this.btnRestoreFileDlg.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnRestoreFileDlg.RoundBottomLeft = 5;
            this.btnRestoreFileDlg.RoundBottomRight = 5;
            this.btnRestoreFileDlg.RoundTopLeft = 5;
            this.btnRestoreFileDlg.RoundTopRight = 5;
            this.btnRestoreFileDlg.Size = new System.Drawing.Size(100, 30);
            this.btnRestoreFileDlg.TabIndex = 2;
            this.btnRestoreFileDlg.TabStop = false;
            this.btnRestoreFileDlg.Text = "파일 선택";
            this.btnRestoreFileDlg.UseRound = true;
            this.btnRestoreFileDlg.Click += new System.EventHandler(this.btnRestoreFilDlg_Click);
            // 
            // btnRestoreNow
            // 
            this.btnRestoreNow.BorderWidth = 1;
            this.btnRestoreNow.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnRestoreNow.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnRestoreNow.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnRestoreNow.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnRestoreNow.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnRestoreNow.FocusTextColor = System.Drawing.Color.White;
            this.btnRestoreNow.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnRestoreNow.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnRestoreNow.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(67)))), ((int)(((byte)(68)))));
            this.btnRestoreNow.HoverTextColor = System.Drawing.Color.White;
            this.btnRestoreNow.Location = new System.Drawing.Point(0, 40);
            this.btnRestoreNow.Name = "btnRestoreNow";
            this.btnRestoreNow.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.btnRestoreNow.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.btnRestoreNow.NormalTextColor = System.Drawing.Color.White;
            this.btnRestoreNow.RoundBottomLeft = 5;
            this.btnRestoreNow.RoundBottomRight = 5;
            this.btnRestoreNow.RoundTopLeft = 5;
            this.btnRestoreNow.RoundTopRight = 5;
            this.btnRestoreNow.Size = new System.Drawing.Size(120, 34);
            this.btnRestoreNow.TabIndex = 3;
            this.btnRestoreNow.TabStop = false;
            this.btnRestoreNow.Text = "데이터 복원";
            this.btnRestoreNow.UseRound = true;
            this.btnRestoreNow.Click += new System.EventHandler(this.btnRestoreNow_Click);
            // 
            // pbDataRestore
            // 
            this.pbDataRestore.Location = new System.Drawing.Point(130, 46);
            this.pbDataRestore.Name = "pbDataRestore";
            this.pbDataRestore.Size = new System.Drawing.Size(340, 22);
            this.pbDataRestore.TabIndex = 4;
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label40.Location = new System.Drawing.Point(0, 84);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(470, 32);
            this.label40.TabIndex = 5;
            this.label40.Text = "백업 파일(*.backup)의 데이터로 바꾸고 프로그램을 다시 시작합니다.";
            // 
            // label49
            // 
            this.label49.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label49.Location = new System.Drawing.Point(10, 406);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(470, 24);
            this.label49.TabIndex = 4;
            this.label49.Text = "데이터 초기화";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label50
            // 
            this.label50.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label50.Location = new System.Drawing.Point(10, 434);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(470, 36);
            this.label50.TabIndex = 5;
            this.label50.Text = "모든 데이터를 지우고 처음 상태로 되돌립니다. 초기화하기 전에 백업하십시오.";
            // 
            // btnDemoInit
            // 
            this.btnDemoInit.BorderWidth = 1;
            this.btnDemoInit.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnDemoInit.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnDemoInit.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnDemoInit.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnDemoInit.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnDemoInit.FocusTextColor = System.Drawing.Color.White;
            this.btnDemoInit.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnDemoInit.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnDemoInit.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnDemoInit.HoverTextColor = System.Drawing.Color.White;
            this.btnDemoInit.Location = new System.Drawing.Point(10, 474);
            this.btnDemoInit.Name = "btnDemoInit";
            this.btnDemoInit.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnDemoInit.NormalColor = System.Drawing.Color.White;
            this.btnDemoInit.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnDemoInit.RoundBottomLeft = 5;
            this.btnDemoInit.RoundBottomRight = 5;
            this.btnDemoInit.RoundTopLeft = 5;
            this.btnDemoInit.RoundTopRight = 5;
            this.btnDemoInit.Size = new System.Drawing.Size(120, 34);
            this.btnDemoInit.TabIndex = 6;
            this.btnDemoInit.TabStop = false;
            this.btnDemoInit.Text = "데이터 초기화";
            this.btnDemoInit.UseRound = true;
            this.btnDemoInit.Click += new System.EventHandler(this.btnDemoInit_Click);
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label29.Location = new System.Drawing.Point(10, 520);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(470, 36);
            this.label29.TabIndex = 7;
            this.label29.Text = "백업, 복원, 초기화는 이 PC의 데이터에만 적용됩니다.";
            this.label29.Click += new System.EventHandler(this.label29_Click);
            // 
            // panelVTBar
            // 
            this.panelVTBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(182)))));
            this.panelVTBar.Location = new System.Drawing.Point(495, 10);
            this.panelVTBar.Name = "panelVTBar";
            this.panelVTBar.Size = new System.Drawing.Size(1, 600);
            this.panelVTBar.TabIndex = 8;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label36.Location = new System.Drawing.Point(510, 8);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(480, 24);
            this.label36.TabIndex = 9;
            this.label36.Text = "클라우드 백업";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCloudBackupNow
            // 
            this.btnCloudBackupNow.BorderWidth = 1;
            this.btnCloudBackupNow.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnCloudBackupNow.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnCloudBackupNow.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnCloudBackupNow.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnCloudBackupNow.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnCloudBackupNow.FocusTextColor = System.Drawing.Color.White;
            this.btnCloudBackupNow.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnCloudBackupNow.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnCloudBackupNow.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnCloudBackupNow.HoverTextColor = System.Drawing.Color.White;
            this.btnCloudBackupNow.Location = new System.Drawing.Point(510, 36);
            this.btnCloudBackupNow.Name = "btnCloudBackupNow";
            this.btnCloudBackupNow.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnCloudBackupNow.NormalColor = System.Drawing.Color.White;
            this.btnCloudBackupNow.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnCloudBackupNow.RoundBottomLeft = 5;
            this.btnCloudBackupNow.RoundBottomRight = 5;
            this.btnCloudBackupNow.RoundTopLeft = 5;
            this.btnCloudBackupNow.RoundTopRight = 5;
            this.btnCloudBackupNow.Size = new System.Drawing.Size(130, 34);
            this.btnCloudBackupNow.TabIndex = 10;
            this.btnCloudBackupNow.TabStop = false;
            this.btnCloudBackupNow.Text = "클라우드 백업";
            this.btnCloudBackupNow.UseRound = true;
            this.btnCloudBackupNow.Click += new System.EventHandler(this.btnCloudBackupNow_Click);
            // 
            // btnCloudRestoreNow
            // 
            this.btnCloudRestoreNow.BorderWidth = 1;
            this.btnCloudRestoreNow.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnCloudRestoreNow.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.btnCloudRestoreNow.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.btnCloudRestoreNow.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnCloudRestoreNow.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnCloudRestoreNow.FocusTextColor = System.Drawing.Color.White;
            this.btnCloudRestoreNow.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnCloudRestoreNow.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnCloudRestoreNow.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnCloudRestoreNow.HoverTextColor = System.Drawing.Color.White;
            this.btnCloudRestoreNow.Location = new System.Drawing.Point(650, 36);
            this.btnCloudRestoreNow.Name = "btnCloudRestoreNow";
            this.btnCloudRestoreNow.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.btnCloudRestoreNow.NormalColor = System.Drawing.Color.White;
            this.btnCloudRestoreNow.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.btnCloudRestoreNow.RoundBottomLeft = 5;
            this.btnCloudRestoreNow.RoundBottomRight = 5;
            this.btnCloudRestoreNow.RoundTopLeft = 5;
            this.btnCloudRestoreNow.RoundTopRight = 5;
            this.btnCloudRestoreNow.Size = new System.Drawing.Size(130, 34);
            this.btnCloudRestoreNow.TabIndex = 11;
            this.btnCloudRestoreNow.TabStop = false;
            this.btnCloudRestoreNow.Text = "클라우드 복원";
            this.btnCloudRestoreNow.UseRound = true;
            this.btnCloudRestoreNow.Click += new System.EventHandler(this.btnCloudRestoreNow_Click);
            // 
            // pbCloudBackup
            // 
            this.pbCloudBackup.Location = new System.Drawing.Point(510, 80);
            this.pbCloudBackup.Name = "pbCloudBackup";
            this.pbCloudBackup.Size = new System.Drawing.Size(480, 22);
            this.pbCloudBackup.TabIndex = 12;
            // 
            // label51
            // 
            this.label51.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label51.Location = new System.Drawing.Point(510, 116);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(480, 24);
            this.label51.TabIndex = 13;
            this.label51.Text = "설정 백업";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSettingBackup
            // 
            this.panelSettingBackup.Controls.Add(this.buttonSettingBackup);
            this.panelSettingBackup.Controls.Add(this.buttonSettingRestore);
            this.panelSettingBackup.Controls.Add(this.label18);
            this.panelSettingBackup.Controls.Add(this.labelSyncSettingDateTime);
            this.panelSettingBackup.Controls.Add(this.label88);
            this.panelSettingBackup.Location = new System.Drawing.Point(510, 144);
            this.panelSettingBackup.Name = "panelSettingBackup";
            this.panelSettingBackup.Size = new System.Drawing.Size(480, 110);
            this.panelSettingBackup.TabIndex = 14;
            // 
            // buttonSettingBackup
            // 
            this.buttonSettingBackup.BorderWidth = 1;
            this.buttonSettingBackup.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonSettingBackup.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonSettingBackup.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonSettingBackup.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonSettingBackup.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonSettingBackup.FocusTextColor = System.Drawing.Color.White;
            this.buttonSettingBackup.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonSettingBackup.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonSettingBackup.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonSettingBackup.HoverTextColor = System.Drawing.Color.White;
            this.buttonSettingBackup.Location = new System.Drawing.Point(0, 0);
            this.buttonSettingBackup.Name = "buttonSettingBackup";
            this.buttonSettingBackup.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonSettingBackup.NormalColor = System.Drawing.Color.White;
            this.buttonSettingBackup.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonSettingBackup.RoundBottomLeft = 5;
            this.buttonSettingBackup.RoundBottomRight = 5;
            this.buttonSettingBackup.RoundTopLeft = 5;
            this.buttonSettingBackup.RoundTopRight = 5;
            this.buttonSettingBackup.Size = new System.Drawing.Size(130, 34);
            this.buttonSettingBackup.TabIndex = 0;
            this.buttonSettingBackup.TabStop = false;
            this.buttonSettingBackup.Text = "설정 백업";
            this.buttonSettingBackup.UseRound = true;
            this.buttonSettingBackup.Click += new System.EventHandler(this.buttonSettingBackup_Click);
            // 
            // buttonSettingRestore
            // 
            this.buttonSettingRestore.BorderWidth = 1;
            this.buttonSettingRestore.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonSettingRestore.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonSettingRestore.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonSettingRestore.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonSettingRestore.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonSettingRestore.FocusTextColor = System.Drawing.Color.White;
            this.buttonSettingRestore.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonSettingRestore.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonSettingRestore.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonSettingRestore.HoverTextColor = System.Drawing.Color.White;
            this.buttonSettingRestore.Location = new System.Drawing.Point(140, 0);
            this.buttonSettingRestore.Name = "buttonSettingRestore";
            this.buttonSettingRestore.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonSettingRestore.NormalColor = System.Drawing.Color.White;
            this.buttonSettingRestore.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonSettingRestore.RoundBottomLeft = 5;
            this.buttonSettingRestore.RoundBottomRight = 5;
            this.buttonSettingRestore.RoundTopLeft = 5;
            this.buttonSettingRestore.RoundTopRight = 5;
            this.buttonSettingRestore.Size = new System.Drawing.Size(130, 34);
            this.buttonSettingRestore.TabIndex = 1;
            this.buttonSettingRestore.TabStop = false;
            this.buttonSettingRestore.Text = "설정 복원";
            this.buttonSettingRestore.UseRound = true;
            this.buttonSettingRestore.Click += new System.EventHandler(this.buttonSettingRestore_Click);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label18.Location = new System.Drawing.Point(0, 44);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(140, 26);
            this.label18.TabIndex = 2;
            this.label18.Text = "마지막 설정 동기화";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSyncSettingDateTime
            // 
            this.labelSyncSettingDateTime.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelSyncSettingDateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelSyncSettingDateTime.Location = new System.Drawing.Point(145, 44);
            this.labelSyncSettingDateTime.Name = "labelSyncSettingDateTime";
            this.labelSyncSettingDateTime.Size = new System.Drawing.Size(335, 26);
            this.labelSyncSettingDateTime.TabIndex = 3;
            this.labelSyncSettingDateTime.Text = "";
            this.labelSyncSettingDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label88
            // 
            this.label88.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.label88.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.label88.Location = new System.Drawing.Point(0, 76);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(480, 32);
            this.label88.TabIndex = 4;
            this.label88.Text = "설정을 클라우드에 저장합니다. 설정을 복원하면 프로그램을 다시 시작합니다.";
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.label37.Location = new System.Drawing.Point(510, 270);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(480, 24);
            this.label37.TabIndex = 15;
            this.label37.Text = "데이터 정리";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDataManage
            // 
            this.panelDataManage.Controls.Add(this.label114);
            this.panelDataManage.Controls.Add(this.comboBoxDataRetention);
            this.panelDataManage.Controls.Add(this.buttonDataCleaning);
            this.panelDataManage.Controls.Add(this.labelLastDataRetentionDateTime);
            this.panelDataManage.Controls.Add(this.labelDataRetention);
            this.panelDataManage.Location = new System.Drawing.Point(510, 298);
            this.panelDataManage.Name = "panelDataManage";
            this.panelDataManage.Size = new System.Drawing.Size(480, 120);
            this.panelDataManage.TabIndex = 16;
            // 
            // label114
            // 
            this.label114.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label114.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(108)))), ((int)(((byte)(121)))));
            this.label114.Location = new System.Drawing.Point(0, 2);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(130, 26);
            this.label114.TabIndex = 0;
            this.label114.Text = "데이터 보관 기간";
            this.label114.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxDataRetention
            // 
            this.comboBoxDataRetention.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataRetention.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.comboBoxDataRetention.FormattingEnabled = true;
            this.comboBoxDataRetention.Location = new System.Drawing.Point(135, 3);
            this.comboBoxDataRetention.Name = "comboBoxDataRetention";
            this.comboBoxDataRetention.Size = new System.Drawing.Size(120, 24);
            this.comboBoxDataRetention.TabIndex = 1;
            this.comboBoxDataRetention.Items.AddRange(new object[] {
            "1년",
            "2년",
            "3년",
            "4년",
            "5년"});
            this.comboBoxDataRetention.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataRetention_SelectedIndexChanged);
            // 
            // buttonDataCleaning
            // 
            this.buttonDataCleaning.BorderWidth = 1;
            this.buttonDataCleaning.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDataCleaning.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDataCleaning.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.buttonDataCleaning.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDataCleaning.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDataCleaning.FocusTextColor = System.Drawing.Color.White;
            this.buttonDataCleaning.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonDataCleaning.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDataCleaning.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDataCleaning.HoverTextColor = System.Drawing.Color.White;
            this.buttonDataCleaning.Location = new System.Drawing.Point(265, 0);
            this.buttonDataCleaning.Name = "buttonDataCleaning";
            this.buttonDataCleaning.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDataCleaning.NormalColor = System.Drawing.Color.White;
            this.buttonDataCleaning.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.buttonDataCleaning.RoundBottomLeft = 5;
            this.buttonDataCleaning.RoundBottomRight = 5;
            this.buttonDataCleaning.RoundTopLeft = 5;
            this.buttonDataCleaning.RoundTopRight = 5;
            this.buttonDataCleaning.Size = new System.Drawing.Size(120, 32);
            this.buttonDataCleaning.TabIndex = 2;
            this.buttonDataCleaning.TabStop = false;
            this.buttonDataCleaning.Text = "데이터 정리";
            this.buttonDataCleaning.UseRound = true;
            this.buttonDataCleaning.Click += new System.EventHandler(this.buttonDataCleaning_Click);
            // 
            // labelLastDataRetentionDateTime
            // 
            this.labelLastDataRetentionDateTime.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelLastDataRetentionDateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.labelLastDataRetentionDateTime.Location = new System.Drawing.Point(0, 40);
            this.labelLastDataRetentionDateTime.Name = "labelLastDataRetentionDateTime";
            this.labelLastDataRetentionDateTime.Size = new System.Drawing.Size(480, 26);
            this.labelLastDataRetentionDateTime.TabIndex = 3;
            this.labelLastDataRetentionDateTime.Text = "";
            this.labelLastDataRetentionDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDataRetention
            // 
            this.labelDataRetention.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.labelDataRetention.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
            this.labelDataRetention.Location = new System.Drawing.Point(0, 72);
            this.labelDataRetention.Name = "labelDataRetention";
            this.labelDataRetention.Size = new System.Drawing.Size(480, 40);
            this.labelDataRetention.TabIndex = 4;
            this.labelDataRetention.Text = "보관 기간보다 오래된 데이터를 지웁니다. 정리한 뒤 프로그램을 다시 시작합니다.";
            // 
            // FormManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(1008, 673);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.tabPageMgr);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormManager";
            this.Text = "관리자 설정";
            this.Load += new System.EventHandler(this.FormManager_Load);
            this.panelDeliveryAgency.ResumeLayout(false);
            this.panelMateConnect.ResumeLayout(false);
            this.tabPageMateConnect.ResumeLayout(false);
            this.panelDeliveryAppBmagent.ResumeLayout(false);
            this.tabPageBmagent.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panelDeliveryAppDdangyo.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.panelDeliveryAppSpecialDelivery.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panelDeliveryAppCoupangEats.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panelDeliveryAppYogiyo.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panelDeliveryAppBaemin.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControlDeliveryApp.ResumeLayout(false);
            this.tabPageLGUOpenApi.ResumeLayout(false);
            this.panelKTCallManager.ResumeLayout(false);
            this.tabPageKTOpenApi.ResumeLayout(false);
            this.tabControlCidOpenApi.ResumeLayout(false);
            this.panelInternetCID.ResumeLayout(false);
            this.panelInternetCID.PerformLayout();
            this.panelCID.ResumeLayout(false);
            this.m_ctrlPanel1.ResumeLayout(false);
            this.m_PaymentDeviceAllSettingPanel.ResumeLayout(false);
            this.panelPaymentMultiBusiness.ResumeLayout(false);
            this.panelPaymentMultiBusiness.PerformLayout();
            this.panelDataManage.ResumeLayout(false);
            this.panelSettingBackup.ResumeLayout(false);
            this.panelVTBar.ResumeLayout(false);
            this.panelSettingDataRestore.ResumeLayout(false);
            this.panelSettingDataRestore.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.panelSettingDataBackup.ResumeLayout(false);
            this.panelSettingDataBackup.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groBoxClassify.ResumeLayout(false);
            this.m_panelReward.ResumeLayout(false);
            this.m_panelReward.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.tabPageMgrBackup.ResumeLayout(false);
            this.tabPageMgrDeliveryBuilding.ResumeLayout(false);
            this.tabPageMgrDeliveryArea.ResumeLayout(false);
            this.tabPageMgrDelMan.ResumeLayout(false);
            this.tabPageMgrDelMan.PerformLayout();
            this.tabPageDeliveryAgency.ResumeLayout(false);
            this.tabPageMgrOrderIn.ResumeLayout(false);
            this.tabPagePrinter.ResumeLayout(false);
            this.tabPageMgrDevice.ResumeLayout(false);
            this.tabPageMgrDevice.PerformLayout();
            this.tabPageMgrMode.ResumeLayout(false);
            this.tabPageMgrMode.PerformLayout();
            this.tabPageMgrShopTable.ResumeLayout(false);
            this.tabPageMgrMyInfo.ResumeLayout(false);
            this.tabPageDisplayMenu.ResumeLayout(false);
            this.tabPageGoodsSet.ResumeLayout(false);
            this.tabPageMgr.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MELTETIX.Library.UIControls.control.ColorButton btnHome;
        private MELTETIX.Library.UIControls.control.ColorButton buttonGotoDdangyoHelp;
    }
}
