namespace QUADARIO.CydeNia.App
{
    partial class FormSalesStatusByDate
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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewOrderGoods = new System.Windows.Forms.ListView();
            this.panelScroll = new System.Windows.Forms.Panel();
            this.imgBtnLVPgUp = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnLVPgDn = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panelSumMidHeader = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblSalesCache = new System.Windows.Forms.Label();
            this.panelSummeryBack = new System.Windows.Forms.Panel();
            this.panelLine5 = new System.Windows.Forms.Panel();
            this.lblSalesCount = new System.Windows.Forms.Label();
            this.panelLine4 = new System.Windows.Forms.Panel();
            this.panelLine3 = new System.Windows.Forms.Panel();
            this.panelLine2 = new System.Windows.Forms.Panel();
            this.panelLine1 = new System.Windows.Forms.Panel();
            this.lblSalesSummary = new System.Windows.Forms.Label();
            this.lblSalesDate = new System.Windows.Forms.Label();
            this.lblSalesPrepaid = new System.Windows.Forms.Label();
            this.lblSalesCard = new System.Windows.Forms.Label();
            this.panelTotalSalesCloseHead = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.imgBtnClose = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.m_btnRePrintSalesClose = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.labelDiscount = new System.Windows.Forms.Label();
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.m_strSubTitle = new System.Windows.Forms.Label();
            this.buttonPrintSalesCloseAll = new TRControls.TRNinePatchImageButtonWithImage();
            this.buttonPrintSalesCloseShop = new TRControls.TRNinePatchImageButtonWithImage();
            this.buttonPrintSalesCloseDelivery = new TRControls.TRNinePatchImageButtonWithImage();
            this.panelScroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnLVPgUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnLVPgDn)).BeginInit();
            this.panelSumMidHeader.SuspendLayout();
            this.panelSummeryBack.SuspendLayout();
            this.panelTotalSalesCloseHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnRePrintSalesClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPrintSalesCloseAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPrintSalesCloseShop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPrintSalesCloseDelivery)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewOrderGoods
            // 
            this.listViewOrderGoods.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewOrderGoods.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.listViewOrderGoods.FullRowSelect = true;
            this.listViewOrderGoods.GridLines = true;
            this.listViewOrderGoods.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewOrderGoods.HideSelection = false;
            this.listViewOrderGoods.Location = new System.Drawing.Point(12, 161);
            this.listViewOrderGoods.MultiSelect = false;
            this.listViewOrderGoods.Name = "listViewOrderGoods";
            this.listViewOrderGoods.Size = new System.Drawing.Size(624, 384);
            this.listViewOrderGoods.TabIndex = 219;
            this.listViewOrderGoods.UseCompatibleStateImageBehavior = false;
            this.listViewOrderGoods.View = System.Windows.Forms.View.Details;
            // 
            // panelScroll
            // 
            this.panelScroll.Controls.Add(this.imgBtnLVPgUp);
            this.panelScroll.Controls.Add(this.imgBtnLVPgDn);
            this.panelScroll.Location = new System.Drawing.Point(636, 161);
            this.panelScroll.Name = "panelScroll";
            this.panelScroll.Size = new System.Drawing.Size(85, 384);
            this.panelScroll.TabIndex = 222;
            this.panelScroll.Paint += new System.Windows.Forms.PaintEventHandler(this.panelScroll_Paint);
            // 
            // imgBtnLVPgUp
            // 
            this.imgBtnLVPgUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnLVPgUp.DownImage = null;
            this.imgBtnLVPgUp.HoverImage = null;
            this.imgBtnLVPgUp.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnLVPgUp.Location = new System.Drawing.Point(8, 119);
            this.imgBtnLVPgUp.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnLVPgUp.Name = "imgBtnLVPgUp";
            this.imgBtnLVPgUp.NormalImage = null;
            this.imgBtnLVPgUp.Size = new System.Drawing.Size(69, 81);
            this.imgBtnLVPgUp.TabIndex = 5;
            this.imgBtnLVPgUp.TabStop = false;
            this.imgBtnLVPgUp.Click += new System.EventHandler(this.imgBtnLVPgUp_Click);
            // 
            // imgBtnLVPgDn
            // 
            this.imgBtnLVPgDn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnLVPgDn.DownImage = null;
            this.imgBtnLVPgDn.HoverImage = null;
            this.imgBtnLVPgDn.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnLVPgDn.Location = new System.Drawing.Point(8, 206);
            this.imgBtnLVPgDn.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnLVPgDn.Name = "imgBtnLVPgDn";
            this.imgBtnLVPgDn.NormalImage = null;
            this.imgBtnLVPgDn.Size = new System.Drawing.Size(69, 81);
            this.imgBtnLVPgDn.TabIndex = 5;
            this.imgBtnLVPgDn.TabStop = false;
            this.imgBtnLVPgDn.Click += new System.EventHandler(this.imgBtnLVPgDn_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(216, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 19);
            this.label11.TabIndex = 0;
            this.label11.Text = "상품명";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(12, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 19);
            this.label6.TabIndex = 0;
            this.label6.Text = "번호";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(432, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 19);
            this.label7.TabIndex = 0;
            this.label7.Text = "품목건수";
            // 
            // panelSumMidHeader
            // 
            this.panelSumMidHeader.Controls.Add(this.label11);
            this.panelSumMidHeader.Controls.Add(this.label6);
            this.panelSumMidHeader.Controls.Add(this.label7);
            this.panelSumMidHeader.Controls.Add(this.label8);
            this.panelSumMidHeader.Location = new System.Drawing.Point(12, 115);
            this.panelSumMidHeader.Name = "panelSumMidHeader";
            this.panelSumMidHeader.Size = new System.Drawing.Size(710, 45);
            this.panelSumMidHeader.TabIndex = 217;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(561, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 19);
            this.label8.TabIndex = 0;
            this.label8.Text = "금액";
            // 
            // lblSalesCache
            // 
            this.lblSalesCache.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblSalesCache.ForeColor = System.Drawing.Color.White;
            this.lblSalesCache.Location = new System.Drawing.Point(219, 3);
            this.lblSalesCache.Name = "lblSalesCache";
            this.lblSalesCache.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSalesCache.Size = new System.Drawing.Size(109, 53);
            this.lblSalesCache.TabIndex = 0;
            this.lblSalesCache.Text = "현금";
            this.lblSalesCache.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSalesCache.Click += new System.EventHandler(this.lblSalesCache_Click);
            // 
            // panelSummeryBack
            // 
            this.panelSummeryBack.Controls.Add(this.panelLine5);
            this.panelSummeryBack.Controls.Add(this.lblSalesCount);
            this.panelSummeryBack.Controls.Add(this.panelLine4);
            this.panelSummeryBack.Controls.Add(this.panelLine3);
            this.panelSummeryBack.Controls.Add(this.panelLine2);
            this.panelSummeryBack.Controls.Add(this.panelLine1);
            this.panelSummeryBack.Controls.Add(this.lblSalesSummary);
            this.panelSummeryBack.Controls.Add(this.lblSalesDate);
            this.panelSummeryBack.Controls.Add(this.lblSalesCache);
            this.panelSummeryBack.Controls.Add(this.lblSalesPrepaid);
            this.panelSummeryBack.Controls.Add(this.lblSalesCard);
            this.panelSummeryBack.Location = new System.Drawing.Point(12, 56);
            this.panelSummeryBack.Name = "panelSummeryBack";
            this.panelSummeryBack.Size = new System.Drawing.Size(710, 62);
            this.panelSummeryBack.TabIndex = 218;
            // 
            // panelLine5
            // 
            this.panelLine5.Location = new System.Drawing.Point(563, 0);
            this.panelLine5.Name = "panelLine5";
            this.panelLine5.Size = new System.Drawing.Size(1, 85);
            this.panelLine5.TabIndex = 218;
            // 
            // lblSalesCount
            // 
            this.lblSalesCount.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblSalesCount.ForeColor = System.Drawing.Color.White;
            this.lblSalesCount.Location = new System.Drawing.Point(114, 3);
            this.lblSalesCount.Name = "lblSalesCount";
            this.lblSalesCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSalesCount.Size = new System.Drawing.Size(99, 53);
            this.lblSalesCount.TabIndex = 219;
            this.lblSalesCount.Text = "매출건수";
            this.lblSalesCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSalesCount.Click += new System.EventHandler(this.lblSalesCount_Click);
            // 
            // panelLine4
            // 
            this.panelLine4.Location = new System.Drawing.Point(448, 0);
            this.panelLine4.Name = "panelLine4";
            this.panelLine4.Size = new System.Drawing.Size(1, 85);
            this.panelLine4.TabIndex = 218;
            // 
            // panelLine3
            // 
            this.panelLine3.Location = new System.Drawing.Point(333, 0);
            this.panelLine3.Name = "panelLine3";
            this.panelLine3.Size = new System.Drawing.Size(1, 85);
            this.panelLine3.TabIndex = 218;
            // 
            // panelLine2
            // 
            this.panelLine2.Location = new System.Drawing.Point(218, 0);
            this.panelLine2.Name = "panelLine2";
            this.panelLine2.Size = new System.Drawing.Size(1, 85);
            this.panelLine2.TabIndex = 218;
            // 
            // panelLine1
            // 
            this.panelLine1.Location = new System.Drawing.Point(113, 0);
            this.panelLine1.Name = "panelLine1";
            this.panelLine1.Size = new System.Drawing.Size(1, 85);
            this.panelLine1.TabIndex = 217;
            // 
            // lblSalesSummary
            // 
            this.lblSalesSummary.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblSalesSummary.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblSalesSummary.Location = new System.Drawing.Point(570, 3);
            this.lblSalesSummary.Name = "lblSalesSummary";
            this.lblSalesSummary.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSalesSummary.Size = new System.Drawing.Size(125, 53);
            this.lblSalesSummary.TabIndex = 0;
            this.lblSalesSummary.Text = "합계";
            this.lblSalesSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSalesDate
            // 
            this.lblSalesDate.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblSalesDate.ForeColor = System.Drawing.Color.White;
            this.lblSalesDate.Location = new System.Drawing.Point(3, 3);
            this.lblSalesDate.Name = "lblSalesDate";
            this.lblSalesDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSalesDate.Size = new System.Drawing.Size(110, 45);
            this.lblSalesDate.TabIndex = 0;
            this.lblSalesDate.Text = "날짜";
            this.lblSalesDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSalesPrepaid
            // 
            this.lblSalesPrepaid.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblSalesPrepaid.ForeColor = System.Drawing.Color.White;
            this.lblSalesPrepaid.Location = new System.Drawing.Point(449, 3);
            this.lblSalesPrepaid.Name = "lblSalesPrepaid";
            this.lblSalesPrepaid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSalesPrepaid.Size = new System.Drawing.Size(109, 53);
            this.lblSalesPrepaid.TabIndex = 0;
            this.lblSalesPrepaid.Text = "선결제";
            this.lblSalesPrepaid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSalesPrepaid.Click += new System.EventHandler(this.lblSalesPrepaid_Click);
            this.lblSalesPrepaid.DoubleClick += new System.EventHandler(this.lblSalesPrepaid_DoubleClick);
            // 
            // lblSalesCard
            // 
            this.lblSalesCard.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblSalesCard.ForeColor = System.Drawing.Color.White;
            this.lblSalesCard.Location = new System.Drawing.Point(334, 3);
            this.lblSalesCard.Name = "lblSalesCard";
            this.lblSalesCard.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSalesCard.Size = new System.Drawing.Size(109, 53);
            this.lblSalesCard.TabIndex = 0;
            this.lblSalesCard.Text = "카드";
            this.lblSalesCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSalesCard.Click += new System.EventHandler(this.lblSalesCard_Click);
            // 
            // panelTotalSalesCloseHead
            // 
            this.panelTotalSalesCloseHead.Controls.Add(this.label1);
            this.panelTotalSalesCloseHead.Controls.Add(this.label12);
            this.panelTotalSalesCloseHead.Controls.Add(this.label14);
            this.panelTotalSalesCloseHead.Controls.Add(this.label15);
            this.panelTotalSalesCloseHead.Controls.Add(this.label16);
            this.panelTotalSalesCloseHead.Controls.Add(this.label17);
            this.panelTotalSalesCloseHead.Location = new System.Drawing.Point(12, 12);
            this.panelTotalSalesCloseHead.Name = "panelTotalSalesCloseHead";
            this.panelTotalSalesCloseHead.Size = new System.Drawing.Size(710, 44);
            this.panelTotalSalesCloseHead.TabIndex = 220;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(135, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "매출건수";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(596, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 19);
            this.label12.TabIndex = 0;
            this.label12.Text = "총매출액";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(32, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 19);
            this.label14.TabIndex = 0;
            this.label14.Text = "날짜";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(473, 13);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 19);
            this.label15.TabIndex = 0;
            this.label15.Text = "선결제";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(276, 13);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(37, 19);
            this.label16.TabIndex = 0;
            this.label16.Text = "현금";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(382, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 19);
            this.label17.TabIndex = 0;
            this.label17.Text = "카드";
            // 
            // imgBtnClose
            // 
            this.imgBtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.imgBtnClose.DownImage = null;
            this.imgBtnClose.HoverImage = null;
            this.imgBtnClose.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnClose.Location = new System.Drawing.Point(620, 557);
            this.imgBtnClose.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnClose.Name = "imgBtnClose";
            this.imgBtnClose.NormalImage = null;
            this.imgBtnClose.Size = new System.Drawing.Size(101, 60);
            this.imgBtnClose.TabIndex = 45;
            this.imgBtnClose.TabStop = false;
            this.imgBtnClose.Click += new System.EventHandler(this.imgBtnClose_Click);
            // 
            // m_btnRePrintSalesClose
            // 
            this.m_btnRePrintSalesClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnRePrintSalesClose.DownImage = null;
            this.m_btnRePrintSalesClose.HoverImage = null;
            this.m_btnRePrintSalesClose.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_btnRePrintSalesClose.Location = new System.Drawing.Point(12, 557);
            this.m_btnRePrintSalesClose.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_btnRePrintSalesClose.Name = "m_btnRePrintSalesClose";
            this.m_btnRePrintSalesClose.NormalImage = null;
            this.m_btnRePrintSalesClose.Size = new System.Drawing.Size(114, 60);
            this.m_btnRePrintSalesClose.TabIndex = 224;
            this.m_btnRePrintSalesClose.TabStop = false;
            this.m_btnRePrintSalesClose.Visible = false;
            this.m_btnRePrintSalesClose.Click += new System.EventHandler(this.m_btnRePrintSalesClose_Click_1);
            // 
            // labelDiscount
            // 
            this.labelDiscount.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelDiscount.ForeColor = System.Drawing.Color.White;
            this.labelDiscount.Location = new System.Drawing.Point(426, 557);
            this.labelDiscount.Name = "labelDiscount";
            this.labelDiscount.Size = new System.Drawing.Size(178, 19);
            this.labelDiscount.TabIndex = 0;
            this.labelDiscount.Text = "할인한 금액 : 0원";
            this.labelDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDiscount.Visible = false;
            // 
            // toolTipInfo
            // 
            this.toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // m_strSubTitle
            // 
            this.m_strSubTitle.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_strSubTitle.ForeColor = System.Drawing.Color.White;
            this.m_strSubTitle.Location = new System.Drawing.Point(219, 585);
            this.m_strSubTitle.Name = "m_strSubTitle";
            this.m_strSubTitle.Size = new System.Drawing.Size(373, 22);
            this.m_strSubTitle.TabIndex = 225;
            this.m_strSubTitle.Text = "서브 타이틀";
            this.m_strSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_strSubTitle.Visible = false;
            // 
            // buttonPrintSalesCloseAll
            // 
            this.buttonPrintSalesCloseAll.Checked = false;
            this.buttonPrintSalesCloseAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonPrintSalesCloseAll.DisabledImage = null;
            this.buttonPrintSalesCloseAll.DownImage = null;
            this.buttonPrintSalesCloseAll.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonPrintSalesCloseAll.ForeColor = System.Drawing.Color.White;
            this.buttonPrintSalesCloseAll.HoverImage = null;
            this.buttonPrintSalesCloseAll.ImageButton = null;
            this.buttonPrintSalesCloseAll.ImageButtonBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.buttonPrintSalesCloseAll.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonPrintSalesCloseAll.InitialBounds = new System.Drawing.Rectangle(395, 483, 93, 47);
            this.buttonPrintSalesCloseAll.Location = new System.Drawing.Point(15, 557);
            this.buttonPrintSalesCloseAll.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonPrintSalesCloseAll.Name = "buttonPrintSalesCloseAll";
            this.buttonPrintSalesCloseAll.NormalImage = null;
            this.buttonPrintSalesCloseAll.Size = new System.Drawing.Size(63, 60);
            this.buttonPrintSalesCloseAll.TabIndex = 226;
            this.buttonPrintSalesCloseAll.TabStop = false;
            this.buttonPrintSalesCloseAll.Text = "인쇄";
            this.buttonPrintSalesCloseAll.TextMarginX = 0;
            this.buttonPrintSalesCloseAll.TextMarginY = 0;
            this.buttonPrintSalesCloseAll.Click += new System.EventHandler(this.buttonPrintSalesCloseAll_Click);
            // 
            // buttonPrintSalesCloseShop
            // 
            this.buttonPrintSalesCloseShop.Checked = false;
            this.buttonPrintSalesCloseShop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonPrintSalesCloseShop.DisabledImage = null;
            this.buttonPrintSalesCloseShop.DownImage = null;
            this.buttonPrintSalesCloseShop.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonPrintSalesCloseShop.ForeColor = System.Drawing.Color.White;
            this.buttonPrintSalesCloseShop.HoverImage = null;
            this.buttonPrintSalesCloseShop.ImageButton = null;
            this.buttonPrintSalesCloseShop.ImageButtonBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.buttonPrintSalesCloseShop.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonPrintSalesCloseShop.InitialBounds = new System.Drawing.Rectangle(395, 483, 93, 47);
            this.buttonPrintSalesCloseShop.Location = new System.Drawing.Point(84, 557);
            this.buttonPrintSalesCloseShop.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonPrintSalesCloseShop.Name = "buttonPrintSalesCloseShop";
            this.buttonPrintSalesCloseShop.NormalImage = null;
            this.buttonPrintSalesCloseShop.Size = new System.Drawing.Size(63, 60);
            this.buttonPrintSalesCloseShop.TabIndex = 227;
            this.buttonPrintSalesCloseShop.TabStop = false;
            this.buttonPrintSalesCloseShop.Text = "인쇄(매장)";
            this.buttonPrintSalesCloseShop.TextMarginX = 0;
            this.buttonPrintSalesCloseShop.TextMarginY = 0;
            this.buttonPrintSalesCloseShop.Click += new System.EventHandler(this.buttonPrintSalesCloseShop_Click);
            // 
            // buttonPrintSalesCloseDelivery
            // 
            this.buttonPrintSalesCloseDelivery.Checked = false;
            this.buttonPrintSalesCloseDelivery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonPrintSalesCloseDelivery.DisabledImage = null;
            this.buttonPrintSalesCloseDelivery.DownImage = null;
            this.buttonPrintSalesCloseDelivery.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonPrintSalesCloseDelivery.ForeColor = System.Drawing.Color.White;
            this.buttonPrintSalesCloseDelivery.HoverImage = null;
            this.buttonPrintSalesCloseDelivery.ImageButton = null;
            this.buttonPrintSalesCloseDelivery.ImageButtonBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.buttonPrintSalesCloseDelivery.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonPrintSalesCloseDelivery.InitialBounds = new System.Drawing.Rectangle(395, 483, 93, 47);
            this.buttonPrintSalesCloseDelivery.Location = new System.Drawing.Point(153, 557);
            this.buttonPrintSalesCloseDelivery.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonPrintSalesCloseDelivery.Name = "buttonPrintSalesCloseDelivery";
            this.buttonPrintSalesCloseDelivery.NormalImage = null;
            this.buttonPrintSalesCloseDelivery.Size = new System.Drawing.Size(63, 60);
            this.buttonPrintSalesCloseDelivery.TabIndex = 228;
            this.buttonPrintSalesCloseDelivery.TabStop = false;
            this.buttonPrintSalesCloseDelivery.Text = "인쇄(배달)";
            this.buttonPrintSalesCloseDelivery.TextMarginX = 0;
            this.buttonPrintSalesCloseDelivery.TextMarginY = 0;
            this.buttonPrintSalesCloseDelivery.Click += new System.EventHandler(this.buttonPrintSalesCloseDelivery_Click);
            // 
            // FormSalesStatusByDate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.imgBtnClose;
            this.ClientSize = new System.Drawing.Size(739, 634);
            this.Controls.Add(this.buttonPrintSalesCloseDelivery);
            this.Controls.Add(this.buttonPrintSalesCloseShop);
            this.Controls.Add(this.buttonPrintSalesCloseAll);
            this.Controls.Add(this.m_strSubTitle);
            this.Controls.Add(this.m_btnRePrintSalesClose);
            this.Controls.Add(this.listViewOrderGoods);
            this.Controls.Add(this.labelDiscount);
            this.Controls.Add(this.panelScroll);
            this.Controls.Add(this.panelSumMidHeader);
            this.Controls.Add(this.panelSummeryBack);
            this.Controls.Add(this.panelTotalSalesCloseHead);
            this.Controls.Add(this.imgBtnClose);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSalesStatusByDate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "주문내역 보기";
            this.Load += new System.EventHandler(this.FormDeliveryDetail_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormDeliveryDetail_Paint);
            this.panelScroll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnLVPgUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnLVPgDn)).EndInit();
            this.panelSumMidHeader.ResumeLayout(false);
            this.panelSumMidHeader.PerformLayout();
            this.panelSummeryBack.ResumeLayout(false);
            this.panelTotalSalesCloseHead.ResumeLayout(false);
            this.panelTotalSalesCloseHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnRePrintSalesClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPrintSalesCloseAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPrintSalesCloseShop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPrintSalesCloseDelivery)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private QUADARIO.CydeNia.App.GUIControl.ImageButton imgBtnClose;
        private System.Windows.Forms.ListView listViewOrderGoods;
        private QUADARIO.CydeNia.App.GUIControl.ImageButton imgBtnLVPgDn;
        private System.Windows.Forms.Panel panelScroll;
        private QUADARIO.CydeNia.App.GUIControl.ImageButton imgBtnLVPgUp;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panelSumMidHeader;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblSalesCache;
        private System.Windows.Forms.Panel panelSummeryBack;
        private System.Windows.Forms.Panel panelLine4;
        private System.Windows.Forms.Panel panelLine3;
        private System.Windows.Forms.Panel panelLine2;
        private System.Windows.Forms.Panel panelLine1;
        private System.Windows.Forms.Panel panelLine5;
        private System.Windows.Forms.Label lblSalesSummary;
        private System.Windows.Forms.Label lblSalesDate;
        private System.Windows.Forms.Label lblSalesPrepaid;
        private System.Windows.Forms.Label lblSalesCard;
        private System.Windows.Forms.Panel panelTotalSalesCloseHead;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSalesCount;
        private QUADARIO.CydeNia.App.GUIControl.ImageButton m_btnRePrintSalesClose;
        private System.Windows.Forms.Label labelDiscount;
        private System.Windows.Forms.ToolTip toolTipInfo;
        private System.Windows.Forms.Label m_strSubTitle;
        private TRControls.TRNinePatchImageButtonWithImage buttonPrintSalesCloseAll;
        private TRControls.TRNinePatchImageButtonWithImage buttonPrintSalesCloseShop;
        private TRControls.TRNinePatchImageButtonWithImage buttonPrintSalesCloseDelivery;
    }
}
