namespace QUADARIO.CydeNia.App
{
    partial class FormCustomerMatchByDeliveryAppOrder
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.labelDesc = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSearchType = new System.Windows.Forms.ComboBox();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbDays = new System.Windows.Forms.ComboBox();
            this.cmbFilter = new System.Windows.Forms.ComboBox();
            this.panelTitleBack = new System.Windows.Forms.Panel();
            this.lblBlg = new System.Windows.Forms.Label();
            this.groupBoxOrder = new System.Windows.Forms.GroupBox();
            this.labelDeliveryAppOrderroadNameAddress = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.labelDeliveryAppOrderLandLotBasedAddress = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelDeliveryAppOrderPhone = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelMybellOrderNumber = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelDeliveryAppName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelDeliveryAppOrderDateTime = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelScroll = new System.Windows.Forms.Panel();
            this.imgBtnDAPgDn = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDAPgUp = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.listViewCustomer = new System.Windows.Forms.ListView();
            this.Phone = new System.Windows.Forms.ColumnHeader();
            this.CustomerName = new System.Windows.Forms.ColumnHeader();
            this.LandLotBasedAddress = new System.Windows.Forms.ColumnHeader();
            this.RoadNameAddress = new System.Windows.Forms.ColumnHeader();
            this.Matching = new System.Windows.Forms.ColumnHeader();
            this.labelPage = new System.Windows.Forms.Label();
            this.labelCount = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panelTitleBack.SuspendLayout();
            this.groupBoxOrder.SuspendLayout();
            this.panelScroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDAPgDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDAPgUp)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(16, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "필터 :";
            // 
            // labelDesc
            // 
            this.labelDesc.AutoSize = true;
            this.labelDesc.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDesc.ForeColor = System.Drawing.Color.White;
            this.labelDesc.Location = new System.Drawing.Point(323, 75);
            this.labelDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(209, 15);
            this.labelDesc.TabIndex = 6;
            this.labelDesc.Text = "검색의 예 => 01012345678, 짜장면";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(16, 47);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "검색 :";
            // 
            // cmbSearchType
            // 
            this.cmbSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchType.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.cmbSearchType.FormattingEnabled = true;
            this.cmbSearchType.Items.AddRange(new object[] {
            "전화번호",
            "이용 회수 (>=)",
            "이용 누적 금액 (>=)",
            "한 번이라도 주문한 메뉴",
            "주문 요일",
            "주소",
            "이름"});
            this.cmbSearchType.Location = new System.Drawing.Point(76, 43);
            this.cmbSearchType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbSearchType.Name = "cmbSearchType";
            this.cmbSearchType.Size = new System.Drawing.Size(227, 23);
            this.cmbSearchType.TabIndex = 3;
            this.cmbSearchType.SelectedIndexChanged += new System.EventHandler(this.cmbSearchType_SelectedIndexChanged);
            // 
            // tbSearch
            // 
            this.tbSearch.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.tbSearch.Location = new System.Drawing.Point(319, 43);
            this.tbSearch.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(441, 22);
            this.tbSearch.TabIndex = 5;
            this.tbSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSearch_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(80, 89, 123);
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(80, 89, 123);
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(768, 14);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(148, 67);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "조회";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(57, 66, 100);
            this.panel1.Controls.Add(this.cmbDays);
            this.panel1.Controls.Add(this.cmbFilter);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labelDesc);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbSearchType);
            this.panel1.Controls.Add(this.tbSearch);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.panel1.Location = new System.Drawing.Point(16, 161);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(922, 97);
            this.panel1.TabIndex = 2;
            // 
            // cmbDays
            // 
            this.cmbDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDays.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.cmbDays.FormattingEnabled = true;
            this.cmbDays.Items.AddRange(new object[] {
            "일",
            "월",
            "화",
            "수",
            "목",
            "금",
            "토"});
            this.cmbDays.Location = new System.Drawing.Point(319, 43);
            this.cmbDays.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbDays.Name = "cmbDays";
            this.cmbDays.Size = new System.Drawing.Size(112, 23);
            this.cmbDays.TabIndex = 4;
            this.cmbDays.Visible = false;
            this.cmbDays.SelectedIndexChanged += new System.EventHandler(this.cmbDays_SelectedIndexChanged);
            // 
            // cmbFilter
            // 
            this.cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilter.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.cmbFilter.FormattingEnabled = true;
            this.cmbFilter.Items.AddRange(new object[] {
            "전체",
            "최근 1개월 내 주문한 고객",
            "최근 3개월 내 주문한 고객",
            "최근 6개월 내 주문한 고객",
            "최근 12개월 내 주문한 고객"});
            this.cmbFilter.Location = new System.Drawing.Point(76, 9);
            this.cmbFilter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Size = new System.Drawing.Size(227, 23);
            this.cmbFilter.TabIndex = 1;
            this.cmbFilter.SelectedIndexChanged += new System.EventHandler(this.cmbFilter_SelectedIndexChanged);
            // 
            // panelTitleBack
            // 
            this.panelTitleBack.BackColor = System.Drawing.Color.FromArgb(91, 129, 148);
            this.panelTitleBack.Controls.Add(this.lblBlg);
            this.panelTitleBack.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.panelTitleBack.Location = new System.Drawing.Point(6, 6);
            this.panelTitleBack.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.panelTitleBack.Name = "panelTitleBack";
            this.panelTitleBack.Size = new System.Drawing.Size(939, 60);
            this.panelTitleBack.TabIndex = 0;
            this.panelTitleBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitleBack_MouseMove);
            // 
            // lblBlg
            // 
            this.lblBlg.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblBlg.ForeColor = System.Drawing.Color.White;
            this.lblBlg.Location = new System.Drawing.Point(267, 15);
            this.lblBlg.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblBlg.Name = "lblBlg";
            this.lblBlg.Size = new System.Drawing.Size(416, 32);
            this.lblBlg.TabIndex = 0;
            this.lblBlg.Text = "배달앱 주문 고객 묶기";
            this.lblBlg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxOrder
            // 
            this.groupBoxOrder.Controls.Add(this.labelDeliveryAppOrderroadNameAddress);
            this.groupBoxOrder.Controls.Add(this.label14);
            this.groupBoxOrder.Controls.Add(this.labelDeliveryAppOrderLandLotBasedAddress);
            this.groupBoxOrder.Controls.Add(this.label12);
            this.groupBoxOrder.Controls.Add(this.labelDeliveryAppOrderPhone);
            this.groupBoxOrder.Controls.Add(this.label10);
            this.groupBoxOrder.Controls.Add(this.labelMybellOrderNumber);
            this.groupBoxOrder.Controls.Add(this.label8);
            this.groupBoxOrder.Controls.Add(this.labelDeliveryAppName);
            this.groupBoxOrder.Controls.Add(this.label6);
            this.groupBoxOrder.Controls.Add(this.labelDeliveryAppOrderDateTime);
            this.groupBoxOrder.Controls.Add(this.label3);
            this.groupBoxOrder.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.groupBoxOrder.Location = new System.Drawing.Point(16, 70);
            this.groupBoxOrder.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxOrder.Name = "groupBoxOrder";
            this.groupBoxOrder.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxOrder.Size = new System.Drawing.Size(922, 85);
            this.groupBoxOrder.TabIndex = 1;
            this.groupBoxOrder.TabStop = false;
            this.groupBoxOrder.Text = "배달앱 주문 정보";
            // 
            // labelDeliveryAppOrderroadNameAddress
            // 
            this.labelDeliveryAppOrderroadNameAddress.AutoSize = true;
            this.labelDeliveryAppOrderroadNameAddress.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppOrderroadNameAddress.Location = new System.Drawing.Point(92, 66);
            this.labelDeliveryAppOrderroadNameAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDeliveryAppOrderroadNameAddress.Name = "labelDeliveryAppOrderroadNameAddress";
            this.labelDeliveryAppOrderroadNameAddress.Size = new System.Drawing.Size(31, 15);
            this.labelDeliveryAppOrderroadNameAddress.TabIndex = 11;
            this.labelDeliveryAppOrderroadNameAddress.Text = "주소";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label14.Location = new System.Drawing.Point(7, 66);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 15);
            this.label14.TabIndex = 10;
            this.label14.Text = "도로명 주소 :";
            // 
            // labelDeliveryAppOrderLandLotBasedAddress
            // 
            this.labelDeliveryAppOrderLandLotBasedAddress.AutoSize = true;
            this.labelDeliveryAppOrderLandLotBasedAddress.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppOrderLandLotBasedAddress.Location = new System.Drawing.Point(92, 42);
            this.labelDeliveryAppOrderLandLotBasedAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDeliveryAppOrderLandLotBasedAddress.Name = "labelDeliveryAppOrderLandLotBasedAddress";
            this.labelDeliveryAppOrderLandLotBasedAddress.Size = new System.Drawing.Size(31, 15);
            this.labelDeliveryAppOrderLandLotBasedAddress.TabIndex = 9;
            this.labelDeliveryAppOrderLandLotBasedAddress.Text = "주소";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label12.Location = new System.Drawing.Point(8, 42);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 15);
            this.label12.TabIndex = 8;
            this.label12.Text = "지번 주소 :";
            // 
            // labelDeliveryAppOrderPhone
            // 
            this.labelDeliveryAppOrderPhone.AutoSize = true;
            this.labelDeliveryAppOrderPhone.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppOrderPhone.Location = new System.Drawing.Point(316, 18);
            this.labelDeliveryAppOrderPhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDeliveryAppOrderPhone.Name = "labelDeliveryAppOrderPhone";
            this.labelDeliveryAppOrderPhone.Size = new System.Drawing.Size(127, 15);
            this.labelDeliveryAppOrderPhone.TabIndex = 3;
            this.labelDeliveryAppOrderPhone.Text = "0000-00000-0000";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label10.Location = new System.Drawing.Point(243, 18);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 15);
            this.label10.TabIndex = 2;
            this.label10.Text = "전화 번호 :";
            // 
            // labelMybellOrderNumber
            // 
            this.labelMybellOrderNumber.AutoSize = true;
            this.labelMybellOrderNumber.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelMybellOrderNumber.Location = new System.Drawing.Point(93, 18);
            this.labelMybellOrderNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMybellOrderNumber.Name = "labelMybellOrderNumber";
            this.labelMybellOrderNumber.Size = new System.Drawing.Size(78, 15);
            this.labelMybellOrderNumber.TabIndex = 1;
            this.labelMybellOrderNumber.Text = "xxxx-xxxxx";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label8.Location = new System.Drawing.Point(8, 18);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 15);
            this.label8.TabIndex = 0;
            this.label8.Text = "주문 번호 :";
            // 
            // labelDeliveryAppName
            // 
            this.labelDeliveryAppName.AutoSize = true;
            this.labelDeliveryAppName.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppName.Location = new System.Drawing.Point(524, 18);
            this.labelDeliveryAppName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDeliveryAppName.Name = "labelDeliveryAppName";
            this.labelDeliveryAppName.Size = new System.Drawing.Size(70, 15);
            this.labelDeliveryAppName.TabIndex = 5;
            this.labelDeliveryAppName.Text = "배달의 민족";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label6.Location = new System.Drawing.Point(463, 18);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 15);
            this.label6.TabIndex = 4;
            this.label6.Text = "주문 앱 :";
            // 
            // labelDeliveryAppOrderDateTime
            // 
            this.labelDeliveryAppOrderDateTime.AutoSize = true;
            this.labelDeliveryAppOrderDateTime.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.labelDeliveryAppOrderDateTime.Location = new System.Drawing.Point(730, 18);
            this.labelDeliveryAppOrderDateTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDeliveryAppOrderDateTime.Name = "labelDeliveryAppOrderDateTime";
            this.labelDeliveryAppOrderDateTime.Size = new System.Drawing.Size(146, 15);
            this.labelDeliveryAppOrderDateTime.TabIndex = 7;
            this.labelDeliveryAppOrderDateTime.Text = "0000-00-00 00:00:00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.label3.Location = new System.Drawing.Point(657, 18);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "주문 일시 : ";
            // 
            // panelScroll
            // 
            this.panelScroll.Controls.Add(this.imgBtnDAPgDn);
            this.panelScroll.Controls.Add(this.imgBtnDAPgUp);
            this.panelScroll.Location = new System.Drawing.Point(857, 264);
            this.panelScroll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelScroll.Name = "panelScroll";
            this.panelScroll.Size = new System.Drawing.Size(81, 340);
            this.panelScroll.TabIndex = 5;
            // 
            // imgBtnDAPgDn
            // 
            this.imgBtnDAPgDn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDAPgDn.DownImage = null;
            this.imgBtnDAPgDn.HoverImage = null;
            this.imgBtnDAPgDn.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDAPgDn.Location = new System.Drawing.Point(6, 184);
            this.imgBtnDAPgDn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.imgBtnDAPgDn.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDAPgDn.Name = "imgBtnDAPgDn";
            this.imgBtnDAPgDn.NormalImage = null;
            this.imgBtnDAPgDn.Size = new System.Drawing.Size(69, 94);
            this.imgBtnDAPgDn.TabIndex = 136;
            this.imgBtnDAPgDn.TabStop = false;
            this.imgBtnDAPgDn.Click += new System.EventHandler(this.imgBtnDAPgDn_Click);
            // 
            // imgBtnDAPgUp
            // 
            this.imgBtnDAPgUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDAPgUp.DownImage = null;
            this.imgBtnDAPgUp.HoverImage = null;
            this.imgBtnDAPgUp.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDAPgUp.Location = new System.Drawing.Point(6, 68);
            this.imgBtnDAPgUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.imgBtnDAPgUp.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDAPgUp.Name = "imgBtnDAPgUp";
            this.imgBtnDAPgUp.NormalImage = null;
            this.imgBtnDAPgUp.Size = new System.Drawing.Size(69, 94);
            this.imgBtnDAPgUp.TabIndex = 135;
            this.imgBtnDAPgUp.TabStop = false;
            this.imgBtnDAPgUp.Click += new System.EventHandler(this.imgBtnDAPgUp_Click);
            // 
            // listViewCustomer
            // 
            this.listViewCustomer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Phone,
            this.CustomerName,
            this.LandLotBasedAddress,
            this.RoadNameAddress,
            this.Matching});
            this.listViewCustomer.FullRowSelect = true;
            this.listViewCustomer.GridLines = true;
            this.listViewCustomer.HideSelection = false;
            this.listViewCustomer.Location = new System.Drawing.Point(16, 264);
            this.listViewCustomer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.listViewCustomer.MultiSelect = false;
            this.listViewCustomer.Name = "listViewCustomer";
            this.listViewCustomer.Scrollable = false;
            this.listViewCustomer.Size = new System.Drawing.Size(839, 340);
            this.listViewCustomer.TabIndex = 3;
            this.listViewCustomer.UseCompatibleStateImageBehavior = false;
            this.listViewCustomer.View = System.Windows.Forms.View.Details;
            this.listViewCustomer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewCustomer_MouseDoubleClick);
            // 
            // Phone
            // 
            this.Phone.Text = "전화번호";
            this.Phone.Width = 110;
            // 
            // CustomerName
            // 
            this.CustomerName.Text = "고객명";
            this.CustomerName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CustomerName.Width = 73;
            // 
            // LandLotBasedAddress
            // 
            this.LandLotBasedAddress.Text = "지번 주소";
            this.LandLotBasedAddress.Width = 293;
            // 
            // RoadNameAddress
            // 
            this.RoadNameAddress.Text = "도로명 주소";
            this.RoadNameAddress.Width = 293;
            // 
            // Matching
            // 
            this.Matching.Text = "매칭";
            this.Matching.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Matching.Width = 71;
            // 
            // labelPage
            // 
            this.labelPage.Location = new System.Drawing.Point(692, 607);
            this.labelPage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(163, 15);
            this.labelPage.TabIndex = 7;
            this.labelPage.Text = "0 / 0";
            this.labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(13, 607);
            this.labelCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(52, 15);
            this.labelCount.TabIndex = 6;
            this.labelCount.Text = "총 : 0 개";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(410, 629);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(131, 58);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "닫기";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormCustomerMatchByDeliveryAppOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(951, 698);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelScroll);
            this.Controls.Add(this.listViewCustomer);
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.groupBoxOrder);
            this.Controls.Add(this.panelTitleBack);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FormCustomerMatchByDeliveryAppOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormCustomerMatchByDeliveryAppOrder";
            this.Load += new System.EventHandler(this.FormCustomerMatchByDeliveryAppOrder_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormCustomerMatchByDeliveryAppOrder_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelTitleBack.ResumeLayout(false);
            this.groupBoxOrder.ResumeLayout(false);
            this.groupBoxOrder.PerformLayout();
            this.panelScroll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDAPgDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDAPgUp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSearchType;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbDays;
        private System.Windows.Forms.ComboBox cmbFilter;
        private System.Windows.Forms.Panel panelTitleBack;
        private System.Windows.Forms.Label lblBlg;
        private System.Windows.Forms.GroupBox groupBoxOrder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelDeliveryAppOrderDateTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelMybellOrderNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelDeliveryAppName;
        private System.Windows.Forms.Label labelDeliveryAppOrderPhone;
        private System.Windows.Forms.Label labelDeliveryAppOrderroadNameAddress;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label labelDeliveryAppOrderLandLotBasedAddress;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panelScroll;
        private QUADARIO.CydeNia.App.GUIControl.ImageButton imgBtnDAPgDn;
        private QUADARIO.CydeNia.App.GUIControl.ImageButton imgBtnDAPgUp;
        private System.Windows.Forms.ListView listViewCustomer;
        private System.Windows.Forms.ColumnHeader Phone;
        private System.Windows.Forms.ColumnHeader CustomerName;
        private System.Windows.Forms.ColumnHeader LandLotBasedAddress;
        private System.Windows.Forms.ColumnHeader RoadNameAddress;
        private System.Windows.Forms.ColumnHeader Matching;
        private System.Windows.Forms.Label labelPage;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.Button btnOK;
    }
}
