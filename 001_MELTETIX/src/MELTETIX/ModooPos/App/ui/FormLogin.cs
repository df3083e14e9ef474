/*
 * Shows the account login screen, runs the login against the account server and, on success, fills
 * the shared GlobalValue and Settings state before closing with OK. onShown may attempt one
 * automatic login using the credentials saved in Settings. Button clicks and the Enter key both
 * lead to doLogin. doLogin calls requestLogin, which calls Auth.login and then Auth.getProfile and
 * returns a result code. When the server cannot be reached and the typed credentials match the
 * saved ones, doLogin offers an offline login. onLoginSucceeded then builds the company lists
 * through setUserCompanies, records the account in the database and saves Settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.openapi.acct;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui
{
    /// <summary>
    /// 계정 로그인 화면. 로그인에 성공하면 DialogResult.OK 로 닫힙니다.
    /// </summary>
    public partial class FormLogin : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// Set before the credentials are decoded, so a failed or skipped auto login is never
        /// retried if onShown runs again for this form.
        /// </summary>
        private bool _triedAutoLogin = false;

        public FormLogin()
        {
            InitializeComponent();

            // The stored id is preloaded here; onShown relies on it to pick the field that gets
            // focus.
            textBoxId.Text = Settings.Data.Login.Id ?? string.Empty;
            checkBoxAutoLogin.Checked = Settings.Data.Login.AutoLogin;
            labelVersion.Text = "V" + Program.gVersionApp;
            labelMessage.Text = string.Empty;
        }

        public override void onShown(object sender, EventArgs e)
        {
            base.onShown(sender, e);

            if (string.IsNullOrEmpty(textBoxId.Text))
            {
                textBoxId.Focus();
            }
            else
            {
                textBoxPassword.Focus();
            }

            // 자동 로그인: 저장된 계정으로 한 번만 시도
            if (_triedAutoLogin || !Settings.Data.Login.AutoLogin)
            {
                return;
            }
            // Marked as tried before any early return below, so a missing entry, an empty id or an
            // empty decrypted password all still count as the single attempt.
            _triedAutoLogin = true;

            // Settings.Data.Login.Password holds the value written by
            // AutoLogin.serializeJsonEncrypted in onLoginSucceeded, not the plain password. The
            // password field inside it is decrypted separately on the next step.
            AutoLogin saved = AutoLogin.deserializeJsonEncrypted(Settings.Data.Login.Password);
            if (saved == null || string.IsNullOrEmpty(saved.id))
            {
                return;
            }

            string password = CryptoUtils.decrypt(saved.password);
            if (string.IsNullOrEmpty(password))
            {
                return;
            }

            textBoxId.Text = saved.id;
            textBoxPassword.Text = password;
            // Lets the form paint the filled fields before doLogin blocks the UI thread with
            // network calls.
            Application.DoEvents();
            doLogin();
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            doLogin();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            // Stops the Enter key from also reaching the text box.
            e.SuppressKeyPress = true;

            // Enter in the id box with an empty password only moves focus. In every other case
            // Enter logs in.
            if (sender == textBoxId && string.IsNullOrEmpty(textBoxPassword.Text))
            {
                textBoxPassword.Focus();
                return;
            }
            doLogin();
        }

        private void doLogin()
        {
            // Only the id is trimmed; the password is sent exactly as typed, including spaces.
            string id = textBoxId.Text.Trim();
            string password = textBoxPassword.Text;

            if (string.IsNullOrEmpty(id))
            {
                labelMessage.Text = "아이디를 입력해 주세요.";
                textBoxId.Focus();
                return;
            }
            if (string.IsNullOrEmpty(password))
            {
                labelMessage.Text = "비밀번호를 입력해 주세요.";
                textBoxPassword.Focus();
                return;
            }

            // Inputs stay disabled while the request runs, so another click or Enter cannot start
            // a second login. The finally block re-enables them on every path.
            setEnableInput(false);
            labelMessage.Text = "로그인 중 입니다...";
            Cursor.Current = Cursors.WaitCursor;
            // Repaints the message and the disabled controls before the synchronous requests block
            // the UI thread.
            Application.DoEvents();

            try
            {
                string errorMessage;
                int result = requestLogin(id, password, out errorMessage);
                if (result == 0)
                {
                    onLoginSucceeded(id, password, false);
                    return;
                }

                // 서버에 연결할 수 없는 경우 저장된 계정과 같으면 오프라인(로컬) 로그인
                if (result == -1 && isSavedLogin(id, password))
                {
                    // Only code -1 can fall back to offline login. A rejection (-2) or a profile
                    // failure (-3) never can. If the user answers No, the code falls through and
                    // shows the error.
                    if (DialogResult.Yes == MessageBox.AskYesNo(this, errorMessage + "\r\n\r\n서버에 연결할 수 없습니다.\r\n오프라인 상태로 로그인 하시겠습니까?"))
                    {
                        onLoginSucceeded(id, password, true);
                        return;
                    }
                }

                // Reached for -2, for -3, and for a -1 that did not match the saved entry or was
                // declined.
                labelMessage.Text = errorMessage;
                MessageBox.Error(this, errorMessage, false);
            }
            catch (Exception ex)
            {
                // Catches exceptions from requestLogin and also from onLoginSucceeded, such as the
                // database insert or the Settings save, so the form stays open.
                Log.Error("login", ex);
                labelMessage.Text = ex.Message;
                MessageBox.Error(this, "로그인 할 수 없습니다.\r\n" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                setEnableInput(true);
            }
        }

        /// <returns>0 : 성공, -1 : 서버 연결 실패, -2 : 로그인 거부, -3 : 프로필 조회 실패</returns>
        private int requestLogin(string id, string password, out string errorMessage)
        {
            errorMessage = string.Empty;

            // The MAC address comes from the GlobalValue cache, or is read from the machine when
            // the cache is empty. onLoginSucceeded fills that cache.
            LoginRequest request = new LoginRequest
            {
                id = id,
                pw = password,
                ver = Program.gVersionApp,
                mac = GlobalValue.MacAddress ?? CommonUtil.GetMACAddress(),
                product_code = GlobalValue.ProductCode,
                device_id = GlobalValue.DEVICE_ID,
                os = Environment.OSVersion.VersionString
            };

            RestApiResult<AuthLoginResponse> login = Auth.login(request);
            // Only ExpectationFailed with no parsed response counts as "server unreachable" (-1).
            // Any other non-OK status, or a missing token, is treated as a rejection.
            if (login.StatusCode == HttpStatusCode.ExpectationFailed && login.response == null)
            {
                errorMessage = string.Format("로그인 서버 접속 오류\r\n{0}", login.message);
                return -1;
            }
            if (login.StatusCode != HttpStatusCode.OK || login.response == null || string.IsNullOrEmpty(login.response.authorization))
            {
                // The message comes from the response message first, then the result message, then
                // a generic prompt. For example, status OK with an empty authorization and no
                // messages gives the generic text and -2.
                errorMessage = login.response?.message ?? login.message;
                errorMessage = string.IsNullOrEmpty(errorMessage) ? "아이디 또는 비밀번호를 확인해 주세요." : errorMessage;
                return -2;
            }

            // The profile request uses the new token. GlobalValue is written only after both calls
            // succeed, so a -2 or -3 leaves the earlier login state untouched.
            RestApiResult<AcctProfileResponse> profile = Auth.getProfile(login.response.authorization);
            if (profile.StatusCode != HttpStatusCode.OK || profile.response?.data == null)
            {
                errorMessage = string.Format("매장 정보를 가져올 수 없습니다.\r\n{0}", profile.response?.message ?? profile.message);
                return -3;
            }

            GlobalValue.LoginAuthorization = login.response.authorization;
            GlobalValue.LoginData = login.response.data;
            // Stays null when any part of the mybell chain is missing.
            GlobalValue.LegacyAppKey = login.response.data?.mybell?.data?.Appkey;
            GlobalValue.ProfileData = profile.response.data;

            int newNoticeCount;
            // The count is updated only when the text parses. "3" sets it to 3; null or "abc" keep
            // the previous value.
            if (int.TryParse(login.response.data?.mybell?.data?.NewNoticeCount, out newNoticeCount))
            {
                Program.g_NewNoticeCount = newNoticeCount;
            }
            return 0;
        }

        private bool isSavedLogin(string id, string password)
        {
            // Offline login requires auto login, because the password entry is only written when
            // that box was checked.
            if (!Settings.Data.Login.AutoLogin)
            {
                return false;
            }
            // Compares the saved entry with one built from the typed id and password.
            return AutoLogin.isMatch(AutoLogin.deserializeJsonEncrypted(Settings.Data.Login.Password), AutoLogin.create(id, password));
        }

        private void onLoginSucceeded(string id, string password, bool isLocalLogin)
        {
            GlobalValue.IsLocalLogin = isLocalLogin;
            // An offline login clears the token and replaces the server profile with one that
            // carries only the id. The company lists below are built from that reduced profile.
            if (isLocalLogin)
            {
                GlobalValue.LoginAuthorization = null;
                GlobalValue.ProfileData = new ProfileData { id = id };
            }
            setUserCompanies(GlobalValue.ProfileData);
            // 근무중인 배달원 (배달원 호출, 접시 회수에 씁니다)
            GlobalValue.DeliveryMans = new db.DaoBaseCRM().getDeliveryManList("Y")?.ToList();
            // 로그인한 계정 (점주 통계 서버 로그인, 비밀번호 확인에 씁니다)
            new db.DaoBaseCRM().InsertData("CydeNia.SaveMyAccount", new System.Collections.Hashtable { { "ID", id }, { "PWD", CryptoUtils.encrypt(password) } });

            // 이전에 로그인했던 계정 (다른 계정이면 상품정보를 다시 받음)
            GlobalValue.PreviousLoginID = Settings.Data.Login.Id;
            // PreviousLoginID must be read from Settings before the id is overwritten below. A
            // first login, with an empty previous id, never counts as a user change.
            GlobalValue.IsLoginUserChanged = !string.IsNullOrEmpty(GlobalValue.PreviousLoginID)
                                             && string.Compare(GlobalValue.PreviousLoginID, GlobalValue.LoginID) != 0;
            GlobalValue.MacAddress = GlobalValue.MacAddress ?? CommonUtil.GetMACAddress();

            Settings.Data.Login.Id = id;
            Settings.Data.Login.AutoLogin = checkBoxAutoLogin.Checked;
            // Unchecking auto login clears the saved entry. This also removes the offline fallback
            // for the next login.
            Settings.Data.Login.Password = checkBoxAutoLogin.Checked ? AutoLogin.serializeJsonEncrypted(id, password) : string.Empty;
            Settings.save(false);

            GlobalValue.IsLogin = true;
            Log.Info(string.Format("login : {0}{1}", id, isLocalLogin ? " (local)" : string.Empty));

            // Settings are saved before closing. If anything above throws, doLogin's catch reports
            // it and the dialog does not close.
            close(DialogResult.OK);
        }

        /// <summary>
        /// 프로필의 배달대행사 계정(delivery_co_acct)과 주문앱 계정(order_co_acct)으로 사용자의 배달대행사, 주문앱 업체, 주문앱 매장 목록을 만듭니다.
        /// </summary>
        public static void setUserCompanies(ProfileData profile)
        {
            // For each delivery account, a non-empty per-account settings or mode value overrides
            // the company default. For example, empty settings with company settings "{...}" uses
            // the company string. An already parsed Settings object wins over parsing that string.
            GlobalValue.UserDeliveryCompanies = (profile?.delivery_co_acct ?? new List<DeleveryCompanyAccount>()).Select(o =>
            {
                string settings = string.IsNullOrEmpty(o.settings) ? o.delivery_co_settings : o.settings;
                return new model.DeliveryCompany
                {
                    ID = o.delivery_co_id,
                    COMPANY = o.delivery_co_company,
                    BRAND = o.delivery_co_brand,
                    NAME = o.delivery_co_name,
                    CODE = o.delivery_co_code,
                    LOGO = o.delivery_co_logo,
                    API_URL = o.api_url,
                    API_URL_MYBELL = o.api_url_local,
                    MODE = string.IsNullOrEmpty(o.mode) ? o.delivery_co_mode : o.mode,
                    SETTINGS = settings,
                    INSTANCE = o.delivery_co_instance,
                    store_id = o.store_id,
                    settings = o.Settings ?? parseSettings<model.DeliveryCompanySetting>(settings)
                };
            }).ToList();
            // 서버가 계정에 배달대행사를 내려주었을 때만 배달대행을 쓸 수 있습니다.
            GlobalValue.IsCanUseDeliveryAgency = GlobalValue.UserDeliveryCompanies.Count > 0;

            // A null profile or a null list gives empty lists. So, whenever accounts is non-empty,
            // profile is non-null for UID below.
            List<OrderPlatformAccount> accounts = profile?.order_co_acct ?? new List<OrderPlatformAccount>();
            GlobalValue.UserAppOrderCompanyUsers = accounts.Select(o => new model.AppOrderCompanyUser
            {
                SEQ = o.order_co_acct_id,
                UID = profile.id,
                ID = o.order_co_id,
                STORE_ID = o.store_id,
                STORE_PASSWORD = o.store_pw,
                STORE_NAME = o.store_name,
                SETTINGS = o.settings,
                settings = parseSettings<model.AppOrderCompanyUserSetting>(o.settings)
            }).ToList();
            // 주문처(order_co_id)별 하나
            GlobalValue.UserAppOrderCompanies = accounts.GroupBy(o => o.order_co_id).Select(g => g.First()).Select(o => new model.AppOrderCompany
            {
                ID = o.order_co_id,
                ORDER_FROM = o.order_from,
                NAME = o.order_co_name,
                API_URL = o.api_url,
                API_URL_MYBELL = o.api_url_local,
                MODE = o.mode,
                INSTANCE = o.instance
            }).ToList();
        }

        /// <summary>
        /// Returns null for empty or malformed JSON and logs the bad text, so one broken account
        /// does not stop the list from being built.
        /// </summary>
        private static T parseSettings<T>(string settings) where T : class
        {
            if (string.IsNullOrEmpty(settings))
            {
                return null;
            }
            try
            {
                return JsonConvert.DeserializeObject<T>(settings);
            }
            catch (Exception ex)
            {
                Log.Error("settings : " + settings, ex);
            }
            return null;
        }

        private void setEnableInput(bool enable)
        {
            // Chained assignment switches all inputs together; doLogin pairs each false with a
            // true in finally.
            textBoxId.Enabled = textBoxPassword.Enabled = checkBoxAutoLogin.Enabled = enable;
            buttonLogin.Enabled = buttonExit.Enabled = enable;
        }

        private void panelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // Forwards title panel mouse moves to the base form's caption handler.
            onCaptionMouseMove(sender, e);
        }
    }
}
