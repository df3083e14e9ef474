using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.prvision;
using System;

namespace MELTETIX.ModooPos.App.openapi.acct
{
    /// <summary>
    /// 계정 로그인 / 매장 프로필 API
    /// </summary>
    public class Auth
    {
        /// <summary>
        /// 로그인. 성공하면 응답의 authorization 을 이후 호출의 인증 헤더로 사용합니다.
        /// </summary>
        public static RestApiResult<AuthLoginResponse> login(LoginRequest loginRequest)
        {
            return OpenApi.callApiPostJson<AuthLoginResponse>(
                new Uri(new Uri(ProvisionManager.Provision.acct), "auth/login"),
                null, loginRequest, 30);
        }

        /// <summary>
        /// 로그인한 매장의 프로필 정보
        /// </summary>
        public static RestApiResult<AcctProfileResponse> getProfile(string authorization)
        {
            return OpenApi.callApiGet<AcctProfileResponse>(
                new Uri(new Uri(ProvisionManager.Provision.acct), "profile"),
                OpenApi.authorizationHeader(authorization), 30);
        }
    }
}
