/*
 * Handles Windows chores for the app: running setup programs kept in the setup folder, adding or
 * removing a per-user startup entry, opening Device Manager, registering ActiveX controls with
 * regsvr32 and reading module file versions. Every launch goes through runProgram, which checks
 * that the file exists, starts it through the shell and can wait for its exit code. Errors are
 * logged and reported as negative codes, false or null rather than thrown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 윈도우 도구: 자동 실행, 장치 관리자, 연동 프로그램/드라이버 설치와 확인.
    /// 설치 프로그램은 실행 폴더의 setup 폴더에 있다.
    /// </summary>
    public static partial class WindowToolUtils
    {
        /// <summary>
        /// 대기 작업(FormWaitJob) 결과 코드
        /// </summary>
        public enum DialogCustomResult
        {
            RET_OK = 0,
            ERR_GENERAL = -1,
            ERR_WRONG_PARAM = -2,
            EER_SENT_DATA = -3,
            ERR_EXCEPTION = -99,
        }

        private const string RUN_REGISTRY_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private const string SETUP_COM0COM = "com0com_setup.exe";
        private const string SETUP_FABULATECH_VSPC = "ftvspc_setup.exe";
        private const string SETUP_SUNPO_CID = "Multicid.ocx";

        // MATE CONNECT 설치 폴더와 모듈
        private const string MATE_CONNECT_FOLDER = @"C:\Mconnect";
        private const string MATE_CONNECT_MODULE = "Magent.dll";

        public static bool Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        /// <summary>
        /// This does not check that the file exists; for a startup folder D:\Pos and the name a.exe
        /// it returns D:\Pos\setup\a.exe.
        /// </summary>
        public static string getSetupFile(string fileName)
        {
            return Path.Combine(Application.StartupPath, "setup", fileName);
        }

        /// <summary>
        /// 프로그램을 실행한다. waitForExit 이면 끝날 때까지 기다려 종료 코드를 돌려준다.
        /// </summary>
        /// <returns>종료 코드(또는 0), -1 : 파일 없음, -99 : 실행 실패</returns>
        private static int runProgram(string file, string arguments, bool waitForExit)
        {
            try
            {
                if (!File.Exists(file))
                {
                    Log.Error("runProgram : 파일 없음 " + file);
                    return -1;
                }
                // The working directory is the file's own folder. Process.Start can return null
                // when no new process starts, and in that case, as when waitForExit is false, the
                // method returns 0 with no exit code.
                using (Process process = Process.Start(new ProcessStartInfo(file, arguments ?? string.Empty) { UseShellExecute = true, WorkingDirectory = Path.GetDirectoryName(file) }))
                {
                    if (process != null && waitForExit)
                    {
                        // Blocks the calling thread until the child process exits.
                        process.WaitForExit();
                        return process.ExitCode;
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        #region 자동 실행
        public static int setAutoStartup(string name, string executablePath)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RUN_REGISTRY_KEY))
                {
                    // The quotes keep a path with spaces as one program, and an existing value
                    // with the same name is replaced.
                    key.SetValue(name, "\"" + executablePath + "\"");
                }
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        public static int removeAutoStartup(string name)
        {
            try
            {
                // A missing key gives null and the delete is skipped. DeleteValue with false
                // ignores a missing name, so removing an entry that was never set still returns 0.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RUN_REGISTRY_KEY, true))
                {
                    key?.DeleteValue(name, false);
                }
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }
        #endregion

        public static void ShowDeviceManager()
        {
            try
            {
                // An .msc file has to be opened through the shell, so UseShellExecute is set.
                Process.Start(new ProcessStartInfo("devmgmt.msc") { UseShellExecute = true });
            }
            catch (Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsError("장치 관리자를 열 수 없습니다.\r\n" + e.Message, 10000);
            }
        }

        #region 가상 시리얼 포트 드라이버
        public static int runSeupCom0Com()
        {
            // Both installers return the installer's own exit code, -1 if the file is missing or
            // -99 if it could not be started.
            return runProgram(getSetupFile(SETUP_COM0COM), "/S", true);
        }

        public static int runSeupFabulaTechVertualSerialPortControl()
        {
            return runProgram(getSetupFile(SETUP_FABULATECH_VSPC), "/S", true);
        }
        #endregion

        #region ActiveX
        /// <summary>
        /// 선포전자 CID ActiveX 컨트롤을 만들 수 있는지 (등록되어 있지 않으면 만들 때 예외)
        /// </summary>
        public static bool isRegisteredSunpoCid()
        {
            try
            {
                // BeginInit/EndInit and CreateControl force the ActiveX instance to be created,
                // which throws when the control is not registered. The test control is disposed
                // right away.
                using (AxMULTICIDLib.AxMulticid control = new AxMULTICIDLib.AxMulticid())
                {
                    ((ISupportInitialize)control).BeginInit();
                    ((ISupportInitialize)control).EndInit();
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
        /// 선포전자 CID ActiveX 컨트롤을 등록한다.
        /// </summary>
        /// <returns>0 : 등록됨, 음수 : 실패</returns>
        public static int registerSunpoCid()
        {
            string ocxFile = getSetupFile(SETUP_SUNPO_CID);
            if (!File.Exists(ocxFile))
            {
                return -1;
            }
            // regsvr32 is taken from the system directory, and /s suppresses its message boxes.
            // The path is quoted so that spaces survive.
            int result = runProgram(Path.Combine(Environment.SystemDirectory, "regsvr32.exe"), "/s \"" + ocxFile + "\"", true);
            if (result != 0)
            {
                // Negative codes from runProgram pass through unchanged, and any other non-zero
                // exit code, such as 3, becomes -2.
                return (result < 0) ? result : -2;
            }
            // Even after exit code 0, the control is created once more to confirm the
            // registration; -3 means it still cannot be created.
            return isRegisteredSunpoCid() ? 0 : -3;
        }

        /// <summary>
        /// 실행 폴더의 ActiveX(.ocx) 파일을 등록한다. 모두 등록되면 true.
        /// </summary>
        public static bool isCheckOcx()
        {
            try
            {
                bool result = true;
                // Scans the startup folder itself, not its setup subfolder, and keeps registering
                // after a failure. An empty folder therefore gives true, and any single failure
                // gives false.
                foreach (string ocxFile in Directory.GetFiles(Application.StartupPath, "*.ocx"))
                {
                    if (runProgram(Path.Combine(Environment.SystemDirectory, "regsvr32.exe"), "/s \"" + ocxFile + "\"", true) != 0)
                    {
                        Log.Error("OCX 등록 실패 : " + ocxFile);
                        result = false;
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }
        #endregion

        #region MATE CONNECT
        public static bool isInstalledMateConnect()
        {
            return File.Exists(Path.Combine(MATE_CONNECT_FOLDER, MATE_CONNECT_MODULE));
        }

        private static string getFileVersion(string file)
        {
            try
            {
                // Returns null for a missing file or on an exception. FileVersion can itself be
                // null when the file has no version resource.
                return File.Exists(file) ? FileVersionInfo.GetVersionInfo(file).FileVersion : null;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        public static string getInstalledMateConnectVersion()
        {
            return getFileVersion(Path.Combine(MATE_CONNECT_FOLDER, MATE_CONNECT_MODULE));
        }

        /// <summary>
        /// Reads the copy beside the running executable, whereas getInstalledMateConnectVersion
        /// reads the fixed install folder.
        /// </summary>
        public static string getLocalMateConnectVersion()
        {
            return getFileVersion(Path.Combine(Application.StartupPath, MATE_CONNECT_MODULE));
        }
        #endregion
    }
}
