/*
 * Builds sales statistics from the local database, writes each set as a JSON file into one of two
 * outbox folders, and uploads those files to a statistics server using a token obtained by logging
 * in. Process drives the periodic path: it may start a thread that rebuilds today's files, then
 * threads that upload the today outbox and the closing outbox. Trigger starts a separate thread
 * that writes closing or correction files and then starts their upload. The threads share the
 * token, the timing fields, the thread fields used as busy markers, and a last-update-info file
 * that decides whether today's data must be rebuilt or cleared.
 */
using MELTETIX.ModooPos.App.db;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.prvision;

namespace QUADARIO.CydeNia.App.OwnerStats
{
    /// <summary>
    /// No locks are used anywhere in the class. Coordination between the caller and its worker
    /// threads relies only on checking whether each stored Thread is alive, and each worker sets
    /// its own field back to null when it finishes.
    /// </summary>
    class COwnerStatsMgr
    {
        /// <summary>
        /// Used only on the calling thread, in MakeTodayStatsFile's change check. Every worker
        /// thread creates its own DaoBaseCRM instead of sharing this one.
        /// </summary>
        private DaoBaseCRM m_Dao = null;

        /// <summary>
        /// Each of these four fields holds the worker currently doing one job, or null. The workers
        /// clear their own field on exit, and the public and scheduling methods test these fields
        /// so they do not start a second copy of the same job.
        /// </summary>
        private Thread m_thSetServerToken;
        private Thread m_thToday_MakeFile;
        private Thread m_thSendTodayStats;
        private Thread m_thSendTriggerStats;

        /// <summary>
        /// Base address of the statistics server, read from provisioning once in the constructor.
        /// Every request appends a route such as the login or upload path to it.
        /// </summary>
        string m_strURL = "";
        /// <summary>
        /// Authorization value returned by the login call. It stays empty until the login thread
        /// stores one, and both upload schedulers refuse to start a sender while it is empty.
        /// Nothing in this class resets it.
        /// </summary>
        string m_ServerToken = "";

        /// <summary>
        /// Time of the last finished today rebuild and of the last finished today upload. Both
        /// start at construction time, so with the defaults the first scheduled rebuild comes more
        /// than 600 seconds after construction and the first today upload more than 60 seconds
        /// after it.
        /// </summary>
        DateTime m_Today_MakeFile_LastTime;
        DateTime m_Send_LastTime;

        /// <summary>
        /// These are defaults until a successful login replaces all three with values from the
        /// server. Each upload pass sends at most this many files, rebuilds are spaced by the make
        /// gap and today uploads by the upload gap, both in seconds. A file count of 0 makes every
        /// upload pass send nothing, and a gap of 0 lets the matching step run on every Process
        /// call.
        /// </summary>
        int m_iSendMaxFileCnt = 20;
        int m_iMakeFileTimeGap = 600; //60 * 10 //초
        int m_iUploadTimeGap = 60;

        /// <summary>
        /// Captures the current time as both last timestamps and reads the server address. No
        /// thread is started and no login happens until Start or Process is called.
        /// </summary>
        public COwnerStatsMgr()
        {
            m_Dao = new DaoBaseCRM();
            m_Today_MakeFile_LastTime = DateTime.Now;
            m_Send_LastTime = DateTime.Now;
            m_strURL = ProvisionManager.Provision.stat;
        }

        /// <summary>
        /// Does nothing on unpaid installations; otherwise it only begins the background login and
        /// returns before that login completes. Exceptions are logged, not rethrown, so the caller
        /// never sees a failure from here.
        /// </summary>
        public void Start()
        {
            try
            {
                SaveLog("COwnerStatsMgr : Start-0");
                if (CommonUtil.isPaidVersion() == false)
                {
                    SaveLog("COwnerStatsMgr : Start-1 : !CommonUtil.isPaidVersion()");
                    return;
                }
                SetServerToken();
                SaveLog("COwnerStatsMgr : Start-2");
            }
            catch (Exception e)
            {
                SaveLog(string.Format("Start : {0}", e.ToString()));
            }
        }

        /// <summary>
        /// One scheduling tick. Each of the three steps only checks its conditions and may start a
        /// worker thread, so the call returns quickly and none of the work is finished when it
        /// does. The rebuild check runs first, and the today upload check refuses to start while a
        /// rebuild thread is alive, so the two never work on the today outbox together.
        /// </summary>
        public void Process()
        {
            try
            {
                SaveLog("Process - 0 :");
                if (CommonUtil.isPaidVersion() == false)
                {
                    return;
                }

                SaveLog("Process - 1 :");
                MakeTodayStatsFile();
                SaveLog("Process - 2 :");
                SendTodayStats();
                SaveLog("Process - 3 :");
                SendTriggerStats();
                SaveLog("Process - 4 :");
            }
            catch (Exception e)
            {
                SaveLog(string.Format("Process - exception : {0}", e.ToString()));
            }
        }

        /// <summary>
        /// Reports true while any of the four tracked workers is alive. Threads started by Trigger
        /// are not stored in a field, so a trigger build still in progress is not reported unless
        /// it has already started the closing upload thread.
        /// </summary>
        public bool isRunning()
        {
            try
            {
                if (m_thSetServerToken != null)
                {
                    if (m_thSetServerToken.IsAlive == true)
                    {
                        return true;
                    }
                }

                if (m_thToday_MakeFile != null)
                {
                    if (m_thToday_MakeFile.IsAlive == true)
                    {
                        return true;
                    }
                }

                if (m_thSendTodayStats != null)
                {
                    if (m_thSendTodayStats.IsAlive == true)
                    {
                        return true;
                    }
                }

                if (m_thSendTriggerStats != null)
                {
                    if (m_thSendTriggerStats.IsAlive == true)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SaveLog(string.Format("isRunning : {0}", e.ToString()));
            }
            return false;
        }

        /// <summary>
        /// Starts a today rebuild at once. It skips the time gap and the no-change comparison that
        /// MakeTodayStatsFile applies, but only when the program is paid, a profile is loaded, no
        /// today build or today upload is running, and the today outbox holds no file written
        /// today.
        /// </summary>
        public void ForceUpdateTodayData()
        {
            try
            {
                SaveLog("ForceUpdateTodayData-0 : ");

                if (CommonUtil.isPaidVersion() == false)
                {
                    return;
                }

                SaveLog("ForceUpdateTodayData-1 : ");

                if (GlobalValue.ProfileData == null)
                {
                    return;
                }

                SaveLog("ForceUpdateTodayData-2 : ");

                if (m_thToday_MakeFile != null)
                {
                    if (m_thToday_MakeFile.IsAlive == true)
                    {
                        return;
                    }
                }

                SaveLog("ForceUpdateTodayData-3 : ");

                if (m_thSendTodayStats != null)
                {
                    if (m_thSendTodayStats.IsAlive == true)
                    {
                        return;
                    }
                }

                SaveLog("ForceUpdateTodayData-4 : ");


                string strDir = GetSendFilePath(true);
                // Files are ordered oldest first, though for this check only the presence of any
                // match matters.
                List<string> filePaths = Directory.GetFiles(strDir).OrderBy(d => new FileInfo(d).CreationTime).ToList();

                string strToday = DateTime.Now.ToString("yyyyMMdd");

                if (filePaths != null)
                {
                    foreach (string strPath in filePaths)
                    {
                        string fileName = Path.GetFileName(strPath);

                        // SaveSendFile names outbox files with a leading yyyyMMddHHmmss stamp, so
                        // the first eight characters are the creation date. A pending file from
                        // today means today's data is already queued, and no rebuild is started. A
                        // name shorter than eight characters makes Substring throw, which the
                        // catch below turns into a log line with no rebuild.
                        if (fileName.Substring(0, 8).ToUpper() == strToday.ToUpper())
                        {
                            SaveLog("ForceUpdateTodayData-6 : ");
                            return;
                        }
                    }
                }

                SaveLog("ForceUpdateTodayData-5 : ");

                // The rebuild runs on its own thread, and this method returns as soon as that
                // thread has started.
                m_thToday_MakeFile = new Thread(new ThreadStart(Thread_MakeTodayStatsFile));
                m_thToday_MakeFile.Start();

                SaveLog("ForceUpdateTodayData-5-1 : ");
            }
            catch (Exception e)
            {
                SaveLog(string.Format("ForceUpdateTodayData : {0}", e.ToString()));
            }
        }

        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        public void Test()
        {
        }

        /// <summary>
        /// Returns at once. Each call starts a new build thread for the given action type, so two
        /// quick triggers build concurrently. strOrderNo is needed only for MODIFY_OR_RESALESCLOSE,
        /// which fails inside the thread and logs when the number is empty.
        /// </summary>
        public void Trigger(EOwnerStatsActionType eType, string strOrderNo = "")
        {
            try
            {
                MakeTriggerStatsFile(eType, strOrderNo);
            }
            catch (Exception e)
            {
                SaveLog(string.Format("Trigger : {0}", e.ToString()));
            }
        }

        //마지막 영업마감 시간을 가져온다.
        private string GetLastSalesCloseTime(DaoBaseCRM Dao)
        {
            // Reads the record returned by the SalesClose.Select_LAST_CREATE_DATE query and
            // reformats its yyyyMMdd date as yyyy-MM-dd, the form every sales_date field uses. It
            // returns an empty string when the query finds nothing, and callers then fall back to
            // the shop open date. A stored date not in yyyyMMdd form makes ParseExact throw to the
            // caller.
            SalesCloseEx SaleCloseData = Dao.Select_CloseEx("SalesClose.Select_LAST_CREATE_DATE", null);
            if (SaleCloseData != null)
            {
                return DateTime.ParseExact(SaleCloseData.LAST_SALES_CLOSE_DATE, "yyyyMMdd", null).ToString("yyyy-MM-dd");
            }
            return "";
        }

        /// <summary>
        /// With a profile loaded, the identifier is the trimmed login ID. Without one it falls back
        /// to the ID of the last account stored locally, or an empty string if there is none. Every
        /// payload row calls this, so each row repeats the same lookup.
        /// </summary>
        private string GetUID(DaoBaseCRM Dao)
        {
            string strUID = String.Empty;

            if (GlobalValue.ProfileData != null)
            {
                strUID = GlobalValue.LoginID.Trim();
            }
            else
            {
                MyAccount Account = Dao.SelectLastAccount();
                strUID = Account?.ID ?? String.Empty;
            }

            return strUID;
        }

        /// <summary>
        /// Start of the current business period, taken from GlobalValue.SalesClose. When that
        /// object is null the current time is used, so every today range then starts at the moment
        /// of the call. Any exception is logged and the current time is returned.
        /// </summary>
        public static DateTime GetShopOpenTime()
        {
            DateTime dtOpenTime = DateTime.Now;
            try
            {
                dtOpenTime = GlobalValue.SalesClose?.sales_begin_date ?? DateTime.Now;
            }
            catch (Exception e)
            {
                SaveLog(string.Format("GetShopOpenTime : {0}", e.ToString()));
            }
            return dtOpenTime;
        }

        /// <summary>
        /// Maps true to the today outbox and false to the closing outbox that SALES_CLOSE and
        /// MODIFY_OR_RESALESCLOSE files share. It creates the folder if it is missing, so
        /// Directory.GetFiles on the result does not fail for a missing path.
        /// </summary>
        private string GetSendFilePath(bool bToday)
        {
            string strAppFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).ToString();
            string strDir = "";

            if (bToday == true)
            {
                strDir = PathUtils.getStatsTodaySendPath();
            }
            else
            {
                strDir = PathUtils.getStatsTriggerSendPath();
            }

            if (!Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
            }

            return strDir;
        }

        //stats_send 폴더에 저장한다.
        private void SaveSendFile(COwnerStatsFile osFile)
        {
            // Routes by action type. Closing and correction files go to the trigger outbox; TODAY
            // and any other value go to the today outbox, because bToday starts true.
            bool bToday = true;

            switch (osFile.m_eActionType)
            {
                case EOwnerStatsActionType.TODAY:
                    bToday = true;
                    break;
                case EOwnerStatsActionType.SALES_CLOSE:
                case EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE:
                    bToday = false;
                    break;
            }
            // The whole COwnerStatsFile is stored, including its action type and data type. The
            // senders deserialize it back and pick the upload route from those two fields.
            string sendStr = JsonConvert.SerializeObject(osFile);

            if (string.IsNullOrEmpty(sendStr))
            {
                SaveLog("SaveSendFile:: sendStr is Empty");
                return;
            }

            string strDir = GetSendFilePath(bToday);
            if (!Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
            }
            // The name is built from local time to the second, the data type, the action type,
            // then DateTime.Now.Ticks. The tick count keeps two files of the same kind written in
            // the same second from colliding. The leading date is what ForceUpdateTodayData
            // matches. The two DateTime.Now reads are separate calls, so the stamp and the ticks
            // can differ slightly.
            string strFileName = string.Format("{0}-{1}-{2}-{3}.json",
                DateTime.Now.ToString("yyyyMMddHHmmss"),
                osFile.m_eDataType.ToString(),
                osFile.m_eActionType.ToString(),
                DateTime.Now.Ticks);

            string strFilePath = Path.Combine(strDir, strFileName);

            // WriteAllText replaces any file with the same name. Because of the tick suffix, that
            // can only happen when two writes share the same tick.
            File.WriteAllText(strFilePath, sendStr);
        }


        //today_last_update_info 파일을 읽어들인다.
        private LastUpdateInfo GetLastUpdateInfo()
        {
            // Returns null when the file is absent. MakeTodayStatsFile treats null as having no
            // earlier snapshot and rebuilds, while the worker threads start from a fresh
            // LastUpdateInfo. Malformed JSON makes the parse throw to the caller.
            LastUpdateInfo ret = null;
            string filePath = PathUtils.getStatsLastUpdateInfoFile();
            if (File.Exists(filePath))
            {
                string jsonStr = File.ReadAllText(filePath);
                ret = JsonConvert.DeserializeObject<LastUpdateInfo>(jsonStr);
            }
            return ret;
        }

        //today_last_update_info 파일을 저장한다.
        private void SaveLastUpdateInfo(LastUpdateInfo Info)
        {
            // Overwrites the whole file with the given object. The today rebuild thread and the
            // trigger threads each read the file, change it and write it back here, so whichever
            // writes last decides the stored values, including Today_ForceAllUpdate.
            string strFilePath = PathUtils.getStatsLastUpdateInfoFile();
            string strJson = JsonConvert.SerializeObject(Info);
            File.WriteAllText(strFilePath, strJson);
        }

        /// <summary>
        /// Builds one per-channel row for the order-from payload. TODAY rows are dated by startTime
        /// and flagged N. SALES_CLOSE rows take the last closing date, or the shop open date when
        /// there is none, and are flagged Y. MODIFY_OR_RESALESCLOSE rows take the date of sc and
        /// are flagged Y. sc is read only in that last case, so the today and closing callers pass
        /// null. Any other action type returns a row with only default values.
        /// </summary>
        private SxOrderFrom AddOrderFrom(ProductCodeDeviceID pcdi, DaoBaseCRM thDao, DateTime startTime, string strOrderFrom, OrderChannelSummary OCS, EOwnerStatsActionType eActionType, SalesClose sc)
        {
            SxOrderFrom SxData = new SxOrderFrom();
            switch(eActionType)
            {
                case EOwnerStatsActionType.TODAY:
                    SxData.mybell_id = GetUID(thDao);
                    SxData.sales_date = startTime.ToString("yyyy-MM-dd");
                    SxData.order_from = strOrderFrom;
                    SxData.sales_close = "N";
                    SxData.product_code = pcdi.PRODUCT_CODE;
                    SxData.device_id = pcdi.DEVICE_ID;
                    SxData.sales_count = OCS.CNT;
                    SxData.sales_sum = OCS.PAYMENT_TOTAL;
                    break;
                case EOwnerStatsActionType.SALES_CLOSE:
                    {
                        SxData.mybell_id = GetUID(thDao);
                        DateTime dtOpenTime = GetShopOpenTime();
                        string strSalesCloseTime = GetLastSalesCloseTime(thDao);

                        if (!String.IsNullOrEmpty(strSalesCloseTime))
                        {
                            SxData.sales_date = strSalesCloseTime;
                        }
                        else
                        {
                            SxData.sales_date = dtOpenTime.ToString("yyyy-MM-dd");
                        }

                        SxData.order_from = strOrderFrom;
                        SxData.sales_close = "Y";
                        SxData.product_code = pcdi.PRODUCT_CODE;
                        SxData.device_id = pcdi.DEVICE_ID;
                        SxData.sales_count = OCS.CNT;
                        SxData.sales_sum = OCS.PAYMENT_TOTAL;
                        break;
                    }
                case EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE:
                    {
                        // SALES_CLOSE_DATE is stored as yyyyMMdd and is reformatted to yyyy-MM-dd
                        // like every other sales_date.
                        DateTime SaleCloseDate = DateTime.ParseExact(sc.SALES_CLOSE_DATE, "yyyyMMdd", null);
                        SxData.mybell_id = GetUID(thDao);
                        DateTime dtOpenTime = GetShopOpenTime();
                        SxData.sales_date = SaleCloseDate.ToString("yyyy-MM-dd");
                        SxData.order_from = strOrderFrom;
                        SxData.sales_close = "Y";
                        SxData.product_code = pcdi.PRODUCT_CODE;
                        SxData.device_id = pcdi.DEVICE_ID;
                        SxData.sales_count = OCS.CNT;
                        SxData.sales_sum = OCS.PAYMENT_TOTAL;
                        break;
                    }
            }

            return SxData;
        }

        /// <summary>
        /// Posts the payload as JSON with the token and settles the file by the reply's retcode. A
        /// retcode of 1 deletes the file, -300 moves it to the backup folder, and -1 moves it to
        /// the error folder. An empty reply, a reply that parses to null, or any other retcode
        /// leaves the file in place, so the next upload pass sends it again. Exceptions propagate
        /// to the sending thread.
        /// </summary>
        private void SendStatsInfoToServer(string subUri, Object obj, string FilePath)
        {
            string sendData = JsonConvert.SerializeObject(obj);
            // Joining the base and the route through Uri yields the absolute form of the address;
            // an address that is not valid makes the constructor throw to the sender.
            Uri uri = new Uri(m_strURL + subUri);
            string strURL = CommonUtil.SendData_POST(uri.AbsoluteUri, sendData, "json", m_ServerToken);

            if (!string.IsNullOrEmpty(strURL))
            {
                BaseRx baseRx = JsonConvert.DeserializeObject<BaseRx>(strURL);

                if (baseRx != null)
                {
                    if (baseRx.retcode == 1)
                    {
                        File.Delete(FilePath);
                    }
                    else if (baseRx.retcode == -300)
                    {
                        //Authorization이 만료되었습니다.
                        //따라서 여기서는 다른 폴더로 보낸다.
                        MoveFileToBackupFolder(FilePath);
                    }
                    else if (baseRx.retcode == -1)
                    {
                        //Authorization에 문제가 있습니다. Error 폴더에 보낸다.
                        MoveFileToErrorFolder(FilePath);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the file, keeping its name, into the backup folder after making sure that folder
        /// exists. File.Move throws if a file of that name is already there. The tick part of
        /// outbox names makes such a clash unlikely.
        /// </summary>
        private void MoveFileToBackupFolder(string FilePath)
        {
            string BackUpDir = PathUtils.getStatsBackupPath();
            if (!Directory.Exists(BackUpDir))
            {
                Directory.CreateDirectory(BackUpDir);
            }
            string ErrorPath = Path.Combine(BackUpDir, Path.GetFileName(FilePath));
            File.Move(FilePath, ErrorPath);
        }

        /// <summary>
        /// Works like the backup move but targets the error folder. This class never reads files
        /// from the error folder again.
        /// </summary>
        private void MoveFileToErrorFolder(string FilePath)
        {
            string ErrorDir = PathUtils.getStatsErrorPath();
            if (!Directory.Exists(ErrorDir))
            {
                Directory.CreateDirectory(ErrorDir);
            }
            string ErrorPath = Path.Combine(ErrorDir, Path.GetFileName(FilePath));
            File.Move(FilePath, ErrorPath);
        }

        /// <summary>
        /// Starts the login thread unless a token is already held, the network reports unavailable,
        /// no profile is loaded, or a login thread is already stored. The last check tests the
        /// field, not IsAlive. The thread sets the field back to null when it ends, so a later call
        /// can retry a failed login. The token is not yet available when this returns.
        /// </summary>
        private void SetServerToken()
        {
            if (!string.IsNullOrEmpty(m_ServerToken))
            {
                return;
            }

            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                return;
            }

            if (GlobalValue.ProfileData == null)
            {
                return;
            }

            if (m_thSetServerToken != null)
            {
                return;
            }
            m_thSetServerToken = new Thread(new ThreadStart(Thread_SetServerToken));
            m_thSetServerToken.Start();
        }

        /// <summary>
        /// Logs in with the current user's ID and the password of the matching local account, then
        /// stores the returned authorization and three tuning values. An empty account list or any
        /// exception is only logged, and the token stays empty. The field is cleared at the end
        /// either way, so SetServerToken may try again.
        /// </summary>
        private void Thread_SetServerToken()
        {
            try
            {
                DaoBaseCRM thDao = new DaoBaseCRM();

                SxOwnerStatsAuth ownerStatsAuth = new SxOwnerStatsAuth();

                ownerStatsAuth.member_id = GetUID(thDao);

                IList<MyAccount> lAcnt = thDao.SelectMyAccount(ownerStatsAuth.member_id);
                if (lAcnt.Count <= 0)
                {
                    throw new Exception("Thread_SetServerToken : if (lAcnt.Count <= 0)");
                }

                ownerStatsAuth.member_password = lAcnt[0].PWD;

                string bodyData = JsonConvert.SerializeObject(ownerStatsAuth);
                Uri uri = new Uri(m_strURL + "/auth-api/login");
                // The login request itself is sent with an empty token.
                string strURL = CommonUtil.SendData_POST(uri.AbsoluteUri, bodyData, "json", "");

                if (!string.IsNullOrEmpty(strURL))
                {
                    RxOwnerStatsAuth RxData = JsonConvert.DeserializeObject<RxOwnerStatsAuth>(strURL);

                    if (RxData != null)
                    {
                        // All four values come from the same reply. The limits stored here govern
                        // every later upload pass and every rebuild gap.
                        m_ServerToken = RxData.authorization;
                        m_iSendMaxFileCnt = RxData.senMaxFileCnt;
                        m_iMakeFileTimeGap = RxData.MakeFileTimeGap;
                        m_iUploadTimeGap = RxData.UploadTimeGap;
                    }
                }
            }
            catch (Exception e)
            {
                SaveLog(string.Format("Thread_SetServerToken : {0}", e.ToString()));
            }

            // The field is cleared last, after the token is stored. While it is non-null, callers
            // know a login is still in progress.
            if (m_thSetServerToken != null)
            {
                m_thSetServerToken = null;
            }
        }

        /// <summary>
        /// Writes one SALES_DATE file with the period's totals. TODAY sums from startTime to now
        /// with range queries and includes a before-payment total. SALES_CLOSE sums with queries
        /// given only startTime, reports no before-payment amount, and is dated by the last
        /// closing. Both fill the delivery, in-shop and fintech breakdowns with named queries over
        /// startTime to now. Info is not read here. Any other action type still writes a file
        /// holding only defaults.
        /// </summary>
        private void SaveFile_SalesDate(DaoBaseCRM thDao, DateTime startTime, EOwnerStatsActionType eActionType, LastUpdateInfo Info)
        {
            // Called with the fixed arguments shown and without startTime, so the same customer
            // count is sent for today and for a closing.
            int iCustCnt = thDao.SelectCustomerListCnt(0, 0, "", false);
            
            SxSalesDate SxData = new SxSalesDate();
            switch (eActionType)
            {
                case EOwnerStatsActionType.TODAY:
                    {
                        OrderSummery PaySum = thDao.SalesStatusEx_SelectAllOrderSummery(startTime, DateTime.Now);
                        OrderSummery PayBeforeSum = thDao.SalesStatusEx_SelectBeforePaySum(startTime, DateTime.Now, "S");
                        // The letter argument of each query selects one payment kind, and the
                        // result is stored in the variable named for that kind.
                        OrderSummery PayCash = thDao.SalesStatusEx_SelectStatSummary(startTime, DateTime.Now, "S", "", "");
                        OrderSummery PayCard = thDao.SalesStatusEx_SelectStatSummary(startTime, DateTime.Now, "C", "", "");
                        OrderSummery PayPrepaid = thDao.SalesStatusEx_SelectStatSummary(startTime, DateTime.Now, "P", "", "");
                        OrderSummery PayFintech = thDao.SalesStatusEx_SelectStatSummary(startTime, DateTime.Now, "I", "", "");
                        OrderSummery PayPaid_Simple = thDao.SalesStatusEx_SelectStatSummary(startTime, DateTime.Now, "F", "", "");
                        OrderSummery PayUnPaid = thDao.SalesStatusEx_SelectStatSummary(startTime, DateTime.Now, "N", "", "");
                        OrderSummery PayPaid_Managed = thDao.SalesStatusEx_SelectStatSummary(startTime, DateTime.Now, "M", "", "");
                        int iInComplete_DlvPackage_Cnt = thDao.Select_InComplete_DeliveryOrderPackageSum(startTime, DateTime.Now);

                        // Payments of the managed kind carry their own split. Each part is added
                        // onto one of the other per-kind totals before those totals are copied, so
                        // the cash and card sums include managed cash and card.
                        if (PayPaid_Managed != null)
                        {
                            PayCash.PAYMENT += PayPaid_Managed.MPAIDCASH;
                            PayCard.PAYMENT += PayPaid_Managed.MPAIDCARD;
                            PayFintech.PAYMENT += PayPaid_Managed.MPAIDSIMPLE;
                            PayPaid_Simple.PAYMENT += PayPaid_Managed.MPAIDFINTECH;
                        }

                        SxData.mybell_id = GetUID(thDao);
                        SxData.sales_date = startTime.ToString("yyyy-MM-dd");
                        SxData.sales_close = "N";
                        SxData.sales_count = PaySum.CNT;
                        SxData.sales_sum = PaySum.PAYMENT;
                        SxData.customer_count = iCustCnt;
                        // The before-payment total is the before-payment amount plus the value
                        // that Select_InComplete_DeliveryOrderPackageSum returns for the same
                        // range.
                        SxData.sales_before_pay_sum = PayBeforeSum.PAYMENT + iInComplete_DlvPackage_Cnt;
                        SxData.sales_cash_sum = PayCash.PAYMENT;
                        SxData.sales_card_sum = PayCard.PAYMENT;
                        SxData.sales_prepaid_sum = PayPrepaid.PAYMENT;
                        SxData.sales_uncollected_sum = PayUnPaid.PAYMENT;
                        // The begin and end stamps record the exact window used, to the second.
                        SxData.sales_begin_dt = startTime.ToString("yyyy-MM-dd HH:mm:ss");
                        SxData.sales_end_dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        SalesCloseEx ssc = new SalesCloseEx();
                        // Every named SalesStatusEx query below receives this same window,
                        // startTime to the current moment, as PREV_CREATE_DATE and
                        // LAST_CREATE_DATE. Each returns a SalesCloseEx, and only the one field
                        // matching the query is read from it.
                        Hashtable data = new Hashtable();
                        data.Add("PREV_CREATE_DATE", startTime);
                        data.Add("LAST_CREATE_DATE", DateTime.Now);

                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_PAYMENT_FINTECH", data);
                        SxData.sales_fintech_sum = ssc.PAYMENT_FINTECH;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_CASH", data);
                        SxData.sales_delivery_cash_sum = ssc.DELIVERY_CASH;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_CARD", data);
                        SxData.sales_delivery_card_sum = ssc.DELIVERY_CARD;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_PRE", data);
                        SxData.sales_delivery_prepaid_sum = ssc.DELIVERY_PRE;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_FINTECH", data);
                        SxData.sales_delivery_fintech_sum = ssc.DELIVERY_FINTECH;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_UNPAID", data);
                        SxData.sales_delivery_uncollected_sum = ssc.DELIVERY_UNPAID;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_COUNT", data);
                        SxData.sales_delivery_count = ssc.DELIVERY_COUNT;

                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_CASH", data);
                        SxData.sales_shop_cash_sum = ssc.SHOP_CASH;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_CARD", data);
                        SxData.sales_shop_card_sum = ssc.SHOP_CARD;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_PRE", data);
                        SxData.sales_shop_prepaid_sum = ssc.SHOP_PRE;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_FINTECH", data);
                        SxData.sales_shop_fintech_sum = ssc.SHOP_FINTECH;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_UNPAID", data);
                        SxData.sales_shop_uncollected_sum = ssc.SHOP_UNPAID;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_COUNT", data);
                        SxData.sales_shop_count = ssc.SHOP_COUNT;

                        break;
                    }
                case EOwnerStatsActionType.SALES_CLOSE:
                    {
                        // These overloads take only startTime, unlike the ranged queries in the
                        // TODAY branch.
                        OrderSummery PaySum = thDao.SelectStatSummary(startTime, "", "", "");
                        OrderSummery PayCash = thDao.SelectStatSummary(startTime, "S", "", "");
                        OrderSummery PayCard = thDao.SelectStatSummary(startTime, "C", "", "");
                        OrderSummery PayPrepaid = thDao.SelectStatSummary(startTime, "P", "", "");
                        OrderSummery PayFintech = thDao.SelectStatSummary(startTime, "I", "", "");
                        OrderSummery PayPaid_Simple = thDao.SelectStatSummary(startTime, "F", "", "");
                        OrderSummery PayUnPaid = thDao.SelectStatSummary(startTime, "N", "", "");
                        OrderSummery PayPaid_Managed = thDao.SelectStatSummary(startTime, "M", "", "");

                        if (PayPaid_Managed != null)
                        {
                            PayCash.PAYMENT += PayPaid_Managed.MPAIDCASH;
                            PayCard.PAYMENT += PayPaid_Managed.MPAIDCARD;
                            PayFintech.PAYMENT += PayPaid_Managed.MPAIDSIMPLE;
                            PayPaid_Simple.PAYMENT += PayPaid_Managed.MPAIDFINTECH;
                        }

                        SxData.mybell_id = GetUID(thDao);
                        DateTime dtOpenTime = GetShopOpenTime();
                        // The record is dated by the latest closing when one exists, otherwise by
                        // the shop open date. Every SALES_CLOSE row builder uses the same
                        // fallback.
                        string strSalesCloseTime = GetLastSalesCloseTime(thDao);

                        if (!String.IsNullOrEmpty(strSalesCloseTime))
                        {
                            SxData.sales_date = strSalesCloseTime;
                        }
                        else
                        {
                            SxData.sales_date = dtOpenTime.ToString("yyyy-MM-dd");
                        }

                        SxData.sales_close = "Y";
                        SxData.sales_count = PaySum.CNT;
                        SxData.sales_sum = PaySum.PAYMENT;
                        SxData.customer_count = iCustCnt;
                        // No before-payment amount is reported for a closed period.
                        SxData.sales_before_pay_sum = 0;
                        SxData.sales_cash_sum = PayCash.PAYMENT;
                        SxData.sales_card_sum = PayCard.PAYMENT;
                        SxData.sales_prepaid_sum = PayPrepaid.PAYMENT;
                        SxData.sales_uncollected_sum = PayUnPaid.PAYMENT;
                        SxData.sales_begin_dt = startTime.ToString("yyyy-MM-dd HH:mm:ss");
                        SxData.sales_end_dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        SalesCloseEx ssc = new SalesCloseEx();
                        // The breakdown window still ends at the current moment, not at the
                        // closing time.
                        Hashtable data = new Hashtable();
                        data.Add("PREV_CREATE_DATE", startTime);
                        data.Add("LAST_CREATE_DATE", DateTime.Now);

                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_PAYMENT_FINTECH", data);
                        SxData.sales_fintech_sum = ssc.PAYMENT_FINTECH;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_CASH", data);
                        SxData.sales_delivery_cash_sum = ssc.DELIVERY_CASH;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_CARD", data);
                        SxData.sales_delivery_card_sum = ssc.DELIVERY_CARD;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_PRE", data);
                        SxData.sales_delivery_prepaid_sum = ssc.DELIVERY_PRE;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_FINTECH", data);
                        SxData.sales_delivery_fintech_sum = ssc.DELIVERY_FINTECH;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_UNPAID", data);
                        SxData.sales_delivery_uncollected_sum = ssc.DELIVERY_UNPAID;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_COUNT", data);
                        SxData.sales_delivery_count = ssc.DELIVERY_COUNT;

                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_CASH", data);
                        SxData.sales_shop_cash_sum = ssc.SHOP_CASH;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_CARD", data);
                        SxData.sales_shop_card_sum = ssc.SHOP_CARD;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_PRE", data);
                        SxData.sales_shop_prepaid_sum = ssc.SHOP_PRE;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_FINTECH", data);
                        SxData.sales_shop_fintech_sum = ssc.SHOP_FINTECH;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_UNPAID", data);
                        SxData.sales_shop_uncollected_sum = ssc.SHOP_UNPAID;
                        ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_COUNT", data);
                        SxData.sales_shop_count = ssc.SHOP_COUNT;

                        break;
                    }
            }
            // The payload is packed with its action type and data type so the uploader can route
            // it. TODAY files land in the today outbox, and SALES_CLOSE files land in the trigger
            // outbox.
            COwnerStatsFile osFile = new COwnerStatsFile();
            osFile.m_eActionType = eActionType;
            osFile.m_eDataType = EOwnerStatsDataType.SALES_DATE;
            osFile.m_sendDataObj = SxData;

            SaveSendFile(osFile);
        }

        /// <summary>
        /// Rebuilds the SALES_DATE record for one closed period after a change. The main totals are
        /// copied from the stored closing record sc rather than recomputed. The fintech, delivery
        /// and in-shop breakdowns are queried again over startTime to endTime. Customer count,
        /// before-payment total and the begin and end stamps stay at their defaults.
        /// </summary>
        private void SaveFile_SalesDate__Modify_ReSalesClose(DaoBaseCRM thDao, SalesClose sc, DateTime startTime, DateTime endTime)
        {
            DateTime SaleCloseDate = DateTime.ParseExact(sc.SALES_CLOSE_DATE, "yyyyMMdd", null);
            SxSalesDate SxData = new SxSalesDate();

            SxData.mybell_id = GetUID(thDao);
            SxData.sales_date = SaleCloseDate.ToString("yyyy-MM-dd");
            SxData.sales_close = "Y";
            SxData.sales_count = sc.SALES_COUNT;
            SxData.sales_sum = sc.SALES_AMOUNT;
            SxData.sales_cash_sum = sc.SALES_CASH_AMOUNT;
            SxData.sales_card_sum = sc.SALES_CARD_AMOUNT;
            SxData.sales_prepaid_sum = sc.SALES_PREPAID_AMOUNT;
            SxData.sales_uncollected_sum = sc.SALES_UNPAID_AMOUNT;

            SalesCloseEx ssc = new SalesCloseEx();
            // Unlike the today and closing builders, this window ends at endTime, the creation
            // time of the closing itself.
            Hashtable data = new Hashtable();
            data.Add("PREV_CREATE_DATE", startTime);
            data.Add("LAST_CREATE_DATE", endTime);

            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_PAYMENT_FINTECH", data);
            SxData.sales_fintech_sum = ssc.PAYMENT_FINTECH;
            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_CASH", data);
            SxData.sales_delivery_cash_sum = ssc.DELIVERY_CASH;
            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_CARD", data);
            SxData.sales_delivery_card_sum = ssc.DELIVERY_CARD;
            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_PRE", data);
            SxData.sales_delivery_prepaid_sum = ssc.DELIVERY_PRE;
            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_FINTECH", data);
            SxData.sales_delivery_fintech_sum = ssc.DELIVERY_FINTECH;
            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_UNPAID", data);
            SxData.sales_delivery_uncollected_sum = ssc.DELIVERY_UNPAID;
            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_DELIVERY_COUNT", data);
            SxData.sales_delivery_count = ssc.DELIVERY_COUNT;

            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_CASH", data);
            SxData.sales_shop_cash_sum = ssc.SHOP_CASH;
            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_CARD", data);
            SxData.sales_shop_card_sum = ssc.SHOP_CARD;
            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_PRE", data);
            SxData.sales_shop_prepaid_sum = ssc.SHOP_PRE;
            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_FINTECH", data);
            SxData.sales_shop_fintech_sum = ssc.SHOP_FINTECH;
            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_UNPAID", data);
            SxData.sales_shop_uncollected_sum = ssc.SHOP_UNPAID;
            ssc = thDao.SalesStatusEx_Select_CloseEx("SalesStatusEx.Select_SHOP_COUNT", data);
            SxData.sales_shop_count = ssc.SHOP_COUNT;

            COwnerStatsFile osFile = new COwnerStatsFile();
            osFile.m_eActionType = EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE;
            osFile.m_eDataType = EOwnerStatsDataType.SALES_DATE;
            osFile.m_sendDataObj = SxData;

            SaveSendFile(osFile);
        }

        /// <summary>
        /// Writes the per-item SALES_GOODS file. Rows are built only for TODAY and SALES_CLOSE; any
        /// other action type returns without writing at the first named item. With no rows, a TODAY
        /// file is still written when Today_ForceAllUpdate is set, carrying only the delete flag
        /// and the open date. Info is read only for TODAY, so callers of other types may pass null.
        /// </summary>
        private void SaveFile_SalesGoods(DaoBaseCRM thDao, DateTime startTime, EOwnerStatsActionType eActionType, LastUpdateInfo Info)
        {
            // The query receives the end time first and the start time second. The correction
            // builder passes its range in the same order.
            List<DateTime> listSaleCloseTime = new List<DateTime>();
            listSaleCloseTime.Add(DateTime.Now);
            listSaleCloseTime.Add(startTime);

            List<OrderGood> OrderGoodList = thDao.SalesStatusEx_SelectSalesCloseOrderGoods(listSaleCloseTime) as List<OrderGood>;
            if ((OrderGoodList != null) && (OrderGoodList.Count > 0))
            {
                SxSalesGoodsEx SxData = new SxSalesGoodsEx();

                foreach (OrderGood fromOG in OrderGoodList)
                {
                    if (!String.IsNullOrEmpty(fromOG.GOODS_NAME) == true) //주문에 상품이름이 없으면 전혀 알수가 없다., 사실 여기에 걸리는 경우는 아마 없을 것이다.
                    {
                        SxSalesGoods toSalesGoods = new SxSalesGoods();

                        switch (eActionType)
                        {
                            case EOwnerStatsActionType.TODAY:
                                {
                                    toSalesGoods.mybell_id = GetUID(thDao);
                                    toSalesGoods.sales_date = startTime.ToString("yyyy-MM-dd");
                                    toSalesGoods.goods_code = fromOG.GOODS_CODE;
                                    toSalesGoods.sales_close = "N";
                                    toSalesGoods.goods_name = fromOG.GOODS_NAME;
                                    // Quantity and amount are cast to int, dropping any fractional
                                    // part.
                                    toSalesGoods.sales_count = (int)fromOG.GOODS_QTY;
                                    toSalesGoods.sales_sum = (int)fromOG.GOODS_AMOUNT;
                                    break;
                                }
                            case EOwnerStatsActionType.SALES_CLOSE:
                                {
                                    toSalesGoods.mybell_id = GetUID(thDao);
                                    DateTime dtOpenTime = GetShopOpenTime();
                                    string strSalesCloseTime = GetLastSalesCloseTime(thDao);

                                    if (!String.IsNullOrEmpty(strSalesCloseTime))
                                    {
                                        toSalesGoods.sales_date = strSalesCloseTime;
                                    }
                                    else
                                    {
                                        toSalesGoods.sales_date = dtOpenTime.ToString("yyyy-MM-dd");
                                    }

                                    toSalesGoods.goods_code = fromOG.GOODS_CODE;
                                    toSalesGoods.sales_close = "Y";
                                    toSalesGoods.goods_name = fromOG.GOODS_NAME;
                                    toSalesGoods.sales_count = (int)fromOG.GOODS_QTY;
                                    toSalesGoods.sales_sum = (int)fromOG.GOODS_AMOUNT;
                                    break;
                                }
                            default:
                                return;
                        }
                        SxData.sales_goods_list.Add(toSalesGoods);
                    }
                }

                if (SxData.sales_goods_list.Count > 0)
                { 
                    // The delete flag and open date are set only on the first rebuild after a
                    // closing or a correction. Those events set Today_ForceAllUpdate, and the
                    // rebuild thread clears it after writing.
                    if (eActionType == EOwnerStatsActionType.TODAY)
                    {
                        if (Info.Today_ForceAllUpdate == true)
                        {
                            //모두지우기 -> 조회하는 구간데이터를 모두 지운다.
                            SxData.check_delete_today_data = 1;
                            DateTime dtOpenTime = GetShopOpenTime();
                            SxData.shop_open_time = dtOpenTime.ToString("yyyy-MM-dd");
                        }
                    }

                    COwnerStatsFile osFile = new COwnerStatsFile();
                    osFile.m_eActionType = eActionType;
                    osFile.m_eDataType = EOwnerStatsDataType.SALES_GOODS;
                    osFile.m_sendDataObj = SxData;

                    SaveSendFile(osFile);
                }
            }
            else
            {
                // No item rows were found. A payload is written only to carry the delete request;
                // otherwise nothing is written and earlier rows on the server stay.
                if (eActionType == EOwnerStatsActionType.TODAY)
                {
                    if (Info.Today_ForceAllUpdate == true)
                    {
                        //모두지우기 -> 조회하는 구간데이터를 모두 지운다.
                        SxSalesGoodsEx SxData = new SxSalesGoodsEx();

                        SxData.check_delete_today_data = 1;
                        DateTime dtOpenTime = GetShopOpenTime();
                        SxData.shop_open_time = dtOpenTime.ToString("yyyy-MM-dd");

                        COwnerStatsFile osFile = new COwnerStatsFile();
                        osFile.m_eActionType = eActionType;
                        osFile.m_eDataType = EOwnerStatsDataType.SALES_GOODS;
                        osFile.m_sendDataObj = SxData;

                        SaveSendFile(osFile);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the item list for one closed period from startTime to endTime. The file is
        /// written even when no rows result, and shop_open_time carries the closing date. No delete
        /// flag is set. A null query result simply leaves the list empty.
        /// </summary>
        private void SaveFile_SalesGoods__Modify_ReSalesClose(DaoBaseCRM thDao, SalesClose sc, DateTime startTime, DateTime endTime)
        {
            List<DateTime> listSaleCloseTime = new List<DateTime>();
            listSaleCloseTime.Add(endTime);
            listSaleCloseTime.Add(startTime);

            List<OrderGood> OrderGoodList = thDao.SalesStatusEx_SelectSalesCloseOrderGoods(listSaleCloseTime) as List<OrderGood>;

            DateTime SaleCloseDate = DateTime.ParseExact(sc.SALES_CLOSE_DATE, "yyyyMMdd", null);
            SxSalesGoodsEx SxData = new SxSalesGoodsEx();
            SxData.shop_open_time = SaleCloseDate.ToString("yyyy-MM-dd");

            if (OrderGoodList != null)
            {
                foreach (OrderGood fromOG in OrderGoodList)
                {
                    if (!String.IsNullOrEmpty(fromOG.GOODS_NAME) == true) //주문에 상품이름이 없으면 전혀 알수가 없다., 사실 여기에 걸리는 경우는 아마 없을 것이다.
                    {
                        SxSalesGoods toSalesGoods = new SxSalesGoods();

                        toSalesGoods.mybell_id = GetUID(thDao);
                        toSalesGoods.sales_date = SaleCloseDate.ToString("yyyy-MM-dd");
                        toSalesGoods.goods_code = fromOG.GOODS_CODE;
                        toSalesGoods.sales_close = "Y";
                        toSalesGoods.goods_name = fromOG.GOODS_NAME;
                        toSalesGoods.sales_count = (int)fromOG.GOODS_QTY;
                        toSalesGoods.sales_sum = (int)fromOG.GOODS_AMOUNT;

                        SxData.sales_goods_list.Add(toSalesGoods);
                    }
                }
            }

            {
                COwnerStatsFile osFile = new COwnerStatsFile();
                osFile.m_eActionType = EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE;
                osFile.m_eDataType = EOwnerStatsDataType.SALES_GOODS;
                osFile.m_sendDataObj = SxData;

                SaveSendFile(osFile);
            }
        }

        /// <summary>
        /// Splits the period from startTime to now into clock hours and writes one SALES_HOUR file
        /// with a row per hour. For example, start 09:30 and now 12:10 differ by 2 h 40 min, so
        /// iHourCnt = 2 + 1 = 3 and the loop runs for i = 0 to 3. The buckets are 09:30–09:59:59
        /// (the first begin is raised to startTime), 10:00–10:59:59, 11:00–11:59:59 and 12:00–12:10
        /// (the end is clamped to now).
        /// </summary>
        private void SaveFile_Hour(DaoBaseCRM thDao, DateTime startTime, EOwnerStatsActionType eActionType, LastUpdateInfo Info)
        {
            // The extra 1 counts a partly elapsed hour, and the loop runs to iHourCnt inclusive.
            // With start 09:00 and now 11:00, iHourCnt = 3 and the pass for i = 3 begins at 12:00,
            // later than now, so the break below stops it.
            int iHourCnt = (int)(DateTime.Now - startTime).TotalHours + ((DateTime.Now - startTime).TotalMinutes > 0 ? 1 : 0);
            SxSalesHourEx SxData = new SxSalesHourEx();

            for (int i = 0; i <= iHourCnt; i++)
            {
                DateTime time = startTime.AddHours(i);
                // Rounds down to the start of the hour by formatting with fixed minutes and
                // seconds and parsing the text back.
                DateTime timeBegin = DateTime.ParseExact(time.ToString("yyyy-MM-dd HH:00:00"), "yyyy-MM-dd HH:mm:ss", null);

                if (timeBegin < startTime)
                {
                    timeBegin = startTime;
                }

                if (i == 0)
                {
                    // Set on the first pass only. That value is always startTime itself, because
                    // the rounded hour is never later than startTime.
                    SxData.start_sales_date = timeBegin.ToString("yyyy-MM-dd HH:mm:ss");
                }

                DateTime timeEnd = DateTime.ParseExact(timeBegin.ToString("yyyy-MM-dd HH:59:59"), "yyyy-MM-dd HH:mm:ss", null);
                if (timeEnd > DateTime.Now)
                {
                    timeEnd = DateTime.Now;
                }

                // Overwritten on every pass, so it ends as the begin time of the last pass,
                // including a pass that then stops at the break below.
                SxData.end_sales_date = timeBegin.ToString("yyyy-MM-dd HH:mm:ss");

                if (timeBegin > DateTime.Now)
                {
                    break;
                }

                OrderSummery PaySum = thDao.SalesStatusEx_SelectAllOrderSummery(timeBegin, timeEnd);

                SxSalesHour SxSH = new SxSalesHour();
                SxSH.mybell_id = GetUID(thDao);
                // Each row is labelled by its clock hour, so the first row shows the full hour
                // even when counting began mid-hour.
                SxSH.sales_date = timeBegin.ToString("yyyy-MM-dd HH:00:00");
                SxSH.sales_count = PaySum.CNT;
                SxSH.sales_sum = PaySum.PAYMENT;

                SxData.sales_hour_list.Add(SxSH);
            }

            // The list is empty only when the first begin, which is startTime, is later than now.
            // In that case only the TODAY delete request can cause a file to be written.
            if (SxData.sales_hour_list.Count > 0)
            {
                if (eActionType == EOwnerStatsActionType.TODAY)
                {
                    if (Info.Today_ForceAllUpdate == true)
                    {
                        //모두지우기 -> 조회하는 구간데이터를 모두 지운다.
                        SxData.check_delete_today_data = 1;
                    }
                }
                COwnerStatsFile osFile = new COwnerStatsFile();
                osFile.m_eActionType = eActionType;
                osFile.m_eDataType = EOwnerStatsDataType.SALES_HOUR;
                osFile.m_sendDataObj = SxData;
                SaveSendFile(osFile);
            }
            else
            {
                if (eActionType == EOwnerStatsActionType.TODAY)
                {
                    if (Info.Today_ForceAllUpdate == true)
                    {
                        SxData.check_delete_today_data = 1;

                        COwnerStatsFile osFile = new COwnerStatsFile();
                        osFile.m_eActionType = eActionType;
                        osFile.m_eDataType = EOwnerStatsDataType.SALES_HOUR;
                        osFile.m_sendDataObj = SxData;
                        SaveSendFile(osFile);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one SALES_ORDER_FROM file per product code and device pair found in the period.
        /// Each file lists the channels that had at least one order. Twelve channel sums are
        /// queried for every pair from startTime to now, and the main POS channel is looked up by
        /// GlobalValue.ProductCode rather than a fixed key. When no pair is found nothing is
        /// written, not even the TODAY delete request.
        /// </summary>
        private void SaveFile_OrderFrom(DaoBaseCRM thDao, DateTime startTime, EOwnerStatsActionType eActionType, LastUpdateInfo Info)
        {
            List<ProductCodeDeviceID> listPCDI = thDao.SalesStatusEx_GetAllProductCodesAndDeviceIds(startTime, DateTime.Now);

            for (int i = 0; i < listPCDI.Count; i++)
            {
                ProductCodeDeviceID item = listPCDI[i];

                OrderChannelSummary sumBaemin = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, DateTime.Now, "BAEMIN");
                OrderChannelSummary sumYogiyo = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, DateTime.Now, "YOGIYO");
                OrderChannelSummary sumWmpo = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, DateTime.Now, "WMPO");
                OrderChannelSummary sumCoupang = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, DateTime.Now, "COUPANG");
                OrderChannelSummary sumSpecial = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, DateTime.Now, "SPECIALD");
                OrderChannelSummary sumDdangyo = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, DateTime.Now, "DDANGYO");
                OrderChannelSummary sumTel = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, DateTime.Now, "TEL");
                OrderChannelSummary sumEtcD = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, DateTime.Now, "DETC");
                OrderChannelSummary sumMainPOS = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, DateTime.Now, GlobalValue.ProductCode);
                OrderChannelSummary sumOrderPOS = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, DateTime.Now, "order_pos");
                OrderChannelSummary sumOrderTab = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, DateTime.Now, "order_tab");
                OrderChannelSummary sumOrderKiosk = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, DateTime.Now, "order_kiosk");

                SxOrderFromEx SxData = new SxOrderFromEx();

                SxData.product_code = item.PRODUCT_CODE;
                SxData.device_id = item.DEVICE_ID;

                if (sumBaemin.CNT > 0)
                {
                    // Channel labels come from Model.OrderFrom.getFromString for the numbered
                    // channels and from DefinedValue keys for the rest. A channel with a zero
                    // count is left out of the list.
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, Model.OrderFrom.getFromString(101), sumBaemin, eActionType, null);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumYogiyo.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, Model.OrderFrom.getFromString(102), sumYogiyo, eActionType, null);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumWmpo.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, Model.OrderFrom.getFromString(103), sumWmpo, eActionType, null);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumCoupang.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, Model.OrderFrom.getFromString(104), sumCoupang, eActionType, null);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumSpecial.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, Model.OrderFrom.getFromString(105), sumSpecial, eActionType, null);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumDdangyo.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, Model.OrderFrom.getFromString(108), sumDdangyo, eActionType, null);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumTel.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, DefinedValue.ORDER_FROM_KEY_TEL, sumTel, eActionType, null);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumEtcD.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, DefinedValue.ORDER_FROM_KEY_ETC_D, sumEtcD, eActionType, null);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumMainPOS.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, DefinedValue.ORDER_FROM_KEY_MAIN_POS, sumMainPOS, eActionType, null);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumOrderPOS.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, DefinedValue.ORDER_FROM_KEY_ORDER_POS, sumOrderPOS, eActionType, null);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumOrderTab.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, DefinedValue.ORDER_FROM_KEY_ORDER_TAB, sumOrderTab, eActionType, null);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumOrderKiosk.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, DefinedValue.ORDER_FROM_KEY_ORDER_KIOSK, sumOrderKiosk, eActionType, null);
                    SxData.order_from_list.Add(OrderFrom);
                }


                // With rows, a forced TODAY rebuild marks the payload for replacement on the
                // server. Without rows, the payload for this pair is still written under that same
                // condition, carrying only the delete request and the open date.
                if (SxData.order_from_list.Count > 0)
                {
                    if (eActionType == EOwnerStatsActionType.TODAY)
                    {
                        if (Info.Today_ForceAllUpdate == true)
                        {
                            //모두지우기 -> 조회하는 구간데이터를 모두 지운다.
                            SxData.check_delete_today_data = 1;
                            DateTime dtOpenTime = GetShopOpenTime();
                            SxData.shop_open_time = dtOpenTime.ToString("yyyy-MM-dd");
                        }
                    }

                    COwnerStatsFile osFile = new COwnerStatsFile();
                    osFile.m_eActionType = eActionType;
                    osFile.m_eDataType = EOwnerStatsDataType.SALES_ORDER_FROM;
                    osFile.m_sendDataObj = SxData;

                    SaveSendFile(osFile);
                }
                else
                {
                    if (eActionType == EOwnerStatsActionType.TODAY)
                    {
                        if (Info.Today_ForceAllUpdate == true)
                        {
                            //모두지우기 -> 조회하는 구간데이터를 모두 지운다.
                            SxData.check_delete_today_data = 1;
                            DateTime dtOpenTime = GetShopOpenTime();
                            SxData.shop_open_time = dtOpenTime.ToString("yyyy-MM-dd");

                            COwnerStatsFile osFile = new COwnerStatsFile();
                            osFile.m_eActionType = eActionType;
                            osFile.m_eDataType = EOwnerStatsDataType.SALES_ORDER_FROM;
                            osFile.m_sendDataObj = SxData;

                            SaveSendFile(osFile);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Built over one closed period. All channels are counted from startTime to endTime.
        /// </summary>
        private void SaveFile_OrderFrom__Modify_ReSalesClose(DaoBaseCRM thDao, SalesClose sc, DateTime startTime, DateTime endTime)
        {
            // Unlike the today builder, every pair gets a file even with no channel rows. Each
            // file is tagged MODIFY_OR_RESALESCLOSE, and sc is passed so AddOrderFrom dates each
            // row by the closing.
            List<ProductCodeDeviceID> listPCDI = thDao.SalesStatusEx_GetAllProductCodesAndDeviceIds(startTime, endTime);

            for (int i = 0; i < listPCDI.Count; i++)
            {
                ProductCodeDeviceID item = listPCDI[i];

                OrderChannelSummary sumBaemin = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, endTime, "BAEMIN");
                OrderChannelSummary sumYogiyo = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, endTime, "YOGIYO");
                OrderChannelSummary sumWmpo = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, endTime, "WMPO");
                OrderChannelSummary sumCoupang = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, endTime, "COUPANG");
                OrderChannelSummary sumSpecial = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, endTime, "SPECIALD");
                OrderChannelSummary sumDdangyo = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, endTime, "DDANGYO");
                OrderChannelSummary sumTel = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, endTime, "TEL");
                OrderChannelSummary sumEtcD = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, endTime, "DETC");
                OrderChannelSummary sumMainPOS = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, endTime, GlobalValue.ProductCode);
                OrderChannelSummary sumOrderPOS = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, endTime, "order_pos");
                OrderChannelSummary sumOrderTab = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, endTime, "order_tab");
                OrderChannelSummary sumOrderKiosk = thDao.SalesStatusEx_SelectPaymentSum(item, startTime, endTime, "order_kiosk");

                SxOrderFromEx SxData = new SxOrderFromEx();

                SxData.product_code = item.PRODUCT_CODE;
                SxData.device_id = item.DEVICE_ID;

                if (sumBaemin.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, Model.OrderFrom.getFromString(101), sumBaemin, EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE, sc);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumYogiyo.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, Model.OrderFrom.getFromString(102), sumYogiyo, EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE, sc);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumWmpo.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, Model.OrderFrom.getFromString(103), sumWmpo, EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE, sc);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumCoupang.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, Model.OrderFrom.getFromString(104), sumCoupang, EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE, sc);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumSpecial.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, Model.OrderFrom.getFromString(105), sumSpecial, EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE, sc);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumDdangyo.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, Model.OrderFrom.getFromString(108), sumDdangyo, EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE, sc);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumTel.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, DefinedValue.ORDER_FROM_KEY_TEL, sumTel, EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE, sc);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumEtcD.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, DefinedValue.ORDER_FROM_KEY_ETC_D, sumEtcD, EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE, sc);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumMainPOS.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, DefinedValue.ORDER_FROM_KEY_MAIN_POS, sumMainPOS, EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE, sc);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumOrderPOS.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, DefinedValue.ORDER_FROM_KEY_ORDER_POS, sumOrderPOS, EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE, sc);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumOrderTab.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, DefinedValue.ORDER_FROM_KEY_ORDER_TAB, sumOrderTab, EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE, sc);
                    SxData.order_from_list.Add(OrderFrom);
                }

                if (sumOrderKiosk.CNT > 0)
                {
                    SxOrderFrom OrderFrom = AddOrderFrom(item, thDao, startTime, DefinedValue.ORDER_FROM_KEY_ORDER_KIOSK, sumOrderKiosk, EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE, sc);
                    SxData.order_from_list.Add(OrderFrom);
                }

                // The closing date is parsed again for every pair and stored as yyyy-MM-dd in the
                // payload's shop_open_time.
                DateTime SaleCloseDate = DateTime.ParseExact(sc.SALES_CLOSE_DATE, "yyyyMMdd", null);
                SxData.shop_open_time = SaleCloseDate.ToString("yyyy-MM-dd");

                {
                    COwnerStatsFile osFile = new COwnerStatsFile();
                    osFile.m_eActionType = EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE;
                    osFile.m_eDataType = EOwnerStatsDataType.SALES_ORDER_FROM;
                    osFile.m_sendDataObj = SxData;

                    SaveSendFile(osFile);
                }
            }
        }

        /// <summary>
        /// Writes the per-region SALES_REGION file for the period from startTime to now. A region
        /// with an empty name is sent under OwnerStatsDefine.EMPTY_REGION_NAME, so it still forms a
        /// row. Action types other than TODAY and SALES_CLOSE add rows holding only default values.
        /// Info is read only for TODAY.
        /// </summary>
        private void SaveFile_Region(DaoBaseCRM thDao, DateTime startTime, EOwnerStatsActionType eActionType, LastUpdateInfo Info)
        {
            List<SalesRegion> SalesRegionList = thDao.SalesStatusEx_SelectSalesRegion(startTime, DateTime.Now) as List<SalesRegion>;
            if ((SalesRegionList != null) && (SalesRegionList.Count > 0))
            {
                SxSalesRegionEx SxData = new SxSalesRegionEx();

                foreach (SalesRegion sr in SalesRegionList)
                {
                    SxSalesRegion item = new SxSalesRegion();

                    switch (eActionType)
                    {
                        case EOwnerStatsActionType.TODAY:
                            {
                                item.mybell_id = GetUID(thDao);
                                item.sales_date = startTime.ToString("yyyy-MM-dd");
                                item.region_name = string.IsNullOrEmpty(sr.SALES_REGION) ? OwnerStatsDefine.EMPTY_REGION_NAME : sr.SALES_REGION;
                                item.sales_close = "N";
                                item.sales_count = sr.SALES_COUNT;
                                item.sales_sum = sr.SALES_PAYMENT;
                                break;
                            }
                        case EOwnerStatsActionType.SALES_CLOSE:
                            {
                                item.mybell_id = GetUID(thDao);
                                DateTime dtOpenTime = GetShopOpenTime();
                                string strSalesCloseTime = GetLastSalesCloseTime(thDao);

                                if (!String.IsNullOrEmpty(strSalesCloseTime))
                                {
                                    item.sales_date = strSalesCloseTime;
                                }
                                else
                                {
                                    item.sales_date = dtOpenTime.ToString("yyyy-MM-dd");
                                }

                                item.region_name = string.IsNullOrEmpty(sr.SALES_REGION) ? OwnerStatsDefine.EMPTY_REGION_NAME : sr.SALES_REGION;
                                item.sales_close = "Y";
                                item.sales_count = sr.SALES_COUNT;
                                item.sales_sum = sr.SALES_PAYMENT;
                                break;
                            }
                    }
                    SxData.sales_region_list.Add(item);
                }

                if (SxData.sales_region_list.Count > 0)
                {
                    if (eActionType == EOwnerStatsActionType.TODAY)
                    {
                        if (Info.Today_ForceAllUpdate == true)
                        {
                            //모두지우기 -> 조회하는 구간데이터를 모두 지운다.
                            SxData.check_delete_today_data = 1;
                            DateTime dtOpenTime = GetShopOpenTime();
                            SxData.shop_open_time = dtOpenTime.ToString("yyyy-MM-dd");
                        }
                    }

                    COwnerStatsFile osFile = new COwnerStatsFile();
                    osFile.m_eActionType = eActionType;
                    osFile.m_eDataType = EOwnerStatsDataType.SALES_REGION;
                    osFile.m_sendDataObj = SxData;

                    SaveSendFile(osFile);
                }
            }
            else
            {
                if (eActionType == EOwnerStatsActionType.TODAY)
                {
                    if (Info.Today_ForceAllUpdate == true)
                    {
                        //모두지우기 -> 조회하는 구간데이터를 모두 지운다.
                        SxSalesRegionEx SxData = new SxSalesRegionEx();

                        SxData.check_delete_today_data = 1;
                        DateTime dtOpenTime = GetShopOpenTime();
                        SxData.shop_open_time = dtOpenTime.ToString("yyyy-MM-dd");

                        COwnerStatsFile osFile = new COwnerStatsFile();
                        osFile.m_eActionType = eActionType;
                        osFile.m_eDataType = EOwnerStatsDataType.SALES_REGION;
                        osFile.m_sendDataObj = SxData;

                        SaveSendFile(osFile);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the region list for one closed period and dates every row by the closing. The
        /// file is always written, with shop_open_time set to the closing date even when the list
        /// is empty.
        /// </summary>
        private void SaveFile_Region__Modify_ReSalesClose(DaoBaseCRM thDao, SalesClose sc, DateTime startTime, DateTime endTime)
        {
            List<SalesRegion> SalesRegionList = thDao.SalesStatusEx_SelectSalesRegion(startTime, endTime) as List<SalesRegion>;

            SxSalesRegionEx SxData = new SxSalesRegionEx();
            DateTime SaleCloseDate = DateTime.ParseExact(sc.SALES_CLOSE_DATE, "yyyyMMdd", null);
            SxData.shop_open_time = SaleCloseDate.ToString("yyyy-MM-dd");

            foreach (SalesRegion sr in SalesRegionList)
            {
                SxSalesRegion item = new SxSalesRegion();

                item.mybell_id = GetUID(thDao);
                item.sales_date = SaleCloseDate.ToString("yyyy-MM-dd");
                item.region_name = string.IsNullOrEmpty(sr.SALES_REGION) ? OwnerStatsDefine.EMPTY_REGION_NAME : sr.SALES_REGION;
                item.sales_close = "Y";
                item.sales_count = sr.SALES_COUNT;
                item.sales_sum = sr.SALES_PAYMENT;

                SxData.sales_region_list.Add(item);
            }

            {
                COwnerStatsFile osFile = new COwnerStatsFile();
                osFile.m_eActionType = EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE;
                osFile.m_eDataType = EOwnerStatsDataType.SALES_REGION;
                osFile.m_sendDataObj = SxData;

                SaveSendFile(osFile);
            }
        }

        /// <summary>
        /// Decides on each Process tick whether to start a today rebuild. Once the make gap has
        /// passed and no today build or upload is running, it compares the current state with the
        /// snapshot saved by the last rebuild. It returns when nothing changed and otherwise starts
        /// Thread_MakeTodayStatsFile. A skip does not move m_Today_MakeFile_LastTime, so after the
        /// gap the comparison repeats on every tick until something changes.
        /// </summary>
        private void MakeTodayStatsFile()
        {
            SaveLog("MakeTodayStatsFile  - 0 : ");
            if (GlobalValue.ProfileData == null)
            {
                return;
            }

            SaveLog("MakeTodayStatsFile  - 1 : ");

            bool bMake = false;

            // The comparison is strict. With the default gap of 600 seconds and a last time of
            // 10:00:00, the first tick after 10:10:00 qualifies.
            if (m_Today_MakeFile_LastTime.AddSeconds(m_iMakeFileTimeGap) < DateTime.Now)
            {
                bMake = true;
            }

            if (bMake == true)
            {
                SaveLog("MakeTodayStatsFile  - 2 : ");

                if (m_thToday_MakeFile != null)
                {
                    if (m_thToday_MakeFile.IsAlive == true)
                    {
                        return;
                    }
                }

                SaveLog("MakeTodayStatsFile  - 3 : ");

                // A rebuild is held back while an upload of the today outbox runs, so files are
                // not written into the folder the sender is reading.
                if (m_thSendTodayStats != null)
                {
                    if (m_thSendTodayStats.IsAlive == true)
                    {
                        return;
                    }
                }

                SaveLog("MakeTodayStatsFile  - 4 : ");

                LastUpdateInfo Info = GetLastUpdateInfo();

                // With no saved snapshot, or with Today_ForceAllUpdate set by a closing or a
                // correction, the comparison is skipped and a rebuild always starts.
                if (Info != null)
                {
                    SaveLog("MakeTodayStatsFile  - 5 : ");
                    if (Info.Today_ForceAllUpdate == false)
                    {
                        SaveLog("MakeTodayStatsFile  - 6 : ");
                        Order od = m_Dao.SelectLastOrderData();

                        if (od != null)
                        {
                            SaveLog("MakeTodayStatsFile  - 7 : ");
                            // Nothing has changed when the last order number and status match the
                            // snapshot and the payment and paid totals for the open period match
                            // too. A difference in any of the four starts a rebuild.
                            if ((od.ORDER_NO == Info.Today_Last_OrderNo) && (od.ORDER_STATUS == Info.Today_Last_Order_Status))
                            {
                                DateTime dtOpenTime = GetShopOpenTime();
                                OrderSummery PaySum = m_Dao.SalesStatusEx_SelectAllOrderSummery(dtOpenTime, DateTime.Now);  //오늘,실시간

                                if ((PaySum.PAYMENT == Info.Today_Amount) && (PaySum.PAID == Info.Today_Paid))
                                {
                                    return;
                                }
                            }
                            SaveLog("MakeTodayStatsFile  - 8 : ");
                        }
                        else
                        {
                            // With no orders at all, a rebuild happens once per open date, by
                            // comparing the saved Last_Sales_Date with the current open date.
                            SaveLog("MakeTodayStatsFile  - 9 : ");
                            DateTime dtOpenTime = GetShopOpenTime();
                            if (Info.Last_Sales_Date == dtOpenTime.ToString("yyyy-MM-dd"))
                            {
                                return;
                            }
                            SaveLog("MakeTodayStatsFile  - 10 : ");
                        }
                    }
                }

                m_thToday_MakeFile = new Thread(new ThreadStart(Thread_MakeTodayStatsFile));
                m_thToday_MakeFile.Start();

                SaveLog("MakeTodayStatsFile  - 11 : ");
            }

            SaveLog("MakeTodayStatsFile  - 12 : ");
        }

        /// <summary>
        /// Writes the five today files, all covering the shop open time to now, then records a
        /// snapshot for MakeTodayStatsFile's change check. If any step throws, the rest is skipped
        /// and the snapshot and m_Today_MakeFile_LastTime stay unchanged, so the next eligible tick
        /// tries again. Files already written stay in the outbox.
        /// </summary>
        private void Thread_MakeTodayStatsFile()
        {
            try
            {
                SaveLog("Thread_MakeTodayStatsFile-0 : ");

                if(GlobalValue.ProfileData == null)
                {
                    throw new Exception("Thread_MakeTodayStatsFile : if (GlobalValue.ProfileData == null)");
                }

                SaveLog("Thread_MakeTodayStatsFile-1 : ");

                // This thread uses its own DAO and does not share m_Dao with the caller.
                DaoBaseCRM thDao = new DaoBaseCRM();

                LastUpdateInfo Info = GetLastUpdateInfo();

                if(Info == null)
                {
                    Info = new LastUpdateInfo();
                }

                // The open time is read once, so every queried range in this rebuild and the
                // snapshot start at the same moment.
                DateTime dtOpenTime = GetShopOpenTime();

                SaveFile_SalesDate(thDao, dtOpenTime, EOwnerStatsActionType.TODAY, Info);
                SaveFile_SalesGoods(thDao, dtOpenTime, EOwnerStatsActionType.TODAY, Info);
                SaveFile_Hour(thDao, dtOpenTime, EOwnerStatsActionType.TODAY, Info);
                SaveFile_OrderFrom(thDao, dtOpenTime, EOwnerStatsActionType.TODAY, Info);
                SaveFile_Region(thDao, dtOpenTime, EOwnerStatsActionType.TODAY, Info);

                // These snapshot fields are exactly the ones MakeTodayStatsFile compares. Clearing
                // Today_ForceAllUpdate below means only the first rebuild after a closing or
                // correction carries the delete request.
                Order od = thDao.SelectLastOrderData();
                Info.Today_Last_OrderNo = od != null ? od.ORDER_NO : "";
                Info.Today_Last_Order_Status = od != null ? od.ORDER_STATUS : "";

                OrderSummery PaySum = thDao.SalesStatusEx_SelectAllOrderSummery(dtOpenTime, DateTime.Now);  //오늘,실시간
                Info.Today_Amount = PaySum.PAYMENT;
                Info.Today_Paid = PaySum.PAID;
                Info.Today_saveTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Info.Today_ForceAllUpdate = false;
                Info.Last_Sales_Date = dtOpenTime.ToString("yyyy-MM-dd");

                SaveLastUpdateInfo(Info);
                
                // Set only after success, so the next scheduled rebuild is timed from the end of
                // this one.
                m_Today_MakeFile_LastTime = DateTime.Now;

                SaveLog("Thread_MakeTodayStatsFile-2 : ");
            }
            catch(Exception e)
            {
                SaveLog(string.Format("Thread_MakeTodayStatsFile-Exception : {0}", e.ToString()));
            }

            // Clears the busy marker whether or not the build succeeded.
            if(m_thToday_MakeFile != null)
            {
                m_thToday_MakeFile = null;
            }

            SaveLog("Thread_MakeTodayStatsFile-3 : ");
        }

        /// <summary>
        /// Starts an upload of the today outbox when the upload gap has passed, the network is up,
        /// no rebuild or today upload is running, a token is held, and the folder has at least one
        /// file.
        /// </summary>
        private void SendTodayStats()
        {
            bool bSend = false;

            if(m_Send_LastTime.AddSeconds(m_iUploadTimeGap) < DateTime.Now)
            {
                bSend = true;
            }

            if(bSend == false)
            {
                return;
            }

            if (NetworkInterface.GetIsNetworkAvailable () == false)
            {
                return;
            }

            if (m_thToday_MakeFile != null)
            {
                if (m_thToday_MakeFile.IsAlive == true)
                {
                    return;
                }
            }

            if (m_thSendTodayStats != null)
            {
                if (m_thSendTodayStats.IsAlive == true)
                {
                    return;
                }
            }

            // SetServerToken only starts the login thread. This second check passes only if a
            // token has been stored in the meantime; otherwise the upload waits for a later tick.
            if (m_ServerToken == "")
            {
                SetServerToken();
                if (m_ServerToken == "")
                {
                    return;
                }
            }

            //보낼 파일들 : TODAY

            string strDir = GetSendFilePath(true);
            // Only the count matters here; the worker lists and orders the files again itself.
            List<string> filePaths = Directory.GetFiles(strDir).ToList();

            if (filePaths.Count > 0)
            {
                m_thSendTodayStats = new Thread(new ThreadStart(Thread_SendTodayStats));
                m_thSendTodayStats.Start();
            }
        }
        
        /// <summary>
        /// Sends up to m_iSendMaxFileCnt files from the today outbox. Empty files and files that
        /// parse to null are moved to the error folder and do not count toward the limit. Files of
        /// any other action type stay in place but do count. Each sent file is deleted or moved
        /// according to the server's reply in SendStatsInfoToServer.
        /// </summary>
        private void Thread_SendTodayStats()
        {
            string curFilePath = "";

            try
            {
                if (m_ServerToken == "")
                {
                    throw new Exception("Thread_SendTodayStats : server token is empty");
                }

                string strDir = GetSendFilePath(true);
                // Ordering by creation time sends the oldest snapshots first, so a later file of
                // the same kind reaches the server after an earlier one.
                List<string> filePaths = Directory.GetFiles(strDir).OrderBy(d => new FileInfo(d).CreationTime).ToList();

                int iCheck = 0;
                foreach (string filePath in filePaths)
                {
                    if (iCheck >= m_iSendMaxFileCnt)
                    {
                        break;
                    }

                    curFilePath = filePath;

                    string json = File.ReadAllText(filePath);
                    COwnerStatsFile osFile = JsonConvert.DeserializeObject<COwnerStatsFile>(json);

                    // The read and the parse come before this check, so JSON that cannot be parsed
                    // throws instead, and the catch below moves that file to the error folder.
                    if (string.IsNullOrEmpty(json) || osFile == null)
                    {
                        MoveFileToErrorFolder(filePath);
                        continue;
                    }

                    // Only TODAY files are sent from this folder. Each data type has its own
                    // route, and a file with an unmatched data type is neither sent nor moved.
                    switch (osFile.m_eActionType)
                    {
                        case EOwnerStatsActionType.TODAY:
                            {
                                switch (osFile.m_eDataType)
                                {
                                    case EOwnerStatsDataType.SALES_DATE:
                                        SendStatsInfoToServer("/sales-date/", osFile.m_sendDataObj, filePath);
                                        break;
                                    case EOwnerStatsDataType.SALES_GOODS:
                                        SendStatsInfoToServer("/sales-goods/sales-goods-list", osFile.m_sendDataObj, filePath);
                                        break;
                                    case EOwnerStatsDataType.SALES_HOUR:
                                        SendStatsInfoToServer("/sales-hour/sales-hour-list", osFile.m_sendDataObj, filePath);
                                        break;
                                    case EOwnerStatsDataType.SALES_ORDER_FROM:
                                        SendStatsInfoToServer("/sales-order-from/sales-order-from-list", osFile.m_sendDataObj, filePath);
                                        break;
                                    case EOwnerStatsDataType.SALES_REGION:
                                        SendStatsInfoToServer("/sales-order-region/sales-region-list", osFile.m_sendDataObj, filePath);
                                        break;
                                }
                                break;
                            }
                    }
                    iCheck++;
                }
                // Recorded only when the pass ends without an exception. After a failure the gap
                // test passes again on the next tick.
                m_Send_LastTime = DateTime.Now;
            }
            catch (Exception e)
            {
                SaveLog(string.Format("Thread_SendTodayStats : {0}", e.ToString()));
                // The file being handled when the exception occurred is moved to the error folder,
                // and the rest of the batch waits for the next pass. Any error during that move is
                // ignored.
                try
                {
                    if (!string.IsNullOrEmpty(curFilePath))
                    {
                        MoveFileToErrorFolder(curFilePath);
                    }
                }
                catch
                {

                }
            }

            if (m_thSendTodayStats != null)
            {
                m_thSendTodayStats = null;
            }
        }

        /// <summary>
        /// Passes the action type and order number to a new thread in a Hashtable. The thread is
        /// not stored, so nothing stops several trigger builds from running at once, and isRunning
        /// does not report them.
        /// </summary>
        private void MakeTriggerStatsFile(EOwnerStatsActionType eType, string strOrderNo = "")
        {
            Thread thTriggerStats = new Thread(new ParameterizedThreadStart(Thread_MakeTriggerStatsFile));

            Hashtable data = new Hashtable();
            data.Add("ACTION_TYPE", eType);
            data.Add("ORDER_NO", strOrderNo);

            thTriggerStats.Start(data);
        }

        /// <summary>
        /// Writes the closing or correction files, marks today's data for full replacement, saves
        /// that mark, and then tries to start the closing upload. TODAY writes nothing but still
        /// saves the info file and tries the upload. An unknown action type, or an empty order
        /// number for a correction, throws and is logged, and then neither step runs.
        /// </summary>
        private void Thread_MakeTriggerStatsFile(Object data)
        {
            try
            {
                Hashtable getData = (Hashtable)data;
                EOwnerStatsActionType eAction = (EOwnerStatsActionType)getData["ACTION_TYPE"];
                DaoBaseCRM thDao = new DaoBaseCRM();
                DateTime startTime;
                DateTime endTime;
                LastUpdateInfo Info = GetLastUpdateInfo();

                if (Info == null)
                {
                    Info = new LastUpdateInfo();
                }

                switch (eAction)
                {
                    case EOwnerStatsActionType.SALES_CLOSE:
                        {
                            // The closing period starts one second after the creation time of the
                            // entry at index 1 of this list, so that earlier closing's own instant
                            // is not counted again. With no list, or only one entry, a fixed early
                            // start time is used so that all earlier data falls in the range.
                            System.Collections.Generic.IList<SalesClose> AllSaleCloseData = thDao.SelectLastClosingDataTwo("");
                            if (AllSaleCloseData == null)
                            {
                                startTime = new DateTime(2014, 1, 1, 0, 0, 0);
                            }
                            else
                            {
                                List<SalesClose> SaleCloseDataList = AllSaleCloseData as List<SalesClose>;
                                if (SaleCloseDataList.Count > 1)
                                {
                                    startTime = SaleCloseDataList[1].CREATE_DATE.AddSeconds(1);
                                }
                                else
                                {
                                    startTime = new DateTime(2014, 1, 1, 0, 0, 0);
                                }
                            }

                            // No hourly file is produced for a closing. Info is passed as null
                            // because these builders read it only for TODAY.
                            SaveFile_SalesDate(thDao, startTime, eAction, null);
                            SaveFile_SalesGoods(thDao, startTime, eAction, null);
                            SaveFile_OrderFrom(thDao, startTime, eAction, null);
                            SaveFile_Region(thDao, startTime, eAction, null);
                            // Makes the next today rebuild bypass the no-change comparison and
                            // send the delete request with its payloads.
                            Info.Today_ForceAllUpdate = true;
                            break;
                        }

                    case EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE:
                        {
                            if (string.IsNullOrEmpty((string)getData["ORDER_NO"]))
                            {
                                throw new Exception("error : Thread_MakeTriggerStatsFile : order_no");
                            }

                            // The order's date locates two closing records: the one before it,
                            // which gives the start, and the one that contains it, which gives the
                            // end. An order number that is not found makes the next line throw,
                            // and the failure is logged.
                            Order od = thDao.SelectOrderByOrderID((string)getData["ORDER_NO"]);

                            //이번 주문이 속해있는 마감을 찾는다., 먼저 이 전 마감시간을 찾는다.
                            SalesClose scFindBefore = thDao.SalesStatusEx_SelectSaleCloseFromTime_Before(od.ORDER_DATE);

                            //이번 주문이 속해있는 마감을 찾는다., 약간 비효율적이지만 디테일 쿼리가 필요해서 두 번쓴다.
                            SalesClose scFindByDate = thDao.SalesStatusEx_SelectSaleCloseFromTime(od.ORDER_DATE);
                            if (scFindByDate == null)
                            {
                                //마감되지 않은 경우 -> 마감된거에 미치지 못하니 오늘과 같은 공식이다.
                                Info.Today_ForceAllUpdate = true;
                                // An order in the still-open period only needs today's data
                                // rebuilt, so the flag is set and no correction files are written.
                                break;
                            }

                            endTime = scFindByDate.CREATE_DATE;

                            //시작시간을 찾는다.
                            if (scFindBefore == null)
                            {
                                //앞으로 처리할 함수들이 BETWEEN해서 문제가 없음.. -- < and Days < 을 사용해야한다.
                                startTime = new DateTime(2014, 1, 1, 0, 0, 0);
                            }
                            else
                            {
                                startTime = scFindBefore.CREATE_DATE.AddSeconds(1);
                            }

                            // The four correction builders use the same window and the same
                            // closing record, and each writes into the trigger outbox.
                            SaveFile_SalesDate__Modify_ReSalesClose(thDao, scFindByDate, startTime, endTime);
                            SaveFile_SalesGoods__Modify_ReSalesClose(thDao, scFindByDate, startTime, endTime);
                            SaveFile_OrderFrom__Modify_ReSalesClose(thDao, scFindByDate, startTime, endTime);
                            SaveFile_Region__Modify_ReSalesClose(thDao, scFindByDate, startTime, endTime);
                            Info.Today_ForceAllUpdate = true;
                            break;
                        }

                    case EOwnerStatsActionType.TODAY:
                        break;

                    default:
                        throw new Exception("error: Thread_MakeTriggerStatsFile : not exist eActionType");
                }

                SaveLastUpdateInfo(Info);
                // Runs on this background thread. If a closing upload is already running, it
                // returns and the new files wait for a later Process tick.
                SendTriggerStats();
            }
            catch (Exception e)
            {
                SaveLog(string.Format("Thread_MakeTriggerStatsFile : {0}", e.ToString()));
            }
        }

        /// <summary>
        /// Starts the upload of the closing outbox when the network is up, no such upload runs, a
        /// token is held and the folder is not empty. Unlike the today upload, it has no time gap
        /// and does not check the rebuild thread, so it can start on any Process tick and after any
        /// trigger build.
        /// </summary>
        private void SendTriggerStats()
        {
            if (NetworkInterface.GetIsNetworkAvailable() == false)
            {
                return;
            }

            if (m_thSendTriggerStats != null)
            {
                if (m_thSendTriggerStats.IsAlive == true)
                {
                    return;
                }
            }

            if (m_ServerToken == "")
            {
                SetServerToken();
                if (m_ServerToken == "")
                {
                    return;
                }
            }

            //보낼 파일들 : SALES_CLOSE
            //보낼 파일들 : MODIFY_OR_RESALESCLOSE
            string strDir = GetSendFilePath(false);
            List<string> filePaths = Directory.GetFiles(strDir).ToList();

            if (filePaths.Count > 0)
            {
                m_thSendTriggerStats = new Thread(new ThreadStart(Thread_SendTriggerStats));
                m_thSendTriggerStats.Start();
            }
        }
        
        /// <summary>
        /// Sends up to m_iSendMaxFileCnt closing and correction files, oldest first, choosing the
        /// route from the action type and the data type. There is no hourly route here, and files
        /// of any other action type stay in the folder while still counting toward the limit. An
        /// exception ends the pass and is only logged, and the catch moves no file.
        /// </summary>
        private void Thread_SendTriggerStats()
        {
            try
            {
                if (m_ServerToken == "")
                {
                    throw new Exception("Thread_TriggerStats : server token is empty");
                }


                string strDir = GetSendFilePath(false);
                List<string> filePaths = Directory.GetFiles(strDir).OrderBy(d => new FileInfo(d).CreationTime).ToList();

                int iCheck = 0;
                foreach (string filePath in filePaths)
                {
                    if (iCheck >= m_iSendMaxFileCnt)
                    {
                        break;
                    }

                    string json = File.ReadAllText(filePath);
                    COwnerStatsFile osFile = JsonConvert.DeserializeObject<COwnerStatsFile>(json);

                    // Empty files and files that parse to null go to the error folder and do not
                    // count toward the limit.
                    if (string.IsNullOrEmpty(json) || osFile == null)
                    {
                        MoveFileToErrorFolder(filePath);
                        continue;
                    }

                    switch (osFile.m_eActionType)
                    {
                        case EOwnerStatsActionType.SALES_CLOSE:
                            {
                                switch (osFile.m_eDataType)
                                {
                                    case EOwnerStatsDataType.SALES_DATE:
                                        // Closing and correction payloads go to the same resource
                                        // groups as the today uploads, under the sale-close and
                                        // modify-sale-close endings.
                                        SendStatsInfoToServer("/sales-date/sale-close", osFile.m_sendDataObj, filePath);
                                        break;
                                    case EOwnerStatsDataType.SALES_GOODS:
                                        SendStatsInfoToServer("/sales-goods/sale-close", osFile.m_sendDataObj, filePath);
                                        break;
                                    case EOwnerStatsDataType.SALES_ORDER_FROM:
                                        SendStatsInfoToServer("/sales-order-from/sale-close", osFile.m_sendDataObj, filePath);
                                        break;
                                    case EOwnerStatsDataType.SALES_REGION:
                                        SendStatsInfoToServer("/sales-order-region/sale-close", osFile.m_sendDataObj, filePath);
                                        break;
                                }
                                break;
                            }
                        case EOwnerStatsActionType.MODIFY_OR_RESALESCLOSE:
                            {
                                switch (osFile.m_eDataType)
                                {
                                    case EOwnerStatsDataType.SALES_DATE:
                                        SendStatsInfoToServer("/sales-date/modify-sale-close", osFile.m_sendDataObj, filePath);
                                        break;
                                    case EOwnerStatsDataType.SALES_GOODS:
                                        SendStatsInfoToServer("/sales-goods/modify-sale-close", osFile.m_sendDataObj, filePath);
                                        break;
                                    case EOwnerStatsDataType.SALES_ORDER_FROM:
                                        SendStatsInfoToServer("/sales-order-from/modify-sale-close", osFile.m_sendDataObj, filePath);
                                        break;
                                    case EOwnerStatsDataType.SALES_REGION:
                                        SendStatsInfoToServer("/sales-order-region/modify-sale-close", osFile.m_sendDataObj, filePath);
                                        break;
                                }

                                break;
                            }
                    }
                    iCheck++;
                }
            }
            catch (Exception e)
            {
                SaveLog(string.Format("Thread_SendTriggerStats : {0}", e.ToString()));
            }

            if (m_thSendTriggerStats != null)
            {
                m_thSendTriggerStats = null;
            }
        }

        /// <summary>
        /// Appends one line to a log file named by the current date, but only if the log folder
        /// already exists; the folder is never created here, so nothing is logged until it exists.
        /// Every error is swallowed, so logging cannot break a caller. It is static and is called
        /// from every worker thread without locking.
        /// </summary>
        public static void SaveLog(string strContents)
        {
            try
            {
                string strDir = PathUtils.getStatsLogPath();
                if (Directory.Exists(strDir))
                {
                    string strFileName = string.Format("{0}-log.txt", DateTime.Now.ToString("yyyy-MM-dd"));
                    string strPath = Path.Combine(strDir, strFileName);

                    File.AppendAllText(strPath, strContents + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
