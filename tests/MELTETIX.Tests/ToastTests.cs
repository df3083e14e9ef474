/*
 * Checks that ToastsManager, given a shown Form through setBouns, can be asked for a toast from a
 * worker thread and that the toast appears and then closes by itself.
 */
using System.Linq;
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
                // Task.Run puts the request on a thread-pool thread, not the UI thread that owns
                // main.
                Task asked = Task.Run(() => ToastsManager.toastsInformation("알림 시간 확인", 300));
                // Toasts that other tests left open, or that their jobs still show, are not this test's.
                Assert.True(ShopScreen.WaitFor(() => ShopScreen.Toasts().Contains("알림 시간 확인")), "the toast was not shown");
                Assert.True(ShopScreen.WaitFor(() => asked.IsCompleted && !ShopScreen.Toasts().Contains("알림 시간 확인")), "the toast stayed");
            }
        }
    }
}
