using System;
using System.Net;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.DataManage;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// Dialog for restoring shop data from the cloud backup after the certification number was
    /// confirmed; it shows download then unpack progress and asks before cancelling a running restore.
    /// </summary>
    public partial class FormDataManage_CloudRestore : Form
    {
        private readonly bool m_bAutoRestore;
        private readonly CDataManageCR m_DataMgrCR;
        private DateTime m_oldProgressBarUpdateTime;

        /// <summary>
        /// A zero or negative elapsedModifyTime means the local data has no last modify time.
        /// </summary>
        public FormDataManage_CloudRestore(bool bAutoRestore, TimeSpan elapsedModifyTime)
        {
            InitializeComponent();

            m_bAutoRestore = bAutoRestore;
            m_DataMgrCR = MELTETIX.ModooPos.App.common.GlobalValue.FormMain.m_DataManageCR;

            if (elapsedModifyTime.TotalSeconds <= 0)
            {
                m_lblLastInfo.Text = "로컬 데이터의 마지막 변경 정보가 없습니다.";
            }
            else
            {
                m_lblLastInfo.Text = string.Format("로컬 데이터 마지막 변경 후 지난 시간 : {0}", StringUtil.TimeSpanToReadableString(elapsedModifyTime));
            }

            this.m_oldProgressBarUpdateTime = DateTime.Now;
        }

        /// <summary>
        /// True while the restore request, the download or the unpack is running.
        /// </summary>
        private bool isRestoring()
        {
            var status = m_DataMgrCR.GetCloudRestoreStatus();
            return status == ECLOUD_RESTORE_STATUS.REQ_START || status == ECLOUD_RESTORE_STATUS.DOWLOAD || status == ECLOUD_RESTORE_STATUS.EXTRACT;
        }

        private void m_btnStartRestore_Click(object sender, EventArgs e)
        {
            if (MsgBox.AskYesNo("복구하면 지금의 데이터는 백업 데이터로 바뀝니다.\n복구를 시작 하시겠습니까?", false, false) != DialogResult.Yes)
            {
                return;
            }

            m_btnStartRestore.Enabled = false;
            m_lblDownloadInfo.Text = "";
            m_DataMgrCR.StartRestore();
        }

        private void m_btnClose_Click(object sender, EventArgs e)
        {
            // While restoring, Close asks to cancel instead of closing; the completion handlers end
            // the restore.
            if (isRestoring())
            {
                if (MsgBox.AskYesNo("진행 중인 복구를 취소 하시겠습니까?", false, false) == DialogResult.Yes)
                {
                    m_DataMgrCR.StopRestore();
                }
            }
            else
            {
                this.Close();
            }
        }

        private void FormDataManage_CloudRestore_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isRestoring())
            {
                e.Cancel = true;
            }
            else
            {
                m_DataMgrCR.SetRestoreEnd(true);
            }
        }

        #region <      Public      >

        public void SetEnable_m_btnStartRestroe(bool bVal)
        {
            m_btnStartRestore.Enabled = bVal;
        }

        /// <summary>
        /// Unpack progress; negative percentages are ignored and the label is redrawn at most once a
        /// second.
        /// </summary>
        public void DeCompress_Progressbar(int iPercent, CDeCompressInfo Info)
        {
            if (iPercent < 0)
            {
                return;
            }

            this.m_pbarDownload.Maximum = 100;
            this.m_pbarDownload.Value = Math.Min(iPercent, 100);
            if (this.m_lblDownloadInfo.Text == "" || (DateTime.Now - this.m_oldProgressBarUpdateTime).TotalSeconds > 1)
            {
                this.m_lblDownloadInfo.Text = string.Format("복구 데이터 압축 해제 중:  {0} / {1}", Info.lgCurVal.ToString("###,0"), Info.lgMaxVal.ToString("###,0"));
                this.m_lblDownloadInfo.Update();
                this.m_oldProgressBarUpdateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Download progress; reports with nothing received or an unknown total are skipped.
        /// </summary>
        public void CallBack_ProgressBar(object sender, DownloadProgressChangedEventArgs e)
        {
            if (e == null || e.TotalBytesToReceive <= 0 || e.BytesReceived <= 0)
            {
                return;
            }

            this.m_pbarDownload.Maximum = (int)e.TotalBytesToReceive;
            this.m_pbarDownload.Value = (int)Math.Min(e.BytesReceived, e.TotalBytesToReceive);
            if (this.m_lblDownloadInfo.Text == "" || (DateTime.Now - this.m_oldProgressBarUpdateTime).TotalSeconds > 1)
            {
                this.m_lblDownloadInfo.Text = string.Format("다운로드 중:  {0} / {1}KB", (this.m_pbarDownload.Value / 1024).ToString("###,0"), (this.m_pbarDownload.Maximum / 1024).ToString("###,0"));
                this.m_lblDownloadInfo.Update();
                this.m_oldProgressBarUpdateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// A cancel or an error returns the restore to the confirmed state so it can be started
        /// again; a finished download is handed on to be unpacked.
        /// </summary>
        public void CallBack_ProgressBar_Complete(object sender, DownloadDataCompletedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            try
            {
                if (e.Cancelled)
                {
                    m_DataMgrCR.RequestCancelCloudRestore();
                    throw new CDMException("다운로드가 취소 되었습니다.", false);
                }
                if (e.Error != null)
                {
                    throw new CDMException(e.Error.Message, true);
                }

                this.m_pbarDownload.Value = this.m_pbarDownload.Maximum;
                // On failure DownloadRestoreData_Complete has shown the message and returned to the
                // confirmed state.
                if (m_DataMgrCR.DownloadRestoreData_Complete(e.Result) == false)
                {
                    m_btnStartRestore.Enabled = true;
                }
            }
            catch (Exception C)
            {
                if (this.m_bAutoRestore == false)
                {
                    CDMException.ShowMsgBox(C);
                }
                m_DataMgrCR.SetResoreStatus(ECLOUD_RESTORE_STATUS.RES_CHECK_CER_SUCCESS);
                Cursor.Current = Cursors.Default;
                m_btnStartRestore.Enabled = true;
            }
        }

        #endregion
    }
}
