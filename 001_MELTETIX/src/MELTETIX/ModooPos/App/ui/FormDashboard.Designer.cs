namespace MELTETIX.ModooPos.App.ui
{
    partial class FormDashboard
    {
        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxStoreOpenCloseStatus = new System.Windows.Forms.PictureBox();
            this.labelShopOpenCloseStatus = new System.Windows.Forms.Label();
            this.buttonStoreClose = new MELTETIX.Library.UIControls.control.ImageTextButton2Line();
            this.buttonDetailsOfSalesClose = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_NorPauseBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelOpenCloseStatus = new System.Windows.Forms.Panel();
            this.labelDateTimeNow = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelMainPosRunStatus = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelMainPosSalesStatus = new System.Windows.Forms.Label();
            this.panelMainPosStatus = new System.Windows.Forms.Panel();
            this.pictureBoxSales = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBoxOrderShop = new System.Windows.Forms.PictureBox();
            this.labelOrderShopSalesTitle = new System.Windows.Forms.Label();
            this.labelOrderShopCount = new System.Windows.Forms.Label();
            this.labelOrderShopSalesTitleNumber = new System.Windows.Forms.Label();
            this.pictureBoxOrderDelivery = new System.Windows.Forms.PictureBox();
            this.label1OrderDeliverySalesTitle = new System.Windows.Forms.Label();
            this.labelOrderDeliveryCount = new System.Windows.Forms.Label();
            this.label1OrderDeliverySalesTitleNumber = new System.Windows.Forms.Label();
            this.pictureBoxOrderTogo = new System.Windows.Forms.PictureBox();
            this.labelOrderTogoSalesTitle = new System.Windows.Forms.Label();
            this.labelOrderTogoCount = new System.Windows.Forms.Label();
            this.labelOrderTogoSalesTitleNumber = new System.Windows.Forms.Label();
            this.pictureBoxOrderKiosk = new System.Windows.Forms.PictureBox();
            this.labelOrderKioskSalesTitle = new System.Windows.Forms.Label();
            this.labelOrderKioskCount = new System.Windows.Forms.Label();
            this.labelOrderKioskSalesTitleNumber = new System.Windows.Forms.Label();
            this.panelSalesContentsMain = new MELTETIX.Library.UIControls.control.RoundPanel();
            this.pictureBoxSalesCard = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.labelSalesCard = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.pictureBoxSalesCash = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.labelSalesCash = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.pictureBoxSalesPrepaid = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.labelSalesPrepaid = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.pictureBoxSalesSimple = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.labelSalesSimple = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBoxSalesFintech = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelSalesFintech = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panelSalesContentsSub = new System.Windows.Forms.Panel();
            this.panelSales = new System.Windows.Forms.Panel();
            this.buttonNotice = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.buttonNotification = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.buttonVaultCash = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonWaitingNumber = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonWaitingNumberManage = new MELTETIX.Library.UIControls.control.ColorButton();
            this.noticeCardNotice1 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice2 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice3 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice4 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice5 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice6 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice7 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice8 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice9 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice10 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.buttonPageHomeNotice = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonPagePrevNotice = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelNoticePage = new System.Windows.Forms.Label();
            this.buttonPageNextNotice = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonPageEndNotice = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelNoticeList = new System.Windows.Forms.Panel();
            this.noticeCardNotification1 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotification2 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotification3 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotification4 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotification5 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.panelNotificationList = new System.Windows.Forms.Panel();
            this.panelOpenCloseStatus.SuspendLayout();
            this.panelMainPosStatus.SuspendLayout();
            this.panelSales.SuspendLayout();
            this.panelSalesContentsMain.SuspendLayout();
            this.panelSalesContentsSub.SuspendLayout();
            this.panelNoticeList.SuspendLayout();
            this.panelNotificationList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStoreOpenCloseStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrderShop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrderDelivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrderTogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrderKiosk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesCash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesPrepaid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesSimple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesFintech)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxStoreOpenCloseStatus
            // 
            this.pictureBoxStoreOpenCloseStatus.Location = new System.Drawing.Point(14, 14);
            this.pictureBoxStoreOpenCloseStatus.Name = "pictureBoxStoreOpenCloseStatus";
            this.pictureBoxStoreOpenCloseStatus.Size = new System.Drawing.Size(36, 36);
            this.pictureBoxStoreOpenCloseStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxStoreOpenCloseStatus.TabStop = false;
            this.pictureBoxStoreOpenCloseStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxStoreOpenCloseStatus.Click += new System.EventHandler(this.panelOpenCloseStatus_Click);
            // 
            // labelShopOpenCloseStatus
            // 
            this.labelShopOpenCloseStatus.Font = new System.Drawing.Font("NanumBarunGothic", 15F, System.Drawing.FontStyle.Bold);
            this.labelShopOpenCloseStatus.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.labelShopOpenCloseStatus.Location = new System.Drawing.Point(58, 14);
            this.labelShopOpenCloseStatus.Name = "labelShopOpenCloseStatus";
            this.labelShopOpenCloseStatus.Size = new System.Drawing.Size(220, 36);
            this.labelShopOpenCloseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelShopOpenCloseStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelShopOpenCloseStatus.Click += new System.EventHandler(this.panelOpenCloseStatus_Click);
            // 
            // buttonStoreClose
            // 
            this.buttonStoreClose.BackColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.buttonStoreClose.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonStoreClose.DisableTextColor = System.Drawing.Color.FromArgb(150, 153, 166);
            this.buttonStoreClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStoreClose.Font = new System.Drawing.Font("NanumBarunGothic", 13F, System.Drawing.FontStyle.Bold);
            this.buttonStoreClose.ForeColor = System.Drawing.Color.White;
            this.buttonStoreClose.HoverColor = System.Drawing.Color.FromArgb(190, 67, 68);
            this.buttonStoreClose.ImageSize = new System.Drawing.Size(36, 36);
            this.buttonStoreClose.FlatAppearance.BorderSize = 0;
            this.buttonStoreClose.Location = new System.Drawing.Point(290, 6);
            this.buttonStoreClose.Name = "buttonStoreClose";
            this.buttonStoreClose.Size = new System.Drawing.Size(240, 52);
            this.buttonStoreClose.TabIndex = 0;
            this.buttonStoreClose.TabStop = false;
            this.buttonStoreClose.Text = "영업 종료";
            this.buttonStoreClose.Text2 = "매출 정산 후 종료합니다.";
            this.buttonStoreClose.Click += new System.EventHandler(this.buttonStoreClose_Click);
            // 
            // buttonDetailsOfSalesClose
            // 
            this.buttonDetailsOfSalesClose.BorderWidth = 1;
            this.buttonDetailsOfSalesClose.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDetailsOfSalesClose.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonDetailsOfSalesClose.DisableTextColor = System.Drawing.Color.FromArgb(150, 153, 166);
            this.buttonDetailsOfSalesClose.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDetailsOfSalesClose.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDetailsOfSalesClose.FocusTextColor = System.Drawing.Color.White;
            this.buttonDetailsOfSalesClose.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonDetailsOfSalesClose.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDetailsOfSalesClose.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDetailsOfSalesClose.HoverTextColor = System.Drawing.Color.White;
            this.buttonDetailsOfSalesClose.Location = new System.Drawing.Point(548, 12);
            this.buttonDetailsOfSalesClose.Name = "buttonDetailsOfSalesClose";
            this.buttonDetailsOfSalesClose.Size = new System.Drawing.Size(180, 40);
            this.buttonDetailsOfSalesClose.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDetailsOfSalesClose.NormalColor = System.Drawing.Color.White;
            this.buttonDetailsOfSalesClose.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDetailsOfSalesClose.RoundBottomLeft = 5;
            this.buttonDetailsOfSalesClose.RoundBottomRight = 5;
            this.buttonDetailsOfSalesClose.RoundTopLeft = 5;
            this.buttonDetailsOfSalesClose.RoundTopRight = 5;
            this.buttonDetailsOfSalesClose.TabIndex = 1;
            this.buttonDetailsOfSalesClose.TabStop = false;
            this.buttonDetailsOfSalesClose.Text = "매출 정산 내역";
            this.buttonDetailsOfSalesClose.UseRound = true;
            this.buttonDetailsOfSalesClose.Click += new System.EventHandler(this.buttonDetailsOfSalesClose_Click);
            // 
            // m_NorPauseBtn
            // 
            this.m_NorPauseBtn.BorderWidth = 1;
            this.m_NorPauseBtn.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.m_NorPauseBtn.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.m_NorPauseBtn.DisableTextColor = System.Drawing.Color.FromArgb(150, 153, 166);
            this.m_NorPauseBtn.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.m_NorPauseBtn.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.m_NorPauseBtn.FocusTextColor = System.Drawing.Color.White;
            this.m_NorPauseBtn.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.m_NorPauseBtn.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.m_NorPauseBtn.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.m_NorPauseBtn.HoverTextColor = System.Drawing.Color.White;
            this.m_NorPauseBtn.Location = new System.Drawing.Point(678, 12);
            this.m_NorPauseBtn.Name = "m_NorPauseBtn";
            this.m_NorPauseBtn.Size = new System.Drawing.Size(120, 40);
            this.m_NorPauseBtn.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.m_NorPauseBtn.NormalColor = System.Drawing.Color.White;
            this.m_NorPauseBtn.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.m_NorPauseBtn.RoundBottomLeft = 5;
            this.m_NorPauseBtn.RoundBottomRight = 5;
            this.m_NorPauseBtn.RoundTopLeft = 5;
            this.m_NorPauseBtn.RoundTopRight = 5;
            this.m_NorPauseBtn.TabIndex = 2;
            this.m_NorPauseBtn.TabStop = false;
            this.m_NorPauseBtn.Text = "일시 중지";
            this.m_NorPauseBtn.UseRound = true;
            this.m_NorPauseBtn.Visible = false;
            this.m_NorPauseBtn.Click += new System.EventHandler(this.m_NorPauseBtn_Click);
            // 
            // panelOpenCloseStatus
            // 
            this.panelOpenCloseStatus.BackColor = System.Drawing.Color.White;
            this.panelOpenCloseStatus.Controls.Add(this.labelShopOpenCloseStatus);
            this.panelOpenCloseStatus.Controls.Add(this.pictureBoxStoreOpenCloseStatus);
            this.panelOpenCloseStatus.Controls.Add(this.buttonStoreClose);
            this.panelOpenCloseStatus.Controls.Add(this.buttonDetailsOfSalesClose);
            this.panelOpenCloseStatus.Controls.Add(this.m_NorPauseBtn);
            this.panelOpenCloseStatus.Location = new System.Drawing.Point(12, 42);
            this.panelOpenCloseStatus.Name = "panelOpenCloseStatus";
            this.panelOpenCloseStatus.Size = new System.Drawing.Size(1000, 64);
            this.panelOpenCloseStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelOpenCloseStatus.Click += new System.EventHandler(this.panelOpenCloseStatus_Click);
            // 
            // labelDateTimeNow
            // 
            this.labelDateTimeNow.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelDateTimeNow.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.labelDateTimeNow.Location = new System.Drawing.Point(14, 6);
            this.labelDateTimeNow.Name = "labelDateTimeNow";
            this.labelDateTimeNow.Size = new System.Drawing.Size(320, 30);
            this.labelDateTimeNow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(150, 153, 166);
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 32);
            this.label3.Text = "메인포스";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMainPosRunStatus
            // 
            this.labelMainPosRunStatus.Font = new System.Drawing.Font("NanumBarunGothic", 10F, System.Drawing.FontStyle.Bold);
            this.labelMainPosRunStatus.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.labelMainPosRunStatus.Location = new System.Drawing.Point(90, 0);
            this.labelMainPosRunStatus.Name = "labelMainPosRunStatus";
            this.labelMainPosRunStatus.Size = new System.Drawing.Size(110, 32);
            this.labelMainPosRunStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(150, 153, 166);
            this.label8.Location = new System.Drawing.Point(210, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 32);
            this.label8.Text = "영업 상태";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMainPosSalesStatus
            // 
            this.labelMainPosSalesStatus.Font = new System.Drawing.Font("NanumBarunGothic", 10F, System.Drawing.FontStyle.Bold);
            this.labelMainPosSalesStatus.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.labelMainPosSalesStatus.Location = new System.Drawing.Point(300, 0);
            this.labelMainPosSalesStatus.Name = "labelMainPosSalesStatus";
            this.labelMainPosSalesStatus.Size = new System.Drawing.Size(140, 32);
            this.labelMainPosSalesStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMainPosStatus
            // 
            this.panelMainPosStatus.BackColor = System.Drawing.Color.Transparent;
            this.panelMainPosStatus.Controls.Add(this.label3);
            this.panelMainPosStatus.Controls.Add(this.labelMainPosRunStatus);
            this.panelMainPosStatus.Controls.Add(this.label8);
            this.panelMainPosStatus.Controls.Add(this.labelMainPosSalesStatus);
            this.panelMainPosStatus.Visible = false;
            this.panelMainPosStatus.Location = new System.Drawing.Point(560, 4);
            this.panelMainPosStatus.Name = "panelMainPosStatus";
            this.panelMainPosStatus.Size = new System.Drawing.Size(452, 32);
            // 
            // pictureBoxSales
            // 
            this.pictureBoxSales.Location = new System.Drawing.Point(12, 8);
            this.pictureBoxSales.Name = "pictureBoxSales";
            this.pictureBoxSales.Size = new System.Drawing.Size(36, 36);
            this.pictureBoxSales.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSales.TabStop = false;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("NanumBarunGothic", 14F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.label7.Location = new System.Drawing.Point(56, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(300, 36);
            this.label7.Text = "오늘 매출";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxOrderShop
            // 
            this.pictureBoxOrderShop.Location = new System.Drawing.Point(16, 18);
            this.pictureBoxOrderShop.Name = "pictureBoxOrderShop";
            this.pictureBoxOrderShop.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxOrderShop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxOrderShop.TabStop = false;
            // 
            // labelOrderShopSalesTitle
            // 
            this.labelOrderShopSalesTitle.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelOrderShopSalesTitle.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.labelOrderShopSalesTitle.Location = new System.Drawing.Point(64, 8);
            this.labelOrderShopSalesTitle.Name = "labelOrderShopSalesTitle";
            this.labelOrderShopSalesTitle.Size = new System.Drawing.Size(150, 24);
            this.labelOrderShopSalesTitle.Text = "매장 주문";
            this.labelOrderShopSalesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderShopCount
            // 
            this.labelOrderShopCount.Font = new System.Drawing.Font("NanumBarunGothic", 16F, System.Drawing.FontStyle.Bold);
            this.labelOrderShopCount.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.labelOrderShopCount.Location = new System.Drawing.Point(64, 32);
            this.labelOrderShopCount.Name = "labelOrderShopCount";
            this.labelOrderShopCount.Size = new System.Drawing.Size(110, 36);
            this.labelOrderShopCount.Text = "0";
            this.labelOrderShopCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelOrderShopSalesTitleNumber
            // 
            this.labelOrderShopSalesTitleNumber.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelOrderShopSalesTitleNumber.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.labelOrderShopSalesTitleNumber.Location = new System.Drawing.Point(176, 38);
            this.labelOrderShopSalesTitleNumber.Name = "labelOrderShopSalesTitleNumber";
            this.labelOrderShopSalesTitleNumber.Size = new System.Drawing.Size(40, 28);
            this.labelOrderShopSalesTitleNumber.Text = "건";
            this.labelOrderShopSalesTitleNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxOrderDelivery
            // 
            this.pictureBoxOrderDelivery.Location = new System.Drawing.Point(260, 18);
            this.pictureBoxOrderDelivery.Name = "pictureBoxOrderDelivery";
            this.pictureBoxOrderDelivery.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxOrderDelivery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxOrderDelivery.TabStop = false;
            // 
            // label1OrderDeliverySalesTitle
            // 
            this.label1OrderDeliverySalesTitle.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label1OrderDeliverySalesTitle.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label1OrderDeliverySalesTitle.Location = new System.Drawing.Point(308, 8);
            this.label1OrderDeliverySalesTitle.Name = "label1OrderDeliverySalesTitle";
            this.label1OrderDeliverySalesTitle.Size = new System.Drawing.Size(150, 24);
            this.label1OrderDeliverySalesTitle.Text = "배달 주문";
            this.label1OrderDeliverySalesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderDeliveryCount
            // 
            this.labelOrderDeliveryCount.Font = new System.Drawing.Font("NanumBarunGothic", 16F, System.Drawing.FontStyle.Bold);
            this.labelOrderDeliveryCount.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.labelOrderDeliveryCount.Location = new System.Drawing.Point(308, 32);
            this.labelOrderDeliveryCount.Name = "labelOrderDeliveryCount";
            this.labelOrderDeliveryCount.Size = new System.Drawing.Size(110, 36);
            this.labelOrderDeliveryCount.Text = "0";
            this.labelOrderDeliveryCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1OrderDeliverySalesTitleNumber
            // 
            this.label1OrderDeliverySalesTitleNumber.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label1OrderDeliverySalesTitleNumber.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label1OrderDeliverySalesTitleNumber.Location = new System.Drawing.Point(420, 38);
            this.label1OrderDeliverySalesTitleNumber.Name = "label1OrderDeliverySalesTitleNumber";
            this.label1OrderDeliverySalesTitleNumber.Size = new System.Drawing.Size(40, 28);
            this.label1OrderDeliverySalesTitleNumber.Text = "건";
            this.label1OrderDeliverySalesTitleNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxOrderTogo
            // 
            this.pictureBoxOrderTogo.Location = new System.Drawing.Point(504, 18);
            this.pictureBoxOrderTogo.Name = "pictureBoxOrderTogo";
            this.pictureBoxOrderTogo.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxOrderTogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxOrderTogo.TabStop = false;
            // 
            // labelOrderTogoSalesTitle
            // 
            this.labelOrderTogoSalesTitle.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelOrderTogoSalesTitle.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.labelOrderTogoSalesTitle.Location = new System.Drawing.Point(552, 8);
            this.labelOrderTogoSalesTitle.Name = "labelOrderTogoSalesTitle";
            this.labelOrderTogoSalesTitle.Size = new System.Drawing.Size(150, 24);
            this.labelOrderTogoSalesTitle.Text = "포장 주문";
            this.labelOrderTogoSalesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderTogoCount
            // 
            this.labelOrderTogoCount.Font = new System.Drawing.Font("NanumBarunGothic", 16F, System.Drawing.FontStyle.Bold);
            this.labelOrderTogoCount.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.labelOrderTogoCount.Location = new System.Drawing.Point(552, 32);
            this.labelOrderTogoCount.Name = "labelOrderTogoCount";
            this.labelOrderTogoCount.Size = new System.Drawing.Size(110, 36);
            this.labelOrderTogoCount.Text = "0";
            this.labelOrderTogoCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelOrderTogoSalesTitleNumber
            // 
            this.labelOrderTogoSalesTitleNumber.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelOrderTogoSalesTitleNumber.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.labelOrderTogoSalesTitleNumber.Location = new System.Drawing.Point(664, 38);
            this.labelOrderTogoSalesTitleNumber.Name = "labelOrderTogoSalesTitleNumber";
            this.labelOrderTogoSalesTitleNumber.Size = new System.Drawing.Size(40, 28);
            this.labelOrderTogoSalesTitleNumber.Text = "건";
            this.labelOrderTogoSalesTitleNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxOrderKiosk
            // 
            this.pictureBoxOrderKiosk.Location = new System.Drawing.Point(748, 18);
            this.pictureBoxOrderKiosk.Name = "pictureBoxOrderKiosk";
            this.pictureBoxOrderKiosk.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxOrderKiosk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxOrderKiosk.TabStop = false;
            // 
            // labelOrderKioskSalesTitle
            // 
            this.labelOrderKioskSalesTitle.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelOrderKioskSalesTitle.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.labelOrderKioskSalesTitle.Location = new System.Drawing.Point(796, 8);
            this.labelOrderKioskSalesTitle.Name = "labelOrderKioskSalesTitle";
            this.labelOrderKioskSalesTitle.Size = new System.Drawing.Size(150, 24);
            this.labelOrderKioskSalesTitle.Text = "키오스크 주문";
            this.labelOrderKioskSalesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderKioskCount
            // 
            this.labelOrderKioskCount.Font = new System.Drawing.Font("NanumBarunGothic", 16F, System.Drawing.FontStyle.Bold);
            this.labelOrderKioskCount.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.labelOrderKioskCount.Location = new System.Drawing.Point(796, 32);
            this.labelOrderKioskCount.Name = "labelOrderKioskCount";
            this.labelOrderKioskCount.Size = new System.Drawing.Size(110, 36);
            this.labelOrderKioskCount.Text = "0";
            this.labelOrderKioskCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelOrderKioskSalesTitleNumber
            // 
            this.labelOrderKioskSalesTitleNumber.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelOrderKioskSalesTitleNumber.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.labelOrderKioskSalesTitleNumber.Location = new System.Drawing.Point(908, 38);
            this.labelOrderKioskSalesTitleNumber.Name = "labelOrderKioskSalesTitleNumber";
            this.labelOrderKioskSalesTitleNumber.Size = new System.Drawing.Size(40, 28);
            this.labelOrderKioskSalesTitleNumber.Text = "건";
            this.labelOrderKioskSalesTitleNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSalesContentsMain
            // 
            this.panelSalesContentsMain.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.panelSalesContentsMain.Controls.Add(this.labelOrderShopSalesTitle);
            this.panelSalesContentsMain.Controls.Add(this.labelOrderShopCount);
            this.panelSalesContentsMain.Controls.Add(this.labelOrderShopSalesTitleNumber);
            this.panelSalesContentsMain.Controls.Add(this.pictureBoxOrderShop);
            this.panelSalesContentsMain.Controls.Add(this.label1OrderDeliverySalesTitle);
            this.panelSalesContentsMain.Controls.Add(this.labelOrderDeliveryCount);
            this.panelSalesContentsMain.Controls.Add(this.label1OrderDeliverySalesTitleNumber);
            this.panelSalesContentsMain.Controls.Add(this.pictureBoxOrderDelivery);
            this.panelSalesContentsMain.Controls.Add(this.labelOrderTogoSalesTitle);
            this.panelSalesContentsMain.Controls.Add(this.labelOrderTogoCount);
            this.panelSalesContentsMain.Controls.Add(this.labelOrderTogoSalesTitleNumber);
            this.panelSalesContentsMain.Controls.Add(this.pictureBoxOrderTogo);
            this.panelSalesContentsMain.Controls.Add(this.labelOrderKioskSalesTitle);
            this.panelSalesContentsMain.Controls.Add(this.labelOrderKioskCount);
            this.panelSalesContentsMain.Controls.Add(this.labelOrderKioskSalesTitleNumber);
            this.panelSalesContentsMain.Controls.Add(this.pictureBoxOrderKiosk);
            this.panelSalesContentsMain.DisabledFillColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.panelSalesContentsMain.DisabledRoundColor = System.Drawing.Color.FromArgb(218, 221, 228);
            this.panelSalesContentsMain.FillColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.panelSalesContentsMain.RoundColor = System.Drawing.Color.FromArgb(218, 221, 228);
            this.panelSalesContentsMain.Location = new System.Drawing.Point(12, 50);
            this.panelSalesContentsMain.Name = "panelSalesContentsMain";
            this.panelSalesContentsMain.Size = new System.Drawing.Size(976, 76);
            // 
            // pictureBoxSalesCard
            // 
            this.pictureBoxSalesCard.Location = new System.Drawing.Point(12, 6);
            this.pictureBoxSalesCard.Name = "pictureBoxSalesCard";
            this.pictureBoxSalesCard.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxSalesCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSalesCard.TabStop = false;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label24.Location = new System.Drawing.Point(48, 6);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(130, 30);
            this.label24.Text = "카드";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSalesCard
            // 
            this.labelSalesCard.Font = new System.Drawing.Font("NanumBarunGothic", 14F, System.Drawing.FontStyle.Bold);
            this.labelSalesCard.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.labelSalesCard.Location = new System.Drawing.Point(12, 38);
            this.labelSalesCard.Name = "labelSalesCard";
            this.labelSalesCard.Size = new System.Drawing.Size(150, 32);
            this.labelSalesCard.Text = "0";
            this.labelSalesCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label26.Location = new System.Drawing.Point(162, 42);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(30, 26);
            this.label26.Text = "원";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSalesCash
            // 
            this.pictureBoxSalesCash.Location = new System.Drawing.Point(207, 6);
            this.pictureBoxSalesCash.Name = "pictureBoxSalesCash";
            this.pictureBoxSalesCash.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxSalesCash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSalesCash.TabStop = false;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label21.Location = new System.Drawing.Point(243, 6);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(130, 30);
            this.label21.Text = "현금";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSalesCash
            // 
            this.labelSalesCash.Font = new System.Drawing.Font("NanumBarunGothic", 14F, System.Drawing.FontStyle.Bold);
            this.labelSalesCash.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.labelSalesCash.Location = new System.Drawing.Point(207, 38);
            this.labelSalesCash.Name = "labelSalesCash";
            this.labelSalesCash.Size = new System.Drawing.Size(150, 32);
            this.labelSalesCash.Text = "0";
            this.labelSalesCash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label23.Location = new System.Drawing.Point(357, 42);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(30, 26);
            this.label23.Text = "원";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSalesPrepaid
            // 
            this.pictureBoxSalesPrepaid.Location = new System.Drawing.Point(402, 6);
            this.pictureBoxSalesPrepaid.Name = "pictureBoxSalesPrepaid";
            this.pictureBoxSalesPrepaid.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxSalesPrepaid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSalesPrepaid.TabStop = false;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label18.Location = new System.Drawing.Point(438, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(130, 30);
            this.label18.Text = "선결제";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSalesPrepaid
            // 
            this.labelSalesPrepaid.Font = new System.Drawing.Font("NanumBarunGothic", 14F, System.Drawing.FontStyle.Bold);
            this.labelSalesPrepaid.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.labelSalesPrepaid.Location = new System.Drawing.Point(402, 38);
            this.labelSalesPrepaid.Name = "labelSalesPrepaid";
            this.labelSalesPrepaid.Size = new System.Drawing.Size(150, 32);
            this.labelSalesPrepaid.Text = "0";
            this.labelSalesPrepaid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label20.Location = new System.Drawing.Point(552, 42);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(30, 26);
            this.label20.Text = "원";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSalesSimple
            // 
            this.pictureBoxSalesSimple.Location = new System.Drawing.Point(597, 6);
            this.pictureBoxSalesSimple.Name = "pictureBoxSalesSimple";
            this.pictureBoxSalesSimple.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxSalesSimple.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSalesSimple.TabStop = false;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label5.Location = new System.Drawing.Point(633, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 30);
            this.label5.Text = "간편결제";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSalesSimple
            // 
            this.labelSalesSimple.Font = new System.Drawing.Font("NanumBarunGothic", 14F, System.Drawing.FontStyle.Bold);
            this.labelSalesSimple.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.labelSalesSimple.Location = new System.Drawing.Point(597, 38);
            this.labelSalesSimple.Name = "labelSalesSimple";
            this.labelSalesSimple.Size = new System.Drawing.Size(150, 32);
            this.labelSalesSimple.Text = "0";
            this.labelSalesSimple.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label10.Location = new System.Drawing.Point(747, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 26);
            this.label10.Text = "원";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSalesFintech
            // 
            this.pictureBoxSalesFintech.Location = new System.Drawing.Point(792, 6);
            this.pictureBoxSalesFintech.Name = "pictureBoxSalesFintech";
            this.pictureBoxSalesFintech.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxSalesFintech.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSalesFintech.TabStop = false;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label9.Location = new System.Drawing.Point(828, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 30);
            this.label9.Text = "핀테크";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSalesFintech
            // 
            this.labelSalesFintech.Font = new System.Drawing.Font("NanumBarunGothic", 14F, System.Drawing.FontStyle.Bold);
            this.labelSalesFintech.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.labelSalesFintech.Location = new System.Drawing.Point(792, 38);
            this.labelSalesFintech.Name = "labelSalesFintech";
            this.labelSalesFintech.Size = new System.Drawing.Size(150, 32);
            this.labelSalesFintech.Text = "0";
            this.labelSalesFintech.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label16.Location = new System.Drawing.Point(942, 42);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(30, 26);
            this.label16.Text = "원";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSalesContentsSub
            // 
            this.panelSalesContentsSub.BackColor = System.Drawing.Color.White;
            this.panelSalesContentsSub.Controls.Add(this.label24);
            this.panelSalesContentsSub.Controls.Add(this.labelSalesCard);
            this.panelSalesContentsSub.Controls.Add(this.label26);
            this.panelSalesContentsSub.Controls.Add(this.pictureBoxSalesCard);
            this.panelSalesContentsSub.Controls.Add(this.label21);
            this.panelSalesContentsSub.Controls.Add(this.labelSalesCash);
            this.panelSalesContentsSub.Controls.Add(this.label23);
            this.panelSalesContentsSub.Controls.Add(this.pictureBoxSalesCash);
            this.panelSalesContentsSub.Controls.Add(this.label18);
            this.panelSalesContentsSub.Controls.Add(this.labelSalesPrepaid);
            this.panelSalesContentsSub.Controls.Add(this.label20);
            this.panelSalesContentsSub.Controls.Add(this.pictureBoxSalesPrepaid);
            this.panelSalesContentsSub.Controls.Add(this.label5);
            this.panelSalesContentsSub.Controls.Add(this.labelSalesSimple);
            this.panelSalesContentsSub.Controls.Add(this.label10);
            this.panelSalesContentsSub.Controls.Add(this.pictureBoxSalesSimple);
            this.panelSalesContentsSub.Controls.Add(this.label9);
            this.panelSalesContentsSub.Controls.Add(this.labelSalesFintech);
            this.panelSalesContentsSub.Controls.Add(this.label16);
            this.panelSalesContentsSub.Controls.Add(this.pictureBoxSalesFintech);
            this.panelSalesContentsSub.Location = new System.Drawing.Point(12, 132);
            this.panelSalesContentsSub.Name = "panelSalesContentsSub";
            this.panelSalesContentsSub.Size = new System.Drawing.Size(976, 72);
            // 
            // panelSales
            // 
            this.panelSales.BackColor = System.Drawing.Color.White;
            this.panelSales.Controls.Add(this.pictureBoxSales);
            this.panelSales.Controls.Add(this.label7);
            this.panelSales.Controls.Add(this.panelSalesContentsMain);
            this.panelSales.Controls.Add(this.panelSalesContentsSub);
            this.panelSales.Location = new System.Drawing.Point(12, 112);
            this.panelSales.Name = "panelSales";
            this.panelSales.Size = new System.Drawing.Size(1000, 210);
            // 
            // buttonNotice
            // 
            this.buttonNotice.BackColor = System.Drawing.Color.White;
            this.buttonNotice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNotice.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonNotice.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonNotice.HoverColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonNotice.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonNotice.Location = new System.Drawing.Point(12, 330);
            this.buttonNotice.Name = "buttonNotice";
            this.buttonNotice.Size = new System.Drawing.Size(110, 40);
            this.buttonNotice.SelectedColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonNotice.SelectedTextColor = System.Drawing.Color.White;
            this.buttonNotice.TabIndex = 3;
            this.buttonNotice.TabStop = false;
            this.buttonNotice.Text = "공지사항";
            this.buttonNotice.Click += new System.EventHandler(this.buttonNotice_Click);
            // 
            // buttonNotification
            // 
            this.buttonNotification.BackColor = System.Drawing.Color.White;
            this.buttonNotification.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNotification.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonNotification.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonNotification.HoverColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonNotification.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonNotification.Location = new System.Drawing.Point(126, 330);
            this.buttonNotification.Name = "buttonNotification";
            this.buttonNotification.Size = new System.Drawing.Size(110, 40);
            this.buttonNotification.SelectedColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonNotification.SelectedTextColor = System.Drawing.Color.White;
            this.buttonNotification.TabIndex = 4;
            this.buttonNotification.TabStop = false;
            this.buttonNotification.Text = "알림";
            this.buttonNotification.Click += new System.EventHandler(this.buttonNotification_Click);
            // 
            // buttonVaultCash
            // 
            this.buttonVaultCash.BorderWidth = 1;
            this.buttonVaultCash.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonVaultCash.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonVaultCash.DisableTextColor = System.Drawing.Color.FromArgb(150, 153, 166);
            this.buttonVaultCash.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonVaultCash.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonVaultCash.FocusTextColor = System.Drawing.Color.White;
            this.buttonVaultCash.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonVaultCash.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonVaultCash.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonVaultCash.HoverTextColor = System.Drawing.Color.White;
            this.buttonVaultCash.Location = new System.Drawing.Point(552, 330);
            this.buttonVaultCash.Name = "buttonVaultCash";
            this.buttonVaultCash.Size = new System.Drawing.Size(150, 40);
            this.buttonVaultCash.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonVaultCash.NormalColor = System.Drawing.Color.White;
            this.buttonVaultCash.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonVaultCash.RoundBottomLeft = 5;
            this.buttonVaultCash.RoundBottomRight = 5;
            this.buttonVaultCash.RoundTopLeft = 5;
            this.buttonVaultCash.RoundTopRight = 5;
            this.buttonVaultCash.TabIndex = 5;
            this.buttonVaultCash.TabStop = false;
            this.buttonVaultCash.Text = "시재 관리";
            this.buttonVaultCash.UseRound = true;
            this.buttonVaultCash.Click += new System.EventHandler(this.buttonVaultCash_Click);
            // 
            // buttonWaitingNumber
            // 
            this.buttonWaitingNumber.BorderWidth = 1;
            this.buttonWaitingNumber.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonWaitingNumber.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonWaitingNumber.DisableTextColor = System.Drawing.Color.FromArgb(150, 153, 166);
            this.buttonWaitingNumber.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonWaitingNumber.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonWaitingNumber.FocusTextColor = System.Drawing.Color.White;
            this.buttonWaitingNumber.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonWaitingNumber.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonWaitingNumber.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonWaitingNumber.HoverTextColor = System.Drawing.Color.White;
            this.buttonWaitingNumber.Location = new System.Drawing.Point(707, 330);
            this.buttonWaitingNumber.Name = "buttonWaitingNumber";
            this.buttonWaitingNumber.Size = new System.Drawing.Size(150, 40);
            this.buttonWaitingNumber.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonWaitingNumber.NormalColor = System.Drawing.Color.White;
            this.buttonWaitingNumber.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonWaitingNumber.RoundBottomLeft = 5;
            this.buttonWaitingNumber.RoundBottomRight = 5;
            this.buttonWaitingNumber.RoundTopLeft = 5;
            this.buttonWaitingNumber.RoundTopRight = 5;
            this.buttonWaitingNumber.TabIndex = 6;
            this.buttonWaitingNumber.TabStop = false;
            this.buttonWaitingNumber.Text = "대기번호";
            this.buttonWaitingNumber.UseRound = true;
            this.buttonWaitingNumber.Click += new System.EventHandler(this.buttonWaitingNumber_Click);
            // 
            // buttonWaitingNumberManage
            // 
            this.buttonWaitingNumberManage.BorderWidth = 1;
            this.buttonWaitingNumberManage.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonWaitingNumberManage.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonWaitingNumberManage.DisableTextColor = System.Drawing.Color.FromArgb(150, 153, 166);
            this.buttonWaitingNumberManage.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonWaitingNumberManage.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonWaitingNumberManage.FocusTextColor = System.Drawing.Color.White;
            this.buttonWaitingNumberManage.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonWaitingNumberManage.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonWaitingNumberManage.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonWaitingNumberManage.HoverTextColor = System.Drawing.Color.White;
            this.buttonWaitingNumberManage.Location = new System.Drawing.Point(862, 330);
            this.buttonWaitingNumberManage.Name = "buttonWaitingNumberManage";
            this.buttonWaitingNumberManage.Size = new System.Drawing.Size(150, 40);
            this.buttonWaitingNumberManage.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonWaitingNumberManage.NormalColor = System.Drawing.Color.White;
            this.buttonWaitingNumberManage.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonWaitingNumberManage.RoundBottomLeft = 5;
            this.buttonWaitingNumberManage.RoundBottomRight = 5;
            this.buttonWaitingNumberManage.RoundTopLeft = 5;
            this.buttonWaitingNumberManage.RoundTopRight = 5;
            this.buttonWaitingNumberManage.TabIndex = 7;
            this.buttonWaitingNumberManage.TabStop = false;
            this.buttonWaitingNumberManage.Text = "대기번호 관리";
            this.buttonWaitingNumberManage.UseRound = true;
            this.buttonWaitingNumberManage.Click += new System.EventHandler(this.buttonWaitingNumberManage_Click);
            // 
            // noticeCardNotice1
            // 
            this.noticeCardNotice1.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotice1.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotice1.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotice1.Location = new System.Drawing.Point(10, 8);
            this.noticeCardNotice1.Name = "noticeCardNotice1";
            this.noticeCardNotice1.Size = new System.Drawing.Size(480, 36);
            this.noticeCardNotice1.TabIndex = 8;
            // 
            // noticeCardNotice2
            // 
            this.noticeCardNotice2.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotice2.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotice2.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotice2.Location = new System.Drawing.Point(10, 50);
            this.noticeCardNotice2.Name = "noticeCardNotice2";
            this.noticeCardNotice2.Size = new System.Drawing.Size(480, 36);
            this.noticeCardNotice2.TabIndex = 9;
            // 
            // noticeCardNotice3
            // 
            this.noticeCardNotice3.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotice3.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotice3.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotice3.Location = new System.Drawing.Point(10, 92);
            this.noticeCardNotice3.Name = "noticeCardNotice3";
            this.noticeCardNotice3.Size = new System.Drawing.Size(480, 36);
            this.noticeCardNotice3.TabIndex = 10;
            // 
            // noticeCardNotice4
            // 
            this.noticeCardNotice4.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotice4.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotice4.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotice4.Location = new System.Drawing.Point(10, 134);
            this.noticeCardNotice4.Name = "noticeCardNotice4";
            this.noticeCardNotice4.Size = new System.Drawing.Size(480, 36);
            this.noticeCardNotice4.TabIndex = 11;
            // 
            // noticeCardNotice5
            // 
            this.noticeCardNotice5.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotice5.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotice5.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotice5.Location = new System.Drawing.Point(10, 176);
            this.noticeCardNotice5.Name = "noticeCardNotice5";
            this.noticeCardNotice5.Size = new System.Drawing.Size(480, 36);
            this.noticeCardNotice5.TabIndex = 12;
            // 
            // noticeCardNotice6
            // 
            this.noticeCardNotice6.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotice6.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotice6.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotice6.Location = new System.Drawing.Point(502, 8);
            this.noticeCardNotice6.Name = "noticeCardNotice6";
            this.noticeCardNotice6.Size = new System.Drawing.Size(480, 36);
            this.noticeCardNotice6.TabIndex = 13;
            // 
            // noticeCardNotice7
            // 
            this.noticeCardNotice7.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotice7.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotice7.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotice7.Location = new System.Drawing.Point(502, 50);
            this.noticeCardNotice7.Name = "noticeCardNotice7";
            this.noticeCardNotice7.Size = new System.Drawing.Size(480, 36);
            this.noticeCardNotice7.TabIndex = 14;
            // 
            // noticeCardNotice8
            // 
            this.noticeCardNotice8.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotice8.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotice8.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotice8.Location = new System.Drawing.Point(502, 92);
            this.noticeCardNotice8.Name = "noticeCardNotice8";
            this.noticeCardNotice8.Size = new System.Drawing.Size(480, 36);
            this.noticeCardNotice8.TabIndex = 15;
            // 
            // noticeCardNotice9
            // 
            this.noticeCardNotice9.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotice9.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotice9.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotice9.Location = new System.Drawing.Point(502, 134);
            this.noticeCardNotice9.Name = "noticeCardNotice9";
            this.noticeCardNotice9.Size = new System.Drawing.Size(480, 36);
            this.noticeCardNotice9.TabIndex = 16;
            // 
            // noticeCardNotice10
            // 
            this.noticeCardNotice10.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotice10.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotice10.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotice10.Location = new System.Drawing.Point(502, 176);
            this.noticeCardNotice10.Name = "noticeCardNotice10";
            this.noticeCardNotice10.Size = new System.Drawing.Size(480, 36);
            this.noticeCardNotice10.TabIndex = 17;
            // 
            // buttonPageHomeNotice
            // 
            this.buttonPageHomeNotice.BorderWidth = 1;
            this.buttonPageHomeNotice.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonPageHomeNotice.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonPageHomeNotice.DisableTextColor = System.Drawing.Color.FromArgb(150, 153, 166);
            this.buttonPageHomeNotice.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonPageHomeNotice.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonPageHomeNotice.FocusTextColor = System.Drawing.Color.White;
            this.buttonPageHomeNotice.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonPageHomeNotice.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonPageHomeNotice.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonPageHomeNotice.HoverTextColor = System.Drawing.Color.White;
            this.buttonPageHomeNotice.Location = new System.Drawing.Point(10, 224);
            this.buttonPageHomeNotice.Name = "buttonPageHomeNotice";
            this.buttonPageHomeNotice.Size = new System.Drawing.Size(80, 36);
            this.buttonPageHomeNotice.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonPageHomeNotice.NormalColor = System.Drawing.Color.White;
            this.buttonPageHomeNotice.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonPageHomeNotice.RoundBottomLeft = 5;
            this.buttonPageHomeNotice.RoundBottomRight = 5;
            this.buttonPageHomeNotice.RoundTopLeft = 5;
            this.buttonPageHomeNotice.RoundTopRight = 5;
            this.buttonPageHomeNotice.TabIndex = 18;
            this.buttonPageHomeNotice.TabStop = false;
            this.buttonPageHomeNotice.Text = "처음";
            this.buttonPageHomeNotice.UseRound = true;
            this.buttonPageHomeNotice.Click += new System.EventHandler(this.buttonPageHomeNotice_Click);
            // 
            // buttonPagePrevNotice
            // 
            this.buttonPagePrevNotice.BorderWidth = 1;
            this.buttonPagePrevNotice.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonPagePrevNotice.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonPagePrevNotice.DisableTextColor = System.Drawing.Color.FromArgb(150, 153, 166);
            this.buttonPagePrevNotice.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonPagePrevNotice.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonPagePrevNotice.FocusTextColor = System.Drawing.Color.White;
            this.buttonPagePrevNotice.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonPagePrevNotice.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonPagePrevNotice.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonPagePrevNotice.HoverTextColor = System.Drawing.Color.White;
            this.buttonPagePrevNotice.Location = new System.Drawing.Point(96, 224);
            this.buttonPagePrevNotice.Name = "buttonPagePrevNotice";
            this.buttonPagePrevNotice.Size = new System.Drawing.Size(80, 36);
            this.buttonPagePrevNotice.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonPagePrevNotice.NormalColor = System.Drawing.Color.White;
            this.buttonPagePrevNotice.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonPagePrevNotice.RoundBottomLeft = 5;
            this.buttonPagePrevNotice.RoundBottomRight = 5;
            this.buttonPagePrevNotice.RoundTopLeft = 5;
            this.buttonPagePrevNotice.RoundTopRight = 5;
            this.buttonPagePrevNotice.TabIndex = 19;
            this.buttonPagePrevNotice.TabStop = false;
            this.buttonPagePrevNotice.Text = "이전";
            this.buttonPagePrevNotice.UseRound = true;
            this.buttonPagePrevNotice.Click += new System.EventHandler(this.buttonPagePrevNotice_Click);
            // 
            // labelNoticePage
            // 
            this.labelNoticePage.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelNoticePage.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.labelNoticePage.Location = new System.Drawing.Point(182, 224);
            this.labelNoticePage.Name = "labelNoticePage";
            this.labelNoticePage.Size = new System.Drawing.Size(80, 36);
            this.labelNoticePage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonPageNextNotice
            // 
            this.buttonPageNextNotice.BorderWidth = 1;
            this.buttonPageNextNotice.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonPageNextNotice.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonPageNextNotice.DisableTextColor = System.Drawing.Color.FromArgb(150, 153, 166);
            this.buttonPageNextNotice.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonPageNextNotice.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonPageNextNotice.FocusTextColor = System.Drawing.Color.White;
            this.buttonPageNextNotice.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonPageNextNotice.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonPageNextNotice.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonPageNextNotice.HoverTextColor = System.Drawing.Color.White;
            this.buttonPageNextNotice.Location = new System.Drawing.Point(268, 224);
            this.buttonPageNextNotice.Name = "buttonPageNextNotice";
            this.buttonPageNextNotice.Size = new System.Drawing.Size(80, 36);
            this.buttonPageNextNotice.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonPageNextNotice.NormalColor = System.Drawing.Color.White;
            this.buttonPageNextNotice.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonPageNextNotice.RoundBottomLeft = 5;
            this.buttonPageNextNotice.RoundBottomRight = 5;
            this.buttonPageNextNotice.RoundTopLeft = 5;
            this.buttonPageNextNotice.RoundTopRight = 5;
            this.buttonPageNextNotice.TabIndex = 20;
            this.buttonPageNextNotice.TabStop = false;
            this.buttonPageNextNotice.Text = "다음";
            this.buttonPageNextNotice.UseRound = true;
            this.buttonPageNextNotice.Click += new System.EventHandler(this.buttonPageNextNotice_Click);
            // 
            // buttonPageEndNotice
            // 
            this.buttonPageEndNotice.BorderWidth = 1;
            this.buttonPageEndNotice.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonPageEndNotice.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonPageEndNotice.DisableTextColor = System.Drawing.Color.FromArgb(150, 153, 166);
            this.buttonPageEndNotice.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonPageEndNotice.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonPageEndNotice.FocusTextColor = System.Drawing.Color.White;
            this.buttonPageEndNotice.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonPageEndNotice.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonPageEndNotice.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonPageEndNotice.HoverTextColor = System.Drawing.Color.White;
            this.buttonPageEndNotice.Location = new System.Drawing.Point(354, 224);
            this.buttonPageEndNotice.Name = "buttonPageEndNotice";
            this.buttonPageEndNotice.Size = new System.Drawing.Size(80, 36);
            this.buttonPageEndNotice.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonPageEndNotice.NormalColor = System.Drawing.Color.White;
            this.buttonPageEndNotice.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonPageEndNotice.RoundBottomLeft = 5;
            this.buttonPageEndNotice.RoundBottomRight = 5;
            this.buttonPageEndNotice.RoundTopLeft = 5;
            this.buttonPageEndNotice.RoundTopRight = 5;
            this.buttonPageEndNotice.TabIndex = 21;
            this.buttonPageEndNotice.TabStop = false;
            this.buttonPageEndNotice.Text = "끝";
            this.buttonPageEndNotice.UseRound = true;
            this.buttonPageEndNotice.Click += new System.EventHandler(this.buttonPageEndNotice_Click);
            // 
            // panelNoticeList
            // 
            this.panelNoticeList.BackColor = System.Drawing.Color.White;
            this.panelNoticeList.Controls.Add(this.noticeCardNotice1);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice2);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice3);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice4);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice5);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice6);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice7);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice8);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice9);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice10);
            this.panelNoticeList.Controls.Add(this.buttonPageHomeNotice);
            this.panelNoticeList.Controls.Add(this.buttonPagePrevNotice);
            this.panelNoticeList.Controls.Add(this.labelNoticePage);
            this.panelNoticeList.Controls.Add(this.buttonPageNextNotice);
            this.panelNoticeList.Controls.Add(this.buttonPageEndNotice);
            this.panelNoticeList.Location = new System.Drawing.Point(12, 374);
            this.panelNoticeList.Name = "panelNoticeList";
            this.panelNoticeList.Size = new System.Drawing.Size(1000, 268);
            // 
            // noticeCardNotification1
            // 
            this.noticeCardNotification1.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotification1.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotification1.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotification1.Location = new System.Drawing.Point(10, 8);
            this.noticeCardNotification1.Name = "noticeCardNotification1";
            this.noticeCardNotification1.Size = new System.Drawing.Size(980, 36);
            this.noticeCardNotification1.TabIndex = 22;
            // 
            // noticeCardNotification2
            // 
            this.noticeCardNotification2.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotification2.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotification2.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotification2.Location = new System.Drawing.Point(10, 50);
            this.noticeCardNotification2.Name = "noticeCardNotification2";
            this.noticeCardNotification2.Size = new System.Drawing.Size(980, 36);
            this.noticeCardNotification2.TabIndex = 23;
            // 
            // noticeCardNotification3
            // 
            this.noticeCardNotification3.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotification3.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotification3.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotification3.Location = new System.Drawing.Point(10, 92);
            this.noticeCardNotification3.Name = "noticeCardNotification3";
            this.noticeCardNotification3.Size = new System.Drawing.Size(980, 36);
            this.noticeCardNotification3.TabIndex = 24;
            // 
            // noticeCardNotification4
            // 
            this.noticeCardNotification4.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotification4.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotification4.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotification4.Location = new System.Drawing.Point(10, 134);
            this.noticeCardNotification4.Name = "noticeCardNotification4";
            this.noticeCardNotification4.Size = new System.Drawing.Size(980, 36);
            this.noticeCardNotification4.TabIndex = 25;
            // 
            // noticeCardNotification5
            // 
            this.noticeCardNotification5.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.noticeCardNotification5.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.noticeCardNotification5.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.noticeCardNotification5.Location = new System.Drawing.Point(10, 176);
            this.noticeCardNotification5.Name = "noticeCardNotification5";
            this.noticeCardNotification5.Size = new System.Drawing.Size(980, 36);
            this.noticeCardNotification5.TabIndex = 26;
            // 
            // panelNotificationList
            // 
            this.panelNotificationList.BackColor = System.Drawing.Color.White;
            this.panelNotificationList.Controls.Add(this.noticeCardNotification1);
            this.panelNotificationList.Controls.Add(this.noticeCardNotification2);
            this.panelNotificationList.Controls.Add(this.noticeCardNotification3);
            this.panelNotificationList.Controls.Add(this.noticeCardNotification4);
            this.panelNotificationList.Controls.Add(this.noticeCardNotification5);
            this.panelNotificationList.Location = new System.Drawing.Point(12, 374);
            this.panelNotificationList.Name = "panelNotificationList";
            this.panelNotificationList.Size = new System.Drawing.Size(1000, 268);
            // 
            // FormDashboard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.ClientSize = new System.Drawing.Size(1024, 682);
            this.Controls.Add(this.labelDateTimeNow);
            this.Controls.Add(this.panelMainPosStatus);
            this.Controls.Add(this.panelOpenCloseStatus);
            this.Controls.Add(this.panelSales);
            this.Controls.Add(this.buttonNotice);
            this.Controls.Add(this.buttonNotification);
            this.Controls.Add(this.buttonVaultCash);
            this.Controls.Add(this.buttonWaitingNumber);
            this.Controls.Add(this.buttonWaitingNumberManage);
            this.Controls.Add(this.panelNoticeList);
            this.Controls.Add(this.panelNotificationList);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDashboard";
            this.Text = "FormDashboard";
            this.Load += new System.EventHandler(this.FormHomeMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStoreOpenCloseStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrderShop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrderDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrderTogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrderKiosk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesCash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesPrepaid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesSimple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesFintech)).EndInit();
            this.panelNotificationList.ResumeLayout(false);
            this.panelNoticeList.ResumeLayout(false);
            this.panelSalesContentsSub.ResumeLayout(false);
            this.panelSalesContentsMain.ResumeLayout(false);
            this.panelSales.ResumeLayout(false);
            this.panelMainPosStatus.ResumeLayout(false);
            this.panelOpenCloseStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
