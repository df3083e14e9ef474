/*
 * Checks REST calls in two layers and runs the cloud sync operations that depend on those checks.
 * The HTTP layer passes only on status 200, and the body layer passes only when retcode is 1.
 * getResultMessage turns whichever layer failed into a user-facing text. The three do* operations
 * share one flow: call the API, return -1 on an HTTP failure, -2 on a retcode failure and -3 when
 * data is missing, then write to Settings.Data or the DAO and save. Any exception is logged and
 * returns -99, with the reason in error. callApiPostMultipart builds a multipart body in memory
 * before handing it to OpenApi.callApi.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.openapi;
using MELTETIX.ModooPos.App.openapi.acct;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// REST API 결과 판정과 multipart 업로드
    /// </summary>
    public static partial class ApiUtils
    {
        // 서버 응답 본문의 retcode 성공 값
        public const int RETCODE_SUCCESS = 1;

        /// <summary>
        /// HTTP 요청이 성공(200)했는지
        /// </summary>
        public static bool isSuccess<T>(RestApiResult<T> result)
        {
            // Any status other than 200 counts as failure, including other 2xx codes, and a null
            // result is also a failure.
            return result != null && result.StatusCode == HttpStatusCode.OK;
        }

        /// <summary>
        /// 서버가 처리에 성공(retcode)했는지
        /// </summary>
        public static bool isSuccess(AcctResponseBase response)
        {
            // A null body counts as failure, so callers can pass result.response without checking
            // it first; only the exact value 1 succeeds.
            return response != null && response.retcode == RETCODE_SUCCESS;
        }

        /// <summary>
        /// Picks the message by layer: a null result gives a fixed text, a 200 with an
        /// AcctResponseBase body gives the body's message, and anything else gives the transport
        /// message (or a generic text) followed by the numeric status, e.g. "timeout(408)".
        /// </summary>
        public static string getResultMessage<T>(RestApiResult<T> result)
        {
            if (result == null)
            {
                return "서버 응답이 없습니다.";
            }
            if (result.StatusCode == HttpStatusCode.OK && result.response is AcctResponseBase)
            {
                return getResultMessage(result.response as AcctResponseBase);
            }
            // A 200 whose body is not an AcctResponseBase also lands here and ends in "(200)".
            return string.Format("{0}({1})", string.IsNullOrEmpty(result.message) ? "서버 요청에 실패하였습니다." : result.message, (int)result.StatusCode);
        }

        public static string getResultMessage(AcctResponseBase response)
        {
            if (response == null)
            {
                return "서버 응답이 없습니다.";
            }
            // Appends the retcode, so message "denied" with retcode -5 becomes "denied(-5)"; a
            // null message gives just "(-5)".
            return string.Format("{0}({1})", response.message, response.retcode);
        }

        /// <summary>
        /// 파일 하나와 parameters 를 multipart/form-data 로 올리고 JSON 응답을 T 로 변환한다.
        /// </summary>
        public static RestApiResult<T> callApiPostMultipart<T>(Uri url, Dictionary<string, string> parameters, string filePathName, string fileParameterName, int timeout = 60)
        {
            // The boundary is the current tick count in hex after four dashes. Each part delimiter
            // adds two more, so the delimiter lines in the body start with six dashes.
            string boundary = "----" + DateTime.Now.Ticks.ToString("x");
            byte[] body;
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // Each text field becomes its own part ahead of the file part; with null
                    // parameters only the file is sent.
                    if (parameters != null)
                    {
                        foreach (KeyValuePair<string, string> parameter in parameters)
                        {
                            writeText(stream, string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n", boundary, parameter.Key, parameter.Value));
                        }
                    }
                    // The header carries only the file name without its directory, and the content
                    // type is always octet-stream whatever the file is.
                    writeText(stream, string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: application/octet-stream\r\n\r\n", boundary, fileParameterName, Path.GetFileName(filePathName)));
                    // Reads the whole file into memory; a missing or unreadable file throws here
                    // and is caught below, so no request is sent.
                    byte[] file = File.ReadAllBytes(filePathName);
                    stream.Write(file, 0, file.Length);
                    // The CRLF separates the file bytes from the closing delimiter, and the
                    // trailing "--" marks the end of the body.
                    writeText(stream, string.Format("\r\n--{0}--\r\n", boundary));
                    body = stream.ToArray();
                }
            }
            catch (Exception e)
            {
                Log.Error(string.Format("callApiPostMultipart {0} : {1}", url, e.Message));
                // A body that cannot be built is reported as status 417 with the exception text,
                // so isSuccess fails and getResultMessage shows "text(417)".
                return new RestApiResult<T>() { StatusCode = HttpStatusCode.ExpectationFailed, message = e.Message };
            }
            // The content type must repeat the same boundary string used in the body, or the
            // server cannot split the parts.
            return OpenApi.callApi<RestApiResult<T>, T>("POST", url, null, body, "multipart/form-data; boundary=" + boundary, timeout);
        }

        // 선결제 업체 공통코드 그룹
        private const string CODE_GROUP_PREPAID_COMPANY = "PREPAIDCOMPANY";

        /// <summary>
        /// 설정 데이터(설정 파일의 내용)를 클라우드에 백업한다.
        /// </summary>
        /// <returns>0 : 성공, 음수 : 실패 (error 에 사유)</returns>
        public static int doSettingBackupToServer(out string error)
        {
            // Stays null on the 0 path; every negative return sets it.
            error = null;
            try
            {
                // Uploads the entire current Settings.Data object wrapped in SettingSyncData.
                SettingSyncData settingSyncData = new SettingSyncData() { settings = Settings.Data };
                RestApiResult<UserSettingUploadResponse> result = Setting.postBackup(GlobalValue.LoginAuthorization, Settings.DeviceId, GlobalValue.ProductCode, settingSyncData);
                if (isSuccess(result) == false)
                {
                    error = getResultMessage(result);
                    return -1;
                }
                // A 200 response can still carry a failing retcode, which is why this is checked
                // separately and returns -2.
                if (isSuccess(result.response) == false)
                {
                    error = getResultMessage(result.response);
                    return -2;
                }
                // 마지막 설정 동기화 일시 : 서버가 백업을 저장한 시각
                Settings.Data.LastSyncDateTime = result.response.data?.update_date;
                // The return value of the backup does not depend on whether this save succeeds.
                Settings.save(false);
                return 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            // Reached only through the catch block.
            return -99;
        }

        /// <summary>
        /// 클라우드에 백업된 설정 데이터로 설정 파일을 바꾼다. 기기 아이디와 이 기기 DB 의 동기화 시각은 유지한다.
        /// </summary>
        /// <returns>0 : 성공, 음수 : 실패 (error 에 사유)</returns>
        public static int doSettingRestoreFromServer(string authorization, out string error)
        {
            error = null;
            try
            {
                // Uses the caller's authorization argument rather than
                // GlobalValue.LoginAuthorization.
                RestApiResult<UserSettingDownloadResponse> result = Setting.getRestore(authorization, GlobalValue.ProductCode);
                if (isSuccess(result) == false)
                {
                    error = getResultMessage(result);
                    return -1;
                }
                if (isSuccess(result.response) == false)
                {
                    error = getResultMessage(result.response);
                    return -2;
                }
                // A missing link anywhere in data, user_setting_json or settings yields null and
                // ends with -3.
                SettingsData settings = result.response.data?.user_setting_json?.settings;
                if (settings == null)
                {
                    error = "클라우드에 백업된 설정 데이터가 없습니다.";
                    return -3;
                }

                // Copies these three device-local values into the downloaded object before the
                // swap, so the restore keeps this device's id and its sync times.
                settings.DeviceId = Settings.Data.DeviceId;
                settings.LastSyncDateTime = Settings.Data.LastSyncDateTime;
                settings.LastSyncPrepaidCompanyDateTime = Settings.Data.LastSyncPrepaidCompanyDateTime;
                // Memory is replaced before the save, so on -11 the process already runs with the
                // restored settings even though the file was not written.
                Settings.Data = settings;
                if (Settings.save(false) < 0)
                {
                    error = "설정 파일을 저장할 수 없습니다.";
                    return -11;
                }
                return 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }

        /// <summary>
        /// 서버의 선결제 업체 목록으로 선결제 업체 공통코드(PREPAIDCOMPANY)를 다시 만든다.
        /// </summary>
        /// <returns>저장한 업체 수, 음수 : 실패 (error 에 사유)</returns>
        public static int doSyncPrepaidCompanyFromServer(string authorization, DaoBaseCRM dao, out string error)
        {
            error = null;
            try
            {
                RestApiResult<PrepaidCompanyResponse> result = Information.getPrepaidCompany(authorization);
                if (isSuccess(result) == false)
                {
                    error = getResultMessage(result);
                    return -1;
                }
                if (isSuccess(result.response) == false)
                {
                    error = getResultMessage(result.response);
                    return -2;
                }
                PrepaidCompanyData data = result.response.data;
                if (data == null)
                {
                    error = "선결제 업체 정보를 확인 할 수 없습니다.";
                    return -3;
                }

                // The whole group is cleared first and then refilled. If an insert fails, -12 is
                // returned and the group keeps only the rows inserted so far.
                if (dao.DeleteCommonCodeByGroup(CODE_GROUP_PREPAID_COMPANY) < 0)
                {
                    error = "선결제 업체 정보를 삭제 할 수 없습니다.";
                    return -11;
                }
                int count = 0;
                // A null list is treated as empty: the group ends up empty and 0 is returned,
                // which counts as success.
                foreach (PrepaidCompanyItemData item in data.prepaid_list ?? new List<PrepaidCompanyItemData>())
                {
                    // Null items and items with an empty code_id are skipped and not counted; five
                    // items with one blank code return 4.
                    if (string.IsNullOrEmpty(item?.code_id))
                    {
                        continue;
                    }
                    if (dao.InsertCommonCode(CODE_GROUP_PREPAID_COMPANY, item.code_id, item.code_name) == false)
                    {
                        error = string.Format("선결제 업체 정보를 저장할 수 없습니다.({0})", item.code_name);
                        return -12;
                    }
                    count++;
                }

                // 로그인 프로필의 prepaid_update_date 와 비교하는 기준 시각
                string updateDate = GlobalValue.ProfileData?.prepaid_update_date;
                // Prefers the profile's date and falls back to the list's last_update_date when
                // there is no profile or its date is empty.
                Settings.Data.LastSyncPrepaidCompanyDateTime = string.IsNullOrEmpty(updateDate) ? data.last_update_date : updateDate;
                Settings.save(false);
                return count;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }

        private static void writeText(Stream stream, string text)
        {
            // Every header and field is written as UTF-8, so non-ASCII names and values reach the
            // server as UTF-8 bytes.
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
