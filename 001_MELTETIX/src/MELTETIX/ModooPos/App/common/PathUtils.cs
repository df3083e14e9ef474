/*
 * Builds every file and folder path the program uses from two roots: the startup folder for
 * shipped files, and a folder under the user's documents for data. The methods only combine
 * strings with Path.Combine, so nothing is created or checked on disk except in
 * CreateCBTempFolder. Content-folder paths are nested, so changing getContentsPath or getStatsPath
 * moves everything built from them.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 프로그램이 쓰는 폴더와 파일 경로.
    /// 데이터(DB, 설정, 로그, 임시파일)는 내 문서 아래 컨텐츠 폴더에, 배포 파일(이미지, sql, DB 템플릿)은 실행 폴더에 있다.
    /// </summary>
    public static class PathUtils
    {
        /// <summary>
        /// The folder name goes under the documents folder. The database and settings file names
        /// here are shared by the template and data paths.
        /// </summary>
        private const string CONTENTS_FOLDER = "ModooPos";
        private const string DB_FILE = "ModooPos.db";
        private const string SETTINGS_FILE = "settings.json";

        #region 실행 폴더
        /// <summary>
        /// name must not be null, since Replace is called on it. For example, menu\a.png becomes
        /// menu/a.png where the separator is '/'.
        /// </summary>
        public static string getImageFile(string name)
        {
            // GDI+ (libgdiplus) 는 '\\' 경로를 모르므로 이 OS 의 구분자로 바꾼다.
            return Path.Combine(Application.StartupPath, "resources", "images", name.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Unlike getImageFile, the name is used unchanged, and the folder sits directly under the
        /// startup folder.
        /// </summary>
        public static string getLegacyImageFile(string name)
        {
            return Path.Combine(Application.StartupPath, "images", name);
        }

        public static string getSqlFile(string name)
        {
            return Path.Combine(Application.StartupPath, "sql", name);
        }

        public static string getTemplateDbFile()
        {
            return Path.Combine(Application.StartupPath, "db", DB_FILE);
        }
        #endregion

        #region 컨텐츠 폴더
        public static string getContentsPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), CONTENTS_FOLDER);
        }

        /// <summary>
        /// Returns the same value as getContentsPath, under a differently cased name.
        /// </summary>
        public static string GetContentsPath()
        {
            return getContentsPath();
        }

        public static string getDbFile()
        {
            return Path.Combine(getContentsPath(), DB_FILE);
        }

        public static string getSettingsFile()
        {
            return Path.Combine(getContentsPath(), SETTINGS_FILE);
        }

        public static string getLogPath()
        {
            return Path.Combine(getContentsPath(), "log");
        }

        public static string getTempPath()
        {
            return Path.Combine(getContentsPath(), "temp");
        }

        // 클라우드 백업용 임시 폴더
        public static string GetCBTempFolder()
        {
            return Path.Combine(getTempPath(), "cloud_backup");
        }

        // 클라우드 백업용 임시 폴더를 (없으면) 만들고 그 경로를 돌려준다.
        public static string CreateCBTempFolder()
        {
            // CreateDirectory also creates missing parents, so the contents and temp folders need
            // not exist beforehand.
            string folder = GetCBTempFolder();
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }
        #endregion

        #region 점주 통계
        /// <summary>
        /// Like the other path getters, the stats and sales-data folders are only named here, and
        /// callers must create them.
        /// </summary>
        public static string getStatsPath()
        {
            return Path.Combine(getContentsPath(), "stats");
        }

        public static string getStatsLogPath() { return Path.Combine(getStatsPath(), "log"); }
        public static string getStatsBackupPath() { return Path.Combine(getStatsPath(), "backup"); }
        public static string getStatsErrorPath() { return Path.Combine(getStatsPath(), "error"); }
        public static string getStatsTodaySendPath() { return Path.Combine(getStatsPath(), "today_send"); }
        public static string getStatsTriggerSendPath() { return Path.Combine(getStatsPath(), "trigger_send"); }
        public static string getStatsLastUpdateInfoFile() { return Path.Combine(getStatsPath(), "last_update_info.json"); }
        #endregion

        #region 매출 데이터
        public static string getGetSalesDataRoot() { return Path.Combine(getContentsPath(), "sales_data"); }
        public static string getGetUploadSalesDataPath() { return Path.Combine(getGetSalesDataRoot(), "upload"); }
        public static string getSalesDataBackupPath() { return Path.Combine(getGetSalesDataRoot(), "backup"); }
        public static string getSalesDataErrorPath() { return Path.Combine(getGetSalesDataRoot(), "error"); }
        #endregion

        #region 다운로드
        public static string getDownloadImagePath() { return Path.Combine(getContentsPath(), "download", "images"); }
        public static string getDownloadSoundPath() { return Path.Combine(getContentsPath(), "download", "sounds"); }
        public static string getDownloadImageFilePathName(string fileName) { return Path.Combine(getDownloadImagePath(), fileName); }
        public static string getDownloadSoundFilePathName(string fileName) { return Path.Combine(getDownloadSoundPath(), fileName); }

        /// <summary>
        /// 다운로드 주소(URL)의 파일 이름. 주소가 아니면 그대로 파일 이름으로 본다.
        /// </summary>
        public static string getDownloadFileName(string url)
        {
            // Null or empty input gives an empty name rather than throwing.
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }
            Uri uri;
            // An absolute URI is reduced to its LocalPath, which drops any query string, and then
            // the last segment is taken. A URI whose path is /files/a.png with query v=2 gives
            // a.png. Anything that does not parse as absolute, such as a.png, is treated as a path
            // itself.
            return Path.GetFileName(Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.LocalPath : url);
        }
        #endregion
    }
}
