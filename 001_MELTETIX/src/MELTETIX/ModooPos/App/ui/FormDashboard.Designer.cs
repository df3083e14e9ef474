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
            this.panelOpenCloseStatus = new System.Windows.Forms.Panel();
            this.labelShopOpenCloseStatus = new System.Windows.Forms.Label();
            this.pictureBoxStoreOpenCloseStatus = new System.Windows.Forms.PictureBox();
            this.pictureBoxSales = new System.Windows.Forms.PictureBox();
            this.labelOrderShopSalesTitleNumber = new System.Windows.Forms.Label();
            this.labelOrderShopCount = new System.Windows.Forms.Label();
            this.labelOrderShopSalesTitle = new System.Windows.Forms.Label();
            this.pictureBoxOrderShop = new System.Windows.Forms.PictureBox();
            this.labelDateTimeNow = new System.Windows.Forms.Label();
            this.labelSalesPrepaid = new System.Windows.Forms.Label();
            this.pictureBoxSalesPrepaid = new System.Windows.Forms.PictureBox();
            this.labelSalesCash = new System.Windows.Forms.Label();
            this.pictureBoxSalesCash = new System.Windows.Forms.PictureBox();
            this.labelSalesCard = new System.Windows.Forms.Label();
            this.pictureBoxSalesCard = new System.Windows.Forms.PictureBox();
            this.labelOrderTogoSalesTitleNumber = new System.Windows.Forms.Label();
            this.labelOrderTogoCount = new System.Windows.Forms.Label();
            this.labelOrderTogoSalesTitle = new System.Windows.Forms.Label();
            this.pictureBoxOrderTogo = new System.Windows.Forms.PictureBox();
            this.label1OrderDeliverySalesTitleNumber = new System.Windows.Forms.Label();
            this.labelOrderDeliveryCount = new System.Windows.Forms.Label();
            this.label1OrderDeliverySalesTitle = new System.Windows.Forms.Label();
            this.pictureBoxOrderDelivery = new System.Windows.Forms.PictureBox();
            this.panelNoticeList = new System.Windows.Forms.Panel();
            this.buttonNotice = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.buttonNotification = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.panelNotificationList = new System.Windows.Forms.Panel();
            this.noticeCardNotification1 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotification2 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotification5 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotification4 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotification3 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice5 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice4 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice3 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice2 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice1 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.buttonStoreClose = new MELTETIX.Library.UIControls.control.ImageTextButton2Line();
            this.noticeCardNotice10 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice9 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice8 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice7 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.noticeCardNotice6 = new MELTETIX.ModooPos.App.ui.control.NoticeCard();
            this.labelOrderKioskSalesTitleNumber = new System.Windows.Forms.Label();
            this.labelOrderKioskCount = new System.Windows.Forms.Label();
            this.labelOrderKioskSalesTitle = new System.Windows.Forms.Label();
            this.pictureBoxOrderKiosk = new System.Windows.Forms.PictureBox();
            this.buttonDetailsOfSalesClose = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonPageHomeNotice = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonPageEndNotice = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonPageNextNotice = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonPagePrevNotice = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelNoticePage = new System.Windows.Forms.Label();
            this.buttonVaultCash = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelMainPosStatus = new System.Windows.Forms.Panel();
            this.labelMainPosSalesStatus = new System.Windows.Forms.Label();
            this.labelMainPosRunStatus = new System.Windows.Forms.Label();
            this.buttonWaitingNumber = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonWaitingNumberManage = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelSalesSimple = new System.Windows.Forms.Label();
            this.pictureBoxSalesSimple = new System.Windows.Forms.PictureBox();
            this.labelSalesFintech = new System.Windows.Forms.Label();
            this.pictureBoxSalesFintech = new System.Windows.Forms.PictureBox();
            this.m_NorPauseBtn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelOpenCloseStatus.SuspendLayout();
            this.panelNoticeList.SuspendLayout();
            this.panelNotificationList.SuspendLayout();
            this.panelMainPosStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOpenCloseStatus
            // 
            this.panelOpenCloseStatus.Controls.Add(this.labelShopOpenCloseStatus);
            this.panelOpenCloseStatus.Controls.Add(this.pictureBoxStoreOpenCloseStatus);
            this.panelOpenCloseStatus.Controls.Add(this.buttonStoreClose);
            this.panelOpenCloseStatus.Controls.Add(this.buttonDetailsOfSalesClose);
            this.panelOpenCloseStatus.Controls.Add(this.m_NorPauseBtn);
            this.panelOpenCloseStatus.Location = new System.Drawing.Point(10, 150);
            this.panelOpenCloseStatus.Name = "panelOpenCloseStatus";
            this.panelOpenCloseStatus.Size = new System.Drawing.Size(960, 60);
            this.panelOpenCloseStatus.Click += new System.EventHandler(this.panelOpenCloseStatus_Click);
            // 
            // labelShopOpenCloseStatus
            // 
            this.labelShopOpenCloseStatus.Location = new System.Drawing.Point(50, 16);
            this.labelShopOpenCloseStatus.Name = "labelShopOpenCloseStatus";
            this.labelShopOpenCloseStatus.Size = new System.Drawing.Size(200, 24);
            this.labelShopOpenCloseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelShopOpenCloseStatus.Click += new System.EventHandler(this.panelOpenCloseStatus_Click);
            // 
            // pictureBoxStoreOpenCloseStatus
            // 
            this.pictureBoxStoreOpenCloseStatus.Location = new System.Drawing.Point(8, 10);
            this.pictureBoxStoreOpenCloseStatus.Name = "pictureBoxStoreOpenCloseStatus";
            this.pictureBoxStoreOpenCloseStatus.Size = new System.Drawing.Size(36, 36);
            this.pictureBoxStoreOpenCloseStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxStoreOpenCloseStatus.Click += new System.EventHandler(this.panelOpenCloseStatus_Click);
            // 
            // pictureBoxSales
            // 
            this.pictureBoxSales.Location = new System.Drawing.Point(10, 100);
            this.pictureBoxSales.Name = "pictureBoxSales";
            this.pictureBoxSales.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxSales.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelOrderShopSalesTitleNumber
            // 
            this.labelOrderShopSalesTitleNumber.Location = new System.Drawing.Point(140, 66);
            this.labelOrderShopSalesTitleNumber.Name = "labelOrderShopSalesTitleNumber";
            this.labelOrderShopSalesTitleNumber.Size = new System.Drawing.Size(40, 24);
            this.labelOrderShopSalesTitleNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderShopCount
            // 
            this.labelOrderShopCount.Location = new System.Drawing.Point(56, 66);
            this.labelOrderShopCount.Name = "labelOrderShopCount";
            this.labelOrderShopCount.Size = new System.Drawing.Size(80, 24);
            this.labelOrderShopCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderShopSalesTitle
            // 
            this.labelOrderShopSalesTitle.Location = new System.Drawing.Point(56, 44);
            this.labelOrderShopSalesTitle.Name = "labelOrderShopSalesTitle";
            this.labelOrderShopSalesTitle.Size = new System.Drawing.Size(100, 20);
            this.labelOrderShopSalesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxOrderShop
            // 
            this.pictureBoxOrderShop.Location = new System.Drawing.Point(10, 44);
            this.pictureBoxOrderShop.Name = "pictureBoxOrderShop";
            this.pictureBoxOrderShop.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxOrderShop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelDateTimeNow
            // 
            this.labelDateTimeNow.Location = new System.Drawing.Point(10, 10);
            this.labelDateTimeNow.Name = "labelDateTimeNow";
            this.labelDateTimeNow.Size = new System.Drawing.Size(300, 24);
            this.labelDateTimeNow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSalesPrepaid
            // 
            this.labelSalesPrepaid.Location = new System.Drawing.Point(474, 106);
            this.labelSalesPrepaid.Name = "labelSalesPrepaid";
            this.labelSalesPrepaid.Size = new System.Drawing.Size(140, 24);
            this.labelSalesPrepaid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSalesPrepaid
            // 
            this.pictureBoxSalesPrepaid.Location = new System.Drawing.Point(440, 104);
            this.pictureBoxSalesPrepaid.Name = "pictureBoxSalesPrepaid";
            this.pictureBoxSalesPrepaid.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxSalesPrepaid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelSalesCash
            // 
            this.labelSalesCash.Location = new System.Drawing.Point(284, 106);
            this.labelSalesCash.Name = "labelSalesCash";
            this.labelSalesCash.Size = new System.Drawing.Size(140, 24);
            this.labelSalesCash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSalesCash
            // 
            this.pictureBoxSalesCash.Location = new System.Drawing.Point(250, 104);
            this.pictureBoxSalesCash.Name = "pictureBoxSalesCash";
            this.pictureBoxSalesCash.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxSalesCash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelSalesCard
            // 
            this.labelSalesCard.Location = new System.Drawing.Point(94, 106);
            this.labelSalesCard.Name = "labelSalesCard";
            this.labelSalesCard.Size = new System.Drawing.Size(140, 24);
            this.labelSalesCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSalesCard
            // 
            this.pictureBoxSalesCard.Location = new System.Drawing.Point(60, 104);
            this.pictureBoxSalesCard.Name = "pictureBoxSalesCard";
            this.pictureBoxSalesCard.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxSalesCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelOrderTogoSalesTitleNumber
            // 
            this.labelOrderTogoSalesTitleNumber.Location = new System.Drawing.Point(620, 66);
            this.labelOrderTogoSalesTitleNumber.Name = "labelOrderTogoSalesTitleNumber";
            this.labelOrderTogoSalesTitleNumber.Size = new System.Drawing.Size(40, 24);
            this.labelOrderTogoSalesTitleNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderTogoCount
            // 
            this.labelOrderTogoCount.Location = new System.Drawing.Point(536, 66);
            this.labelOrderTogoCount.Name = "labelOrderTogoCount";
            this.labelOrderTogoCount.Size = new System.Drawing.Size(80, 24);
            this.labelOrderTogoCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderTogoSalesTitle
            // 
            this.labelOrderTogoSalesTitle.Location = new System.Drawing.Point(536, 44);
            this.labelOrderTogoSalesTitle.Name = "labelOrderTogoSalesTitle";
            this.labelOrderTogoSalesTitle.Size = new System.Drawing.Size(100, 20);
            this.labelOrderTogoSalesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxOrderTogo
            // 
            this.pictureBoxOrderTogo.Location = new System.Drawing.Point(490, 44);
            this.pictureBoxOrderTogo.Name = "pictureBoxOrderTogo";
            this.pictureBoxOrderTogo.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxOrderTogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // label1OrderDeliverySalesTitleNumber
            // 
            this.label1OrderDeliverySalesTitleNumber.Location = new System.Drawing.Point(380, 66);
            this.label1OrderDeliverySalesTitleNumber.Name = "label1OrderDeliverySalesTitleNumber";
            this.label1OrderDeliverySalesTitleNumber.Size = new System.Drawing.Size(40, 24);
            this.label1OrderDeliverySalesTitleNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderDeliveryCount
            // 
            this.labelOrderDeliveryCount.Location = new System.Drawing.Point(296, 66);
            this.labelOrderDeliveryCount.Name = "labelOrderDeliveryCount";
            this.labelOrderDeliveryCount.Size = new System.Drawing.Size(80, 24);
            this.labelOrderDeliveryCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1OrderDeliverySalesTitle
            // 
            this.label1OrderDeliverySalesTitle.Location = new System.Drawing.Point(296, 44);
            this.label1OrderDeliverySalesTitle.Name = "label1OrderDeliverySalesTitle";
            this.label1OrderDeliverySalesTitle.Size = new System.Drawing.Size(100, 20);
            this.label1OrderDeliverySalesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxOrderDelivery
            // 
            this.pictureBoxOrderDelivery.Location = new System.Drawing.Point(250, 44);
            this.pictureBoxOrderDelivery.Name = "pictureBoxOrderDelivery";
            this.pictureBoxOrderDelivery.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxOrderDelivery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // panelNoticeList
            // 
            this.panelNoticeList.Controls.Add(this.noticeCardNotice5);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice4);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice3);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice2);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice1);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice10);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice9);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice8);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice7);
            this.panelNoticeList.Controls.Add(this.noticeCardNotice6);
            this.panelNoticeList.Controls.Add(this.buttonPageHomeNotice);
            this.panelNoticeList.Controls.Add(this.buttonPageEndNotice);
            this.panelNoticeList.Controls.Add(this.buttonPageNextNotice);
            this.panelNoticeList.Controls.Add(this.buttonPagePrevNotice);
            this.panelNoticeList.Controls.Add(this.labelNoticePage);
            this.panelNoticeList.Location = new System.Drawing.Point(10, 350);
            this.panelNoticeList.Name = "panelNoticeList";
            this.panelNoticeList.Size = new System.Drawing.Size(960, 480);
            // 
            // buttonNotice
            // 
            this.buttonNotice.Location = new System.Drawing.Point(10, 306);
            this.buttonNotice.Name = "buttonNotice";
            this.buttonNotice.Size = new System.Drawing.Size(150, 40);
            this.buttonNotice.Text = "공지사항";
            this.buttonNotice.TabIndex = 0;
            this.buttonNotice.Click += new System.EventHandler(this.buttonNotice_Click);
            // 
            // buttonNotification
            // 
            this.buttonNotification.Location = new System.Drawing.Point(170, 306);
            this.buttonNotification.Name = "buttonNotification";
            this.buttonNotification.Size = new System.Drawing.Size(150, 40);
            this.buttonNotification.Text = "알림";
            this.buttonNotification.TabIndex = 1;
            this.buttonNotification.Click += new System.EventHandler(this.buttonNotification_Click);
            // 
            // panelNotificationList
            // 
            this.panelNotificationList.Controls.Add(this.noticeCardNotification1);
            this.panelNotificationList.Controls.Add(this.noticeCardNotification2);
            this.panelNotificationList.Controls.Add(this.noticeCardNotification5);
            this.panelNotificationList.Controls.Add(this.noticeCardNotification4);
            this.panelNotificationList.Controls.Add(this.noticeCardNotification3);
            this.panelNotificationList.Location = new System.Drawing.Point(10, 350);
            this.panelNotificationList.Name = "panelNotificationList";
            this.panelNotificationList.Size = new System.Drawing.Size(960, 480);
            // 
            // noticeCardNotification1
            // 
            this.noticeCardNotification1.Location = new System.Drawing.Point(10, 10);
            this.noticeCardNotification1.Name = "noticeCardNotification1";
            this.noticeCardNotification1.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotification1.TabIndex = 2;
            // 
            // noticeCardNotification2
            // 
            this.noticeCardNotification2.Location = new System.Drawing.Point(10, 52);
            this.noticeCardNotification2.Name = "noticeCardNotification2";
            this.noticeCardNotification2.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotification2.TabIndex = 3;
            // 
            // noticeCardNotification5
            // 
            this.noticeCardNotification5.Location = new System.Drawing.Point(10, 178);
            this.noticeCardNotification5.Name = "noticeCardNotification5";
            this.noticeCardNotification5.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotification5.TabIndex = 4;
            // 
            // noticeCardNotification4
            // 
            this.noticeCardNotification4.Location = new System.Drawing.Point(10, 136);
            this.noticeCardNotification4.Name = "noticeCardNotification4";
            this.noticeCardNotification4.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotification4.TabIndex = 5;
            // 
            // noticeCardNotification3
            // 
            this.noticeCardNotification3.Location = new System.Drawing.Point(10, 94);
            this.noticeCardNotification3.Name = "noticeCardNotification3";
            this.noticeCardNotification3.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotification3.TabIndex = 6;
            // 
            // noticeCardNotice5
            // 
            this.noticeCardNotice5.Location = new System.Drawing.Point(10, 178);
            this.noticeCardNotice5.Name = "noticeCardNotice5";
            this.noticeCardNotice5.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotice5.TabIndex = 7;
            // 
            // noticeCardNotice4
            // 
            this.noticeCardNotice4.Location = new System.Drawing.Point(10, 136);
            this.noticeCardNotice4.Name = "noticeCardNotice4";
            this.noticeCardNotice4.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotice4.TabIndex = 8;
            // 
            // noticeCardNotice3
            // 
            this.noticeCardNotice3.Location = new System.Drawing.Point(10, 94);
            this.noticeCardNotice3.Name = "noticeCardNotice3";
            this.noticeCardNotice3.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotice3.TabIndex = 9;
            // 
            // noticeCardNotice2
            // 
            this.noticeCardNotice2.Location = new System.Drawing.Point(10, 52);
            this.noticeCardNotice2.Name = "noticeCardNotice2";
            this.noticeCardNotice2.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotice2.TabIndex = 10;
            // 
            // noticeCardNotice1
            // 
            this.noticeCardNotice1.Location = new System.Drawing.Point(10, 10);
            this.noticeCardNotice1.Name = "noticeCardNotice1";
            this.noticeCardNotice1.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotice1.TabIndex = 11;
            // 
            // buttonStoreClose
            // 
            this.buttonStoreClose.Location = new System.Drawing.Point(260, 4);
            this.buttonStoreClose.Name = "buttonStoreClose";
            this.buttonStoreClose.Size = new System.Drawing.Size(220, 52);
            this.buttonStoreClose.Text = "";
            this.buttonStoreClose.TabIndex = 12;
            this.buttonStoreClose.Click += new System.EventHandler(this.buttonStoreClose_Click);
            // 
            // noticeCardNotice10
            // 
            this.noticeCardNotice10.Location = new System.Drawing.Point(10, 388);
            this.noticeCardNotice10.Name = "noticeCardNotice10";
            this.noticeCardNotice10.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotice10.TabIndex = 13;
            // 
            // noticeCardNotice9
            // 
            this.noticeCardNotice9.Location = new System.Drawing.Point(10, 346);
            this.noticeCardNotice9.Name = "noticeCardNotice9";
            this.noticeCardNotice9.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotice9.TabIndex = 14;
            // 
            // noticeCardNotice8
            // 
            this.noticeCardNotice8.Location = new System.Drawing.Point(10, 304);
            this.noticeCardNotice8.Name = "noticeCardNotice8";
            this.noticeCardNotice8.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotice8.TabIndex = 15;
            // 
            // noticeCardNotice7
            // 
            this.noticeCardNotice7.Location = new System.Drawing.Point(10, 262);
            this.noticeCardNotice7.Name = "noticeCardNotice7";
            this.noticeCardNotice7.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotice7.TabIndex = 16;
            // 
            // noticeCardNotice6
            // 
            this.noticeCardNotice6.Location = new System.Drawing.Point(10, 220);
            this.noticeCardNotice6.Name = "noticeCardNotice6";
            this.noticeCardNotice6.Size = new System.Drawing.Size(940, 40);
            this.noticeCardNotice6.TabIndex = 17;
            // 
            // labelOrderKioskSalesTitleNumber
            // 
            this.labelOrderKioskSalesTitleNumber.Location = new System.Drawing.Point(860, 66);
            this.labelOrderKioskSalesTitleNumber.Name = "labelOrderKioskSalesTitleNumber";
            this.labelOrderKioskSalesTitleNumber.Size = new System.Drawing.Size(40, 24);
            this.labelOrderKioskSalesTitleNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderKioskCount
            // 
            this.labelOrderKioskCount.Location = new System.Drawing.Point(776, 66);
            this.labelOrderKioskCount.Name = "labelOrderKioskCount";
            this.labelOrderKioskCount.Size = new System.Drawing.Size(80, 24);
            this.labelOrderKioskCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderKioskSalesTitle
            // 
            this.labelOrderKioskSalesTitle.Location = new System.Drawing.Point(776, 44);
            this.labelOrderKioskSalesTitle.Name = "labelOrderKioskSalesTitle";
            this.labelOrderKioskSalesTitle.Size = new System.Drawing.Size(100, 20);
            this.labelOrderKioskSalesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxOrderKiosk
            // 
            this.pictureBoxOrderKiosk.Location = new System.Drawing.Point(730, 44);
            this.pictureBoxOrderKiosk.Name = "pictureBoxOrderKiosk";
            this.pictureBoxOrderKiosk.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxOrderKiosk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // buttonDetailsOfSalesClose
            // 
            this.buttonDetailsOfSalesClose.Location = new System.Drawing.Point(490, 10);
            this.buttonDetailsOfSalesClose.Name = "buttonDetailsOfSalesClose";
            this.buttonDetailsOfSalesClose.Size = new System.Drawing.Size(180, 40);
            this.buttonDetailsOfSalesClose.Text = "매출 정산 내역";
            this.buttonDetailsOfSalesClose.TabIndex = 18;
            this.buttonDetailsOfSalesClose.UseVisualStyleBackColor = true;
            this.buttonDetailsOfSalesClose.Click += new System.EventHandler(this.buttonDetailsOfSalesClose_Click);
            // 
            // buttonPageHomeNotice
            // 
            this.buttonPageHomeNotice.Location = new System.Drawing.Point(10, 432);
            this.buttonPageHomeNotice.Name = "buttonPageHomeNotice";
            this.buttonPageHomeNotice.Size = new System.Drawing.Size(80, 36);
            this.buttonPageHomeNotice.Text = "처음";
            this.buttonPageHomeNotice.TabIndex = 19;
            this.buttonPageHomeNotice.UseVisualStyleBackColor = true;
            this.buttonPageHomeNotice.Click += new System.EventHandler(this.buttonPageHomeNotice_Click);
            // 
            // buttonPageEndNotice
            // 
            this.buttonPageEndNotice.Location = new System.Drawing.Point(370, 432);
            this.buttonPageEndNotice.Name = "buttonPageEndNotice";
            this.buttonPageEndNotice.Size = new System.Drawing.Size(80, 36);
            this.buttonPageEndNotice.Text = "끝";
            this.buttonPageEndNotice.TabIndex = 20;
            this.buttonPageEndNotice.UseVisualStyleBackColor = true;
            this.buttonPageEndNotice.Click += new System.EventHandler(this.buttonPageEndNotice_Click);
            // 
            // buttonPageNextNotice
            // 
            this.buttonPageNextNotice.Location = new System.Drawing.Point(280, 432);
            this.buttonPageNextNotice.Name = "buttonPageNextNotice";
            this.buttonPageNextNotice.Size = new System.Drawing.Size(80, 36);
            this.buttonPageNextNotice.Text = "다음";
            this.buttonPageNextNotice.TabIndex = 21;
            this.buttonPageNextNotice.UseVisualStyleBackColor = true;
            this.buttonPageNextNotice.Click += new System.EventHandler(this.buttonPageNextNotice_Click);
            // 
            // buttonPagePrevNotice
            // 
            this.buttonPagePrevNotice.Location = new System.Drawing.Point(100, 432);
            this.buttonPagePrevNotice.Name = "buttonPagePrevNotice";
            this.buttonPagePrevNotice.Size = new System.Drawing.Size(80, 36);
            this.buttonPagePrevNotice.Text = "이전";
            this.buttonPagePrevNotice.TabIndex = 22;
            this.buttonPagePrevNotice.UseVisualStyleBackColor = true;
            this.buttonPagePrevNotice.Click += new System.EventHandler(this.buttonPagePrevNotice_Click);
            // 
            // labelNoticePage
            // 
            this.labelNoticePage.Location = new System.Drawing.Point(190, 438);
            this.labelNoticePage.Name = "labelNoticePage";
            this.labelNoticePage.Size = new System.Drawing.Size(80, 24);
            this.labelNoticePage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonVaultCash
            // 
            this.buttonVaultCash.Location = new System.Drawing.Point(10, 258);
            this.buttonVaultCash.Name = "buttonVaultCash";
            this.buttonVaultCash.Size = new System.Drawing.Size(150, 40);
            this.buttonVaultCash.Text = "시재 관리";
            this.buttonVaultCash.TabIndex = 23;
            this.buttonVaultCash.UseVisualStyleBackColor = true;
            this.buttonVaultCash.Click += new System.EventHandler(this.buttonVaultCash_Click);
            // 
            // panelMainPosStatus
            // 
            this.panelMainPosStatus.Controls.Add(this.labelMainPosSalesStatus);
            this.panelMainPosStatus.Controls.Add(this.labelMainPosRunStatus);
            this.panelMainPosStatus.Location = new System.Drawing.Point(10, 216);
            this.panelMainPosStatus.Name = "panelMainPosStatus";
            this.panelMainPosStatus.Size = new System.Drawing.Size(960, 36);
            // 
            // labelMainPosSalesStatus
            // 
            this.labelMainPosSalesStatus.Location = new System.Drawing.Point(220, 6);
            this.labelMainPosSalesStatus.Name = "labelMainPosSalesStatus";
            this.labelMainPosSalesStatus.Size = new System.Drawing.Size(200, 24);
            this.labelMainPosSalesStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMainPosRunStatus
            // 
            this.labelMainPosRunStatus.Location = new System.Drawing.Point(10, 6);
            this.labelMainPosRunStatus.Name = "labelMainPosRunStatus";
            this.labelMainPosRunStatus.Size = new System.Drawing.Size(200, 24);
            this.labelMainPosRunStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonWaitingNumber
            // 
            this.buttonWaitingNumber.Location = new System.Drawing.Point(170, 258);
            this.buttonWaitingNumber.Name = "buttonWaitingNumber";
            this.buttonWaitingNumber.Size = new System.Drawing.Size(150, 40);
            this.buttonWaitingNumber.Text = "대기번호";
            this.buttonWaitingNumber.TabIndex = 24;
            this.buttonWaitingNumber.UseVisualStyleBackColor = true;
            this.buttonWaitingNumber.Click += new System.EventHandler(this.buttonWaitingNumber_Click);
            // 
            // buttonWaitingNumberManage
            // 
            this.buttonWaitingNumberManage.Location = new System.Drawing.Point(330, 258);
            this.buttonWaitingNumberManage.Name = "buttonWaitingNumberManage";
            this.buttonWaitingNumberManage.Size = new System.Drawing.Size(150, 40);
            this.buttonWaitingNumberManage.Text = "대기번호 관리";
            this.buttonWaitingNumberManage.TabIndex = 25;
            this.buttonWaitingNumberManage.UseVisualStyleBackColor = true;
            this.buttonWaitingNumberManage.Click += new System.EventHandler(this.buttonWaitingNumberManage_Click);
            // 
            // labelSalesSimple
            // 
            this.labelSalesSimple.Location = new System.Drawing.Point(664, 106);
            this.labelSalesSimple.Name = "labelSalesSimple";
            this.labelSalesSimple.Size = new System.Drawing.Size(140, 24);
            this.labelSalesSimple.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSalesSimple
            // 
            this.pictureBoxSalesSimple.Location = new System.Drawing.Point(630, 104);
            this.pictureBoxSalesSimple.Name = "pictureBoxSalesSimple";
            this.pictureBoxSalesSimple.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxSalesSimple.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelSalesFintech
            // 
            this.labelSalesFintech.Location = new System.Drawing.Point(854, 106);
            this.labelSalesFintech.Name = "labelSalesFintech";
            this.labelSalesFintech.Size = new System.Drawing.Size(140, 24);
            this.labelSalesFintech.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSalesFintech
            // 
            this.pictureBoxSalesFintech.Location = new System.Drawing.Point(820, 104);
            this.pictureBoxSalesFintech.Name = "pictureBoxSalesFintech";
            this.pictureBoxSalesFintech.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxSalesFintech.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // m_NorPauseBtn
            // 
            this.m_NorPauseBtn.Location = new System.Drawing.Point(680, 10);
            this.m_NorPauseBtn.Name = "m_NorPauseBtn";
            this.m_NorPauseBtn.Size = new System.Drawing.Size(120, 40);
            this.m_NorPauseBtn.Text = "일시 중지";
            this.m_NorPauseBtn.TabIndex = 26;
            this.m_NorPauseBtn.UseVisualStyleBackColor = true;
            this.m_NorPauseBtn.Click += new System.EventHandler(this.m_NorPauseBtn_Click);
            // 
            // FormDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 840);
            this.Text = "FormDashboard";
            this.Controls.Add(this.panelOpenCloseStatus);
            this.Controls.Add(this.pictureBoxSales);
            this.Controls.Add(this.labelOrderShopSalesTitleNumber);
            this.Controls.Add(this.labelOrderShopCount);
            this.Controls.Add(this.labelOrderShopSalesTitle);
            this.Controls.Add(this.pictureBoxOrderShop);
            this.Controls.Add(this.labelDateTimeNow);
            this.Controls.Add(this.labelSalesPrepaid);
            this.Controls.Add(this.pictureBoxSalesPrepaid);
            this.Controls.Add(this.labelSalesCash);
            this.Controls.Add(this.pictureBoxSalesCash);
            this.Controls.Add(this.labelSalesCard);
            this.Controls.Add(this.pictureBoxSalesCard);
            this.Controls.Add(this.labelOrderTogoSalesTitleNumber);
            this.Controls.Add(this.labelOrderTogoCount);
            this.Controls.Add(this.labelOrderTogoSalesTitle);
            this.Controls.Add(this.pictureBoxOrderTogo);
            this.Controls.Add(this.label1OrderDeliverySalesTitleNumber);
            this.Controls.Add(this.labelOrderDeliveryCount);
            this.Controls.Add(this.label1OrderDeliverySalesTitle);
            this.Controls.Add(this.pictureBoxOrderDelivery);
            this.Controls.Add(this.panelNoticeList);
            this.Controls.Add(this.buttonNotice);
            this.Controls.Add(this.buttonNotification);
            this.Controls.Add(this.panelNotificationList);
            this.Controls.Add(this.labelOrderKioskSalesTitleNumber);
            this.Controls.Add(this.labelOrderKioskCount);
            this.Controls.Add(this.labelOrderKioskSalesTitle);
            this.Controls.Add(this.pictureBoxOrderKiosk);
            this.Controls.Add(this.buttonVaultCash);
            this.Controls.Add(this.panelMainPosStatus);
            this.Controls.Add(this.buttonWaitingNumber);
            this.Controls.Add(this.buttonWaitingNumberManage);
            this.Controls.Add(this.labelSalesSimple);
            this.Controls.Add(this.pictureBoxSalesSimple);
            this.Controls.Add(this.labelSalesFintech);
            this.Controls.Add(this.pictureBoxSalesFintech);
            this.Name = "FormDashboard";
            this.Load += new System.EventHandler(this.FormHomeMain_Load);
            this.panelMainPosStatus.ResumeLayout(false);
            this.panelNotificationList.ResumeLayout(false);
            this.panelNoticeList.ResumeLayout(false);
            this.panelOpenCloseStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
