/*
 * Loads, edits and saves the settings screen's memo slots, operation options, local database
 * backup and restore, demo data reset, CID login settings and phone-pad presets, and embeds two
 * child forms into tab pages. Two stores are used: common.Settings.Data, saved through
 * saveSettings or common.Settings.save, and Settings.Default, saved through
 * savePropertiesSettings. Backup and restore share the isThisInvoked flag, which gates their
 * completion messages, and the sMode field, which tells FileCopy which progress bar to drive. The
 * Init methods push stored values into controls, and most change handlers write one value back and
 * save at once.
 */
using Microsoft.Win32.SafeHandles;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.mopo.table;
using MELTETIX.ModooPos.App.Properties;
using MELTETIX.ModooPos.App.ui.myinfo;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.Library.UIControls;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.DataManage;
using QUADARIO.CydeNia.App.Utils;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using static QUADARIO.CydeNia.App.Utils.CommonUtil;
using Control = System.Windows.Forms.Control;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;
using Settings = MELTETIX.ModooPos.App.Properties.Settings;

namespace MELTETIX.ModooPos.App.ui.settings
{
    using common = MELTETIX.ModooPos.App.common;
    public partial class FormManager : Form, IMainFormChildFrm
    {
        private void InitMemo()
        {
            // Each entry of _memoControls gets the text of the memo with the same key, or an empty
            // string when memos is null or has no such key.
            var memos = common.Settings.Data.operation_management.memos;
            _memoControls?.ForEach(o => o.Value.Text = memos?.Where(m => m.Key == o.Key).FirstOrDefault()?.Value ?? string.Empty);
            chkboxUseLastMemo.Checked = common.Settings.Data.operation_management.use_last_memo;
        }
        private void initManageEtc()
        {
            // Image.FromFile throws when the image file is missing, and then none of the later
            // option controls are filled.
            pbPhoneNumPad.Image = Image.FromFile(Program.mAppPath + "./images/PhonePad.png");
            // An empty preset shows a fixed example label instead of a number; the right button
            // does the same with its own example.
            if (string.IsNullOrEmpty(Settings.Default.PHONE_PAD_LEFT)) btnPhonePadL.Text = "(예)\r\n010";
            else btnPhonePadL.Text = Settings.Default.PHONE_PAD_LEFT;
            if (string.IsNullOrEmpty(Settings.Default.PHONE_PAD_RIGHT)) btnPhonePadR.Text = "(예)\r\n02";
            else btnPhonePadR.Text = Settings.Default.PHONE_PAD_RIGHT;

            chkRecoveryPlate.Checked = common.Settings.Data.operation_management.use_retrieve_bowl;
            chkRecoveryPlateAlways.Checked = common.Settings.Data.operation_management.use_retrieve_bowl_always;
            // The "always" option can only be changed while bowl retrieval itself is checked.
            chkRecoveryPlateAlways.Enabled = chkRecoveryPlate.Checked;

            // Value 0 selects rdoDelivOption and 1 selects rdoDelivReceipt; any other value leaves
            // both radio buttons as they were.
            if (common.Settings.Data.operation_management.home_order_dbclk_action == 0)
                rdoDelivOption.Checked = true;
            else if(common.Settings.Data.operation_management.home_order_dbclk_action == 1)
                rdoDelivReceipt.Checked = true;

            checkBoxUseOrderCancelReason.Checked = common.Settings.Data.operation_management.use_order_cancel_reason;
            checkBoxUsePaymentChangeReason.Checked = common.Settings.Data.operation_management.use_order_payment_change_reason;
        }
        private void chkboxUseLastMemo_CheckedChanged(object sender, EventArgs e)
        {
            // The option is saved on every toggle, so no separate save button is needed.
            common.Settings.Data.operation_management.use_last_memo = chkboxUseLastMemo.Checked;
            saveSettings();
        }
        /// <summary>
        /// Returns 0 on success, or -99 with the exception message in error. An existing key is
        /// updated in place; a new key is appended and the list is sorted by key, so keys 1 and 4
        /// plus a new 2 end up in the order 1, 2, 4.
        /// </summary>
        private int saveMemo(int key, string text, out string error)
        {
            error = string.Empty;
            try
            {
                var memo = common.Settings.Data.operation_management.memos?.Where(o => o.Key == key)?.FirstOrDefault();
                if (memo == null)
                {
                    // The list is created on first use, so a settings file that has no memos still
                    // accepts a save.
                    if(common.Settings.Data.operation_management.memos == null)
                        common.Settings.Data.operation_management.memos = new List<KeyValue<int, string>>();

                    common.Settings.Data.operation_management.memos.Add(new KeyValue<int, string>(key, text));
                    common.Settings.Data.operation_management.memos.Sort((l, r) => l.Key - r.Key);
                    common.Settings.save();
                    return 0;
                }

                // Only the text changes, so the existing order by key still holds and no sort is
                // needed.
                memo.Value = text;
                common.Settings.save();
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                error = ex.Message;
                return -99;
            }
        }

        /// <summary>
        /// Each of the six slot handlers saves its text box under its own key; a negative result
        /// shows the error message with the longer 10000 duration, otherwise a saved notice with
        /// 5000.
        /// </summary>
        private void btnMemoSave1_Click(object sender, EventArgs e)
        {
            var ret = saveMemo(1, txtMemoText1.Text, out string errMsg);
            if (ret < 0)
            {
                common.ToastsManager.toastsError(errMsg, 10000);
                return;
            }

            common.ToastsManager.toastsInformation("메모를 저장 하였습니다.", 5000);
        }

        private void btnMemoSave2_Click(object sender, EventArgs e)
        {
            // Same flow as slot 1, using key 2.
            var ret = saveMemo(2, txtMemoText2.Text, out string errMsg);
            if (ret < 0)
            {
                common.ToastsManager.toastsError(errMsg, 10000);
                return;
            }

            common.ToastsManager.toastsInformation("메모를 저장 하였습니다.", 5000);
        }

        private void btnMemoSave3_Click(object sender, EventArgs e)
        {
            // Same flow as slot 1, using key 3.
            var ret = saveMemo(3, txtMemoText3.Text, out string errMsg);
            if (ret < 0)
            {
                common.ToastsManager.toastsError(errMsg, 10000);
                return;
            }

            common.ToastsManager.toastsInformation("메모를 저장 하였습니다.", 5000);
        }

        private void btnMemoSave4_Click(object sender, EventArgs e)
        {
            // Same flow as slot 1, using key 4.
            var ret = saveMemo(4, txtMemoText4.Text, out string errMsg);
            if (ret < 0)
            {
                common.ToastsManager.toastsError(errMsg, 10000);
                return;
            }

            common.ToastsManager.toastsInformation("메모를 저장 하였습니다.", 5000);
        }

        private void btnMemoSave5_Click(object sender, EventArgs e)
        {
            // Same flow as slot 1, using key 5.
            var ret = saveMemo(5, txtMemoText5.Text, out string errMsg);
            if (ret < 0)
            {
                common.ToastsManager.toastsError(errMsg, 10000);
                return;
            }

            common.ToastsManager.toastsInformation("메모를 저장 하였습니다.", 5000);
        }

        private void btnMemoSave6_Click(object sender, EventArgs e)
        {
            // Same flow as slot 1, using key 6.
            var ret = saveMemo(6, txtMemoText6.Text, out string errMsg);
            if (ret < 0)
            {
                common.ToastsManager.toastsError(errMsg, 10000);
                return;
            }

            common.ToastsManager.toastsInformation("메모를 저장 하였습니다.", 5000);
        }

        private void rdbAutomatic_CheckedChanged(object sender, EventArgs e)
        {
            // The current path text is stored together with the mode, so switching modes also
            // saves any path typed by hand.
            Settings.Default.LOCAL_BACKUP_PATH = tbBackupPath.Text.TrimEnd(); // 경로표시창에서 오른쪽 공백 제거
            Settings.Default.LOCAL_BACKUP = "A";
            savePropertiesSettings();
        }

        private void rdbManual_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.LOCAL_BACKUP_PATH = tbBackupPath.Text.TrimEnd(); // 경로표시창에서 오른쪽 공백 제거
            Settings.Default.LOCAL_BACKUP = "M";
            savePropertiesSettings();
        }

        private void InitBackupRestore()
        {
            tbBackupPath.Text = Settings.Default.LOCAL_BACKUP_PATH;

            // "M" selects manual backup; "A" and any other value, including an empty one, select
            // automatic. Setting Checked here raises the radio handlers whenever the state
            // changes, and they write the path and mode back and save.
            switch (Settings.Default.LOCAL_BACKUP)
            {
                case "M":
                    rdbManual.Checked = true;
                    break;
                case "A":
                default:
                    rdbAutomatic.Checked = true;
                    break;
            }
            pbDataBackup.Value = 0;
            pbDataBackup.Visible = true;
            pbCloudBackup.Value = 0;
            // The cloud backup bar starts hidden, while the local backup and restore bars are
            // shown at zero.
            pbCloudBackup.Visible = false;

            tbRestorePath.Text = string.Empty;
            pbDataRestore.Value = 0;
            pbDataRestore.Visible = true;
            panelVTBar.BackColor = Color.FromArgb(182, 182, 182);

            // In order-POS mode both the backup panel and the restore panel are disabled.
            if(GlobalValue.IsOrderPosMode)
            {
                // 주문 포스 사용 시 데이터백업/데이터복원 사용 못하게 변경.
                panelSettingDataBackup.Enabled = panelSettingDataRestore.Enabled = false;
            }
        }

        private void btnBackupFldDlg_Click(object sender, EventArgs e)
        {
            // Only OK stores the chosen folder and saves it; cancelling leaves the path box and
            // the setting unchanged.
            FolderBrowserDialog dlgBackup = new FolderBrowserDialog();
            DialogResult result = dlgBackup.ShowDialog();
            if (result == DialogResult.OK)
            {
                tbBackupPath.Text = dlgBackup.SelectedPath.ToString();
                Settings.Default.LOCAL_BACKUP_PATH = tbBackupPath.Text;
                savePropertiesSettings();
            }
        }

        /// <summary>
        /// When called off the UI thread, the method calls itself again on the UI thread through a
        /// synchronous Invoke with the same value. At 100 or more it stores the backup path, and
        /// when isThisInvoked is set it shows the completion notice once and clears the flag, so
        /// the notice cannot repeat.
        /// </summary>
        private void SetBackupProgBar(int nPbVal)
        {
            if (pbDataBackup.InvokeRequired)
            {
                SetProgCallBack d = new SetProgCallBack(SetBackupProgBar);
                Invoke(d, new object[] { nPbVal });
            }
            else
            {
                pbDataBackup.Value = nPbVal;
                if (nPbVal >= 100)
                {
                    if (tbBackupPath.Text.Trim().Length < 1)
                    {
                        Settings.Default.LOCAL_BACKUP_PATH = Settings.Default.LOCAL_BACKUP_PATH;
                        savePropertiesSettings();
                    }
                    else
                    {
                        Settings.Default.LOCAL_BACKUP_PATH = tbBackupPath.Text.Trim();
                        savePropertiesSettings();
                    }

                    if (isThisInvoked)
                    {
                        Cursor.Current = Cursors.Default;
                        btnBackupNow.Enabled = false;
                        common.ToastsManager.toastsInformation("백업이 완료되었습니다.", 5000);
                        pbDataBackup.Value = 0;
                        isThisInvoked = false;
                    }

                }
            }
        }

        /// <summary>
        /// Marshals to the UI thread like SetBackupProgBar. At 100 or more, if sTargetDataPath
        /// exists and is the same size as the file named in tbRestorePath, sTargetDataPath is
        /// deleted; the completion notice is shown only while isThisInvoked is set.
        /// </summary>
        private void SetRestoreProgBar(int nPbVal)
        {
            if (pbDataRestore.InvokeRequired)
            {
                SetProgCallBack d = new SetProgCallBack(SetRestoreProgBar);
                Invoke(d, new object[] { nPbVal });
            }
            else
            {
                pbDataRestore.Value = nPbVal;

                if (nPbVal >= 100)
                {
                    if (File.Exists(sTargetDataPath))
                    {
                        FileInfo finfo1 = new FileInfo(sTargetDataPath);
                        FileInfo finfo2 = new FileInfo(tbRestorePath.Text.Trim());
                        long lSrc = finfo1.Length;
                        long lDest = finfo2.Length;
                        if (lSrc == lDest)
                        {
                            File.Delete(sTargetDataPath);
                        }
                    }

                    if (isThisInvoked)
                    {
                        Cursor.Current = Cursors.Default;
                        common.ToastsManager.toastsInformation("복원이 완료되었습니다.", 5000);
                        pbDataRestore.Value = 0;
                        isThisInvoked = false;
                    }
                }
            }
        }
        /// <summary>
        /// Copies fsSrc into fsDest one byte per loop pass and reports the percentage to the
        /// progress setter chosen by sMode: "B" for backup, "R" for restore. Both streams and sMode
        /// must be set before the call, and the streams are closed at the end.
        /// </summary>
        public void FileCopy()
        {
            int i = 1;

            Cursor.Current = Cursors.WaitCursor;

            while (i < 100)
            {
                fsDest.WriteByte((byte)fsSrc.ReadByte());
                // The multiplication is done in long to avoid int overflow on large files. With a
                // 250-byte source, 125 bytes written gives 50, 249 gives 99 and 250 gives 100, so
                // the loop ends exactly when the whole file is copied.
                i = (int)(fsDest.Length * 100L / fsSrc.Length);
                if (sMode == "B")
                {
                    btnBackupNow.Enabled = true;
                    SetBackupProgBar(i);
                }
                else if (sMode == "R")
                {
                    btnRestoreNow.Enabled = true;
                    SetRestoreProgBar(i);
                }
                else
                {
                    common.ToastsManager.toastsInformation("처리에 실패하였습니다.", 5000);
                }
            }
            // sMode is cleared after each copy, so every later operation has to set it again.
            fsDest.Close();
            fsSrc.Close();
            sMode = string.Empty;
            Cursor.Current = Cursors.Default;
        }

        private void btnBackupNow_Click(object sender, EventArgs e)
        {
            // With no path, the user is pointed to the folder button and nothing is copied.
            if (tbBackupPath.Text.Trim().Length < 1)
            {
                common.ToastsManager.toastsInformation("백업할 경로를 지정해주세요!", 5000);
                btnBackupFldDlg.Focus();
                savePropertiesSettings();
                return;
            }

            // The bar is reset to a 0 to 100 range, and isThisInvoked is set so BackupNow shows
            // its completion notice.
            pbDataBackup.Style = ProgressBarStyle.Continuous;
            pbDataBackup.Minimum = 0;
            pbDataBackup.Maximum = 100;
            pbDataBackup.Value = 0;
            pbDataBackup.Visible = true;
            isThisInvoked = true;
            
            BackupNow();
            savePropertiesSettings();
        }
        /// <summary>
        /// Copies the database file into the backup folder under the name "mopo_", the assembly
        /// version, an underscore, a 14-digit yyyyMMddHHmmss timestamp and ".backup". The copy is
        /// checked only by comparing file sizes. The progress bar moves in fixed steps of 10, 70
        /// and 100 and is reset to 0 at the end.
        /// </summary>
        public void BackupNow()
        {
            Cursor.Current = Cursors.WaitCursor;
            string sDbFile = PathUtils.getDbFile();
            string sFile = "mopo_" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".backup";
            // An empty path box falls back to the stored backup path.
            string sBackupPath = tbBackupPath.Text.Trim().Length < 1 ? Settings.Default.LOCAL_BACKUP_PATH : tbBackupPath.Text.Trim();
            string sDestDataPath = Path.Combine(sBackupPath, sFile);
            // The folder is created before the database check, so it exists even when the backup
            // then stops for a missing database.
            if (!Directory.Exists(sBackupPath))
            {
                Directory.CreateDirectory(sBackupPath);
            }

            // A missing database file is reported here and the backup stops.
            if (!File.Exists(sDbFile))
            {
                common.ToastsManager.toastsInformation("백업대상 파일이 없습니다!", 5000);
                Cursor.Current = Cursors.Default;
                isThisInvoked = false;
                return;
            }

            // sMode records backup mode, and the path actually used is saved as the new default.
            sMode = "B";
            Settings.Default.LOCAL_BACKUP_PATH = sBackupPath;
            savePropertiesSettings();
            pbDataBackup.Value = 10;
            try
            {
                // File.Copy without overwrite throws if the target exists; the timestamp down to
                // the second keeps names apart except for two backups in the same second.
                File.Copy(sDbFile, sDestDataPath);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                common.ToastsManager.toastsError("백업에 실패하였습니다!\n" + ex.Message, 10000);
                pbDataBackup.Value = 0;
                isThisInvoked = false;
                Cursor.Current = Cursors.Default;
                return;
            }
            pbDataBackup.Value = 70;
            long lSrc = new FileInfo(sDbFile).Length;
            long lDest = new FileInfo(sDestDataPath).Length;

            // A size match shows the success notice only while isThisInvoked is set; a size
            // mismatch always shows the error.
            if ((lSrc == lDest) && isThisInvoked)
            {
                pbDataBackup.Value = 100;
                common.ToastsManager.toastsInformation("백업이 완료되었습니다!", 5000);
            }
            else if (lSrc != lDest)
            {
                common.ToastsManager.toastsError("백업에 실패하였습니다!\n 다시 시도해 주세요.", 10000);
            }
            // Both the bar and the flag are reset on every path that gets past the copy.
            pbDataBackup.Value = 0;
            isThisInvoked = false;
        }

        private void btnCloudBackupNow_Click(object sender, EventArgs e)
        {
            // 클라우드 백업.
            GlobalValue.FormMain.m_DataManageCB.RunManualCloudBackup();
        }

        private void btnRestoreFilDlg_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgRestore = new OpenFileDialog();
            // The dialog lists only files with the backup extension defined on FormMain.
            dlgRestore.DefaultExt = @"*" + FormMain.DBBACKUP_EXT;
            dlgRestore.Filter = "sqlLite Files (*" + FormMain.DBBACKUP_EXT + ")|" + "*" + FormMain.DBBACKUP_EXT;
            dlgRestore.Title = "백업 파일 선택";

            DialogResult result = dlgRestore.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Only OK fills the restore path; the restore itself starts from btnRestoreNow.
                tbRestorePath.Text = dlgRestore.FileName.ToString();
            }
        }

        private void btnRestoreNow_Click(object sender, EventArgs e)
        {
            // The path is trimmed, so a box holding only spaces counts as empty.
            string file = tbRestorePath.Text.Trim();
            if (file.Length < 1)
            {
                common.ToastsManager.toastsInformation("복원에 사용할 파일을 지정해주세요!", 5000);
                btnRestoreFileDlg.Focus();
                return;
            }

            // Nothing is changed unless the user answers Yes to the warning that data is replaced
            // and the program restarts.
            if (MessageBox.AskYesNo(this, "데이터 복원하게 되면 선택한 데이터로 변경됩니다.\r\n데이터 복원 후 프로그램이 재시작 됩니다.\r\n계속하시겠습니까?") == DialogResult.Yes)
            {
                bool restart = false;

                // isThisInvoked set here later allows the restart flag to be raised after a
                // successful swap.
                isThisInvoked = true;

                pbDataRestore.Style = ProgressBarStyle.Continuous;
                pbDataRestore.Minimum = 0;
                pbDataRestore.Maximum = 100;
                pbDataRestore.Step = 5;
                pbDataRestore.Visible = true;

                // The file is checked only after confirmation; a missing file ends the handler
                // with a notice.
                if (!File.Exists(file))
                {
                    common.ToastsManager.toastsInformation("복원할 파일이 없습니다!", 5000);
                    return;
                }

                sMode = "R";
                string targetPath = PathUtils.GetContentsPath();    // 복원 진행할 db경로
                string orgFile = PathUtils.getDbFile();
                // The current database is renamed with a ".ori" suffix during the swap so it can
                // be put back if any step fails.
                string orgFileOri = PathUtils.getDbFile() + ".ori";
                // The current size is read only when a database file exists; otherwise it is 0.
                long lSrc = File.Exists(orgFile) ? new FileInfo(orgFile).Length : 0;
                string sDestDataPath = tbRestorePath.Text.Trim();

                pbDataRestore.Value = 10;

                // When no database file exists, the whole swap is skipped, the bars are reset and
                // no restart happens.
                if (File.Exists(orgFile))
                {
                    bool movedOri = false;
                    try
                    {
                        pbDataRestore.Value = 20;
                        // Order of steps: rename the current file to .ori, copy the chosen file
                        // into its place, compare sizes, delete .ori, then migrate. The .ori copy
                        // is deleted only after the sizes match, so each earlier failure can roll
                        // back.
                        File.Move(orgFile, orgFileOri);
                        movedOri = true;

                        if (File.Exists(orgFileOri))
                        {
                            pbDataRestore.Value = 30;
                            // File.Copy without overwrite works here because the original file
                            // name was just freed by the move.
                            File.Copy(sDestDataPath, orgFile);
                            pbDataRestore.Value = 60;
                            long lSrcData = new FileInfo(sDestDataPath).Length;
                            long lDest = new FileInfo(orgFile).Length;

                            if (lSrcData == lDest)
                            {
                                pbDataRestore.Value = 70;
                                File.Delete(orgFileOri);
                                pbDataRestore.Value = 85;
                                // If .ori still exists after the delete, the new copy is removed
                                // and the original is moved back.
                                if (!File.Exists(orgFileOri))
                                {
                                    string err;
                                    var migration = new DBMigration();
                                    // Migration runs after the swap and before the restart is
                                    // flagged; its returned value and message are not checked
                                    // here.
                                    migration.doMigration(out err);

                                    pbDataRestore.Value = 100;
                                    if (isThisInvoked)
                                    {
                                        this.tbRestorePath.Text = string.Empty;
                                        // Clearing the path box keeps the same file from being
                                        // restored again by mistake.
                                        restart = true;
                                    }
                                }
                                else
                                {
                                    File.Delete(orgFile);
                                    File.Move(orgFileOri, orgFile);
                                    common.ToastsManager.toastsError("복원에 실패하였습니다!\n 다시 시도해 주세요.", 10000);
                                }
                            }
                            else
                            {
                                // On a size mismatch the partially copied orgFile is removed
                                // before the ".ori" file is moved back.
                                File.Delete(orgFile);
                                File.Move(orgFileOri, orgFile);
                                common.ToastsManager.toastsError("복원에 실패하였습니다!\n 다시 시도해 주세요.", 10000);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // movedOri tells whether the rename had succeeded, so the catch restores
                        // the original only if it was moved. A partly copied file is deleted first
                        // because File.Move fails when the target exists.
                        if (movedOri && File.Exists(orgFileOri))
                        {
                            if (File.Exists(orgFile)) File.Delete(orgFile);
                            File.Move(orgFileOri, orgFile);
                        }
                        common.ToastsManager.toastsError("복원에 실패하였습니다!\n" + ex.Message, 10000);
                    }
                }
                // The bar and flag are reset on every path that passed the file check.
                pbDataRestore.Value = 0;
                isThisInvoked = false;

                // The restart happens only after the user has acknowledged the completion message.
                if (restart)
                {
                    MessageBox.Inform(this, "복원이 완료되었습니다!\r\n프로그램을 재시작 합니다.");
                    Program.restartApplication();
                }
            }
        }
        private void btnCloudRestoreNow_Click(object sender, EventArgs e)
        {
            // A new cloud restore manager is built with this form's _dao for each click, run with
            // false, and then the main form's reference is cleared.
            GlobalValue.FormMain.m_DataManageCR = new CDataManageCR(_dao);
            GlobalValue.FormMain.m_DataManageCR.RunManualCloudRestore(false);
            GlobalValue.FormMain.m_DataManageCR = null;
        }

        private void btnDemoInit_Click(object sender, EventArgs e)
        {
            // The reset runs only after the user confirms the warning that all data will be
            // deleted.
            if (MessageBox.AskYesNo(this, "초기화 하시면 데이터가 모두 삭제됩니다.\n"
                + "환경설정 > 데이터관리” 화면에서 데이터를 백업하시고 진행하시면 \n"
                + "데이터를 다시 사용할 수 있습니다.\n"
                + "초기화 진행을 계속할까요?") == DialogResult.Yes)
            {
                //데이터베이스 temp을 db에 복사
                if (doResetDatabase() < 0) return;

                Settings.Default.LOCAL_BACKUP_PATH = @"C:\\\\mopo";
                Settings.Default.LOCAL_BACKUP = "M";
                savePropertiesSettings();           // 수동백업으로 설정되는데도 도움경로에는 C:\\\\mopo로 설정해 놔야 함
                // The controls are refilled from the changed settings before the program restarts.
                InitBackupRestore();

                MessageBox.Inform(this, string.Format("초기화 완료 되었습니다.\r\n{0}를 재시작 합니다.", "모두의포스"));
                Program.restartApplication();
            }
        }

        /// <summary>
        /// Replaces the database with a copy of the template database, migrates it and creates the
        /// default shop table. Returns 0 on success, -1 when there is no template, -10 when the old
        /// file is still there after the delete, and -99 on any exception, including a failed
        /// migration. The cursor is restored in the finally block on every path.
        /// </summary>
        private int doResetDatabase()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var file = PathUtils.getDbFile();
                var templateFile = PathUtils.getTemplateDbFile();
                if (!File.Exists(templateFile))
                {
                    common.ToastsManager.toastsError("데이터 초기화 실패 : 초기화 할 초기 데이터가 없습니다. ", 10000);
                    return -1;
                }
                // File.Delete does not throw when the file is absent, so a missing database still
                // leads to a fresh copy.
                File.Delete(file);
                if (!File.Exists(file))
                {
                    File.Copy(templateFile, file);
                    String err;

                    var migration = new DBMigration();
                    // A negative migration result is turned into an exception so it ends in the
                    // -99 branch with its message.
                    if(migration.doMigration(out err) < 0) throw new Exception("마이그레이션 실패");

                    try
                    {
                        // An exception from creating the default shop table is ignored, so the
                        // reset still returns 0.
                        ShopTableMgr.CreateDefaultShopTable();
                    }
                    catch (Exception el) { }
                    return 0;
                }
                else
                {
                    common.ToastsManager.toastsError("데이터 초기화 실패 : 초기화할 데이터가 삭제되지 않습니다.", 10000);
                    return -10;
                }
            }
            catch (Exception ex)
            {
                common.ToastsManager.toastsError("데이터 초기화 실패 : " + ex.Message, 10000);
                return -99;
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private void InitMySetting()
        {
            // The flag is false while the controls are filled from Settings.Default and is set
            // back to true after the try block, whether or not it threw.
            _enabledSavePropertiesSettings = false;
            try
            {
                _isInializedPrinterUIData = false;
                _isInializedPrinterUIData = true;

                if (cmbCIDType.Items.Count > 0)
                {
                    // The stored index is applied only when the combo has items; an index past the
                    // last item throws, which is logged and skips the keyboard checkbox.
                    cmbCIDType.SelectedIndex = Settings.Default.CID_TYPE;
                }
                chkRunScreenKeyboard.Checked = Settings.Default.RUN_SCREENKEYBOARD;

                _isInializedMySetting = true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            
            _enabledSavePropertiesSettings = true;
        }

        private void cmbCIDType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index itself is stored as CID_TYPE, so the order of the combo items
            // defines the stored values.
            Settings.Default.CID_TYPE = cmbCIDType.SelectedIndex;
            savePropertiesSettings();
        }

        private void btnCIDConnection_Click(object sender, EventArgs e)
        {
            // Settings.Default.CID.userid, pw 바뀐거 반영하기 위해서 재 연결.
            if (_formMain != null)
            {
                // LoginCID codes: -2 asks the user to check the internet and log in again, -1 says
                // the feature needs the paid version, 0 reports connected, 1 reports a failed CID
                // server connection; any other code shows nothing.
                var ret = _formMain.LoginCID();

                switch (ret)
                {
                    case -2:
                        common.ToastsManager.toastsInformation("로그인이 제대로 수행되지 못했습니다.\n인터넷의 연결상태를 확인하시고 다시 로그인 해 주세요.", 5000);
                        break;
                    case -1:
                        common.ToastsManager.toastsInformation("유료 버전에서 사용 가능한 기능입니다.", 5000);
                        break;
                    case 0:
                        common.ToastsManager.toastsInformation("연결 되었습니다.", 5000);
                        break;
                    case 1:
                        common.ToastsManager.toastsError("CID 서버와의 연결에 실패하였습니다.", 10000);
                        break;
                    default:
                        break;
                }
            }
        }

        private void tbPhoneID_Leave(object sender, EventArgs e)
        {
            // The ID is stored through StringUtil.Encrypt each time the box loses focus, and
            // CID_ENCRYPTED "Y" marks the stored credentials as already encrypted.
            Settings.Default.CID_USERID = StringUtil.Encrypt(tbPhoneID.Text);
            Settings.Default.CID_ENCRYPTED = "Y";

            savePropertiesSettings();
        }

        private void tbPhonePW_Leave(object sender, EventArgs e)
        {
            // Same as the ID box: the password is stored encrypted and the encrypted marker is set
            // again.
            Settings.Default.CID_USERPW = StringUtil.Encrypt(tbPhonePW.Text);
            Settings.Default.CID_ENCRYPTED = "Y";

            savePropertiesSettings();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link is marked visited and opened through Process.Start, which hands it to the
            // system's default handler.
            linkLabel1.LinkVisited = true;

            // Navigate to a URL.
            System.Diagnostics.Process.Start("https://say.olleh.com/");
        }

        private void chkRunScreenKeyboard_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.RUN_SCREENKEYBOARD = chkRunScreenKeyboard.Checked;
            savePropertiesSettings();
        }

        private void btnRunScreenKeyboard_Click(object sender, EventArgs e)
        {
            // Starts the Windows on-screen keyboard.
            System.Diagnostics.Process.Start("OSK.exe");
        }

        private void btnPrepaidCompanyEdit_Click(object sender, EventArgs e)
        { 
            // The prepaid company dialog is modal and is disposed when it closes.
            using (ui.popup.payment.FormPrepaidCompany frmDlg = new ui.popup.payment.FormPrepaidCompany())
            {
                frmDlg.ShowDialog(this);
            }
        }

        private void btnPhonePadL_Click(object sender, EventArgs e)
        {
            string oldNum = Settings.Default.PHONE_PAD_LEFT;
            // The input dialog is pre-filled with the current preset. On OK an empty value shows
            // the example label, and the setting is saved only when it differs from the stored
            // one. Cancel changes nothing.
            using (QUADARIO.CydeNia.App.FormInputText frm = new QUADARIO.CydeNia.App.FormInputText())
            {
                frm.SetQuestion("미리 정의할 번호 입력", oldNum);
                frm.mMutiLineInput = false;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(frm.mValue)) btnPhonePadL.Text = "(예)\r\n010";
                    else btnPhonePadL.Text = frm.mValue;
                    if (Settings.Default.PHONE_PAD_LEFT != frm.mValue)
                    {
                        Settings.Default.PHONE_PAD_LEFT = frm.mValue;
                        savePropertiesSettings();
                    }
                }
            }
        }

        private void btnPhonePadR_Click(object sender, EventArgs e)
        {
            string oldNum = Settings.Default.PHONE_PAD_RIGHT;
            // Same flow as the left button, for the right preset and its own example label.
            using (QUADARIO.CydeNia.App.FormInputText frm = new QUADARIO.CydeNia.App.FormInputText())
            {
                frm.SetQuestion("미리 정의할 번호 입력", oldNum);
                frm.mMutiLineInput = false;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(frm.mValue)) btnPhonePadR.Text = "(예)\r\n02";
                    else btnPhonePadR.Text = frm.mValue;
                    if (Settings.Default.PHONE_PAD_RIGHT != frm.mValue)
                    {
                        Settings.Default.PHONE_PAD_RIGHT = frm.mValue;
                        savePropertiesSettings();
                    }
                }
            }
        }

        private void InitMyInfo()
        {
            // Without an internet connection the tab keeps its current contents and only a notice
            // is shown.
            if (!CommonUtil.IsConnectedToInternet())
            {
                common.ToastsManager.toastsInformation("인터넷에 연결 상태를 확인해 주세요", 5000);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // The store information form is embedded as a borderless, non-top-level child.
            // Color.FromArgb with three values gives alpha 255, so the tab's colour is copied as
            // an opaque colour.
            FormManagerStoreInformation form = new FormManagerStoreInformation()
            {
                FormBorderStyle = FormBorderStyle.None,
                TopLevel = false,
                BackColor = Color.FromArgb(tabPageMgrMyInfo.BackColor.R, tabPageMgrMyInfo.BackColor.G, tabPageMgrMyInfo.BackColor.B),
                Location = new Point(0, 0),
            };

            // Any earlier child form is removed before the new one is added, so repeated calls do
            // not stack forms in the tab.
            tabPageMgrMyInfo.Controls.Clear();
            tabPageMgrMyInfo.Controls.Add(form);
            form.Show();

            Cursor.Current = Cursors.Default;
        }

        private void InitShopTable_SmartPro()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Same embedding pattern as the store information tab. This form also gets _dao, the
            // order-POS flag and the tab's full size.
            FormManager_ShopTableSmartPro form = new FormManager_ShopTableSmartPro(_dao, GlobalValue.IsOrderPosMode)
            {
                FormBorderStyle = FormBorderStyle.None,
                TopLevel = false,
                BackColor = Color.FromArgb(tabPageMgrShopTable.BackColor.R, tabPageMgrShopTable.BackColor.G, tabPageMgrShopTable.BackColor.B),
                Location = new Point(0, 0),
                Size = new Size(tabPageMgrShopTable.Width, tabPageMgrShopTable.Height),
            };

            tabPageMgrShopTable.Controls.Clear();
            tabPageMgrShopTable.Controls.Add(form);
            form.Show();

            Cursor.Current = Cursors.Default;
        }
    }
}
