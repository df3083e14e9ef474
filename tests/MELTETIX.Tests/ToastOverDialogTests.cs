using System;
using System.Linq;
using System.Threading;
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
                dialogTimer.Tick += (sender, e) => { dialogTimer.Stop(); dialog.Close(); };
                dialogTimer.Start();
                dialog.ShowDialog(main);

                // Toasts of other tests' jobs are not this test's.
                DateTime until = DateTime.Now.AddSeconds(3);
                while (DateTime.Now < until && ShopScreen.Toasts().Contains("대화 상자 아래 알림"))
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.DoesNotContain("대화 상자 아래 알림", ShopScreen.Toasts());
            }
        }
    }
}
