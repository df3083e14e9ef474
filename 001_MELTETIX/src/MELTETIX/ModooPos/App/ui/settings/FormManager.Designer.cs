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
            this.tabPageMgr = new System.Windows.Forms.TabControl();
            this.tabPageMgrDelMan = new System.Windows.Forms.TabPage();
            this.groBoxClassify = new System.Windows.Forms.GroupBox();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.rdbWorking = new System.Windows.Forms.RadioButton();
            this.rdbQuit = new System.Windows.Forms.RadioButton();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.tabPageMgrBackup = new System.Windows.Forms.TabPage();
            this.tabPageMgrDeliveryArea = new System.Windows.Forms.TabPage();
            this.tabPageMgrMyInfo = new System.Windows.Forms.TabPage();
            this.btnRegDM = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tbDMContact = new System.Windows.Forms.TextBox();
            this.tbDMname = new System.Windows.Forms.TextBox();
            this.tbDMmemo = new System.Windows.Forms.TextBox();
            this.tbDMno = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdbModWorking = new System.Windows.Forms.RadioButton();
            this.rdbModQuit = new System.Windows.Forms.RadioButton();
            this.txtSEQ = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSrh = new MELTETIX.Library.UIControls.control.ColorButton();
            this.txtSrhWord = new System.Windows.Forms.TextBox();
            this.cboSrhCondition = new System.Windows.Forms.ComboBox();
            this.listViewDeliveryMan = new System.Windows.Forms.ListView();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.txtDeliveryManContact = new System.Windows.Forms.TextBox();
            this.txtDeliveryManName = new System.Windows.Forms.TextBox();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.pbDataRestore = new System.Windows.Forms.ProgressBar();
            this.btnCloudRestoreNow = new MELTETIX.Library.UIControls.control.ColorButton();
            this.btnRestoreNow = new MELTETIX.Library.UIControls.control.ColorButton();
            this.btnRestoreFileDlg = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tbRestorePath = new System.Windows.Forms.TextBox();
            this.btnBackupFldDlg = new MELTETIX.Library.UIControls.control.ColorButton();
            this.pbDataBackup = new System.Windows.Forms.ProgressBar();
            this.btnCloudBackupNow = new MELTETIX.Library.UIControls.control.ColorButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.rdbManual = new System.Windows.Forms.RadioButton();
            this.rdbAutomatic = new System.Windows.Forms.RadioButton();
            this.btnBackupNow = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tbBackupPath = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btnDemoInit = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelVTBar = new System.Windows.Forms.Panel();
            this.pbCloudBackup = new System.Windows.Forms.ProgressBar();
            this.tabPageMgrDeliveryBuilding = new System.Windows.Forms.TabPage();
            this.tabPageMgrShopTable = new System.Windows.Forms.TabPage();
            this.tabPageMgrMode = new System.Windows.Forms.TabPage();
            this.comboBoxDMEmployeeType = new System.Windows.Forms.ComboBox();
            this.comboBoxDeliveryManEmployeeType = new System.Windows.Forms.ComboBox();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.m_panelReward = new System.Windows.Forms.Panel();
            this.m_ebxRewardExpireMonth = new System.Windows.Forms.TextBox();
            this.m_ebxRewardMinUsePoint = new System.Windows.Forms.TextBox();
            this.m_ebxRewardMinMoney = new System.Windows.Forms.TextBox();
            this.m_ebxRewardRatio = new System.Windows.Forms.TextBox();
            this.m_cbxRewardTarget2_Pre = new System.Windows.Forms.CheckBox();
            this.m_cbxRewardTarget2_Card = new System.Windows.Forms.CheckBox();
            this.m_cbxRewardTarget2_Cash = new System.Windows.Forms.CheckBox();
            this.m_cbxRewardTarget_S = new System.Windows.Forms.CheckBox();
            this.m_cbxRewardTarget_D = new System.Windows.Forms.CheckBox();
            this.m_cbxUseRewardSystem = new System.Windows.Forms.CheckBox();
            this.m_btnApplyRewardSystem = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tabPageMgrOrderIn = new System.Windows.Forms.TabPage();
            this.panelInternetCID = new System.Windows.Forms.Panel();
            this.btnCIDConnection = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tbPhoneID = new System.Windows.Forms.TextBox();
            this.tbPhonePW = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.cmbCIDType = new System.Windows.Forms.ComboBox();
            this.labelCIDDescription = new System.Windows.Forms.Label();
            this.labelCIDTitle = new System.Windows.Forms.Label();
            this.labelInternetCIDTitle = new System.Windows.Forms.Label();
            this.labelInternetCIDDescription = new System.Windows.Forms.Label();
            this.panelCID = new System.Windows.Forms.Panel();
            this.labelCIDConnectInfo = new System.Windows.Forms.Label();
            this.tabPageDeliveryAgency = new System.Windows.Forms.TabPage();
            this.panelDeliveryAgency = new System.Windows.Forms.Panel();
            this.buttonConnectDeliveryAgencyAccount = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAgencyUse = new System.Windows.Forms.CheckBox();
            this.labelDeliveryAgencyAccountInformation = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAgencyNotificationSound = new System.Windows.Forms.CheckBox();
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime = new System.Windows.Forms.ComboBox();
            this.labelKTCallManagerDescription = new System.Windows.Forms.Label();
            this.panelKTCallManager = new System.Windows.Forms.Panel();
            this.buttonKTCallManagerConnect = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelKTCallManagerTitle = new System.Windows.Forms.Label();
            this.labelKTCallManagerConnectState = new System.Windows.Forms.Label();
            this.buttonKTCallManagerHelp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKTCallManagerFindPasswd = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKTCallManagerConfig = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKTCallManagerLineJoin = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKTCallManagerRegisterModule = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tabControlDeliveryApp = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelDeliveryAppBaemin = new System.Windows.Forms.Panel();
            this.checkBoxDeliveryAppBaeminNotificationSound = new System.Windows.Forms.CheckBox();
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo = new System.Windows.Forms.Label();
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.buttonGotoBaeminHelp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppBaeminConnectGuide = new System.Windows.Forms.Label();
            this.buttonDeliveryAppBaeminPortInit = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppBaeminOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppBaeminPortAuto = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppBaeminPortInfo = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppUseBaemin = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panelDeliveryAppYogiyo = new System.Windows.Forms.Panel();
            this.checkBoxDeliveryAppYogiyoNotificationSound = new System.Windows.Forms.CheckBox();
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonGotoYogiyoHelpSMS = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppYogiyoOrderSMS = new System.Windows.Forms.CheckBox();
            this.labelDeliveryAppYogiyoConnectGuide = new System.Windows.Forms.Label();
            this.buttonDeliveryAppYogiyoPortInit = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDeliveryAppYogiyoPortAuto = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppYogiyoPortInfo = new System.Windows.Forms.Label();
            this.buttonGotoYogiyoHelpSerialPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppUseYogiyo = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonAppOrderWmpo = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panelDeliveryAppCoupangEats = new System.Windows.Forms.Panel();
            this.checkBoxDeliveryAppCoupangEatsNotificationSound = new System.Windows.Forms.CheckBox();
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo = new System.Windows.Forms.Label();
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.buttonGotoCoupangEatsHelp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppCoupangEatsConnectGuide = new System.Windows.Forms.Label();
            this.buttonDeliveryAppCoupangEatsPortInit = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppCoupangEatsPortAuto = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryAppCoupangEatsPortInfo = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppUseCoupangEats = new System.Windows.Forms.CheckBox();
            this.buttonConnectCidSunpo = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonConnectCidSpeedBureumi = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonConnectCidCallStar = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppWmpoNotificationSound = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppBaeminUsePhysicalPort = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort = new System.Windows.Forms.CheckBox();
            this.buttonBringToFrontTop = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelVirtualSerialPort = new System.Windows.Forms.Label();
            this.comboBoxVirtualSerialPort = new System.Windows.Forms.ComboBox();
            this.labelVirtualSerialPortSub = new System.Windows.Forms.Label();
            this.comboBoxVirtualSerialPortSub = new System.Windows.Forms.ComboBox();
            this.buttonInstallFabulaTechVirtualSerialPortControl = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxUseFullScreenMaximize = new System.Windows.Forms.CheckBox();
            this.checkBoxMoveToOrderWhenCall = new System.Windows.Forms.CheckBox();
            this.checkBoxUseBaeminOrder = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panelDeliveryAppSpecialDelivery = new System.Windows.Forms.Panel();
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound = new System.Windows.Forms.CheckBox();
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo = new System.Windows.Forms.Label();
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppSpecialDeliveryPortInit = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.labelDeliveryAppSpecialDeliveryPortInfo = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppUseSpecialDelivery = new System.Windows.Forms.CheckBox();
            this.checkBoxUseBaeminOrderDeliveryAgency = new System.Windows.Forms.CheckBox();
            this.labelDeliveryAppSpecialDeliveryConnectGuide = new System.Windows.Forms.Label();
            this.checkBoxUseCustomerScreen = new System.Windows.Forms.CheckBox();
            this.labelAppOrderAnalysisVersion = new System.Windows.Forms.Label();
            this.buttonLaboratory = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderSheetProcessSetting = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxUseOrderServer = new System.Windows.Forms.CheckBox();
            this.comboBoxAddressMode = new System.Windows.Forms.ComboBox();
            this.buttonOrderServerReConnect = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxStartUpDashboard = new System.Windows.Forms.CheckBox();
            this.checkBoxStartUpAutoRun = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryFeePreview = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveLastLocation = new System.Windows.Forms.CheckBox();
            this.comboBoxCallDeliveryAgencyAfterOrder = new System.Windows.Forms.ComboBox();
            this.buttonDeliveryAppBaeminNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDeliveryAppYogiyoNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDeliveryAppWmpoNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelDataManage = new System.Windows.Forms.Panel();
            this.buttonDataCleaning = new MELTETIX.Library.UIControls.control.ColorButton();
            this.comboBoxDataRetention = new System.Windows.Forms.ComboBox();
            this.labelLastDataRetentionDateTime = new System.Windows.Forms.Label();
            this.tabPageMgrDevice = new System.Windows.Forms.TabPage();
            this.m_PaymentDeviceAllSettingPanel = new System.Windows.Forms.Panel();
            this.m_lboxCompany = new System.Windows.Forms.ListBox();
            this.m_TestPaymentConnectBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_PaymentPortLbl = new System.Windows.Forms.Label();
            this.m_PaymentPortCbx = new System.Windows.Forms.ComboBox();
            this.m_strDeviceNo = new System.Windows.Forms.TextBox();
            this.m_lblDeviceNo = new System.Windows.Forms.Label();
            this.m_tbExplain = new System.Windows.Forms.TextBox();
            this.m_SavePaymentSettingBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_PaymentDeviceInfoLbl = new System.Windows.Forms.Label();
            this.m_PaymentDetailDeviceInfoRadio01 = new System.Windows.Forms.RadioButton();
            this.m_PaymentDetailDeviceInfoRadio00 = new System.Windows.Forms.RadioButton();
            this.m_PaymentDeviceSetBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_PaymentBaudRateLbl = new System.Windows.Forms.Label();
            this.m_PaymentBaudRateCbx = new System.Windows.Forms.ComboBox();
            this.m_PaymentDetailDeviceInfoRadio02 = new System.Windows.Forms.RadioButton();
            this.m_ShowDeviceManagerBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.textBoxOrderServerIpAddress = new System.Windows.Forms.TextBox();
            this.tabPageGoodsSet = new System.Windows.Forms.TabPage();
            this.tabPageDisplayMenu = new System.Windows.Forms.TabPage();
            this.chkboxUseLastMemo = new System.Windows.Forms.CheckBox();
            this.txtMemoText6 = new System.Windows.Forms.TextBox();
            this.btnMemoSave6 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.txtMemoText5 = new System.Windows.Forms.TextBox();
            this.btnMemoSave1 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.txtMemoText4 = new System.Windows.Forms.TextBox();
            this.btnMemoSave2 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.txtMemoText3 = new System.Windows.Forms.TextBox();
            this.btnMemoSave3 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.txtMemoText2 = new System.Windows.Forms.TextBox();
            this.btnMemoSave4 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.txtMemoText1 = new System.Windows.Forms.TextBox();
            this.btnMemoSave5 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxUsePaymentChangeReason = new System.Windows.Forms.CheckBox();
            this.checkBoxUseOrderCancelReason = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.rdoDelivReceipt = new System.Windows.Forms.RadioButton();
            this.rdoDelivOption = new System.Windows.Forms.RadioButton();
            this.btnPhonePadR = new MELTETIX.Library.UIControls.control.ColorButton();
            this.chkRecoveryPlateAlways = new System.Windows.Forms.CheckBox();
            this.chkRecoveryPlate = new System.Windows.Forms.CheckBox();
            this.btnPhonePadL = new MELTETIX.Library.UIControls.control.ColorButton();
            this.pbPhoneNumPad = new System.Windows.Forms.PictureBox();
            this.btnRunScreenKeyboard = new MELTETIX.Library.UIControls.control.ColorButton();
            this.chkRunScreenKeyboard = new System.Windows.Forms.CheckBox();
            this.buttonSettingRestore = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonSettingBackup = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxSortOrderGoodsOption = new System.Windows.Forms.CheckBox();
            this.checkBoxSortOrderGoods = new System.Windows.Forms.CheckBox();
            this.labelDeviceId = new System.Windows.Forms.Label();
            this.tabPagePrinter = new System.Windows.Forms.TabPage();
            this.m_ctrlSelectPrintCbx = new System.Windows.Forms.ComboBox();
            this.m_ctrlTestPaymentPrintBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_ctrlShopReceiptChkBox = new System.Windows.Forms.CheckBox();
            this.m_ctrlDeliveryReceiptChkBox = new System.Windows.Forms.CheckBox();
            this.btnPrepaidCompanyEdit = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_ctrlPanel1 = new System.Windows.Forms.Panel();
            this.m_ctrlOpenMethodCbx = new System.Windows.Forms.ComboBox();
            this.m_ctrlOnlyCashOptnSwitch = new MELTETIX.Library.UIControls.control.OnOffSwitch();
            this.labelExchangeBoxCashOnly = new System.Windows.Forms.Label();
            this.m_ctrlAutoPaymentSwitch = new MELTETIX.Library.UIControls.control.OnOffSwitch();
            this.m_ctrlOpenTestBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_ctrlComPortBaudRateCbx = new System.Windows.Forms.ComboBox();
            this.m_ctrlComPortCbx = new System.Windows.Forms.ComboBox();
            this.m_ctrlBoxUseMethodSwitch = new MELTETIX.Library.UIControls.control.OnOffSwitch();
            this.labelSyncSettingDateTime = new System.Windows.Forms.Label();
            this.comboBoxDefaultOrderList = new System.Windows.Forms.ComboBox();
            this.checkBoxUseOrderModeKiosk = new System.Windows.Forms.CheckBox();
            this.checkBoxUseOrderModeTogo = new System.Windows.Forms.CheckBox();
            this.checkBoxUseOrderModeDelivery = new System.Windows.Forms.CheckBox();
            this.checkBoxUseOrderModeShop = new System.Windows.Forms.CheckBox();
            this.checkBoxPrepaymentOrder = new System.Windows.Forms.CheckBox();
            this.buttonSalesSettings = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelMateConnect = new System.Windows.Forms.Panel();
            this.buttonMateConnectDownload = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxMateConnectUse = new System.Windows.Forms.CheckBox();
            this.buttonCallTextSetting = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonToastShowSetting = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxPrepaymentOrderKeep = new System.Windows.Forms.CheckBox();
            this.textBoxOffPG = new System.Windows.Forms.TextBox();
            this.labelOffPG = new System.Windows.Forms.Label();
            this.panelPaymentMultiBusiness = new System.Windows.Forms.Panel();
            this.labelTitlePaymentMultiBusinessNumber = new System.Windows.Forms.Label();
            this.textBoxPaymentMultiBusinessNumber = new System.Windows.Forms.TextBox();
            this.checkBoxPaymentMultiBusiness = new System.Windows.Forms.CheckBox();
            this.onOffSwitchCashReceipVoluntary = new MELTETIX.Library.UIControls.control.OnOffSwitch();
            this.checkBoxMateConnectAlwaysRequestOrderInfo = new System.Windows.Forms.CheckBox();
            this.panelSettingDataRestore = new System.Windows.Forms.Panel();
            this.panelSettingDataBackup = new System.Windows.Forms.Panel();
            this.comboBoxOrderServerReconnectTimout = new System.Windows.Forms.ComboBox();
            this.checkBoxUseBarcodeReader = new System.Windows.Forms.CheckBox();
            this.buttonMultiVanUpdate = new MELTETIX.Library.UIControls.control.ColorButton();
            this.comboBoxUserButton = new System.Windows.Forms.ComboBox();
            this.buttonOrderListScreenSetting = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tabControlCidOpenApi = new System.Windows.Forms.TabControl();
            this.tabPageKTOpenApi = new System.Windows.Forms.TabPage();
            this.tabPageLGUOpenApi = new System.Windows.Forms.TabPage();
            this.labelLGUOpenApiConnectState = new System.Windows.Forms.Label();
            this.buttonLGUOpenApiConnect = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.panelDeliveryAppDdangyo = new System.Windows.Forms.Panel();
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryAppDdangyoNotificationSound = new System.Windows.Forms.CheckBox();
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo = new System.Windows.Forms.Label();
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint = new System.Windows.Forms.Button();
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.labelDeliveryAppDdangyoConnectGuide = new System.Windows.Forms.Label();
            this.buttonDeliveryAppDdangyoPortInit = new System.Windows.Forms.Button();
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppDdangyoPortAuto = new System.Windows.Forms.Button();
            this.labelDeliveryAppDdangyoPortInfo = new System.Windows.Forms.Label();
            this.checkBoxDeliveryAppUseDdangyo = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppDdangyoNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppUseBmagent = new System.Windows.Forms.CheckBox();
            this.panelDeliveryAppBmagent = new System.Windows.Forms.Panel();
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop = new System.Windows.Forms.CheckBox();
            this.buttonDeliveryAppBmagentNotificationSoundPlay = new MELTETIX.Library.UIControls.control.ColorButton();
            this.checkBoxDeliveryAppBmagentNotificationSound = new System.Windows.Forms.CheckBox();
            this.buttonBmagentRun = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonBmagentSettingShow = new MELTETIX.Library.UIControls.control.ColorButton();
            this.btnHome = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonGotoDdangyoHelp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.tabPageMgr.SuspendLayout();
            this.tabPageMgrDelMan.SuspendLayout();
            this.groBoxClassify.SuspendLayout();
            this.tabPageMgrBackup.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPageMgrMode.SuspendLayout();
            this.m_panelReward.SuspendLayout();
            this.tabPageMgrOrderIn.SuspendLayout();
            this.panelInternetCID.SuspendLayout();
            this.panelCID.SuspendLayout();
            this.tabPageDeliveryAgency.SuspendLayout();
            this.panelDeliveryAgency.SuspendLayout();
            this.panelKTCallManager.SuspendLayout();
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
            this.panelDataManage.SuspendLayout();
            this.tabPageMgrDevice.SuspendLayout();
            this.m_PaymentDeviceAllSettingPanel.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.m_ctrlPanel1.SuspendLayout();
            this.panelMateConnect.SuspendLayout();
            this.panelPaymentMultiBusiness.SuspendLayout();
            this.panelSettingDataRestore.SuspendLayout();
            this.panelSettingDataBackup.SuspendLayout();
            this.tabControlCidOpenApi.SuspendLayout();
            this.tabPageKTOpenApi.SuspendLayout();
            this.tabPageLGUOpenApi.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panelDeliveryAppDdangyo.SuspendLayout();
            this.panelDeliveryAppBmagent.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageMgr
            // 
            this.tabPageMgr.Controls.Add(this.tabPageGoodsSet);
            this.tabPageMgr.Controls.Add(this.tabPageDisplayMenu);
            this.tabPageMgr.Controls.Add(this.tabPageMgrMyInfo);
            this.tabPageMgr.Controls.Add(this.tabPageMgrShopTable);
            this.tabPageMgr.Controls.Add(this.tabPageMgrMode);
            this.tabPageMgr.Controls.Add(this.tabPageMgrDevice);
            this.tabPageMgr.Controls.Add(this.tabPagePrinter);
            this.tabPageMgr.Controls.Add(this.tabPageMgrOrderIn);
            this.tabPageMgr.Controls.Add(this.tabPageDeliveryAgency);
            this.tabPageMgr.Controls.Add(this.tabPageMgrDelMan);
            this.tabPageMgr.Controls.Add(this.tabPageMgrDeliveryArea);
            this.tabPageMgr.Controls.Add(this.tabPageMgrDeliveryBuilding);
            this.tabPageMgr.Controls.Add(this.tabPageMgrBackup);
            this.tabPageMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageMgr.Name = "tabPageMgr";
            this.tabPageMgr.TabIndex = 0;
            this.tabPageMgr.SelectedIndexChanged += new System.EventHandler(this.tabControlManager_SelectedIndexChanged);
            // 
            // tabPageMgrDelMan
            // 
            this.tabPageMgrDelMan.Controls.Add(this.groBoxClassify);
            this.tabPageMgrDelMan.Controls.Add(this.txtMemo);
            this.tabPageMgrDelMan.Controls.Add(this.btnRegDM);
            this.tabPageMgrDelMan.Controls.Add(this.tbDMContact);
            this.tabPageMgrDelMan.Controls.Add(this.tbDMname);
            this.tabPageMgrDelMan.Controls.Add(this.tbDMmemo);
            this.tabPageMgrDelMan.Controls.Add(this.tbDMno);
            this.tabPageMgrDelMan.Controls.Add(this.groupBox5);
            this.tabPageMgrDelMan.Controls.Add(this.txtSEQ);
            this.tabPageMgrDelMan.Controls.Add(this.panel4);
            this.tabPageMgrDelMan.Controls.Add(this.btnSrh);
            this.tabPageMgrDelMan.Controls.Add(this.txtSrhWord);
            this.tabPageMgrDelMan.Controls.Add(this.cboSrhCondition);
            this.tabPageMgrDelMan.Controls.Add(this.listViewDeliveryMan);
            this.tabPageMgrDelMan.Controls.Add(this.txtDeliveryManContact);
            this.tabPageMgrDelMan.Controls.Add(this.txtDeliveryManName);
            this.tabPageMgrDelMan.Controls.Add(this.comboBoxDMEmployeeType);
            this.tabPageMgrDelMan.Controls.Add(this.comboBoxDeliveryManEmployeeType);
            this.tabPageMgrDelMan.Name = "tabPageMgrDelMan";
            this.tabPageMgrDelMan.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrDelMan.AutoScroll = true;
            this.tabPageMgrDelMan.Text = "배달원 관리";
            // 
            // groBoxClassify
            // 
            this.groBoxClassify.Controls.Add(this.rdbAll);
            this.groBoxClassify.Controls.Add(this.rdbWorking);
            this.groBoxClassify.Controls.Add(this.rdbQuit);
            this.groBoxClassify.Location = new System.Drawing.Point(10, 10);
            this.groBoxClassify.Name = "groBoxClassify";
            this.groBoxClassify.Size = new System.Drawing.Size(980, 56);
            this.groBoxClassify.Text = "";
            // 
            // rdbAll
            // 
            this.rdbAll.Location = new System.Drawing.Point(10, 10);
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.Size = new System.Drawing.Size(200, 26);
            this.rdbAll.Text = "";
            this.rdbAll.TabIndex = 1;
            this.rdbAll.UseVisualStyleBackColor = true;
            this.rdbAll.CheckedChanged += new System.EventHandler(this.rdbAll_CheckedChanged);
            // 
            // rdbWorking
            // 
            this.rdbWorking.Location = new System.Drawing.Point(218, 10);
            this.rdbWorking.Name = "rdbWorking";
            this.rdbWorking.Size = new System.Drawing.Size(200, 26);
            this.rdbWorking.Text = "";
            this.rdbWorking.TabIndex = 2;
            this.rdbWorking.UseVisualStyleBackColor = true;
            this.rdbWorking.CheckedChanged += new System.EventHandler(this.rdbWorking_CheckedChanged);
            // 
            // rdbQuit
            // 
            this.rdbQuit.Location = new System.Drawing.Point(426, 10);
            this.rdbQuit.Name = "rdbQuit";
            this.rdbQuit.Size = new System.Drawing.Size(200, 26);
            this.rdbQuit.Text = "";
            this.rdbQuit.TabIndex = 3;
            this.rdbQuit.UseVisualStyleBackColor = true;
            this.rdbQuit.CheckedChanged += new System.EventHandler(this.rdbQuit_CheckedChanged);
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(10, 74);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(180, 25);
            this.txtMemo.TabIndex = 4;
            // 
            // tabPageMgrBackup
            // 
            this.tabPageMgrBackup.Controls.Add(this.pbDataRestore);
            this.tabPageMgrBackup.Controls.Add(this.btnCloudRestoreNow);
            this.tabPageMgrBackup.Controls.Add(this.btnRestoreNow);
            this.tabPageMgrBackup.Controls.Add(this.btnRestoreFileDlg);
            this.tabPageMgrBackup.Controls.Add(this.tbRestorePath);
            this.tabPageMgrBackup.Controls.Add(this.btnBackupFldDlg);
            this.tabPageMgrBackup.Controls.Add(this.pbDataBackup);
            this.tabPageMgrBackup.Controls.Add(this.btnCloudBackupNow);
            this.tabPageMgrBackup.Controls.Add(this.groupBox9);
            this.tabPageMgrBackup.Controls.Add(this.btnBackupNow);
            this.tabPageMgrBackup.Controls.Add(this.tbBackupPath);
            this.tabPageMgrBackup.Controls.Add(this.label29);
            this.tabPageMgrBackup.Controls.Add(this.btnDemoInit);
            this.tabPageMgrBackup.Controls.Add(this.panelVTBar);
            this.tabPageMgrBackup.Controls.Add(this.pbCloudBackup);
            this.tabPageMgrBackup.Controls.Add(this.panelDataManage);
            this.tabPageMgrBackup.Controls.Add(this.labelSyncSettingDateTime);
            this.tabPageMgrBackup.Controls.Add(this.panelSettingDataRestore);
            this.tabPageMgrBackup.Controls.Add(this.panelSettingDataBackup);
            this.tabPageMgrBackup.Name = "tabPageMgrBackup";
            this.tabPageMgrBackup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrBackup.AutoScroll = true;
            this.tabPageMgrBackup.Text = "백업/복구";
            // 
            // tabPageMgrDeliveryArea
            // 
            this.tabPageMgrDeliveryArea.Name = "tabPageMgrDeliveryArea";
            this.tabPageMgrDeliveryArea.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrDeliveryArea.AutoScroll = true;
            this.tabPageMgrDeliveryArea.Text = "배달 지역 설정";
            // 
            // tabPageMgrMyInfo
            // 
            this.tabPageMgrMyInfo.Name = "tabPageMgrMyInfo";
            this.tabPageMgrMyInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrMyInfo.AutoScroll = true;
            this.tabPageMgrMyInfo.Text = "내정보관리";
            // 
            // btnRegDM
            // 
            this.btnRegDM.Location = new System.Drawing.Point(198, 74);
            this.btnRegDM.Name = "btnRegDM";
            this.btnRegDM.Size = new System.Drawing.Size(150, 36);
            this.btnRegDM.Text = "";
            this.btnRegDM.TabIndex = 5;
            this.btnRegDM.UseVisualStyleBackColor = true;
            this.btnRegDM.Click += new System.EventHandler(this.btnRegDM_Click);
            // 
            // tbDMContact
            // 
            this.tbDMContact.Location = new System.Drawing.Point(356, 74);
            this.tbDMContact.Name = "tbDMContact";
            this.tbDMContact.Size = new System.Drawing.Size(180, 25);
            this.tbDMContact.TabIndex = 6;
            // 
            // tbDMname
            // 
            this.tbDMname.Location = new System.Drawing.Point(544, 74);
            this.tbDMname.Name = "tbDMname";
            this.tbDMname.Size = new System.Drawing.Size(180, 25);
            this.tbDMname.TabIndex = 7;
            // 
            // tbDMmemo
            // 
            this.tbDMmemo.Location = new System.Drawing.Point(732, 74);
            this.tbDMmemo.Name = "tbDMmemo";
            this.tbDMmemo.Size = new System.Drawing.Size(180, 25);
            this.tbDMmemo.TabIndex = 8;
            // 
            // tbDMno
            // 
            this.tbDMno.Location = new System.Drawing.Point(10, 116);
            this.tbDMno.Name = "tbDMno";
            this.tbDMno.Size = new System.Drawing.Size(180, 25);
            this.tbDMno.TabIndex = 9;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rdbModWorking);
            this.groupBox5.Controls.Add(this.rdbModQuit);
            this.groupBox5.Location = new System.Drawing.Point(10, 147);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(980, 56);
            this.groupBox5.Text = "";
            // 
            // rdbModWorking
            // 
            this.rdbModWorking.Location = new System.Drawing.Point(10, 10);
            this.rdbModWorking.Name = "rdbModWorking";
            this.rdbModWorking.Size = new System.Drawing.Size(200, 26);
            this.rdbModWorking.Text = "";
            this.rdbModWorking.TabIndex = 10;
            this.rdbModWorking.UseVisualStyleBackColor = true;
            // 
            // rdbModQuit
            // 
            this.rdbModQuit.Location = new System.Drawing.Point(218, 10);
            this.rdbModQuit.Name = "rdbModQuit";
            this.rdbModQuit.Size = new System.Drawing.Size(200, 26);
            this.rdbModQuit.Text = "";
            this.rdbModQuit.TabIndex = 11;
            this.rdbModQuit.UseVisualStyleBackColor = true;
            // 
            // txtSEQ
            // 
            this.txtSEQ.Location = new System.Drawing.Point(10, 211);
            this.txtSEQ.Name = "txtSEQ";
            this.txtSEQ.Size = new System.Drawing.Size(180, 25);
            this.txtSEQ.TabIndex = 12;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(10, 242);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(980, 30);
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // btnSrh
            // 
            this.btnSrh.Location = new System.Drawing.Point(10, 280);
            this.btnSrh.Name = "btnSrh";
            this.btnSrh.Size = new System.Drawing.Size(150, 36);
            this.btnSrh.Text = "";
            this.btnSrh.TabIndex = 13;
            this.btnSrh.UseVisualStyleBackColor = true;
            this.btnSrh.Click += new System.EventHandler(this.btnSrh_Click);
            // 
            // txtSrhWord
            // 
            this.txtSrhWord.Location = new System.Drawing.Point(168, 280);
            this.txtSrhWord.Name = "txtSrhWord";
            this.txtSrhWord.Size = new System.Drawing.Size(180, 25);
            this.txtSrhWord.TabIndex = 14;
            this.txtSrhWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSrhWord_KeyPress);
            // 
            // cboSrhCondition
            // 
            this.cboSrhCondition.Location = new System.Drawing.Point(356, 280);
            this.cboSrhCondition.Name = "cboSrhCondition";
            this.cboSrhCondition.Size = new System.Drawing.Size(180, 25);
            this.cboSrhCondition.TabIndex = 15;
            // 
            // listViewDeliveryMan
            // 
            this.listViewDeliveryMan.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.chNo, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6, this.columnHeader7, this.columnHeader8});
            this.listViewDeliveryMan.View = System.Windows.Forms.View.Details;
            this.listViewDeliveryMan.FullRowSelect = true;
            this.listViewDeliveryMan.Location = new System.Drawing.Point(10, 322);
            this.listViewDeliveryMan.Name = "listViewDeliveryMan";
            this.listViewDeliveryMan.Size = new System.Drawing.Size(700, 260);
            this.listViewDeliveryMan.TabIndex = 16;
            this.listViewDeliveryMan.SelectedIndexChanged += new System.EventHandler(this.listViewDeliveryMan_SelectedIndexChanged);
            // 
            // chNo
            // 
            this.chNo.Text = "번호";
            this.chNo.Width = 100;
            // 
            // txtDeliveryManContact
            // 
            this.txtDeliveryManContact.Location = new System.Drawing.Point(718, 322);
            this.txtDeliveryManContact.Name = "txtDeliveryManContact";
            this.txtDeliveryManContact.Size = new System.Drawing.Size(180, 25);
            this.txtDeliveryManContact.TabIndex = 17;
            this.txtDeliveryManContact.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeliveryManContact_KeyPress);
            // 
            // txtDeliveryManName
            // 
            this.txtDeliveryManName.Location = new System.Drawing.Point(10, 588);
            this.txtDeliveryManName.Name = "txtDeliveryManName";
            this.txtDeliveryManName.Size = new System.Drawing.Size(180, 25);
            this.txtDeliveryManName.TabIndex = 18;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "배달원명";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "연락처";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "등록일";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "상태";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "비고";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "재직";
            this.columnHeader7.Width = 100;
            // 
            // pbDataRestore
            // 
            this.pbDataRestore.Location = new System.Drawing.Point(10, 10);
            this.pbDataRestore.Name = "pbDataRestore";
            this.pbDataRestore.Size = new System.Drawing.Size(320, 20);
            // 
            // btnCloudRestoreNow
            // 
            this.btnCloudRestoreNow.Location = new System.Drawing.Point(338, 10);
            this.btnCloudRestoreNow.Name = "btnCloudRestoreNow";
            this.btnCloudRestoreNow.Size = new System.Drawing.Size(150, 36);
            this.btnCloudRestoreNow.Text = "";
            this.btnCloudRestoreNow.TabIndex = 19;
            this.btnCloudRestoreNow.UseVisualStyleBackColor = true;
            this.btnCloudRestoreNow.Click += new System.EventHandler(this.btnCloudRestoreNow_Click);
            // 
            // btnRestoreNow
            // 
            this.btnRestoreNow.Location = new System.Drawing.Point(496, 10);
            this.btnRestoreNow.Name = "btnRestoreNow";
            this.btnRestoreNow.Size = new System.Drawing.Size(150, 36);
            this.btnRestoreNow.Text = "";
            this.btnRestoreNow.TabIndex = 20;
            this.btnRestoreNow.UseVisualStyleBackColor = true;
            this.btnRestoreNow.Click += new System.EventHandler(this.btnRestoreNow_Click);
            // 
            // btnRestoreFileDlg
            // 
            this.btnRestoreFileDlg.Location = new System.Drawing.Point(654, 10);
            this.btnRestoreFileDlg.Name = "btnRestoreFileDlg";
            this.btnRestoreFileDlg.Size = new System.Drawing.Size(150, 36);
            this.btnRestoreFileDlg.Text = "";
            this.btnRestoreFileDlg.TabIndex = 21;
            this.btnRestoreFileDlg.UseVisualStyleBackColor = true;
            this.btnRestoreFileDlg.Click += new System.EventHandler(this.btnRestoreFilDlg_Click);
            // 
            // tbRestorePath
            // 
            this.tbRestorePath.Location = new System.Drawing.Point(10, 52);
            this.tbRestorePath.Name = "tbRestorePath";
            this.tbRestorePath.Size = new System.Drawing.Size(180, 25);
            this.tbRestorePath.TabIndex = 22;
            // 
            // btnBackupFldDlg
            // 
            this.btnBackupFldDlg.Location = new System.Drawing.Point(198, 52);
            this.btnBackupFldDlg.Name = "btnBackupFldDlg";
            this.btnBackupFldDlg.Size = new System.Drawing.Size(150, 36);
            this.btnBackupFldDlg.Text = "";
            this.btnBackupFldDlg.TabIndex = 23;
            this.btnBackupFldDlg.UseVisualStyleBackColor = true;
            this.btnBackupFldDlg.Click += new System.EventHandler(this.btnBackupFldDlg_Click);
            // 
            // pbDataBackup
            // 
            this.pbDataBackup.Location = new System.Drawing.Point(356, 52);
            this.pbDataBackup.Name = "pbDataBackup";
            this.pbDataBackup.Size = new System.Drawing.Size(320, 20);
            // 
            // btnCloudBackupNow
            // 
            this.btnCloudBackupNow.Location = new System.Drawing.Point(684, 52);
            this.btnCloudBackupNow.Name = "btnCloudBackupNow";
            this.btnCloudBackupNow.Size = new System.Drawing.Size(150, 36);
            this.btnCloudBackupNow.Text = "";
            this.btnCloudBackupNow.TabIndex = 24;
            this.btnCloudBackupNow.UseVisualStyleBackColor = true;
            this.btnCloudBackupNow.Click += new System.EventHandler(this.btnCloudBackupNow_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.rdbManual);
            this.groupBox9.Controls.Add(this.rdbAutomatic);
            this.groupBox9.Location = new System.Drawing.Point(10, 94);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(980, 56);
            this.groupBox9.Text = "";
            // 
            // rdbManual
            // 
            this.rdbManual.Location = new System.Drawing.Point(10, 10);
            this.rdbManual.Name = "rdbManual";
            this.rdbManual.Size = new System.Drawing.Size(200, 26);
            this.rdbManual.Text = "";
            this.rdbManual.TabIndex = 25;
            this.rdbManual.UseVisualStyleBackColor = true;
            this.rdbManual.CheckedChanged += new System.EventHandler(this.rdbManual_CheckedChanged);
            // 
            // rdbAutomatic
            // 
            this.rdbAutomatic.Location = new System.Drawing.Point(218, 10);
            this.rdbAutomatic.Name = "rdbAutomatic";
            this.rdbAutomatic.Size = new System.Drawing.Size(200, 26);
            this.rdbAutomatic.Text = "";
            this.rdbAutomatic.TabIndex = 26;
            this.rdbAutomatic.UseVisualStyleBackColor = true;
            this.rdbAutomatic.CheckedChanged += new System.EventHandler(this.rdbAutomatic_CheckedChanged);
            // 
            // btnBackupNow
            // 
            this.btnBackupNow.Location = new System.Drawing.Point(10, 158);
            this.btnBackupNow.Name = "btnBackupNow";
            this.btnBackupNow.Size = new System.Drawing.Size(150, 36);
            this.btnBackupNow.Text = "";
            this.btnBackupNow.TabIndex = 27;
            this.btnBackupNow.UseVisualStyleBackColor = true;
            this.btnBackupNow.Click += new System.EventHandler(this.btnBackupNow_Click);
            // 
            // tbBackupPath
            // 
            this.tbBackupPath.Location = new System.Drawing.Point(168, 158);
            this.tbBackupPath.Name = "tbBackupPath";
            this.tbBackupPath.Size = new System.Drawing.Size(180, 25);
            this.tbBackupPath.TabIndex = 28;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(356, 158);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(220, 24);
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label29.Click += new System.EventHandler(this.label29_Click);
            // 
            // btnDemoInit
            // 
            this.btnDemoInit.Location = new System.Drawing.Point(584, 158);
            this.btnDemoInit.Name = "btnDemoInit";
            this.btnDemoInit.Size = new System.Drawing.Size(150, 36);
            this.btnDemoInit.Text = "";
            this.btnDemoInit.TabIndex = 29;
            this.btnDemoInit.UseVisualStyleBackColor = true;
            this.btnDemoInit.Click += new System.EventHandler(this.btnDemoInit_Click);
            // 
            // panelVTBar
            // 
            this.panelVTBar.Location = new System.Drawing.Point(10, 200);
            this.panelVTBar.Name = "panelVTBar";
            this.panelVTBar.Size = new System.Drawing.Size(980, 30);
            // 
            // pbCloudBackup
            // 
            this.pbCloudBackup.Location = new System.Drawing.Point(10, 238);
            this.pbCloudBackup.Name = "pbCloudBackup";
            this.pbCloudBackup.Size = new System.Drawing.Size(320, 20);
            // 
            // tabPageMgrDeliveryBuilding
            // 
            this.tabPageMgrDeliveryBuilding.Name = "tabPageMgrDeliveryBuilding";
            this.tabPageMgrDeliveryBuilding.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrDeliveryBuilding.AutoScroll = true;
            this.tabPageMgrDeliveryBuilding.Text = "배달 아파트 관리";
            // 
            // tabPageMgrShopTable
            // 
            this.tabPageMgrShopTable.Name = "tabPageMgrShopTable";
            this.tabPageMgrShopTable.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrShopTable.AutoScroll = true;
            this.tabPageMgrShopTable.Text = "좌석 설정";
            // 
            // tabPageMgrMode
            // 
            this.tabPageMgrMode.Controls.Add(this.m_panelReward);
            this.tabPageMgrMode.Controls.Add(this.m_cbxUseRewardSystem);
            this.tabPageMgrMode.Controls.Add(this.m_btnApplyRewardSystem);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseFullScreenMaximize);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseCustomerScreen);
            this.tabPageMgrMode.Controls.Add(this.buttonLaboratory);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseOrderServer);
            this.tabPageMgrMode.Controls.Add(this.comboBoxAddressMode);
            this.tabPageMgrMode.Controls.Add(this.buttonOrderServerReConnect);
            this.tabPageMgrMode.Controls.Add(this.checkBoxStartUpDashboard);
            this.tabPageMgrMode.Controls.Add(this.checkBoxStartUpAutoRun);
            this.tabPageMgrMode.Controls.Add(this.checkBoxSaveLastLocation);
            this.tabPageMgrMode.Controls.Add(this.textBoxOrderServerIpAddress);
            this.tabPageMgrMode.Controls.Add(this.chkboxUseLastMemo);
            this.tabPageMgrMode.Controls.Add(this.txtMemoText6);
            this.tabPageMgrMode.Controls.Add(this.btnMemoSave6);
            this.tabPageMgrMode.Controls.Add(this.txtMemoText5);
            this.tabPageMgrMode.Controls.Add(this.btnMemoSave1);
            this.tabPageMgrMode.Controls.Add(this.txtMemoText4);
            this.tabPageMgrMode.Controls.Add(this.btnMemoSave2);
            this.tabPageMgrMode.Controls.Add(this.txtMemoText3);
            this.tabPageMgrMode.Controls.Add(this.btnMemoSave3);
            this.tabPageMgrMode.Controls.Add(this.txtMemoText2);
            this.tabPageMgrMode.Controls.Add(this.btnMemoSave4);
            this.tabPageMgrMode.Controls.Add(this.txtMemoText1);
            this.tabPageMgrMode.Controls.Add(this.btnMemoSave5);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUsePaymentChangeReason);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseOrderCancelReason);
            this.tabPageMgrMode.Controls.Add(this.groupBox11);
            this.tabPageMgrMode.Controls.Add(this.btnPhonePadR);
            this.tabPageMgrMode.Controls.Add(this.chkRecoveryPlateAlways);
            this.tabPageMgrMode.Controls.Add(this.chkRecoveryPlate);
            this.tabPageMgrMode.Controls.Add(this.btnPhonePadL);
            this.tabPageMgrMode.Controls.Add(this.pbPhoneNumPad);
            this.tabPageMgrMode.Controls.Add(this.btnRunScreenKeyboard);
            this.tabPageMgrMode.Controls.Add(this.chkRunScreenKeyboard);
            this.tabPageMgrMode.Controls.Add(this.checkBoxSortOrderGoodsOption);
            this.tabPageMgrMode.Controls.Add(this.checkBoxSortOrderGoods);
            this.tabPageMgrMode.Controls.Add(this.labelDeviceId);
            this.tabPageMgrMode.Controls.Add(this.comboBoxDefaultOrderList);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseOrderModeKiosk);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseOrderModeTogo);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseOrderModeDelivery);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseOrderModeShop);
            this.tabPageMgrMode.Controls.Add(this.checkBoxPrepaymentOrder);
            this.tabPageMgrMode.Controls.Add(this.buttonSalesSettings);
            this.tabPageMgrMode.Controls.Add(this.buttonCallTextSetting);
            this.tabPageMgrMode.Controls.Add(this.buttonToastShowSetting);
            this.tabPageMgrMode.Controls.Add(this.checkBoxPrepaymentOrderKeep);
            this.tabPageMgrMode.Controls.Add(this.onOffSwitchCashReceipVoluntary);
            this.tabPageMgrMode.Controls.Add(this.comboBoxOrderServerReconnectTimout);
            this.tabPageMgrMode.Controls.Add(this.checkBoxUseBarcodeReader);
            this.tabPageMgrMode.Controls.Add(this.comboBoxUserButton);
            this.tabPageMgrMode.Controls.Add(this.buttonOrderListScreenSetting);
            this.tabPageMgrMode.Name = "tabPageMgrMode";
            this.tabPageMgrMode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrMode.AutoScroll = true;
            this.tabPageMgrMode.Text = "환경설정";
            this.tabPageMgrMode.Click += new System.EventHandler(this.tabPageMgrMode_Click);
            // 
            // comboBoxDMEmployeeType
            // 
            this.comboBoxDMEmployeeType.Location = new System.Drawing.Point(198, 588);
            this.comboBoxDMEmployeeType.Name = "comboBoxDMEmployeeType";
            this.comboBoxDMEmployeeType.Size = new System.Drawing.Size(180, 25);
            this.comboBoxDMEmployeeType.TabIndex = 30;
            // 
            // comboBoxDeliveryManEmployeeType
            // 
            this.comboBoxDeliveryManEmployeeType.Location = new System.Drawing.Point(386, 588);
            this.comboBoxDeliveryManEmployeeType.Name = "comboBoxDeliveryManEmployeeType";
            this.comboBoxDeliveryManEmployeeType.Size = new System.Drawing.Size(180, 25);
            this.comboBoxDeliveryManEmployeeType.TabIndex = 31;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "사원구분";
            this.columnHeader8.Width = 100;
            // 
            // m_panelReward
            // 
            this.m_panelReward.Controls.Add(this.m_ebxRewardExpireMonth);
            this.m_panelReward.Controls.Add(this.m_ebxRewardMinUsePoint);
            this.m_panelReward.Controls.Add(this.m_ebxRewardMinMoney);
            this.m_panelReward.Controls.Add(this.m_ebxRewardRatio);
            this.m_panelReward.Controls.Add(this.m_cbxRewardTarget2_Pre);
            this.m_panelReward.Controls.Add(this.m_cbxRewardTarget2_Card);
            this.m_panelReward.Controls.Add(this.m_cbxRewardTarget2_Cash);
            this.m_panelReward.Controls.Add(this.m_cbxRewardTarget_S);
            this.m_panelReward.Controls.Add(this.m_cbxRewardTarget_D);
            this.m_panelReward.Location = new System.Drawing.Point(10, 10);
            this.m_panelReward.Name = "m_panelReward";
            this.m_panelReward.Size = new System.Drawing.Size(980, 119);
            // 
            // m_ebxRewardExpireMonth
            // 
            this.m_ebxRewardExpireMonth.Location = new System.Drawing.Point(10, 10);
            this.m_ebxRewardExpireMonth.Name = "m_ebxRewardExpireMonth";
            this.m_ebxRewardExpireMonth.Size = new System.Drawing.Size(180, 25);
            this.m_ebxRewardExpireMonth.TabIndex = 32;
            // 
            // m_ebxRewardMinUsePoint
            // 
            this.m_ebxRewardMinUsePoint.Location = new System.Drawing.Point(198, 10);
            this.m_ebxRewardMinUsePoint.Name = "m_ebxRewardMinUsePoint";
            this.m_ebxRewardMinUsePoint.Size = new System.Drawing.Size(180, 25);
            this.m_ebxRewardMinUsePoint.TabIndex = 33;
            // 
            // m_ebxRewardMinMoney
            // 
            this.m_ebxRewardMinMoney.Location = new System.Drawing.Point(386, 10);
            this.m_ebxRewardMinMoney.Name = "m_ebxRewardMinMoney";
            this.m_ebxRewardMinMoney.Size = new System.Drawing.Size(180, 25);
            this.m_ebxRewardMinMoney.TabIndex = 34;
            // 
            // m_ebxRewardRatio
            // 
            this.m_ebxRewardRatio.Location = new System.Drawing.Point(574, 10);
            this.m_ebxRewardRatio.Name = "m_ebxRewardRatio";
            this.m_ebxRewardRatio.Size = new System.Drawing.Size(180, 25);
            this.m_ebxRewardRatio.TabIndex = 35;
            // 
            // m_cbxRewardTarget2_Pre
            // 
            this.m_cbxRewardTarget2_Pre.Location = new System.Drawing.Point(10, 41);
            this.m_cbxRewardTarget2_Pre.Name = "m_cbxRewardTarget2_Pre";
            this.m_cbxRewardTarget2_Pre.Size = new System.Drawing.Size(300, 26);
            this.m_cbxRewardTarget2_Pre.Text = "";
            this.m_cbxRewardTarget2_Pre.TabIndex = 36;
            this.m_cbxRewardTarget2_Pre.UseVisualStyleBackColor = true;
            // 
            // m_cbxRewardTarget2_Card
            // 
            this.m_cbxRewardTarget2_Card.Location = new System.Drawing.Point(318, 41);
            this.m_cbxRewardTarget2_Card.Name = "m_cbxRewardTarget2_Card";
            this.m_cbxRewardTarget2_Card.Size = new System.Drawing.Size(300, 26);
            this.m_cbxRewardTarget2_Card.Text = "";
            this.m_cbxRewardTarget2_Card.TabIndex = 37;
            this.m_cbxRewardTarget2_Card.UseVisualStyleBackColor = true;
            // 
            // m_cbxRewardTarget2_Cash
            // 
            this.m_cbxRewardTarget2_Cash.Location = new System.Drawing.Point(626, 41);
            this.m_cbxRewardTarget2_Cash.Name = "m_cbxRewardTarget2_Cash";
            this.m_cbxRewardTarget2_Cash.Size = new System.Drawing.Size(300, 26);
            this.m_cbxRewardTarget2_Cash.Text = "";
            this.m_cbxRewardTarget2_Cash.TabIndex = 38;
            this.m_cbxRewardTarget2_Cash.UseVisualStyleBackColor = true;
            // 
            // m_cbxRewardTarget_S
            // 
            this.m_cbxRewardTarget_S.Location = new System.Drawing.Point(10, 73);
            this.m_cbxRewardTarget_S.Name = "m_cbxRewardTarget_S";
            this.m_cbxRewardTarget_S.Size = new System.Drawing.Size(300, 26);
            this.m_cbxRewardTarget_S.Text = "";
            this.m_cbxRewardTarget_S.TabIndex = 39;
            this.m_cbxRewardTarget_S.UseVisualStyleBackColor = true;
            // 
            // m_cbxRewardTarget_D
            // 
            this.m_cbxRewardTarget_D.Location = new System.Drawing.Point(318, 73);
            this.m_cbxRewardTarget_D.Name = "m_cbxRewardTarget_D";
            this.m_cbxRewardTarget_D.Size = new System.Drawing.Size(300, 26);
            this.m_cbxRewardTarget_D.Text = "";
            this.m_cbxRewardTarget_D.TabIndex = 40;
            this.m_cbxRewardTarget_D.UseVisualStyleBackColor = true;
            // 
            // m_cbxUseRewardSystem
            // 
            this.m_cbxUseRewardSystem.Location = new System.Drawing.Point(10, 137);
            this.m_cbxUseRewardSystem.Name = "m_cbxUseRewardSystem";
            this.m_cbxUseRewardSystem.Size = new System.Drawing.Size(300, 26);
            this.m_cbxUseRewardSystem.Text = "";
            this.m_cbxUseRewardSystem.TabIndex = 41;
            this.m_cbxUseRewardSystem.UseVisualStyleBackColor = true;
            this.m_cbxUseRewardSystem.CheckedChanged += new System.EventHandler(this.m_cbxUseRewardSystem_CheckedChanged);
            // 
            // m_btnApplyRewardSystem
            // 
            this.m_btnApplyRewardSystem.Location = new System.Drawing.Point(318, 137);
            this.m_btnApplyRewardSystem.Name = "m_btnApplyRewardSystem";
            this.m_btnApplyRewardSystem.Size = new System.Drawing.Size(150, 36);
            this.m_btnApplyRewardSystem.Text = "";
            this.m_btnApplyRewardSystem.TabIndex = 42;
            this.m_btnApplyRewardSystem.UseVisualStyleBackColor = true;
            this.m_btnApplyRewardSystem.Click += new System.EventHandler(this.m_btnApplyRewardSystem_Click);
            // 
            // tabPageMgrOrderIn
            // 
            this.tabPageMgrOrderIn.Controls.Add(this.panelInternetCID);
            this.tabPageMgrOrderIn.Controls.Add(this.panelCID);
            this.tabPageMgrOrderIn.Controls.Add(this.tabControlDeliveryApp);
            this.tabPageMgrOrderIn.Controls.Add(this.buttonBringToFrontTop);
            this.tabPageMgrOrderIn.Controls.Add(this.labelVirtualSerialPort);
            this.tabPageMgrOrderIn.Controls.Add(this.comboBoxVirtualSerialPort);
            this.tabPageMgrOrderIn.Controls.Add(this.labelVirtualSerialPortSub);
            this.tabPageMgrOrderIn.Controls.Add(this.comboBoxVirtualSerialPortSub);
            this.tabPageMgrOrderIn.Controls.Add(this.buttonInstallFabulaTechVirtualSerialPortControl);
            this.tabPageMgrOrderIn.Controls.Add(this.checkBoxMoveToOrderWhenCall);
            this.tabPageMgrOrderIn.Controls.Add(this.checkBoxUseBaeminOrder);
            this.tabPageMgrOrderIn.Controls.Add(this.labelAppOrderAnalysisVersion);
            this.tabPageMgrOrderIn.Controls.Add(this.buttonOrderSheetProcessSetting);
            this.tabPageMgrOrderIn.Controls.Add(this.panelMateConnect);
            this.tabPageMgrOrderIn.Controls.Add(this.tabControlCidOpenApi);
            this.tabPageMgrOrderIn.Name = "tabPageMgrOrderIn";
            this.tabPageMgrOrderIn.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrOrderIn.AutoScroll = true;
            this.tabPageMgrOrderIn.Text = "주문 연동";
            // 
            // panelInternetCID
            // 
            this.panelInternetCID.Controls.Add(this.btnCIDConnection);
            this.panelInternetCID.Controls.Add(this.tbPhoneID);
            this.panelInternetCID.Controls.Add(this.tbPhonePW);
            this.panelInternetCID.Controls.Add(this.linkLabel1);
            this.panelInternetCID.Controls.Add(this.labelInternetCIDTitle);
            this.panelInternetCID.Controls.Add(this.labelInternetCIDDescription);
            this.panelInternetCID.Location = new System.Drawing.Point(10, 10);
            this.panelInternetCID.Name = "panelInternetCID";
            this.panelInternetCID.Size = new System.Drawing.Size(980, 96);
            // 
            // btnCIDConnection
            // 
            this.btnCIDConnection.Location = new System.Drawing.Point(10, 10);
            this.btnCIDConnection.Name = "btnCIDConnection";
            this.btnCIDConnection.Size = new System.Drawing.Size(150, 36);
            this.btnCIDConnection.Text = "";
            this.btnCIDConnection.TabIndex = 43;
            this.btnCIDConnection.UseVisualStyleBackColor = true;
            this.btnCIDConnection.Click += new System.EventHandler(this.btnCIDConnection_Click);
            // 
            // tbPhoneID
            // 
            this.tbPhoneID.Location = new System.Drawing.Point(168, 10);
            this.tbPhoneID.Name = "tbPhoneID";
            this.tbPhoneID.Size = new System.Drawing.Size(180, 25);
            this.tbPhoneID.TabIndex = 44;
            this.tbPhoneID.Leave += new System.EventHandler(this.tbPhoneID_Leave);
            // 
            // tbPhonePW
            // 
            this.tbPhonePW.Location = new System.Drawing.Point(356, 10);
            this.tbPhonePW.Name = "tbPhonePW";
            this.tbPhonePW.Size = new System.Drawing.Size(180, 25);
            this.tbPhonePW.TabIndex = 45;
            this.tbPhonePW.Leave += new System.EventHandler(this.tbPhonePW_Leave);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(544, 10);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(220, 24);
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel1.Text = "";
            this.linkLabel1.TabIndex = 46;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // cmbCIDType
            // 
            this.cmbCIDType.Location = new System.Drawing.Point(10, 10);
            this.cmbCIDType.Name = "cmbCIDType";
            this.cmbCIDType.Size = new System.Drawing.Size(180, 25);
            this.cmbCIDType.TabIndex = 47;
            this.cmbCIDType.SelectedIndexChanged += new System.EventHandler(this.cmbCIDType_SelectedIndexChanged);
            // 
            // labelCIDDescription
            // 
            this.labelCIDDescription.Location = new System.Drawing.Point(198, 10);
            this.labelCIDDescription.Name = "labelCIDDescription";
            this.labelCIDDescription.Size = new System.Drawing.Size(220, 24);
            this.labelCIDDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCIDTitle
            // 
            this.labelCIDTitle.Location = new System.Drawing.Point(426, 10);
            this.labelCIDTitle.Name = "labelCIDTitle";
            this.labelCIDTitle.Size = new System.Drawing.Size(220, 24);
            this.labelCIDTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInternetCIDTitle
            // 
            this.labelInternetCIDTitle.Location = new System.Drawing.Point(10, 52);
            this.labelInternetCIDTitle.Name = "labelInternetCIDTitle";
            this.labelInternetCIDTitle.Size = new System.Drawing.Size(220, 24);
            this.labelInternetCIDTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInternetCIDDescription
            // 
            this.labelInternetCIDDescription.Location = new System.Drawing.Point(238, 52);
            this.labelInternetCIDDescription.Name = "labelInternetCIDDescription";
            this.labelInternetCIDDescription.Size = new System.Drawing.Size(220, 24);
            this.labelInternetCIDDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelCID
            // 
            this.panelCID.Controls.Add(this.cmbCIDType);
            this.panelCID.Controls.Add(this.labelCIDDescription);
            this.panelCID.Controls.Add(this.labelCIDTitle);
            this.panelCID.Controls.Add(this.labelCIDConnectInfo);
            this.panelCID.Controls.Add(this.buttonConnectCidSunpo);
            this.panelCID.Controls.Add(this.buttonConnectCidSpeedBureumi);
            this.panelCID.Controls.Add(this.buttonConnectCidCallStar);
            this.panelCID.Location = new System.Drawing.Point(10, 114);
            this.panelCID.Name = "panelCID";
            this.panelCID.Size = new System.Drawing.Size(980, 97);
            // 
            // labelCIDConnectInfo
            // 
            this.labelCIDConnectInfo.Location = new System.Drawing.Point(654, 10);
            this.labelCIDConnectInfo.Name = "labelCIDConnectInfo";
            this.labelCIDConnectInfo.Size = new System.Drawing.Size(220, 24);
            this.labelCIDConnectInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageDeliveryAgency
            // 
            this.tabPageDeliveryAgency.Controls.Add(this.panelDeliveryAgency);
            this.tabPageDeliveryAgency.Controls.Add(this.checkBoxDeliveryAgencyUse);
            this.tabPageDeliveryAgency.Name = "tabPageDeliveryAgency";
            this.tabPageDeliveryAgency.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDeliveryAgency.AutoScroll = true;
            this.tabPageDeliveryAgency.Text = "배달대행";
            // 
            // panelDeliveryAgency
            // 
            this.panelDeliveryAgency.Controls.Add(this.buttonConnectDeliveryAgencyAccount);
            this.panelDeliveryAgency.Controls.Add(this.labelDeliveryAgencyAccountInformation);
            this.panelDeliveryAgency.Controls.Add(this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete);
            this.panelDeliveryAgency.Controls.Add(this.checkBoxDeliveryAgencyNotificationSound);
            this.panelDeliveryAgency.Controls.Add(this.comboBoxDeliveryAgencyOrderDefaultCookingTime);
            this.panelDeliveryAgency.Controls.Add(this.checkBoxUseBaeminOrderDeliveryAgency);
            this.panelDeliveryAgency.Controls.Add(this.checkBoxDeliveryFeePreview);
            this.panelDeliveryAgency.Controls.Add(this.comboBoxCallDeliveryAgencyAfterOrder);
            this.panelDeliveryAgency.Location = new System.Drawing.Point(10, 10);
            this.panelDeliveryAgency.Name = "panelDeliveryAgency";
            this.panelDeliveryAgency.Size = new System.Drawing.Size(980, 130);
            // 
            // buttonConnectDeliveryAgencyAccount
            // 
            this.buttonConnectDeliveryAgencyAccount.Location = new System.Drawing.Point(10, 10);
            this.buttonConnectDeliveryAgencyAccount.Name = "buttonConnectDeliveryAgencyAccount";
            this.buttonConnectDeliveryAgencyAccount.Size = new System.Drawing.Size(150, 36);
            this.buttonConnectDeliveryAgencyAccount.Text = "";
            this.buttonConnectDeliveryAgencyAccount.TabIndex = 48;
            this.buttonConnectDeliveryAgencyAccount.UseVisualStyleBackColor = true;
            this.buttonConnectDeliveryAgencyAccount.Click += new System.EventHandler(this.buttonConnectDeliveryAgencyAccount_Click);
            // 
            // checkBoxDeliveryAgencyUse
            // 
            this.checkBoxDeliveryAgencyUse.Location = new System.Drawing.Point(10, 148);
            this.checkBoxDeliveryAgencyUse.Name = "checkBoxDeliveryAgencyUse";
            this.checkBoxDeliveryAgencyUse.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAgencyUse.Text = "";
            this.checkBoxDeliveryAgencyUse.TabIndex = 49;
            this.checkBoxDeliveryAgencyUse.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAgencyUse.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAgencyUse_CheckedChanged);
            // 
            // labelDeliveryAgencyAccountInformation
            // 
            this.labelDeliveryAgencyAccountInformation.Location = new System.Drawing.Point(168, 10);
            this.labelDeliveryAgencyAccountInformation.Name = "labelDeliveryAgencyAccountInformation";
            this.labelDeliveryAgencyAccountInformation.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAgencyAccountInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete
            // 
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.Location = new System.Drawing.Point(396, 10);
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.Name = "checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete";
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.Text = "";
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.TabIndex = 50;
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete_CheckedChanged);
            // 
            // checkBoxDeliveryAgencyNotificationSound
            // 
            this.checkBoxDeliveryAgencyNotificationSound.Location = new System.Drawing.Point(10, 52);
            this.checkBoxDeliveryAgencyNotificationSound.Name = "checkBoxDeliveryAgencyNotificationSound";
            this.checkBoxDeliveryAgencyNotificationSound.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAgencyNotificationSound.Text = "";
            this.checkBoxDeliveryAgencyNotificationSound.TabIndex = 51;
            this.checkBoxDeliveryAgencyNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAgencyNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAgencyNotificationSound_CheckedChanged);
            // 
            // comboBoxDeliveryAgencyOrderDefaultCookingTime
            // 
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.Location = new System.Drawing.Point(318, 52);
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.Name = "comboBoxDeliveryAgencyOrderDefaultCookingTime";
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.Size = new System.Drawing.Size(180, 25);
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.TabIndex = 52;
            this.comboBoxDeliveryAgencyOrderDefaultCookingTime.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeliveryAgencyOrderDefaultCookingTime_SelectedIndexChanged);
            // 
            // labelKTCallManagerDescription
            // 
            this.labelKTCallManagerDescription.Location = new System.Drawing.Point(10, 10);
            this.labelKTCallManagerDescription.Name = "labelKTCallManagerDescription";
            this.labelKTCallManagerDescription.Size = new System.Drawing.Size(220, 24);
            this.labelKTCallManagerDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelKTCallManager
            // 
            this.panelKTCallManager.Controls.Add(this.labelKTCallManagerDescription);
            this.panelKTCallManager.Controls.Add(this.buttonKTCallManagerConnect);
            this.panelKTCallManager.Controls.Add(this.labelKTCallManagerTitle);
            this.panelKTCallManager.Controls.Add(this.labelKTCallManagerConnectState);
            this.panelKTCallManager.Controls.Add(this.buttonKTCallManagerHelp);
            this.panelKTCallManager.Controls.Add(this.buttonKTCallManagerFindPasswd);
            this.panelKTCallManager.Controls.Add(this.buttonKTCallManagerConfig);
            this.panelKTCallManager.Controls.Add(this.buttonKTCallManagerLineJoin);
            this.panelKTCallManager.Controls.Add(this.buttonKTCallManagerRegisterModule);
            this.panelKTCallManager.Location = new System.Drawing.Point(10, 10);
            this.panelKTCallManager.Name = "panelKTCallManager";
            this.panelKTCallManager.Size = new System.Drawing.Size(952, 108);
            // 
            // buttonKTCallManagerConnect
            // 
            this.buttonKTCallManagerConnect.Location = new System.Drawing.Point(238, 10);
            this.buttonKTCallManagerConnect.Name = "buttonKTCallManagerConnect";
            this.buttonKTCallManagerConnect.Size = new System.Drawing.Size(150, 36);
            this.buttonKTCallManagerConnect.Text = "";
            this.buttonKTCallManagerConnect.TabIndex = 53;
            this.buttonKTCallManagerConnect.UseVisualStyleBackColor = true;
            this.buttonKTCallManagerConnect.Click += new System.EventHandler(this.buttonKTCallManagerConnect_Click);
            // 
            // labelKTCallManagerTitle
            // 
            this.labelKTCallManagerTitle.Location = new System.Drawing.Point(396, 10);
            this.labelKTCallManagerTitle.Name = "labelKTCallManagerTitle";
            this.labelKTCallManagerTitle.Size = new System.Drawing.Size(220, 24);
            this.labelKTCallManagerTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelKTCallManagerConnectState
            // 
            this.labelKTCallManagerConnectState.Location = new System.Drawing.Point(624, 10);
            this.labelKTCallManagerConnectState.Name = "labelKTCallManagerConnectState";
            this.labelKTCallManagerConnectState.Size = new System.Drawing.Size(220, 24);
            this.labelKTCallManagerConnectState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonKTCallManagerHelp
            // 
            this.buttonKTCallManagerHelp.Location = new System.Drawing.Point(10, 52);
            this.buttonKTCallManagerHelp.Name = "buttonKTCallManagerHelp";
            this.buttonKTCallManagerHelp.Size = new System.Drawing.Size(150, 36);
            this.buttonKTCallManagerHelp.Text = "";
            this.buttonKTCallManagerHelp.TabIndex = 54;
            this.buttonKTCallManagerHelp.UseVisualStyleBackColor = true;
            this.buttonKTCallManagerHelp.Click += new System.EventHandler(this.buttonKTCallManagerHelp_Click);
            // 
            // buttonKTCallManagerFindPasswd
            // 
            this.buttonKTCallManagerFindPasswd.Location = new System.Drawing.Point(168, 52);
            this.buttonKTCallManagerFindPasswd.Name = "buttonKTCallManagerFindPasswd";
            this.buttonKTCallManagerFindPasswd.Size = new System.Drawing.Size(150, 36);
            this.buttonKTCallManagerFindPasswd.Text = "";
            this.buttonKTCallManagerFindPasswd.TabIndex = 55;
            this.buttonKTCallManagerFindPasswd.UseVisualStyleBackColor = true;
            this.buttonKTCallManagerFindPasswd.Click += new System.EventHandler(this.buttonKTCallManagerFindPasswd_Click);
            // 
            // buttonKTCallManagerConfig
            // 
            this.buttonKTCallManagerConfig.Location = new System.Drawing.Point(326, 52);
            this.buttonKTCallManagerConfig.Name = "buttonKTCallManagerConfig";
            this.buttonKTCallManagerConfig.Size = new System.Drawing.Size(150, 36);
            this.buttonKTCallManagerConfig.Text = "";
            this.buttonKTCallManagerConfig.TabIndex = 56;
            this.buttonKTCallManagerConfig.UseVisualStyleBackColor = true;
            this.buttonKTCallManagerConfig.Click += new System.EventHandler(this.buttonKTCallManagerConfig_Click);
            // 
            // buttonKTCallManagerLineJoin
            // 
            this.buttonKTCallManagerLineJoin.Location = new System.Drawing.Point(484, 52);
            this.buttonKTCallManagerLineJoin.Name = "buttonKTCallManagerLineJoin";
            this.buttonKTCallManagerLineJoin.Size = new System.Drawing.Size(150, 36);
            this.buttonKTCallManagerLineJoin.Text = "";
            this.buttonKTCallManagerLineJoin.TabIndex = 57;
            this.buttonKTCallManagerLineJoin.UseVisualStyleBackColor = true;
            this.buttonKTCallManagerLineJoin.Click += new System.EventHandler(this.buttonKTCallManagerLineJoin_Click);
            // 
            // buttonKTCallManagerRegisterModule
            // 
            this.buttonKTCallManagerRegisterModule.Location = new System.Drawing.Point(642, 52);
            this.buttonKTCallManagerRegisterModule.Name = "buttonKTCallManagerRegisterModule";
            this.buttonKTCallManagerRegisterModule.Size = new System.Drawing.Size(150, 36);
            this.buttonKTCallManagerRegisterModule.Text = "";
            this.buttonKTCallManagerRegisterModule.TabIndex = 58;
            this.buttonKTCallManagerRegisterModule.UseVisualStyleBackColor = true;
            this.buttonKTCallManagerRegisterModule.Click += new System.EventHandler(this.buttonKTCallManagerRegisterModule_Click);
            // 
            // tabControlDeliveryApp
            // 
            this.tabControlDeliveryApp.Controls.Add(this.tabPage1);
            this.tabControlDeliveryApp.Controls.Add(this.tabPage2);
            this.tabControlDeliveryApp.Controls.Add(this.tabPage3);
            this.tabControlDeliveryApp.Controls.Add(this.tabPage4);
            this.tabControlDeliveryApp.Controls.Add(this.tabPage5);
            this.tabControlDeliveryApp.Controls.Add(this.tabPage7);
            this.tabControlDeliveryApp.Location = new System.Drawing.Point(10, 219);
            this.tabControlDeliveryApp.Name = "tabControlDeliveryApp";
            this.tabControlDeliveryApp.Size = new System.Drawing.Size(980, 398);
            this.tabControlDeliveryApp.TabIndex = 59;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panelDeliveryAppBaemin);
            this.tabPage1.Controls.Add(this.checkBoxDeliveryAppUseBaemin);
            this.tabPage1.Controls.Add(this.checkBoxDeliveryAppUseBmagent);
            this.tabPage1.Controls.Add(this.panelDeliveryAppBmagent);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Text = "배달의민족";
            // 
            // panelDeliveryAppBaemin
            // 
            this.panelDeliveryAppBaemin.Controls.Add(this.checkBoxDeliveryAppBaeminNotificationSound);
            this.panelDeliveryAppBaemin.Controls.Add(this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo);
            this.panelDeliveryAppBaemin.Controls.Add(this.buttonDeliveryAppBaeminOriginalOrderPaperPrint);
            this.panelDeliveryAppBaemin.Controls.Add(this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint);
            this.panelDeliveryAppBaemin.Controls.Add(this.buttonGotoBaeminHelp);
            this.panelDeliveryAppBaemin.Controls.Add(this.labelDeliveryAppBaeminConnectGuide);
            this.panelDeliveryAppBaemin.Controls.Add(this.buttonDeliveryAppBaeminPortInit);
            this.panelDeliveryAppBaemin.Controls.Add(this.checkBoxDeliveryAppBaeminOrderPaperPrint);
            this.panelDeliveryAppBaemin.Controls.Add(this.buttonDeliveryAppBaeminPortAuto);
            this.panelDeliveryAppBaemin.Controls.Add(this.labelDeliveryAppBaeminPortInfo);
            this.panelDeliveryAppBaemin.Controls.Add(this.checkBoxDeliveryAppBaeminUsePhysicalPort);
            this.panelDeliveryAppBaemin.Controls.Add(this.buttonDeliveryAppBaeminNotificationSoundPlay);
            this.panelDeliveryAppBaemin.Location = new System.Drawing.Point(10, 10);
            this.panelDeliveryAppBaemin.Name = "panelDeliveryAppBaemin";
            this.panelDeliveryAppBaemin.Size = new System.Drawing.Size(952, 192);
            // 
            // checkBoxDeliveryAppBaeminNotificationSound
            // 
            this.checkBoxDeliveryAppBaeminNotificationSound.Location = new System.Drawing.Point(10, 10);
            this.checkBoxDeliveryAppBaeminNotificationSound.Name = "checkBoxDeliveryAppBaeminNotificationSound";
            this.checkBoxDeliveryAppBaeminNotificationSound.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppBaeminNotificationSound.Text = "";
            this.checkBoxDeliveryAppBaeminNotificationSound.TabIndex = 60;
            this.checkBoxDeliveryAppBaeminNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppBaeminNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppBaeminNotificationSound_CheckedChanged);
            // 
            // labelDeliveryAppBaeminOriginalOrderPaperPrintInfo
            // 
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Location = new System.Drawing.Point(318, 10);
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Name = "labelDeliveryAppBaeminOriginalOrderPaperPrintInfo";
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppBaeminOriginalOrderPaperPrint
            // 
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.Location = new System.Drawing.Point(546, 10);
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.Name = "buttonDeliveryAppBaeminOriginalOrderPaperPrint";
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.Text = "";
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.TabIndex = 61;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppBaeminOriginalOrderPaperPrint.Click += new System.EventHandler(this.buttonDeliveryAppBaeminOriginalOrderPaperPrint_Click);
            // 
            // checkBoxDeliveryAppBaeminOriginalOrderPaperPrint
            // 
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Location = new System.Drawing.Point(10, 52);
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Name = "checkBoxDeliveryAppBaeminOriginalOrderPaperPrint";
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Text = "";
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.TabIndex = 62;
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppBaeminOriginalOrderPaperPrint_CheckedChanged);
            // 
            // buttonGotoBaeminHelp
            // 
            this.buttonGotoBaeminHelp.Location = new System.Drawing.Point(318, 52);
            this.buttonGotoBaeminHelp.Name = "buttonGotoBaeminHelp";
            this.buttonGotoBaeminHelp.Size = new System.Drawing.Size(150, 36);
            this.buttonGotoBaeminHelp.Text = "";
            this.buttonGotoBaeminHelp.TabIndex = 63;
            this.buttonGotoBaeminHelp.UseVisualStyleBackColor = true;
            this.buttonGotoBaeminHelp.Click += new System.EventHandler(this.buttonGotoBaeminHelp_Click);
            // 
            // labelDeliveryAppBaeminConnectGuide
            // 
            this.labelDeliveryAppBaeminConnectGuide.Location = new System.Drawing.Point(476, 52);
            this.labelDeliveryAppBaeminConnectGuide.Name = "labelDeliveryAppBaeminConnectGuide";
            this.labelDeliveryAppBaeminConnectGuide.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppBaeminConnectGuide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppBaeminPortInit
            // 
            this.buttonDeliveryAppBaeminPortInit.Location = new System.Drawing.Point(704, 52);
            this.buttonDeliveryAppBaeminPortInit.Name = "buttonDeliveryAppBaeminPortInit";
            this.buttonDeliveryAppBaeminPortInit.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppBaeminPortInit.Text = "";
            this.buttonDeliveryAppBaeminPortInit.TabIndex = 64;
            this.buttonDeliveryAppBaeminPortInit.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppBaeminPortInit.Click += new System.EventHandler(this.buttonDeliveryAppBaeminPortInit_Click);
            // 
            // checkBoxDeliveryAppBaeminOrderPaperPrint
            // 
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.Location = new System.Drawing.Point(10, 94);
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.Name = "checkBoxDeliveryAppBaeminOrderPaperPrint";
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.Text = "";
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.TabIndex = 65;
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppBaeminOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppBaeminOrderPaperPrint_CheckedChanged);
            // 
            // buttonDeliveryAppBaeminPortAuto
            // 
            this.buttonDeliveryAppBaeminPortAuto.Location = new System.Drawing.Point(318, 94);
            this.buttonDeliveryAppBaeminPortAuto.Name = "buttonDeliveryAppBaeminPortAuto";
            this.buttonDeliveryAppBaeminPortAuto.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppBaeminPortAuto.Text = "";
            this.buttonDeliveryAppBaeminPortAuto.TabIndex = 66;
            this.buttonDeliveryAppBaeminPortAuto.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppBaeminPortAuto.Click += new System.EventHandler(this.buttonDeliveryAppBaeminPortAuto_Click);
            // 
            // labelDeliveryAppBaeminPortInfo
            // 
            this.labelDeliveryAppBaeminPortInfo.Location = new System.Drawing.Point(476, 94);
            this.labelDeliveryAppBaeminPortInfo.Name = "labelDeliveryAppBaeminPortInfo";
            this.labelDeliveryAppBaeminPortInfo.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppBaeminPortInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxDeliveryAppUseBaemin
            // 
            this.checkBoxDeliveryAppUseBaemin.Location = new System.Drawing.Point(10, 210);
            this.checkBoxDeliveryAppUseBaemin.Name = "checkBoxDeliveryAppUseBaemin";
            this.checkBoxDeliveryAppUseBaemin.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppUseBaemin.Text = "";
            this.checkBoxDeliveryAppUseBaemin.TabIndex = 67;
            this.checkBoxDeliveryAppUseBaemin.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppUseBaemin.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppUseBaemin_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panelDeliveryAppYogiyo);
            this.tabPage2.Controls.Add(this.checkBoxDeliveryAppUseYogiyo);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Text = "요기요";
            // 
            // panelDeliveryAppYogiyo
            // 
            this.panelDeliveryAppYogiyo.Controls.Add(this.checkBoxDeliveryAppYogiyoNotificationSound);
            this.panelDeliveryAppYogiyo.Controls.Add(this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo);
            this.panelDeliveryAppYogiyo.Controls.Add(this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint);
            this.panelDeliveryAppYogiyo.Controls.Add(this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint);
            this.panelDeliveryAppYogiyo.Controls.Add(this.buttonGotoYogiyoHelpSMS);
            this.panelDeliveryAppYogiyo.Controls.Add(this.checkBoxDeliveryAppYogiyoOrderSMS);
            this.panelDeliveryAppYogiyo.Controls.Add(this.labelDeliveryAppYogiyoConnectGuide);
            this.panelDeliveryAppYogiyo.Controls.Add(this.buttonDeliveryAppYogiyoPortInit);
            this.panelDeliveryAppYogiyo.Controls.Add(this.buttonDeliveryAppYogiyoPortAuto);
            this.panelDeliveryAppYogiyo.Controls.Add(this.labelDeliveryAppYogiyoPortInfo);
            this.panelDeliveryAppYogiyo.Controls.Add(this.buttonGotoYogiyoHelpSerialPrint);
            this.panelDeliveryAppYogiyo.Controls.Add(this.checkBoxDeliveryAppYogiyoOrderPaperPrint);
            this.panelDeliveryAppYogiyo.Controls.Add(this.checkBoxDeliveryAppYogiyoUsePhysicalPort);
            this.panelDeliveryAppYogiyo.Controls.Add(this.buttonDeliveryAppYogiyoNotificationSoundPlay);
            this.panelDeliveryAppYogiyo.Location = new System.Drawing.Point(10, 10);
            this.panelDeliveryAppYogiyo.Name = "panelDeliveryAppYogiyo";
            this.panelDeliveryAppYogiyo.Size = new System.Drawing.Size(952, 182);
            // 
            // checkBoxDeliveryAppYogiyoNotificationSound
            // 
            this.checkBoxDeliveryAppYogiyoNotificationSound.Location = new System.Drawing.Point(10, 10);
            this.checkBoxDeliveryAppYogiyoNotificationSound.Name = "checkBoxDeliveryAppYogiyoNotificationSound";
            this.checkBoxDeliveryAppYogiyoNotificationSound.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppYogiyoNotificationSound.Text = "";
            this.checkBoxDeliveryAppYogiyoNotificationSound.TabIndex = 68;
            this.checkBoxDeliveryAppYogiyoNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppYogiyoNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppYogiyoNotificationSound_CheckedChanged);
            // 
            // labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo
            // 
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Location = new System.Drawing.Point(318, 10);
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Name = "labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo";
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint
            // 
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Location = new System.Drawing.Point(546, 10);
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Name = "checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint";
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Text = "";
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.TabIndex = 69;
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint_CheckedChanged);
            // 
            // buttonDeliveryAppYogiyoOriginalOrderPaperPrint
            // 
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Location = new System.Drawing.Point(10, 42);
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Name = "buttonDeliveryAppYogiyoOriginalOrderPaperPrint";
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Text = "";
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.TabIndex = 70;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Click += new System.EventHandler(this.buttonDeliveryAppYogiyoOriginalOrderPaperPrint_Click);
            // 
            // buttonGotoYogiyoHelpSMS
            // 
            this.buttonGotoYogiyoHelpSMS.Location = new System.Drawing.Point(168, 42);
            this.buttonGotoYogiyoHelpSMS.Name = "buttonGotoYogiyoHelpSMS";
            this.buttonGotoYogiyoHelpSMS.Size = new System.Drawing.Size(150, 36);
            this.buttonGotoYogiyoHelpSMS.Text = "";
            this.buttonGotoYogiyoHelpSMS.TabIndex = 71;
            this.buttonGotoYogiyoHelpSMS.UseVisualStyleBackColor = true;
            this.buttonGotoYogiyoHelpSMS.Click += new System.EventHandler(this.buttonGotoYogiyoHelpSMS_Click);
            // 
            // checkBoxDeliveryAppYogiyoOrderSMS
            // 
            this.checkBoxDeliveryAppYogiyoOrderSMS.Location = new System.Drawing.Point(326, 42);
            this.checkBoxDeliveryAppYogiyoOrderSMS.Name = "checkBoxDeliveryAppYogiyoOrderSMS";
            this.checkBoxDeliveryAppYogiyoOrderSMS.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppYogiyoOrderSMS.Text = "";
            this.checkBoxDeliveryAppYogiyoOrderSMS.TabIndex = 72;
            this.checkBoxDeliveryAppYogiyoOrderSMS.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppYogiyoOrderSMS.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppYogiyoOrderSMS_CheckedChanged);
            // 
            // labelDeliveryAppYogiyoConnectGuide
            // 
            this.labelDeliveryAppYogiyoConnectGuide.Location = new System.Drawing.Point(634, 42);
            this.labelDeliveryAppYogiyoConnectGuide.Name = "labelDeliveryAppYogiyoConnectGuide";
            this.labelDeliveryAppYogiyoConnectGuide.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppYogiyoConnectGuide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppYogiyoPortInit
            // 
            this.buttonDeliveryAppYogiyoPortInit.Location = new System.Drawing.Point(10, 84);
            this.buttonDeliveryAppYogiyoPortInit.Name = "buttonDeliveryAppYogiyoPortInit";
            this.buttonDeliveryAppYogiyoPortInit.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppYogiyoPortInit.Text = "";
            this.buttonDeliveryAppYogiyoPortInit.TabIndex = 73;
            this.buttonDeliveryAppYogiyoPortInit.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppYogiyoPortInit.Click += new System.EventHandler(this.buttonDeliveryAppYogiyoPortInit_Click);
            // 
            // buttonDeliveryAppYogiyoPortAuto
            // 
            this.buttonDeliveryAppYogiyoPortAuto.Location = new System.Drawing.Point(168, 84);
            this.buttonDeliveryAppYogiyoPortAuto.Name = "buttonDeliveryAppYogiyoPortAuto";
            this.buttonDeliveryAppYogiyoPortAuto.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppYogiyoPortAuto.Text = "";
            this.buttonDeliveryAppYogiyoPortAuto.TabIndex = 74;
            this.buttonDeliveryAppYogiyoPortAuto.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppYogiyoPortAuto.Click += new System.EventHandler(this.buttonDeliveryAppYogiyoPortAuto_Click);
            // 
            // labelDeliveryAppYogiyoPortInfo
            // 
            this.labelDeliveryAppYogiyoPortInfo.Location = new System.Drawing.Point(326, 84);
            this.labelDeliveryAppYogiyoPortInfo.Name = "labelDeliveryAppYogiyoPortInfo";
            this.labelDeliveryAppYogiyoPortInfo.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppYogiyoPortInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonGotoYogiyoHelpSerialPrint
            // 
            this.buttonGotoYogiyoHelpSerialPrint.Location = new System.Drawing.Point(554, 84);
            this.buttonGotoYogiyoHelpSerialPrint.Name = "buttonGotoYogiyoHelpSerialPrint";
            this.buttonGotoYogiyoHelpSerialPrint.Size = new System.Drawing.Size(150, 36);
            this.buttonGotoYogiyoHelpSerialPrint.Text = "";
            this.buttonGotoYogiyoHelpSerialPrint.TabIndex = 75;
            this.buttonGotoYogiyoHelpSerialPrint.UseVisualStyleBackColor = true;
            this.buttonGotoYogiyoHelpSerialPrint.Click += new System.EventHandler(this.buttonGotoYogiyoHelpSerialPrint_Click);
            // 
            // checkBoxDeliveryAppYogiyoOrderPaperPrint
            // 
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.Location = new System.Drawing.Point(10, 126);
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.Name = "checkBoxDeliveryAppYogiyoOrderPaperPrint";
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.Text = "";
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.TabIndex = 76;
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppYogiyoOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppYogiyoOrderPaperPrint_CheckedChanged);
            // 
            // checkBoxDeliveryAppUseYogiyo
            // 
            this.checkBoxDeliveryAppUseYogiyo.Location = new System.Drawing.Point(10, 200);
            this.checkBoxDeliveryAppUseYogiyo.Name = "checkBoxDeliveryAppUseYogiyo";
            this.checkBoxDeliveryAppUseYogiyo.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppUseYogiyo.Text = "";
            this.checkBoxDeliveryAppUseYogiyo.TabIndex = 77;
            this.checkBoxDeliveryAppUseYogiyo.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppUseYogiyo.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppUseYogiyo_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.buttonAppOrderWmpo);
            this.tabPage3.Controls.Add(this.checkBoxDeliveryAppWmpoNotificationSoundLoop);
            this.tabPage3.Controls.Add(this.checkBoxDeliveryAppWmpoNotificationSound);
            this.tabPage3.Controls.Add(this.buttonDeliveryAppWmpoNotificationSoundPlay);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Text = "위메프오";
            // 
            // buttonAppOrderWmpo
            // 
            this.buttonAppOrderWmpo.Location = new System.Drawing.Point(10, 10);
            this.buttonAppOrderWmpo.Name = "buttonAppOrderWmpo";
            this.buttonAppOrderWmpo.Size = new System.Drawing.Size(150, 36);
            this.buttonAppOrderWmpo.Text = "";
            this.buttonAppOrderWmpo.TabIndex = 78;
            this.buttonAppOrderWmpo.UseVisualStyleBackColor = true;
            this.buttonAppOrderWmpo.Click += new System.EventHandler(this.buttonAppOrderWmpo_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panelDeliveryAppCoupangEats);
            this.tabPage4.Controls.Add(this.checkBoxDeliveryAppUseCoupangEats);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Text = "쿠팡이츠";
            // 
            // panelDeliveryAppCoupangEats
            // 
            this.panelDeliveryAppCoupangEats.Controls.Add(this.checkBoxDeliveryAppCoupangEatsNotificationSound);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.buttonGotoCoupangEatsHelp);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.labelDeliveryAppCoupangEatsConnectGuide);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.buttonDeliveryAppCoupangEatsPortInit);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.buttonDeliveryAppCoupangEatsPortAuto);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.labelDeliveryAppCoupangEatsPortInfo);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort);
            this.panelDeliveryAppCoupangEats.Controls.Add(this.buttonDeliveryAppCoupangEatsNotificationSoundPlay);
            this.panelDeliveryAppCoupangEats.Location = new System.Drawing.Point(10, 10);
            this.panelDeliveryAppCoupangEats.Name = "panelDeliveryAppCoupangEats";
            this.panelDeliveryAppCoupangEats.Size = new System.Drawing.Size(952, 192);
            // 
            // checkBoxDeliveryAppCoupangEatsNotificationSound
            // 
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.Location = new System.Drawing.Point(10, 10);
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.Name = "checkBoxDeliveryAppCoupangEatsNotificationSound";
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.Text = "";
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.TabIndex = 79;
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppCoupangEatsNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppCoupangEatsNotificationSound_CheckedChanged);
            // 
            // labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo
            // 
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Location = new System.Drawing.Point(318, 10);
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Name = "labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo";
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint
            // 
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Location = new System.Drawing.Point(546, 10);
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Name = "buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint";
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Text = "";
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.TabIndex = 80;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Click += new System.EventHandler(this.buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint_Click);
            // 
            // checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint
            // 
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Location = new System.Drawing.Point(10, 52);
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Name = "checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint";
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Text = "";
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.TabIndex = 81;
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint_CheckedChanged);
            // 
            // buttonGotoCoupangEatsHelp
            // 
            this.buttonGotoCoupangEatsHelp.Location = new System.Drawing.Point(318, 52);
            this.buttonGotoCoupangEatsHelp.Name = "buttonGotoCoupangEatsHelp";
            this.buttonGotoCoupangEatsHelp.Size = new System.Drawing.Size(150, 36);
            this.buttonGotoCoupangEatsHelp.Text = "";
            this.buttonGotoCoupangEatsHelp.TabIndex = 82;
            this.buttonGotoCoupangEatsHelp.UseVisualStyleBackColor = true;
            this.buttonGotoCoupangEatsHelp.Click += new System.EventHandler(this.buttonGotoCoupangEatsHelp_Click);
            // 
            // labelDeliveryAppCoupangEatsConnectGuide
            // 
            this.labelDeliveryAppCoupangEatsConnectGuide.Location = new System.Drawing.Point(476, 52);
            this.labelDeliveryAppCoupangEatsConnectGuide.Name = "labelDeliveryAppCoupangEatsConnectGuide";
            this.labelDeliveryAppCoupangEatsConnectGuide.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppCoupangEatsConnectGuide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppCoupangEatsPortInit
            // 
            this.buttonDeliveryAppCoupangEatsPortInit.Location = new System.Drawing.Point(704, 52);
            this.buttonDeliveryAppCoupangEatsPortInit.Name = "buttonDeliveryAppCoupangEatsPortInit";
            this.buttonDeliveryAppCoupangEatsPortInit.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppCoupangEatsPortInit.Text = "";
            this.buttonDeliveryAppCoupangEatsPortInit.TabIndex = 83;
            this.buttonDeliveryAppCoupangEatsPortInit.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppCoupangEatsPortInit.Click += new System.EventHandler(this.buttonDeliveryAppCoupangEatsPortInit_Click);
            // 
            // checkBoxDeliveryAppCoupangEatsOrderPaperPrint
            // 
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Location = new System.Drawing.Point(10, 94);
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Name = "checkBoxDeliveryAppCoupangEatsOrderPaperPrint";
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Text = "";
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.TabIndex = 84;
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppCoupangEatsOrderPaperPrint_CheckedChanged);
            // 
            // buttonDeliveryAppCoupangEatsPortAuto
            // 
            this.buttonDeliveryAppCoupangEatsPortAuto.Location = new System.Drawing.Point(318, 94);
            this.buttonDeliveryAppCoupangEatsPortAuto.Name = "buttonDeliveryAppCoupangEatsPortAuto";
            this.buttonDeliveryAppCoupangEatsPortAuto.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppCoupangEatsPortAuto.Text = "";
            this.buttonDeliveryAppCoupangEatsPortAuto.TabIndex = 85;
            this.buttonDeliveryAppCoupangEatsPortAuto.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppCoupangEatsPortAuto.Click += new System.EventHandler(this.buttonDeliveryAppCoupangEatsPortAuto_Click);
            // 
            // labelDeliveryAppCoupangEatsPortInfo
            // 
            this.labelDeliveryAppCoupangEatsPortInfo.Location = new System.Drawing.Point(476, 94);
            this.labelDeliveryAppCoupangEatsPortInfo.Name = "labelDeliveryAppCoupangEatsPortInfo";
            this.labelDeliveryAppCoupangEatsPortInfo.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppCoupangEatsPortInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxDeliveryAppUseCoupangEats
            // 
            this.checkBoxDeliveryAppUseCoupangEats.Location = new System.Drawing.Point(10, 210);
            this.checkBoxDeliveryAppUseCoupangEats.Name = "checkBoxDeliveryAppUseCoupangEats";
            this.checkBoxDeliveryAppUseCoupangEats.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppUseCoupangEats.Text = "";
            this.checkBoxDeliveryAppUseCoupangEats.TabIndex = 86;
            this.checkBoxDeliveryAppUseCoupangEats.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppUseCoupangEats.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppUseCoupangEats_CheckedChanged);
            // 
            // buttonConnectCidSunpo
            // 
            this.buttonConnectCidSunpo.Location = new System.Drawing.Point(10, 41);
            this.buttonConnectCidSunpo.Name = "buttonConnectCidSunpo";
            this.buttonConnectCidSunpo.Size = new System.Drawing.Size(150, 36);
            this.buttonConnectCidSunpo.Text = "";
            this.buttonConnectCidSunpo.TabIndex = 87;
            this.buttonConnectCidSunpo.UseVisualStyleBackColor = true;
            this.buttonConnectCidSunpo.Click += new System.EventHandler(this.buttonConnectCidSunpo_Click);
            // 
            // buttonConnectCidSpeedBureumi
            // 
            this.buttonConnectCidSpeedBureumi.Location = new System.Drawing.Point(168, 41);
            this.buttonConnectCidSpeedBureumi.Name = "buttonConnectCidSpeedBureumi";
            this.buttonConnectCidSpeedBureumi.Size = new System.Drawing.Size(150, 36);
            this.buttonConnectCidSpeedBureumi.Text = "";
            this.buttonConnectCidSpeedBureumi.TabIndex = 88;
            this.buttonConnectCidSpeedBureumi.UseVisualStyleBackColor = true;
            this.buttonConnectCidSpeedBureumi.Click += new System.EventHandler(this.buttonConnectCidSpeedBureumi_Click);
            // 
            // buttonConnectCidCallStar
            // 
            this.buttonConnectCidCallStar.Location = new System.Drawing.Point(326, 41);
            this.buttonConnectCidCallStar.Name = "buttonConnectCidCallStar";
            this.buttonConnectCidCallStar.Size = new System.Drawing.Size(150, 36);
            this.buttonConnectCidCallStar.Text = "";
            this.buttonConnectCidCallStar.TabIndex = 89;
            this.buttonConnectCidCallStar.UseVisualStyleBackColor = true;
            this.buttonConnectCidCallStar.Click += new System.EventHandler(this.buttonConnectCidCallStar_Click);
            // 
            // checkBoxDeliveryAppWmpoNotificationSoundLoop
            // 
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.Location = new System.Drawing.Point(168, 10);
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.Name = "checkBoxDeliveryAppWmpoNotificationSoundLoop";
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.Text = "";
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.TabIndex = 90;
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppWmpoNotificationSoundLoop.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppWmpoNotificationSoundLoop_CheckedChanged);
            // 
            // checkBoxDeliveryAppWmpoNotificationSound
            // 
            this.checkBoxDeliveryAppWmpoNotificationSound.Location = new System.Drawing.Point(476, 10);
            this.checkBoxDeliveryAppWmpoNotificationSound.Name = "checkBoxDeliveryAppWmpoNotificationSound";
            this.checkBoxDeliveryAppWmpoNotificationSound.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppWmpoNotificationSound.Text = "";
            this.checkBoxDeliveryAppWmpoNotificationSound.TabIndex = 91;
            this.checkBoxDeliveryAppWmpoNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppWmpoNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppWmpoNotificationSound_CheckedChanged);
            // 
            // checkBoxDeliveryAppBaeminUsePhysicalPort
            // 
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.Location = new System.Drawing.Point(10, 136);
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.Name = "checkBoxDeliveryAppBaeminUsePhysicalPort";
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.Text = "";
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.TabIndex = 92;
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppBaeminUsePhysicalPort.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppBaeminUsePhysicalPort_CheckedChanged);
            // 
            // checkBoxDeliveryAppYogiyoUsePhysicalPort
            // 
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.Location = new System.Drawing.Point(318, 126);
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.Name = "checkBoxDeliveryAppYogiyoUsePhysicalPort";
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.Text = "";
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.TabIndex = 93;
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppYogiyoUsePhysicalPort.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppYogiyoUsePhysicalPort_CheckedChanged);
            // 
            // checkBoxDeliveryAppCoupangEatsUsePhysicalPort
            // 
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Location = new System.Drawing.Point(10, 136);
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Name = "checkBoxDeliveryAppCoupangEatsUsePhysicalPort";
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Text = "";
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.TabIndex = 94;
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppCoupangEatsUsePhysicalPort_CheckedChanged);
            // 
            // buttonBringToFrontTop
            // 
            this.buttonBringToFrontTop.Location = new System.Drawing.Point(10, 625);
            this.buttonBringToFrontTop.Name = "buttonBringToFrontTop";
            this.buttonBringToFrontTop.Size = new System.Drawing.Size(150, 36);
            this.buttonBringToFrontTop.Text = "";
            this.buttonBringToFrontTop.TabIndex = 95;
            this.buttonBringToFrontTop.UseVisualStyleBackColor = true;
            this.buttonBringToFrontTop.Click += new System.EventHandler(this.buttonBringToFrontTop_Click);
            // 
            // labelVirtualSerialPort
            // 
            this.labelVirtualSerialPort.Location = new System.Drawing.Point(168, 625);
            this.labelVirtualSerialPort.Name = "labelVirtualSerialPort";
            this.labelVirtualSerialPort.Size = new System.Drawing.Size(220, 24);
            this.labelVirtualSerialPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxVirtualSerialPort
            // 
            this.comboBoxVirtualSerialPort.Location = new System.Drawing.Point(396, 625);
            this.comboBoxVirtualSerialPort.Name = "comboBoxVirtualSerialPort";
            this.comboBoxVirtualSerialPort.Size = new System.Drawing.Size(180, 25);
            this.comboBoxVirtualSerialPort.TabIndex = 96;
            this.comboBoxVirtualSerialPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxVirtualSerialPort_SelectedIndexChanged);
            // 
            // labelVirtualSerialPortSub
            // 
            this.labelVirtualSerialPortSub.Location = new System.Drawing.Point(584, 625);
            this.labelVirtualSerialPortSub.Name = "labelVirtualSerialPortSub";
            this.labelVirtualSerialPortSub.Size = new System.Drawing.Size(220, 24);
            this.labelVirtualSerialPortSub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxVirtualSerialPortSub
            // 
            this.comboBoxVirtualSerialPortSub.Location = new System.Drawing.Point(10, 667);
            this.comboBoxVirtualSerialPortSub.Name = "comboBoxVirtualSerialPortSub";
            this.comboBoxVirtualSerialPortSub.Size = new System.Drawing.Size(180, 25);
            this.comboBoxVirtualSerialPortSub.TabIndex = 97;
            this.comboBoxVirtualSerialPortSub.SelectedIndexChanged += new System.EventHandler(this.comboBoxVirtualSerialPortSub_SelectedIndexChanged);
            // 
            // buttonInstallFabulaTechVirtualSerialPortControl
            // 
            this.buttonInstallFabulaTechVirtualSerialPortControl.Location = new System.Drawing.Point(198, 667);
            this.buttonInstallFabulaTechVirtualSerialPortControl.Name = "buttonInstallFabulaTechVirtualSerialPortControl";
            this.buttonInstallFabulaTechVirtualSerialPortControl.Size = new System.Drawing.Size(150, 36);
            this.buttonInstallFabulaTechVirtualSerialPortControl.Text = "";
            this.buttonInstallFabulaTechVirtualSerialPortControl.TabIndex = 98;
            this.buttonInstallFabulaTechVirtualSerialPortControl.UseVisualStyleBackColor = true;
            this.buttonInstallFabulaTechVirtualSerialPortControl.Click += new System.EventHandler(this.buttonInstallFabulaTechVirtualSerialPortControl_Click);
            // 
            // checkBoxUseFullScreenMaximize
            // 
            this.checkBoxUseFullScreenMaximize.Location = new System.Drawing.Point(476, 137);
            this.checkBoxUseFullScreenMaximize.Name = "checkBoxUseFullScreenMaximize";
            this.checkBoxUseFullScreenMaximize.Size = new System.Drawing.Size(300, 26);
            this.checkBoxUseFullScreenMaximize.Text = "";
            this.checkBoxUseFullScreenMaximize.TabIndex = 99;
            this.checkBoxUseFullScreenMaximize.UseVisualStyleBackColor = true;
            this.checkBoxUseFullScreenMaximize.CheckedChanged += new System.EventHandler(this.checkBoxUseFullScreenMaximize_CheckedChanged);
            // 
            // checkBoxMoveToOrderWhenCall
            // 
            this.checkBoxMoveToOrderWhenCall.Location = new System.Drawing.Point(356, 667);
            this.checkBoxMoveToOrderWhenCall.Name = "checkBoxMoveToOrderWhenCall";
            this.checkBoxMoveToOrderWhenCall.Size = new System.Drawing.Size(300, 26);
            this.checkBoxMoveToOrderWhenCall.Text = "";
            this.checkBoxMoveToOrderWhenCall.TabIndex = 100;
            this.checkBoxMoveToOrderWhenCall.UseVisualStyleBackColor = true;
            this.checkBoxMoveToOrderWhenCall.CheckedChanged += new System.EventHandler(this.checkBoxMoveToOrderWhenCall_CheckedChanged);
            // 
            // checkBoxUseBaeminOrder
            // 
            this.checkBoxUseBaeminOrder.Location = new System.Drawing.Point(664, 667);
            this.checkBoxUseBaeminOrder.Name = "checkBoxUseBaeminOrder";
            this.checkBoxUseBaeminOrder.Size = new System.Drawing.Size(300, 26);
            this.checkBoxUseBaeminOrder.Text = "";
            this.checkBoxUseBaeminOrder.TabIndex = 101;
            this.checkBoxUseBaeminOrder.UseVisualStyleBackColor = true;
            this.checkBoxUseBaeminOrder.CheckedChanged += new System.EventHandler(this.checkBoxUseBaeminOrder_CheckedChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.panelDeliveryAppSpecialDelivery);
            this.tabPage5.Controls.Add(this.checkBoxDeliveryAppUseSpecialDelivery);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Text = "배달특급";
            // 
            // panelDeliveryAppSpecialDelivery
            // 
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.checkBoxDeliveryAppSpecialDeliveryNotificationSound);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.buttonDeliveryAppSpecialDeliveryPortInit);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.labelDeliveryAppSpecialDeliveryPortInfo);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.labelDeliveryAppSpecialDeliveryConnectGuide);
            this.panelDeliveryAppSpecialDelivery.Controls.Add(this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay);
            this.panelDeliveryAppSpecialDelivery.Location = new System.Drawing.Point(10, 10);
            this.panelDeliveryAppSpecialDelivery.Name = "panelDeliveryAppSpecialDelivery";
            this.panelDeliveryAppSpecialDelivery.Size = new System.Drawing.Size(952, 140);
            // 
            // checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort
            // 
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.Location = new System.Drawing.Point(10, 10);
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.Name = "checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort";
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.Text = "";
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.TabIndex = 102;
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort_CheckedChanged);
            // 
            // checkBoxDeliveryAppSpecialDeliveryNotificationSound
            // 
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.Location = new System.Drawing.Point(318, 10);
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.Name = "checkBoxDeliveryAppSpecialDeliveryNotificationSound";
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.Text = "";
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.TabIndex = 103;
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppSpecialDeliveryNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppSpecialDeliveryNotificationSound_CheckedChanged);
            // 
            // labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo
            // 
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.Location = new System.Drawing.Point(626, 10);
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.Name = "labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo";
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint
            // 
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Location = new System.Drawing.Point(10, 42);
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Name = "buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint";
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Text = "";
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.TabIndex = 104;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Click += new System.EventHandler(this.buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint_Click);
            // 
            // checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint
            // 
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Location = new System.Drawing.Point(168, 42);
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Name = "checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint";
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Text = "";
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.TabIndex = 105;
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint_CheckedChanged);
            // 
            // buttonDeliveryAppSpecialDeliveryPortInit
            // 
            this.buttonDeliveryAppSpecialDeliveryPortInit.Location = new System.Drawing.Point(476, 42);
            this.buttonDeliveryAppSpecialDeliveryPortInit.Name = "buttonDeliveryAppSpecialDeliveryPortInit";
            this.buttonDeliveryAppSpecialDeliveryPortInit.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppSpecialDeliveryPortInit.Text = "";
            this.buttonDeliveryAppSpecialDeliveryPortInit.TabIndex = 106;
            this.buttonDeliveryAppSpecialDeliveryPortInit.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppSpecialDeliveryPortInit.Click += new System.EventHandler(this.buttonDeliveryAppSpecialDeliveryPortInit_Click);
            // 
            // checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint
            // 
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.Location = new System.Drawing.Point(634, 42);
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.Name = "checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint";
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.Text = "";
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.TabIndex = 107;
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint_CheckedChanged);
            // 
            // labelDeliveryAppSpecialDeliveryPortInfo
            // 
            this.labelDeliveryAppSpecialDeliveryPortInfo.Location = new System.Drawing.Point(10, 84);
            this.labelDeliveryAppSpecialDeliveryPortInfo.Name = "labelDeliveryAppSpecialDeliveryPortInfo";
            this.labelDeliveryAppSpecialDeliveryPortInfo.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppSpecialDeliveryPortInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxDeliveryAppUseSpecialDelivery
            // 
            this.checkBoxDeliveryAppUseSpecialDelivery.Location = new System.Drawing.Point(10, 158);
            this.checkBoxDeliveryAppUseSpecialDelivery.Name = "checkBoxDeliveryAppUseSpecialDelivery";
            this.checkBoxDeliveryAppUseSpecialDelivery.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppUseSpecialDelivery.Text = "";
            this.checkBoxDeliveryAppUseSpecialDelivery.TabIndex = 108;
            this.checkBoxDeliveryAppUseSpecialDelivery.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppUseSpecialDelivery.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppUseSpecialDelivery_CheckedChanged);
            // 
            // checkBoxUseBaeminOrderDeliveryAgency
            // 
            this.checkBoxUseBaeminOrderDeliveryAgency.Location = new System.Drawing.Point(506, 52);
            this.checkBoxUseBaeminOrderDeliveryAgency.Name = "checkBoxUseBaeminOrderDeliveryAgency";
            this.checkBoxUseBaeminOrderDeliveryAgency.Size = new System.Drawing.Size(300, 26);
            this.checkBoxUseBaeminOrderDeliveryAgency.Text = "";
            this.checkBoxUseBaeminOrderDeliveryAgency.TabIndex = 109;
            this.checkBoxUseBaeminOrderDeliveryAgency.UseVisualStyleBackColor = true;
            this.checkBoxUseBaeminOrderDeliveryAgency.CheckedChanged += new System.EventHandler(this.checkBoxUseBaeminOrderDeliveryAgency_CheckedChanged);
            // 
            // labelDeliveryAppSpecialDeliveryConnectGuide
            // 
            this.labelDeliveryAppSpecialDeliveryConnectGuide.Location = new System.Drawing.Point(238, 84);
            this.labelDeliveryAppSpecialDeliveryConnectGuide.Name = "labelDeliveryAppSpecialDeliveryConnectGuide";
            this.labelDeliveryAppSpecialDeliveryConnectGuide.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppSpecialDeliveryConnectGuide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxUseCustomerScreen
            // 
            this.checkBoxUseCustomerScreen.Location = new System.Drawing.Point(10, 179);
            this.checkBoxUseCustomerScreen.Name = "checkBoxUseCustomerScreen";
            this.checkBoxUseCustomerScreen.Size = new System.Drawing.Size(300, 26);
            this.checkBoxUseCustomerScreen.Text = "";
            this.checkBoxUseCustomerScreen.TabIndex = 110;
            this.checkBoxUseCustomerScreen.UseVisualStyleBackColor = true;
            this.checkBoxUseCustomerScreen.CheckedChanged += new System.EventHandler(this.checkBoxUseCustomerScreen_CheckedChanged);
            // 
            // labelAppOrderAnalysisVersion
            // 
            this.labelAppOrderAnalysisVersion.Location = new System.Drawing.Point(10, 709);
            this.labelAppOrderAnalysisVersion.Name = "labelAppOrderAnalysisVersion";
            this.labelAppOrderAnalysisVersion.Size = new System.Drawing.Size(220, 24);
            this.labelAppOrderAnalysisVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonLaboratory
            // 
            this.buttonLaboratory.Location = new System.Drawing.Point(318, 179);
            this.buttonLaboratory.Name = "buttonLaboratory";
            this.buttonLaboratory.Size = new System.Drawing.Size(150, 36);
            this.buttonLaboratory.Text = "";
            this.buttonLaboratory.TabIndex = 111;
            this.buttonLaboratory.UseVisualStyleBackColor = true;
            // 
            // buttonOrderSheetProcessSetting
            // 
            this.buttonOrderSheetProcessSetting.Location = new System.Drawing.Point(238, 709);
            this.buttonOrderSheetProcessSetting.Name = "buttonOrderSheetProcessSetting";
            this.buttonOrderSheetProcessSetting.Size = new System.Drawing.Size(150, 36);
            this.buttonOrderSheetProcessSetting.Text = "";
            this.buttonOrderSheetProcessSetting.TabIndex = 112;
            this.buttonOrderSheetProcessSetting.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseOrderServer
            // 
            this.checkBoxUseOrderServer.Location = new System.Drawing.Point(476, 179);
            this.checkBoxUseOrderServer.Name = "checkBoxUseOrderServer";
            this.checkBoxUseOrderServer.Size = new System.Drawing.Size(300, 26);
            this.checkBoxUseOrderServer.Text = "";
            this.checkBoxUseOrderServer.TabIndex = 113;
            this.checkBoxUseOrderServer.UseVisualStyleBackColor = true;
            this.checkBoxUseOrderServer.CheckedChanged += new System.EventHandler(this.checkBoxUseOrderServer_CheckedChanged);
            // 
            // comboBoxAddressMode
            // 
            this.comboBoxAddressMode.Location = new System.Drawing.Point(784, 179);
            this.comboBoxAddressMode.Name = "comboBoxAddressMode";
            this.comboBoxAddressMode.Size = new System.Drawing.Size(180, 25);
            this.comboBoxAddressMode.TabIndex = 114;
            this.comboBoxAddressMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxAddressMode_SelectedIndexChanged);
            // 
            // buttonOrderServerReConnect
            // 
            this.buttonOrderServerReConnect.Location = new System.Drawing.Point(10, 221);
            this.buttonOrderServerReConnect.Name = "buttonOrderServerReConnect";
            this.buttonOrderServerReConnect.Size = new System.Drawing.Size(150, 36);
            this.buttonOrderServerReConnect.Text = "";
            this.buttonOrderServerReConnect.TabIndex = 115;
            this.buttonOrderServerReConnect.UseVisualStyleBackColor = true;
            this.buttonOrderServerReConnect.Click += new System.EventHandler(this.buttonOrderServerReConnect_Click);
            // 
            // checkBoxStartUpDashboard
            // 
            this.checkBoxStartUpDashboard.Location = new System.Drawing.Point(168, 221);
            this.checkBoxStartUpDashboard.Name = "checkBoxStartUpDashboard";
            this.checkBoxStartUpDashboard.Size = new System.Drawing.Size(300, 26);
            this.checkBoxStartUpDashboard.Text = "";
            this.checkBoxStartUpDashboard.TabIndex = 116;
            this.checkBoxStartUpDashboard.UseVisualStyleBackColor = true;
            this.checkBoxStartUpDashboard.CheckedChanged += new System.EventHandler(this.checkBoxStartUpDashboard_CheckedChanged);
            // 
            // checkBoxStartUpAutoRun
            // 
            this.checkBoxStartUpAutoRun.Location = new System.Drawing.Point(476, 221);
            this.checkBoxStartUpAutoRun.Name = "checkBoxStartUpAutoRun";
            this.checkBoxStartUpAutoRun.Size = new System.Drawing.Size(300, 26);
            this.checkBoxStartUpAutoRun.Text = "";
            this.checkBoxStartUpAutoRun.TabIndex = 117;
            this.checkBoxStartUpAutoRun.UseVisualStyleBackColor = true;
            this.checkBoxStartUpAutoRun.CheckedChanged += new System.EventHandler(this.checkBoxStartUpAutoRun_CheckedChanged);
            // 
            // checkBoxDeliveryFeePreview
            // 
            this.checkBoxDeliveryFeePreview.Location = new System.Drawing.Point(10, 84);
            this.checkBoxDeliveryFeePreview.Name = "checkBoxDeliveryFeePreview";
            this.checkBoxDeliveryFeePreview.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryFeePreview.Text = "";
            this.checkBoxDeliveryFeePreview.TabIndex = 118;
            this.checkBoxDeliveryFeePreview.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryFeePreview.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryFeePreview_CheckedChanged);
            // 
            // checkBoxSaveLastLocation
            // 
            this.checkBoxSaveLastLocation.Location = new System.Drawing.Point(10, 263);
            this.checkBoxSaveLastLocation.Name = "checkBoxSaveLastLocation";
            this.checkBoxSaveLastLocation.Size = new System.Drawing.Size(300, 26);
            this.checkBoxSaveLastLocation.Text = "";
            this.checkBoxSaveLastLocation.TabIndex = 119;
            this.checkBoxSaveLastLocation.UseVisualStyleBackColor = true;
            this.checkBoxSaveLastLocation.CheckedChanged += new System.EventHandler(this.checkBoxSaveLastLocation_CheckedChanged);
            // 
            // comboBoxCallDeliveryAgencyAfterOrder
            // 
            this.comboBoxCallDeliveryAgencyAfterOrder.Location = new System.Drawing.Point(318, 84);
            this.comboBoxCallDeliveryAgencyAfterOrder.Name = "comboBoxCallDeliveryAgencyAfterOrder";
            this.comboBoxCallDeliveryAgencyAfterOrder.Size = new System.Drawing.Size(180, 25);
            this.comboBoxCallDeliveryAgencyAfterOrder.TabIndex = 120;
            this.comboBoxCallDeliveryAgencyAfterOrder.SelectedIndexChanged += new System.EventHandler(this.comboBoxCallDeliveryAgencyAfterOrder_SelectedIndexChanged);
            // 
            // buttonDeliveryAppBaeminNotificationSoundPlay
            // 
            this.buttonDeliveryAppBaeminNotificationSoundPlay.Location = new System.Drawing.Point(318, 136);
            this.buttonDeliveryAppBaeminNotificationSoundPlay.Name = "buttonDeliveryAppBaeminNotificationSoundPlay";
            this.buttonDeliveryAppBaeminNotificationSoundPlay.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppBaeminNotificationSoundPlay.Text = "";
            this.buttonDeliveryAppBaeminNotificationSoundPlay.TabIndex = 121;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppBaeminNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppBaeminNotificationSoundPlay_Click);
            // 
            // buttonDeliveryAppYogiyoNotificationSoundPlay
            // 
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.Location = new System.Drawing.Point(626, 126);
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.Name = "buttonDeliveryAppYogiyoNotificationSoundPlay";
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.Text = "";
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.TabIndex = 122;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppYogiyoNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppYogiyoNotificationSoundPlay_Click);
            // 
            // buttonDeliveryAppWmpoNotificationSoundPlay
            // 
            this.buttonDeliveryAppWmpoNotificationSoundPlay.Location = new System.Drawing.Point(784, 10);
            this.buttonDeliveryAppWmpoNotificationSoundPlay.Name = "buttonDeliveryAppWmpoNotificationSoundPlay";
            this.buttonDeliveryAppWmpoNotificationSoundPlay.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppWmpoNotificationSoundPlay.Text = "";
            this.buttonDeliveryAppWmpoNotificationSoundPlay.TabIndex = 123;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppWmpoNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppWmpoNotificationSoundPlay_Click);
            // 
            // buttonDeliveryAppCoupangEatsNotificationSoundPlay
            // 
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.Location = new System.Drawing.Point(318, 136);
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.Name = "buttonDeliveryAppCoupangEatsNotificationSoundPlay";
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.Text = "";
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.TabIndex = 124;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppCoupangEatsNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppCoupangEatsNotificationSoundPlay_Click);
            // 
            // buttonDeliveryAppSpecialDeliveryNotificationSoundPlay
            // 
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.Location = new System.Drawing.Point(466, 84);
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.Name = "buttonDeliveryAppSpecialDeliveryNotificationSoundPlay";
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.Text = "";
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.TabIndex = 125;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppSpecialDeliveryNotificationSoundPlay_Click);
            // 
            // panelDataManage
            // 
            this.panelDataManage.Controls.Add(this.buttonDataCleaning);
            this.panelDataManage.Controls.Add(this.comboBoxDataRetention);
            this.panelDataManage.Controls.Add(this.labelLastDataRetentionDateTime);
            this.panelDataManage.Location = new System.Drawing.Point(10, 264);
            this.panelDataManage.Name = "panelDataManage";
            this.panelDataManage.Size = new System.Drawing.Size(980, 66);
            // 
            // buttonDataCleaning
            // 
            this.buttonDataCleaning.Location = new System.Drawing.Point(10, 10);
            this.buttonDataCleaning.Name = "buttonDataCleaning";
            this.buttonDataCleaning.Size = new System.Drawing.Size(150, 36);
            this.buttonDataCleaning.Text = "";
            this.buttonDataCleaning.TabIndex = 126;
            this.buttonDataCleaning.UseVisualStyleBackColor = true;
            this.buttonDataCleaning.Click += new System.EventHandler(this.buttonDataCleaning_Click);
            // 
            // comboBoxDataRetention
            // 
            this.comboBoxDataRetention.Location = new System.Drawing.Point(168, 10);
            this.comboBoxDataRetention.Name = "comboBoxDataRetention";
            this.comboBoxDataRetention.Items.AddRange(new object[] { "1년", "2년", "3년", "4년", "5년" });
            this.comboBoxDataRetention.Size = new System.Drawing.Size(180, 25);
            this.comboBoxDataRetention.TabIndex = 127;
            this.comboBoxDataRetention.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataRetention_SelectedIndexChanged);
            // 
            // labelLastDataRetentionDateTime
            // 
            this.labelLastDataRetentionDateTime.Location = new System.Drawing.Point(356, 10);
            this.labelLastDataRetentionDateTime.Name = "labelLastDataRetentionDateTime";
            this.labelLastDataRetentionDateTime.Size = new System.Drawing.Size(220, 24);
            this.labelLastDataRetentionDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageMgrDevice
            // 
            this.tabPageMgrDevice.Controls.Add(this.m_PaymentDeviceAllSettingPanel);
            this.tabPageMgrDevice.Controls.Add(this.m_lboxCompany);
            this.tabPageMgrDevice.Controls.Add(this.m_TestPaymentConnectBtn);
            this.tabPageMgrDevice.Controls.Add(this.m_strDeviceNo);
            this.tabPageMgrDevice.Controls.Add(this.m_lblDeviceNo);
            this.tabPageMgrDevice.Controls.Add(this.m_tbExplain);
            this.tabPageMgrDevice.Controls.Add(this.m_SavePaymentSettingBtn);
            this.tabPageMgrDevice.Controls.Add(this.m_PaymentDeviceInfoLbl);
            this.tabPageMgrDevice.Controls.Add(this.m_PaymentDetailDeviceInfoRadio01);
            this.tabPageMgrDevice.Controls.Add(this.m_PaymentDetailDeviceInfoRadio00);
            this.tabPageMgrDevice.Controls.Add(this.m_PaymentDeviceSetBtn);
            this.tabPageMgrDevice.Controls.Add(this.m_PaymentDetailDeviceInfoRadio02);
            this.tabPageMgrDevice.Controls.Add(this.m_ctrlSelectPrintCbx);
            this.tabPageMgrDevice.Controls.Add(this.m_ctrlTestPaymentPrintBtn);
            this.tabPageMgrDevice.Controls.Add(this.m_ctrlShopReceiptChkBox);
            this.tabPageMgrDevice.Controls.Add(this.m_ctrlDeliveryReceiptChkBox);
            this.tabPageMgrDevice.Controls.Add(this.btnPrepaidCompanyEdit);
            this.tabPageMgrDevice.Controls.Add(this.m_ctrlPanel1);
            this.tabPageMgrDevice.Controls.Add(this.m_ctrlBoxUseMethodSwitch);
            this.tabPageMgrDevice.Controls.Add(this.textBoxOffPG);
            this.tabPageMgrDevice.Controls.Add(this.labelOffPG);
            this.tabPageMgrDevice.Controls.Add(this.panelPaymentMultiBusiness);
            this.tabPageMgrDevice.Controls.Add(this.checkBoxPaymentMultiBusiness);
            this.tabPageMgrDevice.Controls.Add(this.buttonMultiVanUpdate);
            this.tabPageMgrDevice.Name = "tabPageMgrDevice";
            this.tabPageMgrDevice.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMgrDevice.AutoScroll = true;
            this.tabPageMgrDevice.Text = "단말기 설정";
            // 
            // m_PaymentDeviceAllSettingPanel
            // 
            this.m_PaymentDeviceAllSettingPanel.Controls.Add(this.m_PaymentPortLbl);
            this.m_PaymentDeviceAllSettingPanel.Controls.Add(this.m_PaymentPortCbx);
            this.m_PaymentDeviceAllSettingPanel.Controls.Add(this.m_PaymentBaudRateLbl);
            this.m_PaymentDeviceAllSettingPanel.Controls.Add(this.m_PaymentBaudRateCbx);
            this.m_PaymentDeviceAllSettingPanel.Controls.Add(this.m_ShowDeviceManagerBtn);
            this.m_PaymentDeviceAllSettingPanel.Location = new System.Drawing.Point(10, 10);
            this.m_PaymentDeviceAllSettingPanel.Name = "m_PaymentDeviceAllSettingPanel";
            this.m_PaymentDeviceAllSettingPanel.Size = new System.Drawing.Size(980, 97);
            // 
            // m_lboxCompany
            // 
            this.m_lboxCompany.Location = new System.Drawing.Point(10, 115);
            this.m_lboxCompany.Name = "m_lboxCompany";
            this.m_lboxCompany.Size = new System.Drawing.Size(220, 140);
            this.m_lboxCompany.TabIndex = 128;
            this.m_lboxCompany.SelectedIndexChanged += new System.EventHandler(this.m_lboxCompany_SelectedIndexChanged);
            // 
            // m_TestPaymentConnectBtn
            // 
            this.m_TestPaymentConnectBtn.Location = new System.Drawing.Point(238, 115);
            this.m_TestPaymentConnectBtn.Name = "m_TestPaymentConnectBtn";
            this.m_TestPaymentConnectBtn.Size = new System.Drawing.Size(150, 36);
            this.m_TestPaymentConnectBtn.Text = "";
            this.m_TestPaymentConnectBtn.TabIndex = 129;
            this.m_TestPaymentConnectBtn.UseVisualStyleBackColor = true;
            this.m_TestPaymentConnectBtn.Click += new System.EventHandler(this.m_TestPaymentConnectBtn_Click);
            // 
            // m_PaymentPortLbl
            // 
            this.m_PaymentPortLbl.Location = new System.Drawing.Point(10, 10);
            this.m_PaymentPortLbl.Name = "m_PaymentPortLbl";
            this.m_PaymentPortLbl.Size = new System.Drawing.Size(220, 24);
            this.m_PaymentPortLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PaymentPortCbx
            // 
            this.m_PaymentPortCbx.Location = new System.Drawing.Point(238, 10);
            this.m_PaymentPortCbx.Name = "m_PaymentPortCbx";
            this.m_PaymentPortCbx.Size = new System.Drawing.Size(180, 25);
            this.m_PaymentPortCbx.TabIndex = 130;
            // 
            // m_strDeviceNo
            // 
            this.m_strDeviceNo.Location = new System.Drawing.Point(396, 115);
            this.m_strDeviceNo.Name = "m_strDeviceNo";
            this.m_strDeviceNo.Size = new System.Drawing.Size(180, 25);
            this.m_strDeviceNo.TabIndex = 131;
            // 
            // m_lblDeviceNo
            // 
            this.m_lblDeviceNo.Location = new System.Drawing.Point(584, 115);
            this.m_lblDeviceNo.Name = "m_lblDeviceNo";
            this.m_lblDeviceNo.Size = new System.Drawing.Size(220, 24);
            this.m_lblDeviceNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_tbExplain
            // 
            this.m_tbExplain.Location = new System.Drawing.Point(10, 261);
            this.m_tbExplain.Name = "m_tbExplain";
            this.m_tbExplain.Size = new System.Drawing.Size(180, 25);
            this.m_tbExplain.TabIndex = 132;
            // 
            // m_SavePaymentSettingBtn
            // 
            this.m_SavePaymentSettingBtn.Location = new System.Drawing.Point(198, 261);
            this.m_SavePaymentSettingBtn.Name = "m_SavePaymentSettingBtn";
            this.m_SavePaymentSettingBtn.Size = new System.Drawing.Size(150, 36);
            this.m_SavePaymentSettingBtn.Text = "";
            this.m_SavePaymentSettingBtn.TabIndex = 133;
            this.m_SavePaymentSettingBtn.UseVisualStyleBackColor = true;
            this.m_SavePaymentSettingBtn.Click += new System.EventHandler(this.m_SavePaymentSettingBtn_Click);
            // 
            // m_PaymentDeviceInfoLbl
            // 
            this.m_PaymentDeviceInfoLbl.Location = new System.Drawing.Point(356, 261);
            this.m_PaymentDeviceInfoLbl.Name = "m_PaymentDeviceInfoLbl";
            this.m_PaymentDeviceInfoLbl.Size = new System.Drawing.Size(220, 24);
            this.m_PaymentDeviceInfoLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PaymentDetailDeviceInfoRadio01
            // 
            this.m_PaymentDetailDeviceInfoRadio01.Location = new System.Drawing.Point(584, 261);
            this.m_PaymentDetailDeviceInfoRadio01.Name = "m_PaymentDetailDeviceInfoRadio01";
            this.m_PaymentDetailDeviceInfoRadio01.Size = new System.Drawing.Size(200, 26);
            this.m_PaymentDetailDeviceInfoRadio01.Text = "";
            this.m_PaymentDetailDeviceInfoRadio01.TabIndex = 134;
            this.m_PaymentDetailDeviceInfoRadio01.UseVisualStyleBackColor = true;
            this.m_PaymentDetailDeviceInfoRadio01.CheckedChanged += new System.EventHandler(this.m_PaymentDeviceCATRBtn_CheckedChanged);
            // 
            // m_PaymentDetailDeviceInfoRadio00
            // 
            this.m_PaymentDetailDeviceInfoRadio00.Location = new System.Drawing.Point(10, 303);
            this.m_PaymentDetailDeviceInfoRadio00.Name = "m_PaymentDetailDeviceInfoRadio00";
            this.m_PaymentDetailDeviceInfoRadio00.Size = new System.Drawing.Size(200, 26);
            this.m_PaymentDetailDeviceInfoRadio00.Text = "";
            this.m_PaymentDetailDeviceInfoRadio00.TabIndex = 135;
            this.m_PaymentDetailDeviceInfoRadio00.UseVisualStyleBackColor = true;
            this.m_PaymentDetailDeviceInfoRadio00.CheckedChanged += new System.EventHandler(this.m_PaymentDeviceCATRBtn_CheckedChanged);
            // 
            // m_PaymentDeviceSetBtn
            // 
            this.m_PaymentDeviceSetBtn.Location = new System.Drawing.Point(218, 303);
            this.m_PaymentDeviceSetBtn.Name = "m_PaymentDeviceSetBtn";
            this.m_PaymentDeviceSetBtn.Size = new System.Drawing.Size(150, 36);
            this.m_PaymentDeviceSetBtn.Text = "";
            this.m_PaymentDeviceSetBtn.TabIndex = 136;
            this.m_PaymentDeviceSetBtn.UseVisualStyleBackColor = true;
            this.m_PaymentDeviceSetBtn.Click += new System.EventHandler(this.m_PaymentDeviceSetBtn_Click);
            // 
            // m_PaymentBaudRateLbl
            // 
            this.m_PaymentBaudRateLbl.Location = new System.Drawing.Point(426, 10);
            this.m_PaymentBaudRateLbl.Name = "m_PaymentBaudRateLbl";
            this.m_PaymentBaudRateLbl.Size = new System.Drawing.Size(220, 24);
            this.m_PaymentBaudRateLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PaymentBaudRateCbx
            // 
            this.m_PaymentBaudRateCbx.Location = new System.Drawing.Point(654, 10);
            this.m_PaymentBaudRateCbx.Name = "m_PaymentBaudRateCbx";
            this.m_PaymentBaudRateCbx.Size = new System.Drawing.Size(180, 25);
            this.m_PaymentBaudRateCbx.TabIndex = 137;
            // 
            // m_PaymentDetailDeviceInfoRadio02
            // 
            this.m_PaymentDetailDeviceInfoRadio02.Location = new System.Drawing.Point(376, 303);
            this.m_PaymentDetailDeviceInfoRadio02.Name = "m_PaymentDetailDeviceInfoRadio02";
            this.m_PaymentDetailDeviceInfoRadio02.Size = new System.Drawing.Size(200, 26);
            this.m_PaymentDetailDeviceInfoRadio02.Text = "";
            this.m_PaymentDetailDeviceInfoRadio02.TabIndex = 138;
            this.m_PaymentDetailDeviceInfoRadio02.UseVisualStyleBackColor = true;
            this.m_PaymentDetailDeviceInfoRadio02.CheckedChanged += new System.EventHandler(this.m_PaymentDeviceCATRBtn_CheckedChanged);
            // 
            // m_ShowDeviceManagerBtn
            // 
            this.m_ShowDeviceManagerBtn.Location = new System.Drawing.Point(10, 41);
            this.m_ShowDeviceManagerBtn.Name = "m_ShowDeviceManagerBtn";
            this.m_ShowDeviceManagerBtn.Size = new System.Drawing.Size(150, 36);
            this.m_ShowDeviceManagerBtn.Text = "";
            this.m_ShowDeviceManagerBtn.TabIndex = 139;
            this.m_ShowDeviceManagerBtn.UseVisualStyleBackColor = true;
            this.m_ShowDeviceManagerBtn.Click += new System.EventHandler(this.m_ShowDeviceManagerBtn_Click);
            // 
            // textBoxOrderServerIpAddress
            // 
            this.textBoxOrderServerIpAddress.Location = new System.Drawing.Point(318, 263);
            this.textBoxOrderServerIpAddress.Name = "textBoxOrderServerIpAddress";
            this.textBoxOrderServerIpAddress.Size = new System.Drawing.Size(180, 25);
            this.textBoxOrderServerIpAddress.TabIndex = 140;
            // 
            // tabPageGoodsSet
            // 
            this.tabPageGoodsSet.Name = "tabPageGoodsSet";
            this.tabPageGoodsSet.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGoodsSet.AutoScroll = true;
            this.tabPageGoodsSet.Text = "상품 등록";
            // 
            // tabPageDisplayMenu
            // 
            this.tabPageDisplayMenu.Name = "tabPageDisplayMenu";
            this.tabPageDisplayMenu.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDisplayMenu.AutoScroll = true;
            this.tabPageDisplayMenu.Text = "상품 진열";
            // 
            // chkboxUseLastMemo
            // 
            this.chkboxUseLastMemo.Location = new System.Drawing.Point(506, 263);
            this.chkboxUseLastMemo.Name = "chkboxUseLastMemo";
            this.chkboxUseLastMemo.Size = new System.Drawing.Size(300, 26);
            this.chkboxUseLastMemo.Text = "";
            this.chkboxUseLastMemo.TabIndex = 141;
            this.chkboxUseLastMemo.UseVisualStyleBackColor = true;
            this.chkboxUseLastMemo.CheckedChanged += new System.EventHandler(this.chkboxUseLastMemo_CheckedChanged);
            // 
            // txtMemoText6
            // 
            this.txtMemoText6.Location = new System.Drawing.Point(10, 295);
            this.txtMemoText6.Name = "txtMemoText6";
            this.txtMemoText6.Size = new System.Drawing.Size(180, 25);
            this.txtMemoText6.TabIndex = 142;
            // 
            // btnMemoSave6
            // 
            this.btnMemoSave6.Location = new System.Drawing.Point(198, 295);
            this.btnMemoSave6.Name = "btnMemoSave6";
            this.btnMemoSave6.Size = new System.Drawing.Size(150, 36);
            this.btnMemoSave6.Text = "";
            this.btnMemoSave6.TabIndex = 143;
            this.btnMemoSave6.UseVisualStyleBackColor = true;
            this.btnMemoSave6.Click += new System.EventHandler(this.btnMemoSave6_Click);
            // 
            // txtMemoText5
            // 
            this.txtMemoText5.Location = new System.Drawing.Point(356, 295);
            this.txtMemoText5.Name = "txtMemoText5";
            this.txtMemoText5.Size = new System.Drawing.Size(180, 25);
            this.txtMemoText5.TabIndex = 144;
            // 
            // btnMemoSave1
            // 
            this.btnMemoSave1.Location = new System.Drawing.Point(544, 295);
            this.btnMemoSave1.Name = "btnMemoSave1";
            this.btnMemoSave1.Size = new System.Drawing.Size(150, 36);
            this.btnMemoSave1.Text = "";
            this.btnMemoSave1.TabIndex = 145;
            this.btnMemoSave1.UseVisualStyleBackColor = true;
            this.btnMemoSave1.Click += new System.EventHandler(this.btnMemoSave1_Click);
            // 
            // txtMemoText4
            // 
            this.txtMemoText4.Location = new System.Drawing.Point(702, 295);
            this.txtMemoText4.Name = "txtMemoText4";
            this.txtMemoText4.Size = new System.Drawing.Size(180, 25);
            this.txtMemoText4.TabIndex = 146;
            // 
            // btnMemoSave2
            // 
            this.btnMemoSave2.Location = new System.Drawing.Point(10, 337);
            this.btnMemoSave2.Name = "btnMemoSave2";
            this.btnMemoSave2.Size = new System.Drawing.Size(150, 36);
            this.btnMemoSave2.Text = "";
            this.btnMemoSave2.TabIndex = 147;
            this.btnMemoSave2.UseVisualStyleBackColor = true;
            this.btnMemoSave2.Click += new System.EventHandler(this.btnMemoSave2_Click);
            // 
            // txtMemoText3
            // 
            this.txtMemoText3.Location = new System.Drawing.Point(168, 337);
            this.txtMemoText3.Name = "txtMemoText3";
            this.txtMemoText3.Size = new System.Drawing.Size(180, 25);
            this.txtMemoText3.TabIndex = 148;
            // 
            // btnMemoSave3
            // 
            this.btnMemoSave3.Location = new System.Drawing.Point(356, 337);
            this.btnMemoSave3.Name = "btnMemoSave3";
            this.btnMemoSave3.Size = new System.Drawing.Size(150, 36);
            this.btnMemoSave3.Text = "";
            this.btnMemoSave3.TabIndex = 149;
            this.btnMemoSave3.UseVisualStyleBackColor = true;
            this.btnMemoSave3.Click += new System.EventHandler(this.btnMemoSave3_Click);
            // 
            // txtMemoText2
            // 
            this.txtMemoText2.Location = new System.Drawing.Point(514, 337);
            this.txtMemoText2.Name = "txtMemoText2";
            this.txtMemoText2.Size = new System.Drawing.Size(180, 25);
            this.txtMemoText2.TabIndex = 150;
            // 
            // btnMemoSave4
            // 
            this.btnMemoSave4.Location = new System.Drawing.Point(702, 337);
            this.btnMemoSave4.Name = "btnMemoSave4";
            this.btnMemoSave4.Size = new System.Drawing.Size(150, 36);
            this.btnMemoSave4.Text = "";
            this.btnMemoSave4.TabIndex = 151;
            this.btnMemoSave4.UseVisualStyleBackColor = true;
            this.btnMemoSave4.Click += new System.EventHandler(this.btnMemoSave4_Click);
            // 
            // txtMemoText1
            // 
            this.txtMemoText1.Location = new System.Drawing.Point(10, 379);
            this.txtMemoText1.Name = "txtMemoText1";
            this.txtMemoText1.Size = new System.Drawing.Size(180, 25);
            this.txtMemoText1.TabIndex = 152;
            // 
            // btnMemoSave5
            // 
            this.btnMemoSave5.Location = new System.Drawing.Point(198, 379);
            this.btnMemoSave5.Name = "btnMemoSave5";
            this.btnMemoSave5.Size = new System.Drawing.Size(150, 36);
            this.btnMemoSave5.Text = "";
            this.btnMemoSave5.TabIndex = 153;
            this.btnMemoSave5.UseVisualStyleBackColor = true;
            this.btnMemoSave5.Click += new System.EventHandler(this.btnMemoSave5_Click);
            // 
            // checkBoxUsePaymentChangeReason
            // 
            this.checkBoxUsePaymentChangeReason.Location = new System.Drawing.Point(356, 379);
            this.checkBoxUsePaymentChangeReason.Name = "checkBoxUsePaymentChangeReason";
            this.checkBoxUsePaymentChangeReason.Size = new System.Drawing.Size(300, 26);
            this.checkBoxUsePaymentChangeReason.Text = "";
            this.checkBoxUsePaymentChangeReason.TabIndex = 154;
            this.checkBoxUsePaymentChangeReason.UseVisualStyleBackColor = true;
            this.checkBoxUsePaymentChangeReason.CheckedChanged += new System.EventHandler(this.checkBoxUsePaymentChangeReason_CheckedChanged);
            // 
            // checkBoxUseOrderCancelReason
            // 
            this.checkBoxUseOrderCancelReason.Location = new System.Drawing.Point(664, 379);
            this.checkBoxUseOrderCancelReason.Name = "checkBoxUseOrderCancelReason";
            this.checkBoxUseOrderCancelReason.Size = new System.Drawing.Size(300, 26);
            this.checkBoxUseOrderCancelReason.Text = "";
            this.checkBoxUseOrderCancelReason.TabIndex = 155;
            this.checkBoxUseOrderCancelReason.UseVisualStyleBackColor = true;
            this.checkBoxUseOrderCancelReason.CheckedChanged += new System.EventHandler(this.checkBoxUseOrderCancelReason_CheckedChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.rdoDelivReceipt);
            this.groupBox11.Controls.Add(this.rdoDelivOption);
            this.groupBox11.Location = new System.Drawing.Point(10, 421);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(980, 56);
            this.groupBox11.Text = "";
            // 
            // rdoDelivReceipt
            // 
            this.rdoDelivReceipt.Location = new System.Drawing.Point(10, 10);
            this.rdoDelivReceipt.Name = "rdoDelivReceipt";
            this.rdoDelivReceipt.Size = new System.Drawing.Size(200, 26);
            this.rdoDelivReceipt.Text = "";
            this.rdoDelivReceipt.TabIndex = 156;
            this.rdoDelivReceipt.UseVisualStyleBackColor = true;
            this.rdoDelivReceipt.CheckedChanged += new System.EventHandler(this.rdoDelivReceipt_CheckedChanged);
            // 
            // rdoDelivOption
            // 
            this.rdoDelivOption.Location = new System.Drawing.Point(218, 10);
            this.rdoDelivOption.Name = "rdoDelivOption";
            this.rdoDelivOption.Size = new System.Drawing.Size(200, 26);
            this.rdoDelivOption.Text = "";
            this.rdoDelivOption.TabIndex = 157;
            this.rdoDelivOption.UseVisualStyleBackColor = true;
            this.rdoDelivOption.CheckedChanged += new System.EventHandler(this.rdoDelivOption_CheckedChanged);
            // 
            // btnPhonePadR
            // 
            this.btnPhonePadR.Location = new System.Drawing.Point(10, 485);
            this.btnPhonePadR.Name = "btnPhonePadR";
            this.btnPhonePadR.Size = new System.Drawing.Size(150, 36);
            this.btnPhonePadR.Text = "";
            this.btnPhonePadR.TabIndex = 158;
            this.btnPhonePadR.UseVisualStyleBackColor = true;
            this.btnPhonePadR.Click += new System.EventHandler(this.btnPhonePadR_Click);
            // 
            // chkRecoveryPlateAlways
            // 
            this.chkRecoveryPlateAlways.Location = new System.Drawing.Point(168, 485);
            this.chkRecoveryPlateAlways.Name = "chkRecoveryPlateAlways";
            this.chkRecoveryPlateAlways.Size = new System.Drawing.Size(300, 26);
            this.chkRecoveryPlateAlways.Text = "";
            this.chkRecoveryPlateAlways.TabIndex = 159;
            this.chkRecoveryPlateAlways.UseVisualStyleBackColor = true;
            this.chkRecoveryPlateAlways.CheckedChanged += new System.EventHandler(this.chkRecoveryPlateAlways_CheckedChanged);
            // 
            // chkRecoveryPlate
            // 
            this.chkRecoveryPlate.Location = new System.Drawing.Point(476, 485);
            this.chkRecoveryPlate.Name = "chkRecoveryPlate";
            this.chkRecoveryPlate.Size = new System.Drawing.Size(300, 26);
            this.chkRecoveryPlate.Text = "";
            this.chkRecoveryPlate.TabIndex = 160;
            this.chkRecoveryPlate.UseVisualStyleBackColor = true;
            this.chkRecoveryPlate.CheckedChanged += new System.EventHandler(this.chkRecoveryPlate_CheckedChanged);
            // 
            // btnPhonePadL
            // 
            this.btnPhonePadL.Location = new System.Drawing.Point(784, 485);
            this.btnPhonePadL.Name = "btnPhonePadL";
            this.btnPhonePadL.Size = new System.Drawing.Size(150, 36);
            this.btnPhonePadL.Text = "";
            this.btnPhonePadL.TabIndex = 161;
            this.btnPhonePadL.UseVisualStyleBackColor = true;
            this.btnPhonePadL.Click += new System.EventHandler(this.btnPhonePadL_Click);
            // 
            // pbPhoneNumPad
            // 
            this.pbPhoneNumPad.Location = new System.Drawing.Point(10, 527);
            this.pbPhoneNumPad.Name = "pbPhoneNumPad";
            this.pbPhoneNumPad.Size = new System.Drawing.Size(60, 60);
            this.pbPhoneNumPad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // btnRunScreenKeyboard
            // 
            this.btnRunScreenKeyboard.Location = new System.Drawing.Point(78, 527);
            this.btnRunScreenKeyboard.Name = "btnRunScreenKeyboard";
            this.btnRunScreenKeyboard.Size = new System.Drawing.Size(150, 36);
            this.btnRunScreenKeyboard.Text = "";
            this.btnRunScreenKeyboard.TabIndex = 162;
            this.btnRunScreenKeyboard.UseVisualStyleBackColor = true;
            this.btnRunScreenKeyboard.Click += new System.EventHandler(this.btnRunScreenKeyboard_Click);
            // 
            // chkRunScreenKeyboard
            // 
            this.chkRunScreenKeyboard.Location = new System.Drawing.Point(236, 527);
            this.chkRunScreenKeyboard.Name = "chkRunScreenKeyboard";
            this.chkRunScreenKeyboard.Size = new System.Drawing.Size(300, 26);
            this.chkRunScreenKeyboard.Text = "";
            this.chkRunScreenKeyboard.TabIndex = 163;
            this.chkRunScreenKeyboard.UseVisualStyleBackColor = true;
            this.chkRunScreenKeyboard.CheckedChanged += new System.EventHandler(this.chkRunScreenKeyboard_CheckedChanged);
            // 
            // buttonSettingRestore
            // 
            this.buttonSettingRestore.Location = new System.Drawing.Point(10, 10);
            this.buttonSettingRestore.Name = "buttonSettingRestore";
            this.buttonSettingRestore.Size = new System.Drawing.Size(150, 36);
            this.buttonSettingRestore.Text = "";
            this.buttonSettingRestore.TabIndex = 164;
            this.buttonSettingRestore.UseVisualStyleBackColor = true;
            this.buttonSettingRestore.Click += new System.EventHandler(this.buttonSettingRestore_Click);
            // 
            // buttonSettingBackup
            // 
            this.buttonSettingBackup.Location = new System.Drawing.Point(10, 10);
            this.buttonSettingBackup.Name = "buttonSettingBackup";
            this.buttonSettingBackup.Size = new System.Drawing.Size(150, 36);
            this.buttonSettingBackup.Text = "";
            this.buttonSettingBackup.TabIndex = 165;
            this.buttonSettingBackup.UseVisualStyleBackColor = true;
            this.buttonSettingBackup.Click += new System.EventHandler(this.buttonSettingBackup_Click);
            // 
            // checkBoxSortOrderGoodsOption
            // 
            this.checkBoxSortOrderGoodsOption.Location = new System.Drawing.Point(544, 527);
            this.checkBoxSortOrderGoodsOption.Name = "checkBoxSortOrderGoodsOption";
            this.checkBoxSortOrderGoodsOption.Size = new System.Drawing.Size(300, 26);
            this.checkBoxSortOrderGoodsOption.Text = "";
            this.checkBoxSortOrderGoodsOption.TabIndex = 166;
            this.checkBoxSortOrderGoodsOption.UseVisualStyleBackColor = true;
            this.checkBoxSortOrderGoodsOption.CheckedChanged += new System.EventHandler(this.checkBoxSortOrderGoodsOption_CheckedChanged);
            // 
            // checkBoxSortOrderGoods
            // 
            this.checkBoxSortOrderGoods.Location = new System.Drawing.Point(10, 593);
            this.checkBoxSortOrderGoods.Name = "checkBoxSortOrderGoods";
            this.checkBoxSortOrderGoods.Size = new System.Drawing.Size(300, 26);
            this.checkBoxSortOrderGoods.Text = "";
            this.checkBoxSortOrderGoods.TabIndex = 167;
            this.checkBoxSortOrderGoods.UseVisualStyleBackColor = true;
            this.checkBoxSortOrderGoods.CheckedChanged += new System.EventHandler(this.checkBoxSortOrderGoods_CheckedChanged);
            // 
            // labelDeviceId
            // 
            this.labelDeviceId.Location = new System.Drawing.Point(318, 593);
            this.labelDeviceId.Name = "labelDeviceId";
            this.labelDeviceId.Size = new System.Drawing.Size(220, 24);
            this.labelDeviceId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPagePrinter
            // 
            this.tabPagePrinter.Name = "tabPagePrinter";
            this.tabPagePrinter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrinter.AutoScroll = true;
            this.tabPagePrinter.Text = "프린터 설정";
            // 
            // m_ctrlSelectPrintCbx
            // 
            this.m_ctrlSelectPrintCbx.Location = new System.Drawing.Point(584, 303);
            this.m_ctrlSelectPrintCbx.Name = "m_ctrlSelectPrintCbx";
            this.m_ctrlSelectPrintCbx.Size = new System.Drawing.Size(180, 25);
            this.m_ctrlSelectPrintCbx.TabIndex = 168;
            this.m_ctrlSelectPrintCbx.SelectedIndexChanged += new System.EventHandler(this.m_ctrlSelectPrintCbx_SelectedIndexChanged);
            // 
            // m_ctrlTestPaymentPrintBtn
            // 
            this.m_ctrlTestPaymentPrintBtn.Location = new System.Drawing.Point(772, 303);
            this.m_ctrlTestPaymentPrintBtn.Name = "m_ctrlTestPaymentPrintBtn";
            this.m_ctrlTestPaymentPrintBtn.Size = new System.Drawing.Size(150, 36);
            this.m_ctrlTestPaymentPrintBtn.Text = "";
            this.m_ctrlTestPaymentPrintBtn.TabIndex = 169;
            this.m_ctrlTestPaymentPrintBtn.UseVisualStyleBackColor = true;
            this.m_ctrlTestPaymentPrintBtn.Click += new System.EventHandler(this.m_ctrlTestPaymentPrintBtn_Click);
            // 
            // m_ctrlShopReceiptChkBox
            // 
            this.m_ctrlShopReceiptChkBox.Location = new System.Drawing.Point(10, 345);
            this.m_ctrlShopReceiptChkBox.Name = "m_ctrlShopReceiptChkBox";
            this.m_ctrlShopReceiptChkBox.Size = new System.Drawing.Size(300, 26);
            this.m_ctrlShopReceiptChkBox.Text = "";
            this.m_ctrlShopReceiptChkBox.TabIndex = 170;
            this.m_ctrlShopReceiptChkBox.UseVisualStyleBackColor = true;
            this.m_ctrlShopReceiptChkBox.CheckedChanged += new System.EventHandler(this.m_ctrlShopReceiptChkBox_CheckedChanged);
            // 
            // m_ctrlDeliveryReceiptChkBox
            // 
            this.m_ctrlDeliveryReceiptChkBox.Location = new System.Drawing.Point(318, 345);
            this.m_ctrlDeliveryReceiptChkBox.Name = "m_ctrlDeliveryReceiptChkBox";
            this.m_ctrlDeliveryReceiptChkBox.Size = new System.Drawing.Size(300, 26);
            this.m_ctrlDeliveryReceiptChkBox.Text = "";
            this.m_ctrlDeliveryReceiptChkBox.TabIndex = 171;
            this.m_ctrlDeliveryReceiptChkBox.UseVisualStyleBackColor = true;
            this.m_ctrlDeliveryReceiptChkBox.CheckedChanged += new System.EventHandler(this.m_ctrlDeliveryReceiptChkBox_CheckedChanged);
            // 
            // btnPrepaidCompanyEdit
            // 
            this.btnPrepaidCompanyEdit.Location = new System.Drawing.Point(626, 345);
            this.btnPrepaidCompanyEdit.Name = "btnPrepaidCompanyEdit";
            this.btnPrepaidCompanyEdit.Size = new System.Drawing.Size(150, 36);
            this.btnPrepaidCompanyEdit.Text = "";
            this.btnPrepaidCompanyEdit.TabIndex = 172;
            this.btnPrepaidCompanyEdit.UseVisualStyleBackColor = true;
            this.btnPrepaidCompanyEdit.Click += new System.EventHandler(this.btnPrepaidCompanyEdit_Click);
            // 
            // m_ctrlPanel1
            // 
            this.m_ctrlPanel1.Controls.Add(this.m_ctrlOpenMethodCbx);
            this.m_ctrlPanel1.Controls.Add(this.m_ctrlOnlyCashOptnSwitch);
            this.m_ctrlPanel1.Controls.Add(this.labelExchangeBoxCashOnly);
            this.m_ctrlPanel1.Controls.Add(this.m_ctrlAutoPaymentSwitch);
            this.m_ctrlPanel1.Controls.Add(this.m_ctrlOpenTestBtn);
            this.m_ctrlPanel1.Controls.Add(this.m_ctrlComPortBaudRateCbx);
            this.m_ctrlPanel1.Controls.Add(this.m_ctrlComPortCbx);
            this.m_ctrlPanel1.Location = new System.Drawing.Point(10, 387);
            this.m_ctrlPanel1.Name = "m_ctrlPanel1";
            this.m_ctrlPanel1.Size = new System.Drawing.Size(980, 97);
            // 
            // m_ctrlOpenMethodCbx
            // 
            this.m_ctrlOpenMethodCbx.Location = new System.Drawing.Point(10, 10);
            this.m_ctrlOpenMethodCbx.Name = "m_ctrlOpenMethodCbx";
            this.m_ctrlOpenMethodCbx.Size = new System.Drawing.Size(180, 25);
            this.m_ctrlOpenMethodCbx.TabIndex = 173;
            this.m_ctrlOpenMethodCbx.SelectedIndexChanged += new System.EventHandler(this.m_ctrlOpenMethodCbx_SelectedIndexChanged);
            // 
            // m_ctrlOnlyCashOptnSwitch
            // 
            this.m_ctrlOnlyCashOptnSwitch.Location = new System.Drawing.Point(198, 10);
            this.m_ctrlOnlyCashOptnSwitch.Name = "m_ctrlOnlyCashOptnSwitch";
            this.m_ctrlOnlyCashOptnSwitch.Size = new System.Drawing.Size(70, 30);
            this.m_ctrlOnlyCashOptnSwitch.TabIndex = 174;
            this.m_ctrlOnlyCashOptnSwitch.OnOffChanged += new System.EventHandler(this.m_ctrlOnlyCashOptnSwitch_OnOffChanged);
            // 
            // labelExchangeBoxCashOnly
            // 
            this.labelExchangeBoxCashOnly.Location = new System.Drawing.Point(276, 10);
            this.labelExchangeBoxCashOnly.Name = "labelExchangeBoxCashOnly";
            this.labelExchangeBoxCashOnly.Size = new System.Drawing.Size(220, 24);
            this.labelExchangeBoxCashOnly.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ctrlAutoPaymentSwitch
            // 
            this.m_ctrlAutoPaymentSwitch.Location = new System.Drawing.Point(504, 10);
            this.m_ctrlAutoPaymentSwitch.Name = "m_ctrlAutoPaymentSwitch";
            this.m_ctrlAutoPaymentSwitch.Size = new System.Drawing.Size(70, 30);
            this.m_ctrlAutoPaymentSwitch.TabIndex = 175;
            this.m_ctrlAutoPaymentSwitch.OnOffChanged += new System.EventHandler(this.m_ctrlAutoPaymentSwitch_OnOffChanged);
            // 
            // m_ctrlOpenTestBtn
            // 
            this.m_ctrlOpenTestBtn.Location = new System.Drawing.Point(582, 10);
            this.m_ctrlOpenTestBtn.Name = "m_ctrlOpenTestBtn";
            this.m_ctrlOpenTestBtn.Size = new System.Drawing.Size(150, 36);
            this.m_ctrlOpenTestBtn.Text = "";
            this.m_ctrlOpenTestBtn.TabIndex = 176;
            this.m_ctrlOpenTestBtn.UseVisualStyleBackColor = true;
            this.m_ctrlOpenTestBtn.Click += new System.EventHandler(this.m_ctrlOpenTestBtn_Click);
            // 
            // m_ctrlComPortBaudRateCbx
            // 
            this.m_ctrlComPortBaudRateCbx.Location = new System.Drawing.Point(740, 10);
            this.m_ctrlComPortBaudRateCbx.Name = "m_ctrlComPortBaudRateCbx";
            this.m_ctrlComPortBaudRateCbx.Size = new System.Drawing.Size(180, 25);
            this.m_ctrlComPortBaudRateCbx.TabIndex = 177;
            this.m_ctrlComPortBaudRateCbx.SelectedIndexChanged += new System.EventHandler(this.m_ctrlComPortBaudRateCbx_SelectedIndexChanged);
            // 
            // m_ctrlComPortCbx
            // 
            this.m_ctrlComPortCbx.Location = new System.Drawing.Point(10, 52);
            this.m_ctrlComPortCbx.Name = "m_ctrlComPortCbx";
            this.m_ctrlComPortCbx.Size = new System.Drawing.Size(180, 25);
            this.m_ctrlComPortCbx.TabIndex = 178;
            this.m_ctrlComPortCbx.SelectedIndexChanged += new System.EventHandler(this.m_ctrlComPortCbx_SelectedIndexChanged);
            // 
            // m_ctrlBoxUseMethodSwitch
            // 
            this.m_ctrlBoxUseMethodSwitch.Location = new System.Drawing.Point(10, 492);
            this.m_ctrlBoxUseMethodSwitch.Name = "m_ctrlBoxUseMethodSwitch";
            this.m_ctrlBoxUseMethodSwitch.Size = new System.Drawing.Size(70, 30);
            this.m_ctrlBoxUseMethodSwitch.TabIndex = 179;
            this.m_ctrlBoxUseMethodSwitch.OnOffChanged += new System.EventHandler(this.m_ctrlBoxUseMethodSwitch_OnOffChanged);
            // 
            // labelSyncSettingDateTime
            // 
            this.labelSyncSettingDateTime.Location = new System.Drawing.Point(10, 338);
            this.labelSyncSettingDateTime.Name = "labelSyncSettingDateTime";
            this.labelSyncSettingDateTime.Size = new System.Drawing.Size(220, 24);
            this.labelSyncSettingDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxDefaultOrderList
            // 
            this.comboBoxDefaultOrderList.Location = new System.Drawing.Point(546, 593);
            this.comboBoxDefaultOrderList.Name = "comboBoxDefaultOrderList";
            this.comboBoxDefaultOrderList.Size = new System.Drawing.Size(180, 25);
            this.comboBoxDefaultOrderList.TabIndex = 180;
            this.comboBoxDefaultOrderList.SelectedIndexChanged += new System.EventHandler(this.comboBoxDefaultOrderList_SelectedIndexChanged);
            // 
            // checkBoxUseOrderModeKiosk
            // 
            this.checkBoxUseOrderModeKiosk.Location = new System.Drawing.Point(10, 625);
            this.checkBoxUseOrderModeKiosk.Name = "checkBoxUseOrderModeKiosk";
            this.checkBoxUseOrderModeKiosk.Size = new System.Drawing.Size(300, 26);
            this.checkBoxUseOrderModeKiosk.Text = "";
            this.checkBoxUseOrderModeKiosk.TabIndex = 181;
            this.checkBoxUseOrderModeKiosk.UseVisualStyleBackColor = true;
            this.checkBoxUseOrderModeKiosk.CheckedChanged += new System.EventHandler(this.checkBoxUseOrderModeKiosk_CheckedChanged);
            // 
            // checkBoxUseOrderModeTogo
            // 
            this.checkBoxUseOrderModeTogo.Location = new System.Drawing.Point(318, 625);
            this.checkBoxUseOrderModeTogo.Name = "checkBoxUseOrderModeTogo";
            this.checkBoxUseOrderModeTogo.Size = new System.Drawing.Size(300, 26);
            this.checkBoxUseOrderModeTogo.Text = "";
            this.checkBoxUseOrderModeTogo.TabIndex = 182;
            this.checkBoxUseOrderModeTogo.UseVisualStyleBackColor = true;
            this.checkBoxUseOrderModeTogo.CheckedChanged += new System.EventHandler(this.checkBoxUseOrderModeTogo_CheckedChanged);
            // 
            // checkBoxUseOrderModeDelivery
            // 
            this.checkBoxUseOrderModeDelivery.Location = new System.Drawing.Point(626, 625);
            this.checkBoxUseOrderModeDelivery.Name = "checkBoxUseOrderModeDelivery";
            this.checkBoxUseOrderModeDelivery.Size = new System.Drawing.Size(300, 26);
            this.checkBoxUseOrderModeDelivery.Text = "";
            this.checkBoxUseOrderModeDelivery.TabIndex = 183;
            this.checkBoxUseOrderModeDelivery.UseVisualStyleBackColor = true;
            this.checkBoxUseOrderModeDelivery.CheckedChanged += new System.EventHandler(this.checkBoxUseOrderModeDelivery_CheckedChanged);
            // 
            // checkBoxUseOrderModeShop
            // 
            this.checkBoxUseOrderModeShop.Location = new System.Drawing.Point(10, 657);
            this.checkBoxUseOrderModeShop.Name = "checkBoxUseOrderModeShop";
            this.checkBoxUseOrderModeShop.Size = new System.Drawing.Size(300, 26);
            this.checkBoxUseOrderModeShop.Text = "";
            this.checkBoxUseOrderModeShop.TabIndex = 184;
            this.checkBoxUseOrderModeShop.UseVisualStyleBackColor = true;
            this.checkBoxUseOrderModeShop.CheckedChanged += new System.EventHandler(this.checkBoxUseOrderModeShop_CheckedChanged);
            // 
            // checkBoxPrepaymentOrder
            // 
            this.checkBoxPrepaymentOrder.Location = new System.Drawing.Point(318, 657);
            this.checkBoxPrepaymentOrder.Name = "checkBoxPrepaymentOrder";
            this.checkBoxPrepaymentOrder.Size = new System.Drawing.Size(300, 26);
            this.checkBoxPrepaymentOrder.Text = "";
            this.checkBoxPrepaymentOrder.TabIndex = 185;
            this.checkBoxPrepaymentOrder.UseVisualStyleBackColor = true;
            this.checkBoxPrepaymentOrder.CheckedChanged += new System.EventHandler(this.checkBoxPrepaymentOrder_CheckedChanged);
            // 
            // buttonSalesSettings
            // 
            this.buttonSalesSettings.Location = new System.Drawing.Point(626, 657);
            this.buttonSalesSettings.Name = "buttonSalesSettings";
            this.buttonSalesSettings.Size = new System.Drawing.Size(150, 36);
            this.buttonSalesSettings.Text = "";
            this.buttonSalesSettings.TabIndex = 186;
            this.buttonSalesSettings.UseVisualStyleBackColor = true;
            this.buttonSalesSettings.Click += new System.EventHandler(this.buttonSalesSettings_Click);
            // 
            // panelMateConnect
            // 
            this.panelMateConnect.Controls.Add(this.buttonMateConnectDownload);
            this.panelMateConnect.Controls.Add(this.checkBoxMateConnectUse);
            this.panelMateConnect.Controls.Add(this.checkBoxMateConnectAlwaysRequestOrderInfo);
            this.panelMateConnect.Location = new System.Drawing.Point(10, 751);
            this.panelMateConnect.Name = "panelMateConnect";
            this.panelMateConnect.Size = new System.Drawing.Size(980, 66);
            // 
            // buttonMateConnectDownload
            // 
            this.buttonMateConnectDownload.Location = new System.Drawing.Point(10, 10);
            this.buttonMateConnectDownload.Name = "buttonMateConnectDownload";
            this.buttonMateConnectDownload.Size = new System.Drawing.Size(150, 36);
            this.buttonMateConnectDownload.Text = "";
            this.buttonMateConnectDownload.TabIndex = 187;
            this.buttonMateConnectDownload.UseVisualStyleBackColor = true;
            this.buttonMateConnectDownload.Click += new System.EventHandler(this.buttonMateConnectDownload_Click);
            // 
            // checkBoxMateConnectUse
            // 
            this.checkBoxMateConnectUse.Location = new System.Drawing.Point(168, 10);
            this.checkBoxMateConnectUse.Name = "checkBoxMateConnectUse";
            this.checkBoxMateConnectUse.Size = new System.Drawing.Size(300, 26);
            this.checkBoxMateConnectUse.Text = "";
            this.checkBoxMateConnectUse.TabIndex = 188;
            this.checkBoxMateConnectUse.UseVisualStyleBackColor = true;
            this.checkBoxMateConnectUse.Click += new System.EventHandler(this.checkBoxMateConnectUse_Click);
            this.checkBoxMateConnectUse.CheckedChanged += new System.EventHandler(this.checkBoxMateConnectUse_CheckedChanged);
            // 
            // buttonCallTextSetting
            // 
            this.buttonCallTextSetting.Location = new System.Drawing.Point(784, 657);
            this.buttonCallTextSetting.Name = "buttonCallTextSetting";
            this.buttonCallTextSetting.Size = new System.Drawing.Size(150, 36);
            this.buttonCallTextSetting.Text = "";
            this.buttonCallTextSetting.TabIndex = 189;
            this.buttonCallTextSetting.UseVisualStyleBackColor = true;
            this.buttonCallTextSetting.Click += new System.EventHandler(this.buttonCallTextSetting_Click);
            // 
            // buttonToastShowSetting
            // 
            this.buttonToastShowSetting.Location = new System.Drawing.Point(10, 699);
            this.buttonToastShowSetting.Name = "buttonToastShowSetting";
            this.buttonToastShowSetting.Size = new System.Drawing.Size(150, 36);
            this.buttonToastShowSetting.Text = "";
            this.buttonToastShowSetting.TabIndex = 190;
            this.buttonToastShowSetting.UseVisualStyleBackColor = true;
            this.buttonToastShowSetting.Click += new System.EventHandler(this.buttonToastShowSetting_Click);
            // 
            // checkBoxPrepaymentOrderKeep
            // 
            this.checkBoxPrepaymentOrderKeep.Location = new System.Drawing.Point(168, 699);
            this.checkBoxPrepaymentOrderKeep.Name = "checkBoxPrepaymentOrderKeep";
            this.checkBoxPrepaymentOrderKeep.Size = new System.Drawing.Size(300, 26);
            this.checkBoxPrepaymentOrderKeep.Text = "";
            this.checkBoxPrepaymentOrderKeep.TabIndex = 191;
            this.checkBoxPrepaymentOrderKeep.UseVisualStyleBackColor = true;
            this.checkBoxPrepaymentOrderKeep.CheckedChanged += new System.EventHandler(this.checkBoxPrepaymentOrderKeep_CheckedChanged);
            // 
            // textBoxOffPG
            // 
            this.textBoxOffPG.Location = new System.Drawing.Point(88, 492);
            this.textBoxOffPG.Name = "textBoxOffPG";
            this.textBoxOffPG.Size = new System.Drawing.Size(180, 25);
            this.textBoxOffPG.TabIndex = 192;
            // 
            // labelOffPG
            // 
            this.labelOffPG.Location = new System.Drawing.Point(276, 492);
            this.labelOffPG.Name = "labelOffPG";
            this.labelOffPG.Size = new System.Drawing.Size(220, 24);
            this.labelOffPG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPaymentMultiBusiness
            // 
            this.panelPaymentMultiBusiness.Controls.Add(this.labelTitlePaymentMultiBusinessNumber);
            this.panelPaymentMultiBusiness.Controls.Add(this.textBoxPaymentMultiBusinessNumber);
            this.panelPaymentMultiBusiness.Location = new System.Drawing.Point(10, 528);
            this.panelPaymentMultiBusiness.Name = "panelPaymentMultiBusiness";
            this.panelPaymentMultiBusiness.Size = new System.Drawing.Size(980, 55);
            // 
            // labelTitlePaymentMultiBusinessNumber
            // 
            this.labelTitlePaymentMultiBusinessNumber.Location = new System.Drawing.Point(10, 10);
            this.labelTitlePaymentMultiBusinessNumber.Name = "labelTitlePaymentMultiBusinessNumber";
            this.labelTitlePaymentMultiBusinessNumber.Size = new System.Drawing.Size(220, 24);
            this.labelTitlePaymentMultiBusinessNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPaymentMultiBusinessNumber
            // 
            this.textBoxPaymentMultiBusinessNumber.Location = new System.Drawing.Point(238, 10);
            this.textBoxPaymentMultiBusinessNumber.Name = "textBoxPaymentMultiBusinessNumber";
            this.textBoxPaymentMultiBusinessNumber.Size = new System.Drawing.Size(180, 25);
            this.textBoxPaymentMultiBusinessNumber.TabIndex = 193;
            // 
            // checkBoxPaymentMultiBusiness
            // 
            this.checkBoxPaymentMultiBusiness.Location = new System.Drawing.Point(10, 591);
            this.checkBoxPaymentMultiBusiness.Name = "checkBoxPaymentMultiBusiness";
            this.checkBoxPaymentMultiBusiness.Size = new System.Drawing.Size(300, 26);
            this.checkBoxPaymentMultiBusiness.Text = "";
            this.checkBoxPaymentMultiBusiness.TabIndex = 194;
            this.checkBoxPaymentMultiBusiness.UseVisualStyleBackColor = true;
            // 
            // onOffSwitchCashReceipVoluntary
            // 
            this.onOffSwitchCashReceipVoluntary.Location = new System.Drawing.Point(476, 699);
            this.onOffSwitchCashReceipVoluntary.Name = "onOffSwitchCashReceipVoluntary";
            this.onOffSwitchCashReceipVoluntary.Size = new System.Drawing.Size(70, 30);
            this.onOffSwitchCashReceipVoluntary.TabIndex = 195;
            // 
            // checkBoxMateConnectAlwaysRequestOrderInfo
            // 
            this.checkBoxMateConnectAlwaysRequestOrderInfo.Location = new System.Drawing.Point(476, 10);
            this.checkBoxMateConnectAlwaysRequestOrderInfo.Name = "checkBoxMateConnectAlwaysRequestOrderInfo";
            this.checkBoxMateConnectAlwaysRequestOrderInfo.Size = new System.Drawing.Size(300, 26);
            this.checkBoxMateConnectAlwaysRequestOrderInfo.Text = "";
            this.checkBoxMateConnectAlwaysRequestOrderInfo.TabIndex = 196;
            this.checkBoxMateConnectAlwaysRequestOrderInfo.UseVisualStyleBackColor = true;
            this.checkBoxMateConnectAlwaysRequestOrderInfo.CheckedChanged += new System.EventHandler(this.checkBoxMateConnectAlwaysRequestOrderInfo_CheckedChanged);
            // 
            // panelSettingDataRestore
            // 
            this.panelSettingDataRestore.Controls.Add(this.buttonSettingRestore);
            this.panelSettingDataRestore.Location = new System.Drawing.Point(10, 368);
            this.panelSettingDataRestore.Name = "panelSettingDataRestore";
            this.panelSettingDataRestore.Size = new System.Drawing.Size(980, 66);
            // 
            // panelSettingDataBackup
            // 
            this.panelSettingDataBackup.Controls.Add(this.buttonSettingBackup);
            this.panelSettingDataBackup.Location = new System.Drawing.Point(10, 442);
            this.panelSettingDataBackup.Name = "panelSettingDataBackup";
            this.panelSettingDataBackup.Size = new System.Drawing.Size(980, 66);
            // 
            // comboBoxOrderServerReconnectTimout
            // 
            this.comboBoxOrderServerReconnectTimout.Location = new System.Drawing.Point(554, 699);
            this.comboBoxOrderServerReconnectTimout.Name = "comboBoxOrderServerReconnectTimout";
            this.comboBoxOrderServerReconnectTimout.Size = new System.Drawing.Size(180, 25);
            this.comboBoxOrderServerReconnectTimout.TabIndex = 197;
            // 
            // checkBoxUseBarcodeReader
            // 
            this.checkBoxUseBarcodeReader.Location = new System.Drawing.Point(10, 741);
            this.checkBoxUseBarcodeReader.Name = "checkBoxUseBarcodeReader";
            this.checkBoxUseBarcodeReader.Size = new System.Drawing.Size(300, 26);
            this.checkBoxUseBarcodeReader.Text = "";
            this.checkBoxUseBarcodeReader.TabIndex = 198;
            this.checkBoxUseBarcodeReader.UseVisualStyleBackColor = true;
            // 
            // buttonMultiVanUpdate
            // 
            this.buttonMultiVanUpdate.Location = new System.Drawing.Point(318, 591);
            this.buttonMultiVanUpdate.Name = "buttonMultiVanUpdate";
            this.buttonMultiVanUpdate.Size = new System.Drawing.Size(150, 36);
            this.buttonMultiVanUpdate.Text = "";
            this.buttonMultiVanUpdate.TabIndex = 199;
            this.buttonMultiVanUpdate.UseVisualStyleBackColor = true;
            // 
            // comboBoxUserButton
            // 
            this.comboBoxUserButton.Location = new System.Drawing.Point(318, 741);
            this.comboBoxUserButton.Name = "comboBoxUserButton";
            this.comboBoxUserButton.Size = new System.Drawing.Size(180, 25);
            this.comboBoxUserButton.TabIndex = 200;
            this.comboBoxUserButton.SelectedIndexChanged += new System.EventHandler(this.comboBoxUserButton_SelectedIndexChanged);
            // 
            // buttonOrderListScreenSetting
            // 
            this.buttonOrderListScreenSetting.Location = new System.Drawing.Point(506, 741);
            this.buttonOrderListScreenSetting.Name = "buttonOrderListScreenSetting";
            this.buttonOrderListScreenSetting.Size = new System.Drawing.Size(150, 36);
            this.buttonOrderListScreenSetting.Text = "";
            this.buttonOrderListScreenSetting.TabIndex = 201;
            this.buttonOrderListScreenSetting.UseVisualStyleBackColor = true;
            this.buttonOrderListScreenSetting.Click += new System.EventHandler(this.buttonOrderListScreenSetting_Click);
            // 
            // tabControlCidOpenApi
            // 
            this.tabControlCidOpenApi.Controls.Add(this.tabPageKTOpenApi);
            this.tabControlCidOpenApi.Controls.Add(this.tabPageLGUOpenApi);
            this.tabControlCidOpenApi.Location = new System.Drawing.Point(10, 825);
            this.tabControlCidOpenApi.Name = "tabControlCidOpenApi";
            this.tabControlCidOpenApi.Size = new System.Drawing.Size(980, 166);
            this.tabControlCidOpenApi.TabIndex = 202;
            // 
            // tabPageKTOpenApi
            // 
            this.tabPageKTOpenApi.Controls.Add(this.panelKTCallManager);
            this.tabPageKTOpenApi.Name = "tabPageKTOpenApi";
            this.tabPageKTOpenApi.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageKTOpenApi.AutoScroll = true;
            this.tabPageKTOpenApi.Text = "KT";
            // 
            // tabPageLGUOpenApi
            // 
            this.tabPageLGUOpenApi.Controls.Add(this.labelLGUOpenApiConnectState);
            this.tabPageLGUOpenApi.Controls.Add(this.buttonLGUOpenApiConnect);
            this.tabPageLGUOpenApi.Name = "tabPageLGUOpenApi";
            this.tabPageLGUOpenApi.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLGUOpenApi.AutoScroll = true;
            this.tabPageLGUOpenApi.Text = "LG U+";
            // 
            // labelLGUOpenApiConnectState
            // 
            this.labelLGUOpenApiConnectState.Location = new System.Drawing.Point(10, 10);
            this.labelLGUOpenApiConnectState.Name = "labelLGUOpenApiConnectState";
            this.labelLGUOpenApiConnectState.Size = new System.Drawing.Size(220, 24);
            this.labelLGUOpenApiConnectState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonLGUOpenApiConnect
            // 
            this.buttonLGUOpenApiConnect.Location = new System.Drawing.Point(238, 10);
            this.buttonLGUOpenApiConnect.Name = "buttonLGUOpenApiConnect";
            this.buttonLGUOpenApiConnect.Size = new System.Drawing.Size(150, 36);
            this.buttonLGUOpenApiConnect.Text = "";
            this.buttonLGUOpenApiConnect.TabIndex = 203;
            this.buttonLGUOpenApiConnect.UseVisualStyleBackColor = true;
            this.buttonLGUOpenApiConnect.Click += new System.EventHandler(this.buttonLGUOpenApiConnect_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.panelDeliveryAppDdangyo);
            this.tabPage7.Controls.Add(this.checkBoxDeliveryAppUseDdangyo);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Text = "땡겨요";
            // 
            // panelDeliveryAppDdangyo
            // 
            this.panelDeliveryAppDdangyo.Controls.Add(this.checkBoxDeliveryAppDdangyoUsePhysicalPort);
            this.panelDeliveryAppDdangyo.Controls.Add(this.checkBoxDeliveryAppDdangyoNotificationSound);
            this.panelDeliveryAppDdangyo.Controls.Add(this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo);
            this.panelDeliveryAppDdangyo.Controls.Add(this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint);
            this.panelDeliveryAppDdangyo.Controls.Add(this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint);
            this.panelDeliveryAppDdangyo.Controls.Add(this.labelDeliveryAppDdangyoConnectGuide);
            this.panelDeliveryAppDdangyo.Controls.Add(this.buttonDeliveryAppDdangyoPortInit);
            this.panelDeliveryAppDdangyo.Controls.Add(this.checkBoxDeliveryAppDdangyoOrderPaperPrint);
            this.panelDeliveryAppDdangyo.Controls.Add(this.buttonDeliveryAppDdangyoPortAuto);
            this.panelDeliveryAppDdangyo.Controls.Add(this.labelDeliveryAppDdangyoPortInfo);
            this.panelDeliveryAppDdangyo.Controls.Add(this.buttonDeliveryAppDdangyoNotificationSoundPlay);
            this.panelDeliveryAppDdangyo.Controls.Add(this.buttonGotoDdangyoHelp);
            this.panelDeliveryAppDdangyo.Location = new System.Drawing.Point(10, 10);
            this.panelDeliveryAppDdangyo.Name = "panelDeliveryAppDdangyo";
            this.panelDeliveryAppDdangyo.Size = new System.Drawing.Size(952, 182);
            // 
            // checkBoxDeliveryAppDdangyoUsePhysicalPort
            // 
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.Location = new System.Drawing.Point(10, 10);
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.Name = "checkBoxDeliveryAppDdangyoUsePhysicalPort";
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.Text = "";
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.TabIndex = 204;
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppDdangyoUsePhysicalPort.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppDdangyoUsePhysicalPort_CheckedChanged);
            // 
            // checkBoxDeliveryAppDdangyoNotificationSound
            // 
            this.checkBoxDeliveryAppDdangyoNotificationSound.Location = new System.Drawing.Point(318, 10);
            this.checkBoxDeliveryAppDdangyoNotificationSound.Name = "checkBoxDeliveryAppDdangyoNotificationSound";
            this.checkBoxDeliveryAppDdangyoNotificationSound.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppDdangyoNotificationSound.Text = "";
            this.checkBoxDeliveryAppDdangyoNotificationSound.TabIndex = 205;
            this.checkBoxDeliveryAppDdangyoNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppDdangyoNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppDdangyoNotificationSound_CheckedChanged);
            // 
            // labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo
            // 
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Location = new System.Drawing.Point(626, 10);
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Name = "labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo";
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppDdangyoOriginalOrderPaperPrint
            // 
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Location = new System.Drawing.Point(10, 42);
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Name = "buttonDeliveryAppDdangyoOriginalOrderPaperPrint";
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Text = "";
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.TabIndex = 206;
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Click += new System.EventHandler(this.buttonDeliveryAppDdangyoOriginalOrderPaperPrint_Click);
            // 
            // checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint
            // 
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Location = new System.Drawing.Point(168, 42);
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Name = "checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint";
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Text = "";
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.TabIndex = 207;
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint_CheckedChanged);
            // 
            // labelDeliveryAppDdangyoConnectGuide
            // 
            this.labelDeliveryAppDdangyoConnectGuide.Location = new System.Drawing.Point(476, 42);
            this.labelDeliveryAppDdangyoConnectGuide.Name = "labelDeliveryAppDdangyoConnectGuide";
            this.labelDeliveryAppDdangyoConnectGuide.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppDdangyoConnectGuide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDeliveryAppDdangyoPortInit
            // 
            this.buttonDeliveryAppDdangyoPortInit.Location = new System.Drawing.Point(704, 42);
            this.buttonDeliveryAppDdangyoPortInit.Name = "buttonDeliveryAppDdangyoPortInit";
            this.buttonDeliveryAppDdangyoPortInit.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppDdangyoPortInit.Text = "";
            this.buttonDeliveryAppDdangyoPortInit.TabIndex = 208;
            this.buttonDeliveryAppDdangyoPortInit.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppDdangyoPortInit.Click += new System.EventHandler(this.buttonDeliveryAppDdangyoPortInit_Click);
            // 
            // checkBoxDeliveryAppDdangyoOrderPaperPrint
            // 
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.Location = new System.Drawing.Point(10, 84);
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.Name = "checkBoxDeliveryAppDdangyoOrderPaperPrint";
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.Text = "";
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.TabIndex = 209;
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppDdangyoOrderPaperPrint.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppDdangyoOrderPaperPrint_CheckedChanged);
            // 
            // buttonDeliveryAppDdangyoPortAuto
            // 
            this.buttonDeliveryAppDdangyoPortAuto.Location = new System.Drawing.Point(318, 84);
            this.buttonDeliveryAppDdangyoPortAuto.Name = "buttonDeliveryAppDdangyoPortAuto";
            this.buttonDeliveryAppDdangyoPortAuto.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppDdangyoPortAuto.Text = "";
            this.buttonDeliveryAppDdangyoPortAuto.TabIndex = 210;
            this.buttonDeliveryAppDdangyoPortAuto.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppDdangyoPortAuto.Click += new System.EventHandler(this.buttonDeliveryAppDdangyoPortAuto_Click);
            // 
            // labelDeliveryAppDdangyoPortInfo
            // 
            this.labelDeliveryAppDdangyoPortInfo.Location = new System.Drawing.Point(476, 84);
            this.labelDeliveryAppDdangyoPortInfo.Name = "labelDeliveryAppDdangyoPortInfo";
            this.labelDeliveryAppDdangyoPortInfo.Size = new System.Drawing.Size(220, 24);
            this.labelDeliveryAppDdangyoPortInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxDeliveryAppUseDdangyo
            // 
            this.checkBoxDeliveryAppUseDdangyo.Location = new System.Drawing.Point(10, 200);
            this.checkBoxDeliveryAppUseDdangyo.Name = "checkBoxDeliveryAppUseDdangyo";
            this.checkBoxDeliveryAppUseDdangyo.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppUseDdangyo.Text = "";
            this.checkBoxDeliveryAppUseDdangyo.TabIndex = 211;
            this.checkBoxDeliveryAppUseDdangyo.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppUseDdangyo.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppUseDdangyo_CheckedChanged);
            // 
            // buttonDeliveryAppDdangyoNotificationSoundPlay
            // 
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.Location = new System.Drawing.Point(704, 84);
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.Name = "buttonDeliveryAppDdangyoNotificationSoundPlay";
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.Text = "";
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.TabIndex = 212;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppDdangyoNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppDdangyoNotificationSoundPlay_Click);
            // 
            // checkBoxDeliveryAppUseBmagent
            // 
            this.checkBoxDeliveryAppUseBmagent.Location = new System.Drawing.Point(318, 210);
            this.checkBoxDeliveryAppUseBmagent.Name = "checkBoxDeliveryAppUseBmagent";
            this.checkBoxDeliveryAppUseBmagent.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppUseBmagent.Text = "";
            this.checkBoxDeliveryAppUseBmagent.TabIndex = 213;
            this.checkBoxDeliveryAppUseBmagent.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppUseBmagent.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppUseBmagent_CheckedChanged);
            // 
            // panelDeliveryAppBmagent
            // 
            this.panelDeliveryAppBmagent.Controls.Add(this.checkBoxDeliveryAppBmagentNotificationSoundLoop);
            this.panelDeliveryAppBmagent.Controls.Add(this.buttonDeliveryAppBmagentNotificationSoundPlay);
            this.panelDeliveryAppBmagent.Controls.Add(this.checkBoxDeliveryAppBmagentNotificationSound);
            this.panelDeliveryAppBmagent.Controls.Add(this.buttonBmagentRun);
            this.panelDeliveryAppBmagent.Controls.Add(this.buttonBmagentSettingShow);
            this.panelDeliveryAppBmagent.Location = new System.Drawing.Point(10, 242);
            this.panelDeliveryAppBmagent.Name = "panelDeliveryAppBmagent";
            this.panelDeliveryAppBmagent.Size = new System.Drawing.Size(952, 108);
            // 
            // checkBoxDeliveryAppBmagentNotificationSoundLoop
            // 
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.Location = new System.Drawing.Point(10, 10);
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.Name = "checkBoxDeliveryAppBmagentNotificationSoundLoop";
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.Text = "";
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.TabIndex = 214;
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppBmagentNotificationSoundLoop.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppBmagentNotificationSoundLoop_CheckedChanged);
            // 
            // buttonDeliveryAppBmagentNotificationSoundPlay
            // 
            this.buttonDeliveryAppBmagentNotificationSoundPlay.Location = new System.Drawing.Point(318, 10);
            this.buttonDeliveryAppBmagentNotificationSoundPlay.Name = "buttonDeliveryAppBmagentNotificationSoundPlay";
            this.buttonDeliveryAppBmagentNotificationSoundPlay.Size = new System.Drawing.Size(150, 36);
            this.buttonDeliveryAppBmagentNotificationSoundPlay.Text = "";
            this.buttonDeliveryAppBmagentNotificationSoundPlay.TabIndex = 215;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.UseVisualStyleBackColor = true;
            this.buttonDeliveryAppBmagentNotificationSoundPlay.Click += new System.EventHandler(this.buttonDeliveryAppBmagentNotificationSoundPlay_Click);
            // 
            // checkBoxDeliveryAppBmagentNotificationSound
            // 
            this.checkBoxDeliveryAppBmagentNotificationSound.Location = new System.Drawing.Point(476, 10);
            this.checkBoxDeliveryAppBmagentNotificationSound.Name = "checkBoxDeliveryAppBmagentNotificationSound";
            this.checkBoxDeliveryAppBmagentNotificationSound.Size = new System.Drawing.Size(300, 26);
            this.checkBoxDeliveryAppBmagentNotificationSound.Text = "";
            this.checkBoxDeliveryAppBmagentNotificationSound.TabIndex = 216;
            this.checkBoxDeliveryAppBmagentNotificationSound.UseVisualStyleBackColor = true;
            this.checkBoxDeliveryAppBmagentNotificationSound.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryAppBmagentNotificationSound_CheckedChanged);
            // 
            // buttonBmagentRun
            // 
            this.buttonBmagentRun.Location = new System.Drawing.Point(784, 10);
            this.buttonBmagentRun.Name = "buttonBmagentRun";
            this.buttonBmagentRun.Size = new System.Drawing.Size(150, 36);
            this.buttonBmagentRun.Text = "";
            this.buttonBmagentRun.TabIndex = 217;
            this.buttonBmagentRun.UseVisualStyleBackColor = true;
            this.buttonBmagentRun.Click += new System.EventHandler(this.buttonBmagentRun_Click);
            // 
            // buttonBmagentSettingShow
            // 
            this.buttonBmagentSettingShow.Location = new System.Drawing.Point(10, 52);
            this.buttonBmagentSettingShow.Name = "buttonBmagentSettingShow";
            this.buttonBmagentSettingShow.Size = new System.Drawing.Size(150, 36);
            this.buttonBmagentSettingShow.Text = "";
            this.buttonBmagentSettingShow.TabIndex = 218;
            this.buttonBmagentSettingShow.UseVisualStyleBackColor = true;
            this.buttonBmagentSettingShow.Click += new System.EventHandler(this.buttonBmagentSettingShow_Click);
            // 
            // btnHome
            // 
            this.btnHome.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(150, 40);
            this.btnHome.Text = "홈";
            this.btnHome.TabIndex = 219;
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // buttonGotoDdangyoHelp
            // 
            this.buttonGotoDdangyoHelp.Location = new System.Drawing.Point(10, 126);
            this.buttonGotoDdangyoHelp.Name = "buttonGotoDdangyoHelp";
            this.buttonGotoDdangyoHelp.Size = new System.Drawing.Size(150, 36);
            this.buttonGotoDdangyoHelp.Text = "";
            this.buttonGotoDdangyoHelp.TabIndex = 220;
            this.buttonGotoDdangyoHelp.UseVisualStyleBackColor = true;
            this.buttonGotoDdangyoHelp.Click += new System.EventHandler(this.buttonGotoDdangyoHelp_Click);
            // 
            // FormManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Text = "관리자 설정";
            this.Controls.Add(this.tabPageMgr);
            this.Controls.Add(this.btnHome);
            this.Name = "FormManager";
            this.Load += new System.EventHandler(this.FormManager_Load);
            this.panelDeliveryAppBmagent.ResumeLayout(false);
            this.panelDeliveryAppDdangyo.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPageLGUOpenApi.ResumeLayout(false);
            this.tabPageKTOpenApi.ResumeLayout(false);
            this.tabControlCidOpenApi.ResumeLayout(false);
            this.panelSettingDataBackup.ResumeLayout(false);
            this.panelSettingDataRestore.ResumeLayout(false);
            this.panelPaymentMultiBusiness.ResumeLayout(false);
            this.panelMateConnect.ResumeLayout(false);
            this.m_ctrlPanel1.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.m_PaymentDeviceAllSettingPanel.ResumeLayout(false);
            this.tabPageMgrDevice.ResumeLayout(false);
            this.panelDataManage.ResumeLayout(false);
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
            this.panelKTCallManager.ResumeLayout(false);
            this.panelDeliveryAgency.ResumeLayout(false);
            this.tabPageDeliveryAgency.ResumeLayout(false);
            this.panelCID.ResumeLayout(false);
            this.panelInternetCID.ResumeLayout(false);
            this.tabPageMgrOrderIn.ResumeLayout(false);
            this.m_panelReward.ResumeLayout(false);
            this.tabPageMgrMode.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabPageMgrBackup.ResumeLayout(false);
            this.groBoxClassify.ResumeLayout(false);
            this.tabPageMgrDelMan.ResumeLayout(false);
            this.tabPageMgr.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MELTETIX.Library.UIControls.control.ColorButton btnHome;
        private MELTETIX.Library.UIControls.control.ColorButton buttonGotoDdangyoHelp;
    }
}
