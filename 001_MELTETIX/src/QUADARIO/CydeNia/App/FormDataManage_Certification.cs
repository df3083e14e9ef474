/*
 * Runs a two-step SMS check before a cloud restore. The request button asks the server to start a
 * restore and checks free drive space against the sizes it reports. It then requests a number and
 * starts a countdown from the server's creation time plus the validity seconds. The check button
 * sends the typed number; on success it sets m_bCertification, stores the number in the shared
 * restore info and closes. m_dbRemainTime is shared by the request handler, the check handler and
 * the timer tick.
 */
using System;
using System.Management;
using System.Windows.Forms;
using log4net;
using MELTETIX.ModooPos.App.common;
using Newtonsoft.Json.Linq;
using Ionic.Zip;



namespace QUADARIO.CydeNia.App
{
    public partial class FormDataManage_Certification : Form
    {
        /// <summary>
        /// Becomes true only when the server accepts the number; it stays false if the dialog is
        /// closed any other way, so the caller can read it after the dialog closes.
        /// </summary>
        public bool m_bCertification;

        /// <summary>
        /// Taken from the main form, so the original file size and the accepted number written here
        /// land in the object the main form holds.
        /// </summary>
        private QUADARIO.CydeNia.App.DataManage.CDataManageCR m_DataMgrCR;
        /// <summary>
        /// Seconds left to confirm; set by the request handler, lowered by one on each tick and
        /// checked before a number is sent.
        /// </summary>
        private double m_dbRemainTime;

        public FormDataManage_Certification()
        {
            InitializeComponent();
            // GlobalValue.FormMain must already be set when this form is built, or this line
            // throws.
            m_DataMgrCR = GlobalValue.FormMain.m_DataManageCR;
        }

        private void FormDataManage_Certification_Load(object sender, EventArgs e)
        {
            // Shows the same general notice the timer restores when time runs out.
            m_ctrlWarningTimeLbl.Text = "인증 번호 확인은 시간 제한이 있습니다.";
        }

        private void m_ctrlCloseBtn_Click(object sender, EventArgs e)
        {
            // Stops the countdown before closing so no further ticks update the label.
            m_Timer.Stop();
            this.Close();
        }

        private void m_ReqCertificationBtn_Click(object sender, EventArgs e)
        {
            // Disabled at once to block a second request; only the catch below or an expired
            // countdown enables it again.
            m_ReqCertificationBtn.Enabled = false;

            try {
                QUADARIO.CydeNia.App.DataManage.CDMResponse objResponse = new QUADARIO.CydeNia.App.DataManage.CDMResponse();
                // The restore must start before a number is requested; the number request happens
                // only inside the success case below.
                if (!this.m_DataMgrCR.RequestStartCloudRestore(ref objResponse))
                    throw new QUADARIO.CydeNia.App.DataManage.CDMException("인증 번호 요청에 실패 했습니다.(1)", true);

                if (objResponse == null)
                    throw new QUADARIO.CydeNia.App.DataManage.CDMException("인증 번호 요청에 실패 했습니다.(2)", true);

                // Any code that matches none of the listed cases falls to default and fails with a
                // fixed message.
                int nResCode = Convert.ToInt32(objResponse.resCode);
                switch ((DataManage.ESERVER_RES)nResCode)
                {
                    case DataManage.ESERVER_RES.CB_RES_RESTORE_START_SUCCESS:
                        {
                            // Parsed with ToInt64, so a size above about 2 GB is kept whole;
                            // a value that cannot be parsed ends in the catch as a failed request.
                            long lgFileSize = Convert.ToInt64(objResponse.data["file_size"].ToString());
                            //복원 파일 크기 저장
                            m_DataMgrCR.m_CloudRestoreInfo.m_lgOriginFileSize = Convert.ToInt64(objResponse.data["origin_file_size"].ToString());

                            //드라이브 여유 공간 확인
                            string strErrMsg = QUADARIO.CydeNia.App.DataManage.CDataManageCommonStatic.CheckDriveSpaceWithFileLen(lgFileSize, this.m_DataMgrCR.m_CloudRestoreInfo.m_lgOriginFileSize);
                            // An empty string means there is enough space; any other text is shown
                            // as the error.
                            if (strErrMsg != "")
                            {
                                throw new QUADARIO.CydeNia.App.DataManage.CDMException(strErrMsg, true);
                            }

                            QUADARIO.CydeNia.App.DataManage.CDMResponse objResponse2 = new QUADARIO.CydeNia.App.DataManage.CDMResponse();
                            if (!m_DataMgrCR.RequestCertificationNumber(ref objResponse2))
                                throw new QUADARIO.CydeNia.App.DataManage.CDMException("인증 번호 요청에 실패 했습니다.(5)", true);

                            if (objResponse2 == null)
                                throw new QUADARIO.CydeNia.App.DataManage.CDMException("인증 번호 요청에 실패 했습니다.(6)", true);

                            // Only resCode 5 is taken as "number sent"; anything else fails, using
                            // the server's msg when present.
                            if (Convert.ToInt32(objResponse2.resCode) == 5)
                            {
                                int nCerNoTime = Convert.ToInt32(objResponse2.data["cer_no_time"].ToString());
                                // Parsed as local time and compared with DateTime.Now. Example:
                                // created 10:00:00 with cer_no_time 180, and now is 10:00:05, so
                                // 175 seconds remain.
                                DateTime dtCertificationTime = DateTime.Parse(objResponse2.data["cer_create_time"].ToString());

                                DateTime dtNow = DateTime.Now;
                                //메시지 박스에 남아 있어야할 시간 계산
                                m_dbRemainTime = (dtCertificationTime.AddSeconds(nCerNoTime) - dtNow).TotalSeconds;
                                // Under one second there is nothing left to count down.
                                if (m_dbRemainTime < 1)
                                    throw new DataManage.CDMException("네트웍이 지연으로 인증 시간이 지났습니다.\n다시 인증 번호 요청을 해 주세요.", true);

                                // The cast truncates, so 174.6 seconds shows as 174.
                                m_ctrlWarningTimeLbl.Text = string.Format("전송 완료 : 인증 번호 확인 남은 시간 {0}초", (int)m_dbRemainTime);

                                m_Timer.Start();

                                m_ctrlCheckCertificationBtn.Enabled = true;
                            }
                            else
                            {    
                                // A server message is shown with the false flag, unlike the fixed
                                // fallback texts.
                                if (objResponse2.msg != null)
                                    throw new QUADARIO.CydeNia.App.DataManage.CDMException(objResponse2.msg, false);
                                
                                throw new QUADARIO.CydeNia.App.DataManage.CDMException("인증 번호 요청에 실패 했습니다.(7)", true);
                            }
                        }
                        break;
                    case DataManage.ESERVER_RES.CB_RES_COMMON_ERROR:
                    case DataManage.ESERVER_RES.CB_RES_ERR_RESTORE_COMMON:
                        if (objResponse.msg != null)
                            throw new QUADARIO.CydeNia.App.DataManage.CDMException(objResponse.msg, false);
                        else
                            throw new QUADARIO.CydeNia.App.DataManage.CDMException("인증 번호 요청에 실패 했습니다.(4)", true);

                    default:
                        throw new QUADARIO.CydeNia.App.DataManage.CDMException("인증 번호 요청에 실패 했습니다.(3)", true);
                }
            }
            catch (Exception ex)
            {
                // Every failure here, including parse errors and low disk space, ends the restore
                // before the message and enables the request button again.
                m_DataMgrCR.SetRestoreEnd(false);
                QUADARIO.CydeNia.App.DataManage.CDMException.ShowMsgBox(ex);
                m_ReqCertificationBtn.Enabled = true;
            }
        }

        private void m_ctrlCheckCertificationBtn_Click(object sender, EventArgs e)
        {
            // Disabled while checking; the catch enables both buttons again.
            m_ctrlCheckCertificationBtn.Enabled = false;
            try
            {
                // Checked first, so after expiry the user is told to request again even if the
                // field is empty.
                if (m_dbRemainTime <= 0)
                    throw new QUADARIO.CydeNia.App.DataManage.CDMException("인증 시간이 지났습니다.\n인증 번호를 다시 요청 해 주세요.", false);
                
                if (string.IsNullOrEmpty(m_ctrlCerNo.Text)) 
                    throw new QUADARIO.CydeNia.App.DataManage.CDMException("인증 번호를 입력 해 주세요.", false);

                // MaxLength 6 caps the field, so passing this check means exactly six characters.
                if (m_ctrlCerNo.Text.Length < 6)
                    throw new QUADARIO.CydeNia.App.DataManage.CDMException("전송 받은 6자리의 숫자를 입력 해 주세요.", false);

                QUADARIO.CydeNia.App.DataManage.CDMResponse objResponse = new QUADARIO.CydeNia.App.DataManage.CDMResponse();
                if (!m_DataMgrCR.RequestCheckCertificationNumber(ref objResponse, m_ctrlCerNo.Text))
                    throw new QUADARIO.CydeNia.App.DataManage.CDMException("인증 번호 확인 요청에 실패 했습니다.(1)\n인터넷 연결을 확인 해 주세요.", true);

                if (objResponse != null)
                {
                    int nResCode = Convert.ToInt32(objResponse.resCode);
                    switch ((DataManage.ESERVER_RES)nResCode)
                    {
                        // The check reuses the same success code as the restore start.
                        case DataManage.ESERVER_RES.CB_RES_RESTORE_START_SUCCESS:
                            MsgBox.Inform("인증을 성공 했습니다.", false);
                            m_Timer.Stop();
                            // The flag and the number are stored before Close so the caller sees
                            // them afterwards.
                            this.m_bCertification = true;
                            m_DataMgrCR.m_CloudRestoreInfo.m_strCerNo = m_ctrlCerNo.Text;
                            this.Close();
                            break;
                        case DataManage.ESERVER_RES.CB_RES_ERR_FAILED_CHECK_CER_NUMBER:
                            {
                                if (objResponse.msg != null)
                                    throw new QUADARIO.CydeNia.App.DataManage.CDMException(objResponse.msg, false);
                                else
                                    throw new QUADARIO.CydeNia.App.DataManage.CDMException("인증 번호 확인 요청에 실패 했습니다.(2)\n인터넷 연결을 확인 해 주세요.", true);
                            }
                        default:
                            {
                                if (objResponse.msg != null)
                                    throw new QUADARIO.CydeNia.App.DataManage.CDMException(objResponse.msg, false);
                                else
                                    throw new QUADARIO.CydeNia.App.DataManage.CDMException("인증 번호 확인 요청에 실패 했습니다.(2)\n인터넷 연결을 확인 해 주세요.", true);
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                QUADARIO.CydeNia.App.DataManage.CDMException.ShowMsgBox(ex);
                // The request button is enabled too, so a new number can be asked for after a
                // failed check.
                m_ReqCertificationBtn.Enabled = true;
                m_ctrlCheckCertificationBtn.Enabled = true;
            }
        }

        private void m_ctrlCerNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Back converts to the backspace character; every other non-digit key is dropped.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }

        private void m_Timer_Tick(object sender, EventArgs e)
        {
            // Tested before lowering. Example: starting at 2.4, the ticks show 1, 0 and 0 (-0.6
            // truncates to 0), and the next tick stops the timer.
            if (m_dbRemainTime <= 0)
            {   
                m_Timer.Stop();
                // Only the request button comes back; a remaining time at or below zero makes the
                // check handler refuse.
                m_ReqCertificationBtn.Enabled = true;
                m_ctrlWarningTimeLbl.Text = "인증 번호 확인은 시간 제한이 있습니다.";
                MsgBox.Inform("인증 시간이 지났습니다.\n인증 번호를 다시 요청 해 주세요.", false);
            }
            else
            {
                m_dbRemainTime -= 1;
                m_ctrlWarningTimeLbl.Text = string.Format("전송 완료 : 인증 번호 확인 남은 시간 {0}초", (int)m_dbRemainTime);
            }        
        }
        
    }
}
