/*
 * Checks two backup paths of the shop DB, each writing into its own fresh temporary folder:
 * closing the main window with automatic backup on, and a backup followed by a restore on the
 * settings screen. LOCAL_BACKUP and LOCAL_BACKUP_PATH live in the process-wide user settings, so
 * the fixture captures them when it is built and puts them back in Dispose, then deletes the
 * folder. The tests read what the program showed through the screen's Dialogs and Toasts. They
 * answer message boxes through its Answer callback, which lets the restore test stop at the
 * restart notice.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.settings;
using QUADARIO.CydeNia.App.Model;
using Xunit;
using UserSettings = MELTETIX.ModooPos.App.Properties.Settings;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The local backup on exit, and a backup made and restored from the 백업/복구 tab.
    /// </summary>
    public sealed class BackupTests : IDisposable
    {
        /// <summary>
        /// One screen per test, disposed first in Dispose, so every test starts and ends with its
        /// own.
        /// </summary>
        private readonly ShopScreen _screen = new ShopScreen("20261102");
        /// <summary>
        /// A GUID-named folder per test instance, so the Single() lookups below see only this
        /// test's backup files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read before any test changes them; UserSettings.Default is shared by the whole process,
        /// so the next test would otherwise inherit this one's backup mode and folder.
        /// </summary>
        private readonly string _backup = UserSettings.Default.LOCAL_BACKUP, _backupPath = UserSettings.Default.LOCAL_BACKUP_PATH;

        public void Dispose()
        {
            _screen.Dispose();
            UserSettings.Default.LOCAL_BACKUP = _backup;
            UserSettings.Default.LOCAL_BACKUP_PATH = _backupPath;
            // Deleted recursively because the folder holds the backup file; it only exists once a
            // backup was written.
            if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
        }

        [Fact]
        public void ClosingTheMainWindowWithAutomaticBackupCopiesTheShopDbToTheBackupFolder()
        {
            // The value "A" is the mode the test name calls automatic backup on exit.
            UserSettings.Default.LOCAL_BACKUP = "A";
            UserSettings.Default.LOCAL_BACKUP_PATH = _folder;
            using (var main = new FormMain())
            {
                // Reading Handle forces the window to be created without showing it, so the close
                // handler runs on a real window.
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                ShopScreen.Click(main, "btnClose_Click");
                Assert.True(main.IsDisposed);
            }

            // The close path asks for confirmation first; finding that text proves the backup
            // happened after the prompt was answered.
            Assert.Contains("모두의포스를 종료 하시겠습니까?", _screen.Dialogs);
            // Single() fails unless exactly one file with the backup extension was written.
            string backup = Directory.GetFiles(_folder, "*" + FormMain.DBBACKUP_EXT).Single();
            // A byte-for-byte match with the live DB file, not just a file of the right name.
            Assert.Equal(File.ReadAllBytes(PathUtils.getDbFile()), File.ReadAllBytes(backup));
        }

        [Fact]
        public void ABackupMadeOnTheBackupTabIsRestoredOverLaterChanges()
        {
            // Used after the settings form is disposed, to read the DB as restored.
            var dao = new DaoBaseCRM();
            using (FormManager manager = SettingsDataTests.OpenSettings("tabPageMgrBackup"))
            {
                ShopScreen.Field<TextBox>(manager, "tbBackupPath").Text = _folder;
                ShopScreen.Click(manager, "btnBackupNow_Click");
                Assert.Contains("백업이 완료되었습니다!", ShopScreen.Toasts());
                string backup = Directory.GetFiles(_folder, "*" + FormMain.DBBACKUP_EXT).Single();

                // A change made after the backup; it must be gone once the backup is restored.
                Assert.True(dao.InsertDeliveryMan(new DeliveryMan { EMPLOYEE_NO = "77", EMPLOYEE_NAME = "백업후기사", EMPLOYEE_WORK = "Y", EMPLOYEE_TYPE = "E" }));
                // A path that cannot exist, so the restore stops with the no-file toast and leaves
                // the DB untouched.
                ShopScreen.Field<TextBox>(manager, "tbRestorePath").Text = backup + ".missing";
                ShopScreen.Click(manager, "btnRestoreNow_Click");
                Assert.Contains("복원할 파일이 없습니다!", ShopScreen.Toasts());
                ShopScreen.Field<TextBox>(manager, "tbRestorePath").Text = backup;
                // The restore ends in a restart of the program: its last notice is left with an exception instead.
                _screen.Answer = box =>
                {
                    // Only the final notice is intercepted; returning false leaves every other box
                    // to the screen's usual handling.
                    if (!ShopScreen.Text(box).EndsWith("프로그램을 재시작 합니다.")) return false;
                    box.Close();
                    // Throwing carries the notice text out of the click, in place of the restart,
                    // so the test can check it and go on.
                    throw new OperationCanceledException(ShopScreen.Text(box));
                };
                var restart = Assert.Throws<OperationCanceledException>(() => ShopScreen.Click(manager, "btnRestoreNow_Click"));
                Assert.Equal("복원이 완료되었습니다!\r\n프로그램을 재시작 합니다.", restart.Message);
            }

            // The driver added after the backup is missing, so the restore replaced the whole DB.
            Assert.DoesNotContain(dao.getDeliveryManList(), d => d.EMPLOYEE_NAME == "백업후기사");
            // The restore leaves no .ori copy of the previous DB beside the live file.
            Assert.False(File.Exists(PathUtils.getDbFile() + ".ori"));
        }
    }
}
