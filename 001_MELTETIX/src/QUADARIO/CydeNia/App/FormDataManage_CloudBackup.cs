/*
 * Runs a cloud backup dialog that shows progress and lets the user start or cancel the backup. The
 * backup work itself belongs to the CDataManageCB instance taken from the main form, which this
 * form drives through StartBackup, StopBackup, UploadBackupData_Complete and SetBackupEnd. The
 * public methods take the shape of WebClient upload events and report two phases:
 * Compress_Progressbar shows data preparation as a percentage, CallBack_ProgressBar shows bytes
 * sent, and CallBack_ProgressBar_Complete settles the result. Both progress handlers share
 * m_oldProgressBarUpdateTime, so label text changes at most about once a second. Closing is
 * refused while an upload is running or when a forced upload was requested.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.DataManage;

namespace QUADARIO.CydeNia.App
{
    public class FormDataManage_CloudBackup : Form
    {
        /// <summary>
        /// When true, the close button is disabled and FormClosing cancels every close request.
        /// </summary>
        private bool m_bForceUpload;
        /// <summary>
        /// In auto mode the last-backup text, the success message and the error message box are
        /// skipped. The flag is also passed to the manager on completion and on cancel.
        /// </summary>
        private bool m_bAutoBackup;
        private CDataManageCB m_DataMgrCB;
        /// <summary>
        /// Time of the last throttled label refresh. The first message, written while the label is
        /// still empty, does not reset it.
        /// </summary>
        private DateTime m_oldProgressBarUpdateTime;

        private IContainer components = null;
        private Button m_btnUpload;
        private Button m_btnClose;
        private ProgressBar m_pbarUpload;
        private Label m_lblLastInfo;
        private Label m_lblUploadInfo;
        private Label label1;

        public FormDataManage_CloudBackup(bool bAutoBackup, TimeSpan elapsedBackupTime, bool bForceUpload = false)
        {
            InitializeComponent();

            m_bAutoBackup = bAutoBackup;
            // Taken from the main form rather than created here, so this dialog drives the same
            // manager instance the rest of the app uses.
            m_DataMgrCB = MELTETIX.ModooPos.App.common.GlobalValue.FormMain.m_DataManageCB;

            if (bAutoBackup == false)
            {
                // A zero or negative TimeSpan means no previous backup is recorded. For example,
                // TimeSpan.Zero shows the "no info" text instead of an elapsed time.
                if (elapsedBackupTime.TotalSeconds <= 0)
                {
                    m_lblLastInfo.Text = "마지막 백업 정보가 없습니다.";
                }
                else
                {
                    string strElapsedTime = StringUtil.TimeSpanToReadableString(elapsedBackupTime);
                    m_lblLastInfo.Text = string.Format("마지막 백업 후 지난 시간 : {0}", strElapsedTime);
                }
            }

            this.m_oldProgressBarUpdateTime = DateTime.Now;

            if (bForceUpload == true)
            {
                this.m_bForceUpload = true;
                this.m_btnClose.Enabled = false;
            }
        }

        private void m_btnUpload_Click(object sender, EventArgs e)
        {
            this.m_DataMgrCB.StartBackup(false);
        }

        #region <      Public      >

        /// <summary>
        /// A negative iPercent is ignored. Any other value is written straight to a bar whose
        /// Maximum is 100, so a value above 100 would make ProgressBar.Value throw.
        /// </summary>
        public void Compress_Progressbar(int iPercent, CCompressInfo Info)
        {
            if (iPercent >= 0)
            {
                this.m_pbarUpload.Maximum = 100;
                this.m_pbarUpload.Value = iPercent;

                // The label is empty only before the first message, so the first message appears
                // at once. Later ones wait until more than one second has passed since the last
                // refresh.
                if (this.m_lblUploadInfo.Text == "")
                {
                    // "###,0" adds thousands separators and keeps a single zero, e.g. 1234567
                    // becomes "1,234,567" and 0 becomes "0". Update() repaints the label
                    // immediately instead of waiting for the next paint message.
                    this.m_lblUploadInfo.Text = (string.Format("업로드 데이터 생성 중:  {0} / {1}", Info.lgCurVal.ToString("###,0"), Info.lgMaxVal.ToString("###,0")));
                    this.m_lblUploadInfo.Update();
                }
                else
                {
                    double dTotalSecond = (DateTime.Now - this.m_oldProgressBarUpdateTime).TotalSeconds;
                    if (dTotalSecond > 1)
                    {
                        this.m_lblUploadInfo.Text = (string.Format("업로드 데이터 생성 중:  {0} / {1}", Info.lgCurVal.ToString("###,0"), Info.lgMaxVal.ToString("###,0")));
                        this.m_lblUploadInfo.Update();
                        this.m_oldProgressBarUpdateTime = DateTime.Now;
                    }
                }
            }
        }

        public void CallBack_ProgressBar(object sender, UploadProgressChangedEventArgs e)
        {
            if (e != null)
            {
                // Events that report zero total or zero bytes sent are skipped, so the bar is
                // never rescaled to a zero Maximum.
                if (e.TotalBytesToSend > 0 && e.BytesSent > 0)
                {
                    this.m_pbarUpload.Maximum = (int)e.TotalBytesToSend;
                    this.m_pbarUpload.Value = (int)e.BytesSent;

                    if (this.m_lblUploadInfo.Text == "")
                    {
                        // KB values come from integer division by 1024. For example, 1,536,000
                        // bytes shows as 1,500KB, and anything under 1024 bytes shows 0.
                        this.m_lblUploadInfo.Text = (string.Format("업로드 중:  {0} / {1}KB", (this.m_pbarUpload.Value / 1024).ToString("###,0"), (this.m_pbarUpload.Maximum / 1024).ToString("###,0")));
                        this.m_lblUploadInfo.Update();
                    }
                    else
                    {
                        double dTotalSecond = (DateTime.Now - this.m_oldProgressBarUpdateTime).TotalSeconds;
                        if (dTotalSecond > 1)
                        {
                            this.m_lblUploadInfo.Text = (string.Format("업로드 중:  {0} / {1}KB", (this.m_pbarUpload.Value / 1024).ToString("###,0"), (this.m_pbarUpload.Maximum / 1024).ToString("###,0")));
                            this.m_lblUploadInfo.Update();
                            this.m_oldProgressBarUpdateTime = DateTime.Now;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each outcome ends in a different way. A cancel notifies the server through the manager
        /// and then throws. An error throws with its message. A success decodes the response as
        /// UTF-8 and passes it to the manager. Every exception lands in the catch block, which ends
        /// the backup with SetBackupEnd(false).
        /// </summary>
        public void CallBack_ProgressBar_Complete(object sender, UploadDataCompletedEventArgs e)
        {
            if (e != null)
            {
                try
                {
                    if (e.Cancelled)  // Form에서 클라우드 백업 중지 상태 서버로 요청
                    {
                        this.m_DataMgrCB.RequestCancelCloudBackup(this.m_bAutoBackup, this.m_DataMgrCB.m_CloudBackupInfo.m_strTicketKey, "데이터 업로드 중 취소");

                        // Throwing sends the cancel through the same catch block as a failure, so
                        // both end the backup the same way.
                        throw new CDMException("업로드가 취소 되었습니다.", false);
                    }
                    else
                    {
                        if (e.Error != null)
                        {
                            throw new CDMException(e.Error.Message, true);
                        }
                        else
                        {
                            string resultData = System.Text.Encoding.UTF8.GetString(e.Result);

                            // A false return shows nothing here and does not end the backup in
                            // this method.
                            if (this.m_DataMgrCB.UploadBackupData_Complete(resultData, this.m_bAutoBackup))
                            {
                                if (this.m_bAutoBackup == false)
                                {
                                    // Sets the bar and label to full, because the last progress
                                    // event may have been throttled or reported less than the
                                    // total.
                                    this.m_pbarUpload.Value = this.m_pbarUpload.Maximum;
                                    this.m_lblUploadInfo.Text = (string.Format("업로드 중:  {0} / {1}KB", (this.m_pbarUpload.Maximum / 1024).ToString("###,0"), (this.m_pbarUpload.Maximum / 1024).ToString("###,0")));
                                    this.m_btnUpload.Enabled = false;

                                    MsgBox.Inform("백업을 완료 했습니다.", false);
                                }
                            }
                        }
                    }
                }
                catch (Exception C)
                {
                    if (this.m_bAutoBackup == false)
                    {
                        CDMException.ShowMsgBox(C);
                    }

                    this.m_DataMgrCB.SetBackupEnd(false);
                }
            }
        }

        #endregion

        /// <summary>
        /// While an upload is running, this asks for confirmation and stops the backup instead of
        /// closing. The form can close only once no upload is in progress.
        /// </summary>
        private void m_btnClose_Click(object sender, EventArgs e)
        {
            if (this.m_DataMgrCB.IsUploading())
            {
                if (MsgBox.AskYesNo("진행 중인 백업을 취소 하시겠습니까?", false, false) == DialogResult.Yes)
                {
                    this.m_DataMgrCB.StopBackup(m_bAutoBackup, this.m_DataMgrCB.m_CloudBackupInfo.m_strTicketKey);
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Closing is refused during an upload or in forced mode. Otherwise the manager is told the
        /// backup ended with SetBackupEnd(true), whereas the failure path uses false.
        /// </summary>
        private void FormDataManage_CloudBackup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_DataMgrCB.IsUploading() || this.m_bForceUpload)
            {
                e.Cancel = true;
            }
            else
            {
                this.m_DataMgrCB.SetBackupEnd(true);
            }
        }

        /// <summary>
        /// Lets the caller enable or disable the upload button from outside the form.
        /// </summary>
        public void SetEnable_m_btnUpload(bool bVal)
        {
            m_btnUpload.Enabled = bVal;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDataManage_CloudBackup));
            this.m_btnUpload = new Button();
            this.m_btnClose = new Button();
            this.m_pbarUpload = new ProgressBar();
            this.m_lblLastInfo = new Label();
            this.m_lblUploadInfo = new Label();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // m_btnUpload
            // 
            this.m_btnUpload.Location = new Point(396, 41);
            this.m_btnUpload.Name = "m_btnUpload";
            this.m_btnUpload.Size = new Size(139, 57);
            this.m_btnUpload.TabIndex = 3;
            this.m_btnUpload.Text = "클라우드 백업 시작";
            this.m_btnUpload.UseVisualStyleBackColor = true;
            this.m_btnUpload.Click += new EventHandler(this.m_btnUpload_Click);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = new Point(220, 161);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new Size(108, 33);
            this.m_btnClose.TabIndex = 4;
            this.m_btnClose.Text = "닫기";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.Click += new EventHandler(this.m_btnClose_Click);
            // 
            // m_pbarUpload
            // 
            this.m_pbarUpload.BackColor = Color.DarkTurquoise;
            this.m_pbarUpload.Location = new Point(12, 41);
            this.m_pbarUpload.Name = "m_pbarUpload";
            this.m_pbarUpload.Size = new Size(354, 33);
            this.m_pbarUpload.TabIndex = 5;
            // 
            // m_lblLastInfo
            // 
            this.m_lblLastInfo.AutoSize = true;
            this.m_lblLastInfo.Location = new Point(12, 13);
            this.m_lblLastInfo.Name = "m_lblLastInfo";
            this.m_lblLastInfo.Size = new Size(31, 15);
            this.m_lblLastInfo.TabIndex = 7;
            this.m_lblLastInfo.Text = "정보";
            // 
            // m_lblUploadInfo
            // 
            this.m_lblUploadInfo.BackColor = SystemColors.Control;
            this.m_lblUploadInfo.BorderStyle = BorderStyle.Fixed3D;
            this.m_lblUploadInfo.FlatStyle = FlatStyle.Flat;
            this.m_lblUploadInfo.Font = new Font("NanumBarunGothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.m_lblUploadInfo.Location = new Point(12, 77);
            this.m_lblUploadInfo.Name = "m_lblUploadInfo";
            this.m_lblUploadInfo.Size = new Size(354, 21);
            this.m_lblUploadInfo.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 114);
            this.label1.Name = "label1";
            this.label1.Size = new Size(467, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "※ 클라우드 백업 시간은 인터넷 속도에 따라 최소 몇분에서 최대 몇십분 정도 걸립니다.";
            // 
            // FormDataManage_CloudBackup
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(547, 206);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_lblUploadInfo);
            this.Controls.Add(this.m_lblLastInfo);
            this.Controls.Add(this.m_pbarUpload);
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.m_btnUpload);
            this.Font = new Font("NanumBarunGothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDataManage_CloudBackup";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "클라우드 백업";
            this.FormClosing += new FormClosingEventHandler(this.FormDataManage_CloudBackup_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
