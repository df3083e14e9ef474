using System;
using System.Runtime.InteropServices;
using MELTETIX.ModooPos.App.common;

namespace QUADARIO.CydeNia.App.Utils
{
    /// <summary>
    /// 다른 프로그램(런처, 업데이트)이 실행 중인 POS 에 명령을 보내는 윈도우 메시지.
    /// WParam 으로 명령을 구분한다.
    /// </summary>
    public static class BroadcastMessage
    {
        private const string MESSAGE_NAME = "mopo23.broadcast";

        public static readonly IntPtr WPARAM_SALES_CLOSE = new IntPtr(1);
        public static readonly IntPtr WPARAM_WINDOW_MINIMIZE = new IntPtr(2);
        public static readonly IntPtr WPARAM_WINDOW_MAXIMIZE_TOGGLE = new IntPtr(3);
        public static readonly IntPtr WPARAM_WINDOW_BRING_TO_TOP = new IntPtr(4);
        public static readonly IntPtr WPARAM_CLOSE = new IntPtr(5);

        /// <summary>
        /// 등록된 메시지 번호. 0 이면 등록되지 않음.
        /// </summary>
        public static uint BROCADCAST_MESSAGE { get; private set; } = 0;

        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "RegisterWindowMessageW")]
        private static extern uint RegisterWindowMessage(string lpString);

        /// <summary>
        /// 메시지를 등록하고 번호를 돌려준다. 실패하면 0.
        /// user32 가 없는 환경(Mono/X11)에서는 등록 메시지 범위(0xC000~0xFFFF)에서 이름으로 정한 번호를 쓴다.
        /// </summary>
        public static uint initialize()
        {
            try
            {
                BROCADCAST_MESSAGE = RegisterWindowMessage(MESSAGE_NAME);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                uint hash = 0;
                foreach (char c in MESSAGE_NAME)
                {
                    hash = unchecked(hash * 31 + c);
                }
                BROCADCAST_MESSAGE = 0xC000 + (hash % 0x4000);
            }
            catch (Exception e)
            {
                Log.Error(e);
                BROCADCAST_MESSAGE = 0;
            }
            return BROCADCAST_MESSAGE;
        }
    }
}
