using System;
using System.Runtime.InteropServices;
using MELTETIX.ModooPos.App.common;

namespace QUADARIO.CydeNia.App.Utils
{
    /// <summary>
    /// KT 인터넷 CID(발신자 번호 표시) 모듈(KTCID.dll) 호출.
    /// 로그인하면 전화가 올 때마다 등록한 창에 메시지를 보낸다.
    /// 모듈을 불러올 수 없으면 로그인 실패(-1)로 돌려준다.
    /// </summary>
    public static class KTCIDWrapper
    {
        private const string KTCID_DLL = "KTCID.dll";

        /// <summary>
        /// 등록한 창에 보내는 메시지의 LParam 이 가리키는 구조체 (lMsgType 7 : CID 수신)
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct OBSIReceiveMessage
        {
            public int lMsgType;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szReceiveNumber;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szSendNumber;
        }

        [DllImport(KTCID_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "KT_LogIn")]
        private static extern int NativeLogIn(string id, string password);

        [DllImport(KTCID_DLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "KT_Logout")]
        private static extern int NativeLogout();

        [DllImport(KTCID_DLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "KT_SetReceiveCallbackWindow")]
        private static extern int NativeSetReceiveCallbackWindow(IntPtr hWnd, int message);

        /// <returns>0 : 성공, 그 밖의 값 : 실패</returns>
        public static int KT_LogIn(string id, string password)
        {
            try
            {
                return NativeLogIn(id, password);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException || e is BadImageFormatException)
            {
                Log.Error("KT CID 모듈을 불러올 수 없습니다. " + e.Message);
            }
            return -1;
        }

        public static int KT_Logout()
        {
            try
            {
                return NativeLogout();
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException || e is BadImageFormatException)
            {
                Log.Error("KT CID 모듈을 불러올 수 없습니다. " + e.Message);
            }
            return -1;
        }

        /// <summary>
        /// 전화가 오면 hWnd 창에 message 를 보내도록 등록한다.
        /// </summary>
        public static int KT_SetReceiveCallbackWindow(IntPtr hWnd, int message)
        {
            try
            {
                return NativeSetReceiveCallbackWindow(hWnd, message);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException || e is BadImageFormatException)
            {
                Log.Error("KT CID 모듈을 불러올 수 없습니다. " + e.Message);
            }
            return -1;
        }
    }
}
