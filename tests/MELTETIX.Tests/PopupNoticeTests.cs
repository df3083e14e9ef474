using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.popup;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The main window's minute tick fetches the server's pop-up notice on a worker and shows it on the window's own
    /// thread; one marked "다시 보지 않기" is not shown again.
    /// </summary>
    public sealed class PopupNoticeTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private readonly ShopScreen _screen = new ShopScreen("20261104");

        public PopupNoticeTests(StandInServerFixture server)
        {
            Assert.Equal(0, AppSetting.Provision(server.BaseUrl));
            GlobalValue.LoginAuthorization = Auth.login(new LoginRequest { id = StandInServerFixture.Account, pw = StandInServerFixture.Password, product_code = "mainPos", device_id = "test-device" }).response.authorization;
            GlobalValue.ProfileData = Auth.getProfile(GlobalValue.LoginAuthorization).response.data;
        }

        public void Dispose()
        {
            _screen.Dispose();
            GlobalValue.PopupNotices = null;
            GlobalValue.ProfileData = null;
            GlobalValue.LoginAuthorization = null;
            AppSetting.Set("ProvisionBaseUrl", null);
        }

        [Fact]
        public void TheMinuteTickShowsTheServersNoticeOnTheMainWindowsThread_AndOneMarkedNotToShowAgainIsLeftOut()
        {
            using (var main = new FormMain())
            {
                // As Program.Main: the handle is made before the window runs, and its Load subscribes it to the events.
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                var events = (EventHandler<MainFormArgs>)Delegate.CreateDelegate(typeof(EventHandler<MainFormArgs>), main, "onMainFormEvent");
                MainFormEvents.OnMainFormEvents += events;
                try
                {
                    GlobalValue.PopupNoticeDateTime = DateTime.MinValue;
                    ShopScreen.Click(main, "timer1min_Tick");
                    Assert.True(ShopScreen.WaitFor(() => Application.OpenForms.OfType<PopupNoticeManager>().Any()));
                    PopupNoticeManager notice = Application.OpenForms.OfType<PopupNoticeManager>().Single();
                    Assert.False(notice.InvokeRequired);
                    Assert.Equal("스탠드인 서버 안내 1 / 1", ShopScreen.Field<Label>(notice, "labelNoticeTitle").Text + " " + ShopScreen.Field<Label>(notice, "labelPage").Text);
                    ShopScreen.Field<CheckBox>(notice, "checkBoxDontShowAgain").Checked = true;
                    ShopScreen.Click(notice, "buttonClose_Click");
                    Assert.True(ShopScreen.WaitFor(() => !Application.OpenForms.OfType<PopupNoticeManager>().Any()));

                    // The same notices come again from a worker: the one marked is left out, so no window opens.
                    Task again = Task.Run(() => MainFormEvents.PopupNotice(GlobalValue.PopupNotices));
                    Assert.True(ShopScreen.WaitFor(() => again.IsCompleted));
                    Assert.Empty(Application.OpenForms.OfType<PopupNoticeManager>());
                }
                finally
                {
                    MainFormEvents.OnMainFormEvents -= events;
                }
            }
        }
    }
}
