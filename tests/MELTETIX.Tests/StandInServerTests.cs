/*
 * Runs the program's own clients, Auth for accounts and DeliveryAgencyManager for rider calls,
 * against the fixture's server, and moves the server's state forward through its admin endpoints.
 * The constructor provisions the app with the server's base URL before each test and Dispose
 * clears it, so every call a test makes goes to the fixture.
 */
using System;
using System.Net;
using DeliveryAgency;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.openapi.acct;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// With the stand-in server running, the program's clients make their calls and get answers.
    /// </summary>
    public sealed class StandInServerTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private readonly StandInServerFixture _server;

        public StandInServerTests(StandInServerFixture server)
        {
            _server = server;
            Assert.Equal(0, AppSetting.Provision(server.BaseUrl));
        }

        public void Dispose()
        {
            AppSetting.Set("ProvisionBaseUrl", null);
        }

        /// <summary>
        /// UploadString sends a POST with json as its body to admin/ plus path and returns the
        /// reply; UTF-8 keeps Korean text intact.
        /// </summary>
        private string admin(string path, string json = "")
        {
            using (WebClient web = new WebClient())
            {
                web.Encoding = System.Text.Encoding.UTF8;
                return web.UploadString(_server.BaseUrl + "admin/" + path, json);
            }
        }

        [Fact]
        public void Login_AcceptsTheGivenAccount_AndRefusesAnother()
        {
            // FormLogin.requestLogin: login, then the profile with the authorization it gave.
            RestApiResult<AuthLoginResponse> login = Auth.login(new LoginRequest { id = StandInServerFixture.Account, pw = StandInServerFixture.Password, product_code = "mainPos", device_id = "test-device" });
            Assert.Equal(HttpStatusCode.OK, login.StatusCode);
            RestApiResult<AcctProfileResponse> profile = Auth.getProfile(login.response.authorization);
            Assert.Equal(HttpStatusCode.OK, profile.StatusCode);
            Assert.NotNull(profile.response.data);

            RestApiResult<AuthLoginResponse> refused = Auth.login(new LoginRequest { id = StandInServerFixture.Account, pw = "wrong", product_code = "mainPos", device_id = "test-device" });
            Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
            // The ?. keeps this check from throwing on a null response, but the next line still
            // requires a message, so a refusal must carry a body.
            Assert.True(string.IsNullOrEmpty(refused.response?.authorization));
            Assert.False(string.IsNullOrEmpty(refused.response?.message));
        }

        [Fact]
        public void RiderCall_MovesFromRegisterToComplete()
        {
            // INSTANCE names the mapper type the manager loads and API_URL points it at the
            // fixture's turtle path; the same ID is passed as the company code to call_new and
            // call_get.
            DeliveryAgencyManager manager = new DeliveryAgencyManager(new DeliveryCompany { ID = "STANDIN_TT", INSTANCE = "DeliveryAgency.TurtleTool.TurtleToolMapper", API_URL = _server.BaseUrl + "turtle" });
            // The time to the second gives each run a fresh order number.
            string orderNo = DateTime.Now.ToString("yyyyMMddHHmmss");
            DeliveryAgencyCall call;
            Assert.Equal(0, manager.call_new("TTshop1", "STANDIN_TT", orderNo, "서울특별시 강남구 역삼동 737", "서울특별시 강남구 테헤란로 152", "", "", "", 10, "cash", 15000, null, null, "01011112222", null, null, null, null, null, null, null, null, out call).result);
            string seq = call.CALL_NO;

            // register is checked as created; each later state is reached by one admin next on the
            // call's sequence, so this array must follow the order in which the server steps.
            foreach (string state in new[] { "register", "assign", "pickup", "complete" })
            {
                if (state != "register")
                {
                    admin("rider/" + seq + "/next");
                }
                Assert.Equal(0, manager.call_get("TTshop1", "STANDIN_TT", orderNo, seq, null, out call).result);
                Assert.Equal(state, call.STATUS);
            }
            Assert.False(string.IsNullOrEmpty(call.DELIVERY_MAN_NAME));
        }
    }
}
