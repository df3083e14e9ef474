/*
 * Backs up and restores a device's settings on the account server, keyed by product code.
 * postBackup wraps the device id, product code and settings object into one JSON request.
 * getRestore fetches the stored data for a product code. Both use the provision acct address and
 * the caller's authorization token.
 */
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.prvision;
using Newtonsoft.Json;
using System;

namespace MELTETIX.ModooPos.App.openapi.acct
{
    /// <summary>
    /// 설정 데이터 클라우드 백업/복원 API
    /// </summary>
    public class Setting
    {
        /// <summary>
        /// 설정 백업 요청
        /// </summary>
        public class SettingBackupRequest
        {
            [JsonProperty("device_id")]
            public string device_id { get; set; }
            [JsonProperty("product_code")]
            public string product_code { get; set; }
            /// <summary>
            /// The settings object is serialized as a nested JSON value inside the request, not as
            /// a string.
            /// </summary>
            [JsonProperty("user_setting_json")]
            public SettingSyncData user_setting_json { get; set; }
        }

        /// <summary>
        /// 설정 데이터를 계정(제품별)의 백업으로 저장
        /// </summary>
        public static RestApiResult<UserSettingUploadResponse> postBackup(string authorization, string device_id, string product_code, SettingSyncData settingSyncData)
        {
            SettingBackupRequest request = new SettingBackupRequest()
            {
                device_id = device_id,
                product_code = product_code,
                user_setting_json = settingSyncData,
            };
            // Passing the request object, not a string, makes toJsonBytes serialize it with the
            // JsonProperty names above.
            return OpenApi.callApiPostJson<UserSettingUploadResponse>(
                new Uri(new Uri(ProvisionManager.Provision.acct), "setting/backup"),
                OpenApi.authorizationHeader(authorization), request, 60);
        }

        /// <summary>
        /// 계정(제품별)에 백업된 설정 데이터
        /// </summary>
        public static RestApiResult<UserSettingDownloadResponse> getRestore(string authorization, string product_code)
        {
            return OpenApi.callApiGet<UserSettingDownloadResponse>(
                new Uri(new Uri(ProvisionManager.Provision.acct), string.Format("setting/restore/{0}", Uri.EscapeDataString(product_code ?? string.Empty))),
                OpenApi.authorizationHeader(authorization), 60);
        }
    }
}
