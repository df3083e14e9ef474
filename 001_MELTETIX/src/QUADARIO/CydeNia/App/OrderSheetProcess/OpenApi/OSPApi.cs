/*
 * Calls the order-sheet REST service whose base address comes from the provisioned osp setting,
 * through three static methods that each build a URL relative to that base and hand it to
 * ApiUtils. orderSheetCollect uploads raw bytes as a multipart body assembled by
 * getMultipartFormData, sending its text fields in the query string. orderSheetListOrderCo issues
 * a GET with one query field, and orderSheetProcess posts the same four fields as a JSON body. The
 * class keeps no state besides the shared UTF-8 encoding, so the calls do not depend on each
 * other.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QUADARIO.CydeNia.App.Model.openapi;
using QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App.OrderSheetProcess.OpenApi
{
    /// <summary>
    /// 주문서처리 Rest API
    /// </summary>
    public class OSPApi
    {
        /// <summary>
        /// Used for every header, separator and footer string; Encoding.GetBytes emits no
        /// byte-order mark, so the body begins directly with the boundary line.
        /// </summary>
        private static readonly Encoding _encoding = Encoding.UTF8;

        /// <summary>
        /// MultipartFormDataPost
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fileName"></param>
        /// <param name="fileData"></param>
        /// <param name="postParameters"></param>
        /// <param name="boundaryName"></param>
        /// <returns></returns>
        private static byte[] getMultipartFormData(string name, string fileName, byte[] fileData, Dictionary<string, object> postParameters, string boundaryName)
        {
            // The whole body is built in memory and copied out at the end, so memory use grows
            // with the file size plus the parameter text.
            System.IO.Stream formDataStream = new System.IO.MemoryStream();
            bool needsCLRF = false;

            // A null boundary is treated as empty; with an empty boundary each delimiter reduces
            // to a bare '--' and no closing footer is written.
            string _boundaryName = string.IsNullOrEmpty(boundaryName) ? string.Empty : string.Format("{0}", boundaryName);

            // Worked example with boundary osp and name order_sheet_file: the part begins --osp,
            // then the Content-Disposition line with name and filename, the Content-Type
            // application/octet-stream line, a blank line, and the raw bytes with no CRLF of their
            // own; the footer supplies the CRLF that ends them.
            if (fileData != null)
            {
                string header = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n", _boundaryName, name, fileName, "application/octet-stream");
                formDataStream.Write(_encoding.GetBytes(header), 0, _encoding.GetByteCount(header));
                formDataStream.Write(fileData, 0, fileData.Length);
            }

            // Add the other parameters to the form data
            if (postParameters != null)
            {
                // needsCLRF starts false and is set only inside this loop, so a CRLF separator is
                // written before every parameter except the first one in this loop.
                foreach (KeyValuePair<string, object> param in postParameters)
                {
                    if (needsCLRF)
                        formDataStream.Write(_encoding.GetBytes("\r\n"), 0, _encoding.GetByteCount("\r\n"));

                    needsCLRF = true;

                    // string.Format turns a null value into empty text and other objects into
                    // their ToString output.
                    string postData = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}", _boundaryName, param.Key, param.Value);
                    formDataStream.Write(_encoding.GetBytes(postData), 0, _encoding.GetByteCount(postData));
                }
            }

            // Add the end of the request
            if (!string.IsNullOrEmpty(_boundaryName))
            {
                // Closes the body with CRLF, then --osp-- for the boundary osp, then CRLF; this
                // leading CRLF also ends the file bytes or the last parameter value.
                string footer = "\r\n--" + _boundaryName + "--\r\n";
                formDataStream.Write(_encoding.GetBytes(footer), 0, _encoding.GetByteCount(footer));
            }

            // Rewinds the stream before copying; without it Read would start at the end and the
            // returned array would stay all zeros.
            formDataStream.Position = 0;
            byte[] formData = new byte[formDataStream.Length];
            formDataStream.Read(formData, 0, formData.Length);
            formDataStream.Close();

            return formData;
        }

        #region REST API
        /// <summary>
        /// 주문서 수집
        /// </summary>
        /// <param name="rawData"></param>
        /// <param name="order_sheet"></param>
        /// <param name="user_id"></param>
        /// <param name="order_co_id"></param>
        /// <param name="store_name"></param>
        /// <returns></returns>
        public static RestApiResult<Dictionary<string, object>> orderSheetCollect(byte[] rawData, string order_sheet, string user_id = null, string order_co_id = null, string store_name = null)
        {
            // The same boundary string goes to getMultipartFormData and to callApiPostMultipart;
            // keep the two in step so the body's delimiters match the boundary the call receives.
            string boundary = "osp";
            // These fields travel in the URL query, not in the multipart body, which carries only
            // the file part.
            Dictionary<string, object> query = new Dictionary<string, object>()
            {
                {"order_co_id", order_co_id},
                {"order_sheet", order_sheet},
                {"store_name", store_name},
                {"user_id", user_id}
            };

            // The file name is order_sheet_ plus the local time as fourteen digits from year to
            // second, then .data. Passing null parameters leaves the body with just the file part
            // and footer; if rawData is null the body is only the footer.
            byte[] formData = getMultipartFormData("order_sheet_file", "order_sheet_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".data", rawData, null, boundary);

            string queryString = string.Empty;
            foreach (KeyValuePair<string, object> element in query)
            {
                // Writes ?key=value for the first entry and &key=value after it. Convert.ToString
                // turns a null value into an empty string, so a null store_name still sends
                // store_name= with nothing after it; values are percent-encoded by
                // Uri.EscapeDataString.
                queryString += string.Format("{0}{1}={2}", string.IsNullOrEmpty(queryString) ? "?" : "&", element.Key, Uri.EscapeDataString(Convert.ToString(element.Value)));
            }

            // Resolves the path against the provisioned base URI by relative-URI rules: when the
            // base path lacks a trailing slash its last segment is replaced rather than extended.
            Uri url = new Uri(new Uri(MELTETIX.ModooPos.App.prvision.ProvisionManager.Provision.osp), "order-sheet/collect" + queryString);

            return ApiUtils.callApiPostMultipart<Dictionary<string, object>>(url, null, formData, boundary, 60);
        }
        /// <summary>
        /// 주문처리사 목록
        /// </summary>
        /// <param name="order_co_type"></param>
        /// <returns></returns>
        public static RestApiResult<List<Model.OrderCompany>> orderSheetListOrderCo(string order_co_type)
        {
            // Single query field; a null order_co_type is sent as an empty value by the same
            // Convert.ToString path as in orderSheetCollect.
            Dictionary<string, object> query = new Dictionary<string, object>()
            {
                {"order_co_type", order_co_type}
            };

            string queryString = string.Empty;
            foreach (KeyValuePair<string, object> element in query)
            {
                queryString += string.Format("{0}{1}={2}", string.IsNullOrEmpty(queryString) ? "?" : "&", element.Key, Uri.EscapeDataString(Convert.ToString(element.Value)));
            }

            // Same base-URI resolution as orderSheetCollect, with the list-order-co path.
            Uri url = new Uri(new Uri(MELTETIX.ModooPos.App.prvision.ProvisionManager.Provision.osp), "order-sheet/list-order-co" + queryString);

            // A GET with no body; the response is deserialized as a list of OrderCompany.
            return ApiUtils.callApiGet<List<Model.OrderCompany>>(url, null, 60);
        }
        /// <summary>
        /// 주문서처리
        /// </summary>
        /// <param name="order_sheet"></param>
        /// <param name="user_id"></param>
        /// <param name="order_co_id"></param>
        /// <param name="store_name"></param>
        /// <returns></returns>
        public static RestApiResult<Model.OrderSheet> orderSheetProcess(string order_sheet, string user_id, string order_co_id, string store_name)
        {
            Uri url = new Uri(new Uri(MELTETIX.ModooPos.App.prvision.ProvisionManager.Provision.osp), "order-sheet/process");
            // Unlike orderSheetCollect, these fields go in the request body through
            // callApiPostJson, and the URL carries no query string.
            Dictionary<string, object> _params = new Dictionary<string, object>()
            {
                {"order_co_id", order_co_id},
                {"order_sheet", order_sheet},
                {"store_name", store_name},
                {"user_id", user_id}
            };
            return ApiUtils.callApiPostJson<Model.OrderSheet>(url, null, _params, 60);
        }
        #endregion
    }

}
