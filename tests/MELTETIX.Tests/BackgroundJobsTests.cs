/*
 * These tests drive the sign-in and settings forms through ShopScreen's reflection helpers against
 * the shared StandInServerFixture. They check what the background jobs store locally, send to the
 * server or show on screen. signIn provisions against the fixture and runs the login form's
 * doLogin; tests that need a session call it first. The fixture's Admin reads or changes server
 * state, so results can be compared with what the forms display. Dispose disposes the screen,
 * clears provisioning and the login globals, and drops the managers that DoLogIn creates.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.settings;
using Newtonsoft.Json.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The jobs behind the sign-in and the settings screen: owner stats, the point expiry date, the
    /// delivery-men filter, the settings backup time and the KFTC control registration.
    /// </summary>
    public sealed class BackgroundJobsTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private readonly StandInServerFixture _server;
        /// <summary>
        /// Each test gets its own ShopScreen, whose Dialogs list the KFTC test reads to see every
        /// box shown.
        /// </summary>
        private readonly ShopScreen _screen = new ShopScreen("20261215");

        public BackgroundJobsTests(StandInServerFixture server)
        {
            // IClassFixture shares one server across this class's tests, so server-side state
            // persists from one test to the next.
            _server = server;
        }

        public void Dispose()
        {
            _screen.Dispose();
            AppSetting.Set("ProvisionBaseUrl", null);
            GlobalValue.ProfileData = null;
            GlobalValue.IsLogin = false;
            // the managers a sign-in makes (DoLogIn) end with the program; later tests run without them
            Program.g_SalesDataMgr = null;
            Program.g_AutoSalesCloseMgr = null;
        }

        /// <summary>Signed in on the sign-in screen, as a user signs in.</summary>
        private void signIn()
        {
            Assert.Equal(0, AppSetting.Provision(_server.BaseUrl));
            using (var login = new FormLogin())
            {
                ShopScreen.Field<TextBox>(login, "textBoxId").Text = StandInServerFixture.Account;
                ShopScreen.Field<TextBox>(login, "textBoxPassword").Text = StandInServerFixture.Password;
                ShopScreen.Call(login, "doLogin");
            }
            // The later tests rely on the globals doLogin sets, so a failed sign-in stops the test
            // here.
            Assert.True(GlobalValue.IsLogin);
        }

        [Fact]
        public void AfterSignInOnThePaidPlanTheOwnerStatsManagerSignsInToTheStatsServer()
        {
            // The plan is changed on the server before sign-in so that the login reads PREMIUM.
            _server.Admin("account", new { subs_service = "PREMIUM" });
            signIn();
            using (var main = new FormMain())
            {
                Assert.True((bool)ShopScreen.Call(main, "DoLogIn"));
                // The stats manager gets its token off the test thread, so WaitFor polls until
                // m_ServerToken is no longer empty.
                Assert.True(ShopScreen.WaitFor(() => ShopScreen.Field<string>(Program.g_OwnerStatsMgr, "m_ServerToken") != ""));
                // The server keeps a map from issued tokens to accounts; this confirms that the
                // token the manager holds was issued for this account.
                Assert.Equal(StandInServerFixture.Account, (string)_server.Admin("state")["tokens"][ShopScreen.Field<string>(Program.g_OwnerStatsMgr, "m_ServerToken")]);
            }
        }

        [Fact]
        public void TheAutoPointExpiryRecordsItsTimeAndReadsItBack()
        {
            GlobalValue.ProfileData = new ProfileData { id = StandInServerFixture.Account };
            DateTime before = DateTime.Now.AddSeconds(-1);
            using (var main = new FormMain())
            {
                // DoWork is invoked directly on the test thread with a null sender and null
                // arguments, so the expiry time is stored before the form is disposed.
                ShopScreen.Call(main, "backgroundWorkerAutoPointExpire_DoWork", null, null);
            }
            // The lower bound starts a second early, so a stored time at whole-second precision
            // still falls in range.
            Assert.InRange(GlobalValue.AutoPointExpireDateTime.Value, before, DateTime.Now);
        }

        [Fact]
        public void ADeliveryManRetiredOnTheSettingsScreenIsListedOnlyUnderRetired()
        {
            // The man is stored directly as working (EMPLOYEE_WORK Y), so only the settings screen
            // can retire him.
            Assert.True(new DaoBaseCRM().InsertDeliveryMan(new DeliveryMan { EMPLOYEE_NO = "1", EMPLOYEE_NAME = "김배달", EMPLOYEE_PHONE_NO = "01033334444", EMPLOYEE_WORK = "Y", EMPLOYEE_TYPE = "E" }));
            using (FormManager manager = SettingsDataTests.OpenSettings("tabPageMgrDelMan"))
            {
                ShopScreen.Field<RadioButton>(manager, "rdbModQuit").Checked = true;
                ShopScreen.Click(manager, "btnMod__Click");
                Func<string, string[]> listed = radio =>
                {
                    ShopScreen.Field<RadioButton>(manager, radio).Checked = true;
                    // Sub-item 1 holds the name and sub-item 4 the work state; switching the radio
                    // refilters the list before it is read.
                    return ShopScreen.Field<ListView>(manager, "listViewDeliveryMan").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[4].Text).ToArray();
                };
                Assert.Empty(listed("rdbWorking"));
                Assert.Equal(new[] { "김배달 퇴사" }, listed("rdbQuit"));
            }
        }

        [Fact]
        public void TheSettingsBackupShowsTheTimeTheServerKeptIt()
        {
            signIn();
            using (FormManager manager = SettingsDataTests.OpenSettings("tabPageMgrBackup"))
            {
                // A fresh shop has no backup yet, so the label starts empty.
                Assert.Equal("", ShopScreen.Field<Label>(manager, "labelSyncSettingDateTime").Text);
                ShopScreen.Click(manager, "buttonSettingBackup_Click");
                // The fixture keeps the backup time under shops, then the account, then
                // setting_backups, then the product code, and the label must show exactly that
                // string.
                string kept = (string)_server.Admin("state")["shops"][StandInServerFixture.Account]["setting_backups"][GlobalValue.ProductCode]["update_date"];
                Assert.Equal(kept, ShopScreen.Field<Label>(manager, "labelSyncSettingDateTime").Text);
            }
            // The toast is still recorded after the form is disposed.
            Assert.Contains("클라우드에 설정 데이터 백업을 완료 하였습니다.", ShopScreen.Toasts());
        }

        [Fact]
        public void SavingTheKftcTerminalRegistersItsControlWithoutAnErrorBox()
        {
            // The control starts unregistered, so the later true can only come from the save.
            Assert.False(CPaymentMgr.CheckRegistOCX(EPAYMENT_DEVICE_COMPANY.KFTC));
            using (FormManager manager = SettingsDataTests.OpenSettings("tabPageMgrDevice"))
            {
                // The list index equals the enum value, which is why the cast selects the KFTC
                // entry.
                ShopScreen.Field<ListBox>(manager, "m_lboxCompany").SelectedIndex = (int)EPAYMENT_DEVICE_COMPANY.KFTC;
                ShopScreen.Field<ComboBox>(manager, "m_PaymentPortCbx").SelectedIndex = 0;
                ShopScreen.Click(manager, "m_SavePaymentSettingBtn_Click");
            }
            // Mono keeps a registry key as it first reads it, and the stand-in makes the key's folder before its value
            // file: the key is read once that file is whole.
            string values = Path.Combine(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"), "LocalMachine/software/classes/typelib/{8463b5fa-6105-4555-bf03-94348d68e439}/1.0/0/win32/values.xml");
            // Polling until the closing tag appears waits for a complete value file before
            // CheckRegistOCX reads the key.
            Assert.True(ShopScreen.WaitFor(() => File.Exists(values) && File.ReadAllText(values).Contains("</values>")));
            Assert.True(CPaymentMgr.CheckRegistOCX(EPAYMENT_DEVICE_COMPANY.KFTC));
            // The only dialog shown is the save confirmation, so no error box appeared.
            Assert.Equal(new[] { "결제기 설정을 저장 했습니다." }, _screen.Dialogs);
        }
    }
}
