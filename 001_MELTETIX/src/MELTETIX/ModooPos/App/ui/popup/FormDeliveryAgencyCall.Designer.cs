namespace MELTETIX.ModooPos.App.ui.popup
{
    partial class FormDeliveryAgencyCall
    {
        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonDeliveryAgencyCallModify = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonMemoClear = new MELTETIX.Library.UIControls.control.ColorButton();
            this.textBoxDeliveryCallMemo = new System.Windows.Forms.TextBox();
            this.textBoxDeliveryCallPhone = new System.Windows.Forms.TextBox();
            this.buttonCookingTimeMin40 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCookingTimeMin35 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCookingTimeMin30 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCookingTimeMin25 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCookingTimeMin20 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCookingTimeMin15 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCookingTimeMin10 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCookingTimeMin5 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCookingTimeImmediately = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelCookingTimeTitle = new System.Windows.Forms.Label();
            this.labelDeliveryCharge = new System.Windows.Forms.Label();
            this.buttonOrderListDown = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderListUp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.listViewOrderMenu = new MELTETIX.Library.UIControls.control.ListViewWithoutScrollBar();
            this.labelPaymentMethod = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelPhoneOrder = new System.Windows.Forms.Label();
            this.labelAddress = new System.Windows.Forms.Label();
            this.buttonMap = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonProgressStatus = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.labelDeliveryChargeUnit = new System.Windows.Forms.Label();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.buttonDeliveryAgencyCall = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonClose = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDeliveryAgencyCancel = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelProgressStatus = new System.Windows.Forms.Panel();
            this.panelMap = new System.Windows.Forms.Panel();
            this.labelMapIENotSupport = new System.Windows.Forms.Label();
            this.webBrowserMap = new System.Windows.Forms.WebBrowser();
            this.labelDeliveryCallStatusCancel = new System.Windows.Forms.Label();
            this.labelDeliveryCallStatusComplete = new System.Windows.Forms.Label();
            this.labelDeliveryCallStatusPickup = new System.Windows.Forms.Label();
            this.labelDeliveryCallStatusAssign = new System.Windows.Forms.Label();
            this.labelDeliveryCallStatusRegister = new System.Windows.Forms.Label();
            this.labelDeliveryManPhone = new System.Windows.Forms.Label();
            this.labelDeliveryManName = new System.Windows.Forms.Label();
            this.labelDeliveryChargeUnit2 = new System.Windows.Forms.Label();
            this.labelDeliveryCharge2 = new System.Windows.Forms.Label();
            this.labelDeliveryCallNo = new System.Windows.Forms.Label();
            this.labelOrderNo = new System.Windows.Forms.Label();
            this.buttonCookingTimeMin60 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCookingTimeMin50 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCookingTimeMin45 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelDeliveryRriderStatus = new System.Windows.Forms.Panel();
            this.labelDeliveryRriderStatus = new System.Windows.Forms.Label();
            this.buttonDeliveryAgencyReCall = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCloseTop = new MELTETIX.Library.UIControls.control.ImageButton();
            this.panelProgressStatus.SuspendLayout();
            this.panelMap.SuspendLayout();
            this.panelDeliveryRriderStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonDeliveryAgencyCallModify
            // 
            this.buttonDeliveryAgencyCallModify.Location = new System.Drawing.Point(215, 556);
            this.buttonDeliveryAgencyCallModify.Name = "buttonDeliveryAgencyCallModify";
            this.buttonDeliveryAgencyCallModify.Size = new System.Drawing.Size(125, 44);
            this.buttonDeliveryAgencyCallModify.Text = "수정";
            this.buttonDeliveryAgencyCallModify.TabIndex = 0;
            this.buttonDeliveryAgencyCallModify.UseVisualStyleBackColor = true;
            this.buttonDeliveryAgencyCallModify.Click += new System.EventHandler(this.buttonDeliveryAgencyCallModify_Click);
            // 
            // buttonMemoClear
            // 
            this.buttonMemoClear.Location = new System.Drawing.Point(356, 512);
            this.buttonMemoClear.Name = "buttonMemoClear";
            this.buttonMemoClear.Size = new System.Drawing.Size(84, 32);
            this.buttonMemoClear.Text = "지우기";
            this.buttonMemoClear.TabIndex = 1;
            this.buttonMemoClear.UseVisualStyleBackColor = true;
            this.buttonMemoClear.Click += new System.EventHandler(this.buttonMemoClear_Click);
            // 
            // textBoxDeliveryCallMemo
            // 
            this.textBoxDeliveryCallMemo.Location = new System.Drawing.Point(100, 516);
            this.textBoxDeliveryCallMemo.Name = "textBoxDeliveryCallMemo";
            this.textBoxDeliveryCallMemo.Size = new System.Drawing.Size(250, 25);
            this.textBoxDeliveryCallMemo.TabIndex = 2;
            // 
            // textBoxDeliveryCallPhone
            // 
            this.textBoxDeliveryCallPhone.Location = new System.Drawing.Point(100, 484);
            this.textBoxDeliveryCallPhone.Name = "textBoxDeliveryCallPhone";
            this.textBoxDeliveryCallPhone.Size = new System.Drawing.Size(300, 25);
            this.textBoxDeliveryCallPhone.TabIndex = 3;
            // 
            // buttonCookingTimeMin40
            // 
            this.buttonCookingTimeMin40.Location = new System.Drawing.Point(154, 436);
            this.buttonCookingTimeMin40.Name = "buttonCookingTimeMin40";
            this.buttonCookingTimeMin40.Size = new System.Drawing.Size(68, 40);
            this.buttonCookingTimeMin40.Text = "40분";
            this.buttonCookingTimeMin40.Tag = 40;
            this.buttonCookingTimeMin40.TabIndex = 4;
            this.buttonCookingTimeMin40.UseVisualStyleBackColor = true;
            this.buttonCookingTimeMin40.Click += new System.EventHandler(this.buttonCookingTime_Click);
            // 
            // buttonCookingTimeMin35
            // 
            this.buttonCookingTimeMin35.Location = new System.Drawing.Point(82, 436);
            this.buttonCookingTimeMin35.Name = "buttonCookingTimeMin35";
            this.buttonCookingTimeMin35.Size = new System.Drawing.Size(68, 40);
            this.buttonCookingTimeMin35.Text = "35분";
            this.buttonCookingTimeMin35.Tag = 35;
            this.buttonCookingTimeMin35.TabIndex = 5;
            this.buttonCookingTimeMin35.UseVisualStyleBackColor = true;
            this.buttonCookingTimeMin35.Click += new System.EventHandler(this.buttonCookingTime_Click);
            // 
            // buttonCookingTimeMin30
            // 
            this.buttonCookingTimeMin30.Location = new System.Drawing.Point(10, 436);
            this.buttonCookingTimeMin30.Name = "buttonCookingTimeMin30";
            this.buttonCookingTimeMin30.Size = new System.Drawing.Size(68, 40);
            this.buttonCookingTimeMin30.Text = "30분";
            this.buttonCookingTimeMin30.Tag = 30;
            this.buttonCookingTimeMin30.TabIndex = 6;
            this.buttonCookingTimeMin30.UseVisualStyleBackColor = true;
            this.buttonCookingTimeMin30.Click += new System.EventHandler(this.buttonCookingTime_Click);
            // 
            // buttonCookingTimeMin25
            // 
            this.buttonCookingTimeMin25.Location = new System.Drawing.Point(370, 392);
            this.buttonCookingTimeMin25.Name = "buttonCookingTimeMin25";
            this.buttonCookingTimeMin25.Size = new System.Drawing.Size(68, 40);
            this.buttonCookingTimeMin25.Text = "25분";
            this.buttonCookingTimeMin25.Tag = 25;
            this.buttonCookingTimeMin25.TabIndex = 7;
            this.buttonCookingTimeMin25.UseVisualStyleBackColor = true;
            this.buttonCookingTimeMin25.Click += new System.EventHandler(this.buttonCookingTime_Click);
            // 
            // buttonCookingTimeMin20
            // 
            this.buttonCookingTimeMin20.Location = new System.Drawing.Point(298, 392);
            this.buttonCookingTimeMin20.Name = "buttonCookingTimeMin20";
            this.buttonCookingTimeMin20.Size = new System.Drawing.Size(68, 40);
            this.buttonCookingTimeMin20.Text = "20분";
            this.buttonCookingTimeMin20.Tag = 20;
            this.buttonCookingTimeMin20.TabIndex = 8;
            this.buttonCookingTimeMin20.UseVisualStyleBackColor = true;
            this.buttonCookingTimeMin20.Click += new System.EventHandler(this.buttonCookingTime_Click);
            // 
            // buttonCookingTimeMin15
            // 
            this.buttonCookingTimeMin15.Location = new System.Drawing.Point(226, 392);
            this.buttonCookingTimeMin15.Name = "buttonCookingTimeMin15";
            this.buttonCookingTimeMin15.Size = new System.Drawing.Size(68, 40);
            this.buttonCookingTimeMin15.Text = "15분";
            this.buttonCookingTimeMin15.Tag = 15;
            this.buttonCookingTimeMin15.TabIndex = 9;
            this.buttonCookingTimeMin15.UseVisualStyleBackColor = true;
            this.buttonCookingTimeMin15.Click += new System.EventHandler(this.buttonCookingTime_Click);
            // 
            // buttonCookingTimeMin10
            // 
            this.buttonCookingTimeMin10.Location = new System.Drawing.Point(154, 392);
            this.buttonCookingTimeMin10.Name = "buttonCookingTimeMin10";
            this.buttonCookingTimeMin10.Size = new System.Drawing.Size(68, 40);
            this.buttonCookingTimeMin10.Text = "10분";
            this.buttonCookingTimeMin10.Tag = 10;
            this.buttonCookingTimeMin10.TabIndex = 10;
            this.buttonCookingTimeMin10.UseVisualStyleBackColor = true;
            this.buttonCookingTimeMin10.Click += new System.EventHandler(this.buttonCookingTime_Click);
            // 
            // buttonCookingTimeMin5
            // 
            this.buttonCookingTimeMin5.Location = new System.Drawing.Point(82, 392);
            this.buttonCookingTimeMin5.Name = "buttonCookingTimeMin5";
            this.buttonCookingTimeMin5.Size = new System.Drawing.Size(68, 40);
            this.buttonCookingTimeMin5.Text = "5분";
            this.buttonCookingTimeMin5.Tag = 5;
            this.buttonCookingTimeMin5.TabIndex = 11;
            this.buttonCookingTimeMin5.UseVisualStyleBackColor = true;
            this.buttonCookingTimeMin5.Click += new System.EventHandler(this.buttonCookingTime_Click);
            // 
            // buttonCookingTimeImmediately
            // 
            this.buttonCookingTimeImmediately.Location = new System.Drawing.Point(10, 392);
            this.buttonCookingTimeImmediately.Name = "buttonCookingTimeImmediately";
            this.buttonCookingTimeImmediately.Size = new System.Drawing.Size(68, 40);
            this.buttonCookingTimeImmediately.Text = "즉시";
            this.buttonCookingTimeImmediately.Tag = 0;
            this.buttonCookingTimeImmediately.TabIndex = 12;
            this.buttonCookingTimeImmediately.UseVisualStyleBackColor = true;
            this.buttonCookingTimeImmediately.Click += new System.EventHandler(this.buttonCookingTime_Click);
            // 
            // labelCookingTimeTitle
            // 
            this.labelCookingTimeTitle.Location = new System.Drawing.Point(10, 364);
            this.labelCookingTimeTitle.Name = "labelCookingTimeTitle";
            this.labelCookingTimeTitle.Size = new System.Drawing.Size(200, 24);
            this.labelCookingTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCookingTimeTitle.Text = "조리 시간";
            // 
            // labelDeliveryCharge
            // 
            this.labelDeliveryCharge.Location = new System.Drawing.Point(100, 330);
            this.labelDeliveryCharge.Name = "labelDeliveryCharge";
            this.labelDeliveryCharge.Size = new System.Drawing.Size(80, 28);
            this.labelDeliveryCharge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDeliveryCharge.Text = "";
            // 
            // buttonOrderListDown
            // 
            this.buttonOrderListDown.Location = new System.Drawing.Point(396, 270);
            this.buttonOrderListDown.Name = "buttonOrderListDown";
            this.buttonOrderListDown.Size = new System.Drawing.Size(44, 50);
            this.buttonOrderListDown.Text = "▼";
            this.buttonOrderListDown.TabIndex = 13;
            this.buttonOrderListDown.UseVisualStyleBackColor = true;
            this.buttonOrderListDown.Click += new System.EventHandler(this.buttonOrderListDown_Click);
            // 
            // buttonOrderListUp
            // 
            this.buttonOrderListUp.Location = new System.Drawing.Point(396, 212);
            this.buttonOrderListUp.Name = "buttonOrderListUp";
            this.buttonOrderListUp.Size = new System.Drawing.Size(44, 50);
            this.buttonOrderListUp.Text = "▲";
            this.buttonOrderListUp.TabIndex = 14;
            this.buttonOrderListUp.UseVisualStyleBackColor = true;
            this.buttonOrderListUp.Click += new System.EventHandler(this.buttonOrderListUp_Click);
            // 
            // listViewOrderMenu
            // 
            this.listViewOrderMenu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader1, this.columnHeader2, this.columnHeader3});
            this.listViewOrderMenu.View = System.Windows.Forms.View.Details;
            this.listViewOrderMenu.FullRowSelect = true;
            this.listViewOrderMenu.Location = new System.Drawing.Point(10, 212);
            this.listViewOrderMenu.Name = "listViewOrderMenu";
            this.listViewOrderMenu.Size = new System.Drawing.Size(380, 110);
            this.listViewOrderMenu.TabIndex = 15;
            // 
            // labelPaymentMethod
            // 
            this.labelPaymentMethod.Location = new System.Drawing.Point(100, 184);
            this.labelPaymentMethod.Name = "labelPaymentMethod";
            this.labelPaymentMethod.Size = new System.Drawing.Size(340, 24);
            this.labelPaymentMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPaymentMethod.Text = "";
            // 
            // labelAmount
            // 
            this.labelAmount.Location = new System.Drawing.Point(100, 156);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(340, 24);
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAmount.Text = "";
            // 
            // labelPhoneOrder
            // 
            this.labelPhoneOrder.Location = new System.Drawing.Point(100, 128);
            this.labelPhoneOrder.Name = "labelPhoneOrder";
            this.labelPhoneOrder.Size = new System.Drawing.Size(340, 24);
            this.labelPhoneOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPhoneOrder.Text = "";
            // 
            // labelAddress
            // 
            this.labelAddress.Location = new System.Drawing.Point(100, 100);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(340, 24);
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAddress.Text = "";
            // 
            // buttonMap
            // 
            this.buttonMap.Location = new System.Drawing.Point(670, 44);
            this.buttonMap.Name = "buttonMap";
            this.buttonMap.Size = new System.Drawing.Size(200, 36);
            this.buttonMap.Text = "지도";
            this.buttonMap.TabIndex = 16;
            this.buttonMap.UseVisualStyleBackColor = true;
            this.buttonMap.Click += new System.EventHandler(this.buttonMap_Click);
            // 
            // buttonProgressStatus
            // 
            this.buttonProgressStatus.Location = new System.Drawing.Point(460, 44);
            this.buttonProgressStatus.Name = "buttonProgressStatus";
            this.buttonProgressStatus.Size = new System.Drawing.Size(200, 36);
            this.buttonProgressStatus.Text = "진행 상황";
            this.buttonProgressStatus.TabIndex = 17;
            this.buttonProgressStatus.UseVisualStyleBackColor = true;
            this.buttonProgressStatus.Click += new System.EventHandler(this.buttonProgressStatus_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(10, 8);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(400, 28);
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.Text = "";
            // 
            // labelDeliveryChargeUnit
            // 
            this.labelDeliveryChargeUnit.Location = new System.Drawing.Point(184, 330);
            this.labelDeliveryChargeUnit.Name = "labelDeliveryChargeUnit";
            this.labelDeliveryChargeUnit.Size = new System.Drawing.Size(40, 28);
            this.labelDeliveryChargeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeliveryChargeUnit.Text = "원";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "메뉴";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "수량";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "금액";
            this.columnHeader3.Width = 100;
            // 
            // buttonDeliveryAgencyCall
            // 
            this.buttonDeliveryAgencyCall.Location = new System.Drawing.Point(10, 556);
            this.buttonDeliveryAgencyCall.Name = "buttonDeliveryAgencyCall";
            this.buttonDeliveryAgencyCall.Size = new System.Drawing.Size(200, 44);
            this.buttonDeliveryAgencyCall.Text = "배달대행 호출";
            this.buttonDeliveryAgencyCall.TabIndex = 18;
            this.buttonDeliveryAgencyCall.UseVisualStyleBackColor = true;
            this.buttonDeliveryAgencyCall.Click += new System.EventHandler(this.buttonDeliveryAgencyCall_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(680, 556);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(200, 44);
            this.buttonClose.Text = "닫기";
            this.buttonClose.TabIndex = 19;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonDeliveryAgencyCancel
            // 
            this.buttonDeliveryAgencyCancel.Location = new System.Drawing.Point(10, 556);
            this.buttonDeliveryAgencyCancel.Name = "buttonDeliveryAgencyCancel";
            this.buttonDeliveryAgencyCancel.Size = new System.Drawing.Size(200, 44);
            this.buttonDeliveryAgencyCancel.Text = "호출 취소";
            this.buttonDeliveryAgencyCancel.TabIndex = 20;
            this.buttonDeliveryAgencyCancel.UseVisualStyleBackColor = true;
            this.buttonDeliveryAgencyCancel.Click += new System.EventHandler(this.buttonDeliveryAgencyCancel_Click);
            // 
            // panelProgressStatus
            // 
            this.panelProgressStatus.Controls.Add(this.labelDeliveryCallStatusCancel);
            this.panelProgressStatus.Controls.Add(this.labelDeliveryCallStatusComplete);
            this.panelProgressStatus.Controls.Add(this.labelDeliveryCallStatusPickup);
            this.panelProgressStatus.Controls.Add(this.labelDeliveryCallStatusAssign);
            this.panelProgressStatus.Controls.Add(this.labelDeliveryCallStatusRegister);
            this.panelProgressStatus.Controls.Add(this.labelDeliveryManPhone);
            this.panelProgressStatus.Controls.Add(this.labelDeliveryManName);
            this.panelProgressStatus.Controls.Add(this.labelDeliveryChargeUnit2);
            this.panelProgressStatus.Controls.Add(this.labelDeliveryCharge2);
            this.panelProgressStatus.Controls.Add(this.panelDeliveryRriderStatus);
            this.panelProgressStatus.Controls.Add(this.label23);
            this.panelProgressStatus.Controls.Add(this.label26);
            this.panelProgressStatus.Controls.Add(this.label28);
            this.panelProgressStatus.Controls.Add(this.label30);
            this.panelProgressStatus.Controls.Add(this.label32);
            this.panelProgressStatus.Controls.Add(this.label19);
            this.panelProgressStatus.Controls.Add(this.label21);
            this.panelProgressStatus.Location = new System.Drawing.Point(460, 86);
            this.panelProgressStatus.Name = "panelProgressStatus";
            this.panelProgressStatus.Size = new System.Drawing.Size(420, 420);
            // 
            // panelMap
            // 
            this.panelMap.Controls.Add(this.labelMapIENotSupport);
            this.panelMap.Controls.Add(this.webBrowserMap);
            this.panelMap.Location = new System.Drawing.Point(460, 86);
            this.panelMap.Name = "panelMap";
            this.panelMap.Size = new System.Drawing.Size(420, 420);
            // 
            // labelMapIENotSupport
            // 
            this.labelMapIENotSupport.Location = new System.Drawing.Point(10, 180);
            this.labelMapIENotSupport.Name = "labelMapIENotSupport";
            this.labelMapIENotSupport.Size = new System.Drawing.Size(400, 60);
            this.labelMapIENotSupport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMapIENotSupport.Text = "네이버 지도는 Internet Explorer 11부터 지원됩니다.\r\nInternet Explorer 11 이상 설치 후 사용하십시오.";
            // 
            // webBrowserMap
            // 
            this.webBrowserMap.Location = new System.Drawing.Point(0, 0);
            this.webBrowserMap.Name = "webBrowserMap";
            this.webBrowserMap.Size = new System.Drawing.Size(420, 420);
            this.webBrowserMap.TabIndex = 21;
            // 
            // labelDeliveryCallStatusCancel
            // 
            this.labelDeliveryCallStatusCancel.Location = new System.Drawing.Point(100, 130);
            this.labelDeliveryCallStatusCancel.Name = "labelDeliveryCallStatusCancel";
            this.labelDeliveryCallStatusCancel.Size = new System.Drawing.Size(310, 24);
            this.labelDeliveryCallStatusCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeliveryCallStatusCancel.Text = "";
            // 
            // labelDeliveryCallStatusComplete
            // 
            this.labelDeliveryCallStatusComplete.Location = new System.Drawing.Point(100, 100);
            this.labelDeliveryCallStatusComplete.Name = "labelDeliveryCallStatusComplete";
            this.labelDeliveryCallStatusComplete.Size = new System.Drawing.Size(310, 24);
            this.labelDeliveryCallStatusComplete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeliveryCallStatusComplete.Text = "";
            // 
            // labelDeliveryCallStatusPickup
            // 
            this.labelDeliveryCallStatusPickup.Location = new System.Drawing.Point(100, 70);
            this.labelDeliveryCallStatusPickup.Name = "labelDeliveryCallStatusPickup";
            this.labelDeliveryCallStatusPickup.Size = new System.Drawing.Size(310, 24);
            this.labelDeliveryCallStatusPickup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeliveryCallStatusPickup.Text = "";
            // 
            // labelDeliveryCallStatusAssign
            // 
            this.labelDeliveryCallStatusAssign.Location = new System.Drawing.Point(100, 40);
            this.labelDeliveryCallStatusAssign.Name = "labelDeliveryCallStatusAssign";
            this.labelDeliveryCallStatusAssign.Size = new System.Drawing.Size(310, 24);
            this.labelDeliveryCallStatusAssign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeliveryCallStatusAssign.Text = "";
            // 
            // labelDeliveryCallStatusRegister
            // 
            this.labelDeliveryCallStatusRegister.Location = new System.Drawing.Point(100, 10);
            this.labelDeliveryCallStatusRegister.Name = "labelDeliveryCallStatusRegister";
            this.labelDeliveryCallStatusRegister.Size = new System.Drawing.Size(310, 24);
            this.labelDeliveryCallStatusRegister.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeliveryCallStatusRegister.Text = "";
            // 
            // labelDeliveryManPhone
            // 
            this.labelDeliveryManPhone.Location = new System.Drawing.Point(100, 190);
            this.labelDeliveryManPhone.Name = "labelDeliveryManPhone";
            this.labelDeliveryManPhone.Size = new System.Drawing.Size(310, 24);
            this.labelDeliveryManPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeliveryManPhone.Text = "";
            // 
            // labelDeliveryManName
            // 
            this.labelDeliveryManName.Location = new System.Drawing.Point(100, 160);
            this.labelDeliveryManName.Name = "labelDeliveryManName";
            this.labelDeliveryManName.Size = new System.Drawing.Size(310, 24);
            this.labelDeliveryManName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeliveryManName.Text = "";
            // 
            // labelDeliveryChargeUnit2
            // 
            this.labelDeliveryChargeUnit2.Location = new System.Drawing.Point(184, 220);
            this.labelDeliveryChargeUnit2.Name = "labelDeliveryChargeUnit2";
            this.labelDeliveryChargeUnit2.Size = new System.Drawing.Size(40, 24);
            this.labelDeliveryChargeUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeliveryChargeUnit2.Text = "원";
            // 
            // labelDeliveryCharge2
            // 
            this.labelDeliveryCharge2.Location = new System.Drawing.Point(100, 220);
            this.labelDeliveryCharge2.Name = "labelDeliveryCharge2";
            this.labelDeliveryCharge2.Size = new System.Drawing.Size(80, 24);
            this.labelDeliveryCharge2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDeliveryCharge2.Text = "";
            // 
            // labelDeliveryCallNo
            // 
            this.labelDeliveryCallNo.Location = new System.Drawing.Point(10, 72);
            this.labelDeliveryCallNo.Name = "labelDeliveryCallNo";
            this.labelDeliveryCallNo.Size = new System.Drawing.Size(430, 24);
            this.labelDeliveryCallNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeliveryCallNo.Text = "";
            // 
            // labelOrderNo
            // 
            this.labelOrderNo.Location = new System.Drawing.Point(10, 44);
            this.labelOrderNo.Name = "labelOrderNo";
            this.labelOrderNo.Size = new System.Drawing.Size(430, 24);
            this.labelOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelOrderNo.Text = "";
            // 
            // buttonCookingTimeMin60
            // 
            this.buttonCookingTimeMin60.Location = new System.Drawing.Point(370, 436);
            this.buttonCookingTimeMin60.Name = "buttonCookingTimeMin60";
            this.buttonCookingTimeMin60.Size = new System.Drawing.Size(68, 40);
            this.buttonCookingTimeMin60.Text = "60분";
            this.buttonCookingTimeMin60.Tag = 60;
            this.buttonCookingTimeMin60.TabIndex = 22;
            this.buttonCookingTimeMin60.UseVisualStyleBackColor = true;
            this.buttonCookingTimeMin60.Click += new System.EventHandler(this.buttonCookingTime_Click);
            // 
            // buttonCookingTimeMin50
            // 
            this.buttonCookingTimeMin50.Location = new System.Drawing.Point(298, 436);
            this.buttonCookingTimeMin50.Name = "buttonCookingTimeMin50";
            this.buttonCookingTimeMin50.Size = new System.Drawing.Size(68, 40);
            this.buttonCookingTimeMin50.Text = "50분";
            this.buttonCookingTimeMin50.Tag = 50;
            this.buttonCookingTimeMin50.TabIndex = 23;
            this.buttonCookingTimeMin50.UseVisualStyleBackColor = true;
            this.buttonCookingTimeMin50.Click += new System.EventHandler(this.buttonCookingTime_Click);
            // 
            // buttonCookingTimeMin45
            // 
            this.buttonCookingTimeMin45.Location = new System.Drawing.Point(226, 436);
            this.buttonCookingTimeMin45.Name = "buttonCookingTimeMin45";
            this.buttonCookingTimeMin45.Size = new System.Drawing.Size(68, 40);
            this.buttonCookingTimeMin45.Text = "45분";
            this.buttonCookingTimeMin45.Tag = 45;
            this.buttonCookingTimeMin45.TabIndex = 24;
            this.buttonCookingTimeMin45.UseVisualStyleBackColor = true;
            this.buttonCookingTimeMin45.Click += new System.EventHandler(this.buttonCookingTime_Click);
            // 
            // panelDeliveryRriderStatus
            // 
            this.panelDeliveryRriderStatus.Controls.Add(this.labelDeliveryRriderStatus);
            this.panelDeliveryRriderStatus.Location = new System.Drawing.Point(10, 254);
            this.panelDeliveryRriderStatus.Name = "panelDeliveryRriderStatus";
            this.panelDeliveryRriderStatus.Size = new System.Drawing.Size(400, 40);
            // 
            // labelDeliveryRriderStatus
            // 
            this.labelDeliveryRriderStatus.Location = new System.Drawing.Point(6, 8);
            this.labelDeliveryRriderStatus.Name = "labelDeliveryRriderStatus";
            this.labelDeliveryRriderStatus.Size = new System.Drawing.Size(380, 24);
            this.labelDeliveryRriderStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeliveryRriderStatus.Text = "";
            // 
            // buttonDeliveryAgencyReCall
            // 
            this.buttonDeliveryAgencyReCall.Location = new System.Drawing.Point(10, 556);
            this.buttonDeliveryAgencyReCall.Name = "buttonDeliveryAgencyReCall";
            this.buttonDeliveryAgencyReCall.Size = new System.Drawing.Size(200, 44);
            this.buttonDeliveryAgencyReCall.Text = "재호출";
            this.buttonDeliveryAgencyReCall.TabIndex = 25;
            this.buttonDeliveryAgencyReCall.UseVisualStyleBackColor = true;
            this.buttonDeliveryAgencyReCall.Click += new System.EventHandler(this.buttonDeliveryAgencyReCall_Click);
            // 
            // buttonCloseTop
            // 
            this.buttonCloseTop.Location = new System.Drawing.Point(850, 8);
            this.buttonCloseTop.Name = "buttonCloseTop";
            this.buttonCloseTop.Size = new System.Drawing.Size(30, 30);
            this.buttonCloseTop.TabIndex = 26;
            this.buttonCloseTop.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 24);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Text = "주소";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 24);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Text = "전화번호";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 156);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 24);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Text = "결제금액";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 184);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 24);
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Text = "결제방법";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 330);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 28);
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Text = "배달요금";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 484);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 25);
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Text = "연락처";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 516);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 25);
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Text = "메모";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 10);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(90, 24);
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label23.Text = "접수";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 40);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(90, 24);
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label26.Text = "배정";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 70);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(90, 24);
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label28.Text = "픽업";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(10, 100);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(90, 24);
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label30.Text = "완료";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(10, 130);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(90, 24);
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label32.Text = "취소";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 160);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 24);
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label19.Text = "배달기사";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 190);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(90, 24);
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.Text = "기사 연락처";
            // 
            // FormDeliveryAgencyCall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 612);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "배달대행";
            this.Controls.Add(this.buttonDeliveryAgencyCallModify);
            this.Controls.Add(this.buttonMemoClear);
            this.Controls.Add(this.textBoxDeliveryCallMemo);
            this.Controls.Add(this.textBoxDeliveryCallPhone);
            this.Controls.Add(this.buttonCookingTimeMin40);
            this.Controls.Add(this.buttonCookingTimeMin35);
            this.Controls.Add(this.buttonCookingTimeMin30);
            this.Controls.Add(this.buttonCookingTimeMin25);
            this.Controls.Add(this.buttonCookingTimeMin20);
            this.Controls.Add(this.buttonCookingTimeMin15);
            this.Controls.Add(this.buttonCookingTimeMin10);
            this.Controls.Add(this.buttonCookingTimeMin5);
            this.Controls.Add(this.buttonCookingTimeImmediately);
            this.Controls.Add(this.labelCookingTimeTitle);
            this.Controls.Add(this.labelDeliveryCharge);
            this.Controls.Add(this.buttonOrderListDown);
            this.Controls.Add(this.buttonOrderListUp);
            this.Controls.Add(this.listViewOrderMenu);
            this.Controls.Add(this.labelPaymentMethod);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.labelPhoneOrder);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.buttonMap);
            this.Controls.Add(this.buttonProgressStatus);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelDeliveryChargeUnit);
            this.Controls.Add(this.buttonDeliveryAgencyCall);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonDeliveryAgencyCancel);
            this.Controls.Add(this.panelProgressStatus);
            this.Controls.Add(this.panelMap);
            this.Controls.Add(this.labelDeliveryCallNo);
            this.Controls.Add(this.labelOrderNo);
            this.Controls.Add(this.buttonCookingTimeMin60);
            this.Controls.Add(this.buttonCookingTimeMin50);
            this.Controls.Add(this.buttonCookingTimeMin45);
            this.Controls.Add(this.buttonDeliveryAgencyReCall);
            this.Controls.Add(this.buttonCloseTop);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Name = "FormDeliveryAgencyCall";
            this.panelDeliveryRriderStatus.ResumeLayout(false);
            this.panelMap.ResumeLayout(false);
            this.panelProgressStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
