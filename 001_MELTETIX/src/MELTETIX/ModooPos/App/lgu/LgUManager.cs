using System;
using System.ComponentModel;
using System.IO;
using AxLGUBASEOPENAPILib;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Utils;

namespace MELTETIX.ModooPos.App.lgu
{
    /// <summary>
    /// LG U+ OPEN API(LGUBaseOpenApi ActiveX)로 매장 전화의 수신 번호를 받는다.
    /// 로그인 정보는 POS 로그인 아이디와 함께 암호화해서 설정에 저장한다.
    /// </summary>
    class LgUManager
    {
        private const string OCX_FILE = "LGUBaseOpenApi.ocx";
        private const char USER_SEPARATOR = '\n';

        /// <summary>
        /// OnLogin 의 로그인 성공 상태
        /// </summary>
        private const int LOGIN_STATUS_SUCCESS = 0;

        private readonly AxLGUBaseOpenApi _control;
        private readonly LgUCallManagerEvent _callManagerEvent;
        private bool _isConnected = false;

        public LgUManager(AxLGUBaseOpenApi control, LgUCallManagerEvent callManagerEvent)
        {
            _control = control;
            _callManagerEvent = callManagerEvent;
        }

        /// <summary>
        /// 저장된 로그인 정보로 로그인을 요청한다. 결과는 onLogin 으로 받는다.
        /// </summary>
        /// <param name="telNumber">수신할 전화번호 (빈 값이면 계정의 모든 번호)</param>
        /// <returns>0 이상 : 요청함, 음수 : 실패</returns>
        public int login(string loginId, string encrypted, string telNumber)
        {
            string id;
            string password;
            if (!decryptUserInformation(loginId, encrypted, out id, out password))
            {
                return -1;
            }

            _control.OnRing += control_OnRing;
            _control.OnLogin += control_OnLogin;
            _control.OnNetworkError += control_OnNetworkError;

            int result = _control.Login(id, password, telNumber);
            if (result < 0)
            {
                logout();
            }
            return result;
        }

        public void logout()
        {
            _control.OnRing -= control_OnRing;
            _control.OnLogin -= control_OnLogin;
            _control.OnNetworkError -= control_OnNetworkError;
            if (_isConnected)
            {
                _control.Logout();
            }
            _isConnected = false;
        }

        public bool isConnected()
        {
            return _isConnected;
        }

        private void control_OnRing(object sender, _DLGUBaseOpenApiEvents_OnRingEvent e)
        {
            _callManagerEvent.onRing(e.caller, e.callee);
        }

        private void control_OnLogin(object sender, _DLGUBaseOpenApiEvents_OnLoginEvent e)
        {
            _isConnected = e.status == LOGIN_STATUS_SUCCESS;
            _callManagerEvent.onLogin(e.status);
        }

        private void control_OnNetworkError(object sender, EventArgs e)
        {
            _isConnected = false;
            _callManagerEvent.onNetworkError();
        }

        #region 모듈 등록

        /// <summary>
        /// ActiveX 컨트롤을 만들 수 있는지 (등록되어 있지 않으면 만들 때 예외)
        /// </summary>
        public static bool isRegistedRegistry()
        {
            return canCreateControl<AxLGUBaseOpenApi>();
        }

        /// <summary>
        /// ActiveX 컨트롤 T 를 만들 수 있는지 (등록되어 있지 않으면 만들 때 예외)
        /// </summary>
        internal static bool canCreateControl<T>() where T : System.Windows.Forms.Control, ISupportInitialize, new()
        {
            try
            {
                using (T control = new T())
                {
                    control.BeginInit();
                    control.EndInit();
                    control.CreateControl();
                }
                return true;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 설치 폴더의 ActiveX 컨트롤을 등록한다.
        /// </summary>
        /// <returns>0 : 등록됨, 음수 : 실패</returns>
        public static int executeRegisteToRegistry()
        {
            return registerOcx(OCX_FILE, isRegistedRegistry);
        }

        /// <summary>
        /// setup 폴더의 ocx 를 regsvr32 로 등록하고, 등록되었는지 다시 확인한다.
        /// </summary>
        internal static int registerOcx(string fileName, Func<bool> isRegistered)
        {
            try
            {
                string ocxFile = WindowToolUtils.getSetupFile(fileName);
                if (!File.Exists(ocxFile))
                {
                    return -1;
                }
                using (var process = System.Diagnostics.Process.Start(Path.Combine(Environment.SystemDirectory, "regsvr32.exe"), "/s \"" + ocxFile + "\""))
                {
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        return -2;
                    }
                }
                return isRegistered() ? 0 : -3;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        #endregion

        #region 로그인 정보

        /// <summary>
        /// 아이디와 비밀번호를 POS 로그인 아이디와 함께 암호화한다. 다른 POS 아이디로는 풀 수 없다.
        /// </summary>
        public static string encryptUserInformation(string loginId, string id, string password)
        {
            if (string.IsNullOrEmpty(loginId) || string.IsNullOrEmpty(id) || string.IsNullOrEmpty(password))
            {
                return string.Empty;
            }
            try
            {
                return CryptoUtils.encrypt(string.Join(USER_SEPARATOR.ToString(), loginId, id, password));
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return string.Empty;
        }

        public static bool decryptUserInformation(string loginId, string encrypted, out string id, out string password)
        {
            id = string.Empty;
            password = string.Empty;
            try
            {
                string[] values = CryptoUtils.decrypt(encrypted).Split(USER_SEPARATOR);
                if (values.Length != 3 || values[0] != loginId)
                {
                    return false;
                }
                id = values[1];
                password = values[2];
                return true;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 저장된 로그인 정보의 아이디 (풀 수 없으면 빈 값)
        /// </summary>
        public static string decryptId(string loginId, string encrypted)
        {
            string id;
            string password;
            return decryptUserInformation(loginId, encrypted, out id, out password) ? id : string.Empty;
        }

        #endregion
    }
}
