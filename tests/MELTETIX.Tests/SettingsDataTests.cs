/*
 * Fills in the settings screen (FormManager) through its controls and click handlers, then opens
 * it anew to show that what was entered was stored and not just kept in the controls. Each test
 * gets a fresh ShopScreen that records the dialogs shown and can answer them through Answer.
 * Dispose clears the provisioning and profile that the floor test sets, so later tests start
 * signed out. OpenSettings returns a shown FormManager on one tab, which the caller disposes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.settings;
using QUADARIO.CydeNia.App;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The shop's own data on the settings screen (설정): delivery men, memos, and floors with their tables, saved
    /// there and read back by the next opening of the screen.
    /// </summary>
    public sealed class SettingsDataTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private readonly StandInServerFixture _server;
        private readonly ShopScreen _screen = new ShopScreen("20261105");

        public SettingsDataTests(StandInServerFixture server)
        {
            _server = server;
        }

        public void Dispose()
        {
            _screen.Dispose();
            AppSetting.Set("ProvisionBaseUrl", null);
            GlobalValue.ProfileData = null;
        }

        /// <summary>The settings screen as the main window opens it, on the given tab.</summary>
        internal static FormManager OpenSettings(string tab)
        {
            var manager = new FormManager();
            // Shown before the tab is picked, so the form's Load has already run.
            manager.Show();
            TabControl tabs = ShopScreen.Field<TabControl>(manager, "tabPageMgr");
            // TabPages[tab] finds the page by its Name, so tab must be a designer name such as
            // tabPageMgrDelMan.
            tabs.SelectedTab = tabs.TabPages[tab];
            return manager;
        }

        [Fact]
        public void ADeliveryManAndAMemoSavedOnTheSettingsScreenAreThereWhenItOpensAgain()
        {
            using (FormManager manager = OpenSettings("tabPageMgrDelMan"))
            {
                ShopScreen.Field<TextBox>(manager, "tbDMname").Text = "김배달";
                // The first click has no contact, so the screen must answer with the contact
                // prompt; the same click goes through once contact and memo are filled.
                ShopScreen.Click(manager, "btnRegDM_Click");
                Assert.Contains("연락처를 입력해주세요", _screen.Dialogs);
                ShopScreen.Field<TextBox>(manager, "tbDMContact").Text = "010-3333-4444";
                ShopScreen.Field<TextBox>(manager, "tbDMmemo").Text = "오토바이";
                ShopScreen.Click(manager, "btnRegDM_Click");
                Assert.Contains("배달원을 등록하시겠습니까?", _screen.Dialogs);
            }
            using (FormManager manager = OpenSettings("tabPageMgrMode"))
            {
                ShopScreen.Field<TextBox>(manager, "txtMemoText2").Text = "문 앞에 두고 벨 눌러 주세요";
                ShopScreen.Click(manager, "btnMemoSave2_Click");
            }

            // Reloaded before reopening, so the memo read back comes through Settings and not from
            // the screen that saved it.
            Settings.load();
            using (FormManager manager = OpenSettings("tabPageMgrDelMan"))
            {
                ListViewItem row = ShopScreen.Field<ListView>(manager, "listViewDeliveryMan").Items.Cast<ListViewItem>().Single();
                // Sub-items 1, 2 and 5 are the typed name, contact and memo; 4 and 7 hold "워킹" and
                // "배달원", which the test never entered.
                Assert.Equal(new[] { "김배달", "010-3333-4444", "워킹", "오토바이", "배달원" }, new[] { 1, 2, 4, 5, 7 }.Select(i => row.SubItems[i].Text));
            }
            using (FormManager manager = OpenSettings("tabPageMgrMode"))
            {
                Assert.Equal("문 앞에 두고 벨 눌러 주세요", ShopScreen.Field<TextBox>(manager, "txtMemoText2").Text);
                // Saving memo 2 must leave memo 1 empty.
                Assert.Equal("", ShopScreen.Field<TextBox>(manager, "txtMemoText1").Text);
            }
        }

        [Fact]
        public void AFloorAddedOnTheSeatTabIsListedWithItsTablesAndSentToTheServer()
        {
            // Signed in as FormLogin signs in; floors and tables are edited on the paid plan, which this test sets itself.
            Assert.Equal(0, AppSetting.Provision(_server.BaseUrl));
            using (var login = new FormLogin())
            {
                Assert.Equal(0, ShopScreen.Call(login, "requestLogin", StandInServerFixture.Account, StandInServerFixture.Password, null));
            }
            // Set only after requestLogin has filled GlobalValue.ProfileData, so the login cannot
            // overwrite it.
            GlobalValue.ProfileData.subs_service = "PREMIUM";
            _screen.Answer = box =>
            {
                // Only the floor input box is answered; returning false leaves every other box
                // unanswered by this callback.
                if (!(box is FormInputShopTableSummary)) return false;
                ShopScreen.Field<TextBox>(box, "tbFloorName").Text = "테라스";
                ShopScreen.Field<ComboBox>(box, "comboBoxColumn").SelectedItem = "2";
                ShopScreen.Click(box, "buttonOk_Click");
                return true;
            };

            using (FormManager manager = OpenSettings("tabPageMgrShopTable"))
            {
                var seats = ShopScreen.Field<TabPage>(manager, "tabPageMgrShopTable").Controls.OfType<FormManager_ShopTableSmartPro>().Single();
                ShopScreen.Click(seats, "btnRegShopTable_Click");
            }

            using (FormManager manager = OpenSettings("tabPageMgrShopTable"))
            {
                var seats = ShopScreen.Field<TabPage>(manager, "tabPageMgrShopTable").Controls.OfType<FormManager_ShopTableSmartPro>().Single();
                ListViewItem floor = ShopScreen.Field<ListView>(seats, "listViewShopTableSummary").Items.Cast<ListViewItem>().Single();
                // The row shows the floor's "1", the name, the 2 columns chosen, then "4" and "8",
                // which the test did not enter; the 8 is also checked against the tables stored
                // under the floor's id.
                Assert.Equal(new[] { "1", "테라스", "2", "4", "8" }, new[] { 1, 2, 3, 4, 5 }.Select(i => floor.SubItems[i].Text));
                Assert.Equal(8, new DaoBaseCRM().TTable_SelectDataListByFloorId(((TFloor)floor.Tag).floor_id).Count);
            }
            // The fixture's admin/state reply must name the floor, which shows the floor was sent
            // to the server and not only stored locally.
            string state = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(_server.BaseUrl + "admin/state");
            Assert.Contains("테라스", state);
        }
    }
}
