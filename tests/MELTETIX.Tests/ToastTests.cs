using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using Xunit;

namespace MELTETIX.Tests
{
    public sealed class ToastTests
    {
        [Fact]
        public void AToastAskedForOnAnotherThreadClosesAfterItsTime()
        {
            using (var main = new Form())
            {
                main.Show();
                ToastsManager.setBouns(main);
                Task shown = Task.Run(() => ToastsManager.toastsInformation("알림 시간 확인", 300));
                // Toasts that other tests left open, or that their jobs still show, are not this test's.
                DateTime until = DateTime.Now.AddSeconds(5);
                while (DateTime.Now < until && !(shown.IsCompleted && !ShopScreen.Toasts().Contains("알림 시간 확인")))
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.True(shown.IsCompleted);
                Assert.DoesNotContain("알림 시간 확인", ShopScreen.Toasts());
            }
        }
    }
}
