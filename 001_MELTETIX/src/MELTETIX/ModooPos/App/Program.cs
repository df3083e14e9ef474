/*
 * Starts the point-of-sale application and holds its process-wide state. Main reads command-line
 * switches, repairs or rejects broken configuration files, checks the .NET version and allows only
 * one running instance through a named mutex. It then runs provisioning, loads settings, assigns a
 * device id once, fills print preview samples, refreshes two helper DLLs, prepares and migrates
 * the main database, and registers messages and device modules. Only after all of that does it
 * show the login dialog and run the main form. Static fields share printer managers, sales and
 * other managers, version strings and order-cancel text with the rest of the program, and
 * restartApplication must release the mutex before relaunching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Configuration;
using System.Threading;
using System.Security.Cryptography;

using System.Management;

using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.common;

using log4net;

using QUADARIO.CydeNia.App.Model;

using QUADARIO.CydeNia.App.Utils;

using Ionic;
using Ionic.Zip;
using QUADARIO.CydeNia.App.POS;
using QUADARIO.CydeNia.App.AutoSalesClose;

using MELTETIX.ModooPos.App.openapi.nor;


using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App
{
    static class Program
    {
        /// <summary>
        /// Name of the instance-guard mutex: if any process already holds a mutex with this name,
        /// Main exits at startup without showing anything.
        /// </summary>
        private const string _MUTEX_NAME = "mopo23";

        private static readonly ILog log = LogManager.GetLogger(typeof(System.Windows.Forms.Application));
        /// <summary>
        /// Switch compared case-insensitively, so "--LOG" also turns on logging and DevMode.
        /// </summary>
        private const string _argumentLog = @"--log";

        /// <summary>
        /// Executable name without folder or extension, for example "C:\Pos\Pos.exe" gives "Pos".
        /// </summary>
        private static string processToEnd = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);

        private static string postProcess = System.Windows.Forms.Application.StartupPath + @"\mybell-noupdate.lnk";

        /// <summary>
        /// Set to true only by unpackCommandline, when an option argument contains "updated".
        /// </summary>
        private static bool mHasAutoUpdated = false;

        public static int g_NewNoticeCount = 0;

        public static string gVersionApp = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        /// <summary>
        /// Filled by AutoUpdate_DeliveryAppOrderAnalysis with the file version of the installed
        /// module DLL; stays null when that DLL is absent.
        /// </summary>
        public static string gVersionModuleDeliveryAppOrderAnalysis = null;
        public const string updaterPrefix = "self_";

        /// <summary>
        /// Set to "astems" only by "--pos astems" on the command line; any other value leaves it
        /// null.
        /// </summary>
        public static string gPosInterworking = null;
        public static PosManager gPosManager = null;

        public static int gPosInterworkingError = 0;

        public static string g_strOrderCancelReason_Writer = "";
        public static string g_strOrderCancelReason_Reason = "";

        public static bool gIsCIDConnected = false;
        public static string mAppPath = string.Empty;


        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool useLogger = false;
            string appCode = "Logger";

            // 실행 인자에서 동작 모드를 불러온다.
            for (int index = 0; index < args.Length; index++)
            {
                string argument = args[index];
                // Any occurrence of the switch sets both flags; the second pass over args further
                // down handles the remaining switches and skips this one.
                if (string.Compare(_argumentLog, argument, true) == 0)
                {
                    useLogger = true;
                    GlobalValue.DevMode = true;
                }
            }

            if (useLogger)
            {
                // The logger is initialized only with --log, yet the finally block below always
                // calls Log.Uninitialize.
                Log.Initialize(appCode);
            }

            // 초기화
            try
            {
                // Runs before anything else, so a damaged configuration ends the run after being
                // restored or deleted, and the next launch can start cleanly.
                if (!CheckSettings())
                {
                    return;
                }

                // 내 문서 폴더 아래에 모두의포스 폴더 확인
                string ContentsPath = PathUtils.getContentsPath();
                if (!Directory.Exists(ContentsPath))
                {
                    Directory.CreateDirectory(ContentsPath);
                }

                //.NET 버전 체크
                System.String sVersion = CommonUtil.GetVersionFromRegistry();
                // This is a substring match on the registry string: "3.5" or "v3.5.30729" passes,
                // while a value without "3.5" such as "4.8" stops the program.
                if (sVersion.IndexOf("3.5") < 0)
                {
                    MessageBox.Error(".NET 3.5 가 설치되어 있지 않습니다. \n.NET Framework 3.5 먼저 설치해 주시기 바랍니다.");
                    return;
                }

                // 프로그램 중복 실행 확인
                bool createdNew;
                try
                {
                    // The mutex is not owned; it only marks that an instance exists, and
                    // createdNew is false when another process already created it. Keeping it in
                    // the static field _mutex keeps the handle alive for the whole process.
                    _mutex = new Mutex(false, _MUTEX_NAME, out createdNew);
                    if (!createdNew)
                    {
                        _mutex = null;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // When creating the mutex throws, the error is shown and startup continues
                    // with no instance guard.
                    MELTETIX.ModooPos.App.common.MessageBox.Error(ex.Message);
                }

                // 프로비저닝 처리
                int iProvisionResult = MELTETIX.ModooPos.App.prvision.ProvisionManager.provisioning();

                // Stays null when there is no provision or its acct value is empty. Otherwise the
                // path is resolved against the acct URI by the usual Uri rules, so the last path
                // segment of acct is replaced unless acct ends with '/'.
                common.GlobalValue.RequestDiagnoseApi = string.IsNullOrEmpty(prvision.ProvisionManager.Provision?.acct) 
                    ? null : new Uri(new Uri(prvision.ProvisionManager.Provision.acct), "\u200Bsystem\u200B/request_diagnose");

                // The provisioning result is only logged; nothing in Main branches on it.
                Log.Info(string.Format("provisioning result : {0}", iProvisionResult));
                
                // 설정을 로딩
                common.Settings.load();

                //기기 아이디 체크
                if (string.IsNullOrEmpty(common.Settings.DeviceId))
                {
                    // A device id is generated and saved only when none is stored, and
                    // IsNewDeviceId marks this first run for the code that follows.
                    common.Settings.Data.DeviceId = common.StringUtils.generateDeviceId();
                    common.Settings.save(false);
                    common.GlobalValue.IsNewDeviceId = true;
                }

                // 미리보기에 필요한 Default 데이터 설정
                SetPrintPreviewDefaultData();

                // UI 동작 관련 설정
                Application.EnableVisualStyles();
                // WinForms allows this call only before the first window of the application is
                // created; it throws InvalidOperationException otherwise.
                Application.SetCompatibleTextRenderingDefault(false);

                // Both update steps run before login, and each catches and shows its own
                // exceptions, so a failed update does not stop startup.
                AutoUpdate_DeliveryAppOrderAnalysis();
                AutoUpdate_MateConnectAgent();

                // 버전 정보 업그레이드
                CommonUtil.DoUpgrade(MELTETIX.ModooPos.App.Properties.Settings.Default);

                // 리소스 초기화
                QUADARIO.CydeNia.App.CommonResources.initialize();

                //////////////////////////////////////////////////////////////////
                bool bKtOpenAPIRegister;
                FormLogin formLogin;

                #region 모두의포스 DB연결, 마이그레이션
                string dbFile = PathUtils.getDbFile();
                // A missing database is recreated from the template. A missing template ends the
                // run, but a failed copy only shows an error and continues, and the check below
                // then skips migration.
                if (!File.Exists(dbFile))
                {
                    try
                    {
                        string TemplateDbFile = PathUtils.getTemplateDbFile();
                        if (!File.Exists(TemplateDbFile))
                        {
                            MessageBox.Error("복구할 메인포스 DB탬플릿 파일을 확인 할 수 없습니다.\r\n종료합니다.");
                            return;
                        }
                        File.Copy(TemplateDbFile, dbFile);
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Error("메인포스 DB 복구 실패 : " + ex.Message);
                    }
                }

                if (File.Exists(dbFile))
                {
                    DBMigration Migration = new DBMigration();
                    string msg;
                    // A negative result means migration failed; msg carries the text, and the user
                    // chooses whether to keep running.
                    int iRet = Migration.doMigration(out msg);
                    if (iRet < 0)
                    {
                        DialogResult result = MessageBox.AskYesNo(msg + "\r\n계속 실행 하시겠습니까?");
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
                #endregion;


                // Becomes true only for "--ktopenapi register".
                bKtOpenAPIRegister = false;

                for (int index = 0; index < args.Length; index++)
                {
                    string argument = args[index];
                    
                    // "--pos" needs a following value. When it is the last argument, the whole
                    // command line is joined with spaces, for example "--log --pos", and the user
                    // is asked whether to continue.
                    if (string.Compare("--pos", argument, true) == 0)
                    {
                        if (args.Length > index + 1)
                        {
                            // The pre-increment consumes the value, so the loop does not read it
                            // again as a switch. A value other than "astems" is consumed and
                            // ignored.
                            string value = args[++index];
                            if (string.Compare("astems", value, true) == 0)
                            {
                                Program.gPosInterworking = "astems";
                            }
                        }
                        else
                        {
                            DialogResult result = MessageBox.AskYesNo(
                                string.Format("잘못된 명령줄 입니다.\n{0}\n\n모두의포스를 계속 실행 하시겠습니까?",
                                args.Aggregate((prev, current) => prev + " " + current)
                                )
                            );
                            if (result != DialogResult.Yes) { return; }
                        }
                    }

                    // "--ktopenapi" with no value after it is ignored, and any value other than
                    // "register" leaves the flag false.
                    if (string.Compare("--ktopenapi", argument, true) == 0 
                        && args.Length > index + 1)
                    {
                        string value = args[++index];
                        bKtOpenAPIRegister = string.Compare("register", value, true) == 0;
                    }
                }


                // 메시지 등록
                uint iBroadcast = BroadcastMessage.initialize();
                // A result of 0 is treated as failure to register the message, and the user may
                // still choose to continue.
                if (iBroadcast == 0)
                {
                    DialogResult result = MessageBox.AskYesNo("메시지를 등록 할 수 없습니다.\n모두의포스를 계속 실행 하시겠습니까?");
                    if (result != DialogResult.Yes)
                    {
                        return;
                    }
                }


                // OCX 프로그램 활성화 체크
                if (Environment.OSVersion.Version.Major > 5)
                {
                    // The command-line flag decides whether this call performs registration.
                    KTOpenApi.KtCallManager.maintainKtopenApiModule(bKtOpenAPIRegister);
                }

                WindowToolUtils.isCheckOcx();

                #region 선포전자 CID모듈 등록 체크
                
                // Registration is tried only when the module is not yet registered. A negative
                // code ends the program and shows that code in the message.
                if (!WindowToolUtils.isRegisteredSunpoCid())
                {
                    MessageBox.Inform("더 편리한 주문 접수를 위하여 선포전자 CID 모듈을 등록합니다. 이 과정은 최초 1회만 실행됩니다.\r\n\r\n디바이스 변경 허용 메시지가 표시되면 \"예\"를 선택하십시오.");
                    int RegNo = WindowToolUtils.registerSunpoCid();
                    if (RegNo < 0)
                    {
                        MessageBox.Error(string.Format("선포전자 CID 모듈 등록을 할수 없습니다.({0})\r\n모두의포스를 종료합니다.", RegNo));
                        return;
                    }
                }
                #endregion;


                // 이미지 초기화
                ui.common.Images.initialize();

                
                // 로그인
                formLogin = new FormLogin();
                // Any result other than OK, such as cancel or closing the dialog, reaches the
                // return below and the program ends.
                if (formLogin.ShowDialog() == DialogResult.OK)
                {
                    // 로그인 창은 여기서 닫는다. 닫지 않으면 Mono 가 종료자 스레드에서 닫으면서, 로그인 오류 알림처럼 이 창이
                    // 띄웠던 창을 떼어 내느라 이미 정리된 글꼴로 배치하다 프로그램이 죽는다.
                    formLogin.Dispose();

                    // 로그인 됨. 메인 폼으로 진행!
                    GlobalValue.FormMain = new FormMain();
                    // Mono 는 창 핸들을 만드는 도중, 창의 스레드를 기록하기 전에 Load 를 부른다. 그 사이 작업 스레드에서는
                    // InvokeRequired 가 false 라서 공지 팝업 같은 창이 작업 스레드에 만들어져 그려지지 않는다. 핸들을 먼저 만든다.
                    _ = GlobalValue.FormMain.Handle;
                    // Blocks until the main form closes; control then passes through the finally
                    // block.
                    Application.Run(GlobalValue.FormMain);
                }

                return;
            }
            catch (Exception e)
            {
                // Exceptions thrown during startup or escaping the main form's message loop end
                // here. They are logged and shown with the full stack trace, and the program then
                // exits.
                Log.Error("Main exception", e);
                MessageBox.Error(e.Message + Environment.NewLine + e.ToString());
                return;
            }
            finally
            {
                // 로그 닫기
                Log.Uninitialize();
            }
        }

        /// <summary>
        /// Environment.GetCommandLineArgs includes the executable path first. From the first
        /// argument that starts with "/" onward, every argument is appended to opts. For
        /// "/updated", opts is "/updated", IndexOf gives 1, which is greater than 0, so
        /// mHasAutoUpdated becomes true.
        /// </summary>
        private static void unpackCommandline()
        {
            bool hasOptions = false;
            string opts = "";
            foreach (string str in Environment.GetCommandLineArgs())
            {
                if (!hasOptions)
                    hasOptions = str.Trim().StartsWith("/");
                if (hasOptions)
                    opts += str;
                if (hasOptions && opts.IndexOf("updated") > 0)
                    mHasAutoUpdated = true;
            }
        }
        /// <summary>
        /// Holds the instance mutex for the life of the process; it is null when another instance
        /// exists or after restartApplication closes it.
        /// </summary>
        private static Mutex _mutex = null;


        /// <summary>
        /// Runs two independent checks and always runs both, so the application configuration and
        /// the per-user configuration can be repaired in one launch. Either failure shows an error
        /// and returns false, which makes Main exit.
        /// </summary>
        private static bool CheckSettings()
        {
            bool bRet1 = true;
            bool bReg2 = true;
            try
            {
                // CodeBase is a file URI; UriBuilder plus UnescapeDataString turns it into a local
                // path, so "%20" becomes a space before the configuration is opened.
                string filepath = System.Reflection.Assembly.GetCallingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(filepath);
                string path = Uri.UnescapeDataString(uri.Path);
                System.Configuration.Configuration conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(path);

                // A missing file is raised as the same exception type, so missing and malformed
                // configuration share one recovery path.
                if (!System.IO.File.Exists(conf.FilePath))
                    throw new ConfigurationErrorsException("File not exist", conf.FilePath, 1);
            }
            catch (ConfigurationErrorsException e)
            {
                // For the exception thrown above, Filename is conf.FilePath, so
                // "Pos.exe.config.backup" is copied over "Pos.exe.config" only when the backup
                // exists.
                if (System.IO.File.Exists(e.Filename + ".backup"))
                    System.IO.File.Copy(e.Filename + ".backup", e.Filename, true);

                MessageBox.Error("시스템 비정상 종료로 인하여 설정파일이 손상되어서 프로그램을 종료합니다.\n프로그램을 다시 실행하여 주시기 바랍니다.");

                bRet1 = false;
            }

            try
            {
                // Only opening the user-level configuration matters here; a parse error throws,
                // and the returned object is not used.
                System.Configuration.Configuration conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal);
            }
            catch (ConfigurationErrorsException e)
            {
                // Deletes the damaged user-level file; with the file gone, user settings fall back
                // to their defaults on the next launch.
                System.IO.File.Delete(e.Filename);

                MessageBox.Error("시스템 비정상 종료로 인하여 설정파일이 손상되어서 프로그램을 종료합니다.\n프로그램을 다시 실행하여 주시기 바랍니다.");

                bReg2 = false;
            }

            if (!bRet1 || !bReg2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the database file with a connection string that has no password, then sets a
        /// password on the file through SQLite's ChangePassword.
        /// </summary>
        private static void SetPW()
        {
            string ContentsPath = PathUtils.getDbFile(); //패스워드 안 건 상태 DB인 경우
            string myConnectionString = string.Format("Data Source={0};Version=3;", ContentsPath);

            System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(myConnectionString);
            conn.Open();
            conn.ChangePassword("DB_PASSWORD_PLACEHOLDER");
            conn.Close();
            conn = null;
        }


        /// <summary>
        /// The list is created with MAX_COUNT null entries, so Count is fixed and slots can be
        /// addressed by EPRINTER_INDEX; a slot stays null until a printer manager is stored in it.
        /// </summary>
        public static List<MELTETIX.ModooPos.App.Printer.PrinterMgr> gPrintMgrList = new List<MELTETIX.ModooPos.App.Printer.PrinterMgr>(new MELTETIX.ModooPos.App.Printer.PrinterMgr[(int)MELTETIX.ModooPos.App.Printer.EPRINTER_INDEX.MAX_COUNT]);
        /// <summary>
        /// Static and readonly, so every thread that locks on it uses the same instance.
        /// </summary>
        public static readonly Object g_PrinterThreadlock = new Object();
        public static MELTETIX.ModooPos.App.Printer.CExchangeBoxPrinterMgr g_ExchageBoxMgr = null;
        public static MELTETIX.ModooPos.App.SalesData.CSalesDataMgr g_SalesDataMgr = null;
        public static CNorMgr g_NorMgr = null;

        public static CAutoSalesCloseMgr g_AutoSalesCloseMgr = null;
        internal static QUADARIO.CydeNia.App.OwnerStats.COwnerStatsMgr g_OwnerStatsMgr = null;
        /// <summary>
        /// For each slot that holds a connected manager and reports through IsClsoeTimer that it
        /// should close, the printer is deinitialized and the slot is set back to null. The list
        /// length never changes, so slot indexes stay valid.
        /// </summary>
        public static void Timer_ClsoePrinter(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (gPrintMgrList != null)
            {
                for (int iCount = 0; iCount < gPrintMgrList.Count; iCount++)
                {
                    if (gPrintMgrList[iCount] != null)
                    {
                        if (gPrintMgrList[iCount].mIsConnected)
                        {
                            if (gPrintMgrList[iCount].IsClsoeTimer())
                            {
                                gPrintMgrList[iCount].DeInitPrinter();
                                gPrintMgrList[iCount] = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the title and body lines to the first printer device in test mode without a
        /// preview. Any exception is shown as an error toast for 10000 ms, that is 10 seconds.
        /// </summary>
        public static void testPrint(string title, List<string> body)
        {
            try
            {
                MELTETIX.ModooPos.App.Printer.CPrintParamDic printParamDic = new MELTETIX.ModooPos.App.Printer.CPrintParamDic();
                printParamDic.Add("title", title);
                printParamDic.Add("body", body);
                MELTETIX.ModooPos.App.Printer.CPrinterStaticFunction.PrintAtFirstDevcie(MELTETIX.ModooPos.App.Printer.EPRINT_PROCESS_MODE.FIRST_PRINT_NO_PREVIEW__TEST, printParamDic);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("인쇄시 문제가 발생 하였습니다.\r\n" + ex.Message, 10000);
                return;
            }
        }

        /// <summary>
        /// Relies on GlobalValue.FormMain being set, which Main does only after a successful login.
        /// </summary>
        public static void Timer_PhoneIcon(object sender, System.EventArgs e)
        {
            GlobalValue.FormMain.ChangePhoneIconState();
        }

        /// <summary>
        /// 주어진 enum 값과 일치하는 GlobalValue의 ProfileData의 값을 문자열로 반환한다.
        /// ProfileData가 null이거나, 일치하는 값이 없는 경우 빈 문자열 반환
        /// </summary>
        /// <param name="Type">문자열로 변환할 타입</param>
        public static string GetMyInfoString(EMyInfoType Type)
        {
            // With no profile loaded every type returns an empty string, including UID and the
            // date values that do not come from the profile.
            if (GlobalValue.ProfileData == null)
            {
                return "";
            }
            string resultStr = "";
            switch (Type)
            {
                case EMyInfoType.UID:
                    if (!string.IsNullOrEmpty(GlobalValue.LoginID))
                    {
                        resultStr = GlobalValue.LoginID;
                    }
                    break;

                case EMyInfoType.COMP_NAME:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.store_name))
                    {
                        resultStr = GlobalValue.ProfileData.store_name;
                    }
                    break;

                case EMyInfoType.E_MAIL:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.user_store_email))
                    {
                        resultStr = GlobalValue.ProfileData.user_store_email;
                    }
                    break;

                case EMyInfoType.ZIP_CODE:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.user_store_zip_code))
                    {
                        resultStr = GlobalValue.ProfileData.user_store_zip_code;
                    }
                    break;

                case EMyInfoType.ADDRESS1:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.user_store_addr_1))
                    {
                        resultStr = GlobalValue.ProfileData.user_store_addr_1;
                    }
                    break;

                case EMyInfoType.ADDRESS2:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.user_store_addr_2))
                    {
                        resultStr = GlobalValue.ProfileData.user_store_addr_2;
                    }
                    break;

                case EMyInfoType.ADDRESS_GUBUN:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.user_store_addr_type))
                    {
                        resultStr = GlobalValue.ProfileData.user_store_addr_type;
                    }
                    break;

                case EMyInfoType.PHONE1:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.user_store_phone))
                    {
                        resultStr = GlobalValue.ProfileData.user_store_phone;
                    }
                    break;

                case EMyInfoType.PHONE2:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.user_store_phone_extra))
                    {
                        resultStr = GlobalValue.ProfileData.user_store_phone_extra;
                    }
                    break;

                case EMyInfoType.COMP_REG_NUM:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.user_store_reg_num))
                    {
                        resultStr = GlobalValue.ProfileData.user_store_reg_num;
                    }
                    break;

                case EMyInfoType.CATEGORY:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.user_store_category))
                    {
                        resultStr = GlobalValue.ProfileData.user_store_category;
                    }
                    break;

                case EMyInfoType.REPRESENTATIVE:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.user_store_ceo_name))
                    {
                        resultStr = GlobalValue.ProfileData.user_store_ceo_name;
                    }
                    break;

                // The value is converted with ToString, so its text follows that value's own
                // formatting.
                case EMyInfoType.AUTOBACKUPDT:
                    if (GlobalValue.AutoBackupDateTime != null)
                    {
                        resultStr = GlobalValue.AutoBackupDateTime.ToString();
                    }
                    break;
                
                case EMyInfoType.AUTO_POINT_EXPIRE_DT:
                    if (GlobalValue.AutoPointExpireDateTime != null)
                    {
                        resultStr = GlobalValue.AutoPointExpireDateTime.ToString();
                    }
                    break;

                case EMyInfoType.GROUP_ID:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.group?.group_id))
                    {
                        resultStr = GlobalValue.ProfileData.group.group_id;
                    }
                    break;

                case EMyInfoType.GROUP_NAME:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.group?.group_name))
                    {
                        resultStr = GlobalValue.ProfileData.group.group_name;
                    }
                    break;

                case EMyInfoType.LOGOIMG_URL:
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.group?.group_logo_url))
                    {
                        resultStr = GlobalValue.ProfileData.group.group_logo_url;
                    }
                    break;

                case EMyInfoType.PRODUCT:
                    // No null-conditional is needed here because the check at the top already
                    // returned when ProfileData was null.
                    if (!string.IsNullOrEmpty(GlobalValue.ProfileData.subs_service))
                    {
                        resultStr = GlobalValue.ProfileData.subs_service;
                    }
                    break;

                // MAX_TABLECNT, like any type without a case, returns an empty string.
                case EMyInfoType.MAX_TABLECNT:
                    break;
            }

            return resultStr;
        }

        /// <summary>
        /// Walks codes 0 to 20, which is 21 values, casts each to EPrintItemCode and stores sample
        /// lines for it in the preview dictionary. Codes without a case get an empty list, so every
        /// code from 0 to 20 has an entry. Dictionary.Add throws on a repeated key, so a second
        /// call would fail at code 0; the catch shows that exception.
        /// </summary>
        private static void SetPrintPreviewDefaultData()
        {
            try
            {
                for (int ItemCode = 0; ItemCode < 21; ItemCode++)
                {
                    List<String> sTempSource = new List<string>();
                    switch ((MELTETIX.ModooPos.App.Printer.EPrintItemCode)ItemCode)
                    {
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.NONE:
                            sTempSource.Add("");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.DASH_0:
                            // PRINT_LINE_DATA indexes 0, 1 and 2 supply the two dash rulers and
                            // the star ruler.
                            sTempSource.Add(MELTETIX.ModooPos.App.Printer.CPrinterStatic.PRINT_LINE_DATA[0]);
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.DASH_1:
                            sTempSource.Add(MELTETIX.ModooPos.App.Printer.CPrinterStatic.PRINT_LINE_DATA[1]);
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.STAR_0:
                            sTempSource.Add(MELTETIX.ModooPos.App.Printer.CPrinterStatic.PRINT_LINE_DATA[2]);
                            break;

                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.ORDER_NO:
                            sTempSource.Add("주문 번호: 20220101-D0001");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.ORDER_METHOD:
                            sTempSource.Add("주문 방법: 배달앱 이름 또는 전화주문");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.ORDER_TIME:
                            sTempSource.Add("주문 시간: 2022-01-01 오후 2:41");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.CONTACT:
                            sTempSource.Add("연락처: 010-1234-5678");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.DELIVERY_ADDRESS:
                            sTempSource.Add("지번 주소: 지번 주소를 표시 합니다.");
                            sTempSource.Add("도로명 주소: 도로명 주소를 표시 합니다.");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.GOODS_LIST:
                            // Sample goods lines add up: 10,000 plus 6,000 gives the 16,000 total,
                            // which matches the PAYMENT_INFO sample.
                            sTempSource.Add("상품명                 수량          금액 ");
                            sTempSource.Add(MELTETIX.ModooPos.App.Printer.CPrinterStatic.PRINT_LINE_DATA[0]);
                            sTempSource.Add("탕수육                  1          10,000");
                            sTempSource.Add("짜장면                  1           6,000");
                            sTempSource.Add(MELTETIX.ModooPos.App.Printer.CPrinterStatic.PRINT_LINE_DATA[0]);
                            sTempSource.Add("합계                               16,000");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.PAYMENT_METHOD:
                            sTempSource.Add("결제 방법: 카드");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.MEMO:
                            sTempSource.Add("메모: 메모를 표시 합니다.");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.FOOTER:
                            sTempSource.Add("꼬리말 설정에 되어 있는 문장을 표시.");
                            sTempSource.Add("프린터 공통 설정에서 설정 가능.");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.SHOP_INFO:
                            sTempSource.Add("상호: 모두의 포스 매장");
                            sTempSource.Add("대표자: 홍길동");
                            sTempSource.Add("사업자No: 0123456789");
                            sTempSource.Add("전화: 02-1111-1111");
                            sTempSource.Add("주소: 서울시 OO구 OO동 12-1");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.SHOP_TABLE_INFO:
                            sTempSource.Add("테이블: 1층 1번");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.ORIGIN:
                            sTempSource.Add("원산지 설정에 되어 있는 문장을 표시.");
                            sTempSource.Add("프린터 공통 설정에서 설정 가능.");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.APP_ORDER_NO:
                            sTempSource.Add("배달앱 주문번호: 000000-123456");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.ORDERED_STORE_NAME:
                            sTempSource.Add("주문매장: 매장명");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.PAYMENT_INFO:
                            sTempSource.Add("결제 금액: 16,000원");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.ORDER_WAITING_NO:
                            sTempSource.Add("대기번호: 0001");
                            break;
                        case MELTETIX.ModooPos.App.Printer.EPrintItemCode.ORDER_PAGER_NO:
                            sTempSource.Add("호 출 기: 0001");
                            break;
                    }
                    MELTETIX.ModooPos.App.Printer.CPrinterStatic.PRINT_PREVIEW_DATA_DIC.Add((MELTETIX.ModooPos.App.Printer.EPrintItemCode)ItemCode, sTempSource);
                }
            }
            catch(Exception ex)
            {
                MessageBox.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Runs only with an internet connection. It reads a version text file from the provisioned
        /// download address and compares the server version with the local DLL's file version. When
        /// the server version is newer, it downloads the new file into a temp folder and moves it
        /// over the DLL through a shell command. Every failure is shown by the catch and leaves the
        /// current DLL in place.
        /// </summary>
        public static void AutoUpdate_DeliveryAppOrderAnalysis()
        {
            try
            {
                if (!CommonUtil.IsConnectedToInternet()) { return; }

                string moopos_version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();


                string dllFileName = "NF.Module.DeliveryAppOrderAnalysis.dll";
                string textFileName = "NF.Module.DeliveryAppOrderAnalysis.txt";
                string deliveryappversion = "0.0.0.0";
                string deliverappfile = System.IO.Path.Combine(Application.StartupPath, dllFileName);

                // 배달 앱 주문 분석 버전 확인
                if (System.IO.File.Exists(deliverappfile))
                {
                    var deliverappinfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(deliverappfile);
                    if (deliverappinfo != null)
                    {
                        deliveryappversion = deliverappinfo.FileVersion;
                        gVersionModuleDeliveryAppOrderAnalysis = deliverappinfo.FileVersion;
                    }
                }

                string data = "";
                // 배달 앱 주문 분석 버전 정보
                using (WebClient client = new WebClient())
                {
                    // The relative path starts with '/', so Uri resolution keeps only the scheme
                    // and host of the download address and replaces its whole path.
                    string url = new Uri(new Uri(MELTETIX.ModooPos.App.prvision.ProvisionManager.Provision.download), "/order_app_analysis/" +textFileName).AbsoluteUri;
                    data = client.DownloadString(url);
                }

                if (string.IsNullOrEmpty(data)) { return; }
                string[] data_array = data.Split(',');
                for (int index = 0; index < data_array.Length; index++)
                {
                    data_array[index] = data_array[index].Replace(" ", string.Empty);
                }

                // The update goes ahead when the first field reads "true" in any case, or when the
                // FORCE_UPDATE_DELIVERY_APP_ORDER_ANALYSIS setting is on. Text with no second
                // field throws at the next index, and the catch shows it.
                if (!MELTETIX.ModooPos.App.Properties.Settings.Default.FORCE_UPDATE_DELIVERY_APP_ORDER_ANALYSIS && data_array[0].ToLower() != "true") { return; }

                string serverversion_parse = data_array[1].Split('-')[0];
                string serverversion = data_array[1];
                Version localversion = new Version(deliveryappversion);
                Version serverversion_fomat = new Version(serverversion_parse);
                // An equal or newer local version ends the update.
                if (localversion.CompareTo(serverversion_fomat) >= 0) { return; }

                // The server name becomes both the temp file name and a URL segment, so a name
                // containing characters such as '\' or ':' stops the update.
                if (serverversion.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) { return; }

                PathUtils.CreateCBTempFolder();
                string tempFolder = PathUtils.GetCBTempFolder();
                string tempFile = System.IO.Path.Combine(tempFolder, serverversion);

                using (var client = new WebClient())
                {
                    string url = new Uri(new Uri(MELTETIX.ModooPos.App.prvision.ProvisionManager.Provision.download), "/order_app_analysis/" + serverversion).AbsoluteUri;
                    client.DownloadFile(url, tempFile);
                }

                // The permission notice is shown only on major version 6 and above, since the move
                // step below can raise a permission prompt there.
                if (Environment.OSVersion.Version.Major > 5)
                {
                    MessageBox.Inform("배달 앱 주문 분석 파일을 업데이트 하려고 합니다.\n권한을 물어보는 창이 뜨면 '예'를 눌러 주세요.");
                }

                // The paths are wrapped in double quotes, so folders containing spaces still form
                // a valid move command that replaces the DLL in the startup folder.
                string cmd = "move \"" + tempFile + "\" \"" + Path.Combine(Application.StartupPath, dllFileName) + "\"";
                CommonUtil.shellExecute(Application.StartupPath, cmd, true, true, true, true, true);
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex, false);
                return;
            }
        }


        /// <summary>
        /// main Application 재시작
        /// </summary>
        public static void restartApplication()
        {
            // The named mutex is closed before Restart, so the new process sees createdNew as true
            // and does not exit at startup as a second instance.
            if (_mutex != null)
            {
                _mutex.Close();
                _mutex = null;
            }
            Application.Restart();
            // Application.Restart starts the new process; Exit(0) then ends this one at once,
            // without waiting for forms to close.
            System.Environment.Exit(0);
        }

        public static void AutoUpdate_MateConnectAgent()
        {
            try
            {
                if (WindowToolUtils.isInstalledMateConnect())
                {
                    string installedMateVersion = WindowToolUtils.getInstalledMateConnectVersion() ?? "0.0.0.0";
                    string localMateVersion = WindowToolUtils.getLocalMateConnectVersion() ?? "0.0.0.0";

                    Version installedVersion= new Version(installedMateVersion);
                    Version localVersion= new Version(localMateVersion);

                    if (installedVersion.CompareTo(localVersion) != 0)
                    {
                        if (Environment.OSVersion.Version.Major > 5)
                        {
                            MessageBox.Inform("MATE CONNECT Agent 파일을 업데이트 하려고 합니다.\n권한을 물어보는 창이 뜨면 '예'를 눌러 주세요.");
                        }

                        // The /Y switch of xcopy overwrites the existing file in the startup
                        // folder without asking.
                        string cmd = "xcopy /Y \"C:\\Mconnect\\Magent.dll\" \"" + Path.Combine(Application.StartupPath, "Magent.dll") + "\"";
                        CommonUtil.shellExecute(Application.StartupPath, cmd, true, true, true, true, true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex, false);
                return;
            }
        }
    }
}
