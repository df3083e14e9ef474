/*
 * Holds the service addresses the app uses. They come either from built-in defaults or from a
 * provisioning JSON response. Four more addresses are derived from acct. Both getDefault and
 * deserializeJson end by calling updateRuntime, so every instance they return has those derived
 * addresses computed from its acct. From outside, only nor_url can change after creation, through
 * setNorUrl.
 */
using System;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.prvision
{
    public class ProvisionData
    {
        /// <summary>
        /// The attribute lets Json.NET assign these private setters. The four derived properties
        /// below carry no attribute, so JSON never sets them.
        /// </summary>
        [JsonProperty]
        public string acct { get; private set; }
        [JsonProperty]
        public string backup { get; private set; }
        [JsonProperty]
        public string board { get; private set; }
        [JsonProperty]
        public string create_date { get; private set; }
        [JsonProperty]
        public string dar { get; private set; }
        [JsonProperty]
        public string download { get; private set; }
        [JsonProperty]
        public string ereceipt { get; private set; }
        [JsonProperty]
        public string juso { get; private set; }
        [JsonProperty]
        public string map { get; private set; }
        [JsonProperty]
        public string msg { get; private set; }
        [JsonProperty]
        public string osp { get; private set; }
        [JsonProperty]
        public string patch { get; private set; }
        [JsonProperty]
        public string product { get; private set; }
        [JsonProperty]
        public string remote { get; private set; }
        [JsonProperty]
        public string socket { get; private set; }
        [JsonProperty]
        public string stat { get; private set; }
        [JsonProperty]
        public string support { get; private set; }
        [JsonProperty]
        public string text { get; private set; }

        [JsonProperty]
        public string reward { get; private set; }

        // 통합 매출 서버 (매출자료 업로드)
        [JsonProperty]
        public string sales_data { get; private set; }
        
        [JsonProperty]
        public string nor_url { get; private set; }

        [JsonProperty]
        public string nor_socket_url { get; private set; }

        /// <summary>
        /// Only updateRuntime sets these. They stay null when acct is null or not an absolute URI.
        /// </summary>
        public string CKEDITOR_URL { get; private set; }
        public string CKEDITORVIEWER_URL { get; private set; }
        // 기존 API (메서드 이름을 뒤에 붙여 호출)
        public string CYDENIA_API_URL { get; private set; }
        public string CYDENIA_API_GRPURL { get; private set; }

        /// <summary>
        /// Fields left out of this initializer, such as ereceipt and text, stay null in the default
        /// set.
        /// </summary>
        public static ProvisionData getDefault()
        {
            ProvisionData __data = new ProvisionData()
            {
                acct = "http://api.service.example/",
                backup = "http://backup.hosting.example",
                board = "",
                create_date = "",
                dar = "",
                download = "http://download.company.example",
                juso = "http://juso.service.example",
                map = "http://mapapp.company.example",
                msg = "",
                osp = "http://osp.service.example/",
                patch = "http://company.example/update/?",
                product = null,
                remote = "https://www.service.example/remote-support",
                reward = "http://reward.service.example",
                sales_data = "http://salesdata.example",
                socket = "snipe.company.example",
                stat = "http://ownerapi.company.example/api/v1",
                support = "http://www.company.example/support/",
                nor_url = "https://nor.service.example",
                nor_socket_url = "wss://nor.service.example:7788",
            };
            // The default acct ends in a slash, so each derived address is that host path with the
            // relative path appended, e.g. ckeditor/ckeditor.html.
            __data.updateRuntime();

            return __data;
        }

        /// <summary>
        /// Returns null rather than throwing when the text is null, malformed or parses to nothing,
        /// and logs any exception. ProvisionManager treats null as a failed server.
        /// </summary>
        public static ProvisionData deserializeJson(string json)
        {
            try
            {
                Log.Info(json);
                ProvisionData __data = JsonConvert.DeserializeObject<ProvisionData>(json);
                if (__data != null)
                {
                    // Only these four keys get a fallback when missing or empty. Other missing
                    // keys stay null, even those that getDefault fills.
                    if (string.IsNullOrEmpty(__data.reward))
                        __data.reward = "http://reward.service.example";

                    if (string.IsNullOrEmpty(__data.sales_data))
                        __data.sales_data = "http://salesdata.example";

                    if (string.IsNullOrEmpty(__data.nor_url))
                        __data.nor_url = "https://nor.service.example";

                    if (string.IsNullOrEmpty(__data.nor_socket_url))
                        __data.nor_socket_url = "wss://nor.service.example:7788";

                    // Runs after the fallbacks so the derived addresses follow the acct just
                    // parsed.
                    __data.updateRuntime();
                    return __data;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Provision", ex);
            }

            return null;
        }

        void updateRuntime()
        {
            try
            {
                Uri u = new Uri(acct);
                this.CKEDITOR_URL = new Uri(u, "ckeditor/ckeditor.html").AbsoluteUri;
                this.CKEDITORVIEWER_URL = new Uri(u, "ckeditor/ckeditor_viewer.html").AbsoluteUri;
                this.CYDENIA_API_URL = new Uri(u, "cydenia/api/").AbsoluteUri;
                this.CYDENIA_API_GRPURL = new Uri(u, "cydenia/api/group/").AbsoluteUri;
            }
            catch (Exception ex)
            {
                Log.Error("Provision", ex);
            }
        }
        
        /// <summary>
        /// Changes nor_url only. The derived properties depend on acct alone, so nothing is
        /// recomputed.
        /// </summary>
        public void setNorUrl(string url)
        {
            this.nor_url = url;
        }
    }
}
