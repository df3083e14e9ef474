/*
 * Shows a borderless dialog with one card payment's approval number, time, status, amount, issuer
 * and acquirer, and can close itself after a countdown. Data arrives either as a
 * PaymentInformation or as a notification model that setData copies into one. Nothing is drawn
 * until the Load handler calls updateContents, which fills the labels on the UI thread. When an
 * auto-close time is given, Load starts a 200 ms timer and a stopwatch, and each tick shows the
 * seconds left on the close button until the form closes itself. Most methods swallow their own
 * exceptions, so bad data leaves the designer placeholder text rather than raising an error.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Newtonsoft.Json.Linq;
using MELTETIX.ModooPos.App.model;

namespace QUADARIO.CydeNia.App
{
    public class FormCardPaymentInformation : Form
    {
        public PaymentInformation PaymentInformation { get; private set; }

        private Timer mTimer = null;
        /// <summary>
        /// Auto-close delay in milliseconds, compared against the stopwatch's ElapsedMilliseconds;
        /// zero or negative, including the default -1, keeps the form open until the button is
        /// clicked.
        /// </summary>
        private long mAutoCloseTime = -1;
        /// <summary>
        /// Created only when auto-close is on; the tick handler treats null as the signal to stop
        /// and dispose the timer.
        /// </summary>
        private Stopwatch mStopwatch = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelCaption;
        private TRControls.TRNinePatchImageButtonWithImage buttonDeliveryManSMSCall;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelContents;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine04;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine03;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine02;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine01;
        private System.Windows.Forms.PictureBox pictureBoxVerticalLine01;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelApprovalNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine05;
        private System.Windows.Forms.Label labelAcquirer;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelIssuer;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelMain;
        private TRControls.TRNinePatchImageButtonWithImage buttonClose;

        public FormCardPaymentInformation(PaymentInformation paymentInformation, long autoCloseTime = -1)
        {
            InitializeComponent();
            this.PaymentInformation = paymentInformation;
            this.mAutoCloseTime = autoCloseTime;
        }

        public FormCardPaymentInformation(DeliveryAgency.Model.DataNotificationPayment dataNotificationPayment, long autoCloseTime = -1)
        {
            InitializeComponent();
            // Passes false because the Load handler fills the labels later; if setData throws, for
            // example on null input, PaymentInformation stays null and the labels keep their
            // designer text.
            this.setData(dataNotificationPayment, false);
            this.mAutoCloseTime = autoCloseTime;
        }

        private string getDisplayType(string type)
        {
            try
            {
                // string.Compare is culture-aware and case-sensitive, so "Card" falls through to
                // the unknown label; a null type compares below every string and also falls
                // through.
                if (string.Compare(type, "cash") == 0)
                {
                    return "현금 결제";
                }
                else if (string.Compare(type, "card") == 0)
                {
                    return "카드 결제";
                }
                else if (string.Compare(type, "multi") == 0)
                {
                    return "복합 결제";
                }
                else if (string.Compare(type, "prepay") == 0)
                {
                    return "선결제";
                }
            }
            catch (Exception)
            {
            }
            return "알 수 없음";
        }

        private string getDisplayStatus(string status)
        {
            try
            {
                if (string.Compare(status, "approve") == 0)
                {
                    return "결제 승인";
                }
                else if (string.Compare(status, "cancel") == 0)
                {
                    return "결제 취소";
                }
            }
            catch (Exception)
            { 
            }
            return "알 수 없음";
        }

        private void setData(DeliveryAgency.Model.DataNotificationPayment dataNotificationPayment, bool invalidate)
        {
            try
            {
                // Builds a new PaymentInformation field by field, replacing any earlier one.
                this.PaymentInformation = new PaymentInformation()
                                      {
                                          type = dataNotificationPayment.type,
                                          approvalNumber = dataNotificationPayment.approvalNumber,
                                          amount = dataNotificationPayment.amount,
                                          time = dataNotificationPayment.time,
                                          issuer = dataNotificationPayment.issuer,
                                          acquirer = dataNotificationPayment.acquirer,
                                          status = dataNotificationPayment.status,
                    };
                if (invalidate)
                {
                    this.updateContents();
                }
            }
            catch (Exception)
            { 
            }
        }

        private void initializeControls()
        {
            try
            {
                // The first, second and fourth arguments share one image path; any failure is
                // swallowed, so the dialog still opens without these images.
                this.buttonClose.setImage(Path.Combine(Application.StartupPath, "images/v3.0/df8f11_n.9.png"),
                                              Path.Combine(Application.StartupPath, "images/v3.0/df8f11_n.9.png"),
                                              Path.Combine(Application.StartupPath, "images/v3.0/eea532_f.9.png"),
                                              Path.Combine(Application.StartupPath, "images/v3.0/df8f11_n.9.png"));
            }
            catch (Exception)
            {
            }
        }

        delegate void updateContentsDelegate();
        private void updateContents()
        {
            try
            {
                // Invoke runs this same method again on the form's thread and blocks until it
                // finishes, so callers on other threads can use it.
                if (this.InvokeRequired)
                {
                    this.Invoke(new updateContentsDelegate(this.updateContents), null);
                    return;
                }
                // One exception stops the remaining assignments, so labels set before it show new
                // values and later ones keep their old text.
                this.labelApprovalNumber.Text = this.PaymentInformation.approvalNumber;
                this.labelTime.Text = this.PaymentInformation.time;
                this.labelStatus.Text = this.getDisplayStatus(this.PaymentInformation.status);
                // Uses group separators and no decimals, e.g. 1234567 becomes "1,234,567"; the
                // currency unit is a separate label.
                this.labelAmount.Text = this.PaymentInformation.amount.ToString("#,##0");
                this.labelIssuer.Text = this.PaymentInformation.issuer;
                this.labelAcquirer.Text = this.PaymentInformation.acquirer;
            }
            catch (Exception)
            {
            }
        }

        private void autoCloseTimer_Tick(object sender, EventArgs e)
        {
            if (this.mStopwatch == null)
            {
                this.mTimer.Stop();
                this.mTimer.Dispose();
                this.mTimer = null;
                return;
            }

            long elapsed = this.mStopwatch.ElapsedMilliseconds;
            if (elapsed < this.mAutoCloseTime)
            {
                // Rounds the remaining time up: with 5000 ms set and 1200 elapsed, 3800 / 1000 =
                // 3, plus 1 shows 4, so 0 is never displayed before the form closes.
                long seconds = (this.mAutoCloseTime - elapsed) / 1000 + 1;
                (this.buttonClose as Control).Text = string.Format("닫기({0})", seconds);
            }
            else
            {
                // This path closes the form without setting DialogResult, unlike the close button,
                // which sets OK.
                this.mStopwatch.Stop();
                this.mStopwatch = null;
                this.mTimer.Stop();
                this.mTimer.Dispose();
                this.mTimer = null;
                this.Close();
            }
        }

        private void FormCardPaymentInformation_Load(object sender, EventArgs e)
        {
            // Images, label text and the timer are set here rather than in the constructors, so
            // the dialog shows whatever PaymentInformation holds when it loads.
            this.CenterToParent();
            this.initializeControls();
            this.updateContents();
            this.ActiveControl = this.buttonClose as Control;

            // At a 200 ms interval the countdown text refreshes about five times a second; the
            // stopwatch starts just after the timer, so the first ticks lag real time by a few
            // milliseconds at most.
            if (this.mAutoCloseTime > 0)
            {
                this.mStopwatch = new Stopwatch();
                this.mTimer = new Timer();
                this.mTimer.Interval = 200;
                this.mTimer.Tick += autoCloseTimer_Tick;
                this.mTimer.Start();
                this.mStopwatch.Start();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a caption panel, a contents area of label pairs in rows 50
        /// pixels apart with 1-pixel separator lines, and the close button, all inside panelMain.
        /// panelMain is offset 4 pixels inside a white form, so the white shows as a border.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCaption = new System.Windows.Forms.Panel();
            this.buttonDeliveryManSMSCall = new TRControls.TRNinePatchImageButtonWithImage();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelContents = new System.Windows.Forms.Panel();
            this.pictureBoxHorizontalLine05 = new System.Windows.Forms.PictureBox();
            this.pictureBoxVerticalLine01 = new System.Windows.Forms.PictureBox();
            this.labelAcquirer = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelIssuer = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBoxHorizontalLine04 = new System.Windows.Forms.PictureBox();
            this.pictureBoxHorizontalLine03 = new System.Windows.Forms.PictureBox();
            this.pictureBoxHorizontalLine02 = new System.Windows.Forms.PictureBox();
            this.pictureBoxHorizontalLine01 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelApprovalNumber = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.buttonClose = new TRControls.TRNinePatchImageButtonWithImage();
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonDeliveryManSMSCall)).BeginInit();
            this.panelContents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHorizontalLine05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerticalLine01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHorizontalLine04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHorizontalLine03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHorizontalLine02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHorizontalLine01)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.FromArgb(79, 123, 154);
            this.panelCaption.Controls.Add(this.buttonDeliveryManSMSCall);
            this.panelCaption.Controls.Add(this.labelTitle);
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(586, 55);
            this.panelCaption.TabIndex = 1;
            // 
            // buttonDeliveryManSMSCall
            // 
            this.buttonDeliveryManSMSCall.Checked = false;
            this.buttonDeliveryManSMSCall.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonDeliveryManSMSCall.DisabledImage = null;
            this.buttonDeliveryManSMSCall.DownImage = null;
            this.buttonDeliveryManSMSCall.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDeliveryManSMSCall.ForeColor = System.Drawing.Color.FromArgb(63, 94, 116);
            this.buttonDeliveryManSMSCall.HoverImage = null;
            this.buttonDeliveryManSMSCall.ImageButton = null;
            this.buttonDeliveryManSMSCall.ImageButtonBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.buttonDeliveryManSMSCall.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeliveryManSMSCall.InitialBounds = new System.Drawing.Rectangle(784, 9, 155, 38);
            this.buttonDeliveryManSMSCall.Location = new System.Drawing.Point(784, 9);
            this.buttonDeliveryManSMSCall.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeliveryManSMSCall.Name = "buttonDeliveryManSMSCall";
            this.buttonDeliveryManSMSCall.NormalImage = null;
            this.buttonDeliveryManSMSCall.Size = new System.Drawing.Size(155, 38);
            this.buttonDeliveryManSMSCall.TabIndex = 1;
            this.buttonDeliveryManSMSCall.TabStop = false;
            (this.buttonDeliveryManSMSCall as Control).Text = "배달원 문자호출";
            this.buttonDeliveryManSMSCall.TextMarginX = 0;
            this.buttonDeliveryManSMSCall.TextMarginY = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Windows.Forms.Padding(5);
            this.labelTitle.Size = new System.Drawing.Size(586, 55);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "카드 결제 정보";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelContents
            // 
            this.panelContents.BackColor = System.Drawing.Color.FromArgb(235, 238, 241);
            this.panelContents.Controls.Add(this.pictureBoxHorizontalLine05);
            this.panelContents.Controls.Add(this.pictureBoxVerticalLine01);
            this.panelContents.Controls.Add(this.labelAcquirer);
            this.panelContents.Controls.Add(this.label8);
            this.panelContents.Controls.Add(this.labelIssuer);
            this.panelContents.Controls.Add(this.label10);
            this.panelContents.Controls.Add(this.labelStatus);
            this.panelContents.Controls.Add(this.label4);
            this.panelContents.Controls.Add(this.pictureBoxHorizontalLine04);
            this.panelContents.Controls.Add(this.pictureBoxHorizontalLine03);
            this.panelContents.Controls.Add(this.pictureBoxHorizontalLine02);
            this.panelContents.Controls.Add(this.pictureBoxHorizontalLine01);
            this.panelContents.Controls.Add(this.label7);
            this.panelContents.Controls.Add(this.labelAmount);
            this.panelContents.Controls.Add(this.label5);
            this.panelContents.Controls.Add(this.labelTime);
            this.panelContents.Controls.Add(this.label3);
            this.panelContents.Controls.Add(this.labelApprovalNumber);
            this.panelContents.Controls.Add(this.label1);
            this.panelContents.Location = new System.Drawing.Point(0, 55);
            this.panelContents.Name = "panelContents";
            this.panelContents.Size = new System.Drawing.Size(586, 301);
            this.panelContents.TabIndex = 2;
            // 
            // pictureBoxHorizontalLine05
            // 
            this.pictureBoxHorizontalLine05.BackColor = System.Drawing.Color.FromArgb(186, 194, 206);
            this.pictureBoxHorizontalLine05.Location = new System.Drawing.Point(0, 249);
            this.pictureBoxHorizontalLine05.Name = "pictureBoxHorizontalLine05";
            this.pictureBoxHorizontalLine05.Size = new System.Drawing.Size(586, 1);
            this.pictureBoxHorizontalLine05.TabIndex = 61;
            this.pictureBoxHorizontalLine05.TabStop = false;
            // 
            // pictureBoxVerticalLine01
            // 
            this.pictureBoxVerticalLine01.BackColor = System.Drawing.Color.FromArgb(186, 194, 206);
            this.pictureBoxVerticalLine01.Location = new System.Drawing.Point(93, 0);
            this.pictureBoxVerticalLine01.Name = "pictureBoxVerticalLine01";
            this.pictureBoxVerticalLine01.Size = new System.Drawing.Size(1, 424);
            this.pictureBoxVerticalLine01.TabIndex = 33;
            this.pictureBoxVerticalLine01.TabStop = false;
            // 
            // labelAcquirer
            // 
            this.labelAcquirer.BackColor = System.Drawing.Color.FromArgb(229, 233, 236);
            this.labelAcquirer.ForeColor = System.Drawing.Color.FromArgb(67, 77, 93);
            this.labelAcquirer.Location = new System.Drawing.Point(94, 251);
            this.labelAcquirer.Name = "labelAcquirer";
            this.labelAcquirer.Padding = new System.Windows.Forms.Padding(10);
            this.labelAcquirer.Size = new System.Drawing.Size(489, 48);
            this.labelAcquirer.TabIndex = 60;
            this.labelAcquirer.Text = "매입사";
            this.labelAcquirer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(229, 233, 236);
            this.label8.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(67, 112, 146);
            this.label8.Location = new System.Drawing.Point(1, 251);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(5);
            this.label8.Size = new System.Drawing.Size(92, 48);
            this.label8.TabIndex = 59;
            this.label8.Text = "매입사";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelIssuer
            // 
            this.labelIssuer.ForeColor = System.Drawing.Color.FromArgb(67, 77, 93);
            this.labelIssuer.Location = new System.Drawing.Point(94, 201);
            this.labelIssuer.Name = "labelIssuer";
            this.labelIssuer.Padding = new System.Windows.Forms.Padding(10);
            this.labelIssuer.Size = new System.Drawing.Size(489, 48);
            this.labelIssuer.TabIndex = 58;
            this.labelIssuer.Text = "발급사";
            this.labelIssuer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(67, 112, 146);
            this.label10.Location = new System.Drawing.Point(1, 201);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(5);
            this.label10.Size = new System.Drawing.Size(91, 48);
            this.label10.TabIndex = 57;
            this.label10.Text = "발급사";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStatus
            // 
            this.labelStatus.ForeColor = System.Drawing.Color.FromArgb(67, 77, 93);
            this.labelStatus.Location = new System.Drawing.Point(94, 101);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Padding = new System.Windows.Forms.Padding(10);
            this.labelStatus.Size = new System.Drawing.Size(489, 48);
            this.labelStatus.TabIndex = 56;
            this.labelStatus.Text = "1234567890";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(67, 112, 146);
            this.label4.Location = new System.Drawing.Point(1, 101);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(5);
            this.label4.Size = new System.Drawing.Size(91, 48);
            this.label4.TabIndex = 55;
            this.label4.Text = "상태";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBoxHorizontalLine04
            // 
            this.pictureBoxHorizontalLine04.BackColor = System.Drawing.Color.FromArgb(186, 194, 206);
            this.pictureBoxHorizontalLine04.Location = new System.Drawing.Point(0, 199);
            this.pictureBoxHorizontalLine04.Name = "pictureBoxHorizontalLine04";
            this.pictureBoxHorizontalLine04.Size = new System.Drawing.Size(586, 1);
            this.pictureBoxHorizontalLine04.TabIndex = 42;
            this.pictureBoxHorizontalLine04.TabStop = false;
            // 
            // pictureBoxHorizontalLine03
            // 
            this.pictureBoxHorizontalLine03.BackColor = System.Drawing.Color.FromArgb(186, 194, 206);
            this.pictureBoxHorizontalLine03.Location = new System.Drawing.Point(0, 149);
            this.pictureBoxHorizontalLine03.Name = "pictureBoxHorizontalLine03";
            this.pictureBoxHorizontalLine03.Size = new System.Drawing.Size(586, 1);
            this.pictureBoxHorizontalLine03.TabIndex = 41;
            this.pictureBoxHorizontalLine03.TabStop = false;
            // 
            // pictureBoxHorizontalLine02
            // 
            this.pictureBoxHorizontalLine02.BackColor = System.Drawing.Color.FromArgb(186, 194, 206);
            this.pictureBoxHorizontalLine02.Location = new System.Drawing.Point(0, 99);
            this.pictureBoxHorizontalLine02.Name = "pictureBoxHorizontalLine02";
            this.pictureBoxHorizontalLine02.Size = new System.Drawing.Size(586, 1);
            this.pictureBoxHorizontalLine02.TabIndex = 37;
            this.pictureBoxHorizontalLine02.TabStop = false;
            // 
            // pictureBoxHorizontalLine01
            // 
            this.pictureBoxHorizontalLine01.BackColor = System.Drawing.Color.FromArgb(186, 194, 206);
            this.pictureBoxHorizontalLine01.Location = new System.Drawing.Point(0, 49);
            this.pictureBoxHorizontalLine01.Name = "pictureBoxHorizontalLine01";
            this.pictureBoxHorizontalLine01.Size = new System.Drawing.Size(586, 1);
            this.pictureBoxHorizontalLine01.TabIndex = 36;
            this.pictureBoxHorizontalLine01.TabStop = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(229, 233, 236);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(67, 77, 93);
            this.label7.Location = new System.Drawing.Point(208, 151);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(375, 48);
            this.label7.TabIndex = 6;
            this.label7.Text = "원";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAmount
            // 
            this.labelAmount.BackColor = System.Drawing.Color.FromArgb(229, 233, 236);
            this.labelAmount.ForeColor = System.Drawing.Color.FromArgb(224, 77, 30);
            this.labelAmount.Location = new System.Drawing.Point(94, 151);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(115, 48);
            this.labelAmount.TabIndex = 5;
            this.labelAmount.Text = "9,999,999";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(229, 233, 236);
            this.label5.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(67, 112, 146);
            this.label5.Location = new System.Drawing.Point(1, 151);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(5);
            this.label5.Size = new System.Drawing.Size(91, 48);
            this.label5.TabIndex = 4;
            this.label5.Text = "거래금액";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTime
            // 
            this.labelTime.BackColor = System.Drawing.Color.FromArgb(229, 233, 236);
            this.labelTime.ForeColor = System.Drawing.Color.FromArgb(67, 77, 93);
            this.labelTime.Location = new System.Drawing.Point(94, 50);
            this.labelTime.Name = "labelTime";
            this.labelTime.Padding = new System.Windows.Forms.Padding(10);
            this.labelTime.Size = new System.Drawing.Size(489, 48);
            this.labelTime.TabIndex = 3;
            this.labelTime.Text = "0000년 00월 00일 00:00:00";
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(229, 233, 236);
            this.label3.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(67, 112, 146);
            this.label3.Location = new System.Drawing.Point(1, 51);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(5);
            this.label3.Size = new System.Drawing.Size(92, 48);
            this.label3.TabIndex = 2;
            this.label3.Text = "승인시간";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelApprovalNumber
            // 
            this.labelApprovalNumber.ForeColor = System.Drawing.Color.FromArgb(67, 77, 93);
            this.labelApprovalNumber.Location = new System.Drawing.Point(94, 1);
            this.labelApprovalNumber.Name = "labelApprovalNumber";
            this.labelApprovalNumber.Padding = new System.Windows.Forms.Padding(10);
            this.labelApprovalNumber.Size = new System.Drawing.Size(489, 48);
            this.labelApprovalNumber.TabIndex = 1;
            this.labelApprovalNumber.Text = "1234567890";
            this.labelApprovalNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(67, 112, 146);
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5);
            this.label1.Size = new System.Drawing.Size(91, 48);
            this.label1.TabIndex = 0;
            this.label1.Text = "승인번호";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(219, 222, 227);
            this.panelMain.Controls.Add(this.buttonClose);
            this.panelMain.Controls.Add(this.panelCaption);
            this.panelMain.Controls.Add(this.panelContents);
            this.panelMain.Location = new System.Drawing.Point(4, 4);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(586, 411);
            this.panelMain.TabIndex = 3;
            // 
            // buttonClose
            // 
            this.buttonClose.Checked = false;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonClose.DisabledImage = null;
            this.buttonClose.DownImage = null;
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.HoverImage = null;
            this.buttonClose.ImageButton = null;
            this.buttonClose.ImageButtonBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.buttonClose.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonClose.InitialBounds = new System.Drawing.Rectangle(500, 483, 93, 47);
            this.buttonClose.Location = new System.Drawing.Point(246, 360);
            this.buttonClose.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.NormalImage = null;
            this.buttonClose.Size = new System.Drawing.Size(93, 47);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.TabStop = false;
            (this.buttonClose as Control).Text = "닫기";
            this.buttonClose.TextMarginX = 0;
            this.buttonClose.TextMarginY = 0;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormCardPaymentInformation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(594, 419);
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCardPaymentInformation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormCardPaymentInformation";
            this.Load += new System.EventHandler(this.FormCardPaymentInformation_Load);
            this.panelCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonDeliveryManSMSCall)).EndInit();
            this.panelContents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHorizontalLine05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerticalLine01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHorizontalLine04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHorizontalLine03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHorizontalLine02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHorizontalLine01)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
