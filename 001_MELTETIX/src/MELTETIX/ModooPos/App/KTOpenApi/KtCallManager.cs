using System;
using System.ComponentModel;
using AxKTPCBizLib;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.lgu;

namespace MELTETIX.ModooPos.App.KTOpenApi
{
    /// <summary>
    /// KT 통화매니저(KT OPEN API, KTPCBiz ActiveX)로 매장 전화의 수신 번호를 받는다.
    /// 로그인 정보는 LG U+ 와 같은 방식으로 POS 로그인 아이디와 함께 암호화해서 저장한다.
    /// </summary>
    class KtCallManager
    {
        /// <summary>
        /// KT OPEN API 인증키 (KT 에서 발급)
        /// </summary>
        private const string AUTH_KEY = "YOUR_KT_OPENAPI_AUTH_KEY";

        /// <summary>
        /// 접속 서버 구분 (상용 서버)
        /// </summary>
        private const string SERVER = "COMMERCIAL";

        private const string OCX_FILE = "KTPCBiz.ocx";

        /// <summary>
        /// CID 이벤트 결과 중 전화가 울리는 상태
        /// </summary>
        private const string CALL_STATUS_RINGING = "RING";

        private readonly AxKTPCBizX _control;
        private readonly KtCallManagerEvent _callManagerEvent;

        public bool isLogined { get; private set; }

        public KtCallManager(AxKTPCBizX control, KtCallManagerEvent callManagerEvent)
        {
            _control = control;
            _callManagerEvent = callManagerEvent;
        }

        public static string getAuthKey()
        {
            return AUTH_KEY;
        }

        public static string getServer()
        {
            return SERVER;
        }

        /// <summary>
        /// 저장된 로그인 정보로 로그인한다.
        /// </summary>
        /// <returns>KtCallManagerError 의 결과 코드 (200 : 성공)</returns>
        public int login(string loginId, string encrypted)
        {
            string id;
            string password;
            if (!LgUManager.decryptUserInformation(loginId, encrypted, out id, out password))
            {
                return 401;
            }

            _control.OnCidEvent += control_OnCidEvent;
            int result = _control.Login(SERVER, AUTH_KEY, id, password);
            isLogined = KtCallManagerError.isSuccess(result);
            if (!isLogined)
            {
                _control.OnCidEvent -= control_OnCidEvent;
            }
            return result;
        }

        public void logout()
        {
            _control.OnCidEvent -= control_OnCidEvent;
            if (isLogined)
            {
                _control.Logout();
            }
            isLogined = false;
        }

        public int showConfig(int mode, int style)
        {
            return _control.ShowConfig(mode, style);
        }

        public bool isCallRingingStatus(string result)
        {
            return string.Compare(result, CALL_STATUS_RINGING, true) == 0;
        }

        private void control_OnCidEvent(object sender, _DKTPCBizXEvents_OnCidEventEvent e)
        {
            _callManagerEvent.eventCid(e.sCaller, e.sCallee, e.sResult, e.sMiSeqno, e.sEventData);
        }

        #region 모듈 등록

        /// <summary>
        /// ActiveX 컨트롤을 만들 수 있는지 (등록되어 있지 않으면 만들 때 예외)
        /// </summary>
        public static bool isRegistedRegistry()
        {
            return LgUManager.canCreateControl<AxKTPCBizX>();
        }

        /// <returns>0 : 등록됨, 음수 : 실패</returns>
        public static int executeRegisteToRegistry()
        {
            return LgUManager.registerOcx(OCX_FILE, isRegistedRegistry);
        }

        /// <summary>
        /// 시작할 때 모듈을 확인한다. register 이면(--ktopenapi register) 등록되어 있어도 다시 등록한다.
        /// </summary>
        public static void maintainKtopenApiModule(bool register)
        {
            if (!register && isRegistedRegistry())
            {
                return;
            }
            int result = executeRegisteToRegistry();
            if (result < 0)
            {
                Log.Error(string.Format("KT OPEN API 모듈을 등록할 수 없습니다.({0})", result));
            }
        }

        #endregion

        public static string encryptUserInformation(string loginId, string id, string password)
        {
            return LgUManager.encryptUserInformation(loginId, id, password);
        }
    }
}
