/*
 * Drives a cloud restore of the local database through a series of JSON POST requests to the
 * backup API, a certification dialog, an asynchronous download, a background decompression and a
 * swap of the database file, followed by an application restart. All steps share
 * m_CloudRestoreInfo, whose status field gates each one: StartRestore runs only from
 * RES_CHECK_CER_SUCCESS, and StopRestore picks what to cancel from it. IsProceedingR treats any
 * status other than NONE as a restore in progress, and SetRestoreEnd returns everything to NONE
 * and disposes the web client and worker. DownloadRestoreData_Complete takes the downloaded bytes
 * and starts the worker, whose completion handler replaces the database file.
 */
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.ui;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Net;
using QUADARIO.CydeNia.App.Utils;
using System.Reflection;
using System.Web;

namespace QUADARIO.CydeNia.App.DataManage
{
    /// <summary>
    /// The static worker handlers below act on the instance held at
    /// GlobalValue.FormMain.m_DataManageCR, not on the object that started the worker.
    /// </summary>
    public class CDataManageCR
    {
        /// <summary>
        /// Database access, used only to read the last backup time when a manual restore opens the
        /// form.
        /// </summary>
        private DaoBaseCRM m_refDao = null;

        //Data Class
        public CCloudRestoreInfo m_CloudRestoreInfo = null;

        private DateTime m_lastCheckTime = DateTime.Now;

        //for work
        private FormDataManage_CloudRestore m_frmCloudRestore = null;
        /// <summary>
        /// Created by StartRestore for one download, cancelled by StopRestore when set, and
        /// disposed and cleared by SetRestoreEnd.
        /// </summary>
        public WebClient m_wcDownload = null;
        /// <summary>
        /// Decompression worker created by DownloadRestoreData_Complete; StopRestore cancels it
        /// during EXTRACT and SetRestoreEnd disposes it.
        /// </summary>
        private BackgroundWorkerEx m_BWorker = null;

        public CDataManageCR(DaoBaseCRM dao)
        {
            m_refDao = dao;
            m_CloudRestoreInfo = new CCloudRestoreInfo();
        }

        //Public_Function
        public ECLOUD_RESTORE_STATUS GetCloudRestoreStatus()
        {
            return m_CloudRestoreInfo.m_eCloudRestoreStatus;
        }

        /// <summary>
        /// Any status other than NONE counts as in progress. Because of this, RunManualCloudRestore
        /// refuses a second restore and RequestCancelCloudRestore sends a cancel only while a
        /// restore is running.
        /// </summary>
        public bool IsProceedingR()
        {
            if (m_CloudRestoreInfo != null && m_CloudRestoreInfo.m_eCloudRestoreStatus != ECLOUD_RESTORE_STATUS.NONE)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only disables the form's start button; the status is left unchanged.
        /// </summary>
        public void SetRestoreStart()
        {
            //버튼 비활성화
            if (m_frmCloudRestore != null)
            {
                m_frmCloudRestore.SetEnable_m_btnStartRestroe(false);
            }
        }

        /// <summary>
        /// A request for DOWLOAD shows the wait cursor but is stored as REQ_START. StartRestore
        /// writes DOWLOAD itself once the asynchronous download has been started, so a failure
        /// while setting up the web client never leaves the status at DOWLOAD.
        /// </summary>
        public void SetResoreStatus(ECLOUD_RESTORE_STATUS eStatus)
        {
            m_CloudRestoreInfo.m_eCloudRestoreStatus = eStatus;

            if (eStatus == ECLOUD_RESTORE_STATUS.DOWLOAD)
            {
                Cursor.Current = Cursors.WaitCursor;
                m_CloudRestoreInfo.m_eCloudRestoreStatus = ECLOUD_RESTORE_STATUS.REQ_START;
            }
        }

        /// <summary>
        /// Resets the status to NONE and clears the certification number, then disposes the worker
        /// and the web client. The form reference is dropped only when bReleaseFrm is true, and the
        /// start button is re-enabled only while that reference is still held.
        /// </summary>
        public void SetRestoreEnd(bool bReleaseFrm = false)
        {
            m_CloudRestoreInfo.m_eCloudRestoreStatus = ECLOUD_RESTORE_STATUS.NONE;
            m_CloudRestoreInfo.m_strCerNo = "";
            if (bReleaseFrm)
            {
                if (m_frmCloudRestore != null)
                {
                    m_frmCloudRestore = null;
                }
            }

            if (m_BWorker != null)
            {
                m_BWorker.Dispose();
                m_BWorker = null;
            }

            if (m_wcDownload != null)
            {
                m_wcDownload.Dispose();
                m_wcDownload = null;
            }

            Cursor.Current = Cursors.Default;

            //버튼 활성화
            if (m_frmCloudRestore != null)
            {
                m_frmCloudRestore.SetEnable_m_btnStartRestroe(true);
            }
        }

        //수동 복구
        public bool RunManualCloudRestore(bool bStartLogin)
        {
            try
            {
                if (IsProceedingR())
                {
                    //이미 복구 중 임(실행 중지)
                    return true;
                }

                if (!GlobalValue.IsLogin)
                {
                    MsgBox.Inform("로그인을 해야 합니다.");
                    return true;
                }

                if (!CommonUtil.IsConnectedToInternet())
                {
                    MsgBox.Inform("인터넷 연결 상태를 확인 해주세요.");
                    return true;
                }

                if (GlobalValue.IsLocalLogin)
                {
                    MsgBox.Inform("서버에 연결되지 않은 상태 입니다.\n프로그램 종료 후 인터넷 연결을 확인 후 다시 로그인 해 주세요.");
                    return true;
                }

                if (!CommonUtil.isPaidVersion())
                {
                    string msg = string.Format("선택하신 기능은 유료계정에만 지원되는 기능입니다.\n고객센터({0})로 문의하시기 바랍니다.\n({1})", GlobalValue.ProfileData?.customer_center_tel ?? string.Empty, GlobalValue.ProfileData?.customer_center_info_discription ?? string.Empty);
                    MsgBox.Inform(msg);
                    return true;
                }

                //인증번호 요청 창
                FormDataManage_Certification frmCert = new FormDataManage_Certification();
                // The dialog is modal; its m_bCertification flag, read after it closes, decides
                // whether the restore goes on.
                frmCert.ShowDialog();
                if (frmCert.m_bCertification == false)
                {
                    SetRestoreEnd();
                    if (bStartLogin)
                    {
                        MsgBox.Inform("복구가 중단 되었습니다.\n프로그램을 종료 합니다.");
                        GlobalValue.FormMain.Close();
                        return false;
                    }
                    
                    return true;
                }

                //인증됨
                SetResoreStatus(ECLOUD_RESTORE_STATUS.RES_CHECK_CER_SUCCESS);

                //로컬 DB 시간 확인, 가져오기
                var lastModifyTime = new DateTime(2014, 1, 1);
                // The default date is overwritten only when a stored time parses; otherwise the
                // span stays zero and the default never reaches the form. Example: a stored time
                // two days old gives a span of about 48 hours.
                var bLocalTime = CDataManageCommonStatic.GetLastModifyTime(m_refDao, ref lastModifyTime);
                TimeSpan timeSpan = TimeSpan.Zero;
                if (bLocalTime)
                {
                    timeSpan = DateTime.Now - lastModifyTime;
                }

                // m_frmCloudRestore is set before the modal dialog opens because StartRestore
                // wires its callbacks and the worker arguments carry it.
                m_frmCloudRestore = new FormDataManage_CloudRestore(false, timeSpan);
                m_frmCloudRestore.ShowDialog();
            }
            catch (Exception)
            {
                // Any failure ends the restore state so that a later call is not refused by
                // IsProceedingR.
                SetRestoreEnd();
            }

            return true;
        }

        //복구 요청(Start)
        public bool RequestStartCloudRestore(ref CDMResponse resObj)
        {
            // Returns true as soon as a response has been parsed, whatever its resCode, so the
            // caller must check resObj. Returns false on a local login or on any exception.
            try
            {
                if (GlobalValue.IsLocalLogin)
                {
                    return false;
                }

                // Disables the start button before sending; only SetRestoreEnd turns it back on.
                SetRestoreStart();

                CReqCloudRestoreStart reqObj = new CReqCloudRestoreStart();
                reqObj.userID = GlobalValue.LoginID;
                reqObj.clientVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                string reqJsonData = JsonUtils.getJsonString(reqObj);
                // The name matches DataManageConst.URL_REQ_CR_START; the API URL ends in a slash,
                // so plain concatenation forms the path.
                string reqURL = CDataManageCommonStatic.GetCloudBackupAPIURL() + "V01_ReqCRStart";

                var strResPonse = CommonUtil.SendData_POST(reqURL, reqJsonData, "json", "");
                resObj = JsonConvert.DeserializeObject<CDMResponse>(strResPonse);
                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        //복구 요청(CER number)
        public bool RequestCertificationNumber(ref CDMResponse resObj)
        {
            // As in RequestStartCloudRestore, true only means a response arrived and parsed. The
            // status becomes REQ_CER_NUMBER before sending and stays there even if the request
            // fails.
            try
            {
                if (GlobalValue.IsLocalLogin)
                {
                    return false;
                }

                SetResoreStatus(ECLOUD_RESTORE_STATUS.REQ_CER_NUMBER);

                CReqCloudRestoreCerNo reqObj = new CReqCloudRestoreCerNo();
                reqObj.userID = GlobalValue.LoginID;
                reqObj.clientVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                string reqJsonData = JsonUtils.getJsonString(reqObj);
                string reqURL = CDataManageCommonStatic.GetCloudBackupAPIURL() + "V01_ReqCRCerNumber";

                var strResPonse = CommonUtil.SendData_POST(reqURL, reqJsonData, "json", "");
                resObj = JsonConvert.DeserializeObject<CDMResponse>(strResPonse);
                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        //복구 요청(Check CER Number)
        public bool RequestCheckCertificationNumber(ref CDMResponse resObj, string strCerNo)
        {
            // Unlike the other requests, this one has no local-login check, and it sends the
            // number to check without a client version. The status moves to REQ_CHECK_CER_NUMBER
            // before the request.
            try
            {
                SetResoreStatus(ECLOUD_RESTORE_STATUS.REQ_CHECK_CER_NUMBER);

                CReqCloudRestoreCheckCerNo reqObj = new CReqCloudRestoreCheckCerNo();
                reqObj.userID = GlobalValue.LoginID;
                reqObj.cerNo = strCerNo;
                string reqJsonData = JsonUtils.getJsonString(reqObj);
                string reqURL = CDataManageCommonStatic.GetCloudBackupAPIURL() + "V01_ReqCRCheckCerNumber";

                var strResPonse = CommonUtil.SendData_POST(reqURL, reqJsonData, "json", "");
                resObj = JsonConvert.DeserializeObject<CDMResponse>(strResPonse);
                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        //복구 완료
        public void RequestRestoreComplete()
        {
            // Reports completion with the stored certification number. The response is parsed but
            // not inspected and any error is swallowed, so the caller always goes on to the
            // restart.
            try
            {
                CReqCloudRestoreComplete reqObj = new CReqCloudRestoreComplete();
                reqObj.userID = GlobalValue.LoginID;
                reqObj.cerNo = m_CloudRestoreInfo.m_strCerNo;
                string reqJsonData = JsonUtils.getJsonString(reqObj);
                string reqURL = CDataManageCommonStatic.GetCloudBackupAPIURL() + "v01_ReqCRComplete";

                var strResPonse = CommonUtil.SendData_POST(reqURL, reqJsonData, "json", "");
                CDMResponse resultObj = JsonConvert.DeserializeObject<CDMResponse>(strResPonse);
            }
            catch (Exception)
            {
            }

            return;
        }

        //복구 취소 요청
        public bool RequestCancelCloudRestore()
        {
            // Returns true once the cancel has been posted and parsed, regardless of the server's
            // answer. Callers must call it before setting the status to NONE, or the guard below
            // skips the request.
            try
            {
                if (IsProceedingR() == false)//이미 중단 되어 있음
                {
                    return false;
                }

                CReqCloudRestoreCancel reqObj = new CReqCloudRestoreCancel();
                reqObj.userID = GlobalValue.LoginID;
                reqObj.cerNo = m_CloudRestoreInfo.m_strCerNo;
                string reqJsonData = JsonUtils.getJsonString(reqObj);
                string reqURL = CDataManageCommonStatic.GetCloudBackupAPIURL() + "v01_ReqCRCancel";

                var strResPonse = CommonUtil.SendData_POST(reqURL, reqJsonData, "json", "");
                CDMResponse resultObj = JsonConvert.DeserializeObject<CDMResponse>(strResPonse);
                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        //압축 해제 함수
        private static void BW_DoWork_DeCompress(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and is static, so it reaches the restore data and the form
            // only through CArg_Work. It gunzips the download temp file into the decompress temp
            // file in 1 KB reads.
            CArg_Work args = (CArg_Work)e.Argument;
            CArg_Result result = new CArg_Result();
            var tempDownloadFilePath = "";
            var tempDecompressFilePath = "";
            try
            {
                BackgroundWorker worker = sender as BackgroundWorker;

                string tempFolder = PathUtils.GetCBTempFolder();
                tempDownloadFilePath = Path.Combine(tempFolder, DataManageConst.CB_TEMP_FILE_NAME_DOWNLOAD);
                tempDecompressFilePath = Path.Combine(tempFolder, DataManageConst.CB_TEMP_FILE_NAME_DECOMPRESS);

                using (Stream wstream = File.Create(tempDecompressFilePath))
                using (Stream rstream = File.OpenRead(tempDownloadFilePath))
                using (GZipStream gz = new GZipStream(rstream, CompressionMode.Decompress))
                {
                    long currentSum = 0;
                    int cnt;
                    byte[] buffer = new byte[1024];
                    int iProgressValue = 0;

                    while ((cnt = gz.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Cancelling stops at the next read and leaves a partial decompress file.
                        // e.Cancel sends the completion handler into its cancelled branch, which
                        // never reads the result.
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }

                        wstream.Write(buffer, 0, cnt);

                        Application.DoEvents();

                        currentSum += cnt;
                        // Progress is reported on every tenth read, counting from the first, so
                        // about once per 10 KB of output. The percentage is bytes written over
                        // m_lgOriginFileSize: 512,000 of 1,024,000 bytes gives 50.
                        if (iProgressValue % 10 == 0)
                        {
                            int iP = (int)(((double)currentSum / (double)args.m_CloudRestoreInfo.m_lgOriginFileSize) * 100);

                            CDeCompressInfo info = new CDeCompressInfo();
                            info.lgCurVal = currentSum;
                            info.lgMaxVal = args.m_CloudRestoreInfo.m_lgOriginFileSize;
                            info.frmCR = args.m_frmCR;

                            worker.ReportProgress(iP, info);
                        }
                        iProgressValue += 1;
                    }

                    wstream.Flush();
                    wstream.Close();

                    // A final report of 100 is sent only when not cancelled, so the bar ends full
                    // even if the last chunk fell between reports.
                    if (e.Cancel == false)
                    {
                        CDeCompressInfo info = new CDeCompressInfo();
                        info.lgCurVal = args.m_CloudRestoreInfo.m_lgOriginFileSize;
                        info.lgMaxVal = args.m_CloudRestoreInfo.m_lgOriginFileSize;
                        info.frmCR = args.m_frmCR;

                        worker.ReportProgress(100, info);
                    }
                }

                result.m_bSuccess = true;
            }
            catch (Exception ex)
            {
                result.m_bSuccess = false;
                // Removes both temp files; the completion handler then sees m_bSuccess false,
                // shows an error and ends the restore.
                GlobalValue.FormMain.m_DataManageCR.SetResoreStatus(ECLOUD_RESTORE_STATUS.RES_CHECK_CER_SUCCESS);

                //Temp File Delete
                if (!string.IsNullOrEmpty(tempDownloadFilePath) && File.Exists(tempDownloadFilePath))
                {
                    File.Delete(tempDownloadFilePath);
                }

                if (!string.IsNullOrEmpty(tempDecompressFilePath) && File.Exists(tempDecompressFilePath))
                {
                    File.Delete(tempDecompressFilePath);
                }

                CDMException.ShowMsgBox(ex);
            }
            finally
            {
                // e.Result is set on every path, so the completion handler can cast it whenever
                // the run was not cancelled.
                e.Result = result;
            }
        }

        /// <summary>
        /// Raised through the worker's ProgressChanged event. It hands the percentage and byte
        /// counts to the form named in the report, and any error there is swallowed.
        /// </summary>
        private static void BW_ProgressChanged_DeCompress(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (e.UserState != null)
                {
                    CDeCompressInfo info = (CDeCompressInfo)e.UserState;
                    if (info.frmCR != null)
                    {
                        info.frmCR.DeCompress_Progressbar(e.ProgressPercentage, (CDeCompressInfo)e.UserState);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static void BW_EndWork_DeCompress(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Order matters here. The cancel request is sent while the status is still
                // EXTRACT, because RequestCancelCloudRestore does nothing once the status is NONE;
                // control then falls through to SetRestoreEnd below.
                if (e.Cancelled == true)
                {
                    GlobalValue.FormMain.m_DataManageCR.RequestCancelCloudRestore();
                    GlobalValue.FormMain.m_DataManageCR.m_CloudRestoreInfo.m_eCloudRestoreStatus = ECLOUD_RESTORE_STATUS.NONE;
                    GlobalValue.FormMain.m_DataManageCR.m_frmCloudRestore.Close();
                }
                else if (e.Error != null)
                {
                    throw new CDMException(e.Error.Message, true);
                }
                else
                {
                    CArg_Result result = (CArg_Result)e.Result;
                    if (result.m_bSuccess == false)
                    {
                        throw new CDMException("데이터 파일 복구 중 에러 (1)", true);
                    }
                    else//Result OK
                    {
                        string tempFolder = PathUtils.GetCBTempFolder();
                        string tempDecompressFilePath = Path.Combine(tempFolder, DataManageConst.CB_TEMP_FILE_NAME_DECOMPRESS);
                        string tempOriginRenameFilePath = Path.Combine(tempFolder, DataManageConst.CB_TEMP_FILE_NAME_ORIGIN_RENAME_DB);

                        string orignDBPath = PathUtils.getDbFile();

                        // The live database is moved aside rather than copied. File.Move throws if
                        // the rename target already exists, which stops the swap here before the
                        // live file has moved.
                        File.Move(orignDBPath, tempOriginRenameFilePath);//루트의 원본을 백업

                        string strResult;
                        int iResMiGration;
                        try
                        {
                            File.Move(tempDecompressFilePath, orignDBPath);//압축해제한 것을 원본으로 복사

                            DBMigration dbMigration = new DBMigration();
                            iResMiGration = dbMigration.doMigration(out strResult);
                        }
                        catch (Exception)
                        {
                            // On any failure while moving or migrating, whatever sits at the
                            // database path is deleted and the earlier database is moved back
                            // before the error is rethrown to the outer catch.
                            if (File.Exists(orignDBPath))
                            {
                                File.Delete(orignDBPath);
                            }
                            File.Move(tempOriginRenameFilePath, orignDBPath);//이전 원본을 복구
                            throw;
                        }

                        // A negative migration result counts as failure: the earlier database is
                        // moved back, the download is deleted and the server is told to cancel
                        // before the error is shown.
                        if (iResMiGration < 0)
                        {
                            File.Delete(orignDBPath);
                            File.Move(tempOriginRenameFilePath, orignDBPath);//이전 원본을 복구

                            string strTempDownloadFilePathM = Path.Combine(tempFolder, DataManageConst.CB_TEMP_FILE_NAME_DOWNLOAD);
                            File.Delete(strTempDownloadFilePathM);//다운로드 파일 삭제

                            GlobalValue.FormMain.m_DataManageCR.RequestCancelCloudRestore();
                            throw new CDMException("데이터 파일 복구 중 에러 : Migration-2", true);
                        }

                        // On success, the moved-aside database and the download are deleted and
                        // completion is reported before the restart; the return skips
                        // SetRestoreEnd.
                        File.Delete(tempOriginRenameFilePath);

                        //임시 다운로드 파일 삭제
                        string tempDownloadFilePath = Path.Combine(tempFolder, DataManageConst.CB_TEMP_FILE_NAME_DOWNLOAD);
                        File.Delete(tempDownloadFilePath);

                        GlobalValue.FormMain.m_DataManageCR.RequestRestoreComplete();

                        MsgBox.Inform("클라우드 복구를 완료 했습니다.\n프로그램을 종료 합니다.\n모두의포스를 재 실행 시켜주세요.");
                        Program.restartApplication();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                CDMException.ShowMsgBox(ex);
            }

            GlobalValue.FormMain.m_DataManageCR.SetRestoreEnd();
        }

        /// <summary>
        /// Takes the downloaded body. A body that begins with the header is a backup: the bytes
        /// after the header are written to the download temp file and decompression starts on the
        /// worker. Any other body is parsed as a CDMResponse whose msg is shown as information. A
        /// body shorter than the header makes BlockCopy throw, which lands in the catch.
        /// </summary>
        public bool DownloadRestoreData_Complete(byte[] byData)
        {
            try
            {
                if (byData == null)
                {
                    throw new CDMException("복구 파일 다운로드 중 알 수 없는 에러가 발생 했습니다.(01)", true);
                }

                int iHeaderLen = DataManageConst.MYBELL_CB_DOWNLOAD_FILE_HEADER.Length;

                byte[] byHeader = new byte[iHeaderLen];
                Buffer.BlockCopy(byData, 0, byHeader, 0, iHeaderLen);
                // The header is compared as UTF-8 text of exactly the constant's length; for a
                // body of N bytes, the temp file receives N minus that length.
                string headerString = Encoding.UTF8.GetString(byHeader);

                if (headerString == DataManageConst.MYBELL_CB_DOWNLOAD_FILE_HEADER)
                {
                    //temp 파일 생성
                    string tempFolder = PathUtils.CreateCBTempFolder();
                    string tempDownloadFilePath = Path.Combine(tempFolder, DataManageConst.CB_TEMP_FILE_NAME_DOWNLOAD);
                    if (File.Exists(tempDownloadFilePath))
                    {
                        File.Delete(tempDownloadFilePath);
                    }

                    using (BinaryWriter writer = new BinaryWriter(File.Open(tempDownloadFilePath, FileMode.Create)))
                    {
                        writer.Write(byData, iHeaderLen, byData.Length - iHeaderLen);
                    }

                    //압축해제
                    m_BWorker = new BackgroundWorkerEx();
                    CArg_Work args = new CArg_Work();
                    // The arguments share the same CCloudRestoreInfo object, so the worker reads
                    // m_lgOriginFileSize from the live restore state.
                    args.m_CloudRestoreInfo = m_CloudRestoreInfo;
                    args.m_frmCR = m_frmCloudRestore;
                    if (m_BWorker.Create(true, true, BW_DoWork_DeCompress, BW_ProgressChanged_DeCompress, BW_EndWork_DeCompress) == false)
                    {
                        throw new CDMException("복구 파일 다운로드 중 알 수 없는 에러가 발생 했습니다.(02)", true);
                    }

                    // EXTRACT is set before Start so that StopRestore cancels the worker rather
                    // than the finished download.
                    SetResoreStatus(ECLOUD_RESTORE_STATUS.EXTRACT);
                    m_BWorker.Start(args);
                }
                else//error status
                {
                    string sErrJsonString = Encoding.UTF8.GetString(byData);
                    CDMResponse resObj = JsonConvert.DeserializeObject<CDMResponse>(sErrJsonString);
                    if (resObj.msg != null)
                    {
                        throw new CDMException(resObj.msg, false);
                    }

                    throw new CDMException("복구 진행 중 에러가 발생 했습니다.(-01)", true);
                }

                return true;
            }
            catch (Exception ex)
            {
                CDMException.ShowMsgBox(ex);
            }

            // Any failure returns the status to RES_CHECK_CER_SUCCESS, the state StartRestore
            // requires, so the download can be tried again.
            SetResoreStatus(ECLOUD_RESTORE_STATUS.RES_CHECK_CER_SUCCESS);
            return false;
        }


        //웹 다운로드 AsyncMode
        public void StartRestore()
        {
            // Only RES_CHECK_CER_SUCCESS lets a download begin; that is the status left after
            // certification and after a failed download.
            if (m_CloudRestoreInfo.m_eCloudRestoreStatus != ECLOUD_RESTORE_STATUS.RES_CHECK_CER_SUCCESS)
            {
                return;//이전 파일 다운로드 중 임.
            }

            try
            {
                SetResoreStatus(ECLOUD_RESTORE_STATUS.DOWLOAD);

                m_wcDownload = new WebClient();
                // The progress and completion events go straight to the form's callbacks, so
                // m_frmCloudRestore must already be set.
                m_wcDownload.DownloadProgressChanged += new DownloadProgressChangedEventHandler(m_frmCloudRestore.CallBack_ProgressBar);
                m_wcDownload.DownloadDataCompleted += new DownloadDataCompletedEventHandler(m_frmCloudRestore.CallBack_ProgressBar_Complete);

                string strParam = "";

                // Each value is URL-encoded, giving the API URL, the download endpoint name and
                // ?uid=…&cernumber=…&clientver=… with the assembly version.
                strParam += "?uid=" + HttpUtility.UrlEncode(GlobalValue.LoginID);
                strParam += "&cernumber=" + HttpUtility.UrlEncode(m_CloudRestoreInfo.m_strCerNo);
                strParam += "&clientver=" + HttpUtility.UrlEncode(Assembly.GetExecutingAssembly().GetName().Version.ToString());
                
                Uri uriDown = new Uri(CDataManageCommonStatic.GetCloudBackupAPIURL() + "v01_ReqCRDownload" + strParam);
                // Returns at once; the bytes arrive later through the form's completion callback.
                m_wcDownload.DownloadDataAsync(uriDown);

                m_CloudRestoreInfo.m_eCloudRestoreStatus = ECLOUD_RESTORE_STATUS.DOWLOAD;
            }
            catch (Exception ex)
            {
                CDMException.ShowMsgBox(ex);
                SetResoreStatus(ECLOUD_RESTORE_STATUS.RES_CHECK_CER_SUCCESS);
            }
        }

        public bool StopRestore()
        {
            try
            {
                // RES_CHECK_CER_SUCCESS ends the restore and returns true. DOWLOAD and EXTRACT
                // only request cancellation and return false, leaving the rest to the cancelled
                // completion of the download or worker. Any other status does nothing.
                switch (m_CloudRestoreInfo.m_eCloudRestoreStatus)
                {
                    case ECLOUD_RESTORE_STATUS.RES_CHECK_CER_SUCCESS:
                        {
                            if (m_wcDownload != null)
                            {
                                m_wcDownload.CancelAsync();
                            }

                            SetRestoreEnd();//복구 상태 취소
                            return true;
                        }
                    case ECLOUD_RESTORE_STATUS.DOWLOAD:
                        {
                            if (m_wcDownload != null)
                            {
                                m_wcDownload.CancelAsync();
                            }
                        }
                        break;
                    case ECLOUD_RESTORE_STATUS.EXTRACT:
                        {
                            if (m_BWorker != null)
                            {
                                m_BWorker.Cancel();
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CDMException.ShowMsgBox(ex);
                SetRestoreEnd();
            }
            return false;
        }

        //테스트 모드
        public void TestCR()
        {
            // Posts a cancel-backup request, with only userID set, to the API's Test endpoint; the
            // response and any error are ignored.
            try
            {
                CReqCancelCloudBackup reqObj = new CReqCancelCloudBackup();
                reqObj.userID = GlobalValue.LoginID;
                string strJson = JsonUtils.getJsonString(reqObj);
                string reqURL = CDataManageCommonStatic.GetCloudBackupAPIURL() + "Test";

                var strResPonse = CommonUtil.SendData_POST(reqURL, strJson, "json", "");
            }
            catch (Exception)
            {

            }

            return;
        }

        /// <summary>
        /// Per-run argument for BW_DoWork_DeCompress, holding references to the shared restore
        /// state and to the form that shows progress.
        /// </summary>
        private class CArg_Work
        {
            public CCloudRestoreInfo m_CloudRestoreInfo;
            public FormDataManage_CloudRestore m_frmCR;
        }

        /// <summary>
        /// Worker result; m_bSuccess is false only when decompression threw.
        /// </summary>
        private class CArg_Result
        {
            public bool m_bSuccess;
        }
    }
}
