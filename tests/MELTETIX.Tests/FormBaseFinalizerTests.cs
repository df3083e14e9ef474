using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using Xunit;

namespace MELTETIX.Tests
{
    public sealed class FormBaseFinalizerTests
    {
        /// <summary>
        /// A dialog shown with ShowDialog(owner) that showed a message box of its own, closed and never disposed (as the
        /// settings screens leave theirs), is finalized without being laid out on the finalizer thread: Mono's Form.Dispose
        /// detached the message box there and laid the dialog out with fonts already finalized, which ended the program.
        /// </summary>
        [Fact]
        public void ADialogLeftToTheFinalizerIsNotLaidOutThere()
        {
            var layoutThreads = new List<int>();
            using (var screen = new ShopScreen("20261216"))
            using (var owner = new Form())
            {
                owner.Show();
                screen.Answer = box => box.GetType() == typeof(FormBase);
                WeakReference dialog = ShowAndLeave(owner, layoutThreads);
                for (int i = 0; i < 5 && dialog.IsAlive; i++)
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                Assert.False(dialog.IsAlive);
                Assert.Contains("대화 상자의 알림", screen.Dialogs);
                lock (layoutThreads) Assert.All(layoutThreads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference ShowAndLeave(Form owner, List<int> layoutThreads)
        {
            var dialog = new FormBase();
            dialog.Controls.Add(new TextBox());
            dialog.Layout += (s, e) => { lock (layoutThreads) layoutThreads.Add(Thread.CurrentThread.ManagedThreadId); };
            dialog.Shown += (s, e) => ((Form)s).BeginInvoke(new Action(() =>
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform((Form)s, "대화 상자의 알림");
                ((Form)s).Close();
            }));
            dialog.ShowDialog(owner);
            return new WeakReference(dialog);
        }
    }
}
