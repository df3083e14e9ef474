/*
 * Holds the state of a Windows Forms settings window: a few private working fields, then one field
 * per control on a set of tab pages named for delivery staff, backup and restore, delivery areas
 * and buildings, store info, modes, order intake, delivery agency, delivery apps, payment devices,
 * printer, goods and menu display. The class derives from Form and implements IMainFormChildFrm.
 * Every field is an instance field, so all members of one FormManager share them and each window
 * gets its own set. Only _isStartTestPayment and m_bInitUI have initializers, and both are false;
 * every other field starts at its type's default: null for references, false for bool and 0 for
 * int.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO; //파일 다루기 위함
using System.Net.Sockets;

using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.db;
using MELTETIX.Library.UIControls.control;
using TRControls;
using QUADARIO.CydeNia.App.Model;
using System.Data.OleDb;



// trauto log
//-----
using System.ServiceProcess;
using Newtonsoft.Json;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo;
using System.Runtime.CompilerServices;
using System.Diagnostics.Eventing.Reader;
using Ionic.Zip;
using System.Management;

namespace MELTETIX.ModooPos.App.ui.settings
{
    public partial class FormManager : System.Windows.Forms.Form, IMainFormChildFrm
    {
        /// <summary>
        /// ParentParent is a Panel reference that starts null. Declaring it adds nothing to any
        /// Controls collection, so it shows nothing until a Panel is created, assigned and given a
        /// parent.
        /// </summary>
        private System.Windows.Forms.Panel ParentParent;

        /// <summary>
        /// _dao starts null. Any member that dereferences it before it is assigned throws
        /// NullReferenceException, so the assignment has to come before any data access made
        /// through it.
        /// </summary>
        private DaoBaseCRM _dao;
        private FormMain _formMain;
        /// <summary>
        /// _initActiveTabIndex starts at 0. When an int like this is given to
        /// TabControl.SelectedIndex, the legal range is -1 (no page) through TabCount - 1. With 5
        /// pages, for example, 4 is the last accepted value.
        /// </summary>
        private int _initActiveTabIndex;

        /// <summary>
        /// Starts false by the language default for bool fields. No declaration here sets it, so it
        /// reads false until a member of the class assigns it. _isInializedPrinterUIData below
        /// behaves the same way.
        /// </summary>
        private bool _isInializedMySetting;

        /// <summary>
        /// The explicit false equals the default. Field initializers run before the constructor
        /// body, so any constructor code sees false here.
        /// </summary>
        private bool _isStartTestPayment = false;

        private bool _isInializedPrinterUIData ;

        private DeliveryCompany _deliveryCompany; 

        /// <summary>
        /// _memoControls pairs an int with a Control. Unlike a Dictionary, a List keeps insertion
        /// order and accepts the same int twice, and finding a pair by its int means scanning the
        /// list. It starts null, so calling Add before a list is created throws
        /// NullReferenceException.
        /// </summary>
        private List<KeyValuePair<int, Control>> _memoControls;

        //##########################################
        // 배달
        //##########################################
        bool m_bInitUI = false;
        /// <summary>
        /// mLstDeliveryMan starts null, and a null list behaves differently from an empty one. A
        /// foreach over null throws, while a foreach over an empty list does nothing.
        /// </summary>
        private List<DeliveryMan> mLstDeliveryMan;
        /// <summary>
        /// fsSrc and fsDest each hold an operating-system file handle while open. FileStream
        /// implements IDisposable, and the file stays open until Dispose or Close runs. Until then,
        /// other opens of the same file can fail, depending on the FileShare the stream was opened
        /// with. Both start null, so disposing them needs a null check or ?. call.
        /// </summary>
        private FileStream fsSrc;
        private FileStream fsDest;
        /// <summary>
        /// An IContainer keeps a set of IComponent objects. Disposing the container disposes each
        /// component added to it, which releases components that have no visual parent all at once.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A TabControl shows only its selected TabPage. Controls on the other pages still exist
        /// and keep their values while hidden, so reading one of them returns its last state.
        /// </summary>
        private System.Windows.Forms.TabControl tabPageMgr;
        private System.Windows.Forms.TabPage tabPageMgrDelMan;
        /// <summary>
        /// RadioButtons clear each other only when they share one parent container. groBoxClassify
        /// is a GroupBox that can act as that parent for rdbAll, rdbWorking and rdbQuit.
        /// </summary>
        private System.Windows.Forms.GroupBox groBoxClassify;
        private System.Windows.Forms.RadioButton rdbAll;
        private System.Windows.Forms.RadioButton rdbWorking;
        private System.Windows.Forms.RadioButton rdbQuit;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.TabPage tabPageMgrBackup;
        private System.Windows.Forms.TabPage tabPageMgrDeliveryArea;
        private System.Windows.Forms.TabPage tabPageMgrMyInfo;
        private System.Windows.Forms.Panel panel3;
        private MELTETIX.Library.UIControls.control.ColorButton btnRegDM;
        private ColorButton btnModDM;
        /// <summary>
        /// tbDMContact, tbDMname, tbDMmemo and tbDMno are TextBoxes. Their Text is an empty string,
        /// not null, when nothing has been typed, so blank input shows up as length zero.
        /// </summary>
        private System.Windows.Forms.TextBox tbDMContact;
        private System.Windows.Forms.TextBox tbDMname;
        private System.Windows.Forms.TextBox tbDMmemo;
        private System.Windows.Forms.TextBox tbDMno;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// rdbModWorking and rdbModQuit stay a pair apart from rdbAll, rdbWorking and rdbQuit only
        /// if they sit in a different parent container. RadioButtons in one container clear each
        /// other whatever their names.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbModWorking;
        private System.Windows.Forms.RadioButton rdbModQuit;
        /// <summary>
        /// Any number read from txtSEQ arrives as a string. int.Parse on its empty Text throws
        /// FormatException, while int.TryParse returns false and leaves its output at 0.
        /// </summary>
        private System.Windows.Forms.TextBox txtSEQ;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel4;
        private ColorButton btnSrh;
        private System.Windows.Forms.TextBox txtSrhWord;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// When nothing is chosen, a ComboBox reports SelectedIndex -1 and SelectedItem null. Code
        /// reading the search condition sees that state until an item is picked or set.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSrhCondition;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// In Details view, each ListViewItem's own text shows under the first column (chNo), and
        /// SubItems[1], SubItems[2] and so on fill the following columns in order, through
        /// columnHeader8. Adding or moving a column therefore shifts which sub-item appears under
        /// each header.
        /// </summary>
        private System.Windows.Forms.ListView listViewDeliveryMan;
        private System.Windows.Forms.ColumnHeader chNo;
        private System.Windows.Forms.TextBox txtDeliveryManContact;
        private System.Windows.Forms.TextBox txtDeliveryManName;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// ProgressBar.Value must stay between Minimum and Maximum, which are 0 and 100 by default,
        /// and setting 101 throws ArgumentOutOfRangeException. A percentage therefore has to be
        /// computed so it cannot pass the maximum: 512 of 1024 bytes times 100 gives 50.
        /// </summary>
        private System.Windows.Forms.ProgressBar pbDataRestore;
        private MELTETIX.Library.UIControls.control.ColorButton btnCloudRestoreNow;
        private MELTETIX.Library.UIControls.control.ColorButton btnRestoreNow;
        private MELTETIX.Library.UIControls.control.ColorButton btnRestoreFileDlg;
        private System.Windows.Forms.Label label38;
        /// <summary>
        /// A path read from tbRestorePath can be empty or name a file that isn't there. File.Exists
        /// returns false for both cases, and opening a missing file with FileMode.Open throws
        /// FileNotFoundException.
        /// </summary>
        private System.Windows.Forms.TextBox tbRestorePath;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private MELTETIX.Library.UIControls.control.ColorButton btnBackupFldDlg;
        /// <summary>
        /// pbDataBackup and pbCloudBackup follow the same Value range as pbDataRestore: 0 to 100
        /// unless Minimum or Maximum is changed.
        /// </summary>
        private System.Windows.Forms.ProgressBar pbDataBackup;
        private MELTETIX.Library.UIControls.control.ColorButton btnCloudBackupNow;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox9;
        /// <summary>
        /// If rdbManual and rdbAutomatic share a container such as groupBox9, checking either one
        /// clears the other. Once one has been checked, exactly one of the two stays checked
        /// through user clicks.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbManual;
        private System.Windows.Forms.RadioButton rdbAutomatic;
        private MELTETIX.Library.UIControls.control.ColorButton btnBackupNow;
        private System.Windows.Forms.Label label42;
        /// <summary>
        /// Directory.Exists returns false for an empty string as well as for a folder that is
        /// missing, so one check covers both cases for a path taken from tbBackupPath.
        /// </summary>
        private System.Windows.Forms.TextBox tbBackupPath;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label29;
        private ColorButton btnDemoInit;
        private System.Windows.Forms.Panel panelVTBar;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Panel panelHelp;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ProgressBar pbCloudBackup;
        private System.Windows.Forms.TabPage tabPageMgrDeliveryBuilding;
        private System.Windows.Forms.TabPage tabPageMgrShopTable;
        private System.Windows.Forms.TabPage tabPageMgrMode;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label63;
        /// <summary>
        /// comboBoxDMEmployeeType and comboBoxDeliveryManEmployeeType are separate controls. Each
        /// keeps its own SelectedIndex, so choosing in one leaves the other unchanged.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxDMEmployeeType;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.ComboBox comboBoxDeliveryManEmployeeType;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Panel m_panelReward;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        /// <summary>
        /// m_ebxRewardExpireMonth, m_ebxRewardMinUsePoint, m_ebxRewardMinMoney and m_ebxRewardRatio
        /// are plain TextBoxes that accept any characters. "1,000" fails int.Parse with the default
        /// integer style, and parsing a ratio such as "2.5" depends on the current culture's
        /// decimal separator.
        /// </summary>
        private System.Windows.Forms.TextBox m_ebxRewardExpireMonth;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.TextBox m_ebxRewardMinUsePoint;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox m_ebxRewardMinMoney;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox m_ebxRewardRatio;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label75;
        /// <summary>
        /// Unlike RadioButtons, CheckBoxes are independent. Any mix of the m_cbxRewardTarget2_
        /// boxes and the m_cbxRewardTarget_ boxes, including none at all, is a possible state.
        /// </summary>
        private System.Windows.Forms.CheckBox m_cbxRewardTarget2_Pre;
        private System.Windows.Forms.CheckBox m_cbxRewardTarget2_Card;
        private System.Windows.Forms.CheckBox m_cbxRewardTarget2_Cash;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.CheckBox m_cbxRewardTarget_S;
        private System.Windows.Forms.CheckBox m_cbxRewardTarget_D;
        private System.Windows.Forms.Label label73;
        /// <summary>
        /// CheckedChanged fires whether the user clicks or code sets Checked. Any handler attached
        /// to it also runs when stored settings are loaded into m_cbxUseRewardSystem.
        /// </summary>
        private System.Windows.Forms.CheckBox m_cbxUseRewardSystem;
        private System.Windows.Forms.Label label65;
        private ColorButton m_btnApplyRewardSystem;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TabPage tabPageMgrOrderIn;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panelInternetCID;
        private System.Windows.Forms.Label labelPhonePW;
        private System.Windows.Forms.Label labelPhoneID;
        private ColorButton btnCIDConnection;
        private System.Windows.Forms.TextBox tbPhoneID;
        /// <summary>
        /// PasswordChar changes only how characters are drawn. Text still returns the typed
        /// characters as a plain string.
        /// </summary>
        private System.Windows.Forms.TextBox tbPhonePW;
        /// <summary>
        /// A LinkLabel raises LinkClicked when clicked and opens nothing by itself.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ComboBox cmbCIDType;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label labelCIDDescription;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label labelCIDTitle;
        private System.Windows.Forms.Label labelInternetCIDTitle;
        private System.Windows.Forms.Label labelInternetCIDDescription;
        private System.Windows.Forms.Panel panelCID;
        private System.Windows.Forms.Label labelCIDConnectInfo;
        private System.Windows.Forms.TabPage tabPageDeliveryAgency;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Panel panelDeliveryAgency;
        private System.Windows.Forms.TextBox textBoxDeliveryAgencyID;
        private MELTETIX.Library.UIControls.control.ColorButton buttonConnectDeliveryAgencyAccount;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAgencyUse;
        private System.Windows.Forms.Label labelDeliveryAgencyAccountInformation;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAgencyNotificationSound;
        /// <summary>
        /// With DropDownStyle set to DropDown, a ComboBox lets the user type text that is not in
        /// its list, so Text and SelectedItem can disagree. With DropDownList, only listed items
        /// can be picked.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxDeliveryAgencyOrderDefaultCookingTime;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label labelKTCallManagerDescription;
        private System.Windows.Forms.Panel panelKTCallManager;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKTCallManagerConnect;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label labelKTCallManagerTitle;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label labelKTCallManagerConnectState;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKTCallManagerHelp;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKTCallManagerFindPasswd;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKTCallManagerConfig;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKTCallManagerLineJoin;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKTCallManagerRegisterModule;
        private System.Windows.Forms.Label label97;
        /// <summary>
        /// tabControlDeliveryApp is a second TabControl. A TabControl can sit on a page of another
        /// one, and each keeps its own SelectedIndex, so switching outer pages leaves the inner
        /// selection as it was.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlDeliveryApp;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panelDeliveryAppBaemin;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppBaeminNotificationSound;
        private System.Windows.Forms.Label labelDeliveryAppBaeminOriginalOrderPaperPrintInfo;
        private ColorButton buttonDeliveryAppBaeminOriginalOrderPaperPrint;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppBaeminOriginalOrderPaperPrint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonGotoBaeminHelp;
        private System.Windows.Forms.Label labelDeliveryAppBaeminConnectGuide;
        private ColorButton buttonDeliveryAppBaeminPortInit;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppBaeminOrderPaperPrint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryAppBaeminPortAuto;
        private System.Windows.Forms.Label labelDeliveryAppBaeminPortInfo;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppUseBaemin;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panelDeliveryAppYogiyo;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppYogiyoNotificationSound;
        private System.Windows.Forms.Label labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryAppYogiyoOriginalOrderPaperPrint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonGotoYogiyoHelpSMS;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppYogiyoOrderSMS;
        private System.Windows.Forms.Label labelDeliveryAppYogiyoConnectGuide;
        private ColorButton buttonDeliveryAppYogiyoPortInit;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryAppYogiyoPortAuto;
        private System.Windows.Forms.Label labelDeliveryAppYogiyoPortInfo;
        private MELTETIX.Library.UIControls.control.ColorButton buttonGotoYogiyoHelpSerialPrint;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppYogiyoOrderPaperPrint;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppUseYogiyo;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label label92;
        private MELTETIX.Library.UIControls.control.ColorButton buttonAppOrderWmpo;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panelDeliveryAppCoupangEats;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppCoupangEatsNotificationSound;
        private System.Windows.Forms.Label labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonGotoCoupangEatsHelp;
        private System.Windows.Forms.Label labelDeliveryAppCoupangEatsConnectGuide;
        private ColorButton buttonDeliveryAppCoupangEatsPortInit;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppCoupangEatsOrderPaperPrint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryAppCoupangEatsPortAuto;
        private System.Windows.Forms.Label labelDeliveryAppCoupangEatsPortInfo;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppUseCoupangEats;
        private MELTETIX.Library.UIControls.control.ColorButton buttonConnectCidSunpo;
        private MELTETIX.Library.UIControls.control.ColorButton buttonConnectCidSpeedBureumi;
        private MELTETIX.Library.UIControls.control.ColorButton buttonConnectCidCallStar;
        /// <summary>
        /// The loop box and the sound box for Wmpo are independent CheckBoxes. The loop box can be
        /// checked while the sound box is cleared unless code ties them together.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppWmpoNotificationSoundLoop;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppWmpoNotificationSound;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppBaeminUsePhysicalPort;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppYogiyoUsePhysicalPort;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppCoupangEatsUsePhysicalPort;
        private ColorButton buttonBringToFrontTop;
        private System.Windows.Forms.Label labelVirtualSerialPort;
        /// <summary>
        /// comboBoxVirtualSerialPort and comboBoxVirtualSerialPortSub are separate ComboBoxes.
        /// Nothing in these fields stops the same port name from being chosen in both.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxVirtualSerialPort;
        private System.Windows.Forms.Label labelVirtualSerialPortSub;
        private System.Windows.Forms.ComboBox comboBoxVirtualSerialPortSub;
        private MELTETIX.Library.UIControls.control.ColorButton buttonInstallFabulaTechVirtualSerialPortControl;
        private System.Windows.Forms.CheckBox checkBoxUseFullScreenMaximize;
        private System.Windows.Forms.CheckBox checkBoxMoveToOrderWhenCall;
        private System.Windows.Forms.CheckBox checkBoxUseBaeminOrder;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Panel panelDeliveryAppSpecialDelivery;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppSpecialDeliveryNotificationSound;
        private System.Windows.Forms.Label labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryAppSpecialDeliveryPortInit;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint;
        private System.Windows.Forms.Label labelDeliveryAppSpecialDeliveryPortInfo;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppUseSpecialDelivery;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Panel panelDeliveryAppMukkebi;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppMukkebiNotificationSoundLoop;
        private System.Windows.Forms.CheckBox checkBoxDeliveryAppMukkebiNotificationSound;
        private System.Windows.Forms.CheckBox checkBoxUseBaeminOrderDeliveryAgency;
        private System.Windows.Forms.Label labelDeliveryAppSpecialDeliveryConnectGuide;
        private ColorButton buttonGotoSpecialDeliveryHelp;
        private System.Windows.Forms.CheckBox checkBoxUseCustomerScreen;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label labelAppOrderAnalysisVersion;
        private MELTETIX.Library.UIControls.control.ColorButton buttonLaboratory;
        private MELTETIX.Library.UIControls.control.ColorButton buttonLogOut;
        private System.Windows.Forms.Label label113;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrderSheetProcessSetting;
        private System.Windows.Forms.CheckBox checkBoxUseOrderServer;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.ComboBox comboBoxAddressMode;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.PictureBox pictureBox4;
        private ColorButton buttonOrderServerReConnect;
        private System.Windows.Forms.CheckBox checkBoxStartUpDashboard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxStartUpAutoRun;
        private System.Windows.Forms.CheckBox checkBoxDeliveryFeePreview;
        private System.Windows.Forms.CheckBox checkBoxSaveLastLocation;
        private System.Windows.Forms.ComboBox comboBoxCallDeliveryAgencyAfterOrder;
        private System.Windows.Forms.Label label2;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryAppBaeminNotificationSoundPlay;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryAppYogiyoNotificationSoundPlay;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryAppWmpoNotificationSoundPlay;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryAppCoupangEatsNotificationSoundPlay;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryAppSpecialDeliveryNotificationSoundPlay;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelDataManage;
        private ColorButton buttonDataCleaning;
        private System.Windows.Forms.ComboBox comboBoxDataRetention;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label labelDataRetention;
        private System.Windows.Forms.Label labelLastDataRetentionDateTime;
        private System.Windows.Forms.TabPage tabPageMgrDevice;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Panel m_PaymentDeviceAllSettingPanel;
        private System.Windows.Forms.Label label116;
        /// <summary>
        /// With nothing selected, a ListBox reports SelectedIndex -1 and SelectedItem null.
        /// Indexing the items with SelectedIndex at that point throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.ListBox m_lboxCompany;
        private System.Windows.Forms.Label label117;
        private MELTETIX.Library.UIControls.control.ColorButton m_TestPaymentConnectBtn;
        private System.Windows.Forms.Label m_PaymentPortLbl;
        /// <summary>
        /// Port and baud-rate choices come back as list items or text, not numbers. An item "9600"
        /// becomes the int 9600 only after parsing.
        /// </summary>
        private System.Windows.Forms.ComboBox m_PaymentPortCbx;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.TextBox m_strDeviceNo;
        private System.Windows.Forms.Label m_lblDeviceNo;
        private System.Windows.Forms.TextBox m_tbExplain;
        private ColorButton m_SavePaymentSettingBtn;
        private System.Windows.Forms.Panel m_PaymentDeviceConnectPanel;
        private System.Windows.Forms.Label m_PaymentDeviceInfoLbl;
        private System.Windows.Forms.Panel m_PaymentDeviceSettingPanel;
        private System.Windows.Forms.Panel panel20;
        /// <summary>
        /// m_PaymentDetailDeviceInfoRadio00, 01 and 02 are declared apart from each other, with 02
        /// after panel13 and panel12. Only those of the three that share a parent container clear
        /// each other when one is checked.
        /// </summary>
        private System.Windows.Forms.RadioButton m_PaymentDetailDeviceInfoRadio01;
        private System.Windows.Forms.RadioButton m_PaymentDetailDeviceInfoRadio00;
        private ColorButton m_PaymentDeviceSetBtn;
        private System.Windows.Forms.Label m_PaymentBaudRateLbl;
        private System.Windows.Forms.ComboBox m_PaymentBaudRateCbx;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.RadioButton m_PaymentDetailDeviceInfoRadio02;
        private ColorButton m_ShowDeviceManagerBtn;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Panel panel23;
        /// <summary>
        /// The Text of textBoxOrderServerIpAddress is free-form. An address typed with surrounding
        /// spaces or a trailing dot is stored exactly as typed.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxOrderServerIpAddress;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TabPage tabPageGoodsSet;
        private System.Windows.Forms.TabPage tabPageDisplayMenu;
        private System.Windows.Forms.Panel panelPoint;
        private System.Windows.Forms.Panel panelMemo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkboxUseLastMemo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Declaration order puts txtMemoText6 with btnMemoSave6, but txtMemoText5 with
        /// btnMemoSave1, 4 with 2, 3 with 3, 2 with 4 and 1 with 5. Field order has no runtime
        /// effect, so neither position nor suffix shows which box a button acts on.
        /// </summary>
        private System.Windows.Forms.TextBox txtMemoText6;
        private ColorButton btnMemoSave6;
        private System.Windows.Forms.TextBox txtMemoText5;
        private ColorButton btnMemoSave1;
        private System.Windows.Forms.TextBox txtMemoText4;
        private ColorButton btnMemoSave2;
        private System.Windows.Forms.TextBox txtMemoText3;
        private ColorButton btnMemoSave3;
        private System.Windows.Forms.TextBox txtMemoText2;
        private ColorButton btnMemoSave4;
        private System.Windows.Forms.TextBox txtMemoText1;
        private ColorButton btnMemoSave5;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.CheckBox checkBoxUsePaymentChangeReason;
        private System.Windows.Forms.CheckBox checkBoxUseOrderCancelReason;
        private System.Windows.Forms.GroupBox groupBox11;
        /// <summary>
        /// rdoDelivReceipt and rdoDelivOption are exclusive only if they share a container such as
        /// groupBox11.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoDelivReceipt;
        private System.Windows.Forms.RadioButton rdoDelivOption;
        private ColorButton btnPhonePadR;
        /// <summary>
        /// chkRecoveryPlateAlways and chkRecoveryPlate are independent CheckBoxes. The "always" box
        /// can be checked while the other is cleared unless code keeps them consistent.
        /// </summary>
        private System.Windows.Forms.CheckBox chkRecoveryPlateAlways;
        private System.Windows.Forms.CheckBox chkRecoveryPlate;
        private ColorButton btnPhonePadL;
        /// <summary>
        /// pbPhoneNumPad is a PictureBox, not a ProgressBar like pbDataRestore, even though the
        /// prefix is the same.
        /// </summary>
        private System.Windows.Forms.PictureBox pbPhoneNumPad;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel panel14;
        private ColorButton btnRunScreenKeyboard;
        private System.Windows.Forms.CheckBox chkRunScreenKeyboard;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Panel panelModeBakground;
        private System.Windows.Forms.Label label89;
        private ColorButton buttonSettingRestore;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Panel panelSettingBackup;
        private System.Windows.Forms.Label label64;
        private ColorButton buttonSettingBackup;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.CheckBox checkBoxSortOrderGoodsOption;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.CheckBox checkBoxSortOrderGoods;
        private System.Windows.Forms.Label labelDeviceId;
        private System.Windows.Forms.TabPage tabPagePrinter;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.ComboBox m_ctrlSelectPrintCbx;
        private ColorButton m_ctrlTestPaymentPrintBtn;
        private System.Windows.Forms.Label label57;
        /// <summary>
        /// m_ctrlShopReceiptChkBox and m_ctrlDeliveryReceiptChkBox are independent. Both, one or
        /// neither can be checked.
        /// </summary>
        private System.Windows.Forms.CheckBox m_ctrlShopReceiptChkBox;
        private System.Windows.Forms.CheckBox m_ctrlDeliveryReceiptChkBox;
        private System.Windows.Forms.Label label15;
        private ColorButton btnPrepaidCompanyEdit;
        private System.Windows.Forms.Panel m_ctrlPanel1;
        private System.Windows.Forms.ComboBox m_ctrlOpenMethodCbx;
        private System.Windows.Forms.Label label58;
        private MELTETIX.Library.UIControls.control.OnOffSwitch m_ctrlOnlyCashOptnSwitch;
        private System.Windows.Forms.Label labelExchangeBoxCashOnly;
        private System.Windows.Forms.Label label122;
        private MELTETIX.Library.UIControls.control.OnOffSwitch m_ctrlAutoPaymentSwitch;
        private ColorButton m_ctrlOpenTestBtn;
        /// <summary>
        /// m_ctrlComPortCbx and m_ctrlComPortBaudRateCbx are separate from m_PaymentPortCbx and
        /// m_PaymentBaudRateCbx. Nothing in these fields keeps two devices from being set to the
        /// same port name.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ctrlComPortBaudRateCbx;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.ComboBox m_ctrlComPortCbx;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label label125;
        private MELTETIX.Library.UIControls.control.OnOffSwitch m_ctrlBoxUseMethodSwitch;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label labelSyncSettingDateTime;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboBoxDefaultOrderList;
        /// <summary>
        /// The four order-mode CheckBoxes are independent, so every combination is possible,
        /// including all cleared.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxUseOrderModeKiosk;
        private System.Windows.Forms.CheckBox checkBoxUseOrderModeTogo;
        private System.Windows.Forms.CheckBox checkBoxUseOrderModeDelivery;
        private System.Windows.Forms.CheckBox checkBoxUseOrderModeShop;
        private System.Windows.Forms.CheckBox checkBoxPrepaymentOrder;
        private System.Windows.Forms.Label label30;
        private ColorButton buttonSalesSettings;
        private System.Windows.Forms.Panel panelMateConnect;
        private ColorButton buttonMateConnectDownload;
        private System.Windows.Forms.CheckBox checkBoxMateConnectUse;
        private System.Windows.Forms.Label label60;
        private ColorButton buttonCallTextSetting;
        private ColorButton buttonToastShowSetting;
        private System.Windows.Forms.CheckBox checkBoxPrepaymentOrderKeep;
        private ColorButton buttonOrderMenuMemoSetting;
        private System.Windows.Forms.Label label61;
        private ColorButton buttonOrderProcessingSetting;
        private System.Windows.Forms.Label label70;
        private ColorButton buttonPosSyncSetting;
        private System.Windows.Forms.TextBox textBoxOffPG;
        private System.Windows.Forms.Label labelOffPG;
        private System.Windows.Forms.Panel panelPaymentMultiBusiness;
        private System.Windows.Forms.Label labelTitlePaymentMultiBusinessNumber;
        /// <summary>
        /// Clearing checkBoxPaymentMultiBusiness does not empty textBoxPaymentMultiBusinessNumber.
        /// Disabling or hiding a TextBox keeps its Text, so a stale number can still be read.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPaymentMultiBusinessNumber;
        private System.Windows.Forms.CheckBox checkBoxPaymentMultiBusiness;
        private System.Windows.Forms.Label label72;
        private MELTETIX.Library.UIControls.control.OnOffSwitch onOffSwitchCashReceipVoluntary;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.CheckBox checkBoxMateConnectAlwaysRequestOrderInfo;
        private System.Windows.Forms.Panel panelSettingDataRestore;
        private System.Windows.Forms.Panel panelSettingDataBackup;
        private System.Windows.Forms.Label label94;
        /// <summary>
        /// A timeout picked in comboBoxOrderServerReconnectTimout arrives as the item or its text.
        /// A value such as "30" is a string until it is parsed.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxOrderServerReconnectTimout;
        private System.Windows.Forms.CheckBox checkBoxUseBarcodeReader;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ColorButton buttonMultiVanUpdate;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.ComboBox comboBoxUserButton;
        private ColorButton buttonOrderListScreenSetting;
        /// <summary>
        /// tabControlCidOpenApi holds its own pages, such as tabPageKTOpenApi and
        /// tabPageLGUOpenApi, and has its own SelectedIndex apart from tabPageMgr.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlCidOpenApi;
        private System.Windows.Forms.TabPage tabPageKTOpenApi;
        private System.Windows.Forms.TabPage tabPageLGUOpenApi;
        private System.Windows.Forms.Label labelLGUOpenApiTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label100;
        private ColorButton buttonLGUOpenApiRegisterModule;
        private ColorButton buttonLGUOpenApiHelp;
        private ColorButton buttonLGUOpenApiFindPasswd;
        private ColorButton buttonLGUOpenApiConfig;
        private ColorButton buttonLGUOpenApiLineJoin;
        private System.Windows.Forms.Label labelLGUOpenApiConnectState;
        private System.Windows.Forms.Label label120;
        private ColorButton buttonLGUOpenApiConnect;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.TabPage tabPage7;
        private Panel panelDeliveryAppDdangyo;
        private CheckBox checkBoxDeliveryAppDdangyoUsePhysicalPort;
        private CheckBox checkBoxDeliveryAppDdangyoNotificationSound;
        private Label labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo;
        /// <summary>
        /// buttonDeliveryAppDdangyoOriginalOrderPaperPrint, buttonDeliveryAppDdangyoPortInit and
        /// buttonDeliveryAppDdangyoPortAuto are typed Button, while the matching fields for the
        /// other apps are ColorButton. Code reaching these three through their fields sees only
        /// Button members.
        /// </summary>
        private Button buttonDeliveryAppDdangyoOriginalOrderPaperPrint;
        private CheckBox checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint;
        private Label labelDeliveryAppDdangyoConnectGuide;
        private Button buttonDeliveryAppDdangyoPortInit;
        private CheckBox checkBoxDeliveryAppDdangyoOrderPaperPrint;
        private Button buttonDeliveryAppDdangyoPortAuto;
        private Label labelDeliveryAppDdangyoPortInfo;
        private Label label95;
        private CheckBox checkBoxDeliveryAppUseDdangyo;
        private ColorButton buttonDeliveryAppDdangyoNotificationSoundPlay;
        private CheckBox checkBoxDeliveryAppUseBmagent;
        /// <summary>
        /// When a container such as panelDeliveryAppBmagent is disabled, each child reports Enabled
        /// as false. The children become usable again once the container is re-enabled, without any
        /// change to their own Enabled settings.
        /// </summary>
        private Panel panelDeliveryAppBmagent;
        private CheckBox checkBoxDeliveryAppBmagentNotificationSoundLoop;
        private ColorButton buttonDeliveryAppBmagentNotificationSoundPlay;
        private CheckBox checkBoxDeliveryAppBmagentNotificationSound;
        private ColorButton buttonBmagentRun;
        /// <summary>
        /// tabControl1 is a third TabControl, with pages such as tabPageBmagent and
        /// tabPageMateConnect, and its selection is kept apart from the other tab controls.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPageBmagent;
        private ColorButton buttonBmagentSettingShow;
        private TabPage tabPageMateConnect;
        private Label label127;
    }
}
