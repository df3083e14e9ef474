/*
 * Exports finished and cancelled orders from the local SQLite database as JSON files, uploads
 * those files to the sales-data server, and separately sends daily and today's sales summaries.
 * Process is meant to be called over and over; each of its three steps checks its own time gap and
 * whether worker threads are still alive, then may start one background thread. The make-file
 * worker writes one file per order into the upload folder and marks the order row; the send worker
 * reads those files oldest first and deletes, backs up or error-files each one by the server's
 * retcode. Progress of the summary uploads is kept in SALES_DATA rows of t_common_value. The
 * thread fields are shared by the timer path and doSendSalesDataSync, and each worker clears its
 * own field in a finally block.
 */
using System;
using System.Diagnostics;
using Ionic.Zip;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using QUADARIO.CydeNia.App.Utils;
using System.Runtime.ConstrainedExecution;
using Newtonsoft.Json;
using System.Timers;
using System.Collections.Generic;
using System.Web.WebSockets;
using System.Data;
using System.Threading;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Policy;
using MELTETIX.ModooPos.App.enums;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.db;
using System.Data.SQLite;

namespace MELTETIX.ModooPos.App.SalesData
{
    /// <summary>
    /// Holds per-instance timestamps, thread handles and skip counters, so one instance has to
    /// drive all three jobs for their mutual checks of IsAlive to mean anything.
    /// </summary>
    internal class CSalesDataMgr
    {
        DaoBaseCRM m_Dao;
        /// <summary>
        /// When false, Process returns at once and no timer is advanced, so pending orders and
        /// files wait until it is set back to true; doSendSalesDataSync does not look at this flag.
        /// </summary>
        public bool EnabledProcess { get; set; } = true;

        #region 서버 URL
        /// <summary>
        /// Endpoints are built by plain concatenation with sub-paths that start with "/", so a
        /// trailing slash on this base would put a double slash into the request path.
        /// </summary>
        private string m_strURL = "";
        #endregion

        #region 스레드 - 판매 데이터 파일 생성
        /// <summary>
        /// Set when a make-file worker starts and cleared in that worker's finally block;
        /// SendSalesData and doSendSalesDataSync read it to avoid sending while files are still
        /// being written.
        /// </summary>
        private Thread m_thSalesData_MakeFile;
        /// <summary>
        /// Used as the LIMIT of the export query, so one worker run exports at most 30 orders; a
        /// backlog of 95 orders takes four runs, and each new run starts only after the time gap
        /// has passed since the last run finished.
        /// </summary>
        private int m_iSelectSalesDataMaxCnt = 30;
        #endregion

        #region 스레드 - 판매 데이터 전송
        /// <summary>
        /// Handle of the worker that posts files; MakeSalesDataFile and SendTodayAndGoods back off
        /// while it is alive, and doSendSalesDataSync also assigns it.
        /// </summary>
        private Thread m_thSendSalesData;
        /// <summary>
        /// The count covers every file looked at, including ones moved to the error folder, so 45
        /// waiting files need three send runs.
        /// </summary>
        private int m_iSendMaxFileCnt = 20;           //한 번에 전송하는 최대 파일 수

        #endregion

        #region 스레드 - 오늘/과거 판매 데이터 전송
        /// <summary>
        /// Holds whichever of Thread_Send_OldData or Thread_Send_TodayData was started last; only
        /// one of the two runs at a time through this field.
        /// </summary>
        private Thread m_thSendTodayAndGoods;
        #endregion

        /// <summary>
        /// Each counter counts Process calls in a row on which the job's own worker was still
        /// alive; once it reaches its limit (3, 6 and 3), the old handle is dropped and a new
        /// worker starts even if the old one is still running.
        /// </summary>
        private int m_iSalesData_MakeFile_SkipCount;
        private int m_iSendSalesData_SkipCount;
        private int m_iSendTodayAndGoods_Skipcount;

        //판매 데이터 파일 생성 스레드
        private DateTime m_MakeFile_LastTime;            //마지막으로 판매 데이터 파일 생성 스레드를 실행한 시간
        /// <summary>
        /// Seconds between export runs; the timestamp is set in the constructor, so the first
        /// export can happen no sooner than five minutes after start-up.
        /// </summary>
        private int m_iMakeFileTimeGap = 300;     //판매 데이터 파일 생성 스레드 갭

        //판매 데이터 서버 전송
        private DateTime m_Send_LastTime;               //마지막으로 판매 데이터 서버 전송 스레드 실행한 시간
        /// <summary>
        /// Seconds between send runs; the timestamp is moved only when a send worker finishes its
        /// batch, so while a worker runs, every Process call after the gap is counted as a skip.
        /// </summary>
        private int m_iUploadTimeGap = 60;               //판매 데이터 서버 전송  - 전송 스래드 실행하는 갭

        //판매 데이터 전송 못한 파일 보관 기간
        private int m_iMoveFileDay = 3;                   //판매 데이터 전송 못한 파일을 백업 폴더로 옮겨야하는 날짜

        /// <summary>
        /// Seven-minute gap for the summary uploads; unlike the other two jobs, its timestamp is
        /// advanced by SendTodayAndGoods itself whenever it runs its checks, not by the worker.
        /// </summary>
        private int m_iSendTodayAndGoodsGap = 420;
        private DateTime m_SendTodayAndGoods_LastTime;


        /// <summary>
        /// Reads the server base URL from the provisioning data, so that data has to be loaded
        /// before this object is built; all three timestamps start at now, so no job runs on the
        /// first ticks.
        /// </summary>
        public CSalesDataMgr()
        {
            m_Dao = new DaoBaseCRM();
            m_strURL = MELTETIX.ModooPos.App.prvision.ProvisionManager.Provision.sales_data;

            //판매 데이터 파일 생성 스레드
            m_MakeFile_LastTime = DateTime.Now;

            //판매 데이터 서버 전송
            m_Send_LastTime = DateTime.Now;

            m_SendTodayAndGoods_LastTime = DateTime.Now;
            // Runs before any tick so the four SALES_DATA codes that SendTodayAndGoods reads have
            // been passed to CCommonValueMgr.InitCommonValue.
            InitSendTodayAndGoods();

            //프로그램 실행시 삭제할수 잇는 파일을 삭제 한다
            DeleteOldData();
        }

        /// <summary>
        /// One scheduler tick. MakeSalesDataFile starts a thread and returns at once, so
        /// SendSalesData on the same tick usually finds the make thread alive and backs off; files
        /// made on one tick are normally sent on a later one.
        /// </summary>
        public void Process()
        {
            try
            {
                // Without a profile, or without a paid version, none of the three jobs runs and no
                // timestamp moves.
                if (EnabledProcess == false)
                    return;
                if (GlobalValue.ProfileData == null)
                    return;
                if (CommonUtil.isPaidVersion() == false)
                    return;

                //판매 데이터 파일 생성
                MakeSalesDataFile();
                //판매 데이터 서버 전송
                SendSalesData();

                // Has its own seven-minute gap and runs its database queries on the calling thread
                // before it starts any worker.
                SendTodayAndGoods();

            }
            catch (Exception err)
            {
                // Catches what the synchronous parts throw, such as the count query, the folder
                // listing or a date parse in SendTodayAndGoods; exceptions inside worker threads
                // are caught by the workers themselves.
                SaveLog(string.Format("Process - exception : {0}", err.ToString()));
            }
        }


        public void Test()
        {
        }


        #region 폴더 정리
        //오래된 판매 데이터 파일을 정리 한다.
        public void DeleteOldData()
        {
            // Only the error and backup folders are pruned here; files in the upload folder leave
            // it only by being sent, backed up or moved to the error folder.
            try
            {
                //전송에러
                string salesDataPath = PathUtils.getSalesDataErrorPath();
                if (Directory.Exists(salesDataPath))
                {
                    DeleteOldFiles(salesDataPath);
                }

                //백업폴더
                string backupFolderPath = PathUtils.getSalesDataBackupPath();
                if (Directory.Exists(backupFolderPath))
                {
                    DeleteOldFiles(backupFolderPath);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("ERROR : DeleteOldData : " + e.Message);
            }
        }

        /// <summary>
        /// The cutoff is three calendar months before now, compared with each file's last write
        /// time; run on the 15th of a month, it removes files last written before the 15th three
        /// months earlier. Only files directly in the folder are checked, and one failing delete
        /// ends the loop for the files after it.
        /// </summary>
        private void DeleteOldFiles(string directoryPath)
        {
            try
            {
                // 3개월 이전 날짜 계산
                DateTime threeMonthsAgo = DateTime.Now.AddMonths(-3);

                // 폴더 내의 모든 파일을 조회
                foreach (string file in Directory.GetFiles(directoryPath))
                {
                    // 파일의 마지막 수정 날짜를 조회
                    DateTime lastWriteTime = File.GetLastWriteTime(file);

                    // 파일의 마지막 수정 날짜가 3개월 이전이면 삭제
                    if (lastWriteTime < threeMonthsAgo)
                    {
                        // A deleted file is gone for good; no copy is kept.
                        File.Delete(file);
                        Console.WriteLine("Deleted: " + file);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("ERROR : DeleteOldFiles : " + e.Message);
            }
        }

        #endregion

        #region ESalesDataUploadType.SALES_DATA 파일 관련
        /// <summary>
        /// Takes the two characters at index 8 and 9 and drops hyphens: "12" gives "12", "-3" gives
        /// "3", and "S-" gives "S", which is mapped to "0". A null or shorter order number throws
        /// inside the try, and the method returns an empty string.
        /// </summary>
        private string GetDeviceNoFromOrderNo(string order_no)
        {
            try
            {
                string ret = order_no.Substring(8, 2).Replace("-", "");
                if (ret == "S" || ret == "D")
                {
                    return "0";
                }
                else
                {
                    return ret;
                }
            }
            catch (Exception)
            {

            }
            return "";
        }
        /// <summary>
        /// Sales-data files go to the upload folder and every other action type to the sales-data
        /// root, which is the folder that Thread_SendSalesData lists only for the SALES_DATA type.
        /// </summary>
        private string GetSendFilePath(ESalesDataActionType eType)
        {
            String Path_LocalAppdata = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).ToString();
            string strPath = "";
            if (eType == ESalesDataActionType.SALES_DATA)
            {
                strPath += PathUtils.getGetUploadSalesDataPath();
            }
            else
            {
                strPath += PathUtils.getGetSalesDataRoot();
            }

            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }
            return strPath;
        }
        /// <summary>
        /// Serializes the whole wrapper, including m_eActionType, because Thread_SendSalesData uses
        /// that field to pick the endpoint. Returns false only when the serialized text is empty;
        /// write errors throw to the calling worker.
        /// </summary>
        private bool SaveSendFile(CSalesDataFile osFile)
        {
            string sendStr = Newtonsoft.Json.JsonConvert.SerializeObject(osFile);
            if (string.IsNullOrEmpty(sendStr))
            {
                SaveLog("SaveSendFile:: sendStr is Empty");
                return false;
            }

            // Both GetSendFilePath and this check create the folder if it is missing; either one
            // is enough for WriteAllText to succeed.
            string strPath = GetSendFilePath(osFile.m_eActionType);
            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }

            // The name starts with a 14-character yyyyMMddHHmmss stamp that MoveFileToBackupFolder
            // parses to judge the file's age, so renaming files breaks that check; the Ticks
            // suffix keeps names apart when several orders are written in the same second.
            string filename = string.Format("{0}-{1}-{2}.json", DateTime.Now.ToString("yyyyMMddHHmmss"), osFile.m_eActionType.ToString(), DateTime.Now.Ticks);
            string filePath = System.IO.Path.Combine(strPath, filename);
            File.WriteAllText(filePath, sendStr);

            return true;
        }

        /// <summary>
        /// Posts one stored object and settles its file by retcode: SUCCESS deletes it,
        /// MOVE_TO_BACKUP moves it at once, UNKNOWN_EXCEPTION moves it to the error folder. Any
        /// other retcode, an empty or unreadable reply, or an exception falls through to the dated
        /// backup move, which leaves files younger than m_iMoveFileDay in place so later runs send
        /// them again.
        /// </summary>
        private void SendStatsInfoToServer(string subUri, object obj, string FilePath)
        {
            Log.Info("send stats info start : " + FilePath);

            try
            {


                string sendStr = Newtonsoft.Json.JsonConvert.SerializeObject(obj);
                // 데이터확인
                Uri url = new Uri(m_strURL + subUri);
                // The body is the serialized m_sendDataObj alone, not the wrapper, and the login
                // authorization value goes with each request.
                string strResult = CommonUtil.SendData_POST(url.AbsoluteUri, sendStr, "json", GlobalValue.LoginAuthorization);
                if (!string.IsNullOrEmpty(strResult))
                {
                    BaseSalesDataRx res = JsonConvert.DeserializeObject<BaseSalesDataRx>(strResult);
                    if (res != null)
                    {
                        //성공
                        if (res.retcode == (int)MELTETIX.ModooPos.App.enums.eResApiCode_SalesData.SUCCESS)
                        {
                            Log.Info("send stats info success : " + FilePath);

                            // Deleting the file is the only sign that an order reached the server;
                            // the order row was already marked when the file was written.
                            File.Delete(FilePath);
                            return;
                        }
                        //백업폴더 이동
                        else if (res.retcode == (int)MELTETIX.ModooPos.App.enums.eResApiCode_SalesData.MOVE_TO_BACKUP)
                        {
                            // 날짜를 확인하지 않고 이동한다. 'VALUE NOT FOUND IN t_common_value' 예외친 경우에는 배달 앱 오더 정보가 없음으로 배달앱 정보를 파일에 저장하지 못함으로 처리 불가 
                            MoveFileToBackupFolder(FilePath, false);
                            return;
                        }
                        //오류폴더 이동
                        else if (res.retcode == (int)eResApiCode_SalesData.UNKNOWN_EXCEPTION)
                        {
                            // Error-folder files are never sent again; they only age out after
                            // three months through DeleteOldData.
                            MoveFileToErrorFolder(FilePath);
                            return;
                        }
                    }
                }

            }
            catch (Exception)
            {

            }

            //에러 및 타임아웃 - 백업폴더 이동
            MoveFileToBackupFolder(FilePath, true);
        }
        //return true : 처리 O
        //return false : 에러, 무시
        private bool SendObjToServer(string subUri, object obj)
        {
            // Returns true only for the SUCCESS retcode; MOVE_TO_BACKUP, UNKNOWN_EXCEPTION, any
            // other code, an empty reply and any exception all return false. No file is touched
            // here, so the caller decides whether to record progress.
            try
            {
                Log.Info("SendObjToServer : " + subUri);

                string sendStr = Newtonsoft.Json.JsonConvert.SerializeObject(obj);
                // 데이터확인
                Uri url = new Uri(m_strURL + subUri);
                string strResult = CommonUtil.SendData_POST(url.AbsoluteUri, sendStr, "json", GlobalValue.LoginAuthorization);
                if (!string.IsNullOrEmpty(strResult))
                {
                    BaseSalesDataRx res = JsonConvert.DeserializeObject<BaseSalesDataRx>(strResult);
                    if (res != null)
                    {
                        //성공
                        if (res.retcode == (int)MELTETIX.ModooPos.App.enums.eResApiCode_SalesData.SUCCESS)
                        {
                            return true;
                        }
                        //백업폴더 이동
                        else if (res.retcode == (int)MELTETIX.ModooPos.App.enums.eResApiCode_SalesData.MOVE_TO_BACKUP)
                        {
                            Log.Info("SendObjToServer : " + subUri + " : " + MELTETIX.ModooPos.App.enums.eResApiCode_SalesData.MOVE_TO_BACKUP.ToString());
                            return false;
                        }
                        //오류폴더 이동
                        else if (res.retcode == (int)eResApiCode_SalesData.UNKNOWN_EXCEPTION)
                        {
                            Log.Info("SendObjToServer : " + subUri + " : " + MELTETIX.ModooPos.App.enums.eResApiCode_SalesData.UNKNOWN_EXCEPTION.ToString());

                            return false;
                        }
                    }
                }

            }
            catch (Exception)
            {

            }

            return false;
        }

        /// <summary>
        /// With check_date true, the age comes from the file name stamp, not from file-system
        /// times: a file stamped 71 hours ago has TotalDays of about 2.96, which is under 3, so it
        /// stays put. A name whose first 14 characters are not such a stamp makes Substring or
        /// ParseExact throw to the caller.
        /// </summary>
        private void MoveFileToBackupFolder(string FilePath, bool check_date)
        {
            if (check_date)
            {
                // 파일의 이름에서 날짜와 시간 정보 추출
                string dateStr = Path.GetFileName(FilePath).Substring(0, 14);

                // 날짜와 시간을 DateTime 객체로 변환
                DateTime fileCreationTime = DateTime.ParseExact(dateStr, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);

                // 보관 기간이 지난 파일만 이동한다
                if ((DateTime.Now - fileCreationTime).TotalDays < m_iMoveFileDay)
                {
                    // The file is left in the upload folder and will be picked up again by the
                    // next send run.
                    return;
                }
            }
            // The backup folder is pruned of files older than three months by DeleteOldData.
            string strPath = PathUtils.getSalesDataBackupPath();
            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }
            String strTemp = Path.Combine(strPath, Path.GetFileName(FilePath));
            // File.Move throws if a file of the same name is already in the backup folder; the
            // Ticks part of the name makes such a clash unlikely.
            System.IO.File.Move(FilePath, strTemp);
        }
        /// <summary>
        /// Moves without checking the file's age; the caller has already decided the file cannot be
        /// processed.
        /// </summary>
        private void MoveFileToErrorFolder(string FilePath)
        {
            string strPath = PathUtils.getSalesDataErrorPath();
            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }
            String strTemp = Path.Combine(strPath, Path.GetFileName(FilePath));
            System.IO.File.Move(FilePath, strTemp);
        }
        #endregion

        #region ESalesDataUploadType.SALES_DATA

        //전성 예정 날짜를 반환 한다 ( 5일 후에 날ㄹ짜가 어제 날짜보다 클수 없으므로 어제를 기본값으로 반환 한다. )
        private string GetSalseDate_Send_OldData(String dateStr, int daysToAdd)
        {
            // Adds daysToAdd to a yyyyMMdd date and caps the result at yesterday. Starting ten
            // days ago plus 5 gives five days ago; starting three days ago plus 5 would land in
            // the future, so yesterday is returned. A start of yesterday or today also gives
            // yesterday.
            DateTime date = DateTime.ParseExact(dateStr, "yyyyMMdd", null);
            DateTime newDate = date.AddDays(daysToAdd);

            // Check if newDate is greater than or equal to today's date
            DateTime today = DateTime.Today;
            // Capping at yesterday keeps today's still-changing orders out of the past-day upload;
            // today is sent by Thread_Send_TodayData.
            if (newDate >= today)
            {
                newDate = today.AddDays(-1); // 오늘 날짜보다 크거나 같으면 어제 날짜로 설정
            }

            return newDate.ToString("yyyyMMdd");
        }
        /// <summary>
        /// Compares only the date part against today minus one day; a string that is not exactly
        /// yyyyMMdd makes ParseExact throw, which ends the SendTodayAndGoods tick in Process's
        /// catch.
        /// </summary>
        private bool IsYesterday(string dateString)
        {
            // 날짜 문자열을 DateTime 객체로 변환
            DateTime givenDate = DateTime.ParseExact(dateString, "yyyyMMdd", null);

            // 오늘 날짜를 구함
            DateTime today = DateTime.Today;

            // 어제 날짜 계산
            DateTime yesterday = today.AddDays(-1);

            // 비교 (날짜 부분만 비교하므로 DateTime.Date 속성 사용)
            return givenDate.Date == yesterday.Date;
        }
        #endregion

        #region 판매데이터파일 생성
        /// <summary>
        /// Runs the export only after the gap, only when no other worker blocks it, and only when
        /// the count query finds at least one qualifying order. When the count is zero,
        /// m_MakeFile_LastTime is not moved, so the count query runs again on every tick until an
        /// order qualifies.
        /// </summary>
        private void MakeSalesDataFile()
        {
            // Written on every call that reaches this method, so the daily log grows by one line
            // per Process tick when the log folder exists.
            SaveLog("MakeTodayStatsFile  - 0 : ");

            if (GlobalValue.ProfileData == null)
                return;

            //판매 데이터 파일을 생성할 시간이 되었는지 확인
            bool bFlag = false;
            // The time check is strict: with a 300-second gap, a tick 299 seconds after the last
            // export does nothing.
            if (m_MakeFile_LastTime.AddSeconds(m_iMakeFileTimeGap) < DateTime.Now)
            {
                bFlag = true;
            }

            if (bFlag)
            {
                // While under three skips, a live make worker adds one skip and a live send worker
                // just returns without counting; on the call after three counted skips both checks
                // are bypassed, the handle is dropped, and a new worker starts beside any that is
                // still running.
                if (m_iSalesData_MakeFile_SkipCount < 3)
                {
                    //판매 데이터 파일 생성 스레드 실행중인지 체크
                    if ((m_thSalesData_MakeFile != null && m_thSalesData_MakeFile.IsAlive) == true)
                    {
                        m_iSalesData_MakeFile_SkipCount++;
                        return;
                    }

                    //판매 데이터 서버 전송 스레드 실행중인지 체크
                    if ((m_thSendSalesData != null && m_thSendSalesData.IsAlive) == true)
                    {
                        //판매 데이터 서버 전석중
                        return;
                    }
                }
                else
                {
                    //3번 이후에 초기화 진행한다. ( 중간 과정에서 팅기는경우 null 객체 참조 오류 담출 할수 있어 오류 처리 해줌 )
                    m_thSalesData_MakeFile = null;
                }
                // The counter is reset only once a run is allowed to go ahead, so skips count in a
                // row only while one worker keeps blocking.
                m_iSalesData_MakeFile_SkipCount = 0;

                //판매 데이터 파일 생성
                int nCount = 0;

                // The WHERE clause matches the worker's selection, so a thread starts only if it
                // would find rows; the ORDER BY has no effect on a COUNT.
                using (SQLiteMgr mgrSql = new SQLiteMgr())
                {
                    if (mgrSql.m_con != null)
                    {
                        string sqlTxt = $@"
                            SELECT COUNT(*) AS order_count
                            FROM [Order] AS aa
                            WHERE (aa.UPLOAD_SALES_DATA_FLAG = '' AND aa.ORDER_STATUS = 'F') OR -- 전체 업로드					 	
                             		(aa.UPLOAD_SALES_DATA_FLAG = 'F' AND aa.ORDER_STATUS = 'F'  AND aa.UPDATE_DATE != aa.UPLOAD_SALES_DATA_DATE) OR -- 전체 업로드 (수정)
                             		(aa.UPLOAD_SALES_DATA_FLAG = '' AND aa.ORDER_STATUS = 'C') OR -- 전체 업로드 (취소) 					 	
                             		(aa.UPLOAD_SALES_DATA_FLAG = 'F' AND aa.ORDER_STATUS = 'C') -- 전체 업로드 (결제 완료 되었던것이 취소)
                            Order BY aa.ORDER_DATE ASC;
                        ";
                        using (SQLiteCommand command = new SQLiteCommand(sqlTxt, mgrSql.m_con))
                        {
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                if (reader != null)
                                {
                                    while (reader.Read())
                                    {
                                        // Only the first row is read; a COUNT query returns
                                        // exactly one row.
                                        if (reader["order_count"] != DBNull.Value)
                                            nCount = Convert.ToInt32(reader["order_count"]);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Starting no thread also means m_MakeFile_LastTime keeps its old value.
                if (nCount > 0)
                {
                    m_thSalesData_MakeFile = new Thread(Thread_MakeSalesDataFile);
                    m_thSalesData_MakeFile.Start();
                }
            }
        }

        /// <summary>
        /// Exports up to m_iSelectSalesDataMaxCnt orders, oldest ORDER_DATE first, as one file
        /// each, then marks every order whose file was written by setting its flag to the order
        /// status and its upload date to the update date. That mark drops the row out of the
        /// selection: a finished order leaves until its UPDATE_DATE changes again, and a cancelled
        /// order gets flag 'C', which matches no branch, so it is exported once.
        /// </summary>
        private void Thread_MakeSalesDataFile()
        {
            try
            {
                // The exception goes to the catch below, so m_MakeFile_LastTime is not moved and
                // the next eligible tick tries again.
                if (GlobalValue.ProfileData == null)
                    throw new Exception("Thread_MakeSalesDataFile : if (GlobalValue.ProfileData == null)");

                /*
                판매 데이터 파일 생성

                1. 새로 생성 : UPLOAD_SALES_DATA_FLAG == '' && (ORDER_STATUS == 'F' || ORDER_STATUS = 'C')
                2. 수정 : UPLOAD_SALES_DATA_FLAG == 'F' && ORDER_STATUS == 'F' && UPDATE_DATE != UPLOAD_SALES_DATA_DATE
                3. 취소 : UPLOAD_SALES_DATA_FLAG == 'F' && ORDER_STATUS = 'C'
                4. 완료 : UPLOAD_SALES_DATA_FLAG == 'F' && ORDER_STATUS == 'F'  && UPDATE_DATE == UPLOAD_SALES_DATA_DATE
                */
                using (SQLiteMgr mgrSql = new SQLiteMgr())
                {
                    if (mgrSql.m_con != null)
                    {
                        // The UPDATE statements later in the loop run on this same connection
                        // while this reader is still open over the selected rows.
                        string sqlTxt = $@"
                            SELECT * 
                            FROM [Order] AS aa
                            WHERE (aa.UPLOAD_SALES_DATA_FLAG = '' AND aa.ORDER_STATUS = 'F') OR -- 전체 업로드					 	
                             		(aa.UPLOAD_SALES_DATA_FLAG = 'F' AND aa.ORDER_STATUS = 'F'  AND aa.UPDATE_DATE != aa.UPLOAD_SALES_DATA_DATE) OR -- 전체 업로드 (수정)
                             		(aa.UPLOAD_SALES_DATA_FLAG = '' AND aa.ORDER_STATUS = 'C') OR -- 전체 업로드 (취소) 					 	
                             		(aa.UPLOAD_SALES_DATA_FLAG = 'F' AND aa.ORDER_STATUS = 'C') -- 전체 업로드 (결제 완료 되었던것이 취소)
                            Order BY aa.ORDER_DATE ASC
                            LIMIT {m_iSelectSalesDataMaxCnt};
                            ";
                        using (SQLiteCommand command = new SQLiteCommand(sqlTxt, mgrSql.m_con))
                        {
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                if (reader != null)
                                {
                                    // Each row becomes a complete SxOrder with payments, discount
                                    // and goods before its file is written, so a failure partway
                                    // through one order leaves that order unmarked.
                                    while (reader.Read())
                                    {
                                        // The upload type follows the same three cases as the
                                        // query: never uploaded (finished or cancelled) is NEW, a
                                        // finished order changed since upload is MOD, and an
                                        // uploaded order now cancelled is CAN.
                                        SxOrder order = new SxOrder();

                                        // 변경구분
                                        if (SQLiteMgr.GetStr(reader, "UPLOAD_SALES_DATA_FLAG") == "" && SQLiteMgr.GetStr(reader, "ORDER_STATUS") == "F" || SQLiteMgr.GetStr(reader, "UPLOAD_SALES_DATA_FLAG") == "" && SQLiteMgr.GetStr(reader, "ORDER_STATUS") == "C")
                                        {
                                            order.upload_type = ESalesDataUploadType.NEW.ToString();
                                        }
                                        else if (SQLiteMgr.GetStr(reader, "UPLOAD_SALES_DATA_FLAG") == "F" && SQLiteMgr.GetStr(reader, "ORDER_STATUS") == "F" && SQLiteMgr.GetDTStr(reader, "UPLOAD_SALES_DATA_DATE", 0) != SQLiteMgr.GetDTStr(reader, "UPDATE_DATE", 0))
                                        {
                                            order.upload_type = ESalesDataUploadType.MOD.ToString();
                                        }
                                        else if (SQLiteMgr.GetStr(reader, "UPLOAD_SALES_DATA_FLAG") == "F" && SQLiteMgr.GetStr(reader, "ORDER_STATUS") == "C")
                                        {
                                            order.upload_type = ESalesDataUploadType.CAN.ToString();
                                        }

                                        // 주문정보				
                                        order.data_ver = 1;
                                        // ProfileData was checked at the start of this worker, but
                                        // group and group_id are used without checks.
                                        order.group_id = GlobalValue.ProfileData.group.group_id.Trim();
                                        order.store_name = GlobalValue.ProfileData.store_name;
                                        order.product_code = SQLiteMgr.GetStr(reader, "PRODUCT_CODE");
                                        order.device_id = SQLiteMgr.GetStr(reader, "DEVICE_ID");
                                        // The device number comes from the order number, not from
                                        // the DEVICE_ID column read on the line before.
                                        order.device_no = GetDeviceNoFromOrderNo(SQLiteMgr.GetStr(reader, "ORDER_NO"));
                                        order.order_no = SQLiteMgr.GetStr(reader, "ORDER_NO");
                                        order.order_status = SQLiteMgr.GetStr(reader, "ORDER_STATUS");
                                        order.order_date = SQLiteMgr.GetDTStr(reader, "ORDER_DATE", 0);
                                        order.sales_date = SQLiteMgr.GetStr(reader, "SALES_DATE");
                                        order.address = SQLiteMgr.GetStr(reader, "CUSTOMER_ADDRESS_1").Trim();
                                        order.address_gubun = SQLiteMgr.GetStr(reader, "ADDRESS_GUBUN");
                                        order.order_type = SQLiteMgr.GetStr(reader, "ORDER_TYPE");
                                        order.order_type_sub = SQLiteMgr.GetStr(reader, "ORDER_TYPE_SUB");
                                        order.order_package_flag = SQLiteMgr.GetStr(reader, "ORDER_PACKAGE_FLAG");
                                        order.amount = SQLiteMgr.GetInt(reader, "AMOUNT");
                                        order.payment = SQLiteMgr.GetInt(reader, "PAYMENT");
                                        order.paid = SQLiteMgr.GetInt(reader, "PAID");
                                        order.unpaid = SQLiteMgr.GetInt(reader, "UNPAID");

                                        // The discount type is sent only when there is a discount
                                        // amount, in step with AddDiscountInfo, which adds a
                                        // discount entry only in that case.
                                        if (SQLiteMgr.GetInt(reader, "DISCOUNT_AMOUNT") > 0)
                                        {
                                            order.discount_type = SQLiteMgr.GetStr(reader, "DISCOUNT_TYPE");
                                        }
                                        else
                                        {
                                            order.discount_type = "";
                                        }

                                        order.discount = SQLiteMgr.GetInt(reader, "DISCOUNT");
                                        order.discount_amount = SQLiteMgr.GetInt(reader, "DISCOUNT_AMOUNT");
                                        order.prepaidcmpcode = SQLiteMgr.GetStr(reader, "PREPAIDCMPCODE");
                                        order.order_from = SQLiteMgr.GetStr(reader, "ORDER_FROM");
                                        order.mpaidcash = SQLiteMgr.GetInt(reader, "MPAIDCASH");
                                        order.mpaidcard = SQLiteMgr.GetInt(reader, "MPAIDCARD");
                                        order.mpaidpoint = SQLiteMgr.GetInt(reader, "MPAIDPOINT");
                                        order.mpaidfintech = SQLiteMgr.GetInt(reader, "MPAIDFINTECH");
                                        order.payment_method = SQLiteMgr.GetStr(reader, "PAYMENT_METHOD");
                                        order.payment_sub_method = SQLiteMgr.GetStr(reader, "PAYMENT_SUB_METHOD");
                                        order.order_action_mode = SQLiteMgr.GetStr(reader, "ORDER_ACTION_MODE");
                                        order.order_no_original = SQLiteMgr.GetStr(reader, "ORDER_NO_ORIGNAL");
                                        // mate_connect
                                        order.mate_connect = new SxMateConnect() { };
                                        // mate_connect starts as an empty object and is filled
                                        // only when LINKED_ORDER_INFO parses and the product code
                                        // passes OrderUtils.isMateConnectOrder; missing code,
                                        // extra_code or name become empty strings.
                                        string sLinkedOrderInfo = SQLiteMgr.GetStr(reader, "LINKED_ORDER_INFO");
                                        if (!string.IsNullOrEmpty(sLinkedOrderInfo))
                                        {
                                            MELTETIX.ModooPos.App.model.db.LinkedOrderInfo linkedOrderInfo = JsonUtils.getJsonObject<MELTETIX.ModooPos.App.model.db.LinkedOrderInfo>(sLinkedOrderInfo);
                                            if (linkedOrderInfo != null)
                                            {
                                                if (linkedOrderInfo != null)
                                                {
                                                    if (OrderUtils.isMateConnectOrder(order.product_code) == true)
                                                    {
                                                        order.mate_connect = new SxMateConnect()
                                                        {
                                                            orderChannel = linkedOrderInfo.code ?? string.Empty,
                                                            orderChannelDetail = linkedOrderInfo.extra_code ?? string.Empty,
                                                            orderChannelName = linkedOrderInfo.name ?? string.Empty
                                                        };
                                                    }
                                                }
                                            }
                                        }
                                        // Read with format 1 because this value is later written
                                        // back as UPLOAD_SALES_DATA_DATE; payments, discount and
                                        // goods are then added on the same open connection before
                                        // the file is saved.
                                        order.last_update_date = SQLiteMgr.GetDTStr(reader, "UPDATE_DATE", 1);

                                        // 결제정보 Add
                                        AddPaymentInfo(mgrSql.m_con, order, SQLiteMgr.GetStr(reader, "ORDER_ACTION_MODE"), SQLiteMgr.GetStr(reader, "ORDER_NO_ORIGNAL"));
                                        // 할인정보 Add
                                        AddDiscountInfo(mgrSql.m_con, order);
                                        // 상품정보 Add
                                        AddGoodsInfo(mgrSql.m_con, order);

                                        // save json file
                                        CSalesDataFile jsFile = new CSalesDataFile();
                                        // SALES_DATA routes the file to the upload folder and
                                        // makes Thread_SendSalesData post it to the order-data
                                        // endpoint.
                                        jsFile.m_eActionType = ESalesDataActionType.SALES_DATA;
                                        jsFile.m_sendDataObj = order;
                                        // The row is marked only after the file exists; if the
                                        // process stops between writing the file and the UPDATE,
                                        // the order is selected again and written as a second
                                        // file.
                                        if (SaveSendFile(jsFile) == true)
                                        {
                                            string sqlTxtTemp = $@"
                                                UPDATE [Order]
                                                SET UPLOAD_SALES_DATA_FLAG = @upload_flag, UPLOAD_SALES_DATA_DATE = @upload_date
                                                WHERE ORDER_NO = @order_no;
                                            ";

                                            using (SQLiteCommand commandTemp = new SQLiteCommand(sqlTxtTemp, mgrSql.m_con))
                                            {
                                                // Storing the status as the flag is what tells a
                                                // later run whether a row is finished ('F') or
                                                // cancelled ('C').
                                                commandTemp.Parameters.AddWithValue("@upload_flag", order.order_status ?? "");
                                                commandTemp.Parameters.AddWithValue("@upload_date", order.last_update_date ?? "");
                                                commandTemp.Parameters.AddWithValue("@order_no", order.order_no ?? "");
                                                commandTemp.ExecuteNonQuery(); // 쿼리 실행                                        
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Moved only after the whole batch ends without exception, so the gap is measured
                // from the end of the last good export run.
                m_MakeFile_LastTime = DateTime.Now;
            }
            catch (Exception err)
            {
                SaveLog(string.Format("Thread_MakeTodayStatsFile-Exception : {0}", err.ToString()));
            }
            finally
            {
                // Clearing the field lets the other jobs' IsAlive checks pass right away instead
                // of waiting for the thread object to die.
                m_thSalesData_MakeFile = null;
            }
            SaveLog("Thread_MakeTodayStatsFile-3 : ");

        }

        /// <summary>
        /// Loads every payment row of the order by PAYMENT_CHANGE_NO. For a cancelled order whose
        /// action mode is also "C", it loads the payments of the original order number instead, so
        /// the cancel record carries the payments it reverses.
        /// </summary>
        private void AddPaymentInfo(SQLiteConnection con, SxOrder order, String ORDER_ACTION_MODE, String ORDER_NO_ORIGNAL)
        {
            // 결제정보
            String PAYMENT_ORDER_NO = order.order_no;
            // Both the status and the action mode must be "C"; a cancelled order with another
            // action mode keeps its own order number for this lookup.
            if (order.order_status == "C" && ORDER_ACTION_MODE == "C")
            {
                PAYMENT_ORDER_NO = ORDER_NO_ORIGNAL;
            }
            string sqlTxtTemp = $@"
                        SELECT *
                        FROM Payment AS aa
                        WHERE aa.ORDER_NO = @order_no
                        Order BY aa.PAYMENT_CHANGE_NO asc;
                   ";

            using (SQLiteCommand commandTemp = new SQLiteCommand(sqlTxtTemp, con))
            {
                commandTemp.Parameters.AddWithValue("@order_no", PAYMENT_ORDER_NO ?? "");
                using (SQLiteDataReader readerTemp = commandTemp.ExecuteReader())
                {
                    if (readerTemp != null)
                    {

                        while (readerTemp.Read())
                        {
                            SxPayment payment = new SxPayment();
                            payment.payment_change_no = SQLiteMgr.GetInt(readerTemp, "PAYMENT_CHANGE_NO");
                            // An empty DEAL_DATE falls back to CREATE_DATE, formatted by GetDTStr
                            // with format 0.
                            if (SQLiteMgr.GetStr(readerTemp, "DEAL_DATE") == "")
                            {
                                payment.deal_date = SQLiteMgr.GetDTStr(readerTemp, "CREATE_DATE", 0);
                            }
                            else
                            {
                                payment.deal_date = SQLiteMgr.GetStr(readerTemp, "DEAL_DATE");
                            }
                            // cancel_date is always taken from UPDATE_DATE, whether or not the
                            // payment was cancelled.
                            payment.cancel_date = SQLiteMgr.GetDTStr(readerTemp, "UPDATE_DATE", 0);
                            payment.approval_type = SQLiteMgr.GetInt(readerTemp, "APPROVAL_TYPE");
                            payment.approval_change_type = SQLiteMgr.GetInt(readerTemp, "APPROVAL_CHANGE_TYPE");
                            payment.approval_no = SQLiteMgr.GetStr(readerTemp, "APPROVAL_NO");
                            payment.approval_amount = SQLiteMgr.GetStr(readerTemp, "APPROVAL_AMOUNT");
                            payment.approval_company_name = SQLiteMgr.GetStr(readerTemp, "APPROVAL_COMPANY_NAME");
                            payment.approval_month = SQLiteMgr.GetInt(readerTemp, "APPROVAL_MONTH");
                            payment.approval_card_no = SQLiteMgr.GetStr(readerTemp, "APPROVAL_CARD_NO");
                            payment.approval_cash_deal_separation = SQLiteMgr.GetStr(readerTemp, "APPROVAL_CASH_DEAL_SEPARATION");
                            payment.approval_tax = SQLiteMgr.GetStr(readerTemp, "APPROVAL_TAX");
                            payment.approval_none_tax_amount = SQLiteMgr.GetInt(readerTemp, "APPROVAL_NONE_TAX_AMOUNT");
                            payment.issuer_code = SQLiteMgr.GetStr(readerTemp, "ISSUER_CODE");
                            payment.issuer_name = SQLiteMgr.GetStr(readerTemp, "ISSUER_NAME");
                            payment.acquirer_code = SQLiteMgr.GetStr(readerTemp, "ACQUIRER_CODE");
                            payment.acquirer_name = SQLiteMgr.GetStr(readerTemp, "ACQUIRER_NAME");
                            payment.fintech_type = SQLiteMgr.GetStr(readerTemp, "FINTECH_TYPE");
                            payment.fintech_type_sub = SQLiteMgr.GetStr(readerTemp, "FINTECH_TYPE_SUB");
                            payment.device_van_code = SQLiteMgr.GetStr(readerTemp, "DEVICE_VAN_CODE");
                            payment.device_van_no = SQLiteMgr.GetStr(readerTemp, "DEVICE_NO");
                            payment.approval_product_code = SQLiteMgr.GetStr(readerTemp, "APPROVAL_PRODUCT_CODE");
                            payment.approval_device_id = SQLiteMgr.GetStr(readerTemp, "APPROVAL_DEVICE_ID");
                            payment.approval_device_no = SQLiteMgr.GetStr(readerTemp, "APPROVAL_DEVICE_NO");
                            payment.cancel_product_code = SQLiteMgr.GetStr(readerTemp, "CANCEL_PRODUCT_CODE");
                            payment.cancel_device_id = SQLiteMgr.GetStr(readerTemp, "CANCEL_DEVICE_ID");
                            payment.cancel_device_no = SQLiteMgr.GetStr(readerTemp, "CANCEL_DEVICE_NO");
                            payment.handwriting = SQLiteMgr.GetStr(readerTemp, "HANDWRITING");

                            // The list keeps query order, so payments appear in ascending change
                            // number.
                            order.sales_payment_list.Add(payment);
                        }

                    }

                    return;
                }
            }
        }

        /// <summary>
        /// Builds at most one discount entry from the order header: with discount_type "W" and
        /// amount 2000, money is 2000 and percent 0; with another type, discount 10 and amount
        /// 1500, money is 1500 and percent 10. No entry is added when the amount is zero or less.
        /// </summary>
        private void AddDiscountInfo(SQLiteConnection con, SxOrder order)
        {
            if (order.discount_amount > 0)
            {
                SxDiscount discount = new SxDiscount();
                discount.discount_no = 0;
                discount.discount_type = order.discount_type;
                discount.discount_money = order.discount_amount;
                discount.discount_code = "";
                discount.discount_name = "";
                // The "W" type has no percentage, so 0 is sent instead of order.discount.
                if (order.discount_type == "W")
                {
                    discount.discount_percent = 0;
                }
                else
                {
                    discount.discount_percent = order.discount;
                }


                order.sales_discount_list.Add(discount);
            }
        }

        /// <summary>
        /// The LEFT JOIN returns one row per option, or a single row with empty option columns for
        /// goods without options. A new SxGoods starts whenever ORDER_ITEM_ID differs from the
        /// previous row, so this relies on rows of one item coming next to each other: item A with
        /// two options followed by item B with none gives goods A holding two options and goods B
        /// holding none.
        /// </summary>
        private void AddGoodsInfo(SQLiteConnection con, SxOrder order)
        {
            string sqlTxtTemp = $@"
                    SELECT aa.*,
	                    bb.GOODS_OPTION_CATEGORY_ID,
	                    bb.GOODS_OPTION_ID,                       
                        bb.NAME AS OPTION_NAME,
                        bb.QUANTITY AS OPTION_QUANTITY,
                        bb.PRICE AS OPTION_PRICE,
                        bb.AMOUNT AS OPTION_AMOUNT,
                        bb.LINK_GOODS_ID,
                        bb.OPTION_DISPLAY_ORDER
                    FROM V2_Order_Goods AS aa
                    LEFT JOIN V2_Order_Goods_Option AS bb
                    ON aa.ORDER_ITEM_ID = bb.ORDER_ITEM_ID
                    WHERE aa.ORDER_NO = @order_no
                    ORDER BY aa.DISPLAY_ORDER asc
                   ";

            using (SQLiteCommand commandTemp = new SQLiteCommand(sqlTxtTemp, con))
            {
                commandTemp.Parameters.AddWithValue("@order_no", order.order_no ?? "");
                using (SQLiteDataReader readerTemp = commandTemp.ExecuteReader())
                {
                    if (readerTemp != null)
                    {
                        // Starts empty so the first row with an item id opens a goods entry.
                        String ORDER_ITEM_ID = "";

                        SxGoods goods = null;

                        while (readerTemp.Read())
                        {
                            String ROW_ORDER_ITEM_ID = SQLiteMgr.GetStr(readerTemp, "ORDER_ITEM_ID");
                            // Same item id as the last row means this row only adds one more
                            // option to the goods entry already built.
                            if (ORDER_ITEM_ID == ROW_ORDER_ITEM_ID)
                            {
                                // 옵션정보
                                String GOODS_OPTION_CATEGORY_ID = SQLiteMgr.GetStr(readerTemp, "GOODS_OPTION_CATEGORY_ID");
                                if (GOODS_OPTION_CATEGORY_ID != "")
                                {
                                    SxGoodsOption goodsOption = new SxGoodsOption();
                                    goodsOption.goods_option_category_id = GOODS_OPTION_CATEGORY_ID;
                                    goodsOption.goods_option_id = SQLiteMgr.GetStr(readerTemp, "GOODS_OPTION_ID");
                                    goodsOption.goods_option_name = SQLiteMgr.GetStr(readerTemp, "OPTION_NAME");
                                    goodsOption.goods_option_quantity = SQLiteMgr.GetInt(readerTemp, "OPTION_QUANTITY");
                                    goodsOption.goods_option_price = SQLiteMgr.GetInt(readerTemp, "OPTION_PRICE");
                                    goodsOption.goods_option_amount = SQLiteMgr.GetInt(readerTemp, "OPTION_AMOUNT");
                                    goodsOption.goods_option_link_id = SQLiteMgr.GetStr(readerTemp, "LINK_GOODS_ID");
                                    goodsOption.option_display_order = SQLiteMgr.GetInt(readerTemp, "OPTION_DISPLAY_ORDER");
                                    // RELATION_CODE exists in the result only through aa.*, so
                                    // each option gets the relation code of its goods row.
                                    goodsOption.relation_code = SQLiteMgr.GetStr(readerTemp, "RELATION_CODE");

                                    // goods still points at the entry created for this item id by
                                    // an earlier row.
                                    goods.sales_option_list.Add(goodsOption);
                                }
                            }
                            else
                            {
                                // New Order
                                SxGoods _tempGoods = new SxGoods();
                                _tempGoods.order_item_id = SQLiteMgr.GetStr(readerTemp, "ORDER_ITEM_ID");
                                _tempGoods.display_order = SQLiteMgr.GetInt(readerTemp, "DISPLAY_ORDER");
                                _tempGoods.goods_id = SQLiteMgr.GetStr(readerTemp, "GOODS_ID");
                                _tempGoods.goods_category_id = SQLiteMgr.GetStr(readerTemp, "GOODS_CATEGORY_ID");
                                _tempGoods.name = SQLiteMgr.GetStr(readerTemp, "NAME");
                                _tempGoods.quantity = SQLiteMgr.GetInt(readerTemp, "QUANTITY");
                                _tempGoods.price = SQLiteMgr.GetInt(readerTemp, "PRICE");
                                _tempGoods.amount = SQLiteMgr.GetInt(readerTemp, "AMOUNT");
                                _tempGoods.total_amount = SQLiteMgr.GetInt(readerTemp, "TOTAL_AMOUNT");
                                _tempGoods.applydiscount = SQLiteMgr.GetInt(readerTemp, "APPLYDISCOUNT");
                                _tempGoods.discountrate = SQLiteMgr.GetInt(readerTemp, "DISCOUNTRATE");
                                _tempGoods.discounted_amount = SQLiteMgr.GetInt(readerTemp, "DISCOUNTED_AMOUNT");
                                _tempGoods.discounted_total_amount = SQLiteMgr.GetInt(readerTemp, "DISCOUNTED_TOTAL_AMOUNT");
                                _tempGoods.relation_code = SQLiteMgr.GetStr(readerTemp, "RELATION_CODE");

                                // 맨 처음 것인지 체크
                                ORDER_ITEM_ID = ROW_ORDER_ITEM_ID;
                                // Kept as the current entry so the following option rows of the
                                // same item attach to it.
                                goods = _tempGoods;
                                // 상품정보
                                order.sales_goods_list.Add(_tempGoods);

                                // 옵션정보
                                String GOODS_OPTION_CATEGORY_ID = SQLiteMgr.GetStr(readerTemp, "GOODS_OPTION_CATEGORY_ID");
                                if (GOODS_OPTION_CATEGORY_ID != "")
                                {
                                    SxGoodsOption _tempOption = new SxGoodsOption();
                                    _tempOption.goods_option_category_id = GOODS_OPTION_CATEGORY_ID;
                                    _tempOption.goods_option_id = SQLiteMgr.GetStr(readerTemp, "GOODS_OPTION_ID");
                                    _tempOption.goods_option_name = SQLiteMgr.GetStr(readerTemp, "OPTION_NAME");
                                    _tempOption.goods_option_quantity = SQLiteMgr.GetInt(readerTemp, "OPTION_QUANTITY");
                                    _tempOption.goods_option_price = SQLiteMgr.GetInt(readerTemp, "OPTION_PRICE");
                                    _tempOption.goods_option_amount = SQLiteMgr.GetInt(readerTemp, "OPTION_AMOUNT");
                                    _tempOption.goods_option_link_id = SQLiteMgr.GetStr(readerTemp, "LINK_GOODS_ID");
                                    _tempOption.option_display_order = SQLiteMgr.GetInt(readerTemp, "OPTION_DISPLAY_ORDER");
                                    _tempOption.relation_code = SQLiteMgr.GetStr(readerTemp, "RELATION_CODE");

                                    goods.sales_option_list.Add(_tempOption);
                                }
                            }
                        }
                    }

                    return;
                }
            }
        }


        #endregion

        #region 판매 데이터 서버 전송
        /// <summary>
        /// After the gap and only with a network, it lists the upload folder and starts a send
        /// worker if any file is there. When the folder is empty, m_Send_LastTime is not moved, so
        /// the listing repeats on each tick until a file appears.
        /// </summary>
        private void SendSalesData()
        {
            //판매 데이터 서버 전송 시간이 되었는지 확인
            bool bFlag = false;
            // The gap counts from when the last send worker finished its batch, not from when it
            // started.
            if (m_Send_LastTime.AddSeconds(m_iUploadTimeGap) < DateTime.Now)
            {
                bFlag = true;
            }

            if (bFlag)
            {
                //판매 데이터 파일 이송 
                if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() == false)
                {
                    //네트워크 연결이 되어있지 않음
                    return;
                }

                // Skips count Process calls, not minutes: while a send worker stays alive, every
                // call after the gap adds one, and on the call after six skips the handle is
                // dropped and a second send worker may start. A live make worker blocks sending
                // without adding a skip.
                if (m_iSendSalesData_SkipCount < 6)
                {
                    //판매 데이터 서버 전송 스레드 실행중인지 체크
                    if ((m_thSendSalesData != null && m_thSendSalesData.IsAlive) == true)
                    {
                        m_iSendSalesData_SkipCount++;
                        return;
                    }

                    //판매 데이터 파일 생성 스레드 실행중인지 체크
                    if ((m_thSalesData_MakeFile != null && m_thSalesData_MakeFile.IsAlive) == true)
                    {
                        return;
                    }
                }
                else
                {
                    //6번 이후에 초기화 진행한다. ( 중간 과정에서 팅기는경우 null 객체 참조 오류 담출 할수 있어 오류 처리 해줌 )
                    m_thSendSalesData = null;
                }
                // Reset only when a send is allowed to go ahead.
                m_iSendSalesData_SkipCount = 0;

                //판매데이터 파일 
                String strPath = GetSendFilePath(ESalesDataActionType.SALES_DATA);

                //보낼 파일을 담는다.
                var files = Directory.GetFiles(strPath).ToList<string>();
                // The listing here only decides whether to start; the worker lists and sorts the
                // folder again on its own.
                if (files.Count > 0)
                {
                    m_thSendSalesData = new Thread(Thread_SendSalesData);
                    m_thSendSalesData.Start();
                }
            }
        }

        /// <summary>
        /// Runs the private overload under a waiting dialog from UiUtils.doWatingDialogJob, passing
        /// 20 as the timeout. Return codes come from that overload: 0 done, -1 no network, -30
        /// workers still busy, -40 export timeout, -100 send timeout, -99 exception.
        /// </summary>
        public int doSendSalesDataSync(Form form, out String error)
        {
            error = null;

            try
            {
                int timeout = 20;
                object objectResult;

                // The private overload is passed as the job, with null as its object argument.
                return UiUtils.doWatingDialogJob(form, doSendSalesDataSync, null, timeout, "판매 정보를 전송 준비 중입니다.\r\n잠시만 기다려 주십시오.", out error, out objectResult);
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                error = e.Message;

                return -99;
            }
        }
        /// <summary>
        /// Waits for running workers, then exports and sends at once without the timer gaps.
        /// valueInt is used as seconds: the busy check polls once a second up to valueInt times,
        /// and each worker is joined for valueInt seconds.
        /// </summary>
        private int doSendSalesDataSync(MELTETIX.ModooPos.App.ui.popup.FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            error = String.Empty;
            objectResult = null;

            try
            {
                if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() == false)
                {
                    error = "사용가능한 네트워크를 확인 할 수 없습니다.\r\n네트워크 연결 상태를 확인 하십시오.";
                    return -1;
                }

                // 판매 정보 파일 존재 확인
                {
                    bool isExist = true;
                    // A valueInt of 20 allows up to 20 checks one second apart; a negative value
                    // allows one check and no sleep, so any busy worker gives -30 at once.
                    int waitCount = valueInt < 0 ? 1 : valueInt;

                    for (int i = 0; i < waitCount; i++)
                    {
                        //판매 데이터 파일 생성 스레드, 서버 전송 스레드 실행중인지 체크
                        if (!(m_thSalesData_MakeFile?.IsAlive ?? false) && !(m_thSendSalesData?.IsAlive ?? false))
                        {
                            isExist = false;
                            break;
                        }

                        // The sleep comes after a failed check, so the last allowed check is
                        // followed by one more second of waiting before -30 is returned.
                        if (waitCount > 1)
                        {
                            formWaitJob.updateMessage("전송 중인 판매 정보 확인 중 입니다.");
                            System.Threading.Thread.Sleep(1000);
                        }
                    }

                    if (isExist == true)
                    {
                        error = "업로드 중인 판매정보 데이터가 있습니다.\r\n잠시 후 다시 시도하십시오.";
                        return -30;
                    }
                }

                // The field is assigned before Start so the timer path sees this worker as alive;
                // the worker still applies the 30-row LIMIT, so one call exports at most 30
                // orders.
                Thread makeThread = new Thread(Thread_MakeSalesDataFile);
                m_thSalesData_MakeFile = makeThread;
                makeThread.Start();

                // With valueInt 0 or less there is no join, and the folder is listed while the
                // export may still be writing. On timeout the worker keeps running and clears its
                // field itself when done.
                if ((valueInt > 0) && (makeThread.Join(valueInt * 1000) == false))
                {
                    error = "판매정보 데이터를 생성 할 수 없습니다.\r\n생성 시간 시간 초과";
                    return -40;
                }

                //판매데이터 파일 
                String strPath = GetSendFilePath(ESalesDataActionType.SALES_DATA);

                //보낼 파일을 담는다.
                var files = Directory.GetFiles(strPath).ToList<string>();
                // Sends only if the folder holds files after the export, and the worker handles at
                // most m_iSendMaxFileCnt of them.
                if (files.Count > 0)
                {
                    formWaitJob.updateMessage("판매정보 데이터를 전송 중 입니다.");

                    Thread sendThread = new Thread(Thread_SendSalesData);
                    m_thSendSalesData = sendThread;
                    sendThread.Start();

                    // A timeout returns -100 while the send worker goes on in the background.
                    if ((valueInt > 0) && (sendThread.Join(valueInt * 1000) == false))
                    {
                        error = "판매정보 데이터를 전송 할 수 없습니다.\r\n전송 시간 시간 초과";
                        return -100;
                    }
                }

                // Zero means both steps finished or were not waited for, not that the server
                // accepted every file.
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                error = e.Message;

                return -99;
            }
        }

        /// <summary>
        /// Posts up to m_iSendMaxFileCnt files from the upload folder in order of creation time and
        /// leaves the rest for later runs. Any exception ends the whole batch, the file being
        /// handled at that moment gets the dated backup move, and m_Send_LastTime stays unchanged.
        /// </summary>
        private void Thread_SendSalesData()
        {
            String curPath = "";
            try
            {
                // With no token the worker throws before any file is touched, so curPath is still
                // empty and nothing is moved.
                if (GlobalValue.LoginAuthorization == "")
                    throw new Exception("Thread_SendSalesData : server token is empty");

                //판매데이터 파일 
                String strPath = GetSendFilePath(ESalesDataActionType.SALES_DATA);

                // 판매정보파일 폴더의 파일을 시간순으로 조회
                List<string> files = new DirectoryInfo(strPath)
                    .GetFiles()
                    .OrderBy(f => f.CreationTime)
                    .Select(f => f.FullName)
                    .ToList();

                // 처리 파일 카운트를 세어본다.
                int sendFileCount = 0;

                // Files are handled one by one, and SendStatsInfoToServer deletes or moves each
                // one before the next is read.
                foreach (var entry in files)
                {
                    //서버로 파일 전송 처리
                    curPath = entry;
                    // DeserializeObject throws on malformed JSON, which goes to the outer catch,
                    // not to the error-folder branch below.
                    String strData = File.ReadAllText(entry);
                    CSalesDataFile jsFile = Newtonsoft.Json.JsonConvert.DeserializeObject<CSalesDataFile>(strData);
                    // An empty file deserializes to null and is moved to the error folder; the
                    // loop then goes on with the next file.
                    if (string.IsNullOrEmpty(strData) || jsFile == null)
                    {
                        MoveFileToErrorFolder(entry);
                        continue;
                    }
                    else
                    {
                        // Only SALES_DATA is posted; a file with any other action type stays where
                        // it is but still counts toward the batch limit.
                        switch (jsFile.m_eActionType)
                        {
                            case ESalesDataActionType.SALES_DATA:
                                SendStatsInfoToServer("/sales_data/upload_order_data", jsFile.m_sendDataObj, entry);
                                break;
                        }
                    }

                    // Pre-increment: the batch ends right after the twentieth file, whether it was
                    // sent, backed up or error-filed.
                    if (++sendFileCount >= m_iSendMaxFileCnt)
                    {
                        break;
                    }
                }

                // Reached only when the batch ends without exception; it starts the next
                // sixty-second wait.
                m_Send_LastTime = DateTime.Now;
            }
            catch (Exception err)
            {
                SaveLog(string.Format("Thread_SendTodayStats : {0}", err.ToString()));

                try
                {
                    if (!string.IsNullOrEmpty(curPath))
                    {
                        // The current file is backed up only if its name stamp is at least
                        // m_iMoveFileDay days old; if that move throws as well, the inner catch
                        // drops the error.
                        MoveFileToBackupFolder(curPath, true);
                    }
                }
                catch { }
            }
            finally
            {
                // Runs even after an exception, so the timer path may start a new send worker on
                // its next eligible tick.
                m_thSendSalesData = null;
            }
        }

        /// <summary>
        /// Appends to one log file per day, and only if the stats log folder already exists; it
        /// does not create the folder. Every error is swallowed, so a line written by two threads
        /// at once may be lost.
        /// </summary>
        public static void SaveLog(string strContents)
        {
            try
            {
                String Path_AppLog = PathUtils.getStatsLogPath();
                // A missing folder turns all calls into no-ops.
                if (System.IO.Directory.Exists(Path_AppLog))
                {
                    String strFileName = string.Format("{0}-log.txt", DateTime.Now.ToString("yyyy-MM-dd"));
                    String strPath = System.IO.Path.Combine(Path_AppLog, strFileName);
                    File.AppendAllText(strPath, strContents + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 판매 데이터 정리
        /// <summary>
        /// Passes the four SALES_DATA codes read by SendTodayAndGoods: last past-day sales date and
        /// last order number, then today's uploaded date and last update time; their str_value0
        /// column holds the progress. Errors are ignored.
        /// </summary>
        private void InitSendTodayAndGoods()
        {
            try
            {
                //////////////////////////////////////
                MELTETIX.ModooPos.App.db.CCommonValueMgr.InitCommonValue("SD_LAST_SALES_DATE", "SALES_DATA", "", "", 0, 0, "올드데이터:마지막 업데이트 영업일");
                MELTETIX.ModooPos.App.db.CCommonValueMgr.InitCommonValue("SD_LAST_ORDER_NO", "SALES_DATA", "", "", 0, 0, "올드데이터:마지막 업데이트 주문번호, 마지막 처리일에 주문이 없으면 데이터가 공백일수도 있다");
                //////////////////////////////////////
                MELTETIX.ModooPos.App.db.CCommonValueMgr.InitCommonValue("TODAY_SALES_DATE", "SALES_DATA", "", "", 0, 0, "오늘데이터:업로드한 영업일");
                MELTETIX.ModooPos.App.db.CCommonValueMgr.InitCommonValue("TODAY_ORDER_LAST_UPDATE_DATE", "SALES_DATA", "", "", 0, 0, "오늘데이터:업로드한 주문의 마지막 업데이트 시간");
                //////////////////////////////////////
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Picks at most one summary job per seven minutes. With no stored past-day date, it starts
        /// from the earliest order's sales date; with a stored date other than yesterday, it
        /// continues from that date; with yesterday stored, it resends yesterday if its last order
        /// number changed, otherwise it sends today's totals when today's latest update time or
        /// stored date differ. The checks run on the calling thread; only the upload runs on a
        /// worker.
        /// </summary>
        private void SendTodayAndGoods()
        {
            SaveLog("SendTodayAndGoods  - 0 : ");

            if (GlobalValue.ProfileData == null)
                return;

            //판매 데이터 서버 전송 시간이 되었는지 확인
            bool bFlag = false;
            // The gap counts from the last time these checks ran, even when they started no
            // worker.
            if (m_SendTodayAndGoods_LastTime.AddSeconds(m_iSendTodayAndGoodsGap) < DateTime.Now)
            {
                bFlag = true;
            }
            if (bFlag)
            {
                if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() == false)
                {
                    return;
                }
                if (GlobalValue.LoginAuthorization == "")
                {
                    return;
                }

                // A live summary worker adds a skip, a live send worker only returns; after three
                // counted skips the handle is dropped and both checks are bypassed.
                if (m_iSendTodayAndGoods_Skipcount < 3)
                {
                    //오늘/과거 판매 데이터 전송 스레드 실행중인지 체크
                    if ((m_thSendTodayAndGoods != null && m_thSendTodayAndGoods.IsAlive) == true)
                    {
                        m_iSendTodayAndGoods_Skipcount++;
                        return;
                    }

                    //판매 데이터 서버 전송 스레드 실행중인지 체크
                    if ((m_thSendSalesData != null && m_thSendSalesData.IsAlive) == true)
                    {
                        return;
                    }
                }
                else
                {
                    //3번 이후에 초기화 진행한다. ( 중간 과정에서 팅기는경우 null 객체 참조 오류 담출 할수 있어 오류 처리 해줌 )
                    m_thSendTodayAndGoods = null;
                }
                // Reset only when the checks go ahead.
                m_iSendTodayAndGoods_Skipcount = 0;

                using (SQLiteMgr mgrSql = new SQLiteMgr())
                {
                    if (mgrSql.m_con != null)
                    {
                        //////////////////////////////////////
                        // t_common_value
                        //////////////////////////////////////
                        string last_sales_date = mgrSql.excute_SelectFirst_Str($@"
                            SELECT *
                            FROM t_common_value AS aa
                            WHERE aa.code_group = 'SALES_DATA' AND aa.code = 'SD_LAST_SALES_DATE';
                        ", "str_value0", "ymd");
                        // No stored date means no past-day range has been uploaded yet, so the
                        // range starts at the sales date of the earliest order by ORDER_DATE.
                        if (string.IsNullOrEmpty(last_sales_date))
                        {
                            string sales_date_1 = mgrSql.excute_SelectFirst_Str($@"
                                SELECT aa.SALES_DATE
                                FROM [Order] AS aa
                                Order BY aa.ORDER_DATE ASC
                                LIMIT 1;
                            ", "SALES_DATE", "ymd");
                            // With no orders at all, no worker starts and only the timestamp moves
                            // on.
                            if (!string.IsNullOrEmpty(sales_date_1))
                            {
                                // The end date is five days later, capped at yesterday, so a long
                                // history is sent in chunks of up to six days, one per
                                // seven-minute cycle.
                                var sales_date_2 = GetSalseDate_Send_OldData(sales_date_1, 5);
                                var dict1 = new Dictionary<string, object> { { "start_sales_date", sales_date_1 }, { "end_sales_date", sales_date_2 } };
                                m_thSendTodayAndGoods = new Thread(Thread_Send_OldData);
                                m_thSendTodayAndGoods.Start(dict1);
                            }
                        }
                        else if (!IsYesterday(last_sales_date))
                        {
                            // The start is inclusive, so the last uploaded day is sent again:
                            // stored ten days ago gives a range from ten days ago to five days
                            // ago. A stored date of today or later gives an end before the start,
                            // the worker builds no days, and it stores yesterday as the new date.
                            var dict1 = new Dictionary<string, object> { { "start_sales_date", last_sales_date }, { "end_sales_date", GetSalseDate_Send_OldData(last_sales_date, 5) } };
                            m_thSendTodayAndGoods = new Thread(Thread_Send_OldData);
                            m_thSendTodayAndGoods.Start(dict1);
                        }
                        else
                        {
                            //////////////////////////
                            string last_order_no = mgrSql.excute_SelectFirst_Str($@"
                                    SELECT *
                                    FROM t_common_value AS aa
                                    WHERE aa.code_group = 'SALES_DATA' AND aa.code = 'SD_LAST_ORDER_NO';
                                ", "str_value0", "ymd");


                            // Yesterday here is the calendar day before now, used both as the
                            // sales date filter and as the one-day range.
                            string yesterday_sales_date = DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
                            string max_updatedate_order_order_no = mgrSql.excute_SelectFirst_Str($@"
                                    SELECT *
                                    FROM [Order] AS aa
                                    WHERE aa.SALES_DATE = '{yesterday_sales_date}'
                                    Order BY aa.ORDER_DATE DESC
                                    LIMIT 1;
                                ", "ORDER_NO", "ymd");

                            // The stored number and this query use the same ordering as
                            // Thread_Send_OldData, so equal values mean yesterday has had no new
                            // last order since it was uploaded; with no orders yesterday, both
                            // sides are empty and match.
                            if (last_order_no != max_updatedate_order_order_no)
                            {
                                var dict1 = new Dictionary<string, object> { { "start_sales_date", yesterday_sales_date }, { "end_sales_date", yesterday_sales_date } };
                                m_thSendTodayAndGoods = new Thread(Thread_Send_OldData);
                                m_thSendTodayAndGoods.Start(dict1);
                            }
                            else
                            {
                                //////////////////////////
                                string sales_date_last = mgrSql.excute_SelectFirst_Str($@"
                                    SELECT *
                                    FROM t_common_value AS aa
                                    WHERE aa.code_group = 'SALES_DATA' AND aa.code = 'TODAY_SALES_DATE';
                                    ", "str_value0", "ymd");

                                string order_data_last = mgrSql.excute_SelectFirst_Str($@"
                                    SELECT *
                                    FROM t_common_value AS aa
                                    WHERE aa.code_group = 'SALES_DATA' AND aa.code = 'TODAY_ORDER_LAST_UPDATE_DATE';
                                    ", "str_value0", "ymd");

                                // Today's orders are found by the ORDER_DATE prefix, and the
                                // latest UPDATE_DATE among them serves as a change marker.
                                string max_updatedate = mgrSql.excute_SelectFirst_Str($@"
                                        SELECT *
                                        FROM [Order] AS aa
                                        WHERE aa.ORDER_DATE LIKE '{DateTime.Now.ToString("yyyy-MM-dd")}%'
                                        Order BY aa.UPDATE_DATE DESC
                                        LIMIT 1;
                                    ", "UPDATE_DATE", "ymdhms");

                                // With no orders today, nothing is sent.
                                if (!string.IsNullOrEmpty(max_updatedate))
                                {

                                    // Either a new day or a newer update time than the one stored
                                    // after the last good upload triggers a full resend of today's
                                    // totals.
                                    if ((sales_date_last != DateTime.Now.ToString("yyyy-MM-dd")) || order_data_last != max_updatedate)
                                    {
                                        var dict2 = new Dictionary<string, object>();
                                        m_thSendTodayAndGoods = new Thread(Thread_Send_TodayData);
                                        m_thSendTodayAndGoods.Start(dict2);
                                    }
                                }
                            }

                            //////////////////////////
                        }




                        //////////////////////////////////////
                    }
                }

                // Moved whatever branch was taken, so an upload that keeps failing is tried again
                // only once per gap.
                m_SendTodayAndGoods_LastTime = DateTime.Now;
            }
        }



        /// <summary>
        /// Builds one entry per day from start to end, both inclusive: eight days ago to three days
        /// ago gives six entries, each with goods totals and hourly totals. Progress is stored only
        /// after SUCCESS, or right away when the range has no data; a failed post stores nothing,
        /// so the same range is tried again on a later cycle.
        /// </summary>
        private void Thread_Send_OldData(object data)
        {
            try
            {
                var dataDict = data as Dictionary<string, object>;
                if (dataDict != null)
                {

                    string startDate = dataDict["start_sales_date"] as string;
                    string endDate = dataDict["end_sales_date"] as string;

                    // Both dates are expected as yyyyMMdd; a parse failure ends in the catch with
                    // nothing stored.
                    DateTime start = DateTime.ParseExact(startDate, "yyyyMMdd", null);
                    DateTime end = DateTime.ParseExact(endDate, "yyyyMMdd", null);

                    SxSalesOldDayDataList resultData = new SxSalesOldDayDataList();
                    // ProfileData was checked by SendTodayAndGoods before this worker started.
                    resultData.group_id = GlobalValue.ProfileData.group.group_id.Trim();

                    for (DateTime date = start; date <= end; date = date.AddDays(1))
                    {
                        SxSalesOldDayData oldDayData = new SxSalesOldDayData();
                        oldDayData.sales_date = date.ToString("yyyyMMdd");

                        oldDayData.goods_data_list = GetSxGoodsDataList(oldDayData.sales_date);
                        // Goods totals filter by SALES_DATE in yyyyMMdd, while hourly totals
                        // filter by the ORDER_DATE prefix in yyyy-MM-dd, so an order whose sales
                        // date differs from its calendar date lands on different days in the two
                        // lists.
                        oldDayData.hour_data_list = GetSxHoursData(date.ToString("yyyy-MM-dd"));

                        resultData.old_day_data_list.Add(oldDayData);
                    }

                    string last_sales_data = end.ToString("yyyyMMdd");

                    // A range with no data still moves the stored date forward in the else branch,
                    // so empty periods are not asked for again.
                    if (resultData.isExistData() == true)
                    {
                        // Only the SUCCESS retcode makes this true and moves the stored progress.
                        if (SendObjToServer("/sales_data/v2/upload_sales_old_day_data", resultData) == true)
                        {
                            // 성공한 경우
                            CCommonValueMgr.UpdateCommonOneValue("SD_LAST_SALES_DATE", "SALES_DATA", "str_value0", last_sales_data);

                            // 마지막 주문번호 업데이트
                            string orderNo = "";
                            using (SQLiteMgr mgrSql = new SQLiteMgr())
                            {
                                if (mgrSql.m_con != null)
                                {
                                    // Uses the same query as the yesterday check in
                                    // SendTodayAndGoods, so the stored number is directly
                                    // comparable there.
                                    orderNo = mgrSql.excute_SelectFirst_Str($@"
                                    SELECT *
                                    FROM [Order] AS aa
                                    WHERE aa.SALES_DATE = '{last_sales_data}'
                                    Order BY aa.ORDER_DATE DESC
                                    LIMIT 1;
                                ", "ORDER_NO", "ymd");
                                }
                            }

                            CCommonValueMgr.UpdateCommonOneValue("SD_LAST_ORDER_NO", "SALES_DATA", "str_value0", orderNo);
                        }
                    }
                    else
                    {
                        //  데이터가 없으므로 업데이트 한다.
                        CCommonValueMgr.UpdateCommonOneValue("SD_LAST_SALES_DATE", "SALES_DATA", "str_value0", last_sales_data);
                        // The empty order number matches the empty result of the yesterday check
                        // when yesterday had no orders.
                        CCommonValueMgr.UpdateCommonOneValue("SD_LAST_ORDER_NO", "SALES_DATA", "str_value0", "");
                    }
                }

                return;
            }
            catch (Exception err)
            {
                Console.WriteLine("Exception occurred: " + err.Message);
            }
            finally
            {
                // Clearing the field lets the next cycle start a new summary worker without
                // counting skips.
                m_thSendTodayAndGoods = null;
            }
        }

        /// <summary>
        /// Sums quantity and amount per goods name with spaces removed, leaving out cancelled
        /// orders, then adds option rows that link to a goods item under that item's name. Goods
        /// "Ice Tea" with 3 sold for 9000 plus linked options for "IceTea" with 2 for 4000 give one
        /// entry "IceTea" with 5 and 13000. Name matching is exact and case-sensitive.
        /// </summary>
        private List<SxGoodsData> GetSxGoodsDataList(string sales_date)
        {
            var goodsDataList = new List<SxGoodsData>();
            using (SQLiteMgr mgrSql = new SQLiteMgr())
            {
                if (mgrSql.m_con != null)
                {
                    // 주문 상품 데이터 조회
                    var orderGoodsData = mgrSql.ExecuteSelectAllRows($@"
                        SELECT
                            REPLACE(aa.NAME, ' ', '') AS NAME,
                            SUM(aa.QUANTITY) AS TOTAL_QUANTITY,
                            SUM(aa.AMOUNT) AS TOTAL_AMOUNT
                        FROM
                            V2_Order_Goods AS aa
                        JOIN
                            [Order] AS o
                        ON
                            aa.ORDER_NO = o.ORDER_NO
                        WHERE
                            o.SALES_DATE = '{sales_date}' AND o.ORDER_STATUS != 'C'
                        GROUP BY
                            REPLACE(aa.NAME, ' ', '');
                    ");

                    // Convert.ToInt32 throws OverflowException if a summed value is outside the
                    // int range, which ends the whole worker.
                    foreach (var row in orderGoodsData)
                    {
                        SxGoodsData goodsData = new SxGoodsData();
                        goodsData.name = row["NAME"] as string;
                        goodsData.quantity = Convert.ToInt32(row["TOTAL_QUANTITY"]);
                        goodsData.amount = Convert.ToInt32(row["TOTAL_AMOUNT"]);
                        goodsDataList.Add(goodsData);
                    }

                    // 연결 상품이 있는 주문 옵션 데이터 조회 후 상품 이름으로 합산
                    var orderOptionData = mgrSql.ExecuteSelectAllRows($@"
                        SELECT
                           REPLACE(bb.goods_name, ' ', '') AS NAME,
                           SUM(aa.QUANTITY) AS TOTAL_QUANTITY,
                           SUM(aa.AMOUNT) AS TOTAL_AMOUNT
                        FROM
                           V2_Order_Goods_Option AS aa
                        JOIN [Order] AS o ON aa.ORDER_NO = o.ORDER_NO
                        JOIN t_goods AS bb ON bb.goods_id = aa.LINK_GOODS_ID
                        WHERE
                           o.SALES_DATE = '{sales_date}' AND o.ORDER_STATUS != 'C' AND aa.LINK_GOODS_ID != '' AND aa.LINK_GOODS_ID IS NOT NULL
                        GROUP BY
                           aa.LINK_GOODS_ID;
                    ");

                    // The option query groups by LINK_GOODS_ID, so two linked goods whose
                    // space-free names are equal arrive as separate rows and are both added to the
                    // first entry with that name.
                    foreach (var row in orderOptionData)
                    {
                        string name = row["NAME"] as string;
                        int quantity = Convert.ToInt32(row["TOTAL_QUANTITY"]);
                        int amount = Convert.ToInt32(row["TOTAL_AMOUNT"]);

                        // A linked item that was never sold as its own goods line gets a new entry
                        // built only from option totals.
                        var existingOption = goodsDataList.FirstOrDefault(gd => gd.name == name);
                        if (existingOption != null)
                        {
                            existingOption.quantity += quantity;
                            existingOption.amount += amount;
                        }
                        else
                        {
                            SxGoodsData goodsData = new SxGoodsData();
                            goodsData.name = name;
                            goodsData.quantity = quantity;
                            goodsData.amount = amount;
                            goodsDataList.Add(goodsData);
                        }
                    }
                }
            }

            return goodsDataList;
        }

        /// <summary>
        /// Groups orders by the hour of ORDER_DATE. Cancelled orders add zero to both the amount
        /// and the count but still give their hour a row: two paid orders of 12000 and 8000 plus
        /// one cancel at 13 o'clock give hour 13, count 2, amount 20000. Hours with no orders are
        /// left out.
        /// </summary>
        private List<SxHourData> GetSxHoursData(string order_date)
        {
            List<SxHourData> resultList = new List<SxHourData>();
            using (SQLiteMgr mgrSql = new SQLiteMgr())
            {
                if (mgrSql.m_con != null)
                {
                    var dResult = mgrSql.ExecuteSelectAllRows($@"
                        SELECT
                            strftime('%H', ORDER_DATE) AS hour,
                            SUM(CASE WHEN aa.ORDER_STATUS = 'C' THEN 0 ELSE PAYMENT END) AS total_payment,
                            SUM(CASE WHEN aa.ORDER_STATUS = 'C' THEN 0 ELSE 1 END) AS row_count
                        FROM
                            [Order] as aa
                        WHERE
                            aa.ORDER_DATE LIKE '{order_date}%'
                        GROUP BY
                            hour
                        ORDER BY
                            hour;
                    ");

                    foreach (var row in dResult)
                    {
                        SxHourData hourData = new SxHourData();
                        // strftime returns a two-digit hour such as "09", which Convert.ToInt32
                        // reads as 9.
                        hourData.hour = Convert.ToInt32(row["hour"]);
                        hourData.order_count = Convert.ToInt32(row["row_count"]);
                        hourData.sales_amount = Convert.ToInt32(row["total_payment"]);
                        resultList.Add(hourData);
                    }
                }
            }

            return resultList;
        }



        /// <summary>
        /// Sends today's totals for non-cancelled and cancelled orders plus hourly totals. The
        /// latest UPDATE_DATE is read before the totals are built, so a change made during the
        /// build leaves a stored marker older than the data and triggers another upload on a later
        /// cycle.
        /// </summary>
        private void Thread_Send_TodayData(object data)
        {
            try
            {
                var dataDict = data as Dictionary<string, object>;
                if (dataDict != null)
                {
                    string ts_sales_date = DateTime.Now.ToString("yyyy-MM-dd");

                    string tod_order_date = "";
                    using (SQLiteMgr mgrSql = new SQLiteMgr())
                    {
                        if (mgrSql.m_con != null)
                        {
                            // This marker is stored only after a good upload and is what
                            // SendTodayAndGoods compares against.
                            tod_order_date = mgrSql.excute_SelectFirst_Str($@"
                                    SELECT *
                                    FROM [Order] AS aa
                                    WHERE aa.ORDER_DATE LIKE '{ts_sales_date}%'
                                    Order BY aa.UPDATE_DATE DESC
                                    LIMIT 1;
                                ", "UPDATE_DATE", "ymdhms");
                        }
                    }

                    if (string.IsNullOrEmpty(ts_sales_date))
                    {
                        throw new Exception("cant not find sales_close_date");
                    }

                    SxTodayAllInfo dayAll = new SxTodayAllInfo();

                    dayAll.group_id = GlobalValue.ProfileData.group.group_id.Trim();
                    // The server gets yyyyMMdd, while TODAY_SALES_DATE is stored in yyyy-MM-dd,
                    // the form SendTodayAndGoods compares it with.
                    dayAll.today_date = ts_sales_date.Replace("-", "");

                    // Called twice with opposite filters: true gives every non-cancelled order of
                    // today, false gives only cancelled ones.
                    dayAll.today_process_data = GetSxTodayData(ts_sales_date, true);
                    dayAll.today_cancel_data = GetSxTodayData(ts_sales_date, false);

                    dayAll.hour_data_list = GetSxHoursData(ts_sales_date);

                    // If isExistData reports nothing, no post is made and nothing is stored, so
                    // the same check repeats next cycle.
                    if (dayAll.isExistData() == true)
                    {
                        if (SendObjToServer("/sales_data/v2/upload_today_all_info", dayAll) == true)
                        {
                            // 성공한 경우
                            CCommonValueMgr.UpdateCommonOneValue("TODAY_SALES_DATE", "SALES_DATA", "str_value0", ts_sales_date);
                            // Both values are written only after SUCCESS; a failed post leaves the
                            // old markers, so the next cycle sends again.
                            CCommonValueMgr.UpdateCommonOneValue("TODAY_ORDER_LAST_UPDATE_DATE", "SALES_DATA", "str_value0", tod_order_date);
                        }
                    }
                }

                return;
            }
            catch (Exception err)
            {
                Console.WriteLine("Exception occurred: " + err.Message);
                SaveLog(string.Format("Thread_Send_TodayData : {0}", err.ToString()));
            }
            finally
            {
                m_thSendTodayAndGoods = null;
            }
        }

        /// <summary>
        /// Runs one aggregate query over today's orders by ORDER_DATE prefix. Mixed payments ("M")
        /// split into cash, card and the rest as fintech; "S" counts as cash, "C" as card, "F" as
        /// fintech, "P" as prepaid. A mixed order of 30000 with 10000 cash and 15000 card adds
        /// 10000 cash, 15000 card and 5000 fintech. Delivery orders are split by order_from into
        /// phone (empty or null), the listed app names, and all other sources.
        /// </summary>
        private SxTodayData GetSxTodayData(string str_today_date, bool is_process)
        {
            SxTodayData data = new SxTodayData();

            using (SQLiteMgr mgrSql = new SQLiteMgr())
            {
                if (mgrSql.m_con != null)
                {
                    // The condition is put straight into the SQL text; only the two fixed strings
                    // can reach it.
                    string condition = is_process ? "aa.order_status != 'C'" : "aa.order_status == 'C'";

                    // shop counts every order whose type is not 'D', whatever its channel.
                    string query = $@"
	                    SELECT 
										-- First 
										COUNT(aa.ORDER_NO) AS sales_count,
										SUM(aa.PAYMENT) AS sales_amount,
										SUM(aa.DISCOUNT_AMOUNT) AS sales_discount,
										SUM(aa.UNPAID) AS sales_unpaid,

										-- Second 
										SUM(
											CASE 
												WHEN aa.payment_method = 'M' THEN aa.mpaidcash
												WHEN aa.payment_method = 'S' THEN aa.payment
												ELSE 0 
											END
										) AS sales_cash,
										SUM(
											CASE 
												WHEN aa.payment_method = 'M' THEN aa.mpaidcard
												WHEN aa.payment_method = 'C' THEN aa.payment
												ELSE 0 
											END
										) AS sales_card,
										SUM(
											CASE 
												WHEN aa.payment_method = 'M' THEN aa.payment - aa.mpaidcard - aa.mpaidcash
												WHEN aa.payment_method = 'F' THEN aa.payment
												ELSE 0 
											END
										) AS sales_fintech,
										SUM(
											CASE 
												WHEN aa.payment_method = 'P' THEN aa.payment
												ELSE 0 
											END
										) AS sales_prepaid,
										SUM(
											CASE 
												WHEN aa.order_type != 'D' THEN aa.payment
												ELSE 0 
											END
										) AS shop,

										-- Third 
										SUM(
											CASE 
												WHEN (aa.order_from = '' OR aa.order_from IS NULL) AND aa.order_type = 'D' THEN aa.payment
												ELSE 0 
											END
										) AS phone,
										SUM(
											CASE 
												WHEN aa.order_from = '배달의 민족' AND aa.order_type = 'D' THEN aa.payment
												ELSE 0 
											END
										) AS baemin,
										SUM(
											CASE 
												WHEN aa.order_from = '요기요' AND aa.order_type = 'D' THEN aa.payment
												ELSE 0 
											END
										) AS yogiyo,
										SUM(
											CASE 
												WHEN aa.order_from = '위메프오' AND aa.order_type = 'D' THEN aa.payment
												ELSE 0 
											END
										) AS wempo,
										SUM(
											CASE 
												WHEN aa.order_from = '쿠팡이츠' AND aa.order_type = 'D' THEN aa.payment
												ELSE 0 
											END
										) AS coupang,
										SUM(
											CASE 
												WHEN (aa.order_from NOT IN ('', '배달의 민족', '요기요', '위메프오', '쿠팡이츠') AND aa.order_from IS NOT NULL) 
													AND aa.order_type = 'D' THEN aa.payment
												ELSE 0 
											END
										) AS etcapp

									FROM 
										[Order] as aa
									WHERE 
										aa.ORDER_DATE LIKE '{str_today_date}%' 
										AND {condition};
                    ";

                    var result = mgrSql.ExecuteSelectFirstRow(query);

                    if (result != null)
                    {
                        // With no matching orders, COUNT gives 0 but SUM gives NULL, which is what
                        // this check looks at; when it does not pass, data keeps its defaults.
                        if (result["sales_amount"] != null)
                        {
                            data.sales_count = Convert.ToInt32(result["sales_count"]);
                            data.sales_amount = Convert.ToInt32(result["sales_amount"]);
                            data.discount = Convert.ToInt32(result["sales_discount"]);
                            data.unpaid = Convert.ToInt32(result["sales_unpaid"]);
                            if (data.sales_count > 0)
                            {
                                // Integer division, so 25000 over 3 orders gives 8333; zero orders
                                // leaves the default.
                                data.sales_unit_price = (data.sales_amount / data.sales_count);
                            }

                            data.cash = Convert.ToInt32(result["sales_cash"]);
                            data.card = Convert.ToInt32(result["sales_card"]);
                            data.fintech = Convert.ToInt32(result["sales_fintech"]);
                            data.prepaid = Convert.ToInt32(result["sales_prepaid"]);
                            data.shop = Convert.ToInt32(result["shop"]);

                            data.phone = Convert.ToInt32(result["phone"]);
                            data.baemin = Convert.ToInt32(result["baemin"]);
                            data.yogiyo = Convert.ToInt32(result["yogiyo"]);
                            data.wempo = Convert.ToInt32(result["wempo"]);
                            data.coupang = Convert.ToInt32(result["coupang"]);
                            data.etc_delivery_app = Convert.ToInt32(result["etcapp"]);
                        }
                    }
                }
            }

            return data;
        }
        #endregion
    }
}
