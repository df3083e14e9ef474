/*
 * Sends a diagnostic report to a remote HTTP endpoint as a JSON POST. requestDiagnose does the
 * whole exchange on the calling thread and turns every outcome into a status code.
 * requestDiagnoseAsync runs that same call on a BackgroundWorker and does not wait for it. The
 * per-app wrappers at the end fix CATEGORY to "DeliveryAppOrderAnalysis" and set only
 * CATEGORY_SUB, so each delivery app's errors can be told apart on the receiving side.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;

using Newtonsoft.Json;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis
{
    public class RequestDiagnoseAPI
    {
        /// <summary>
        /// Returns 0 once any response has been received, whether or not its status is OK and
        /// whatever its body holds. Returns -99 when anything in the block throws, including a null
        /// DATA or uri, a network failure, or an HTTP error status, because
        /// HttpWebRequest.GetResponse raises WebException for those.
        /// </summary>
        public static int requestDiagnose(Uri uri, string authorization, string CATEGORY, string CATEGORY_SUB, string USER_ID, byte[] DATA, string VERSION_APP, string VERSION_MODULE, string MAC_ADDR, string NOTICE_SET = "email", string DESCRIPTION = null)
        {
            try
            {
                // DATA is first turned into Base64 text, and that text is then stored as UTF-8
                // bytes in the model. Whatever reads the report must undo both steps to recover
                // the original bytes.
                var json = JsonConvert.SerializeObject(new Model.RequestDiagnose
                {
                    CATEGORY = CATEGORY,
                    CATEGORY_SUB = CATEGORY_SUB,
                    USER_ID = USER_ID,
                    DATA = UTF8Encoding.UTF8.GetBytes(Convert.ToBase64String(DATA)),
                    VERSION_APP = VERSION_APP,
                    VERSION_MODULE = VERSION_MODULE,
                    MAC_ADDR = MAC_ADDR,
                    NOTICE_SET = NOTICE_SET,
                    DESCRIPTION = DESCRIPTION
                });

                Byte[] bytes = UTF8Encoding.UTF8.GetBytes(json);

                // ContentLength is set from the encoded byte count, not from json.Length. The two
                // differ whenever the JSON holds non-ASCII text, and a mismatch would make the
                // request stream reject or cut short the body.
                var request = (HttpWebRequest)WebRequest.Create(uri);
                request.ContentType = "application/json; charset=UTF-8";
                request.ContentLength = (long)bytes.Length;
                request.Method = "POST";
                request.Headers.Add("Authorization", authorization);
                System.IO.Stream requestStream = request.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();

                // The response body is read and deserialized only for an OK status. Its content
                // does not affect the return value, which is 0 on this path either way.
                var response = (HttpWebResponse)request.GetResponse();
                if (string.Compare(response.StatusCode.ToString(), "OK", true) == 0)
                {
                    using (System.IO.Stream stream = response.GetResponseStream())
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        var responsed = reader.ReadToEnd().Trim();
                        var jsonResult = JsonConvert.DeserializeObject<Model.JsonResultDiagnose>(responsed);
                    }
                }

                return 0;
            }
            catch(Exception)
            {
            }

            // Reached only through the catch above.
            return -99;
        }

        /// <summary>
        /// Returns 0 as soon as the worker has been started, before the request is sent, so the
        /// caller never learns whether the report arrived. The return value of requestDiagnose is
        /// dropped, and the worker's own catch swallows any exception. -99 comes back only if
        /// creating or starting the worker throws. The DATA array is captured by reference, so a
        /// caller that changes it after this call can change what gets sent.
        /// </summary>
        public static int requestDiagnoseAsync(Uri uri, string authorization, string CATEGORY, string CATEGORY_SUB, string USER_ID, byte[] DATA, string VERSION_APP, string VERSION_MODULE, string MAC_ADDR, string NOTICE_SET = "email", string DESCRIPTION = null)
        {
            try
            {
                var worker = new BackgroundWorker();

                worker.DoWork += delegate (object s, DoWorkEventArgs a)
                {
                    try
                    {
                        RequestDiagnoseAPI.requestDiagnose(uri, authorization, CATEGORY, CATEGORY_SUB, USER_ID, DATA, VERSION_APP, VERSION_MODULE, MAC_ADDR, NOTICE_SET, DESCRIPTION);
                    }
                    catch(Exception)
                    {
                    }
                };

                // The completion handler is empty, so nothing runs on the caller's side once the
                // request finishes.
                worker.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs a)
                {
                };

                worker.RunWorkerAsync();

                return 0;
            }
            catch (Exception)
            {
            }
            return -99;
        }
        #region 배민 오류 요청
        /// <summary>
        /// Each wrapper in these regions differs from the others only in its CATEGORY_SUB value,
        /// and the return value is that of requestDiagnoseAsync.
        /// </summary>
        public static int requestDiagnoseAsyncBaeminSerial(Uri uri, string authorization, string USER_ID, byte[] DATA, string VERSION_APP, string VERSION_MODULE, string MAC_ADDR, string NOTICE_SET = "email", string DESCRIPTION = null)
            => RequestDiagnoseAPI.requestDiagnoseAsync(uri, authorization, "DeliveryAppOrderAnalysis", "BaeminSerial", USER_ID, DATA, VERSION_APP, VERSION_MODULE, MAC_ADDR, NOTICE_SET, DESCRIPTION);

        #endregion
        #region 요기요 오류 요청
        public static int requestDiagnoseAsyncYogiyoSerial(Uri uri, string authorization, string USER_ID, byte[] DATA, string VERSION_APP, string VERSION_MODULE, string MAC_ADDR, string NOTICE_SET = "email", string DESCRIPTION = null)
            => RequestDiagnoseAPI.requestDiagnoseAsync(uri, authorization, "DeliveryAppOrderAnalysis", "YogiyoSerial", USER_ID, DATA, VERSION_APP, VERSION_MODULE, MAC_ADDR, NOTICE_SET, DESCRIPTION);
        #endregion
        #region 쿠팡이츠 오류 요청
        public static int requestDiagnoseAsyncCoupangEatsSerial(Uri uri, string authorization, string USER_ID, byte[] DATA, string VERSION_APP, string VERSION_MODULE, string MAC_ADDR, string NOTICE_SET = "email", string DESCRIPTION = null)
            => RequestDiagnoseAPI.requestDiagnoseAsync(uri, authorization, "DeliveryAppOrderAnalysis", "CoupangEatsSerial", USER_ID, DATA, VERSION_APP, VERSION_MODULE, MAC_ADDR, NOTICE_SET, DESCRIPTION);
        #endregion
        #region 스페셜배달 오류 요청
        public static int requestDiagnoseAsyncSpecialDeliverySerial(Uri uri, string authorization, string USER_ID, byte[] DATA, string VERSION_APP, string VERSION_MODULE, string MAC_ADDR, string NOTICE_SET = "email", string DESCRIPTION = null)
            => RequestDiagnoseAPI.requestDiagnoseAsync(uri, authorization, "DeliveryAppOrderAnalysis", "SpecialDeliverySerial", USER_ID, DATA, VERSION_APP, VERSION_MODULE, MAC_ADDR, NOTICE_SET, DESCRIPTION);
        #endregion
        #region 땡겨요 오류 요청
        public static int requestDiagnoseAsyncDdangyoSerial(Uri uri, string authorization, string USER_ID, byte[] DATA, string VERSION_APP, string VERSION_MODULE, string MAC_ADDR, string NOTICE_SET = "email", string DESCRIPTION = null)
            => RequestDiagnoseAPI.requestDiagnoseAsync(uri, authorization, "DeliveryAppOrderAnalysis", "DdangyoSerial", USER_ID, DATA, VERSION_APP, VERSION_MODULE, MAC_ADDR, NOTICE_SET, DESCRIPTION);
        #endregion
    }
}
