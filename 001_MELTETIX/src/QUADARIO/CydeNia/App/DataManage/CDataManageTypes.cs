/*
 * Holds the constants, request and response shapes, and shared helpers for cloud backup and
 * restore. The request classes are serialized to JSON and posted to the endpoints named in
 * DataManageConst under the base from GetCloudBackupAPIURL, and every reply is read as a
 * CDMResponse. CDMException carries a message plus an error flag that ShowMsgBox uses to pick the
 * kind of message box. The static helpers read the last backup time, test user idle time, build
 * the API URL, check free space on drive C and compare version strings.
 */
using System;
using System.IO;
using QUADARIO.CydeNia.App.Utils;
using System.IO.Compression;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.common;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.prvision;
using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.DataManage
{
    public class DataManageConst
    {
        /// <summary>
        /// Time settings are in minutes; 1440 minutes is 24 hours.
        /// </summary>
        public const int CLOUD_BACKUP_CHECK_INTERVAL = 5;//minute
        public const int CLOUD_BACKUP_MIN_TIME = 1440;//minute
        public const string LOCAL_DB_CLOUD_BACKUP_LAST_TIME = "LOCAL_DB_CLOUD_BACKUP_LAST_TIME";
        public const int CLOUD_BACKUP_TOAST_TIME = 4320;//minute, 3일
        public const int TOAST_TIME_NOTIFY_CLOUD_BACKUP = 1;//minute, 테스트용 토스트 확인 시간
        public const string LOCAL_DB_TOAST_TIME_NOTIFY_CLOUD_BACKUP = "LOCAL_DB_TOAST_TIME_NOTIFY_CLOUD_BACKUP";
        public const int TOAST_TIME_ETC_NOTIFY = 1;//minute, 테스트용 토스트 확인 시간
        public const string LOCAL_DB_TOAST_TIME_ETC_NOTIFY = "LOCAL_DB_TOAST_TIME_ETC_NOTIFY";
        
        public const string URL_REQ_CB_START = "v01_ReqCBStart";
        public const string URL_REQ_CB_UPLOAD = "v01_ReqCBUpload";
        public const string URL_REQ_CB_CANCEL = "v01_ReqCBCancel";

        public const string URL_REQ_CR_START = "V01_ReqCRStart";
        public const string URL_REQ_CR_CER_NUMBER = "V01_ReqCRCerNumber";
        public const string URL_REQ_CR_CHECK_CER_NUMBER = "V01_ReqCRCheckCerNumber";
        public const string URL_REQ_CR_DOWNLOAD = "v01_ReqCRDownload";
        public const string URL_REQ_CR_COMPLETE = "v01_ReqCRComplete";
        public const string URL_REQ_CR_CANCEL = "v01_ReqCRCancel";

        public const string URL_REQ_LOGIN_BACKUP_INFO = "v01_ReqBackupInfo";

        public const string CB_TEMP_FILE_NAME_UPLOAD = "MyBellTempUp.tmp";//업로드 시 임시 파일
        public const string CB_TEMP_FILE_NAME_DOWNLOAD = "MyBellTempDown.tmp";//다운로드 시 임시 파일
        public const string CB_TEMP_FILE_NAME_DECOMPRESS = "MyBellTempDecomp.tmp";//압축 해제 시 임시 파일
        public const string CB_TEMP_FILE_NAME_ORIGIN_RENAME_DB = "MyBellTempOriginRen.tmp";//교체 전 원본
        /// <summary>
        /// Leading marker of a successful restore download. The restore code compares the first
        /// bytes of the body, read as UTF-8, with this text and strips them before decompression.
        /// </summary>
        public const string MYBELL_CB_DOWNLOAD_FILE_HEADER = "@@##777##@@!";
    }

    //Cloud backup (use only)
    public class CCloudBackupInfo
    {
        public ECLOUD_BACKUP_STATUS m_eCloudBackupStatus = ECLOUD_BACKUP_STATUS.NONE;

        public bool m_bAuto = false;//Auto       

        public string m_strTicketKey = "";
    }

    public class CCompressInfo
    {
        public long lgMaxVal;
        public long lgCurVal;
        public FormDataManage_CloudBackup frmCB = null;
    }

    public class CReqStartCloudBackup
    {
        public string userID;
        public string isAuto;
        public string clientVersion;
    }

    public class CReqCancelCloudBackup
    {
        public string userID;
        public string isAuto;
        public string clientVersion;
        public string ticketKey;
        public string cancelCause;
    }

    //Cloud Restore (Use only)
    public class CCloudRestoreInfo
    {
        public ECLOUD_RESTORE_STATUS m_eCloudRestoreStatus = ECLOUD_RESTORE_STATUS.NONE;

        public string m_strCerNo = "";

        /// <summary>
        /// Size of the file after decompression; the decompress worker divides the bytes written by
        /// this value to get the progress percentage.
        /// </summary>
        public long m_lgOriginFileSize;
    }

    public class CDeCompressInfo
    {
        public long lgMaxVal;
        public long lgCurVal;
        public FormDataManage_CloudRestore frmCR = null;
    }

    public class CReqCloudRestoreStart
    {
        public string userID;
        public string clientVersion;
    }

    public class CReqCloudRestoreCerNo
    {
        public string userID;
        public string clientVersion;
    }

    public class CReqCloudRestoreCheckCerNo
    {
        public string userID;
        public string cerNo;
    }

    public class CReqCloudRestoreComplete
    {
        public string userID;
        public string cerNo;
    }

    public class CReqCloudRestoreCancel
    {
        public string userID;
        public string cerNo;
    }

    public class CReqLoginBackupInfo
    {
        public string userID;
    }

    public class CDMResponse
    {
        /// <summary>
        /// Text value; callers convert it to an int to compare with ESERVER_RES.
        /// </summary>
        public string resCode { get; set; }
        public string msg { get; set; }
        public Dictionary<string, string> data { get; set; }
    }

    public class CDMException : Exception
    {
        public bool m_bErr = false;
        public string m_Message = "";
        /// <summary>
        /// The text is kept in m_Message and not passed to the base constructor, so
        /// Exception.Message does not carry it; ShowMsgBox reads m_Message.
        /// </summary>
        public CDMException(string msg, bool bErr)
        {
            m_Message = msg;
            m_bErr = bErr;
        }

        /// <summary>
        /// Only an exact CDMException is shown by its flag, as Error when m_bErr is true and Inform
        /// otherwise. Every other type, subclasses included, goes to ShowException, which is also
        /// the fallback if showing fails.
        /// </summary>
        public static void ShowMsgBox(Exception ex)
        {
            try
            {
                Type tEx = ex.GetType();
                if (tEx == typeof(CDMException))
                {
                    CDMException dmEx = (CDMException)ex;
                    if (dmEx.m_bErr == true)
                    {
                        MsgBox.Error(dmEx.m_Message);
                    }
                    else
                    {
                        MsgBox.Inform(dmEx.m_Message);
                    }
                }
                else
                {
                    MsgBox.ShowException(ex);
                }
            }
            catch (Exception e)
            {
                MsgBox.ShowException(e);
            }
        }
    }

    public class CDataManageCommonStatic
    {
        /// <summary>
        /// Returns true and sets refDateTime only when the stored setting is non-empty and parses
        /// with DateTime.Parse. On an empty value or any exception, the ref value keeps what the
        /// caller passed.
        /// </summary>
        public static bool GetLastModifyTime(DaoBaseCRM Dao, ref DateTime refDateTime)
        {
            try
            {
                string strDBTime = FormMain.GetAppDBSetting(Dao, DataManageConst.LOCAL_DB_CLOUD_BACKUP_LAST_TIME);
                if (!string.IsNullOrEmpty(strDBTime))
                {
                    refDateTime = DateTime.Parse(strDBTime);
                    return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        //사용자 Idle전용(최상위)
        public static bool IsIdleTime()
        {
            // 5 * 60 * 1000 = 300,000 milliseconds, so five minutes without input counts as idle.
            if (Win32_API.Win32.GetIdleTime() >= (5 * 60 * 1000))//5분, 강제 업로드
            {
                return true;
            }

            return false;
        }

        public static string GetCloudBackupAPIURL()
        {
            // The path starts with a slash, so it replaces any path in the provisioned backup
            // address and keeps only its scheme, host and port. The trailing slash lets endpoint
            // names be appended directly.
            var strURL = new Uri(new Uri(ProvisionManager.Provision.backup), "/CRM_API/cydenia/").AbsoluteUri;
            return strURL;
        }

        //용량체크
        public static string CheckDriveSpace()
        {
            long lgDriveFreeSpace = CommonUtil.GetTotalFreeSpace("c");
            if (lgDriveFreeSpace <= 0)
            {
                return "C드라이브 용량을 확인 할 수가 없습니다.";
            }

            //toDB
            string dbFilePath = PathUtils.getDbFile();
            FileInfo dbFile = new FileInfo(dbFilePath);
            // FileInfo.Length throws if the database file is missing; nothing here catches it.
            long lgDBSize = dbFile.Length;

            // Example: a 50 MB database needs 50 + 100 = 150 MB free. The message divides by
            // 1,048,576 and truncates to whole megabytes.
            long lgRquireFreeSpace = lgDBSize + (1024 * 1024 * 100);//DB 사이즈 + 100MB 여유;
            if (lgDriveFreeSpace < lgRquireFreeSpace)
            {
                return $"작업을 시작 하려면 C드라이브의 사용 가능한 공간이 {lgRquireFreeSpace / (1024 * 1024)}M 필요 합니다.";
            }

            return "";
        }

        public static string CheckDriveSpaceWithFileLen(long lgFileLen, long lgExtFileLen = 0)
        {
            // Returns an empty string when space is enough and a message otherwise. A zero or
            // negative file length is reported before the drive is read.
            if (lgFileLen <= 0)
            {
                return "C드라이브 용량을 확인 할 수가 없습니다.(1)";
            }

            long lgDriveFreeSpace = CommonUtil.GetTotalFreeSpace("c");
            if (lgDriveFreeSpace <= 0)
            {
                return "C드라이브 용량을 확인 할 수가 없습니다.(2)";
            }

            // Example: a 200 MB file plus 50 MB extra needs 350 MB free.
            long lgRequireFreeSpace = lgFileLen + lgExtFileLen + (1024 * 1024 * 100);//DB 사이즈 + 100MB 여유;
            if (lgDriveFreeSpace < lgRequireFreeSpace)
            {
                return $"작업을 시작 하려면 C드라이브의 사용 가능한 공간이 {lgRequireFreeSpace / (1024 * 1024)}M 필요 합니다.";
            }

            return "";
        }

        public static int CompareAppVersion(string v1, string v2)
        {
            // System.Version compares each part as a number, so 1.2.10 against 1.2.9 gives a
            // positive result. Strings that do not parse as a version throw.
            Version _v1 = new Version(v1);
            Version _v2 = new Version(v2);

            int nCompared = _v1.CompareTo(_v2);
            return nCompared;
        }
    }
}
