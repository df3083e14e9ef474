/*
 * Wraps the sync server's HTTP endpoints as static calls that each build a URL from
 * Settings.PosSyncServerUrl, send one request and return a RestApiResult. Every method catches its
 * own exceptions and turns them into a result with status ExpectationFailed, the exception message
 * and a null response, so callers check the result instead of catching. Most calls go through
 * OpenApi or ApiUtils; download alone uses WebClient directly and builds its own success result.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.openapi;
using MELTETIX.ModooPos.App.posSync.model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using static MELTETIX.ModooPos.App.common.ApiUtils;

namespace MELTETIX.ModooPos.App.posSync
{
    public class PosSyncApi
    {
        /// <summary>
        /// 서버 상태 확인
        /// </summary>
        /// <returns></returns>
        public static RestApiResult<HealthResponse> health()
        {
            try
            {
                return OpenApi.callApiGet<HealthResponse>(new Uri(new Uri(common.Settings.PosSyncServerUrl), "/health"));
            }
            catch (Exception e)
            {
                // A thrown exception becomes a result instead of propagating, whether it comes
                // from a malformed base URL in the Uri constructor or from the request itself.
                return new RestApiResult<HealthResponse>() { StatusCode = HttpStatusCode.ExpectationFailed, message = e.Message, response = null };
            }
        }

        /// <summary>
        /// 동기화 시작
        /// </summary>
        /// <returns></returns>
        public static RestApiResult<Response> open()
        {
            try
            {
                return OpenApi.callApiGet<Response>(new Uri(new Uri(common.Settings.PosSyncServerUrl), "open"));
            }
            catch (Exception e)
            {
                return new RestApiResult<Response>() { StatusCode = HttpStatusCode.ExpectationFailed, message = e.Message, response = null };
            }
        }

        /// <summary>
        /// 동기화 종료
        /// </summary>
        /// <returns></returns>
        public static RestApiResult<Response> close()
        {
            try
            {
                return OpenApi.callApiGet<Response>(new Uri(new Uri(common.Settings.PosSyncServerUrl), "close"));
            }
            catch (Exception e)
            {
                return new RestApiResult<Response>() { StatusCode = HttpStatusCode.ExpectationFailed, message = e.Message, response = null };
            }
        }

        /// <summary>
        /// 최신 리비젼 
        /// </summary>
        /// <returns></returns>
        public static RestApiResult<RevResponse> rev()
        {
            try
            {
                return OpenApi.callApiGet<RevResponse>(new Uri(new Uri(common.Settings.PosSyncServerUrl), "rev"));
            }
            catch (Exception e)
            {
                return new RestApiResult<RevResponse>() { StatusCode = HttpStatusCode.ExpectationFailed, message = e.Message, response = null };
            }
        }

        /// <summary>
        /// 리스트 리턴 
        /// </summary>
        /// <returns></returns>
        public static RestApiResult<Response> list()
        {
            try
            {
                return OpenApi.callApiGet<Response>(new Uri(new Uri(common.Settings.PosSyncServerUrl), "list"));
            }
            catch (Exception e)
            {
                return new RestApiResult<Response>() { StatusCode = HttpStatusCode.ExpectationFailed, message = e.Message, response = null };
            }
        }

        /// <summary>
        /// 다운로드
        /// </summary>
        /// <param name="rev"></param>
        /// <param name="filePathName"></param>
        /// <returns></returns>
        public static RestApiResult<Response> download(string rev, string filePathName)
        {
            try
            {
                // Any existing file at the target path is removed before the request, so if the
                // download then fails the earlier copy is already gone.
                if (File.Exists(filePathName)) File.Delete(filePathName);

                using (var client = new WebClient())
                {
                    // The revision travels as an HTTP request header named rev, not as a query
                    // string or form field.
                    client.Headers.Add("rev", rev);
                    client.DownloadFile(new Uri(new Uri(common.Settings.PosSyncServerUrl), "download"), filePathName);
                }
                // Success is reported with an empty Response because the body was written to the
                // file rather than parsed.
                return new RestApiResult<Response>() { StatusCode = HttpStatusCode.OK, message = string.Empty, response = new Response() };
            }
            catch (Exception e)
            {
                return new RestApiResult<Response>() { StatusCode = HttpStatusCode.ExpectationFailed, message = e.Message, response = null };
            }
        }

        /// <summary>
        /// 업로드
        /// </summary>
        /// <param name="rev">증가 번호</param>
        /// <param name="filePathName">DB 파일명 (포함 패스)</param>
        /// <returns></returns>
        public static RestApiResult<Response> upload(string rev, string filePathName)
        {
            try
            {
                // Name of the multipart part that carries the file; rev goes along as an ordinary
                // form field.
                var fileParameterName = "pos_sync";
                Dictionary<string, string> parames = new Dictionary<string, string>()
                {
                    { "rev", rev },
                };

                return common.ApiUtils.callApiPostMultipart<Response>(new Uri(new Uri(common.Settings.PosSyncServerUrl), "upload"), parames, filePathName, fileParameterName);
            }
            catch (Exception e)
            {
                return new RestApiResult<Response>() { StatusCode = HttpStatusCode.ExpectationFailed, message = e.Message, response = null };
            }
        }

        /// <summary>
        /// SQL 실행 
        /// </summary>
        /// <param name="rev">증가 번호</param>
        /// <param name="query">실행할 SQL</param>
        /// <returns></returns>
        public static RestApiResult<Response> execute(string rev, string query)
        {
            try
            {
                // The full SQL text is logged at debug level before it is sent.
                Log.Debug($"pos sync execute : rev = {rev}\r\nquery = {query}");

                Dictionary<string, string> parames = new Dictionary<string, string>()
                {
                    { "rev", rev },
                    { "query", query },
                };
                // rev and query go as form parameters, with an empty byte array as the third
                // argument.
                var response = OpenApi.callApiPost<Response>(new Uri(new Uri(common.Settings.PosSyncServerUrl), "execute"), parames, new byte[0]);

                return response;
            }
            catch (Exception e)
            {
                return new RestApiResult<Response>() { StatusCode = HttpStatusCode.ExpectationFailed, message = e.Message, response = null };
            }
        }
    }
}
