namespace QUADARIO.CydeNia.App
{
    partial class FormRecoveryPlate
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeaderbar = new System.Windows.Forms.Panel();
            this.panelSearcher = new System.Windows.Forms.Panel();
            this.panelSearchArea = new System.Windows.Forms.Panel();
            this.tbAddress1 = new System.Windows.Forms.TextBox();
            this.labelDeliPage = new System.Windows.Forms.Label();
            this.imgBtnSearchByAddr = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnAddressBunji = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnAddressRoad = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.tbDispAddress1 = new System.Windows.Forms.TextBox();
            this.tbAddress2 = new System.Windows.Forms.TextBox();
            this.imgBtnDeliveryAreaPgDn = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDeliveryAreaPgUp = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelArea1 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelArea2 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelArea3 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelArea4 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelArea5 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelArea6 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.pictureBoxBgSearchArea = new System.Windows.Forms.PictureBox();
            this.panelSearchDay = new System.Windows.Forms.Panel();
            this.colouredRadioDay5 = new QUADARIO.CydeNia.App.GUIControl.ColouredRadioButton();
            this.colouredRadioDay4 = new QUADARIO.CydeNia.App.GUIControl.ColouredRadioButton();
            this.colouredRadioDay2 = new QUADARIO.CydeNia.App.GUIControl.ColouredRadioButton();
            this.colouredRadioDay3 = new QUADARIO.CydeNia.App.GUIControl.ColouredRadioButton();
            this.colouredRadioDay1 = new QUADARIO.CydeNia.App.GUIControl.ColouredRadioButton();
            this.colouredRadioDay0 = new QUADARIO.CydeNia.App.GUIControl.ColouredRadioButton();
            this.panelSearchDelivMan = new System.Windows.Forms.Panel();
            this.labelDeliM = new System.Windows.Forms.Label();
            this.imgBtnDeliveryManPgDn = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDeliveryManPgUp = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelMan1 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelMan2 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelMan3 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelMan4 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelMan7 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelMan5 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelMan8 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelMan6 = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.pictureBoxBgSearchDMan = new System.Windows.Forms.PictureBox();
            this.panelSearchType = new System.Windows.Forms.Panel();
            this.colouredRadioDelivMan = new QUADARIO.CydeNia.App.GUIControl.ColouredRadioButton();
            this.colouredRadioAddress = new QUADARIO.CydeNia.App.GUIControl.ColouredRadioButton();
            this.colouredRadioDay = new QUADARIO.CydeNia.App.GUIControl.ColouredRadioButton();
            this.imgBtnFinish = new TRControls.TRNinePatchImageButton();
            this.imgBtnStart = new TRControls.TRNinePatchImageButton();
            this.panel_line2 = new System.Windows.Forms.Panel();
            this.panel_line1 = new System.Windows.Forms.Panel();
            this.imageRadioBtnFinished = new GUI_Windows.UIControl.ImageRadioButton();
            this.imageRadioBtnStarted = new GUI_Windows.UIControl.ImageRadioButton();
            this.imageRadioBtnNotstarted = new GUI_Windows.UIControl.ImageRadioButton();
            this.panelListHeader = new System.Windows.Forms.Panel();
            this.labelRecvStat = new System.Windows.Forms.Label();
            this.labelOrderNo = new System.Windows.Forms.Label();
            this.labelOrderDate = new System.Windows.Forms.Label();
            this.labelCheckAll = new System.Windows.Forms.Label();
            this.labelRecovMan = new System.Windows.Forms.Label();
            this.labelAddress = new System.Windows.Forms.Label();
            this.listViewRecoveryPlate = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.labelPage = new System.Windows.Forms.Label();
            this.panelListFooter = new System.Windows.Forms.Panel();
            this.labelChecked = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.imgBtnNotRecovered = new TRControls.TRNinePatchImageButton();
            this.imgBtnPrint = new TRControls.TRNinePatchImageButton();
            this.imgBtnListPgDn = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnListPgUp = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.panelSearcher.SuspendLayout();
            this.panelSearchArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnSearchByAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnAddressBunji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnAddressRoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDeliveryAreaPgDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDeliveryAreaPgUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelArea1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelArea2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelArea3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelArea4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelArea5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelArea6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBgSearchArea)).BeginInit();
            this.panelSearchDay.SuspendLayout();
            this.panelSearchDelivMan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDeliveryManPgDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDeliveryManPgUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBgSearchDMan)).BeginInit();
            this.panelSearchType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnFinish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRadioBtnFinished)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRadioBtnStarted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRadioBtnNotstarted)).BeginInit();
            this.panelListHeader.SuspendLayout();
            this.panelListFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnNotRecovered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnListPgDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnListPgUp)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeaderbar
            // 
            this.panelHeaderbar.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderbar.Name = "panelHeaderbar";
            this.panelHeaderbar.Size = new System.Drawing.Size(1024, 5);
            this.panelHeaderbar.TabIndex = 118;
            // 
            // panelSearcher
            // 
            this.panelSearcher.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(82)))), ((int)(((byte)(111)))));
            this.panelSearcher.Controls.Add(this.panelSearchArea);
            this.panelSearcher.Controls.Add(this.panelSearchDay);
            this.panelSearcher.Controls.Add(this.panelSearchDelivMan);
            this.panelSearcher.Controls.Add(this.panelSearchType);
            this.panelSearcher.Controls.Add(this.imgBtnFinish);
            this.panelSearcher.Controls.Add(this.imgBtnStart);
            this.panelSearcher.Controls.Add(this.panel_line2);
            this.panelSearcher.Controls.Add(this.panel_line1);
            this.panelSearcher.Controls.Add(this.imageRadioBtnFinished);
            this.panelSearcher.Controls.Add(this.imageRadioBtnStarted);
            this.panelSearcher.Controls.Add(this.imageRadioBtnNotstarted);
            this.panelSearcher.Location = new System.Drawing.Point(0, 37);
            this.panelSearcher.Name = "panelSearcher";
            this.panelSearcher.Size = new System.Drawing.Size(313, 602);
            this.panelSearcher.TabIndex = 4;
            // 
            // panelSearchArea
            // 
            this.panelSearchArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSearchArea.Controls.Add(this.tbAddress1);
            this.panelSearchArea.Controls.Add(this.labelDeliPage);
            this.panelSearchArea.Controls.Add(this.imgBtnSearchByAddr);
            this.panelSearchArea.Controls.Add(this.imgBtnAddressBunji);
            this.panelSearchArea.Controls.Add(this.imgBtnAddressRoad);
            this.panelSearchArea.Controls.Add(this.tbDispAddress1);
            this.panelSearchArea.Controls.Add(this.tbAddress2);
            this.panelSearchArea.Controls.Add(this.imgBtnDeliveryAreaPgDn);
            this.panelSearchArea.Controls.Add(this.imgBtnDeliveryAreaPgUp);
            this.panelSearchArea.Controls.Add(this.imgBtnDelArea1);
            this.panelSearchArea.Controls.Add(this.imgBtnDelArea2);
            this.panelSearchArea.Controls.Add(this.imgBtnDelArea3);
            this.panelSearchArea.Controls.Add(this.imgBtnDelArea4);
            this.panelSearchArea.Controls.Add(this.imgBtnDelArea5);
            this.panelSearchArea.Controls.Add(this.imgBtnDelArea6);
            this.panelSearchArea.Controls.Add(this.pictureBoxBgSearchArea);
            this.panelSearchArea.Location = new System.Drawing.Point(12, 141);
            this.panelSearchArea.Name = "panelSearchArea";
            this.panelSearchArea.Size = new System.Drawing.Size(279, 254);
            this.panelSearchArea.TabIndex = 193;
            // 
            // tbAddress1
            // 
            this.tbAddress1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAddress1.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbAddress1.Location = new System.Drawing.Point(83, 167);
            this.tbAddress1.Name = "tbAddress1";
            this.tbAddress1.ReadOnly = true;
            this.tbAddress1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbAddress1.Size = new System.Drawing.Size(66, 21);
            this.tbAddress1.TabIndex = 214;
            this.tbAddress1.Visible = false;
            // 
            // labelDeliPage
            // 
            this.labelDeliPage.AutoSize = true;
            this.labelDeliPage.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelDeliPage.ForeColor = System.Drawing.Color.White;
            this.labelDeliPage.Location = new System.Drawing.Point(168, 167);
            this.labelDeliPage.Name = "labelDeliPage";
            this.labelDeliPage.Size = new System.Drawing.Size(35, 15);
            this.labelDeliPage.TabIndex = 143;
            this.labelDeliPage.Text = "1 / 1";
            // 
            // imgBtnSearchByAddr
            // 
            this.imgBtnSearchByAddr.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnSearchByAddr.DownImage = null;
            this.imgBtnSearchByAddr.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnSearchByAddr.HoverImage = null;
            this.imgBtnSearchByAddr.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnSearchByAddr.Location = new System.Drawing.Point(202, 190);
            this.imgBtnSearchByAddr.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnSearchByAddr.Name = "imgBtnSearchByAddr";
            this.imgBtnSearchByAddr.NormalImage = null;
            this.imgBtnSearchByAddr.Size = new System.Drawing.Size(73, 47);
            this.imgBtnSearchByAddr.TabIndex = 213;
            this.imgBtnSearchByAddr.TabStop = false;
            this.imgBtnSearchByAddr.Click += new System.EventHandler(this.imgBtnSearchByAddr_Click);
            // 
            // imgBtnAddressBunji
            // 
            this.imgBtnAddressBunji.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnAddressBunji.DownImage = null;
            this.imgBtnAddressBunji.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnAddressBunji.HoverImage = null;
            this.imgBtnAddressBunji.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnAddressBunji.Location = new System.Drawing.Point(3, 190);
            this.imgBtnAddressBunji.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnAddressBunji.Name = "imgBtnAddressBunji";
            this.imgBtnAddressBunji.NormalImage = null;
            this.imgBtnAddressBunji.Size = new System.Drawing.Size(73, 47);
            this.imgBtnAddressBunji.TabIndex = 213;
            this.imgBtnAddressBunji.TabStop = false;
            this.imgBtnAddressBunji.Click += new System.EventHandler(this.imgBtnAddressBunji_Click);
            // 
            // imgBtnAddressRoad
            // 
            this.imgBtnAddressRoad.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnAddressRoad.DownImage = null;
            this.imgBtnAddressRoad.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnAddressRoad.HoverImage = null;
            this.imgBtnAddressRoad.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnAddressRoad.Location = new System.Drawing.Point(3, 190);
            this.imgBtnAddressRoad.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnAddressRoad.Name = "imgBtnAddressRoad";
            this.imgBtnAddressRoad.NormalImage = null;
            this.imgBtnAddressRoad.Size = new System.Drawing.Size(73, 47);
            this.imgBtnAddressRoad.TabIndex = 212;
            this.imgBtnAddressRoad.TabStop = false;
            this.imgBtnAddressRoad.Visible = false;
            this.imgBtnAddressRoad.Click += new System.EventHandler(this.imgBtnAddressBunji_Click);
            // 
            // tbDispAddress1
            // 
            this.tbDispAddress1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tbDispAddress1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDispAddress1.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbDispAddress1.ForeColor = System.Drawing.Color.White;
            this.tbDispAddress1.Location = new System.Drawing.Point(80, 193);
            this.tbDispAddress1.Name = "tbDispAddress1";
            this.tbDispAddress1.ReadOnly = true;
            this.tbDispAddress1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbDispAddress1.Size = new System.Drawing.Size(74, 19);
            this.tbDispAddress1.TabIndex = 210;
            // 
            // tbAddress2
            // 
            this.tbAddress2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbAddress2.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbAddress2.Location = new System.Drawing.Point(78, 216);
            this.tbAddress2.Name = "tbAddress2";
            this.tbAddress2.Size = new System.Drawing.Size(120, 19);
            this.tbAddress2.TabIndex = 211;
            // 
            // imgBtnDeliveryAreaPgDn
            // 
            this.imgBtnDeliveryAreaPgDn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDeliveryAreaPgDn.DownImage = null;
            this.imgBtnDeliveryAreaPgDn.HoverImage = null;
            this.imgBtnDeliveryAreaPgDn.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDeliveryAreaPgDn.Location = new System.Drawing.Point(217, 86);
            this.imgBtnDeliveryAreaPgDn.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDeliveryAreaPgDn.Name = "imgBtnDeliveryAreaPgDn";
            this.imgBtnDeliveryAreaPgDn.NormalImage = null;
            this.imgBtnDeliveryAreaPgDn.Size = new System.Drawing.Size(59, 81);
            this.imgBtnDeliveryAreaPgDn.TabIndex = 209;
            this.imgBtnDeliveryAreaPgDn.TabStop = false;
            this.imgBtnDeliveryAreaPgDn.Click += new System.EventHandler(this.imgBtnDeliveryAreaPgDn_Click);
            // 
            // imgBtnDeliveryAreaPgUp
            // 
            this.imgBtnDeliveryAreaPgUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDeliveryAreaPgUp.DownImage = null;
            this.imgBtnDeliveryAreaPgUp.HoverImage = null;
            this.imgBtnDeliveryAreaPgUp.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDeliveryAreaPgUp.Location = new System.Drawing.Point(217, 3);
            this.imgBtnDeliveryAreaPgUp.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDeliveryAreaPgUp.Name = "imgBtnDeliveryAreaPgUp";
            this.imgBtnDeliveryAreaPgUp.NormalImage = null;
            this.imgBtnDeliveryAreaPgUp.Size = new System.Drawing.Size(59, 81);
            this.imgBtnDeliveryAreaPgUp.TabIndex = 208;
            this.imgBtnDeliveryAreaPgUp.TabStop = false;
            this.imgBtnDeliveryAreaPgUp.Click += new System.EventHandler(this.imgBtnDeliveryAreaPgUp_Click);
            // 
            // imgBtnDelArea1
            // 
            this.imgBtnDelArea1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelArea1.DownImage = null;
            this.imgBtnDelArea1.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelArea1.HoverImage = null;
            this.imgBtnDelArea1.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelArea1.Location = new System.Drawing.Point(4, 9);
            this.imgBtnDelArea1.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelArea1.Name = "imgBtnDelArea1";
            this.imgBtnDelArea1.NormalImage = null;
            this.imgBtnDelArea1.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelArea1.TabIndex = 202;
            this.imgBtnDelArea1.TabStop = false;
            this.imgBtnDelArea1.Click += new System.EventHandler(this.imgBtnDelArea_Click);
            // 
            // imgBtnDelArea2
            // 
            this.imgBtnDelArea2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelArea2.DownImage = null;
            this.imgBtnDelArea2.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelArea2.HoverImage = null;
            this.imgBtnDelArea2.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelArea2.Location = new System.Drawing.Point(110, 9);
            this.imgBtnDelArea2.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelArea2.Name = "imgBtnDelArea2";
            this.imgBtnDelArea2.NormalImage = null;
            this.imgBtnDelArea2.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelArea2.TabIndex = 203;
            this.imgBtnDelArea2.TabStop = false;
            this.imgBtnDelArea2.Click += new System.EventHandler(this.imgBtnDelArea_Click);
            // 
            // imgBtnDelArea3
            // 
            this.imgBtnDelArea3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelArea3.DownImage = null;
            this.imgBtnDelArea3.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelArea3.HoverImage = null;
            this.imgBtnDelArea3.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelArea3.Location = new System.Drawing.Point(4, 59);
            this.imgBtnDelArea3.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelArea3.Name = "imgBtnDelArea3";
            this.imgBtnDelArea3.NormalImage = null;
            this.imgBtnDelArea3.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelArea3.TabIndex = 204;
            this.imgBtnDelArea3.TabStop = false;
            this.imgBtnDelArea3.Click += new System.EventHandler(this.imgBtnDelArea_Click);
            // 
            // imgBtnDelArea4
            // 
            this.imgBtnDelArea4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelArea4.DownImage = null;
            this.imgBtnDelArea4.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelArea4.HoverImage = null;
            this.imgBtnDelArea4.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelArea4.Location = new System.Drawing.Point(110, 59);
            this.imgBtnDelArea4.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelArea4.Name = "imgBtnDelArea4";
            this.imgBtnDelArea4.NormalImage = null;
            this.imgBtnDelArea4.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelArea4.TabIndex = 205;
            this.imgBtnDelArea4.TabStop = false;
            this.imgBtnDelArea4.Click += new System.EventHandler(this.imgBtnDelArea_Click);
            // 
            // imgBtnDelArea5
            // 
            this.imgBtnDelArea5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelArea5.DownImage = null;
            this.imgBtnDelArea5.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelArea5.HoverImage = null;
            this.imgBtnDelArea5.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelArea5.Location = new System.Drawing.Point(4, 110);
            this.imgBtnDelArea5.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelArea5.Name = "imgBtnDelArea5";
            this.imgBtnDelArea5.NormalImage = null;
            this.imgBtnDelArea5.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelArea5.TabIndex = 206;
            this.imgBtnDelArea5.TabStop = false;
            this.imgBtnDelArea5.Click += new System.EventHandler(this.imgBtnDelArea_Click);
            // 
            // imgBtnDelArea6
            // 
            this.imgBtnDelArea6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelArea6.DownImage = null;
            this.imgBtnDelArea6.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelArea6.HoverImage = null;
            this.imgBtnDelArea6.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelArea6.Location = new System.Drawing.Point(110, 110);
            this.imgBtnDelArea6.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelArea6.Name = "imgBtnDelArea6";
            this.imgBtnDelArea6.NormalImage = null;
            this.imgBtnDelArea6.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelArea6.TabIndex = 207;
            this.imgBtnDelArea6.TabStop = false;
            this.imgBtnDelArea6.Click += new System.EventHandler(this.imgBtnDelArea_Click);
            // 
            // pictureBoxBgSearchArea
            // 
            this.pictureBoxBgSearchArea.Location = new System.Drawing.Point(2, 7);
            this.pictureBoxBgSearchArea.Name = "pictureBoxBgSearchArea";
            this.pictureBoxBgSearchArea.Size = new System.Drawing.Size(215, 154);
            this.pictureBoxBgSearchArea.TabIndex = 143;
            this.pictureBoxBgSearchArea.TabStop = false;
            // 
            // panelSearchDay
            // 
            this.panelSearchDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSearchDay.Controls.Add(this.colouredRadioDay5);
            this.panelSearchDay.Controls.Add(this.colouredRadioDay4);
            this.panelSearchDay.Controls.Add(this.colouredRadioDay2);
            this.panelSearchDay.Controls.Add(this.colouredRadioDay3);
            this.panelSearchDay.Controls.Add(this.colouredRadioDay1);
            this.panelSearchDay.Controls.Add(this.colouredRadioDay0);
            this.panelSearchDay.Location = new System.Drawing.Point(19, 133);
            this.panelSearchDay.Name = "panelSearchDay";
            this.panelSearchDay.Size = new System.Drawing.Size(279, 254);
            this.panelSearchDay.TabIndex = 193;
            // 
            // colouredRadioDay5
            // 
            this.colouredRadioDay5.AutoSize = true;
            this.colouredRadioDay5.BackColor = System.Drawing.Color.Transparent;
            this.colouredRadioDay5.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.colouredRadioDay5.ForeColor = System.Drawing.Color.White;
            this.colouredRadioDay5.Location = new System.Drawing.Point(192, 98);
            this.colouredRadioDay5.Name = "colouredRadioDay5";
            this.colouredRadioDay5.OffColour = System.Drawing.Color.Empty;
            this.colouredRadioDay5.OnColour = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colouredRadioDay5.Size = new System.Drawing.Size(62, 26);
            this.colouredRadioDay5.TabIndex = 0;
            this.colouredRadioDay5.Text = "전체";
            this.colouredRadioDay5.UseVisualStyleBackColor = false;
            this.colouredRadioDay5.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
            // 
            // colouredRadioDay4
            // 
            this.colouredRadioDay4.AutoSize = true;
            this.colouredRadioDay4.BackColor = System.Drawing.Color.Transparent;
            this.colouredRadioDay4.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.colouredRadioDay4.ForeColor = System.Drawing.Color.White;
            this.colouredRadioDay4.Location = new System.Drawing.Point(90, 98);
            this.colouredRadioDay4.Name = "colouredRadioDay4";
            this.colouredRadioDay4.OffColour = System.Drawing.Color.Empty;
            this.colouredRadioDay4.OnColour = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colouredRadioDay4.Size = new System.Drawing.Size(90, 26);
            this.colouredRadioDay4.TabIndex = 0;
            this.colouredRadioDay4.Text = "1개월전";
            this.colouredRadioDay4.UseVisualStyleBackColor = false;
            this.colouredRadioDay4.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
            // 
            // colouredRadioDay2
            // 
            this.colouredRadioDay2.AutoSize = true;
            this.colouredRadioDay2.BackColor = System.Drawing.Color.Transparent;
            this.colouredRadioDay2.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.colouredRadioDay2.ForeColor = System.Drawing.Color.White;
            this.colouredRadioDay2.Location = new System.Drawing.Point(192, 33);
            this.colouredRadioDay2.Name = "colouredRadioDay2";
            this.colouredRadioDay2.OffColour = System.Drawing.Color.Empty;
            this.colouredRadioDay2.OnColour = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colouredRadioDay2.Size = new System.Drawing.Size(73, 26);
            this.colouredRadioDay2.TabIndex = 0;
            this.colouredRadioDay2.Text = "2일전";
            this.colouredRadioDay2.UseVisualStyleBackColor = false;
            this.colouredRadioDay2.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
            // 
            // colouredRadioDay3
            // 
            this.colouredRadioDay3.AutoSize = true;
            this.colouredRadioDay3.BackColor = System.Drawing.Color.Transparent;
            this.colouredRadioDay3.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.colouredRadioDay3.ForeColor = System.Drawing.Color.White;
            this.colouredRadioDay3.Location = new System.Drawing.Point(12, 98);
            this.colouredRadioDay3.Name = "colouredRadioDay3";
            this.colouredRadioDay3.OffColour = System.Drawing.Color.Empty;
            this.colouredRadioDay3.OnColour = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colouredRadioDay3.Size = new System.Drawing.Size(73, 26);
            this.colouredRadioDay3.TabIndex = 0;
            this.colouredRadioDay3.Text = "1주전";
            this.colouredRadioDay3.UseVisualStyleBackColor = false;
            this.colouredRadioDay3.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
            // 
            // colouredRadioDay1
            // 
            this.colouredRadioDay1.AutoSize = true;
            this.colouredRadioDay1.BackColor = System.Drawing.Color.Transparent;
            this.colouredRadioDay1.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.colouredRadioDay1.ForeColor = System.Drawing.Color.White;
            this.colouredRadioDay1.Location = new System.Drawing.Point(90, 33);
            this.colouredRadioDay1.Name = "colouredRadioDay1";
            this.colouredRadioDay1.OffColour = System.Drawing.Color.Empty;
            this.colouredRadioDay1.OnColour = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colouredRadioDay1.Size = new System.Drawing.Size(73, 26);
            this.colouredRadioDay1.TabIndex = 0;
            this.colouredRadioDay1.Text = "1일전";
            this.colouredRadioDay1.UseVisualStyleBackColor = false;
            this.colouredRadioDay1.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
            // 
            // colouredRadioDay0
            // 
            this.colouredRadioDay0.AutoSize = true;
            this.colouredRadioDay0.BackColor = System.Drawing.Color.Transparent;
            this.colouredRadioDay0.Checked = true;
            this.colouredRadioDay0.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.colouredRadioDay0.ForeColor = System.Drawing.Color.White;
            this.colouredRadioDay0.Location = new System.Drawing.Point(12, 33);
            this.colouredRadioDay0.Name = "colouredRadioDay0";
            this.colouredRadioDay0.OffColour = System.Drawing.Color.Empty;
            this.colouredRadioDay0.OnColour = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colouredRadioDay0.Size = new System.Drawing.Size(62, 26);
            this.colouredRadioDay0.TabIndex = 0;
            this.colouredRadioDay0.TabStop = true;
            this.colouredRadioDay0.Text = "당일";
            this.colouredRadioDay0.UseVisualStyleBackColor = false;
            this.colouredRadioDay0.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
            // 
            // panelSearchDelivMan
            // 
            this.panelSearchDelivMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSearchDelivMan.Controls.Add(this.labelDeliM);
            this.panelSearchDelivMan.Controls.Add(this.imgBtnDeliveryManPgDn);
            this.panelSearchDelivMan.Controls.Add(this.imgBtnDeliveryManPgUp);
            this.panelSearchDelivMan.Controls.Add(this.imgBtnDelMan1);
            this.panelSearchDelivMan.Controls.Add(this.imgBtnDelMan2);
            this.panelSearchDelivMan.Controls.Add(this.imgBtnDelMan3);
            this.panelSearchDelivMan.Controls.Add(this.imgBtnDelMan4);
            this.panelSearchDelivMan.Controls.Add(this.imgBtnDelMan7);
            this.panelSearchDelivMan.Controls.Add(this.imgBtnDelMan5);
            this.panelSearchDelivMan.Controls.Add(this.imgBtnDelMan8);
            this.panelSearchDelivMan.Controls.Add(this.imgBtnDelMan6);
            this.panelSearchDelivMan.Controls.Add(this.pictureBoxBgSearchDMan);
            this.panelSearchDelivMan.Location = new System.Drawing.Point(23, 129);
            this.panelSearchDelivMan.Name = "panelSearchDelivMan";
            this.panelSearchDelivMan.Size = new System.Drawing.Size(279, 254);
            this.panelSearchDelivMan.TabIndex = 193;
            // 
            // labelDeliM
            // 
            this.labelDeliM.AutoSize = true;
            this.labelDeliM.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelDeliM.ForeColor = System.Drawing.Color.White;
            this.labelDeliM.Location = new System.Drawing.Point(166, 217);
            this.labelDeliM.Name = "labelDeliM";
            this.labelDeliM.Size = new System.Drawing.Size(35, 15);
            this.labelDeliM.TabIndex = 210;
            this.labelDeliM.Text = "1 / 1";
            // 
            // imgBtnDeliveryManPgDn
            // 
            this.imgBtnDeliveryManPgDn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDeliveryManPgDn.DownImage = null;
            this.imgBtnDeliveryManPgDn.HoverImage = null;
            this.imgBtnDeliveryManPgDn.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDeliveryManPgDn.Location = new System.Drawing.Point(217, 113);
            this.imgBtnDeliveryManPgDn.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDeliveryManPgDn.Name = "imgBtnDeliveryManPgDn";
            this.imgBtnDeliveryManPgDn.NormalImage = null;
            this.imgBtnDeliveryManPgDn.Size = new System.Drawing.Size(59, 81);
            this.imgBtnDeliveryManPgDn.TabIndex = 209;
            this.imgBtnDeliveryManPgDn.TabStop = false;
            this.imgBtnDeliveryManPgDn.Click += new System.EventHandler(this.imgBtnDeliveryManPgDn_Click);
            // 
            // imgBtnDeliveryManPgUp
            // 
            this.imgBtnDeliveryManPgUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDeliveryManPgUp.DownImage = null;
            this.imgBtnDeliveryManPgUp.HoverImage = null;
            this.imgBtnDeliveryManPgUp.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDeliveryManPgUp.Location = new System.Drawing.Point(217, 30);
            this.imgBtnDeliveryManPgUp.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDeliveryManPgUp.Name = "imgBtnDeliveryManPgUp";
            this.imgBtnDeliveryManPgUp.NormalImage = null;
            this.imgBtnDeliveryManPgUp.Size = new System.Drawing.Size(59, 81);
            this.imgBtnDeliveryManPgUp.TabIndex = 208;
            this.imgBtnDeliveryManPgUp.TabStop = false;
            this.imgBtnDeliveryManPgUp.Click += new System.EventHandler(this.imgBtnDeliveryManPgUp_Click);
            // 
            // imgBtnDelMan1
            // 
            this.imgBtnDelMan1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan1.DownImage = null;
            this.imgBtnDelMan1.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan1.HoverImage = null;
            this.imgBtnDelMan1.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan1.Location = new System.Drawing.Point(4, 9);
            this.imgBtnDelMan1.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan1.Name = "imgBtnDelMan1";
            this.imgBtnDelMan1.NormalImage = null;
            this.imgBtnDelMan1.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan1.TabIndex = 202;
            this.imgBtnDelMan1.TabStop = false;
            this.imgBtnDelMan1.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDelMan2
            // 
            this.imgBtnDelMan2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan2.DownImage = null;
            this.imgBtnDelMan2.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan2.HoverImage = null;
            this.imgBtnDelMan2.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan2.Location = new System.Drawing.Point(110, 9);
            this.imgBtnDelMan2.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan2.Name = "imgBtnDelMan2";
            this.imgBtnDelMan2.NormalImage = null;
            this.imgBtnDelMan2.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan2.TabIndex = 203;
            this.imgBtnDelMan2.TabStop = false;
            this.imgBtnDelMan2.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDelMan3
            // 
            this.imgBtnDelMan3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan3.DownImage = null;
            this.imgBtnDelMan3.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan3.HoverImage = null;
            this.imgBtnDelMan3.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan3.Location = new System.Drawing.Point(4, 59);
            this.imgBtnDelMan3.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan3.Name = "imgBtnDelMan3";
            this.imgBtnDelMan3.NormalImage = null;
            this.imgBtnDelMan3.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan3.TabIndex = 204;
            this.imgBtnDelMan3.TabStop = false;
            this.imgBtnDelMan3.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDelMan4
            // 
            this.imgBtnDelMan4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan4.DownImage = null;
            this.imgBtnDelMan4.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan4.HoverImage = null;
            this.imgBtnDelMan4.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan4.Location = new System.Drawing.Point(110, 59);
            this.imgBtnDelMan4.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan4.Name = "imgBtnDelMan4";
            this.imgBtnDelMan4.NormalImage = null;
            this.imgBtnDelMan4.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan4.TabIndex = 205;
            this.imgBtnDelMan4.TabStop = false;
            this.imgBtnDelMan4.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDelMan7
            // 
            this.imgBtnDelMan7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan7.DownImage = null;
            this.imgBtnDelMan7.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan7.HoverImage = null;
            this.imgBtnDelMan7.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan7.Location = new System.Drawing.Point(4, 160);
            this.imgBtnDelMan7.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan7.Name = "imgBtnDelMan7";
            this.imgBtnDelMan7.NormalImage = null;
            this.imgBtnDelMan7.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan7.TabIndex = 206;
            this.imgBtnDelMan7.TabStop = false;
            this.imgBtnDelMan7.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDelMan5
            // 
            this.imgBtnDelMan5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan5.DownImage = null;
            this.imgBtnDelMan5.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan5.HoverImage = null;
            this.imgBtnDelMan5.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan5.Location = new System.Drawing.Point(4, 110);
            this.imgBtnDelMan5.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan5.Name = "imgBtnDelMan5";
            this.imgBtnDelMan5.NormalImage = null;
            this.imgBtnDelMan5.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan5.TabIndex = 206;
            this.imgBtnDelMan5.TabStop = false;
            this.imgBtnDelMan5.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDelMan8
            // 
            this.imgBtnDelMan8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan8.DownImage = null;
            this.imgBtnDelMan8.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan8.HoverImage = null;
            this.imgBtnDelMan8.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan8.Location = new System.Drawing.Point(110, 160);
            this.imgBtnDelMan8.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan8.Name = "imgBtnDelMan8";
            this.imgBtnDelMan8.NormalImage = null;
            this.imgBtnDelMan8.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan8.TabIndex = 207;
            this.imgBtnDelMan8.TabStop = false;
            this.imgBtnDelMan8.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDelMan6
            // 
            this.imgBtnDelMan6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan6.DownImage = null;
            this.imgBtnDelMan6.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan6.HoverImage = null;
            this.imgBtnDelMan6.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan6.Location = new System.Drawing.Point(110, 110);
            this.imgBtnDelMan6.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan6.Name = "imgBtnDelMan6";
            this.imgBtnDelMan6.NormalImage = null;
            this.imgBtnDelMan6.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan6.TabIndex = 207;
            this.imgBtnDelMan6.TabStop = false;
            this.imgBtnDelMan6.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // pictureBoxBgSearchDMan
            // 
            this.pictureBoxBgSearchDMan.Location = new System.Drawing.Point(2, 7);
            this.pictureBoxBgSearchDMan.Name = "pictureBoxBgSearchDMan";
            this.pictureBoxBgSearchDMan.Size = new System.Drawing.Size(215, 203);
            this.pictureBoxBgSearchDMan.TabIndex = 143;
            this.pictureBoxBgSearchDMan.TabStop = false;
            // 
            // panelSearchType
            // 
            this.panelSearchType.Controls.Add(this.colouredRadioDelivMan);
            this.panelSearchType.Controls.Add(this.colouredRadioAddress);
            this.panelSearchType.Controls.Add(this.colouredRadioDay);
            this.panelSearchType.Location = new System.Drawing.Point(19, 67);
            this.panelSearchType.Name = "panelSearchType";
            this.panelSearchType.Size = new System.Drawing.Size(279, 62);
            this.panelSearchType.TabIndex = 0;
            // 
            // colouredRadioDelivMan
            // 
            this.colouredRadioDelivMan.AutoSize = true;
            this.colouredRadioDelivMan.BackColor = System.Drawing.Color.Transparent;
            this.colouredRadioDelivMan.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.colouredRadioDelivMan.ForeColor = System.Drawing.Color.White;
            this.colouredRadioDelivMan.Location = new System.Drawing.Point(185, 19);
            this.colouredRadioDelivMan.Name = "colouredRadioDelivMan";
            this.colouredRadioDelivMan.OffColour = System.Drawing.Color.Empty;
            this.colouredRadioDelivMan.OnColour = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colouredRadioDelivMan.Size = new System.Drawing.Size(79, 26);
            this.colouredRadioDelivMan.TabIndex = 0;
            this.colouredRadioDelivMan.Text = "배달원";
            this.colouredRadioDelivMan.UseVisualStyleBackColor = false;
            this.colouredRadioDelivMan.CheckedChanged += new System.EventHandler(this.RecoverySearchType_CheckedChanged);
            // 
            // colouredRadioAddress
            // 
            this.colouredRadioAddress.AutoSize = true;
            this.colouredRadioAddress.BackColor = System.Drawing.Color.Transparent;
            this.colouredRadioAddress.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.colouredRadioAddress.ForeColor = System.Drawing.Color.White;
            this.colouredRadioAddress.Location = new System.Drawing.Point(90, 19);
            this.colouredRadioAddress.Name = "colouredRadioAddress";
            this.colouredRadioAddress.OffColour = System.Drawing.Color.Empty;
            this.colouredRadioAddress.OnColour = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colouredRadioAddress.Size = new System.Drawing.Size(79, 26);
            this.colouredRadioAddress.TabIndex = 0;
            this.colouredRadioAddress.Text = "배달지";
            this.colouredRadioAddress.UseVisualStyleBackColor = false;
            this.colouredRadioAddress.CheckedChanged += new System.EventHandler(this.RecoverySearchType_CheckedChanged);
            // 
            // colouredRadioDay
            // 
            this.colouredRadioDay.AutoSize = true;
            this.colouredRadioDay.BackColor = System.Drawing.Color.Transparent;
            this.colouredRadioDay.Checked = true;
            this.colouredRadioDay.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.colouredRadioDay.ForeColor = System.Drawing.Color.White;
            this.colouredRadioDay.Location = new System.Drawing.Point(12, 19);
            this.colouredRadioDay.Name = "colouredRadioDay";
            this.colouredRadioDay.OffColour = System.Drawing.Color.Empty;
            this.colouredRadioDay.OnColour = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colouredRadioDay.Size = new System.Drawing.Size(62, 26);
            this.colouredRadioDay.TabIndex = 0;
            this.colouredRadioDay.TabStop = true;
            this.colouredRadioDay.Text = "날짜";
            this.colouredRadioDay.UseVisualStyleBackColor = false;
            this.colouredRadioDay.CheckedChanged += new System.EventHandler(this.RecoverySearchType_CheckedChanged);
            // 
            // imgBtnFinish
            // 
            this.imgBtnFinish.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnFinish.DownImage = null;
            this.imgBtnFinish.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnFinish.HoverImage = null;
            this.imgBtnFinish.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnFinish.Location = new System.Drawing.Point(173, 535);
            this.imgBtnFinish.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnFinish.Name = "imgBtnFinish";
            this.imgBtnFinish.NormalImage = null;
            this.imgBtnFinish.Size = new System.Drawing.Size(104, 58);
            this.imgBtnFinish.TabIndex = 143;
            this.imgBtnFinish.TabStop = false;
            this.imgBtnFinish.Click += new System.EventHandler(this.btnFinishRecovery_Click);
            // 
            // imgBtnStart
            // 
            this.imgBtnStart.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnStart.DownImage = null;
            this.imgBtnStart.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnStart.HoverImage = null;
            this.imgBtnStart.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnStart.Location = new System.Drawing.Point(31, 535);
            this.imgBtnStart.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnStart.Name = "imgBtnStart";
            this.imgBtnStart.NormalImage = null;
            this.imgBtnStart.Size = new System.Drawing.Size(104, 58);
            this.imgBtnStart.TabIndex = 143;
            this.imgBtnStart.TabStop = false;
            this.imgBtnStart.Click += new System.EventHandler(this.btnStartRecovery_Click);
            // 
            // panel_line2
            // 
            this.panel_line2.Location = new System.Drawing.Point(2, 522);
            this.panel_line2.Name = "panel_line2";
            this.panel_line2.Size = new System.Drawing.Size(310, 5);
            this.panel_line2.TabIndex = 119;
            // 
            // panel_line1
            // 
            this.panel_line1.Location = new System.Drawing.Point(2, 393);
            this.panel_line1.Name = "panel_line1";
            this.panel_line1.Size = new System.Drawing.Size(310, 5);
            this.panel_line1.TabIndex = 119;
            // 
            // imageRadioBtnFinished
            // 
            this.imageRadioBtnFinished.CheckedImage = null;
            this.imageRadioBtnFinished.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageRadioBtnFinished.DownImage = null;
            this.imageRadioBtnFinished.HoverImage = null;
            this.imageRadioBtnFinished.Location = new System.Drawing.Point(20, 464);
            this.imageRadioBtnFinished.Name = "imageRadioBtnFinished";
            this.imageRadioBtnFinished.NormalImage = null;
            this.imageRadioBtnFinished.Size = new System.Drawing.Size(279, 51);
            this.imageRadioBtnFinished.TabIndex = 192;
            this.imageRadioBtnFinished.TabStop = false;
            this.imageRadioBtnFinished.Click += new System.EventHandler(this.imageRadioBtnFinished_Click);
            // 
            // imageRadioBtnStarted
            // 
            this.imageRadioBtnStarted.CheckedImage = null;
            this.imageRadioBtnStarted.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageRadioBtnStarted.DownImage = null;
            this.imageRadioBtnStarted.HoverImage = null;
            this.imageRadioBtnStarted.Location = new System.Drawing.Point(20, 406);
            this.imageRadioBtnStarted.Name = "imageRadioBtnStarted";
            this.imageRadioBtnStarted.NormalImage = null;
            this.imageRadioBtnStarted.Size = new System.Drawing.Size(279, 51);
            this.imageRadioBtnStarted.TabIndex = 192;
            this.imageRadioBtnStarted.TabStop = false;
            this.imageRadioBtnStarted.Click += new System.EventHandler(this.imageRadioBtnStarted_Click);
            // 
            // imageRadioBtnNotstarted
            // 
            this.imageRadioBtnNotstarted.CheckedImage = null;
            this.imageRadioBtnNotstarted.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageRadioBtnNotstarted.DownImage = null;
            this.imageRadioBtnNotstarted.HoverImage = null;
            this.imageRadioBtnNotstarted.Location = new System.Drawing.Point(19, 10);
            this.imageRadioBtnNotstarted.Name = "imageRadioBtnNotstarted";
            this.imageRadioBtnNotstarted.NormalImage = null;
            this.imageRadioBtnNotstarted.Size = new System.Drawing.Size(279, 51);
            this.imageRadioBtnNotstarted.TabIndex = 192;
            this.imageRadioBtnNotstarted.TabStop = false;
            this.imageRadioBtnNotstarted.Click += new System.EventHandler(this.imageRadioBtnNotstarted_Click);
            // 
            // panelListHeader
            // 
            this.panelListHeader.Controls.Add(this.labelRecvStat);
            this.panelListHeader.Controls.Add(this.labelOrderNo);
            this.panelListHeader.Controls.Add(this.labelOrderDate);
            this.panelListHeader.Controls.Add(this.labelCheckAll);
            this.panelListHeader.Controls.Add(this.labelRecovMan);
            this.panelListHeader.Controls.Add(this.labelAddress);
            this.panelListHeader.Location = new System.Drawing.Point(319, 37);
            this.panelListHeader.Name = "panelListHeader";
            this.panelListHeader.Size = new System.Drawing.Size(705, 45);
            this.panelListHeader.TabIndex = 138;
            // 
            // labelRecvStat
            // 
            this.labelRecvStat.AutoSize = true;
            this.labelRecvStat.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelRecvStat.ForeColor = System.Drawing.Color.White;
            this.labelRecvStat.Location = new System.Drawing.Point(547, 15);
            this.labelRecvStat.Name = "labelRecvStat";
            this.labelRecvStat.Size = new System.Drawing.Size(37, 19);
            this.labelRecvStat.TabIndex = 0;
            this.labelRecvStat.Text = "상태";
            this.labelRecvStat.Click += new System.EventHandler(this.labelRecvStat_Click);
            // 
            // labelOrderNo
            // 
            this.labelOrderNo.AutoSize = true;
            this.labelOrderNo.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelOrderNo.ForeColor = System.Drawing.Color.White;
            this.labelOrderNo.Location = new System.Drawing.Point(139, 15);
            this.labelOrderNo.Name = "labelOrderNo";
            this.labelOrderNo.Size = new System.Drawing.Size(65, 19);
            this.labelOrderNo.TabIndex = 0;
            this.labelOrderNo.Text = "주문번호";
            // 
            // labelOrderDate
            // 
            this.labelOrderDate.AutoSize = true;
            this.labelOrderDate.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelOrderDate.ForeColor = System.Drawing.Color.White;
            this.labelOrderDate.Location = new System.Drawing.Point(46, 15);
            this.labelOrderDate.Name = "labelOrderDate";
            this.labelOrderDate.Size = new System.Drawing.Size(65, 19);
            this.labelOrderDate.TabIndex = 0;
            this.labelOrderDate.Text = "주문날짜";
            this.labelOrderDate.Click += new System.EventHandler(this.labelOrderDate_Click);
            // 
            // labelCheckAll
            // 
            this.labelCheckAll.AutoSize = true;
            this.labelCheckAll.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelCheckAll.ForeColor = System.Drawing.Color.White;
            this.labelCheckAll.Location = new System.Drawing.Point(-2, 15);
            this.labelCheckAll.Name = "labelCheckAll";
            this.labelCheckAll.Size = new System.Drawing.Size(37, 19);
            this.labelCheckAll.TabIndex = 0;
            this.labelCheckAll.Text = "선택";
            this.labelCheckAll.Click += new System.EventHandler(this.labelCheckAll_Click);
            // 
            // labelRecovMan
            // 
            this.labelRecovMan.AutoSize = true;
            this.labelRecovMan.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelRecovMan.ForeColor = System.Drawing.Color.White;
            this.labelRecovMan.Location = new System.Drawing.Point(449, 15);
            this.labelRecovMan.Name = "labelRecovMan";
            this.labelRecovMan.Size = new System.Drawing.Size(65, 19);
            this.labelRecovMan.TabIndex = 0;
            this.labelRecovMan.Text = "수거사원";
            this.labelRecovMan.Click += new System.EventHandler(this.labelRecovMan_Click);
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelAddress.ForeColor = System.Drawing.Color.White;
            this.labelAddress.Location = new System.Drawing.Point(261, 15);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(37, 19);
            this.labelAddress.TabIndex = 0;
            this.labelAddress.Text = "주소";
            this.labelAddress.Click += new System.EventHandler(this.labelAddress_Click);
            // 
            // listViewRecoveryPlate
            // 
            this.listViewRecoveryPlate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewRecoveryPlate.CheckBoxes = true;
            this.listViewRecoveryPlate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.listViewRecoveryPlate.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.listViewRecoveryPlate.FullRowSelect = true;
            this.listViewRecoveryPlate.GridLines = true;
            this.listViewRecoveryPlate.HideSelection = false;
            this.listViewRecoveryPlate.Location = new System.Drawing.Point(319, 61);
            this.listViewRecoveryPlate.MultiSelect = false;
            this.listViewRecoveryPlate.Name = "listViewRecoveryPlate";
            this.listViewRecoveryPlate.Size = new System.Drawing.Size(616, 504);
            this.listViewRecoveryPlate.TabIndex = 3;
            this.listViewRecoveryPlate.UseCompatibleStateImageBehavior = false;
            this.listViewRecoveryPlate.View = System.Windows.Forms.View.Details;
            this.listViewRecoveryPlate.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewRecoveryPlate_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Chk";
            this.columnHeader1.Width = 35;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "주문날짜";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader9.Width = 90;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "주문번호";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader10.Width = 95;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "주소";
            this.columnHeader11.Width = 230;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "수거사원";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader12.Width = 70;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "상태";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader13.Width = 96;
            // 
            // labelPage
            // 
            this.labelPage.AutoSize = true;
            this.labelPage.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelPage.ForeColor = System.Drawing.Color.White;
            this.labelPage.Location = new System.Drawing.Point(537, 12);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(35, 15);
            this.labelPage.TabIndex = 143;
            this.labelPage.Text = "1 / 1";
            // 
            // panelListFooter
            // 
            this.panelListFooter.Controls.Add(this.labelChecked);
            this.panelListFooter.Controls.Add(this.label4);
            this.panelListFooter.Controls.Add(this.labelPage);
            this.panelListFooter.Controls.Add(this.imgBtnNotRecovered);
            this.panelListFooter.Controls.Add(this.imgBtnPrint);
            this.panelListFooter.Location = new System.Drawing.Point(319, 565);
            this.panelListFooter.Name = "panelListFooter";
            this.panelListFooter.Size = new System.Drawing.Size(705, 78);
            this.panelListFooter.TabIndex = 139;
            // 
            // labelChecked
            // 
            this.labelChecked.AutoSize = true;
            this.labelChecked.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelChecked.ForeColor = System.Drawing.Color.White;
            this.labelChecked.Location = new System.Drawing.Point(369, 12);
            this.labelChecked.Name = "labelChecked";
            this.labelChecked.Size = new System.Drawing.Size(41, 15);
            this.labelChecked.TabIndex = 143;
            this.labelChecked.Text = "선택 : ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(369, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(221, 15);
            this.label4.TabIndex = 143;
            this.label4.Text = "※ 배달 출발 이후의 건들만 표시 됩니다.";
            this.label4.Visible = false;
            // 
            // imgBtnNotRecovered
            // 
            this.imgBtnNotRecovered.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnNotRecovered.DownImage = null;
            this.imgBtnNotRecovered.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnNotRecovered.HoverImage = null;
            this.imgBtnNotRecovered.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnNotRecovered.Location = new System.Drawing.Point(40, 10);
            this.imgBtnNotRecovered.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnNotRecovered.Name = "imgBtnNotRecovered";
            this.imgBtnNotRecovered.NormalImage = null;
            this.imgBtnNotRecovered.Size = new System.Drawing.Size(95, 58);
            this.imgBtnNotRecovered.TabIndex = 143;
            this.imgBtnNotRecovered.TabStop = false;
            this.imgBtnNotRecovered.Click += new System.EventHandler(this.btnNotRecovered_Click);
            // 
            // imgBtnPrint
            // 
            this.imgBtnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnPrint.DownImage = null;
            this.imgBtnPrint.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnPrint.HoverImage = null;
            this.imgBtnPrint.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnPrint.Location = new System.Drawing.Point(36, 10);
            this.imgBtnPrint.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnPrint.Name = "imgBtnPrint";
            this.imgBtnPrint.NormalImage = null;
            this.imgBtnPrint.Size = new System.Drawing.Size(95, 58);
            this.imgBtnPrint.TabIndex = 143;
            this.imgBtnPrint.TabStop = false;
            this.imgBtnPrint.Click += new System.EventHandler(this.btnPrintRecovrySheet_Click);
            // 
            // imgBtnListPgDn
            // 
            this.imgBtnListPgDn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnListPgDn.DownImage = null;
            this.imgBtnListPgDn.HoverImage = null;
            this.imgBtnListPgDn.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnListPgDn.Location = new System.Drawing.Point(937, 319);
            this.imgBtnListPgDn.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnListPgDn.Name = "imgBtnListPgDn";
            this.imgBtnListPgDn.NormalImage = null;
            this.imgBtnListPgDn.Size = new System.Drawing.Size(69, 81);
            this.imgBtnListPgDn.TabIndex = 142;
            this.imgBtnListPgDn.TabStop = false;
            this.imgBtnListPgDn.Click += new System.EventHandler(this.imgBtnListPgDn_Click);
            // 
            // imgBtnListPgUp
            // 
            this.imgBtnListPgUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnListPgUp.DownImage = null;
            this.imgBtnListPgUp.HoverImage = null;
            this.imgBtnListPgUp.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnListPgUp.Location = new System.Drawing.Point(937, 231);
            this.imgBtnListPgUp.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnListPgUp.Name = "imgBtnListPgUp";
            this.imgBtnListPgUp.NormalImage = null;
            this.imgBtnListPgUp.Size = new System.Drawing.Size(69, 81);
            this.imgBtnListPgUp.TabIndex = 141;
            this.imgBtnListPgUp.TabStop = false;
            this.imgBtnListPgUp.Click += new System.EventHandler(this.imgBtnListPgUp_Click);
            // 
            // FormRecoveryPlate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(82)))), ((int)(((byte)(111)))));
            this.ClientSize = new System.Drawing.Size(1008, 673);
            this.Controls.Add(this.panelListFooter);
            this.Controls.Add(this.imgBtnListPgDn);
            this.Controls.Add(this.imgBtnListPgUp);
            this.Controls.Add(this.panelListHeader);
            this.Controls.Add(this.panelSearcher);
            this.Controls.Add(this.panelHeaderbar);
            this.Controls.Add(this.listViewRecoveryPlate);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormRecoveryPlate";
            this.Text = "FormRecoveryPlate";
            this.Load += new System.EventHandler(this.FormRecoveryPlate_Load);
            this.panelSearcher.ResumeLayout(false);
            this.panelSearchArea.ResumeLayout(false);
            this.panelSearchArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnSearchByAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnAddressBunji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnAddressRoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDeliveryAreaPgDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDeliveryAreaPgUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelArea1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelArea2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelArea3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelArea4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelArea5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelArea6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBgSearchArea)).EndInit();
            this.panelSearchDay.ResumeLayout(false);
            this.panelSearchDay.PerformLayout();
            this.panelSearchDelivMan.ResumeLayout(false);
            this.panelSearchDelivMan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDeliveryManPgDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDeliveryManPgUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBgSearchDMan)).EndInit();
            this.panelSearchType.ResumeLayout(false);
            this.panelSearchType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnFinish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRadioBtnFinished)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRadioBtnStarted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRadioBtnNotstarted)).EndInit();
            this.panelListHeader.ResumeLayout(false);
            this.panelListHeader.PerformLayout();
            this.panelListFooter.ResumeLayout(false);
            this.panelListFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnNotRecovered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnListPgDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnListPgUp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelHeaderbar;
        private System.Windows.Forms.Panel panelSearcher;
        private System.Windows.Forms.Panel panelListHeader;
        private System.Windows.Forms.Label labelRecvStat;
        private System.Windows.Forms.Label labelOrderNo;
        private System.Windows.Forms.Label labelOrderDate;
        private System.Windows.Forms.Label labelCheckAll;
        private System.Windows.Forms.Label labelRecovMan;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.ListView listViewRecoveryPlate;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private GUIControl.ImageButton imgBtnListPgDn;
        private GUIControl.ImageButton imgBtnListPgUp;
        private System.Windows.Forms.Label labelPage;
        private System.Windows.Forms.Panel panelListFooter;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label label4;
        private GUI_Windows.UIControl.ImageRadioButton imageRadioBtnNotstarted;
        private System.Windows.Forms.Panel panel_line2;
        private System.Windows.Forms.Panel panel_line1;
        private System.Windows.Forms.Panel panelSearchDay;
        private GUI_Windows.UIControl.ImageRadioButton imageRadioBtnFinished;
        private GUI_Windows.UIControl.ImageRadioButton imageRadioBtnStarted;
        private System.Windows.Forms.Panel panelSearchType;
        private GUIControl.ColouredRadioButton colouredRadioDelivMan;
        private GUIControl.ColouredRadioButton colouredRadioAddress;
        private GUIControl.ColouredRadioButton colouredRadioDay;
        private TRControls.TRNinePatchImageButton imgBtnFinish;
        private TRControls.TRNinePatchImageButton imgBtnStart;
        private GUIControl.ColouredRadioButton colouredRadioDay5;
        private GUIControl.ColouredRadioButton colouredRadioDay4;
        private GUIControl.ColouredRadioButton colouredRadioDay2;
        private GUIControl.ColouredRadioButton colouredRadioDay3;
        private GUIControl.ColouredRadioButton colouredRadioDay1;
        private GUIControl.ColouredRadioButton colouredRadioDay0;
        private System.Windows.Forms.Panel panelSearchArea;
        private GUIControl.ImageButton imgBtnDelArea1;
        private GUIControl.ImageButton imgBtnDelArea2;
        private GUIControl.ImageButton imgBtnDelArea3;
        private GUIControl.ImageButton imgBtnDelArea4;
        private GUIControl.ImageButton imgBtnDelArea5;
        private GUIControl.ImageButton imgBtnDelArea6;
        private GUIControl.ImageButton imgBtnDeliveryAreaPgDn;
        private GUIControl.ImageButton imgBtnDeliveryAreaPgUp;
        private GUIControl.ImageButton imgBtnAddressRoad;
        private System.Windows.Forms.TextBox tbDispAddress1;
        private System.Windows.Forms.TextBox tbAddress2;
        private GUIControl.ImageButton imgBtnAddressBunji;
        private System.Windows.Forms.PictureBox pictureBoxBgSearchArea;
        private System.Windows.Forms.Panel panelSearchDelivMan;
        private GUIControl.ImageButton imgBtnDeliveryManPgDn;
        private GUIControl.ImageButton imgBtnDeliveryManPgUp;
        private GUIControl.ImageButton imgBtnDelMan1;
        private GUIControl.ImageButton imgBtnDelMan2;
        private GUIControl.ImageButton imgBtnDelMan3;
        private GUIControl.ImageButton imgBtnDelMan4;
        private GUIControl.ImageButton imgBtnDelMan7;
        private GUIControl.ImageButton imgBtnDelMan5;
        private GUIControl.ImageButton imgBtnDelMan8;
        private GUIControl.ImageButton imgBtnDelMan6;
        private System.Windows.Forms.PictureBox pictureBoxBgSearchDMan;
        private System.Windows.Forms.TextBox tbAddress1;
        private GUIControl.ImageButton imgBtnSearchByAddr;
        private TRControls.TRNinePatchImageButton imgBtnNotRecovered;
        private TRControls.TRNinePatchImageButton imgBtnPrint;
        private System.Windows.Forms.Label labelDeliPage;
        private System.Windows.Forms.Label labelDeliM;
        private System.Windows.Forms.Label labelChecked;
    }
}
