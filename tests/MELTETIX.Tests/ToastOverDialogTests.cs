using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using Xunit;

namespace MELTETIX.Tests
{
    public sealed class ToastOverDialogTests
    {
        /// <summary>
        /// A toast whose time ends while a message box is open (e.g. the terminal settings' save) still closes
        /// once the box is closed.
        /// </summary>
        [Fact]
        public void AToastWhoseTimeEndsUnderADialogClosesAfterTheDialog()
        {
            using (var main = new Form())
            using (var dialog = new Form())
            using (var dialogTimer = new System.Windows.Forms.Timer { Interval = 600 })
            {
                main.Show();
                ToastsManager.setBouns(main);
                ToastsManager.toastsInformation("대화 상자 아래 알림", 200);
                // Toasts of other tests' jobs are not this test's.
                Assert.Contains("대화 상자 아래 알림", ShopScreen.Toasts());
                dialogTimer.Tick += (sender, e) => { dialogTimer.Stop(); dialog.Close(); };
                dialogTimer.Start();
                dialog.ShowDialog(main);

                Assert.True(ShopScreen.WaitFor(() => !ShopScreen.Toasts().Contains("대화 상자 아래 알림")), "the toast stayed");
            }
        }
    }
}
