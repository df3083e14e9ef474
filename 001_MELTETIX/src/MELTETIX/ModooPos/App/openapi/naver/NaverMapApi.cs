/*
 * Runs an address-to-coordinate search on the provision map address and returns the parsed reply,
 * or null with an error text. Query values go through OpenApi.appendQuery, so optional arguments
 * left null are left out of the request. The call uses the current login token and a 30 second
 * limit.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.prvision;
using QUADARIO.CydeNia.App.Model.Naver.Geocoding;
using System;
using System.Collections.Generic;
using System.Net;

namespace MELTETIX.ModooPos.App.openapi.naver
{
    /// <summary>
    /// 지도 API (provision 의 map 주소)
    /// </summary>
    public class NaverMapApi
    {
        /// <summary>
        /// 주소 => 좌표 (지오코딩). 통신 실패는 null 과 error. 검색 결과는 response.status 로 확인합니다.
        /// </summary>
        public static GeocodeResponse geocoding_geocode(string query, string coordinate, string filter, int? page, int? count, string language, out string error)
        {
            error = string.Empty;
            try
            {
                // Null values here, including page or count left null, are dropped by appendQuery,
                // so only the given filters are sent.
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    {"query", query},
                    {"coordinate", coordinate},
                    {"filter", filter},
                    {"page", page?.ToString()},
                    {"count", count?.ToString()},
                    {"language", language},
                };
                string baseUrl = ProvisionManager.Provision.map;
                // Without a trailing slash, resolving the relative path would replace the base
                // address's last segment, so the slash is added before combining.
                Uri url = OpenApi.appendQuery(new Uri(new Uri(baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/"), "map-geocode/v2/geocode"), parameters);
                RestApiResult<GeocodeResponse> result = OpenApi.callApiGet<GeocodeResponse>(url, OpenApi.authorizationHeader(GlobalValue.LoginAuthorization), 30);
                // Failures are judged only by a missing body; a non-200 reply whose body still
                // parsed as JSON is returned as is.
                if (result.response == null)
                {
                    error = string.Format("주소 검색을 할 수 없습니다.({0})\r\n{1}", result.StatusCode, result.message);
                    return null;
                }
                return result.response;
            }
            catch (Exception ex)
            {
                // Catches errors raised before the call, such as a null map address failing on
                // EndsWith.
                error = ex.Message;
            }
            return null;
        }
    }
}
