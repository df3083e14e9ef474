/*
 * Backs up the local database file to a cloud server and tracks progress in one shared status
 * value. An automatic run is throttled to one check every five minutes and needs a day since the
 * last successful backup, a file newer than the recorded modify time, and idle time; a manual run
 * checks login, network and plan, then shows the backup form modally. StartBackup asks the server
 * for approval and a ticket key. UploadBackupData then compresses a copy of the DB on a background
 * worker, and the static completion handler uploads the bytes with WebClient. The status moves
 * NONE → REQ_APPROVAL → COMPRESS → UPLOAD, and SetBackupEnd returns it to NONE. The static worker
 * handlers reach this object only through GlobalValue.FormMain.m_DataManageCB, so they act on that
 * instance and not on whichever object started the worker.
 */
using System;
using MELTETIX.ModooPos.App.db;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Utils;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using Newtonsoft.Json;
using IBatisNet.DataMapper;
using System.ComponentModel;
using System.IO.Compression;
using MELTETIX.ModooPos.App.ui;
using System.Security.Cryptography;		

namespace QUADARIO.CydeNia.App.DataManage
{
    /// <summary>
    /// Only one backup runs at a time, because every entry point checks IsUploading first. Each
    /// path that ends, fails or is cancelled must call SetBackupEnd, or the status stays busy.
    /// </summary>
    public class CDataManageCB
    {
        /// <summary>
        /// Reads and writes app settings (last backup time, toast times) and supplies the last
        /// recorded modify time.
        /// </summary>
        private DaoBaseCRM m_refDao = null;
        /// <summary>
        /// Resolved once in the constructor and used for the existence and write-time checks; the
        /// worker resolves the DB path again on its own.
        /// </summary>
        private string m_strDBFullPath = "";
        /// <summary>
        /// Holds the status, ticket key and auto flag for the run in progress. It is public because
        /// the static completion handler reads and writes it through the global instance.
        /// </summary>
        public CCloudBackupInfo m_CloudBackupInfo = null;
        /// <summary>
        /// Set at construction, so the first automatic check passes only five minutes after this
        /// object is created.
        /// </summary>
        private DateTime m_lastCheckTime = DateTime.Now;
        /// <summary>
        /// Automatic runs create this form without showing it. The completion handler still wires
        /// the WebClient upload callbacks to it, so it must be set before the upload starts.
        /// </summary>
        private FormDataManage_CloudBackup m_frmCloudBackup = null;
        /// <summary>
        /// Public so the static completion handler can assign it; StopBackup cancels it and
        /// SetBackupEnd disposes it.
        /// </summary>
        public WebClient m_wcUpload = null;
        /// <summary>
        /// Created per run in UploadBackupData and disposed in SetBackupEnd.
        /// </summary>
        private BackgroundWorkerEx m_BWorker = null;

        /// <summary>
        /// Passed to the worker by Start and read back from e.Argument in BW_DoWork_CompressDB.
        /// </summary>
        private class CArg_Work
        {
            public CCloudBackupInfo m_CloudBackupInfo = null;
            public FormDataManage_CloudBackup m_frmCB = null;
            public bool m_bAutoBackup = false;
            public string m_strTicketKey = "";
        }

        /// <summary>
        /// Always stored in e.Result, even on failure. The completion handler needs data that is
        /// not null and a success flag of true before it uploads.
        /// </summary>
        private class CArg_Result
        {
            public byte[] m_CompressData = null;
            public bool m_bSuccess = false;
        }

        /// <summary>
        /// The status starts at its default; IsUploading treats anything other than NONE as busy.
        /// </summary>
        public CDataManageCB(DaoBaseCRM dao)
        {
            m_strDBFullPath = PathUtils.getDbFile();
            m_refDao = dao;
            m_CloudBackupInfo = new CCloudBackupInfo();
        }

        //---------------------------------
        //
        //  업로드 중인지 체크
        //
        //---------------------------------
        public bool IsUploading()
        {
            // A missing info object counts as idle rather than busy.
            if (null == m_CloudBackupInfo)
            {
                return false;
            }

            // The approval, compress and upload states all count as busy, not only the upload
            // itself.
            if (ECLOUD_BACKUP_STATUS.NONE != m_CloudBackupInfo.m_eCloudBackupStatus)
            {
                return true;
            }

            return false;
        }

        //---------------------------------
        //
        //  클라우드 백업 셋팅
        //
        //---------------------------------
        public void SetBackupStart()
        {
            //-----------------
            //  마우스 커서 변경
            //-----------------
            Cursor.Current = Cursors.WaitCursor;

            //-----------------
            //  백업 플래그 설정
            //-----------------
            m_CloudBackupInfo.m_eCloudBackupStatus = ECLOUD_BACKUP_STATUS.REQ_APPROVAL;
            
            // The button is disabled only when a form exists. A manual start blocks a second
            // click, while automatic runs may have no visible form.
            if (null != m_frmCloudBackup)
            {
                m_frmCloudBackup.SetEnable_m_btnUpload(false);
            }
        }

        //---------------------------------
        //
        //  클라우드 백업 종료
        //
        //---------------------------------
        public void SetBackupEnd(bool bReleaseForm = false)
        {
            //-----------------
            //  백업 플래스 설정
            //-----------------
            m_CloudBackupInfo.m_eCloudBackupStatus = ECLOUD_BACKUP_STATUS.NONE;
            // Cleared so a later cancel or upload cannot reuse the ticket of a finished run.
            m_CloudBackupInfo.m_strTicketKey = "";

            //-----------------
            //  폼 객체 해제
            //-----------------
            if (bReleaseForm == true && null != m_frmCloudBackup)
            {
                // Only the cancel path passes true, and it has already closed the form before this
                // runs.
                m_frmCloudBackup = null;
            }

            //-----------------
            //  Upload 객체 해제
            //-----------------
            if (null != m_BWorker)
            {
                // Disposing and nulling here lets the next run create a fresh worker in
                // UploadBackupData.
                m_BWorker.Dispose();
                m_BWorker = null;
            }

            if (null != m_wcUpload)
            {
                // StopBackup checks for null, so clearing the reference makes later stop requests
                // do nothing.
                m_wcUpload.Dispose();
                m_wcUpload = null;
            }

            //-----------------
            //  마우스 커서 복구
            //-----------------
            Cursor.Current = Cursors.Default;
            
            // Re-enables upload on a form that is kept; when bReleaseForm was true the reference
            // is already null.
            if (null != m_frmCloudBackup)
            {
                m_frmCloudBackup.SetEnable_m_btnUpload(true);
            }
        }

        //---------------------------------
        //
        //  클라우드 자동 백업 수행
        //
        //---------------------------------
        public void RunAutoCloudBackup()
        {
            // Each check returns early and leaves the status untouched. Any exception ends the run
            // through SetBackupEnd so the status cannot stay busy.
            try
            {
                //-----------------
                //  진행 여부 확인
                //-----------------
                if (IsUploading() == true)
                {
                    return;
                }

                //-----------------
                //  유료 버전인지?
                //-----------------
                if (false == CommonUtil.isPaidVersion())
                {
                    return;
                }

                //-----------------
                //  시간 체크
                //-----------------
                if (false == IsCloudBackupCheckConditionTime())
                {
                    return;
                }
                // Stamped before the later checks, so the five-minute throttle applies even when
                // the date, change or idle checks return early.
                m_lastCheckTime = DateTime.Now;

                //-----------------
                //  날짜 체크
                //-----------------
                DateTime tmLastCloudBackupTime = FormMain.GetAppDBSettingUpdateDT(m_refDao, "LOCAL_DB_CLOUD_BACKUP_LAST_TIME");
                // The stored value is the successTime saved by UploadBackupData_Complete.
                double totalMinutes = (DateTime.Now - tmLastCloudBackupTime).TotalMinutes;
                // 1 * 24 * 60 = 1440 minutes is one day. A last backup 20 hours ago (1200 minutes)
                // returns here, and one 26 hours ago (1560) goes on.
                if (totalMinutes < 1 * 24 * 60)
                {
                    return;
                }

                //-----------------
                //  마지막 수정 일 체크
                //-----------------
                DateTime tmLastDBModifyTime = new DateTime(2014, 1, 1, 0, 0, 0);
                // Fills the time only when it returns true. On false, the change check below is
                // skipped and the backup goes ahead.
                bool bRtn = CDataManageCommonStatic.GetLastModifyTime(m_refDao, ref tmLastDBModifyTime);
                // Without the DB file there is nothing to compress, so the run stops before any
                // state changes.
                if (false == File.Exists(m_strDBFullPath))
                {
                    return;
                }

                if (bRtn == true)
                {
                    DateTime tmLastFileModifyTime = File.GetLastWriteTime(m_strDBFullPath);
                    // Allows one minute of slack. If the recorded time is 10:00 and the file was
                    // written at 10:00:40, 10:00:40 ≤ 10:01 and no backup runs; the manual path
                    // has no such slack.
                    if (tmLastFileModifyTime <= tmLastDBModifyTime.AddMinutes(1))
                    {
                        return;
                    }
                }

                //-----------------
                //  바쁜 시간 체크
                //-----------------
                if (false == CDataManageCommonStatic.IsIdleTime())
                {
                    //-----------------
                    //  시간 계산
                    //-----------------
                    if (totalMinutes >= 3 * 24 * 60)
                    {
                        string strValue = FormMain.GetAppDBSetting(m_refDao, "LOCAL_DB_TOAST_TIME_NOTIFY_CLOUD_BACKUP");
                        // On the first pass the key is empty, so the current time is stored
                        // without a toast, and the first reminder can appear only on a check more
                        // than an hour later.
                        if (string.IsNullOrEmpty(strValue) == false)
                        {
                            TimeSpan dlastTTS = DateTime.Now - DateTime.Parse(strValue);
                            // Limits this reminder to at most one an hour. The stored time uses
                            // the format parsed back by DateTime.Parse.
                            if (dlastTTS.TotalHours > 1)
                            {
                                ToastsManager.toastsInformation("클라우드 백업 시간이 너무 오래 됬습니다." +
                                    "\n'설정/데이터관리/클라우드백업'을 해 주세요.", 20000);

                                FormMain.SetAppDBSetting(m_refDao, "LOCAL_DB_TOAST_TIME_NOTIFY_CLOUD_BACKUP", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            }
                        }
                        else
                        {
                            FormMain.SetAppDBSetting(m_refDao, "LOCAL_DB_TOAST_TIME_NOTIFY_CLOUD_BACKUP", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }

                    //-----------------
                    //  기타 알림 출력
                    //-----------------
                    string strEL = FormMain.GetAppDBSetting(m_refDao, "LOCAL_DB_TOAST_TIME_ETC_NOTIFY");
                    // Uses the same first-time and one-hour pattern as the reminder above, with
                    // its own settings key.
                    if (string.IsNullOrEmpty(strEL) == false)
                    {
                        TimeSpan dlastTTS = DateTime.Now - DateTime.Parse(strEL);
                        if (dlastTTS.TotalHours > 1)
                        {
                            //-----------------------
                            //  토스트 출력
                            //-----------------------
                            if (GlobalValue.IsLocalLogin == true)
                            {
                                ToastsManager.toastsInformation("클라우드 백업이 되려면 서버에 로그인 되어 있어야 합니다." +
                                    "\n" + "프로그램 종료 후 인터넷 연결을 확인 후 다시 로그인 해 주세요.", 20000);
                            }

                            if (false == NetworkInterface.GetIsNetworkAvailable())
                            {
                                ToastsManager.toastsInformation("자동 클라우드 백업이 되려면 인터넷이 연결 되어 있어야 합니다." +
                                    "\n" + "인터넷 연결을 확인 해 주세요." , 20000);
                            }

                            // An empty string means the drive check passed; any other text is the
                            // message to show.
                            string strRtn = CDataManageCommonStatic.CheckDriveSpace();
                            if (strRtn != "")
                            {
                                ToastsManager.toastsInformation(strRtn, 20000);
                            }

                            FormMain.SetAppDBSetting(m_refDao, "LOCAL_DB_TOAST_TIME_ETC_NOTIFY", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }
                    else
                    {
                        FormMain.SetAppDBSetting(m_refDao, "LOCAL_DB_TOAST_TIME_ETC_NOTIFY", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }

                    // Reminders only; the next timer check tries again.
                    return;
                }

                //-----------------
                //  자동 업로드 수행
                //-----------------
                if (CommonUtil.isPaidVersion() == false)
                {
                    // Repeats the paid check made at the top, right before work is started.
                    return;
                }

                // The flag true marks an automatic run with no modify gap. The form is not shown;
                // it only receives the upload callbacks.
                m_frmCloudBackup = new FormDataManage_CloudBackup(true, new TimeSpan(0, 0, 0), false);
                // Runs the approval request synchronously on the calling thread; only compression
                // and upload continue asynchronously.
                StartBackup(true);
            }
            catch (System.Exception)
            {
                // Resets the status and cursor so a failed check cannot leave later runs blocked.
                SetBackupEnd();
            }
        }

        //---------------------------------
        //
        //  클라우드 수동 백업
        //
        //---------------------------------
        public void RunManualCloudBackup()
        {
            // Each failed check shows a message box and returns. This method never calls
            // StartBackup itself; it ends by showing the backup form modally.
            try
            {
                bool bRtn = false;
                
                //-----------------
                //  진행 여부 확인
                //-----------------
                if (IsUploading() == true)
                {
                    return;
                }

                //-----------------
                //  로그인 확인
                //-----------------
                if (GlobalValue.IsLogin == false)
                {
                    MsgBox.Inform("로그인을 해야 합니다.", false);
                    return;
                }

                //-----------------
                //  네트워크 확인
                //-----------------
                if (CommonUtil.IsConnectedToInternet() == false)
                {
                    MsgBox.Inform("인터넷 연결 상태를 확인 해주세요.", false);
                    return;
                }

                //-----------------
                //  온라인 상태 확인(서버 접속 가능한 상태 인지)
                //-----------------
                if (GlobalValue.IsLocalLogin == true)
                {
                    MsgBox.Inform("서버에 연결되지 않은 상태 입니다.\n프로그램 종료 후 인터넷 연결을 확인 후 다시 로그인 해 주세요.", false);
                    return;
                }

                //-----------------
                //  유료 버전인지?
                //-----------------
                if (false == CommonUtil.isPaidVersion())
                {
                    string strMessage = string.Format("선택하신 기능은 유료계정에만 지원되는 기능입니다.\n고객센터({0})로 문의하시기 바랍니다.\n({1})",
                        GlobalValue.ProfileData?.customer_center_tel ?? string.Empty,
                           GlobalValue.ProfileData?.customer_center_info_discription ?? string.Empty);

                    return;
                }

                //-----------------
                //  마지막 수정 일 체크
                //-----------------
                DateTime tmLastModify = new DateTime(2014, 1, 1, 0, 0, 0);
                // bRtn later decides both the no-change check and whether an elapsed time is
                // passed to the form.
                bRtn = CDataManageCommonStatic.GetLastModifyTime(m_refDao, ref tmLastModify);
                if (false == File.Exists(m_strDBFullPath))
                {
                    return;
                }

                if (bRtn == true)
                {
                    DateTime tmLastFileModifyTime = File.GetLastWriteTime(m_strDBFullPath);
                    // With no slack, a file written exactly at the recorded time counts as
                    // unchanged.
                    if (tmLastFileModifyTime <= tmLastModify)
                    {
                        MsgBox.Inform("수정 사항이 없어서 백업을 종료 합니다.", false);
                        return;
                    }
                }

                //-----------------
                //  수정된 날짜를 체크 해 온다
                //-----------------
                TimeSpan tmLastModifyTime = new TimeSpan(0, 0, 0);
                // Stays zero when no recorded time exists. Otherwise it is the time since the last
                // recorded change, e.g. recorded 09:00 and now 11:30 gives 2:30:00.
                if (bRtn == true)
                {
                    //-----------------
                    //  시간 차이를 구한다
                    //-----------------
                    tmLastModifyTime = DateTime.Now - tmLastModify;
                }

                //-----------------
                //  백업 수행
                //-----------------
                m_frmCloudBackup = new FormDataManage_CloudBackup(false, tmLastModifyTime, false);
                // Blocks until the form closes, so the catch below only covers errors raised up to
                // and during the dialog.
                m_frmCloudBackup.ShowDialog();
            }
            catch (System.Exception)
            {
                SetBackupEnd();
            }
        }

        //---------------------------------
        //
        //  클라우드 수행 시간(Window Timer 와 연계하여 체크)
        //
        //---------------------------------
        public bool IsCloudBackupCheckConditionTime()
        {
            // If the last check was at 10:00, this returns true only after 10:05, and exactly
            // 10:05 still returns false.
            DateTime tmConditionTime = m_lastCheckTime.AddMinutes(5);
            if (DateTime.Now > tmConditionTime)
            {
                return true;
            }

            return false;
        }

        //---------------------------------
        //
        //  클라우드 백업 시작을 서버에 승인 받는다.(시작)
        //
        //---------------------------------
        public bool RequestStartCloudBackup(bool isAuto, ref CDMResponse resObj)
        {
            // Returns true whenever the POST and deserialization do not throw, whatever resCode
            // the server sent. resObj may still come back null, which StartBackup checks.
            try
            {
                //-----------------
                //  오프라인 상태일 경우
                //-----------------
                if (true == GlobalValue.IsLocalLogin)
                {
                    // Returns before SetBackupStart, so the offline case leaves the status to the
                    // caller.
                    return false;
                }

                //-----------------
                //  백업 시작 세팅
                //-----------------
                SetBackupStart();

                //-----------------
                //  Request 만들기
                //-----------------
                CReqStartCloudBackup reqObj = new CReqStartCloudBackup();
                reqObj.userID = GlobalValue.LoginID;
                // The server receives the flag as the lowercase text "true" or "false".
                reqObj.isAuto = ((bool)isAuto).ToString().ToLower();
                // The running assembly's version is reported as the client version.
                reqObj.clientVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                //-----------------
                //  json string으로 변경
                //-----------------
                string strJSon = JsonUtils.getJsonString(reqObj);

                //-----------------
                //  API URL 가져오기
                //-----------------
                string uri = CDataManageCommonStatic.GetCloudBackupAPIURL() + "v01_ReqCBStart";

                //-----------------
                //  Http로 질의문 전송
                //-----------------
                string resData = CommonUtil.SendData_POST(uri, strJSon, "json", "");

                //-----------------
                //  Object로 변경
                //-----------------
                resObj = JsonConvert.DeserializeObject<CDMResponse>(resData);

                //-----------------
                //  리턴
                //-----------------
                return true;
            }
            catch (System.Exception)
            {
            }

            // Reached only after an exception was swallowed above.
            return false;
        }

        //---------------------------------
        //
        //  클라우드 백업 시작을 서버에 승인 받는다.(취소)
        //
        //---------------------------------
        public bool RequestCancelCloudBackup(bool isAuto, string ticketKey, string cancelCause)
        {
            // The server's reply is not parsed, so true only means the request was sent without an
            // exception.
            try
            {
                //-----------------
                //  Request 만들기
                //-----------------
                CReqCancelCloudBackup reqObj = new CReqCancelCloudBackup();
                reqObj.userID = GlobalValue.LoginID;
                reqObj.isAuto = ((bool)isAuto).ToString().ToLower();
                reqObj.clientVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                reqObj.ticketKey = ticketKey;
                reqObj.cancelCause = cancelCause;

                //-----------------
                //  json string으로 변경
                //-----------------
                string strJSon = JsonUtils.getJsonString(reqObj);

                //-----------------
                //  API URL 가져오기
                //-----------------
                string uri = CDataManageCommonStatic.GetCloudBackupAPIURL() + "v01_ReqCBCancel";

                //-----------------
                //  Http로 질의문 전송
                //-----------------
                string resData = CommonUtil.SendData_POST(uri, strJSon, "json", "");

                //-----------------
                //  리턴
                //-----------------
                return true;
            }
            catch (System.Exception)
            {
            }

            // Any exception while building or sending the request lands here.
            return false;
        }

        //---------------------------------
        //
        //  BackgroundWork - DoWork
        //
        //---------------------------------
        private static void BW_DoWork_CompressDB(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. It snapshots the DB into a temp file, gzips it into
            // memory, and always hands back a CArg_Result.
            CArg_Work arg = (CArg_Work)e.Argument;
            CArg_Result result = new CArg_Result();
            // Declared outside the try so the finally block can delete whatever file was created.
            string strTempFile = "";

            try
            {
                //------------------
                //	ThreadArgs 받기
                //------------------
                BackgroundWorker w = sender as BackgroundWorker;

                //------------------
                //	DB 파일 정보
                //------------------
                string strFile = PathUtils.getDbFile();
                // The working copy goes in this temp folder, never next to the live DB.
                string strTempFolder = PathUtils.CreateCBTempFolder();

                //------------------
                //	파일 카피
                //------------------
                strTempFile = Path.Combine(strTempFolder, "MyBellTempUp.tmp");
                // File.Copy without overwrite throws if the target exists, so a leftover from an
                // earlier run is removed first.
                if (File.Exists(strTempFile) == true)
                {
                    File.Delete(strTempFile);
                }
                // Compressing a copy means the live DB file is not held open while it is read.
                File.Copy(strFile, strTempFile);

                using (Stream input = File.OpenRead(strTempFile))
                using (MemoryStream outStream = new MemoryStream())
                {
                    // The GZip stream must be disposed before outStream.ToArray so its trailing
                    // block is written; that is why ToArray comes after this using closes.
                    using (Stream gzipOutStream = new GZipStream(outStream, CompressionMode.Compress))
                    {
                        //------------------
                        //	읽기 처리
                        //------------------
                        long lgTotalRead = 0;
                        int bytesRead;
                        // Reads in 1 KB chunks, so one progress step covers about 10 KB.
                        byte[] buffer = new byte[1024];
                        int iPrgCount = 0;
                        while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            //------------------
                            //	Cancellation Check
                            //------------------
                            if ((w.CancellationPending))
                            {
                                // Sets e.Cancel so the completion handler sees Cancelled; ToArray
                                // is then skipped below.
                                e.Cancel = true;
                                break;
                            }

                            //------------------
                            //	압축
                            //------------------
                            gzipOutStream.Write(buffer, 0, bytesRead);

                            // Automatic runs skip all UI work and progress reporting.
                            if (false == arg.m_bAutoBackup)
                            {
                                //------------------
                                //	화면 갱신 처리
                                //------------------
                                Application.DoEvents();

                                //------------------
                                //  현재 총 읽은 바이트 수 구하기
                                //------------------
                                lgTotalRead = lgTotalRead + bytesRead;

                                //------------------
                                //  Progress 호출
                                //------------------
                                if ((iPrgCount % 10) == 0)
                                {
                                    // Divides as double before scaling: 51200 of 102400 bytes
                                    // gives 0.5 × 100 = 50. An empty file never enters the loop,
                                    // so no division happens.
                                    int nPer = (int)(((double)lgTotalRead / input.Length) * 100);

                                    //------------------
                                    //  정보 셋팅
                                    //------------------
                                    CCompressInfo sPrg = new CCompressInfo();
                                    sPrg.lgCurVal = lgTotalRead;
                                    sPrg.lgMaxVal = input.Length;
                                    sPrg.frmCB = arg.m_frmCB;

                                    //------------------
                                    //  Progress 호출
                                    //------------------
                                    w.ReportProgress(nPer, sPrg);
                                }
                                iPrgCount = iPrgCount + 1;
                            }
                        }

                        gzipOutStream.Flush();
                    }

                    //------------------
                    //  정상 조료시
                    //------------------
                    if (false == e.Cancel)
                    {
                        // Left null on cancellation, so a cancelled run has no data to upload.
                        result.m_CompressData = outStream.ToArray();

                        if (false == arg.m_bAutoBackup)
                        {
                            //------------------
                            //  정보 셋팅
                            //------------------
                            CCompressInfo sPrg2 = new CCompressInfo();
                            sPrg2.lgCurVal = input.Length;
                            sPrg2.lgMaxVal = input.Length;
                            sPrg2.frmCB = arg.m_frmCB;

                            //------------------
                            //  Progress 호출
                            //------------------
                            w.ReportProgress(100, sPrg2);
                        }
                    }
                }
                // Also set when the loop was cancelled; the completion handler checks Cancelled
                // before it looks at this flag.
                result.m_bSuccess = true;
            }
            catch (System.Exception e2)
            {
                result.m_bSuccess = false;

                //-----------------
                //  오류 출력
                //-----------------
                if (false == arg.m_bAutoBackup)
                {
                    // Only manual runs show a message box; automatic failures stay silent.
                    CDMException.ShowMsgBox(e2);
                }
            }
            finally
            {
                //------------------
                //	파일 삭제
                //------------------
                if (string.IsNullOrEmpty(strTempFile) == false)
                {
                    if (File.Exists(strTempFile) == true)
                    {
                        File.Delete(strTempFile);
                    }
                }

                //------------------
                //	Work Thread의 Result
                //------------------
                e.Result = result;
            }
        }

        //---------------------------------
        //
        //  BackgroundWork - ProgressChanged
        //
        //---------------------------------
        private static void BW_ProgressChanged_CompressDB(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the thread that handles BackgroundWorker progress events and forwards the
            // percentage to the form chosen in DoWork.
            try
            {
                //------------------
                //	Progress Change Data
                //------------------
                if (null != e.UserState)
                {
                    CCompressInfo ctrl = (CCompressInfo)e.UserState;
                    // No form means there is nothing to update, as on automatic runs that report
                    // no progress.
                    if (null != ctrl.frmCB)
                    {
                        ctrl.frmCB.Compress_Progressbar(e.ProgressPercentage, (CCompressInfo)e.UserState);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        //---------------------------------
        //
        //  BackgroundWork - WorkComplete
        //
        //---------------------------------
        private static void BW_EndWork_CompressDB(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Either uploads the compressed bytes or, on cancellation, tells the server and
                // tears down the form and state.
                if (false == e.Cancelled)
                {
                    if (null != e.Error)
                    {
                        // Turns a worker error into a CDMException so the catch below shows it and
                        // ends the backup.
                        throw new CDMException(e.Error.Message, true);
                    }

                    CArg_Result result = (CArg_Result)e.Result;
                    // The null-data check comes before the success check, so each gets its own
                    // message.
                    if (null == result.m_CompressData)
                    {
                        throw new CDMException("업로드 데이터 생성 중 에러(1)", true);
                    }
                    if (false == result.m_bSuccess)
                    {
                        throw new CDMException("업로드 데이터 생성 중 에러(2)", true);
                    }

                    //--------------------
                    //  업로드 전송(수동 업로드)
                    //--------------------
                    GlobalValue.FormMain.m_DataManageCB.m_wcUpload = new WebClient();
                    // Progress callbacks are wired only for manual runs. The completion callback
                    // is always wired and is where the server's reply arrives.
                    if (false == GlobalValue.FormMain.m_DataManageCB.m_CloudBackupInfo.m_bAuto)
                    {
                        GlobalValue.FormMain.m_DataManageCB.m_wcUpload.UploadProgressChanged += new UploadProgressChangedEventHandler(GlobalValue.FormMain.m_DataManageCB.m_frmCloudBackup.CallBack_ProgressBar);
                    }
                    GlobalValue.FormMain.m_DataManageCB.m_wcUpload.UploadDataCompleted += new UploadDataCompletedEventHandler(GlobalValue.FormMain.m_DataManageCB.m_frmCloudBackup.CallBack_ProgressBar_Complete);

                    // Every value is URL-encoded. The ticket ties the upload to the approval from
                    // StartBackup, and auto is sent as lowercase "true" or "false".
                    string strURL = string.Format("?uid={0}&ticket={1}&auto={2}&clientversion={3}&originfilesize={4}",
                        System.Web.HttpUtility.UrlEncode(GlobalValue.LoginID),
                        System.Web.HttpUtility.UrlEncode(GlobalValue.FormMain.m_DataManageCB.m_CloudBackupInfo.m_strTicketKey),
                        System.Web.HttpUtility.UrlEncode(((bool)GlobalValue.FormMain.m_DataManageCB.m_CloudBackupInfo.m_bAuto).ToString().ToLower()),
                        System.Web.HttpUtility.UrlEncode(Assembly.GetExecutingAssembly().GetName().Version.ToString()),
						System.Web.HttpUtility.UrlEncode(CommonUtil.GetMyBellMainDBFileSize().ToString())
                    );

                    Uri ServerUri = new Uri(CDataManageCommonStatic.GetCloudBackupAPIURL() + "v01_ReqCBUpload" + strURL);
                    // Returns at once; the upload finishes on the form's completion callback.
                    GlobalValue.FormMain.m_DataManageCB.m_wcUpload.UploadDataAsync(ServerUri, result.m_CompressData);
                    // Set after the async call starts, so StopBackup's UPLOAD branch cancels the
                    // WebClient from here on.
                    GlobalValue.FormMain.m_DataManageCB.m_CloudBackupInfo.m_eCloudBackupStatus = ECLOUD_BACKUP_STATUS.UPLOAD;
                }
                else
                {
                    //---------------
                    //  서버에 취소 처리 요청 하기
                    //---------------
                    GlobalValue.FormMain.m_DataManageCB.RequestCancelCloudBackup(GlobalValue.FormMain.m_DataManageCB.m_CloudBackupInfo.m_bAuto, GlobalValue.FormMain.m_DataManageCB.m_CloudBackupInfo.m_strTicketKey, "데이터 압축 중 취소");
                    // The status is cleared before the form closes, so any close handling already
                    // sees no backup in progress.
                    GlobalValue.FormMain.m_DataManageCB.m_CloudBackupInfo.m_eCloudBackupStatus = ECLOUD_BACKUP_STATUS.NONE;

                    //---------------
                    //  폼 닫기
                    //---------------
                    GlobalValue.FormMain.m_DataManageCB.m_frmCloudBackup.Close();
                    // true releases the form reference, since it has just been closed.
                    GlobalValue.FormMain.m_DataManageCB.SetBackupEnd(true);
                }
            }
            catch (System.Exception e2)
            {
                //-----------------
                //  오류 출력
                //-----------------
                if (false == GlobalValue.FormMain.m_DataManageCB.m_CloudBackupInfo.m_bAuto)
                {
                    // Shown only for manual runs; the state is reset either way.
                    CDMException.ShowMsgBox(e2);
                }
                GlobalValue.FormMain.m_DataManageCB.SetBackupEnd(false);
            }
        }

        //---------------------------------
        //
        //  서버에 백업할 데이터 업로드
        //
        //---------------------------------
        public bool UploadBackupData(string strTicket, bool bAuto)
        {
            // Returns false if the worker could not be created or started. The status is then
            // COMPRESS, so the caller must still end the backup.
            bool bRtn = false;
            try
            {
                //-----------------
                //  백업 플래스 설정
                //-----------------
                m_CloudBackupInfo.m_eCloudBackupStatus = ECLOUD_BACKUP_STATUS.COMPRESS;
                // The ticket and auto flag are kept on the shared info because the static
                // completion handler builds the upload URL and cancel request from them.
                m_CloudBackupInfo.m_strTicketKey = strTicket;
                m_CloudBackupInfo.m_bAuto = bAuto;

                //-----------------
                //  BackgroundWorker 생성
                //-----------------
                m_BWorker = new BackgroundWorkerEx();

                //-----------------
                //  압축 수행
                //-----------------
                ///// Thread 객체 생성
                CArg_Work sArg = new CArg_Work();
                sArg.m_bAutoBackup = bAuto;
                sArg.m_CloudBackupInfo = m_CloudBackupInfo;
                sArg.m_frmCB = m_frmCloudBackup;
                sArg.m_strTicketKey = strTicket;

                // Create gets false as its first flag for automatic runs and true for manual ones.
                if (true == bAuto)
                {
                    bRtn = m_BWorker.Create(false, true, BW_DoWork_CompressDB, BW_ProgressChanged_CompressDB, BW_EndWork_CompressDB);
                }
                else
                {
                    bRtn = m_BWorker.Create(true, true, BW_DoWork_CompressDB, BW_ProgressChanged_CompressDB, BW_EndWork_CompressDB);
                }

                ///// Thread 생성 성공 시
                if (true == bRtn)
                {
                    //---------------
                    //  Thread 시작
                    //----------------
                    m_BWorker.Start(sArg);
                }
            }
            catch (System.Exception)
            {
                // A failure here leaves the status at COMPRESS; StartBackup turns the false into
                // an exception that calls SetBackupEnd.
                bRtn = false;
            }

            return bRtn;
        }

        //---------------------------------
        //
        //  서버에 백업할 데이터 업로드(완료)
        //
        //---------------------------------
        public bool UploadBackupData_Complete(string strServerRes, bool bAuto)
        {
            // Parses the server's reply to the upload and records the success time; on any failure
            // it ends the backup and returns false.
            try
            {
                //-----------------
                //  서버 통신 에러 여부 확인(return이 null 일 경우)
                //-----------------
                if (string.IsNullOrEmpty(strServerRes) == true)
                {
                    throw new CDMException("백업 파일 서버 업로드 중 알 수 없는 에러가 발생 했습니다.(01)", true);
                }

                // The reply is expected as a CDMResponse JSON object.
                CDMResponse resObj = JsonConvert.DeserializeObject<CDMResponse>(strServerRes);
                if (null == resObj)
                {
                    throw new CDMException("백업 파일 서버 업로드 중 알 수 없는 에러가 발생 했습니다.(02)", true);
                }

                // Convert.ToInt32 accepts a number or numeric text; anything else throws and falls
                // to the catch.
                int resCode = Convert.ToInt32(resObj.resCode);
                ESERVER_RES errCode = (ESERVER_RES)(resCode);

                //-----------------
                //  성공여부 체크(서버에서 값이 FALSE로 넘어 옴)
                //-----------------
                switch (errCode)
                {
                    // Only this code counts as success. Every other code falls through to the
                    // error throws below.
                    case ESERVER_RES.CB_RES_BACKUP_SUCCESS:
                        {
                            //-----------------
                            //  성공 시간 기록
                            //-----------------
                            FormMain.SetAppDBSetting(m_refDao, "LOCAL_DB_CLOUD_BACKUP_LAST_TIME", resObj.data["successTime"]);

                            //-----------------
                            //  업로드 처리 종료
                            //-----------------
                            SetBackupEnd();
                            return true;
                        }
                }
                
                //-----------------
                //  서버 오류 발생
                //-----------------
                if (null != resObj.msg)
                {
                    // The server's own message is preferred over the generic one below.
                    throw new CDMException(resObj.msg, false);
                }
                
                throw new CDMException("백업 진행 중 에러가 발생 했습니다.(-01)", true);
            }
            catch (System.Exception e)
            {
                //-----------------
                //  오류 출력
                //-----------------
                if (false == bAuto)
                {
                    CDMException.ShowMsgBox(e);
                }
            }

            //-----------------
            //  업로드 처리 종료
            //-----------------
            SetBackupEnd();

            // Reached after every handled failure, once SetBackupEnd has reset the state.
            return false;
        }

        
        //---------------------------------
        //
        //  시작
        //
        //---------------------------------
        public void StartBackup(bool bAuto)
        {
            //-----------------
            //  업로드 체크
            //-----------------
            if (IsUploading() == true)
            {
                // Returns without touching the state, so a running backup is never reset by a
                // second start.
                return;
            }

            // Every failure in this block throws, and the catch ends the backup, so the status
            // cannot be left at REQ_APPROVAL.
            try
            {
                //-----------------
                //  백업 시작 셋팅
                //-----------------
                SetBackupStart();

                //-----------------
                //  네트워크 확인
                //-----------------
                if (false == NetworkInterface.GetIsNetworkAvailable())
                {
                    // Checks only that some network interface is up, not that the server can be
                    // reached.
                    throw new CDMException("네트워크를 확인 해 주세요.", false);
                }

                //------------------
                //	Check Free Disk
                //------------------
                string strRtn = CDataManageCommonStatic.CheckDriveSpace();
                if (strRtn != "")
                {
                    // Any text from the drive check aborts the run with that text as the message.
                    throw new CDMException(strRtn, true);
                }

                //-----------------
                //  클라우드 백업 서버에 요청
                //-----------------
                CDMResponse reqObj = new CDMResponse();
                // false covers an offline login or any exception in the request.
                if (RequestStartCloudBackup(bAuto, ref reqObj) == false)
                {
                    throw new CDMException("백업 시작 승인 요청 중 에러가 발생 했습니다.(-01)", true);
                }

                //-----------------
                //  백업 시작 처리
                //-----------------
                if (null == reqObj)
                {
                    // Ends the backup so the state returns to NONE and later starts are not
                    // blocked.
                    SetBackupEnd();
                    // With no response object there is no code to act on, so the run ends quietly.
                    return;
                }

                // Convert.ToInt32 accepts resCode as a number or numeric text; other values throw
                // and are caught below.
                int resCode = Convert.ToInt32(reqObj.resCode);
                ESERVER_RES errCode = (ESERVER_RES)(resCode);

                switch (errCode)
                {
                    //-----------------
                    //  에러 없이 성공
                    //-----------------
                    case ESERVER_RES.CB_RES_COMMON_SUCCESS:
                        {
                            //-----------------
                            //  파일을 읽어들여서 압축 수행 후 바이트 배열로 넘기도록 처리
                            //-----------------
                            if (null == reqObj.data)
                            {
                                // The ticket key lives in data, so a success with no data cannot
                                // proceed.
                                throw new CDMException("백업 시작 승인 요청 중 에러가 발생 했습니다.(-04)", true);
                            }

                            //-----------------------
                            //  백업 시작
                            //-----------------------
                            if (false == UploadBackupData(reqObj.data["ticketKey"].ToString(), bAuto))
                            {
                                // A false return leaves the status at COMPRESS; this throw sends
                                // the run through SetBackupEnd.
                                throw new CDMException("파일 업로드 시작 실패 했습니다.", true);
                            }
                        }
                        break;
                    //-----------------
                    //  다른 사용자가 백업 중이라서 대기 해야 함
                    //-----------------
                    case ESERVER_RES.CB_RES_ERR_PROCESS_MAX_COUNT:
                        {
                            //-----------------
                            //  사용자 중지 여부 확인
                            //-----------------
                            if (false == bAuto && null != reqObj.msg)
                            {
                                // Manual runs with a server message show it through the catch.
                                // Automatic runs, or replies with no message, end quietly through
                                // SetBackupEnd.
                                throw new CDMException(reqObj.msg, false);
                            }
                        }
                        // Ends the backup so the state returns to NONE and later backups are not
                        // blocked.
                        SetBackupEnd();
                        break;
                    // Each of these codes shows the server's message when there is one, and a
                    // generic message otherwise.
                    case ESERVER_RES.CB_RES_COMMON_ERROR:
                    case ESERVER_RES.CB_RES_ERR_NOT_JSON_FORMAT:
                    case ESERVER_RES.CB_RES_ERR_NOT_PAID_USER:
                    case ESERVER_RES.CB_RES_ERR_NOT_BACKUP_TIME:
                    case ESERVER_RES.CB_RES_ERR_DB:
                    case ESERVER_RES.CB_RES_ERR_ALREADY_PROCESSING_USER:
                    case ESERVER_RES.CB_RES_ERR_OVER_MANUAL_UPDATE_CNT_OF_DAY:
                        {
                            if (null != reqObj.msg)
                            {
                                throw new CDMException(reqObj.msg, false);
                            }
                            throw new CDMException("백업 시작 승인 요청 중 에러가 발생 했습니다.(-02)", true);
                        }
                    default:
                        {
                            // Any code not listed is treated as an error.
                            throw new CDMException("백업 시작 승인 요청 중 에러가 발생 했습니다.(-03)", true);
                        }
                }
            }
            catch (System.Exception e)
            {
                //-----------------
                //  오류 출력
                //-----------------
                if (false == bAuto)
                {
                    CDMException.ShowMsgBox(e);
                }
                // Message boxes appear only for manual runs, but every failure resets the state.
                SetBackupEnd();
            }
        }

        /// <summary>
        /// Acts only in the COMPRESS and UPLOAD states; in REQ_APPROVAL or NONE it does nothing.
        /// Cancelled work is cleaned up by the completion handlers, not here.
        /// </summary>
        public void StopBackup(bool bAuto, string strTicketKey)
        {
            try
            {
                switch (m_CloudBackupInfo.m_eCloudBackupStatus)
                {
                    //---------------
                    //  DB 압축중
                    //---------------
                    case ECLOUD_BACKUP_STATUS.COMPRESS:
                        {
                            if (null != m_BWorker)
                            {
                                // The DoWork loop polls CancellationPending and sets e.Cancel,
                                // which sends the completion handler down the cancel path that
                                // notifies the server.
                                m_BWorker.Cancel();
                            }
                        }
                        break;
                    //---------------
                    //  업로드 중
                    //---------------
                    case ECLOUD_BACKUP_STATUS.UPLOAD:
                        {
                            if (null != m_wcUpload)
                            {
                                // Cancelling the WebClient ends the upload through the form's
                                // UploadDataCompleted callback.
                                m_wcUpload.CancelAsync();
                            }
                        }
                        break;
                }
            }
            catch (System.Exception e)
            {
                //-----------------
                //  오류 출력
                //-----------------
                if (false == bAuto)
                {
                    CDMException.ShowMsgBox(e);
                }
                SetBackupEnd();
            }
        }
    }
}
