using System;
using System.Management;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// Windows 7 의 SHA-2 코드 서명 지원 업데이트(KB3033929) 설치 여부
    /// </summary>
    public static class CheckKB3033929
    {
        private const string HOTFIX_ID = "KB3033929";

        /// <summary>
        /// 설치된 업데이트 목록(Win32_QuickFixEngineering)에 KB3033929 가 있으면 true. 확인 할 수 없으면 false.
        /// </summary>
        public static bool isInstalledSHA2()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(string.Format("SELECT HotFixID FROM Win32_QuickFixEngineering WHERE HotFixID = '{0}'", HOTFIX_ID)))
                using (ManagementObjectCollection hotfixes = searcher.Get())
                {
                    return hotfixes.Count > 0;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }
    }
}
