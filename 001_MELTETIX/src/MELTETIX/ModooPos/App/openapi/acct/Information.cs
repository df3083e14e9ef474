/*
 * Reads account extras from the account server: the multi-VAN split and the list of prepaid
 * companies. Both are plain GET calls on fixed paths under the provision acct address, using the
 * caller's token and a 60 second limit.
 */
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.prvision;
using System;

namespace MELTETIX.ModooPos.App.openapi.acct
{
    /// <summary>
    /// 계정 부가 정보 API
    /// </summary>
    public class Information
    {
        /// <summary>
        /// 멀티밴 (주/보조 밴 비율) 정보
        /// </summary>
        public static RestApiResult<MultiVanInfoResponse> getMultiVanInfo(string authorization)
        {
            return OpenApi.callApiGet<MultiVanInfoResponse>(
                new Uri(new Uri(ProvisionManager.Provision.acct), "information/multi-van"),
                OpenApi.authorizationHeader(authorization), 60);
        }

        /// <summary>
        /// 선결제 업체 목록
        /// </summary>
        public static RestApiResult<PrepaidCompanyResponse> getPrepaidCompany(string authorization)
        {
            return OpenApi.callApiGet<PrepaidCompanyResponse>(
                new Uri(new Uri(ProvisionManager.Provision.acct), "information/prepaid-company"),
                OpenApi.authorizationHeader(authorization), 60);
        }
    }
}
