/*
 * Shows a borderless modal picker of order-cancel reasons and returns the choice through Reason,
 * ReasonText and DialogResult. Six reason buttons share one click handler that copies the clicked
 * button's Tag into Reason and its Text into ReasonText. The close button clears both and returns
 * Cancel. getReasonText maps codes 1 to 6 to the same strings the buttons show, so a stored code
 * can become text without opening the form. Since there is no system frame, Paint draws the border
 * and the title panel drags the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App
{
    public class FormSelectReasonOfCancelOrder : Form
    {
        private IContainer components;

        #region SendMessage

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        #endregion SendMessage


        /// <summary>
        /// Tag string of the clicked reason button, "1" through "6" for the designer's buttons, or
        /// empty after the close button.
        /// </summary>
        public string Reason { get; private set; }

        /// <summary>
        /// 선택한 취소 사유의 글자 (닫기 버튼이면 빈 문자열)
        /// </summary>
        public string ReasonText { get; private set; }

        /// <summary>
        /// 취소 사유 코드(1 ~ 6)의 글자. 그 밖의 코드는 빈 문자열이다.
        /// </summary>
        public static string getReasonText(int reason)
        {
            // The case strings match the Text of buttonReason01 to buttonReason06, so for Tag "3",
            // getReasonText(3) equals the stored ReasonText; 0, 7 or negative codes give the empty
            // string.
            switch (reason)
            {
                case 1: return "고객요청";
                case 2: return "매장사정";
                case 3: return "품절";
                case 4: return "배달불가";
                case 5: return "정보오류";
                case 6: return "기타";
            }
            return string.Empty;
        }


        public FormSelectReasonOfCancelOrder()
        {
            InitializeComponent();
        }



        #region Control Event

        private void initControl()
        {
            // Focus starts on the close button, so an immediate Enter dismisses without picking a
            // reason.
            this.ActiveControl = buttonCancel;
        }

        private void FormSelectReasonOfCancelOrder_Load(object sender, EventArgs e)
        {
            CenterToParent();

            initControl();
        }

        private void FormSelectReasonOfCancelOrder_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void FormSelectReasonOfCancelOrder_Paint(object sender, PaintEventArgs e)
        {
            int borderSize = 6;
            Color borderColor = Color.FromArgb(200, 215, 220);
            // A 6-pixel band on each edge; the title panel at (6, 6), 400 wide, fits the 412-pixel
            // client width between the left and right bands.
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
                // ReleaseCapture frees the panel's mouse capture first, so the caption-hit message
                // can start Windows' own window-move loop.
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void buttonReason_Click(object sender, EventArgs e)
        {
            try
            {
                Button button = sender as Button;
                // The cast needs a string Tag; any other type throws, the empty catch swallows it
                // and the dialog stays open. A missing Tag gives null here, not empty.
                Reason = (string)button.Tag;
                ReasonText = button.Text;

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception)
            {
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Both are emptied, so after Cancel neither holds a value from an earlier click.
            Reason = string.Empty;
            ReasonText = string.Empty;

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
            this.buttonReason01 = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonReason02 = new System.Windows.Forms.Button();
            this.buttonReason03 = new System.Windows.Forms.Button();
            this.buttonReason04 = new System.Windows.Forms.Button();
            this.buttonReason05 = new System.Windows.Forms.Button();
            this.buttonReason06 = new System.Windows.Forms.Button();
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
            this.panelTitleBack.TabIndex = 1;
            this.panelTitleBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitleBack_MouseMove);
            // 
            // lblBlg
            // 
            this.lblBlg.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblBlg.ForeColor = System.Drawing.Color.White;
            this.lblBlg.Location = new System.Drawing.Point(125, 14);
            this.lblBlg.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblBlg.Name = "lblBlg";
            this.lblBlg.Size = new System.Drawing.Size(175, 32);
            this.lblBlg.TabIndex = 0;
            this.lblBlg.Text = "주문취소 사유 선택";
            this.lblBlg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonReason01
            // 
            this.buttonReason01.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonReason01.Location = new System.Drawing.Point(12, 114);
            this.buttonReason01.Name = "buttonReason01";
            this.buttonReason01.Size = new System.Drawing.Size(191, 70);
            this.buttonReason01.TabIndex = 4;
            this.buttonReason01.Tag = "1";
            this.buttonReason01.Text = "고객요청";
            this.buttonReason01.UseVisualStyleBackColor = true;
            this.buttonReason01.Click += new System.EventHandler(this.buttonReason_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelMessage.Location = new System.Drawing.Point(12, 69);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(388, 42);
            this.labelMessage.TabIndex = 3;
            this.labelMessage.Text = "주문취소 사유를 선택하십시오.";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonReason02
            // 
            this.buttonReason02.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonReason02.Location = new System.Drawing.Point(209, 114);
            this.buttonReason02.Name = "buttonReason02";
            this.buttonReason02.Size = new System.Drawing.Size(191, 70);
            this.buttonReason02.TabIndex = 5;
            this.buttonReason02.Tag = "2";
            this.buttonReason02.Text = "매장사정";
            this.buttonReason02.UseVisualStyleBackColor = true;
            this.buttonReason02.Click += new System.EventHandler(this.buttonReason_Click);
            // 
            // buttonReason03
            // 
            this.buttonReason03.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonReason03.Location = new System.Drawing.Point(12, 190);
            this.buttonReason03.Name = "buttonReason03";
            this.buttonReason03.Size = new System.Drawing.Size(191, 70);
            this.buttonReason03.TabIndex = 6;
            this.buttonReason03.Tag = "3";
            this.buttonReason03.Text = "품절";
            this.buttonReason03.UseVisualStyleBackColor = true;
            this.buttonReason03.Click += new System.EventHandler(this.buttonReason_Click);
            // 
            // buttonReason04
            // 
            this.buttonReason04.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonReason04.Location = new System.Drawing.Point(209, 190);
            this.buttonReason04.Name = "buttonReason04";
            this.buttonReason04.Size = new System.Drawing.Size(191, 70);
            this.buttonReason04.TabIndex = 7;
            this.buttonReason04.Tag = "4";
            this.buttonReason04.Text = "배달불가";
            this.buttonReason04.UseVisualStyleBackColor = true;
            this.buttonReason04.Click += new System.EventHandler(this.buttonReason_Click);
            // 
            // buttonReason05
            // 
            this.buttonReason05.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonReason05.Location = new System.Drawing.Point(12, 266);
            this.buttonReason05.Name = "buttonReason05";
            this.buttonReason05.Size = new System.Drawing.Size(191, 70);
            this.buttonReason05.TabIndex = 8;
            this.buttonReason05.Tag = "5";
            this.buttonReason05.Text = "정보오류";
            this.buttonReason05.UseVisualStyleBackColor = true;
            this.buttonReason05.Click += new System.EventHandler(this.buttonReason_Click);
            // 
            // buttonReason06
            // 
            this.buttonReason06.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonReason06.Location = new System.Drawing.Point(209, 266);
            this.buttonReason06.Name = "buttonReason06";
            this.buttonReason06.Size = new System.Drawing.Size(191, 70);
            this.buttonReason06.TabIndex = 9;
            this.buttonReason06.Tag = "6";
            this.buttonReason06.Text = "기타";
            this.buttonReason06.UseVisualStyleBackColor = true;
            this.buttonReason06.Click += new System.EventHandler(this.buttonReason_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonCancel.Location = new System.Drawing.Point(282, 363);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(118, 51);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "닫기";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormSelectReasonOfCancelOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 431);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonReason06);
            this.Controls.Add(this.buttonReason05);
            this.Controls.Add(this.buttonReason04);
            this.Controls.Add(this.buttonReason03);
            this.Controls.Add(this.buttonReason02);
            this.Controls.Add(this.buttonReason01);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.panelTitleBack);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FormSelectReasonOfCancelOrder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSelectReasonOfCancelOrder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectReasonOfCancelOrder_FormClosing);
            this.Load += new System.EventHandler(this.FormSelectReasonOfCancelOrder_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormSelectReasonOfCancelOrder_Paint);
            this.panelTitleBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.Panel panelTitleBack;
        private System.Windows.Forms.Label lblBlg;
        private System.Windows.Forms.Button buttonReason01;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button buttonReason02;
        private System.Windows.Forms.Button buttonReason03;
        private System.Windows.Forms.Button buttonReason04;
        private System.Windows.Forms.Button buttonReason05;
        private System.Windows.Forms.Button buttonReason06;
        private System.Windows.Forms.Button buttonCancel;

        #endregion
    }
}
