namespace MELTETIX.ModooPos.App.ui
{
    partial class FormMain
    {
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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelActionBar = new System.Windows.Forms.Panel();
            this.buttonLogo = new MELTETIX.Library.UIControls.control.NinePatchImageButtonWithImage();
            this.buttonBack = new MELTETIX.Library.UIControls.control.NinePatchImageButtonWithImage();
            this.buttonDashboard = new MELTETIX.Library.UIControls.control.NinePatchImageButtonWithImage();
            this.pictureBoxCallStaff = new System.Windows.Forms.PictureBox();
            this.pictureBoxMainPosOrderSync = new System.Windows.Forms.PictureBox();
            this.pictureBoxOrderServer = new System.Windows.Forms.PictureBox();
            this.m_pboxDeliveryAppIcon = new System.Windows.Forms.PictureBox();
            this.m_pboxPhoneIcon = new System.Windows.Forms.PictureBox();
            this.panelWindowControl = new System.Windows.Forms.Panel();
            this.buttonMinimize = new MELTETIX.Library.UIControls.control.ImageButton();
            this.buttonMaximize = new MELTETIX.Library.UIControls.control.ImageButton();
            this.buttonRestore = new MELTETIX.Library.UIControls.control.ImageButton();
            this.buttonClose = new MELTETIX.Library.UIControls.control.ImageButton();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelSubMain = new System.Windows.Forms.Panel();
            this.panelChildFrm = new System.Windows.Forms.Panel();
            this.panelMainStatus = new System.Windows.Forms.Panel();
            this.labelVersionType = new System.Windows.Forms.Label();
            this.labelDeliveryAgency = new System.Windows.Forms.Label();
            this.labelShopName = new System.Windows.Forms.Label();
            this.labelProduct = new System.Windows.Forms.Label();
            this.labelDeliveryAgencyBankInformation = new System.Windows.Forms.Label();
            this.labelDateTimeNow = new System.Windows.Forms.Label();
            this.panelAppInformation = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelDeliveryAgencyWait = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelDeliveryExtraCharge = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelDeliveryAgencyDeposit = new System.Windows.Forms.Label();
            this.axMulticid1 = new AxMULTICIDLib.AxMulticid();
            this.timer1min = new System.Windows.Forms.Timer(this.components);
            this.orderServerTimer = new System.Windows.Forms.Timer(this.components);
            this.rmsServerTimer = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerAutoPointExpire = new System.ComponentModel.BackgroundWorker();
            this.panelActionBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCallStaff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMainPosOrderSync)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrderServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboxDeliveryAppIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboxPhoneIcon)).BeginInit();
            this.panelWindowControl.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelMainStatus.SuspendLayout();
            this.panelAppInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axMulticid1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelActionBar
            // 
            this.panelActionBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.panelActionBar.Controls.Add(this.buttonLogo);
            this.panelActionBar.Controls.Add(this.buttonBack);
            this.panelActionBar.Controls.Add(this.buttonDashboard);
            this.panelActionBar.Controls.Add(this.pictureBoxCallStaff);
            this.panelActionBar.Controls.Add(this.pictureBoxMainPosOrderSync);
            this.panelActionBar.Controls.Add(this.pictureBoxOrderServer);
            this.panelActionBar.Controls.Add(this.m_pboxDeliveryAppIcon);
            this.panelActionBar.Controls.Add(this.m_pboxPhoneIcon);
            this.panelActionBar.Controls.Add(this.panelWindowControl);
            this.panelActionBar.Location = new System.Drawing.Point(0, 0);
            this.panelActionBar.Name = "panelActionBar";
            this.panelActionBar.Size = new System.Drawing.Size(1024, 56);
            this.panelActionBar.TabIndex = 0;
            this.panelActionBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelActionBar_MouseMove);
            // 
            // buttonLogo
            // 
            this.buttonLogo.BackColor = System.Drawing.Color.Transparent;
            this.buttonLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonLogo.Location = new System.Drawing.Point(12, 8);
            this.buttonLogo.Name = "buttonLogo";
            this.buttonLogo.Size = new System.Drawing.Size(140, 40);
            this.buttonLogo.TabIndex = 0;
            this.buttonLogo.TabStop = false;
            this.buttonLogo.Click += new System.EventHandler(this.pictureBoxLogo_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.BackColor = System.Drawing.Color.Transparent;
            this.buttonBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBack.Location = new System.Drawing.Point(164, 10);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(36, 36);
            this.buttonBack.TabIndex = 1;
            this.buttonBack.TabStop = false;
            this.buttonBack.Click += new System.EventHandler(this.pictureBoxLogo_Click);
            // 
            // buttonDashboard
            // 
            this.buttonDashboard.BackColor = System.Drawing.Color.Transparent;
            this.buttonDashboard.Location = new System.Drawing.Point(164, 10);
            this.buttonDashboard.Name = "buttonDashboard";
            this.buttonDashboard.Size = new System.Drawing.Size(36, 36);
            this.buttonDashboard.TabIndex = 2;
            this.buttonDashboard.TabStop = false;
            this.buttonDashboard.Visible = false;
            this.buttonDashboard.Click += new System.EventHandler(this.pictureBoxHome_Click);
            // 
            // pictureBoxCallStaff
            // 
            this.pictureBoxCallStaff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxCallStaff.Location = new System.Drawing.Point(660, 12);
            this.pictureBoxCallStaff.Name = "pictureBoxCallStaff";
            this.pictureBoxCallStaff.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxCallStaff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCallStaff.TabIndex = 3;
            this.pictureBoxCallStaff.TabStop = false;
            this.pictureBoxCallStaff.Click += new System.EventHandler(this.pictureBoxCallStaff_Click);
            // 
            // pictureBoxMainPosOrderSync
            // 
            this.pictureBoxMainPosOrderSync.Location = new System.Drawing.Point(700, 12);
            this.pictureBoxMainPosOrderSync.Name = "pictureBoxMainPosOrderSync";
            this.pictureBoxMainPosOrderSync.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxMainPosOrderSync.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMainPosOrderSync.TabIndex = 4;
            this.pictureBoxMainPosOrderSync.TabStop = false;
            this.pictureBoxMainPosOrderSync.Visible = false;
            // 
            // pictureBoxOrderServer
            // 
            this.pictureBoxOrderServer.Location = new System.Drawing.Point(740, 12);
            this.pictureBoxOrderServer.Name = "pictureBoxOrderServer";
            this.pictureBoxOrderServer.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxOrderServer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxOrderServer.TabIndex = 5;
            this.pictureBoxOrderServer.TabStop = false;
            // 
            // m_pboxDeliveryAppIcon
            // 
            this.m_pboxDeliveryAppIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_pboxDeliveryAppIcon.Location = new System.Drawing.Point(780, 12);
            this.m_pboxDeliveryAppIcon.Name = "m_pboxDeliveryAppIcon";
            this.m_pboxDeliveryAppIcon.Size = new System.Drawing.Size(32, 32);
            this.m_pboxDeliveryAppIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_pboxDeliveryAppIcon.TabIndex = 6;
            this.m_pboxDeliveryAppIcon.TabStop = false;
            this.m_pboxDeliveryAppIcon.Click += new System.EventHandler(this.m_pboxDeliveryAppIcon_Click);
            // 
            // m_pboxPhoneIcon
            // 
            this.m_pboxPhoneIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_pboxPhoneIcon.Location = new System.Drawing.Point(820, 12);
            this.m_pboxPhoneIcon.Name = "m_pboxPhoneIcon";
            this.m_pboxPhoneIcon.Size = new System.Drawing.Size(32, 32);
            this.m_pboxPhoneIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_pboxPhoneIcon.TabIndex = 7;
            this.m_pboxPhoneIcon.TabStop = false;
            this.m_pboxPhoneIcon.Click += new System.EventHandler(this.m_pboxPhoneIcon_Click);
            // 
            // panelWindowControl
            // 
            this.panelWindowControl.BackColor = System.Drawing.Color.Transparent;
            this.panelWindowControl.Controls.Add(this.buttonMinimize);
            this.panelWindowControl.Controls.Add(this.buttonMaximize);
            this.panelWindowControl.Controls.Add(this.buttonRestore);
            this.panelWindowControl.Controls.Add(this.buttonClose);
            this.panelWindowControl.Location = new System.Drawing.Point(880, 12);
            this.panelWindowControl.Name = "panelWindowControl";
            this.panelWindowControl.Size = new System.Drawing.Size(132, 32);
            this.panelWindowControl.TabIndex = 8;
            // 
            // buttonMinimize
            // 
            this.buttonMinimize.FlatAppearance.BorderSize = 0;
            this.buttonMinimize.ButtonImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMinimize.Location = new System.Drawing.Point(0, 0);
            this.buttonMinimize.Name = "buttonMinimize";
            this.buttonMinimize.Size = new System.Drawing.Size(40, 32);
            this.buttonMinimize.TabIndex = 0;
            this.buttonMinimize.TabStop = false;
            this.buttonMinimize.UseVisualStyleBackColor = false;
            this.buttonMinimize.Click += new System.EventHandler(this.btnMinRes_Click);
            // 
            // buttonMaximize
            // 
            this.buttonMaximize.FlatAppearance.BorderSize = 0;
            this.buttonMaximize.ButtonImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonMaximize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMaximize.Location = new System.Drawing.Point(46, 0);
            this.buttonMaximize.Name = "buttonMaximize";
            this.buttonMaximize.Size = new System.Drawing.Size(40, 32);
            this.buttonMaximize.TabIndex = 1;
            this.buttonMaximize.TabStop = false;
            this.buttonMaximize.UseVisualStyleBackColor = false;
            this.buttonMaximize.Click += new System.EventHandler(this.btnMaxRes_Click);
            // 
            // buttonRestore
            // 
            this.buttonRestore.FlatAppearance.BorderSize = 0;
            this.buttonRestore.ButtonImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonRestore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRestore.Location = new System.Drawing.Point(46, 0);
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.Size = new System.Drawing.Size(40, 32);
            this.buttonRestore.TabIndex = 2;
            this.buttonRestore.TabStop = false;
            this.buttonRestore.UseVisualStyleBackColor = false;
            this.buttonRestore.Click += new System.EventHandler(this.btnMaxRes_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.ButtonImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Location = new System.Drawing.Point(92, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(40, 32);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.TabStop = false;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelSubMain);
            this.panelMain.Location = new System.Drawing.Point(0, 56);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1024, 682);
            this.panelMain.TabIndex = 1;
            this.panelMain.VisibleChanged += new System.EventHandler(this.panelMain_VisibleChanged);
            // 
            // panelSubMain
            // 
            this.panelSubMain.Location = new System.Drawing.Point(0, 0);
            this.panelSubMain.Name = "panelSubMain";
            this.panelSubMain.Size = new System.Drawing.Size(1024, 682);
            this.panelSubMain.TabIndex = 0;
            // 
            // panelChildFrm
            // 
            this.panelChildFrm.Location = new System.Drawing.Point(0, 56);
            this.panelChildFrm.Name = "panelChildFrm";
            this.panelChildFrm.Size = new System.Drawing.Size(1024, 682);
            this.panelChildFrm.TabIndex = 2;
            this.panelChildFrm.Visible = false;
            // 
            // panelMainStatus
            // 
            this.panelMainStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(238)))), ((int)(((byte)(243)))));
            this.panelMainStatus.Controls.Add(this.labelVersionType);
            this.panelMainStatus.Controls.Add(this.labelDeliveryAgency);
            this.panelMainStatus.Controls.Add(this.labelShopName);
            this.panelMainStatus.Controls.Add(this.labelProduct);
            this.panelMainStatus.Controls.Add(this.labelDeliveryAgencyBankInformation);
            this.panelMainStatus.Controls.Add(this.labelDateTimeNow);
            this.panelMainStatus.Controls.Add(this.panelAppInformation);
            this.panelMainStatus.Location = new System.Drawing.Point(0, 738);
            this.panelMainStatus.Name = "panelMainStatus";
            this.panelMainStatus.Size = new System.Drawing.Size(1024, 30);
            this.panelMainStatus.TabIndex = 3;
            // 
            // labelVersionType
            // 
            this.labelVersionType.AutoSize = true;
            this.labelVersionType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.labelVersionType.Location = new System.Drawing.Point(8, 1);
            this.labelVersionType.Name = "labelVersionType";
            this.labelVersionType.Size = new System.Drawing.Size(0, 14);
            this.labelVersionType.TabIndex = 0;
            this.labelVersionType.DoubleClick += new System.EventHandler(this.labelVersionType_DoubleClick);
            // 
            // labelDeliveryAgency
            // 
            this.labelDeliveryAgency.AutoSize = true;
            this.labelDeliveryAgency.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.labelDeliveryAgency.Location = new System.Drawing.Point(8, 1);
            this.labelDeliveryAgency.Name = "labelDeliveryAgency";
            this.labelDeliveryAgency.Size = new System.Drawing.Size(0, 14);
            this.labelDeliveryAgency.TabIndex = 1;
            // 
            // labelShopName
            // 
            this.labelShopName.AutoSize = true;
            this.labelShopName.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Bold);
            this.labelShopName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.labelShopName.Location = new System.Drawing.Point(240, 1);
            this.labelShopName.Name = "labelShopName";
            this.labelShopName.Size = new System.Drawing.Size(0, 14);
            this.labelShopName.TabIndex = 2;
            // 
            // labelProduct
            // 
            this.labelProduct.AutoSize = true;
            this.labelProduct.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.labelProduct.Location = new System.Drawing.Point(8, 15);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(0, 14);
            this.labelProduct.TabIndex = 3;
            // 
            // labelDeliveryAgencyBankInformation
            // 
            this.labelDeliveryAgencyBankInformation.AutoSize = true;
            this.labelDeliveryAgencyBankInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.labelDeliveryAgencyBankInformation.Location = new System.Drawing.Point(8, 15);
            this.labelDeliveryAgencyBankInformation.Name = "labelDeliveryAgencyBankInformation";
            this.labelDeliveryAgencyBankInformation.Size = new System.Drawing.Size(0, 14);
            this.labelDeliveryAgencyBankInformation.TabIndex = 4;
            // 
            // labelDateTimeNow
            // 
            this.labelDateTimeNow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.labelDateTimeNow.Location = new System.Drawing.Point(864, 0);
            this.labelDateTimeNow.Name = "labelDateTimeNow";
            this.labelDateTimeNow.Size = new System.Drawing.Size(152, 30);
            this.labelDateTimeNow.TabIndex = 5;
            this.labelDateTimeNow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDateTimeNow.DoubleClick += new System.EventHandler(this.labelDateTimeNow_DoubleClick);
            // 
            // panelAppInformation
            // 
            this.panelAppInformation.Controls.Add(this.label1);
            this.panelAppInformation.Controls.Add(this.labelDeliveryAgencyWait);
            this.panelAppInformation.Controls.Add(this.label3);
            this.panelAppInformation.Controls.Add(this.labelDeliveryExtraCharge);
            this.panelAppInformation.Controls.Add(this.label5);
            this.panelAppInformation.Controls.Add(this.labelDeliveryAgencyDeposit);
            this.panelAppInformation.Location = new System.Drawing.Point(540, 0);
            this.panelAppInformation.Name = "panelAppInformation";
            this.panelAppInformation.Size = new System.Drawing.Size(320, 15);
            this.panelAppInformation.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(153)))), ((int)(((byte)(166)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "대기";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDeliveryAgencyWait
            // 
            this.labelDeliveryAgencyWait.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.labelDeliveryAgencyWait.Location = new System.Drawing.Point(34, 0);
            this.labelDeliveryAgencyWait.Name = "labelDeliveryAgencyWait";
            this.labelDeliveryAgencyWait.Size = new System.Drawing.Size(66, 15);
            this.labelDeliveryAgencyWait.TabIndex = 1;
            this.labelDeliveryAgencyWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(153)))), ((int)(((byte)(166)))));
            this.label3.Location = new System.Drawing.Point(100, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "할증";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDeliveryExtraCharge
            // 
            this.labelDeliveryExtraCharge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.labelDeliveryExtraCharge.Location = new System.Drawing.Point(134, 0);
            this.labelDeliveryExtraCharge.Name = "labelDeliveryExtraCharge";
            this.labelDeliveryExtraCharge.Size = new System.Drawing.Size(66, 15);
            this.labelDeliveryExtraCharge.TabIndex = 3;
            this.labelDeliveryExtraCharge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(153)))), ((int)(((byte)(166)))));
            this.label5.Location = new System.Drawing.Point(200, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "예치금";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDeliveryAgencyDeposit
            // 
            this.labelDeliveryAgencyDeposit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.labelDeliveryAgencyDeposit.Location = new System.Drawing.Point(246, 0);
            this.labelDeliveryAgencyDeposit.Name = "labelDeliveryAgencyDeposit";
            this.labelDeliveryAgencyDeposit.Size = new System.Drawing.Size(74, 15);
            this.labelDeliveryAgencyDeposit.TabIndex = 5;
            this.labelDeliveryAgencyDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // axMulticid1
            // 
            this.axMulticid1.Location = new System.Drawing.Point(0, 0);
            this.axMulticid1.Name = "axMulticid1";
            this.axMulticid1.Size = new System.Drawing.Size(1, 1);
            this.axMulticid1.TabIndex = 4;
            this.axMulticid1.Visible = false;
            this.axMulticid1.CidMsgRx += new AxMULTICIDLib._DMulticidEvents_CidMsgRxEventHandler(this.sunpoCidCidMsgRx);
            this.axMulticid1.displayDbgMessage += new AxMULTICIDLib._DMulticidEvents_displayDbgMessageEventHandler(this.sunpoCidDisplayDbgMessage);
            this.axMulticid1.HookStateChange += new AxMULTICIDLib._DMulticidEvents_HookStateChangeEventHandler(this.sunpoCidHookStateChange);
            this.axMulticid1.RingEvent += new AxMULTICIDLib._DMulticidEvents_RingEventEventHandler(this.sunpoCidRingEvent);
            this.axMulticid1.DeviceChange += new System.EventHandler(this.sunpoCidDeviceChange);
            // 
            // timer1min
            // 
            this.timer1min.Interval = 60000;
            this.timer1min.Tick += new System.EventHandler(this.timer1min_Tick);
            // 
            // orderServerTimer
            // 
            this.orderServerTimer.Interval = 5000;
            this.orderServerTimer.Tick += new System.EventHandler(this.orderServerTimer_Tick);
            // 
            // rmsServerTimer
            // 
            this.rmsServerTimer.Interval = 5000;
            this.rmsServerTimer.Tick += new System.EventHandler(this.rmsServerTimer_Tick);
            // 
            // backgroundWorkerAutoPointExpire
            // 
            this.backgroundWorkerAutoPointExpire.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerAutoPointExpire_DoWork);
            this.backgroundWorkerAutoPointExpire.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerAutoPointExpire_RunWorkerCompleted);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(219)))), ((int)(((byte)(227)))));
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panelChildFrm);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelActionBar);
            this.Controls.Add(this.panelMainStatus);
            this.Controls.Add(this.axMulticid1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.Move += new System.EventHandler(this.FrmMain_Move);
            this.Resize += new System.EventHandler(this.FrmMain_Resize);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.panelActionBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCallStaff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMainPosOrderSync)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrderServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboxDeliveryAppIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboxPhoneIcon)).EndInit();
            this.panelWindowControl.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMainStatus.ResumeLayout(false);
            this.panelMainStatus.PerformLayout();
            this.panelAppInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axMulticid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
