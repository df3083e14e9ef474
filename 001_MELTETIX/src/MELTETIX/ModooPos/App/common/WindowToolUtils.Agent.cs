/*
 * Installs and starts the companion programs MATE CONNECT and 배민주문접수PC Lite. The do* methods take
 * the same arguments as wait-dialog jobs: they report progress through the optional FormWaitJob
 * and return a result code with an error text. Both setup jobs share downloadAndSetup. It
 * downloads the installer from the provisioned download server into the app's temp folder, runs
 * it, waits for it to finish and maps its exit code. The status and sales-open jobs forward to
 * MateConnect and Bmagent, and treat only negative results as errors.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using MELTETIX.ModooPos.App.baemin;
using MELTETIX.ModooPos.App.mateConnect;
using MELTETIX.ModooPos.App.prvision;
using FormWaitJob = MELTETIX.ModooPos.App.ui.popup.FormWaitJob;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 연동 프로그램(MATE CONNECT, 배민주문접수PC Lite) 설치와 실행.
    /// 설치 프로그램은 다운로드 서버에서 받아 실행한다.
    /// </summary>
    public static partial class WindowToolUtils
    {
        /// <summary>
        /// Installer file names. Each is appended to its folder path when the download address is
        /// built.
        /// </summary>
        private const string MATE_CONNECT_SETUP = "MateConnectSetup.exe";
        private const string BMAGENT_SETUP = "BmagentSetup.exe";
        // 설치된 배민주문접수PC Lite 실행 파일 (App Paths 에 등록된 이름)
        private const string BMAGENT_EXECUTABLE = "BmAgent.exe";

        /// <summary>
        /// 다운로드 서버의 folder/fileName 을 임시 폴더로 받아 설치 프로그램을 실행하고 끝날 때까지 기다린다.
        /// </summary>
        private static int downloadAndSetup(FormWaitJob formWaitJob, string folder, string fileName, out string error)
        {
            // The error text stays empty whenever the result is RET_OK.
            error = string.Empty;
            try
            {
                // Makes sure the temp folder exists before the download target path is built
                // inside it.
                PathUtils.CreateCBTempFolder();
                string setupFile = Path.Combine(PathUtils.GetCBTempFolder(), fileName);

                // formWaitJob may be null. The download and install then run without progress
                // messages.
                formWaitJob?.updateMessage("설치 파일을 내려 받고 있습니다.\r\n잠시만 기다려 주십시오.");
                using (WebClient client = new WebClient())
                {
                    // folder starts with "/", so it is resolved against the root of the
                    // provisioned download host. Any path in that base address is dropped.
                    // DownloadFile blocks until the installer is saved and overwrites an older
                    // file with the same name.
                    client.DownloadFile(new Uri(new Uri(ProvisionManager.Provision.download), folder + fileName), setupFile);
                }

                formWaitJob?.updateMessage("설치 중 입니다.\r\n설치 화면의 안내를 따라 주십시오.");
                // Runs the installer and waits for it to exit before continuing.
                int result = runProgram(setupFile, null, true);
                if (result != 0)
                {
                    error = string.Format("설치를 완료할 수 없습니다.({0})", result);
                    // A negative exit code is passed through as is. Any positive code becomes
                    // ERR_GENERAL, and the raw code is shown in the error text.
                    return (result < 0) ? result : (int)DialogCustomResult.ERR_GENERAL;
                }
                return (int)DialogCustomResult.RET_OK;
            }
            catch (Exception e)
            {
                Log.Error(e);
                error = "설치 파일을 내려 받을 수 없습니다.\r\n" + e.Message;
            }
            // Reached only when the download or the setup run throws. The error text then starts
            // with the message that the file could not be downloaded.
            return (int)DialogCustomResult.ERR_EXCEPTION;
        }

        #region MATE CONNECT
        public static int doSetupMateConnect(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            objectResult = null;
            // obj and valueInt are not used. The installer comes from the server's mate_connect
            // folder.
            return downloadAndSetup(formWaitJob, "/mate_connect/", MATE_CONNECT_SETUP, out error);
        }

        /// <summary>
        /// MATE CONNECT 가 실행될 때까지 확인한다. obj 는 메시지를 받을 창 핸들.
        /// </summary>
        public static int doExscuteCheckMateConnect(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            objectResult = null;
            // obj must be a boxed IntPtr; any other value, including null, passes IntPtr.Zero.
            int result = MateConnect.executeCheck(formWaitJob, "W", null, null, (obj is IntPtr) ? (IntPtr)obj : IntPtr.Zero);
            // Only a negative result counts as an error. Zero and positive results are returned
            // with an empty error text.
            error = (result < 0) ? string.Format("MATE CONNECT 상태를 확인 할 수 없습니다.({0})", result) : string.Empty;
            return result;
        }

        /// <summary>
        /// MATE CONNECT 영업 시작. obj 는 메시지를 받을 창 핸들.
        /// </summary>
        public static int doSalesOpenMateConnect(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            objectResult = null;
            // Follows the same handle and error rules as doExscuteCheckMateConnect.
            int result = MateConnect.salesOpen(formWaitJob, "W", null, null, (obj is IntPtr) ? (IntPtr)obj : IntPtr.Zero);
            error = (result < 0) ? string.Format("MATE CONNECT 영업 시작을 호출 할 수 없습니다.({0})", result) : string.Empty;
            return result;
        }
        #endregion

        #region 배민주문접수PC Lite
        public static bool isInstalledBmagent()
        {
            try
            {
                // Any exception from the status call, such as a failed connection, is logged and
                // counted as not installed.
                var status = BmagentApi.getWindowsAgentStatus();
                // Counts as installed only when the call succeeded and the nested installed flag
                // is present and true. A missing response or status gives false.
                return BmagentApi.isSuccess(status) && (status.response?.agentStatus?.installed ?? false);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 설치된 배민주문접수PC Lite 를 실행한다.
        /// </summary>
        /// <returns>0 : 실행, -99 : 실행 실패</returns>
        public static int executeBmagent()
        {
            try
            {
                // With shell execute on, the bare executable name is resolved by the shell rather
                // than the working folder. The returned Process is disposed at once without
                // waiting, and a null result still counts as a start.
                Process.Start(new ProcessStartInfo(BMAGENT_EXECUTABLE) { UseShellExecute = true })?.Dispose();
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            // Any start failure, such as the program not being found, is logged and returns
            // ERR_EXCEPTION.
            return (int)DialogCustomResult.ERR_EXCEPTION;
        }

        public static int doSetupBmagent(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            objectResult = null;
            // Follows the same flow as the MATE CONNECT setup, but uses the bmagent folder and
            // installer.
            return downloadAndSetup(formWaitJob, "/bmagent/", BMAGENT_SETUP, out error);
        }

        public static int doExscuteCheckBmagent(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            objectResult = null;
            // Passes the wait dialog through to Bmagent.executeCheck. A negative result is turned
            // into an error text that includes the code.
            int result = Bmagent.executeCheck(formWaitJob);
            error = (result < 0) ? string.Format("배민주문접수PC Lite 상태를 확인 할 수 없습니다.({0})", result) : string.Empty;
            return result;
        }
        #endregion
    }
}
