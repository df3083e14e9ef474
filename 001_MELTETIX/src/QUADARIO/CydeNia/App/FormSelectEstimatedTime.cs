/*
 * Shows a borderless modal picker of estimated times and reports the pick through EstimatedTime
 * and DialogResult. The caller may pass a message, runs the form as a dialog, and reads
 * EstimatedTime after it returns. All time buttons share one click handler that parses the clicked
 * button's Tag; cancel stores -1. With no system frame, the form paints its own border and lets
 * the title panel drag the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App
{
    public class FormSelectEstimatedTime : Form
    {
        private IContainer components;

        private string mMessageText;

        #region SendMessage

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Sent after ReleaseCapture, this pair makes Windows treat the press as a click on the
        /// caption, so its own window-move loop follows the mouse.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        #endregion SendMessage


        /// <summary>
        /// The parsed Tag of the clicked time button, or -1 after cancel; stays 0 until either
        /// happens.
        /// </summary>
        public int EstimatedTime { get; private set; }


        public FormSelectEstimatedTime(string messageText = null)
        {
            InitializeComponent();

            // Applied later by initControl on Load; null or empty keeps the designer's label text.
            mMessageText = messageText;
        }



        #region Control Event

        private void initControl()
        {
            if (!string.IsNullOrEmpty(mMessageText))
            {
                labelMessage.Text = mMessageText;
            }

            // Focus starts on cancel, so an immediate Enter closes without choosing a time.
            this.ActiveControl = buttonCancel;
        }

        private void FormSelectEstimatedTime_Load(object sender, EventArgs e)
        {
            CenterToParent();

            initControl();
        }

        private void FormSelectEstimatedTime_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void FormSelectEstimatedTime_Paint(object sender, PaintEventArgs e)
        {
            int borderSize = 6;
            Color borderColor = Color.FromArgb(200, 215, 220);
            // Draws a 6-pixel band inside each client edge; the title panel at (6, 6) with width
            // 400 fills the rest of the 412-pixel width: 6 + 400 + 6.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, borderColor, borderSize, ButtonBorderStyle.Solid,
                                    borderColor, borderSize, ButtonBorderStyle.Solid,
                                    borderColor, borderSize, ButtonBorderStyle.Solid,
                                    borderColor, borderSize, ButtonBorderStyle.Solid);
        }

        private void panelTitleBack_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void buttonEstimatedTime_Click(object sender, EventArgs e)
        {
            try
            {
                Button button = sender as Button;
                // A Tag of "90" gives 90; a non-numeric Tag throws before DialogResult is set, and
                // the empty catch leaves the dialog open.
                EstimatedTime = Convert.ToInt32(button.Tag);

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception)
            {
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel is signalled both by DialogResult.Cancel and by -1, so a caller reading only
            // EstimatedTime can still tell it apart.
            EstimatedTime = -1;

            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion Control Event


        #region Windows 양식 디자이너에서 생성한 코드

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을 
        /// 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTitleBack = new System.Windows.Forms.Panel();
            this.lblBlg = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonMinute30 = new System.Windows.Forms.Button();
            this.buttonMinute40 = new System.Windows.Forms.Button();
            this.buttonMinute50 = new System.Windows.Forms.Button();
            this.buttonMinute60 = new System.Windows.Forms.Button();
            this.buttonMinute90 = new System.Windows.Forms.Button();
            this.buttonMinute120 = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelTitleBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitleBack
            // 
            this.panelTitleBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(129)))), ((int)(((byte)(148)))));
            this.panelTitleBack.Controls.Add(this.lblBlg);
            this.panelTitleBack.Location = new System.Drawing.Point(6, 6);
            this.panelTitleBack.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.panelTitleBack.Name = "panelTitleBack";
            this.panelTitleBack.Size = new System.Drawing.Size(400, 60);
            this.panelTitleBack.TabIndex = 0;
            this.panelTitleBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitleBack_MouseMove);
            // 
            // lblBlg
            // 
            this.lblBlg.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblBlg.ForeColor = System.Drawing.Color.White;
            this.lblBlg.Location = new System.Drawing.Point(125, 14);
            this.lblBlg.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblBlg.Name = "lblBlg";
            this.lblBlg.Size = new System.Drawing.Size(151, 32);
            this.lblBlg.TabIndex = 0;
            this.lblBlg.Text = "예상 시간 선택";
            this.lblBlg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelMessage.Location = new System.Drawing.Point(12, 73);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(388, 59);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = "예상시간을 선택하십시오.";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonMinute30
            // 
            this.buttonMinute30.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonMinute30.Location = new System.Drawing.Point(24, 135);
            this.buttonMinute30.Name = "buttonMinute30";
            this.buttonMinute30.Size = new System.Drawing.Size(118, 70);
            this.buttonMinute30.TabIndex = 2;
            this.buttonMinute30.Tag = "30";
            this.buttonMinute30.Text = "30분";
            this.buttonMinute30.UseVisualStyleBackColor = true;
            this.buttonMinute30.Click += new System.EventHandler(this.buttonEstimatedTime_Click);
            // 
            // buttonMinute40
            // 
            this.buttonMinute40.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonMinute40.Location = new System.Drawing.Point(148, 135);
            this.buttonMinute40.Name = "buttonMinute40";
            this.buttonMinute40.Size = new System.Drawing.Size(118, 70);
            this.buttonMinute40.TabIndex = 3;
            this.buttonMinute40.Tag = "40";
            this.buttonMinute40.Text = "40분";
            this.buttonMinute40.UseVisualStyleBackColor = true;
            this.buttonMinute40.Click += new System.EventHandler(this.buttonEstimatedTime_Click);
            // 
            // buttonMinute50
            // 
            this.buttonMinute50.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonMinute50.Location = new System.Drawing.Point(272, 135);
            this.buttonMinute50.Name = "buttonMinute50";
            this.buttonMinute50.Size = new System.Drawing.Size(118, 70);
            this.buttonMinute50.TabIndex = 4;
            this.buttonMinute50.Tag = "50";
            this.buttonMinute50.Text = "50분";
            this.buttonMinute50.UseVisualStyleBackColor = true;
            this.buttonMinute50.Click += new System.EventHandler(this.buttonEstimatedTime_Click);
            // 
            // buttonMinute60
            // 
            this.buttonMinute60.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonMinute60.Location = new System.Drawing.Point(24, 211);
            this.buttonMinute60.Name = "buttonMinute60";
            this.buttonMinute60.Size = new System.Drawing.Size(118, 70);
            this.buttonMinute60.TabIndex = 5;
            this.buttonMinute60.Tag = "60";
            this.buttonMinute60.Text = "1시간";
            this.buttonMinute60.UseVisualStyleBackColor = true;
            this.buttonMinute60.Click += new System.EventHandler(this.buttonEstimatedTime_Click);
            // 
            // buttonMinute90
            // 
            this.buttonMinute90.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonMinute90.Location = new System.Drawing.Point(148, 211);
            this.buttonMinute90.Name = "buttonMinute90";
            this.buttonMinute90.Size = new System.Drawing.Size(118, 70);
            this.buttonMinute90.TabIndex = 6;
            this.buttonMinute90.Tag = "90";
            this.buttonMinute90.Text = "1시간 30분";
            this.buttonMinute90.UseVisualStyleBackColor = true;
            this.buttonMinute90.Click += new System.EventHandler(this.buttonEstimatedTime_Click);
            // 
            // buttonMinute120
            // 
            this.buttonMinute120.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonMinute120.Location = new System.Drawing.Point(272, 211);
            this.buttonMinute120.Name = "buttonMinute120";
            this.buttonMinute120.Size = new System.Drawing.Size(118, 70);
            this.buttonMinute120.TabIndex = 7;
            this.buttonMinute120.Tag = "120";
            this.buttonMinute120.Text = "2시간";
            this.buttonMinute120.UseVisualStyleBackColor = true;
            this.buttonMinute120.Click += new System.EventHandler(this.buttonEstimatedTime_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonCancel.Location = new System.Drawing.Point(272, 330);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(118, 51);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormSelectEstimatedTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 393);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonMinute120);
            this.Controls.Add(this.buttonMinute90);
            this.Controls.Add(this.buttonMinute60);
            this.Controls.Add(this.buttonMinute50);
            this.Controls.Add(this.buttonMinute40);
            this.Controls.Add(this.buttonMinute30);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.panelTitleBack);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FormSelectEstimatedTime";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSelectEstimatedTime";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectEstimatedTime_FormClosing);
            this.Load += new System.EventHandler(this.FormSelectEstimatedTime_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormSelectEstimatedTime_Paint);
            this.panelTitleBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.Panel panelTitleBack;
        private System.Windows.Forms.Label lblBlg;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button buttonMinute30;
        private System.Windows.Forms.Button buttonMinute40;
        private System.Windows.Forms.Button buttonMinute50;
        private System.Windows.Forms.Button buttonMinute60;
        private System.Windows.Forms.Button buttonMinute90;
        private System.Windows.Forms.Button buttonMinute120;
        private System.Windows.Forms.Button buttonCancel;

        #endregion
    }
}
