namespace MELTETIX.ModooPos.App.ui.main
{
    partial class FormMainOrderList
    {
        #region Windows Form 디자이너에서 생성한 코드
#pragma warning disable CS8618
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 콘텐츠를 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "0107-D0008", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(255, 255, 253), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "0107-D0008", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(255, 255, 253), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "010-1234-5678", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(255, 255, 253), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "01-17 10:33", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(255, 255, 253), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "55,000", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(255, 255, 253), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "대기", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(255, 255, 253), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "홍길동", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(255, 255, 253), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "0107-D0009", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(130, 164, 191), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "0107-D009", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(130, 164, 191), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "010-1234-5678", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(130, 164, 191), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "01-07 10:25", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(130, 164, 191), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "35,000", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(130, 164, 191), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "대기", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(130, 164, 191), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "홍배달", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(130, 164, 191), new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129))))}, -1);
            imageListOrderDelivery = new System.Windows.Forms.ImageList(components);
            imageListOrderShop = new System.Windows.Forms.ImageList(components);
            this.panelKiosk = new System.Windows.Forms.Panel();
            this.panelTogo = new System.Windows.Forms.Panel();
            this.panelDelivery = new System.Windows.Forms.Panel();
            this.panelBackDMan = new System.Windows.Forms.Panel();
            this.buttonOrderDeliveryPageEnd = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderDeliveryPageHome = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderDeliveryPgUp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderDeliveryPgDn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.lblOrderDeliveryListHeader8 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.lblOrderDeliveryListHeader1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lblOrderDeliveryListHeader2 = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.lblOrderDeliveryListHeader6 = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.lblOrderDeliveryListHeader3 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.lblOrderDeliveryListHeader5 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.lblOrderDeliveryListHeader4 = new System.Windows.Forms.Label();
            this.picOderlistHeader = new System.Windows.Forms.PictureBox();
            this.listViewOrderDelivery = new System.Windows.Forms.ListView();
            this.columnHeaderDummy = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripDeliveryOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOrderModify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOrderCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeliveryCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOrderComplete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDeliverySheet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrintDeliveryOrderSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrintReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDeliveryHeader = new TRControls.TRNinePatchPanel();
            this.buttonDeliverListViewMode = new MELTETIX.Library.UIControls.control.ColorButton();
            this.imageTextButtonDeliveryOrderDone = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.imageTextButtonDeliveryOrderAll = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.imageTextButtonDeliveryOrderInProgress = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.btnRecoveryPlate = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelDeliveryOderPage = new System.Windows.Forms.Label();
            this.panelAll = new System.Windows.Forms.Panel();
            this.btnMoneyChange = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelShop = new System.Windows.Forms.Panel();
            this.labelShopOrderPage = new System.Windows.Forms.Label();
            this.panelHeaderShopListView = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox32 = new System.Windows.Forms.PictureBox();
            this.panelShopListViewPage = new System.Windows.Forms.Panel();
            this.buttonOrderShopPageEnd = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderShopPageHome = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderShopPgUp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderShopPgDn = new MELTETIX.Library.UIControls.control.ColorButton();
            this.ctrlShopTable = new MELTETIX.ModooPos.App.ui.control.ShopTableControl();
            this.listViewOrderShop = new System.Windows.Forms.ListView();
            this.columnShopHeaderDummy = new System.Windows.Forms.ColumnHeader();
            this.columnShopHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnShopHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnShopHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnShopHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnShopHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnShopHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnShopHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnShopHeader8 = new System.Windows.Forms.ColumnHeader();
            this.panelShopHeader = new TRControls.TRNinePatchPanel();
            this.buttonDisplayTableDuration = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.imageTextButtonShopOrderTogo = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.imageTextButtonShopOrderTable = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.imageTextButtonShopOrderDone = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.imageButtonCouponOrder = new MELTETIX.Library.UIControls.control.ColorButton();
            this.imageButtonPackageOrder = new MELTETIX.Library.UIControls.control.ColorButton();
            this.btnNextFloor = new MELTETIX.Library.UIControls.control.ColorButton();
            this.btnPrevFloor = new MELTETIX.Library.UIControls.control.ColorButton();
            this.imageButtonShopTableMerge = new MELTETIX.Library.UIControls.control.ColorButton();
            this.lblFloor = new System.Windows.Forms.Label();
            this.imageButtonShopTableMove = new MELTETIX.Library.UIControls.control.ColorButton();
            this.btnDelivery = new MELTETIX.Library.UIControls.control.ColorButton();
            this.btnManager = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderDelivery = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDetailsOfSales = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderTogo = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderModeAll = new MELTETIX.Library.UIControls.control.ColorButton2Line();
            this.buttonOrderModeTable = new MELTETIX.Library.UIControls.control.ColorButton2Line();
            this.buttonOrderModeDelivery = new MELTETIX.Library.UIControls.control.ColorButton2Line();
            this.buttonOrderModeTogo = new MELTETIX.Library.UIControls.control.ColorButton2Line();
            this.buttonOrderModeKiosk = new MELTETIX.Library.UIControls.control.ColorButton2Line();
            this.buttonOrderShop = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelDelivery.SuspendLayout();
            this.panelBackDMan.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOderlistHeader)).BeginInit();
            this.contextMenuStripDeliveryOrder.SuspendLayout();
            this.panelDeliveryHeader.SuspendLayout();
            this.panelShop.SuspendLayout();
            this.panelHeaderShopListView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).BeginInit();
            this.panelShopListViewPage.SuspendLayout();
            this.panelShopHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListOrderDelivery
            // 
            imageListOrderDelivery.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            imageListOrderDelivery.ImageSize = new System.Drawing.Size(1, 54);
            imageListOrderDelivery.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListOrderShop
            // 
            imageListOrderShop.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            imageListOrderShop.ImageSize = new System.Drawing.Size(1, 54);
            imageListOrderShop.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelKiosk
            // 
            this.panelKiosk.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelKiosk.BackColor = System.Drawing.Color.FromArgb(41, 52, 66);
            this.panelKiosk.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F);
            this.panelKiosk.Location = new System.Drawing.Point(0, 58);
            this.panelKiosk.Name = "panelKiosk";
            this.panelKiosk.Size = new System.Drawing.Size(1007, 596);
            this.panelKiosk.TabIndex = 38;
            // 
            // panelTogo
            // 
            this.panelTogo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTogo.BackColor = System.Drawing.Color.FromArgb(41, 52, 66);
            this.panelTogo.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F);
            this.panelTogo.Location = new System.Drawing.Point(0, 58);
            this.panelTogo.Name = "panelTogo";
            this.panelTogo.Size = new System.Drawing.Size(1007, 596);
            this.panelTogo.TabIndex = 38;
            // 
            // panelDelivery
            // 
            this.panelDelivery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDelivery.BackColor = System.Drawing.Color.FromArgb(41, 52, 66);
            this.panelDelivery.Controls.Add(this.panelBackDMan);
            this.panelDelivery.Controls.Add(this.panelHeader);
            this.panelDelivery.Controls.Add(this.listViewOrderDelivery);
            this.panelDelivery.Controls.Add(this.panelDeliveryHeader);
            this.panelDelivery.Controls.Add(this.labelDeliveryOderPage);
            this.panelDelivery.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F);
            this.panelDelivery.Location = new System.Drawing.Point(0, 58);
            this.panelDelivery.Name = "panelDelivery";
            this.panelDelivery.Size = new System.Drawing.Size(1007, 596);
            this.panelDelivery.TabIndex = 38;
            // 
            // panelBackDMan
            // 
            this.panelBackDMan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBackDMan.Controls.Add(this.buttonOrderDeliveryPageEnd);
            this.panelBackDMan.Controls.Add(this.buttonOrderDeliveryPageHome);
            this.panelBackDMan.Controls.Add(this.buttonOrderDeliveryPgUp);
            this.panelBackDMan.Controls.Add(this.buttonOrderDeliveryPgDn);
            this.panelBackDMan.Location = new System.Drawing.Point(963, 57);
            this.panelBackDMan.Name = "panelBackDMan";
            this.panelBackDMan.Size = new System.Drawing.Size(44, 540);
            this.panelBackDMan.TabIndex = 29;
            // 
            // buttonOrderDeliveryPageEnd
            // 
            this.buttonOrderDeliveryPageEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderDeliveryPageEnd.BackColor = System.Drawing.Color.FromArgb(182, 188, 196);
            this.buttonOrderDeliveryPageEnd.BorderWidth = 1;
            this.buttonOrderDeliveryPageEnd.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPageEnd.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderDeliveryPageEnd.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderDeliveryPageEnd.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPageEnd.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderDeliveryPageEnd.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderDeliveryPageEnd.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonOrderDeliveryPageEnd.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPageEnd.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderDeliveryPageEnd.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderDeliveryPageEnd.Location = new System.Drawing.Point(1, 465);
            this.buttonOrderDeliveryPageEnd.Name = "buttonOrderDeliveryPageEnd";
            this.buttonOrderDeliveryPageEnd.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPageEnd.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderDeliveryPageEnd.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderDeliveryPageEnd.RoundBottomLeft = 0;
            this.buttonOrderDeliveryPageEnd.RoundBottomRight = 0;
            this.buttonOrderDeliveryPageEnd.RoundTopLeft = 0;
            this.buttonOrderDeliveryPageEnd.RoundTopRight = 0;
            this.buttonOrderDeliveryPageEnd.Selected = false;
            this.buttonOrderDeliveryPageEnd.Size = new System.Drawing.Size(42, 74);
            this.buttonOrderDeliveryPageEnd.TabIndex = 29;
            this.buttonOrderDeliveryPageEnd.TabStop = false;
            this.buttonOrderDeliveryPageEnd.Text = "▼\r\n￣";
            this.buttonOrderDeliveryPageEnd.UseRound = false;
            this.buttonOrderDeliveryPageEnd.UseVisualStyleBackColor = false;
            this.buttonOrderDeliveryPageEnd.Click += new System.EventHandler(this.buttonOrderDeliveryPageEnd_Click);
            // 
            // buttonOrderDeliveryPageHome
            // 
            this.buttonOrderDeliveryPageHome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderDeliveryPageHome.BackColor = System.Drawing.Color.FromArgb(182, 188, 196);
            this.buttonOrderDeliveryPageHome.BorderWidth = 1;
            this.buttonOrderDeliveryPageHome.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPageHome.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderDeliveryPageHome.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderDeliveryPageHome.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPageHome.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderDeliveryPageHome.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderDeliveryPageHome.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonOrderDeliveryPageHome.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPageHome.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderDeliveryPageHome.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderDeliveryPageHome.Location = new System.Drawing.Point(1, 0);
            this.buttonOrderDeliveryPageHome.Name = "buttonOrderDeliveryPageHome";
            this.buttonOrderDeliveryPageHome.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPageHome.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderDeliveryPageHome.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderDeliveryPageHome.RoundBottomLeft = 0;
            this.buttonOrderDeliveryPageHome.RoundBottomRight = 0;
            this.buttonOrderDeliveryPageHome.RoundTopLeft = 0;
            this.buttonOrderDeliveryPageHome.RoundTopRight = 0;
            this.buttonOrderDeliveryPageHome.Selected = false;
            this.buttonOrderDeliveryPageHome.Size = new System.Drawing.Size(42, 74);
            this.buttonOrderDeliveryPageHome.TabIndex = 28;
            this.buttonOrderDeliveryPageHome.TabStop = false;
            this.buttonOrderDeliveryPageHome.Text = "＿\r\n▲";
            this.buttonOrderDeliveryPageHome.UseRound = false;
            this.buttonOrderDeliveryPageHome.UseVisualStyleBackColor = false;
            this.buttonOrderDeliveryPageHome.Click += new System.EventHandler(this.buttonOrderDeliveryPageHome_Click);
            // 
            // buttonOrderDeliveryPgUp
            // 
            this.buttonOrderDeliveryPgUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderDeliveryPgUp.BackColor = System.Drawing.Color.FromArgb(182, 188, 196);
            this.buttonOrderDeliveryPgUp.BorderWidth = 1;
            this.buttonOrderDeliveryPgUp.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPgUp.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderDeliveryPgUp.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderDeliveryPgUp.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPgUp.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderDeliveryPgUp.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderDeliveryPgUp.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonOrderDeliveryPgUp.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPgUp.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderDeliveryPgUp.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderDeliveryPgUp.Location = new System.Drawing.Point(1, 75);
            this.buttonOrderDeliveryPgUp.Name = "buttonOrderDeliveryPgUp";
            this.buttonOrderDeliveryPgUp.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPgUp.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderDeliveryPgUp.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderDeliveryPgUp.RoundBottomLeft = 0;
            this.buttonOrderDeliveryPgUp.RoundBottomRight = 0;
            this.buttonOrderDeliveryPgUp.RoundTopLeft = 0;
            this.buttonOrderDeliveryPgUp.RoundTopRight = 0;
            this.buttonOrderDeliveryPgUp.Selected = false;
            this.buttonOrderDeliveryPgUp.Size = new System.Drawing.Size(42, 194);
            this.buttonOrderDeliveryPgUp.TabIndex = 27;
            this.buttonOrderDeliveryPgUp.TabStop = false;
            this.buttonOrderDeliveryPgUp.Text = "▲";
            this.buttonOrderDeliveryPgUp.UseRound = false;
            this.buttonOrderDeliveryPgUp.UseVisualStyleBackColor = false;
            this.buttonOrderDeliveryPgUp.Click += new System.EventHandler(this.buttonOrderDeliveryPgUp_Click);
            // 
            // buttonOrderDeliveryPgDn
            // 
            this.buttonOrderDeliveryPgDn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderDeliveryPgDn.BackColor = System.Drawing.Color.FromArgb(182, 188, 196);
            this.buttonOrderDeliveryPgDn.BorderWidth = 1;
            this.buttonOrderDeliveryPgDn.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPgDn.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderDeliveryPgDn.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderDeliveryPgDn.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPgDn.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderDeliveryPgDn.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderDeliveryPgDn.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonOrderDeliveryPgDn.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPgDn.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderDeliveryPgDn.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderDeliveryPgDn.Location = new System.Drawing.Point(1, 270);
            this.buttonOrderDeliveryPgDn.Name = "buttonOrderDeliveryPgDn";
            this.buttonOrderDeliveryPgDn.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderDeliveryPgDn.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderDeliveryPgDn.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderDeliveryPgDn.RoundBottomLeft = 0;
            this.buttonOrderDeliveryPgDn.RoundBottomRight = 0;
            this.buttonOrderDeliveryPgDn.RoundTopLeft = 0;
            this.buttonOrderDeliveryPgDn.RoundTopRight = 0;
            this.buttonOrderDeliveryPgDn.Selected = false;
            this.buttonOrderDeliveryPgDn.Size = new System.Drawing.Size(42, 194);
            this.buttonOrderDeliveryPgDn.TabIndex = 27;
            this.buttonOrderDeliveryPgDn.TabStop = false;
            this.buttonOrderDeliveryPgDn.Text = "▼";
            this.buttonOrderDeliveryPgDn.UseRound = false;
            this.buttonOrderDeliveryPgDn.UseVisualStyleBackColor = false;
            this.buttonOrderDeliveryPgDn.Click += new System.EventHandler(this.buttonOrderDeliveryPgDn_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelHeader.Controls.Add(this.label7);
            this.panelHeader.Controls.Add(this.pictureBox2);
            this.panelHeader.Controls.Add(this.pictureBox21);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.Controls.Add(this.pictureBox12);
            this.panelHeader.Controls.Add(this.lblOrderDeliveryListHeader8);
            this.panelHeader.Controls.Add(this.pictureBox5);
            this.panelHeader.Controls.Add(this.label4);
            this.panelHeader.Controls.Add(this.pictureBox13);
            this.panelHeader.Controls.Add(this.lblOrderDeliveryListHeader1);
            this.panelHeader.Controls.Add(this.label2);
            this.panelHeader.Controls.Add(this.pictureBox10);
            this.panelHeader.Controls.Add(this.lblOrderDeliveryListHeader2);
            this.panelHeader.Controls.Add(this.pictureBox9);
            this.panelHeader.Controls.Add(this.lblOrderDeliveryListHeader6);
            this.panelHeader.Controls.Add(this.pictureBox8);
            this.panelHeader.Controls.Add(this.lblOrderDeliveryListHeader3);
            this.panelHeader.Controls.Add(this.pictureBox7);
            this.panelHeader.Controls.Add(this.lblOrderDeliveryListHeader5);
            this.panelHeader.Controls.Add(this.pictureBox6);
            this.panelHeader.Controls.Add(this.lblOrderDeliveryListHeader4);
            this.panelHeader.Controls.Add(this.picOderlistHeader);
            this.panelHeader.Location = new System.Drawing.Point(0, 36);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(963, 21);
            this.panelHeader.TabIndex = 74;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.label7.Location = new System.Drawing.Point(929, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 17);
            this.label7.TabIndex = 89;
            this.label7.Text = "인쇄";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox2.Location = new System.Drawing.Point(926, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(1, 21);
            this.pictureBox2.TabIndex = 88;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox21
            // 
            this.pictureBox21.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox21.Location = new System.Drawing.Point(535, 1);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(1, 21);
            this.pictureBox21.TabIndex = 84;
            this.pictureBox21.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.label1.Location = new System.Drawing.Point(640, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 17);
            this.label1.TabIndex = 87;
            this.label1.Text = "메뉴";
            // 
            // pictureBox12
            // 
            this.pictureBox12.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox12.Location = new System.Drawing.Point(798, 1);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(1, 21);
            this.pictureBox12.TabIndex = 82;
            this.pictureBox12.TabStop = false;
            // 
            // lblOrderDeliveryListHeader8
            // 
            this.lblOrderDeliveryListHeader8.AutoSize = true;
            this.lblOrderDeliveryListHeader8.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOrderDeliveryListHeader8.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.lblOrderDeliveryListHeader8.Location = new System.Drawing.Point(480, 3);
            this.lblOrderDeliveryListHeader8.Name = "lblOrderDeliveryListHeader8";
            this.lblOrderDeliveryListHeader8.Size = new System.Drawing.Size(55, 15);
            this.lblOrderDeliveryListHeader8.TabIndex = 85;
            this.lblOrderDeliveryListHeader8.Text = "결제방식";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox5.Location = new System.Drawing.Point(47, 1);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(1, 21);
            this.pictureBox5.TabIndex = 75;
            this.pictureBox5.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.label4.Location = new System.Drawing.Point(862, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 17);
            this.label4.TabIndex = 74;
            this.label4.Text = "배달대행";
            // 
            // pictureBox13
            // 
            this.pictureBox13.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox13.Location = new System.Drawing.Point(858, 1);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(1, 21);
            this.pictureBox13.TabIndex = 83;
            this.pictureBox13.TabStop = false;
            // 
            // lblOrderDeliveryListHeader1
            // 
            this.lblOrderDeliveryListHeader1.AutoSize = true;
            this.lblOrderDeliveryListHeader1.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOrderDeliveryListHeader1.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.lblOrderDeliveryListHeader1.Location = new System.Drawing.Point(65, 2);
            this.lblOrderDeliveryListHeader1.Name = "lblOrderDeliveryListHeader1";
            this.lblOrderDeliveryListHeader1.Size = new System.Drawing.Size(60, 17);
            this.lblOrderDeliveryListHeader1.TabIndex = 68;
            this.lblOrderDeliveryListHeader1.Text = "주문번호";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.label2.Location = new System.Drawing.Point(766, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 17);
            this.label2.TabIndex = 73;
            this.label2.Text = "약도";
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox10.Location = new System.Drawing.Point(761, 1);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(1, 21);
            this.pictureBox10.TabIndex = 80;
            this.pictureBox10.TabStop = false;
            // 
            // lblOrderDeliveryListHeader2
            // 
            this.lblOrderDeliveryListHeader2.AutoSize = true;
            this.lblOrderDeliveryListHeader2.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOrderDeliveryListHeader2.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.lblOrderDeliveryListHeader2.Location = new System.Drawing.Point(188, 2);
            this.lblOrderDeliveryListHeader2.Name = "lblOrderDeliveryListHeader2";
            this.lblOrderDeliveryListHeader2.Size = new System.Drawing.Size(47, 17);
            this.lblOrderDeliveryListHeader2.TabIndex = 69;
            this.lblOrderDeliveryListHeader2.Text = "주문자";
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox9.Location = new System.Drawing.Point(479, 1);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(1, 21);
            this.pictureBox9.TabIndex = 79;
            this.pictureBox9.TabStop = false;
            // 
            // lblOrderDeliveryListHeader6
            // 
            this.lblOrderDeliveryListHeader6.AutoSize = true;
            this.lblOrderDeliveryListHeader6.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOrderDeliveryListHeader6.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.lblOrderDeliveryListHeader6.Location = new System.Drawing.Point(807, 2);
            this.lblOrderDeliveryListHeader6.Name = "lblOrderDeliveryListHeader6";
            this.lblOrderDeliveryListHeader6.Size = new System.Drawing.Size(47, 17);
            this.lblOrderDeliveryListHeader6.TabIndex = 73;
            this.lblOrderDeliveryListHeader6.Text = "배달원";
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox8.Location = new System.Drawing.Point(379, 1);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(1, 21);
            this.pictureBox8.TabIndex = 78;
            this.pictureBox8.TabStop = false;
            // 
            // lblOrderDeliveryListHeader3
            // 
            this.lblOrderDeliveryListHeader3.AutoSize = true;
            this.lblOrderDeliveryListHeader3.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOrderDeliveryListHeader3.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.lblOrderDeliveryListHeader3.Location = new System.Drawing.Point(299, 2);
            this.lblOrderDeliveryListHeader3.Name = "lblOrderDeliveryListHeader3";
            this.lblOrderDeliveryListHeader3.Size = new System.Drawing.Size(60, 17);
            this.lblOrderDeliveryListHeader3.TabIndex = 70;
            this.lblOrderDeliveryListHeader3.Text = "주문시간";
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox7.Location = new System.Drawing.Point(279, 1);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(1, 21);
            this.pictureBox7.TabIndex = 77;
            this.pictureBox7.TabStop = false;
            // 
            // lblOrderDeliveryListHeader5
            // 
            this.lblOrderDeliveryListHeader5.AutoSize = true;
            this.lblOrderDeliveryListHeader5.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOrderDeliveryListHeader5.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.lblOrderDeliveryListHeader5.Location = new System.Drawing.Point(548, 2);
            this.lblOrderDeliveryListHeader5.Name = "lblOrderDeliveryListHeader5";
            this.lblOrderDeliveryListHeader5.Size = new System.Drawing.Size(34, 17);
            this.lblOrderDeliveryListHeader5.TabIndex = 72;
            this.lblOrderDeliveryListHeader5.Text = "상태";
            this.lblOrderDeliveryListHeader5.Visible = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox6.Location = new System.Drawing.Point(143, 1);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(1, 21);
            this.pictureBox6.TabIndex = 76;
            this.pictureBox6.TabStop = false;
            // 
            // lblOrderDeliveryListHeader4
            // 
            this.lblOrderDeliveryListHeader4.AutoSize = true;
            this.lblOrderDeliveryListHeader4.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOrderDeliveryListHeader4.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.lblOrderDeliveryListHeader4.Location = new System.Drawing.Point(414, 2);
            this.lblOrderDeliveryListHeader4.Name = "lblOrderDeliveryListHeader4";
            this.lblOrderDeliveryListHeader4.Size = new System.Drawing.Size(34, 17);
            this.lblOrderDeliveryListHeader4.TabIndex = 71;
            this.lblOrderDeliveryListHeader4.Text = "금액";
            // 
            // picOderlistHeader
            // 
            this.picOderlistHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picOderlistHeader.Location = new System.Drawing.Point(0, 0);
            this.picOderlistHeader.Margin = new System.Windows.Forms.Padding(0);
            this.picOderlistHeader.Name = "picOderlistHeader";
            this.picOderlistHeader.Size = new System.Drawing.Size(971, 21);
            this.picOderlistHeader.TabIndex = 28;
            this.picOderlistHeader.TabStop = false;
            // 
            // listViewOrderDelivery
            // 
            this.listViewOrderDelivery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewOrderDelivery.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewOrderDelivery.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDummy,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewOrderDelivery.ContextMenuStrip = this.contextMenuStripDeliveryOrder;
            this.listViewOrderDelivery.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.listViewOrderDelivery.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.listViewOrderDelivery.FullRowSelect = true;
            this.listViewOrderDelivery.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewOrderDelivery.HideSelection = false;
            this.listViewOrderDelivery.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.listViewOrderDelivery.Location = new System.Drawing.Point(0, 57);
            this.listViewOrderDelivery.MultiSelect = false;
            this.listViewOrderDelivery.Name = "listViewOrderDelivery";
            this.listViewOrderDelivery.Scrollable = false;
            this.listViewOrderDelivery.Size = new System.Drawing.Size(963, 540);
            this.listViewOrderDelivery.SmallImageList = imageListOrderDelivery;
            this.listViewOrderDelivery.TabIndex = 0;
            this.listViewOrderDelivery.UseCompatibleStateImageBehavior = false;
            this.listViewOrderDelivery.View = System.Windows.Forms.View.Details;
            this.listViewOrderDelivery.Click += new System.EventHandler(this.listViewOrderDelivery_Click);
            this.listViewOrderDelivery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewOrderDelivery_KeyDown);
            this.listViewOrderDelivery.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewOrderDelivery_MouseDoubleClick);
            // 
            // columnHeaderDummy
            // 
            this.columnHeaderDummy.Width = 47;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "주문번호";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 96;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "주문정보";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 394;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "주문메뉴";
            this.columnHeader3.Width = 226;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "약도";
            this.columnHeader4.Width = 36;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "주소복사";
            this.columnHeader5.Width = 0;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "배달원";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "배달대행";
            this.columnHeader7.Width = 68;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "인쇄";
            this.columnHeader8.Width = 36;
            // 
            // contextMenuStripDeliveryOrder
            // 
            this.contextMenuStripDeliveryOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOrderModify,
            this.toolStripMenuItemOrderCancel,
            this.toolStripMenuItemDeliveryCancel,
            this.toolStripMenuItemOrderComplete,
            this.toolStripSeparator1,
            this.toolStripMenuItemDeliverySheet,
            this.toolStripMenuItemPrintDeliveryOrderSheet,
            this.toolStripMenuItemPrintReceipt});
            this.contextMenuStripDeliveryOrder.Name = "contextMenuStripDeliveryOrder";
            this.contextMenuStripDeliveryOrder.Size = new System.Drawing.Size(151, 164);
            this.contextMenuStripDeliveryOrder.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripDeliveryOrder_Opening);
            // 
            // toolStripMenuItemOrderModify
            // 
            this.toolStripMenuItemOrderModify.Name = "toolStripMenuItemOrderModify";
            this.toolStripMenuItemOrderModify.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemOrderModify.Text = "주문 수정";
            this.toolStripMenuItemOrderModify.Click += new System.EventHandler(this.toolStripMenuItemOrderModify_Click);
            // 
            // toolStripMenuItemOrderCancel
            // 
            this.toolStripMenuItemOrderCancel.Name = "toolStripMenuItemOrderCancel";
            this.toolStripMenuItemOrderCancel.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemOrderCancel.Text = "주문 취소";
            this.toolStripMenuItemOrderCancel.Click += new System.EventHandler(this.toolStripMenuItemOrderCancel_Click);
            // 
            // toolStripMenuItemDeliveryCancel
            // 
            this.toolStripMenuItemDeliveryCancel.Name = "toolStripMenuItemDeliveryCancel";
            this.toolStripMenuItemDeliveryCancel.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemDeliveryCancel.Text = "배달 취소";
            this.toolStripMenuItemDeliveryCancel.Click += new System.EventHandler(this.toolStripMenuItemDeliveryCancel_Click);
            // 
            // toolStripMenuItemOrderComplete
            // 
            this.toolStripMenuItemOrderComplete.Name = "toolStripMenuItemOrderComplete";
            this.toolStripMenuItemOrderComplete.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemOrderComplete.Text = "주문 처리완료";
            this.toolStripMenuItemOrderComplete.Click += new System.EventHandler(this.toolStripMenuItemOrderComplete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(147, 6);
            // 
            // toolStripMenuItemDeliverySheet
            // 
            this.toolStripMenuItemDeliverySheet.Name = "toolStripMenuItemDeliverySheet";
            this.toolStripMenuItemDeliverySheet.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemDeliverySheet.Text = "배달전표 인쇄";
            this.toolStripMenuItemDeliverySheet.Click += new System.EventHandler(this.toolStripMenuItemPrintDeliverySheet_Click);
            // 
            // toolStripMenuItemPrintDeliveryOrderSheet
            // 
            this.toolStripMenuItemPrintDeliveryOrderSheet.Name = "toolStripMenuItemPrintDeliveryOrderSheet";
            this.toolStripMenuItemPrintDeliveryOrderSheet.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemPrintDeliveryOrderSheet.Text = "주문서 인쇄";
            this.toolStripMenuItemPrintDeliveryOrderSheet.Click += new System.EventHandler(this.toolStripMenuItemPrintDeliveryOrderSheet_Click);
            // 
            // toolStripMenuItemPrintReceipt
            // 
            this.toolStripMenuItemPrintReceipt.Name = "toolStripMenuItemPrintReceipt";
            this.toolStripMenuItemPrintReceipt.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemPrintReceipt.Text = "영수증 인쇄";
            this.toolStripMenuItemPrintReceipt.Click += new System.EventHandler(this.toolStripMenuItemPrintReceipt_Click);
            // 
            // panelDeliveryHeader
            // 
            this.panelDeliveryHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDeliveryHeader.BackColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.panelDeliveryHeader.CaptionBar = false;
            this.panelDeliveryHeader.CaptionForm = null;
            this.panelDeliveryHeader.Controls.Add(this.buttonDeliverListViewMode);
            this.panelDeliveryHeader.Controls.Add(this.imageTextButtonDeliveryOrderDone);
            this.panelDeliveryHeader.Controls.Add(this.imageTextButtonDeliveryOrderAll);
            this.panelDeliveryHeader.Controls.Add(this.imageTextButtonDeliveryOrderInProgress);
            this.panelDeliveryHeader.Controls.Add(this.btnRecoveryPlate);
            this.panelDeliveryHeader.Location = new System.Drawing.Point(0, 0);
            this.panelDeliveryHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panelDeliveryHeader.Name = "panelDeliveryHeader";
            this.panelDeliveryHeader.NinePatchImage = null;
            this.panelDeliveryHeader.Size = new System.Drawing.Size(1007, 36);
            this.panelDeliveryHeader.TabIndex = 30;
            // 
            // buttonDeliverListViewMode
            // 
            this.buttonDeliverListViewMode.BorderWidth = 1;
            this.buttonDeliverListViewMode.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonDeliverListViewMode.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliverListViewMode.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonDeliverListViewMode.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonDeliverListViewMode.FocusColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.buttonDeliverListViewMode.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonDeliverListViewMode.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDeliverListViewMode.ForeColor = System.Drawing.Color.FromArgb(232, 238, 241);
            this.buttonDeliverListViewMode.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonDeliverListViewMode.HoverColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonDeliverListViewMode.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonDeliverListViewMode.Location = new System.Drawing.Point(832, 3);
            this.buttonDeliverListViewMode.Name = "buttonDeliverListViewMode";
            this.buttonDeliverListViewMode.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonDeliverListViewMode.NormalColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliverListViewMode.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonDeliverListViewMode.RoundBottomLeft = 5;
            this.buttonDeliverListViewMode.RoundBottomRight = 5;
            this.buttonDeliverListViewMode.RoundTopLeft = 5;
            this.buttonDeliverListViewMode.RoundTopRight = 5;
            this.buttonDeliverListViewMode.Selected = false;
            this.buttonDeliverListViewMode.Size = new System.Drawing.Size(97, 30);
            this.buttonDeliverListViewMode.TabIndex = 79;
            this.buttonDeliverListViewMode.TabStop = false;
            this.buttonDeliverListViewMode.Text = "기본보기";
            this.buttonDeliverListViewMode.UseRound = true;
            this.buttonDeliverListViewMode.Click += new System.EventHandler(this.buttonDeliverListViewMode_Click);
            // 
            // imageTextButtonDeliveryOrderDone
            // 
            this.imageTextButtonDeliveryOrderDone.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imageTextButtonDeliveryOrderDone.Checked = false;
            this.imageTextButtonDeliveryOrderDone.DisableColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderDone.DisableTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderDone.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F);
            this.imageTextButtonDeliveryOrderDone.ForeColor = System.Drawing.Color.White;
            this.imageTextButtonDeliveryOrderDone.HoverColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.imageTextButtonDeliveryOrderDone.HoverTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderDone.ImageSize = new System.Drawing.Size(0, 0);
            this.imageTextButtonDeliveryOrderDone.Location = new System.Drawing.Point(260, 0);
            this.imageTextButtonDeliveryOrderDone.Name = "imageTextButtonDeliveryOrderDone";
            this.imageTextButtonDeliveryOrderDone.Selected = false;
            this.imageTextButtonDeliveryOrderDone.SelectedColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderDone.SelectedFont = null;
            this.imageTextButtonDeliveryOrderDone.SelectedForeColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.imageTextButtonDeliveryOrderDone.SelectedTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderDone.SelectMode = MELTETIX.Library.UIControls.control.ImageTextButton.SelectDrawMode.DEFAULT;
            this.imageTextButtonDeliveryOrderDone.Size = new System.Drawing.Size(130, 36);
            this.imageTextButtonDeliveryOrderDone.TabIndex = 78;
            this.imageTextButtonDeliveryOrderDone.Text = "완료 :  0";
            this.imageTextButtonDeliveryOrderDone.UseVisualStyleBackColor = true;
            this.imageTextButtonDeliveryOrderDone.Click += new System.EventHandler(this.buttonDeliveryOrderDone_Click);
            // 
            // imageTextButtonDeliveryOrderAll
            // 
            this.imageTextButtonDeliveryOrderAll.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imageTextButtonDeliveryOrderAll.Checked = false;
            this.imageTextButtonDeliveryOrderAll.DisableColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderAll.DisableTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderAll.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F);
            this.imageTextButtonDeliveryOrderAll.ForeColor = System.Drawing.Color.White;
            this.imageTextButtonDeliveryOrderAll.HoverColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.imageTextButtonDeliveryOrderAll.HoverTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderAll.ImageSize = new System.Drawing.Size(0, 0);
            this.imageTextButtonDeliveryOrderAll.Location = new System.Drawing.Point(0, 0);
            this.imageTextButtonDeliveryOrderAll.Name = "imageTextButtonDeliveryOrderAll";
            this.imageTextButtonDeliveryOrderAll.Selected = false;
            this.imageTextButtonDeliveryOrderAll.SelectedColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderAll.SelectedFont = null;
            this.imageTextButtonDeliveryOrderAll.SelectedForeColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.imageTextButtonDeliveryOrderAll.SelectedTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderAll.SelectMode = MELTETIX.Library.UIControls.control.ImageTextButton.SelectDrawMode.DEFAULT;
            this.imageTextButtonDeliveryOrderAll.Size = new System.Drawing.Size(130, 36);
            this.imageTextButtonDeliveryOrderAll.TabIndex = 77;
            this.imageTextButtonDeliveryOrderAll.Text = "전체 :  0";
            this.imageTextButtonDeliveryOrderAll.UseVisualStyleBackColor = true;
            this.imageTextButtonDeliveryOrderAll.Click += new System.EventHandler(this.buttonDeliveryOrderAll_Click);
            // 
            // imageTextButtonDeliveryOrderInProgress
            // 
            this.imageTextButtonDeliveryOrderInProgress.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imageTextButtonDeliveryOrderInProgress.Checked = false;
            this.imageTextButtonDeliveryOrderInProgress.DisableColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderInProgress.DisableTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderInProgress.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F);
            this.imageTextButtonDeliveryOrderInProgress.ForeColor = System.Drawing.Color.White;
            this.imageTextButtonDeliveryOrderInProgress.HoverColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.imageTextButtonDeliveryOrderInProgress.HoverTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderInProgress.ImageSize = new System.Drawing.Size(0, 0);
            this.imageTextButtonDeliveryOrderInProgress.Location = new System.Drawing.Point(130, 0);
            this.imageTextButtonDeliveryOrderInProgress.Name = "imageTextButtonDeliveryOrderInProgress";
            this.imageTextButtonDeliveryOrderInProgress.Selected = false;
            this.imageTextButtonDeliveryOrderInProgress.SelectedColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderInProgress.SelectedFont = null;
            this.imageTextButtonDeliveryOrderInProgress.SelectedForeColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.imageTextButtonDeliveryOrderInProgress.SelectedTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonDeliveryOrderInProgress.SelectMode = MELTETIX.Library.UIControls.control.ImageTextButton.SelectDrawMode.DEFAULT;
            this.imageTextButtonDeliveryOrderInProgress.Size = new System.Drawing.Size(130, 36);
            this.imageTextButtonDeliveryOrderInProgress.TabIndex = 76;
            this.imageTextButtonDeliveryOrderInProgress.Text = "진행중 :  0";
            this.imageTextButtonDeliveryOrderInProgress.UseVisualStyleBackColor = true;
            this.imageTextButtonDeliveryOrderInProgress.Click += new System.EventHandler(this.buttonDeliveryOrderInProgress_Click);
            // 
            // btnRecoveryPlate
            // 
            this.btnRecoveryPlate.BorderWidth = 1;
            this.btnRecoveryPlate.DisableBorderColor = System.Drawing.Color.Transparent;
            this.btnRecoveryPlate.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.btnRecoveryPlate.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnRecoveryPlate.FocusBorderColor = System.Drawing.Color.Transparent;
            this.btnRecoveryPlate.FocusColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.btnRecoveryPlate.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnRecoveryPlate.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnRecoveryPlate.ForeColor = System.Drawing.Color.FromArgb(232, 238, 241);
            this.btnRecoveryPlate.HoverBorderColor = System.Drawing.Color.Transparent;
            this.btnRecoveryPlate.HoverColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.btnRecoveryPlate.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnRecoveryPlate.Location = new System.Drawing.Point(432, 2);
            this.btnRecoveryPlate.Name = "btnRecoveryPlate";
            this.btnRecoveryPlate.NormalBorderColor = System.Drawing.Color.Transparent;
            this.btnRecoveryPlate.NormalColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.btnRecoveryPlate.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnRecoveryPlate.RoundBottomLeft = 5;
            this.btnRecoveryPlate.RoundBottomRight = 5;
            this.btnRecoveryPlate.RoundTopLeft = 5;
            this.btnRecoveryPlate.RoundTopRight = 5;
            this.btnRecoveryPlate.Selected = false;
            this.btnRecoveryPlate.Size = new System.Drawing.Size(97, 30);
            this.btnRecoveryPlate.TabIndex = 66;
            this.btnRecoveryPlate.TabStop = false;
            this.btnRecoveryPlate.Text = "그릇회수";
            this.btnRecoveryPlate.UseRound = true;
            this.btnRecoveryPlate.Click += new System.EventHandler(this.btnRecoveryPlate_Click);
            // 
            // labelDeliveryOderPage
            // 
            this.labelDeliveryOderPage.BackColor = System.Drawing.Color.Transparent;
            this.labelDeliveryOderPage.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelDeliveryOderPage.ForeColor = System.Drawing.Color.FromArgb(232, 238, 241);
            this.labelDeliveryOderPage.Location = new System.Drawing.Point(962, 40);
            this.labelDeliveryOderPage.Name = "labelDeliveryOderPage";
            this.labelDeliveryOderPage.Size = new System.Drawing.Size(45, 15);
            this.labelDeliveryOderPage.TabIndex = 75;
            this.labelDeliveryOderPage.Text = "99/99";
            this.labelDeliveryOderPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDeliveryOderPage.Click += new System.EventHandler(this.labelDeliveryOderPage_Click);
            // 
            // panelAll
            // 
            this.panelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAll.BackColor = System.Drawing.Color.FromArgb(41, 52, 66);
            this.panelAll.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F);
            this.panelAll.Location = new System.Drawing.Point(0, 58);
            this.panelAll.Name = "panelAll";
            this.panelAll.Size = new System.Drawing.Size(1007, 596);
            this.panelAll.TabIndex = 38;
            // 
            // btnMoneyChange
            // 
            this.btnMoneyChange.BorderWidth = 1;
            this.btnMoneyChange.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.btnMoneyChange.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.btnMoneyChange.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnMoneyChange.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.btnMoneyChange.FocusColor = System.Drawing.Color.White;
            this.btnMoneyChange.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnMoneyChange.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.btnMoneyChange.ForeColor = System.Drawing.Color.FromArgb(218, 229, 236);
            this.btnMoneyChange.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.btnMoneyChange.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnMoneyChange.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnMoneyChange.Location = new System.Drawing.Point(855, 9);
            this.btnMoneyChange.Margin = new System.Windows.Forms.Padding(0);
            this.btnMoneyChange.Name = "btnMoneyChange";
            this.btnMoneyChange.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.btnMoneyChange.NormalColor = System.Drawing.Color.White;
            this.btnMoneyChange.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnMoneyChange.RoundBottomLeft = 5;
            this.btnMoneyChange.RoundBottomRight = 5;
            this.btnMoneyChange.RoundTopLeft = 5;
            this.btnMoneyChange.RoundTopRight = 5;
            this.btnMoneyChange.Selected = false;
            this.btnMoneyChange.Size = new System.Drawing.Size(70, 40);
            this.btnMoneyChange.TabIndex = 10;
            this.btnMoneyChange.TabStop = false;
            this.btnMoneyChange.Text = "환전함";
            this.btnMoneyChange.UseRound = true;
            this.btnMoneyChange.Click += new System.EventHandler(this.btnMoneyChange_Click);
            // 
            // panelShop
            // 
            this.panelShop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelShop.BackColor = System.Drawing.Color.FromArgb(41, 52, 66);
            this.panelShop.Controls.Add(this.labelShopOrderPage);
            this.panelShop.Controls.Add(this.panelHeaderShopListView);
            this.panelShop.Controls.Add(this.panelShopListViewPage);
            this.panelShop.Controls.Add(this.ctrlShopTable);
            this.panelShop.Controls.Add(this.listViewOrderShop);
            this.panelShop.Controls.Add(this.panelShopHeader);
            this.panelShop.Location = new System.Drawing.Point(0, 58);
            this.panelShop.Name = "panelShop";
            this.panelShop.Size = new System.Drawing.Size(1007, 596);
            this.panelShop.TabIndex = 62;
            // 
            // labelShopOrderPage
            // 
            this.labelShopOrderPage.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelShopOrderPage.ForeColor = System.Drawing.Color.FromArgb(232, 238, 241);
            this.labelShopOrderPage.Location = new System.Drawing.Point(962, 40);
            this.labelShopOrderPage.Name = "labelShopOrderPage";
            this.labelShopOrderPage.Size = new System.Drawing.Size(45, 15);
            this.labelShopOrderPage.TabIndex = 76;
            this.labelShopOrderPage.Text = "0/0";
            this.labelShopOrderPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelHeaderShopListView
            // 
            this.panelHeaderShopListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeaderShopListView.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelHeaderShopListView.Controls.Add(this.label3);
            this.panelHeaderShopListView.Controls.Add(this.pictureBox1);
            this.panelHeaderShopListView.Controls.Add(this.label5);
            this.panelHeaderShopListView.Controls.Add(this.label6);
            this.panelHeaderShopListView.Controls.Add(this.pictureBox22);
            this.panelHeaderShopListView.Controls.Add(this.pictureBox23);
            this.panelHeaderShopListView.Controls.Add(this.label9);
            this.panelHeaderShopListView.Controls.Add(this.label11);
            this.panelHeaderShopListView.Controls.Add(this.pictureBox28);
            this.panelHeaderShopListView.Controls.Add(this.pictureBox29);
            this.panelHeaderShopListView.Controls.Add(this.label13);
            this.panelHeaderShopListView.Controls.Add(this.pictureBox30);
            this.panelHeaderShopListView.Controls.Add(this.pictureBox31);
            this.panelHeaderShopListView.Controls.Add(this.label15);
            this.panelHeaderShopListView.Controls.Add(this.pictureBox32);
            this.panelHeaderShopListView.Location = new System.Drawing.Point(0, 36);
            this.panelHeaderShopListView.Name = "panelHeaderShopListView";
            this.panelHeaderShopListView.Size = new System.Drawing.Size(963, 21);
            this.panelHeaderShopListView.TabIndex = 88;
            this.panelHeaderShopListView.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.label3.Location = new System.Drawing.Point(929, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 17);
            this.label3.TabIndex = 92;
            this.label3.Text = "인쇄";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox1.Location = new System.Drawing.Point(927, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1, 29);
            this.pictureBox1.TabIndex = 88;
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.label5.Location = new System.Drawing.Point(716, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 17);
            this.label5.TabIndex = 87;
            this.label5.Text = "메뉴";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.label6.Location = new System.Drawing.Point(499, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 17);
            this.label6.TabIndex = 85;
            this.label6.Text = "결제방식";
            // 
            // pictureBox22
            // 
            this.pictureBox22.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox22.Location = new System.Drawing.Point(577, 1);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new System.Drawing.Size(1, 29);
            this.pictureBox22.TabIndex = 84;
            this.pictureBox22.TabStop = false;
            // 
            // pictureBox23
            // 
            this.pictureBox23.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox23.Location = new System.Drawing.Point(47, 1);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(1, 29);
            this.pictureBox23.TabIndex = 75;
            this.pictureBox23.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.label9.Location = new System.Drawing.Point(65, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 17);
            this.label9.TabIndex = 68;
            this.label9.Text = "주문번호";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.label11.Location = new System.Drawing.Point(188, 2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 17);
            this.label11.TabIndex = 69;
            this.label11.Text = "테이블";
            // 
            // pictureBox28
            // 
            this.pictureBox28.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox28.Location = new System.Drawing.Point(479, 1);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(1, 29);
            this.pictureBox28.TabIndex = 79;
            this.pictureBox28.TabStop = false;
            // 
            // pictureBox29
            // 
            this.pictureBox29.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox29.Location = new System.Drawing.Point(379, 1);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(1, 29);
            this.pictureBox29.TabIndex = 78;
            this.pictureBox29.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.label13.Location = new System.Drawing.Point(299, 2);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 17);
            this.label13.TabIndex = 70;
            this.label13.Text = "주문시간";
            // 
            // pictureBox30
            // 
            this.pictureBox30.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox30.Location = new System.Drawing.Point(279, 1);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(1, 29);
            this.pictureBox30.TabIndex = 77;
            this.pictureBox30.TabStop = false;
            // 
            // pictureBox31
            // 
            this.pictureBox31.BackColor = System.Drawing.Color.FromArgb(98, 108, 121);
            this.pictureBox31.Location = new System.Drawing.Point(143, 1);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(1, 29);
            this.pictureBox31.TabIndex = 76;
            this.pictureBox31.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(209, 214, 218);
            this.label15.Location = new System.Drawing.Point(414, 2);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 17);
            this.label15.TabIndex = 71;
            this.label15.Text = "금액";
            // 
            // pictureBox32
            // 
            this.pictureBox32.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox32.Location = new System.Drawing.Point(0, 0);
            this.pictureBox32.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.Size = new System.Drawing.Size(963, 21);
            this.pictureBox32.TabIndex = 28;
            this.pictureBox32.TabStop = false;
            // 
            // panelShopListViewPage
            // 
            this.panelShopListViewPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelShopListViewPage.BackColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.panelShopListViewPage.Controls.Add(this.buttonOrderShopPageEnd);
            this.panelShopListViewPage.Controls.Add(this.buttonOrderShopPageHome);
            this.panelShopListViewPage.Controls.Add(this.buttonOrderShopPgUp);
            this.panelShopListViewPage.Controls.Add(this.buttonOrderShopPgDn);
            this.panelShopListViewPage.Location = new System.Drawing.Point(963, 57);
            this.panelShopListViewPage.Name = "panelShopListViewPage";
            this.panelShopListViewPage.Size = new System.Drawing.Size(44, 540);
            this.panelShopListViewPage.TabIndex = 31;
            // 
            // buttonOrderShopPageEnd
            // 
            this.buttonOrderShopPageEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderShopPageEnd.BackColor = System.Drawing.Color.FromArgb(182, 188, 196);
            this.buttonOrderShopPageEnd.BorderWidth = 1;
            this.buttonOrderShopPageEnd.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPageEnd.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderShopPageEnd.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderShopPageEnd.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPageEnd.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderShopPageEnd.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderShopPageEnd.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonOrderShopPageEnd.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPageEnd.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderShopPageEnd.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderShopPageEnd.Location = new System.Drawing.Point(1, 465);
            this.buttonOrderShopPageEnd.Name = "buttonOrderShopPageEnd";
            this.buttonOrderShopPageEnd.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPageEnd.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderShopPageEnd.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderShopPageEnd.RoundBottomLeft = 0;
            this.buttonOrderShopPageEnd.RoundBottomRight = 0;
            this.buttonOrderShopPageEnd.RoundTopLeft = 0;
            this.buttonOrderShopPageEnd.RoundTopRight = 0;
            this.buttonOrderShopPageEnd.Selected = false;
            this.buttonOrderShopPageEnd.Size = new System.Drawing.Size(42, 74);
            this.buttonOrderShopPageEnd.TabIndex = 31;
            this.buttonOrderShopPageEnd.TabStop = false;
            this.buttonOrderShopPageEnd.Text = "▼\r\n￣";
            this.buttonOrderShopPageEnd.UseRound = false;
            this.buttonOrderShopPageEnd.UseVisualStyleBackColor = false;
            this.buttonOrderShopPageEnd.Click += new System.EventHandler(this.buttonOrderShopPageEnd_Click);
            // 
            // buttonOrderShopPageHome
            // 
            this.buttonOrderShopPageHome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderShopPageHome.BackColor = System.Drawing.Color.FromArgb(182, 188, 196);
            this.buttonOrderShopPageHome.BorderWidth = 1;
            this.buttonOrderShopPageHome.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPageHome.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderShopPageHome.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderShopPageHome.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPageHome.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderShopPageHome.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderShopPageHome.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonOrderShopPageHome.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPageHome.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderShopPageHome.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderShopPageHome.Location = new System.Drawing.Point(1, 0);
            this.buttonOrderShopPageHome.Name = "buttonOrderShopPageHome";
            this.buttonOrderShopPageHome.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPageHome.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderShopPageHome.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderShopPageHome.RoundBottomLeft = 0;
            this.buttonOrderShopPageHome.RoundBottomRight = 0;
            this.buttonOrderShopPageHome.RoundTopLeft = 0;
            this.buttonOrderShopPageHome.RoundTopRight = 0;
            this.buttonOrderShopPageHome.Selected = false;
            this.buttonOrderShopPageHome.Size = new System.Drawing.Size(42, 74);
            this.buttonOrderShopPageHome.TabIndex = 30;
            this.buttonOrderShopPageHome.TabStop = false;
            this.buttonOrderShopPageHome.Text = "＿\r\n▲";
            this.buttonOrderShopPageHome.UseRound = false;
            this.buttonOrderShopPageHome.UseVisualStyleBackColor = false;
            this.buttonOrderShopPageHome.Click += new System.EventHandler(this.buttonOrderShopPageHome_Click);
            // 
            // buttonOrderShopPgUp
            // 
            this.buttonOrderShopPgUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderShopPgUp.BackColor = System.Drawing.Color.FromArgb(182, 188, 196);
            this.buttonOrderShopPgUp.BorderWidth = 1;
            this.buttonOrderShopPgUp.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPgUp.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderShopPgUp.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderShopPgUp.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPgUp.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderShopPgUp.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderShopPgUp.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonOrderShopPgUp.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPgUp.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderShopPgUp.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderShopPgUp.Location = new System.Drawing.Point(1, 75);
            this.buttonOrderShopPgUp.Name = "buttonOrderShopPgUp";
            this.buttonOrderShopPgUp.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPgUp.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderShopPgUp.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderShopPgUp.RoundBottomLeft = 0;
            this.buttonOrderShopPgUp.RoundBottomRight = 0;
            this.buttonOrderShopPgUp.RoundTopLeft = 0;
            this.buttonOrderShopPgUp.RoundTopRight = 0;
            this.buttonOrderShopPgUp.Selected = false;
            this.buttonOrderShopPgUp.Size = new System.Drawing.Size(42, 194);
            this.buttonOrderShopPgUp.TabIndex = 27;
            this.buttonOrderShopPgUp.TabStop = false;
            this.buttonOrderShopPgUp.Text = "▲";
            this.buttonOrderShopPgUp.UseRound = false;
            this.buttonOrderShopPgUp.UseVisualStyleBackColor = false;
            this.buttonOrderShopPgUp.Click += new System.EventHandler(this.buttonOrderShopPgUp_Click);
            // 
            // buttonOrderShopPgDn
            // 
            this.buttonOrderShopPgDn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderShopPgDn.BackColor = System.Drawing.Color.FromArgb(182, 188, 196);
            this.buttonOrderShopPgDn.BorderWidth = 1;
            this.buttonOrderShopPgDn.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPgDn.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderShopPgDn.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderShopPgDn.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPgDn.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderShopPgDn.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderShopPgDn.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonOrderShopPgDn.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPgDn.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderShopPgDn.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderShopPgDn.Location = new System.Drawing.Point(1, 270);
            this.buttonOrderShopPgDn.Name = "buttonOrderShopPgDn";
            this.buttonOrderShopPgDn.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonOrderShopPgDn.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderShopPgDn.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderShopPgDn.RoundBottomLeft = 0;
            this.buttonOrderShopPgDn.RoundBottomRight = 0;
            this.buttonOrderShopPgDn.RoundTopLeft = 0;
            this.buttonOrderShopPgDn.RoundTopRight = 0;
            this.buttonOrderShopPgDn.Selected = false;
            this.buttonOrderShopPgDn.Size = new System.Drawing.Size(42, 194);
            this.buttonOrderShopPgDn.TabIndex = 27;
            this.buttonOrderShopPgDn.TabStop = false;
            this.buttonOrderShopPgDn.Text = "▼";
            this.buttonOrderShopPgDn.UseRound = false;
            this.buttonOrderShopPgDn.UseVisualStyleBackColor = false;
            this.buttonOrderShopPgDn.Click += new System.EventHandler(this.buttonOrderShopPgDn_Click);
            // 
            // ctrlShopTable
            // 
            this.ctrlShopTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlShopTable.BackColor = System.Drawing.Color.FromArgb(215, 222, 231);
            this.ctrlShopTable.Font = new System.Drawing.Font("NanumBarunGothic", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ctrlShopTable.Location = new System.Drawing.Point(10, 46);
            this.ctrlShopTable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlShopTable.Name = "ctrlShopTable";
            this.ctrlShopTable.Round = 5;
            this.ctrlShopTable.ShopTableMode = MELTETIX.ModooPos.App.ui.control.EShoTableMode.NORMAL;
            this.ctrlShopTable.Size = new System.Drawing.Size(987, 540);
            this.ctrlShopTable.TabIndex = 35;
            this.ctrlShopTable.TableDuration = false;
            this.ctrlShopTable.ButtonClick += new System.EventHandler(this.imageButtonShopTable_Click);
            // 
            // listViewOrderShop
            // 
            this.listViewOrderShop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewOrderShop.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewOrderShop.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnShopHeaderDummy,
            this.columnShopHeader1,
            this.columnShopHeader2,
            this.columnShopHeader3,
            this.columnShopHeader4,
            this.columnShopHeader5,
            this.columnShopHeader6,
            this.columnShopHeader7,
            this.columnShopHeader8});
            this.listViewOrderShop.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.listViewOrderShop.ForeColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.listViewOrderShop.FullRowSelect = true;
            this.listViewOrderShop.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewOrderShop.HideSelection = false;
            this.listViewOrderShop.Location = new System.Drawing.Point(0, 57);
            this.listViewOrderShop.MultiSelect = false;
            this.listViewOrderShop.Name = "listViewOrderShop";
            this.listViewOrderShop.Scrollable = false;
            this.listViewOrderShop.Size = new System.Drawing.Size(963, 540);
            this.listViewOrderShop.SmallImageList = imageListOrderShop;
            this.listViewOrderShop.TabIndex = 0;
            this.listViewOrderShop.UseCompatibleStateImageBehavior = false;
            this.listViewOrderShop.View = System.Windows.Forms.View.Details;
            this.listViewOrderShop.Click += new System.EventHandler(this.listViewOrderShop_Click);
            this.listViewOrderShop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewOrderShop_KeyDown);
            this.listViewOrderShop.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewOrderShop_MouseDoubleClick);
            // 
            // columnShopHeaderDummy
            // 
            this.columnShopHeaderDummy.Width = 47;
            // 
            // columnShopHeader1
            // 
            this.columnShopHeader1.Text = "주문번호";
            this.columnShopHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnShopHeader1.Width = 96;
            // 
            // columnShopHeader2
            // 
            this.columnShopHeader2.Text = "테이블";
            this.columnShopHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnShopHeader2.Width = 136;
            // 
            // columnShopHeader3
            // 
            this.columnShopHeader3.Text = "주문시간";
            this.columnShopHeader3.Width = 100;
            // 
            // columnShopHeader4
            // 
            this.columnShopHeader4.Text = "금액";
            this.columnShopHeader4.Width = 100;
            // 
            // columnShopHeader5
            // 
            this.columnShopHeader5.Text = "결제방식";
            this.columnShopHeader5.Width = 98;
            // 
            // columnShopHeader6
            // 
            this.columnShopHeader6.Text = "주문메뉴";
            this.columnShopHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnShopHeader6.Width = 350;
            // 
            // columnShopHeader7
            // 
            this.columnShopHeader7.Text = "dummy";
            this.columnShopHeader7.Width = 0;
            // 
            // columnShopHeader8
            // 
            this.columnShopHeader8.Text = "인쇄";
            this.columnShopHeader8.Width = 36;
            // 
            // panelShopHeader
            // 
            this.panelShopHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelShopHeader.BackColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.panelShopHeader.CaptionBar = false;
            this.panelShopHeader.CaptionForm = null;
            this.panelShopHeader.Controls.Add(this.buttonDisplayTableDuration);
            this.panelShopHeader.Controls.Add(this.imageTextButtonShopOrderTogo);
            this.panelShopHeader.Controls.Add(this.imageTextButtonShopOrderTable);
            this.panelShopHeader.Controls.Add(this.imageTextButtonShopOrderDone);
            this.panelShopHeader.Controls.Add(this.imageButtonCouponOrder);
            this.panelShopHeader.Controls.Add(this.imageButtonPackageOrder);
            this.panelShopHeader.Controls.Add(this.btnNextFloor);
            this.panelShopHeader.Controls.Add(this.btnPrevFloor);
            this.panelShopHeader.Controls.Add(this.imageButtonShopTableMerge);
            this.panelShopHeader.Controls.Add(this.lblFloor);
            this.panelShopHeader.Controls.Add(this.imageButtonShopTableMove);
            this.panelShopHeader.Location = new System.Drawing.Point(0, 0);
            this.panelShopHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panelShopHeader.Name = "panelShopHeader";
            this.panelShopHeader.NinePatchImage = null;
            this.panelShopHeader.Size = new System.Drawing.Size(1009, 36);
            this.panelShopHeader.TabIndex = 68;
            // 
            // buttonDisplayTableDuration
            // 
            this.buttonDisplayTableDuration.BorderWidth = 1;
            this.buttonDisplayTableDuration.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDisplayTableDuration.Checked = false;
            this.buttonDisplayTableDuration.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonDisplayTableDuration.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDisplayTableDuration.DisableTextColor = System.Drawing.Color.White;
            this.buttonDisplayTableDuration.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonDisplayTableDuration.FocusColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.buttonDisplayTableDuration.FocusTextColor = System.Drawing.Color.White;
            this.buttonDisplayTableDuration.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F);
            this.buttonDisplayTableDuration.ForeColor = System.Drawing.Color.FromArgb(222, 228, 232);
            this.buttonDisplayTableDuration.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonDisplayTableDuration.HoverColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonDisplayTableDuration.HoverTextColor = System.Drawing.Color.White;
            this.buttonDisplayTableDuration.ImagePadding = 10;
            this.buttonDisplayTableDuration.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDisplayTableDuration.Location = new System.Drawing.Point(396, 3);
            this.buttonDisplayTableDuration.Name = "buttonDisplayTableDuration";
            this.buttonDisplayTableDuration.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonDisplayTableDuration.NormalColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDisplayTableDuration.NormalTextColor = System.Drawing.Color.White;
            this.buttonDisplayTableDuration.RoundBottomLeft = 5;
            this.buttonDisplayTableDuration.RoundBottomRight = 5;
            this.buttonDisplayTableDuration.RoundTopLeft = 5;
            this.buttonDisplayTableDuration.RoundTopRight = 5;
            this.buttonDisplayTableDuration.Selected = false;
            this.buttonDisplayTableDuration.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDisplayTableDuration.Size = new System.Drawing.Size(104, 30);
            this.buttonDisplayTableDuration.TabIndex = 88;
            this.buttonDisplayTableDuration.TabStop = false;
            this.buttonDisplayTableDuration.Text = "체류시간";
            this.buttonDisplayTableDuration.TextPadding = -5;
            this.buttonDisplayTableDuration.UseRound = true;
            this.buttonDisplayTableDuration.Click += new System.EventHandler(this.buttonDisplayTableDuration_Click);
            // 
            // imageTextButtonShopOrderTogo
            // 
            this.imageTextButtonShopOrderTogo.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imageTextButtonShopOrderTogo.Checked = false;
            this.imageTextButtonShopOrderTogo.DisableColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderTogo.DisableTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderTogo.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F);
            this.imageTextButtonShopOrderTogo.ForeColor = System.Drawing.Color.White;
            this.imageTextButtonShopOrderTogo.HoverColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.imageTextButtonShopOrderTogo.HoverTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderTogo.ImageSize = new System.Drawing.Size(0, 0);
            this.imageTextButtonShopOrderTogo.Location = new System.Drawing.Point(260, 0);
            this.imageTextButtonShopOrderTogo.Name = "imageTextButtonShopOrderTogo";
            this.imageTextButtonShopOrderTogo.Selected = false;
            this.imageTextButtonShopOrderTogo.SelectedColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderTogo.SelectedFont = null;
            this.imageTextButtonShopOrderTogo.SelectedForeColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.imageTextButtonShopOrderTogo.SelectedTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderTogo.SelectMode = MELTETIX.Library.UIControls.control.ImageTextButton.SelectDrawMode.DEFAULT;
            this.imageTextButtonShopOrderTogo.Size = new System.Drawing.Size(130, 36);
            this.imageTextButtonShopOrderTogo.TabIndex = 86;
            this.imageTextButtonShopOrderTogo.Text = "포장 :  0";
            this.imageTextButtonShopOrderTogo.UseVisualStyleBackColor = true;
            this.imageTextButtonShopOrderTogo.Visible = false;
            this.imageTextButtonShopOrderTogo.Click += new System.EventHandler(this.buttonShopOrderTogo_Click);
            // 
            // imageTextButtonShopOrderTable
            // 
            this.imageTextButtonShopOrderTable.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imageTextButtonShopOrderTable.Checked = false;
            this.imageTextButtonShopOrderTable.DisableColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderTable.DisableTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderTable.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F);
            this.imageTextButtonShopOrderTable.ForeColor = System.Drawing.Color.White;
            this.imageTextButtonShopOrderTable.HoverColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.imageTextButtonShopOrderTable.HoverTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderTable.ImageSize = new System.Drawing.Size(0, 0);
            this.imageTextButtonShopOrderTable.Location = new System.Drawing.Point(0, 0);
            this.imageTextButtonShopOrderTable.Name = "imageTextButtonShopOrderTable";
            this.imageTextButtonShopOrderTable.Selected = false;
            this.imageTextButtonShopOrderTable.SelectedColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderTable.SelectedFont = null;
            this.imageTextButtonShopOrderTable.SelectedForeColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.imageTextButtonShopOrderTable.SelectedTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderTable.SelectMode = MELTETIX.Library.UIControls.control.ImageTextButton.SelectDrawMode.DEFAULT;
            this.imageTextButtonShopOrderTable.Size = new System.Drawing.Size(130, 36);
            this.imageTextButtonShopOrderTable.TabIndex = 85;
            this.imageTextButtonShopOrderTable.Text = "테이블 :  0";
            this.imageTextButtonShopOrderTable.UseVisualStyleBackColor = true;
            this.imageTextButtonShopOrderTable.Click += new System.EventHandler(this.buttonShopOrderTable_Click);
            // 
            // imageTextButtonShopOrderDone
            // 
            this.imageTextButtonShopOrderDone.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imageTextButtonShopOrderDone.Checked = false;
            this.imageTextButtonShopOrderDone.DisableColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderDone.DisableTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderDone.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F);
            this.imageTextButtonShopOrderDone.ForeColor = System.Drawing.Color.White;
            this.imageTextButtonShopOrderDone.HoverColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.imageTextButtonShopOrderDone.HoverTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderDone.ImageSize = new System.Drawing.Size(0, 0);
            this.imageTextButtonShopOrderDone.Location = new System.Drawing.Point(130, 0);
            this.imageTextButtonShopOrderDone.Name = "imageTextButtonShopOrderDone";
            this.imageTextButtonShopOrderDone.Selected = false;
            this.imageTextButtonShopOrderDone.SelectedColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderDone.SelectedFont = null;
            this.imageTextButtonShopOrderDone.SelectedForeColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.imageTextButtonShopOrderDone.SelectedTextColor = System.Drawing.Color.Empty;
            this.imageTextButtonShopOrderDone.SelectMode = MELTETIX.Library.UIControls.control.ImageTextButton.SelectDrawMode.DEFAULT;
            this.imageTextButtonShopOrderDone.Size = new System.Drawing.Size(130, 36);
            this.imageTextButtonShopOrderDone.TabIndex = 84;
            this.imageTextButtonShopOrderDone.Text = "완료 :  0";
            this.imageTextButtonShopOrderDone.UseVisualStyleBackColor = true;
            this.imageTextButtonShopOrderDone.Click += new System.EventHandler(this.buttonShopOrderDone_Click);
            // 
            // imageButtonCouponOrder
            // 
            this.imageButtonCouponOrder.BorderWidth = 1;
            this.imageButtonCouponOrder.DisableBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonCouponOrder.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.imageButtonCouponOrder.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonCouponOrder.FocusBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonCouponOrder.FocusColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.imageButtonCouponOrder.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonCouponOrder.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imageButtonCouponOrder.ForeColor = System.Drawing.Color.FromArgb(222, 228, 232);
            this.imageButtonCouponOrder.HoverBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonCouponOrder.HoverColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.imageButtonCouponOrder.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonCouponOrder.Location = new System.Drawing.Point(722, 3);
            this.imageButtonCouponOrder.Name = "imageButtonCouponOrder";
            this.imageButtonCouponOrder.NormalBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonCouponOrder.NormalColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.imageButtonCouponOrder.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonCouponOrder.RoundBottomLeft = 5;
            this.imageButtonCouponOrder.RoundBottomRight = 5;
            this.imageButtonCouponOrder.RoundTopLeft = 5;
            this.imageButtonCouponOrder.RoundTopRight = 5;
            this.imageButtonCouponOrder.Selected = false;
            this.imageButtonCouponOrder.Size = new System.Drawing.Size(66, 30);
            this.imageButtonCouponOrder.TabIndex = 83;
            this.imageButtonCouponOrder.TabStop = false;
            this.imageButtonCouponOrder.Text = "쿠폰주문";
            this.imageButtonCouponOrder.UseRound = true;
            this.imageButtonCouponOrder.Visible = false;
            this.imageButtonCouponOrder.Click += new System.EventHandler(this.imageButtonCouponOrder_Click);
            // 
            // imageButtonPackageOrder
            // 
            this.imageButtonPackageOrder.BorderWidth = 1;
            this.imageButtonPackageOrder.DisableBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonPackageOrder.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.imageButtonPackageOrder.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonPackageOrder.FocusBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonPackageOrder.FocusColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.imageButtonPackageOrder.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonPackageOrder.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imageButtonPackageOrder.ForeColor = System.Drawing.Color.FromArgb(222, 228, 232);
            this.imageButtonPackageOrder.HoverBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonPackageOrder.HoverColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.imageButtonPackageOrder.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonPackageOrder.Location = new System.Drawing.Point(792, 3);
            this.imageButtonPackageOrder.Name = "imageButtonPackageOrder";
            this.imageButtonPackageOrder.NormalBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonPackageOrder.NormalColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.imageButtonPackageOrder.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonPackageOrder.RoundBottomLeft = 5;
            this.imageButtonPackageOrder.RoundBottomRight = 5;
            this.imageButtonPackageOrder.RoundTopLeft = 5;
            this.imageButtonPackageOrder.RoundTopRight = 5;
            this.imageButtonPackageOrder.Selected = false;
            this.imageButtonPackageOrder.Size = new System.Drawing.Size(66, 30);
            this.imageButtonPackageOrder.TabIndex = 82;
            this.imageButtonPackageOrder.TabStop = false;
            this.imageButtonPackageOrder.Text = "포장주문";
            this.imageButtonPackageOrder.UseRound = true;
            this.imageButtonPackageOrder.Visible = false;
            this.imageButtonPackageOrder.Click += new System.EventHandler(this.imageButtonPackageOrder_Click);
            // 
            // btnNextFloor
            // 
            this.btnNextFloor.BackColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnNextFloor.BorderWidth = 1;
            this.btnNextFloor.DisableBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.btnNextFloor.DisableColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnNextFloor.DisableTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.btnNextFloor.FocusBorderColor = System.Drawing.Color.Transparent;
            this.btnNextFloor.FocusColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.btnNextFloor.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNextFloor.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNextFloor.ForeColor = System.Drawing.Color.White;
            this.btnNextFloor.HoverBorderColor = System.Drawing.Color.Transparent;
            this.btnNextFloor.HoverColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.btnNextFloor.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNextFloor.Location = new System.Drawing.Point(670, 3);
            this.btnNextFloor.Name = "btnNextFloor";
            this.btnNextFloor.NormalBorderColor = System.Drawing.Color.Transparent;
            this.btnNextFloor.NormalColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.btnNextFloor.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNextFloor.RoundBottomLeft = 5;
            this.btnNextFloor.RoundBottomRight = 5;
            this.btnNextFloor.RoundTopLeft = 5;
            this.btnNextFloor.RoundTopRight = 5;
            this.btnNextFloor.Selected = false;
            this.btnNextFloor.Size = new System.Drawing.Size(46, 30);
            this.btnNextFloor.TabIndex = 48;
            this.btnNextFloor.TabStop = false;
            this.btnNextFloor.Text = "▶";
            this.btnNextFloor.UseRound = true;
            this.btnNextFloor.UseVisualStyleBackColor = false;
            this.btnNextFloor.Click += new System.EventHandler(this.btnNextFloor_Click);
            // 
            // btnPrevFloor
            // 
            this.btnPrevFloor.BackColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnPrevFloor.BorderWidth = 1;
            this.btnPrevFloor.DisableBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.btnPrevFloor.DisableColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnPrevFloor.DisableTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.btnPrevFloor.FocusBorderColor = System.Drawing.Color.Transparent;
            this.btnPrevFloor.FocusColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.btnPrevFloor.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnPrevFloor.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPrevFloor.ForeColor = System.Drawing.Color.White;
            this.btnPrevFloor.HoverBorderColor = System.Drawing.Color.Transparent;
            this.btnPrevFloor.HoverColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.btnPrevFloor.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnPrevFloor.Location = new System.Drawing.Point(506, 3);
            this.btnPrevFloor.Name = "btnPrevFloor";
            this.btnPrevFloor.NormalBorderColor = System.Drawing.Color.Transparent;
            this.btnPrevFloor.NormalColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.btnPrevFloor.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnPrevFloor.RoundBottomLeft = 5;
            this.btnPrevFloor.RoundBottomRight = 5;
            this.btnPrevFloor.RoundTopLeft = 5;
            this.btnPrevFloor.RoundTopRight = 5;
            this.btnPrevFloor.Selected = false;
            this.btnPrevFloor.Size = new System.Drawing.Size(46, 30);
            this.btnPrevFloor.TabIndex = 47;
            this.btnPrevFloor.TabStop = false;
            this.btnPrevFloor.Text = "◀";
            this.btnPrevFloor.UseRound = true;
            this.btnPrevFloor.UseVisualStyleBackColor = false;
            this.btnPrevFloor.Click += new System.EventHandler(this.btnPrevFloor_Click);
            // 
            // imageButtonShopTableMerge
            // 
            this.imageButtonShopTableMerge.BorderWidth = 1;
            this.imageButtonShopTableMerge.DisableBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonShopTableMerge.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.imageButtonShopTableMerge.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonShopTableMerge.FocusBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonShopTableMerge.FocusColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.imageButtonShopTableMerge.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonShopTableMerge.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imageButtonShopTableMerge.ForeColor = System.Drawing.Color.FromArgb(222, 228, 232);
            this.imageButtonShopTableMerge.HoverBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonShopTableMerge.HoverColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.imageButtonShopTableMerge.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonShopTableMerge.Location = new System.Drawing.Point(862, 3);
            this.imageButtonShopTableMerge.Name = "imageButtonShopTableMerge";
            this.imageButtonShopTableMerge.NormalBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonShopTableMerge.NormalColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.imageButtonShopTableMerge.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonShopTableMerge.RoundBottomLeft = 5;
            this.imageButtonShopTableMerge.RoundBottomRight = 5;
            this.imageButtonShopTableMerge.RoundTopLeft = 5;
            this.imageButtonShopTableMerge.RoundTopRight = 5;
            this.imageButtonShopTableMerge.Selected = false;
            this.imageButtonShopTableMerge.Size = new System.Drawing.Size(66, 30);
            this.imageButtonShopTableMerge.TabIndex = 68;
            this.imageButtonShopTableMerge.TabStop = false;
            this.imageButtonShopTableMerge.Text = "합치기";
            this.imageButtonShopTableMerge.UseRound = true;
            this.imageButtonShopTableMerge.Click += new System.EventHandler(this.imageButtonShopTableMerge_Click);
            // 
            // lblFloor
            // 
            this.lblFloor.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblFloor.ForeColor = System.Drawing.Color.White;
            this.lblFloor.Location = new System.Drawing.Point(558, 3);
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Size = new System.Drawing.Size(106, 30);
            this.lblFloor.TabIndex = 67;
            this.lblFloor.Text = "1층";
            this.lblFloor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imageButtonShopTableMove
            // 
            this.imageButtonShopTableMove.BorderWidth = 1;
            this.imageButtonShopTableMove.DisableBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonShopTableMove.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.imageButtonShopTableMove.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonShopTableMove.FocusBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonShopTableMove.FocusColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.imageButtonShopTableMove.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonShopTableMove.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imageButtonShopTableMove.ForeColor = System.Drawing.Color.FromArgb(222, 228, 232);
            this.imageButtonShopTableMove.HoverBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonShopTableMove.HoverColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.imageButtonShopTableMove.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonShopTableMove.Location = new System.Drawing.Point(932, 3);
            this.imageButtonShopTableMove.Name = "imageButtonShopTableMove";
            this.imageButtonShopTableMove.NormalBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonShopTableMove.NormalColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.imageButtonShopTableMove.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.imageButtonShopTableMove.RoundBottomLeft = 5;
            this.imageButtonShopTableMove.RoundBottomRight = 5;
            this.imageButtonShopTableMove.RoundTopLeft = 5;
            this.imageButtonShopTableMove.RoundTopRight = 5;
            this.imageButtonShopTableMove.Selected = false;
            this.imageButtonShopTableMove.Size = new System.Drawing.Size(66, 30);
            this.imageButtonShopTableMove.TabIndex = 66;
            this.imageButtonShopTableMove.TabStop = false;
            this.imageButtonShopTableMove.Text = "이동";
            this.imageButtonShopTableMove.UseRound = true;
            this.imageButtonShopTableMove.Click += new System.EventHandler(this.imageButtonShopTableMove_Click);
            // 
            // btnDelivery
            // 
            this.btnDelivery.BorderWidth = 1;
            this.btnDelivery.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.btnDelivery.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.btnDelivery.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDelivery.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.btnDelivery.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnDelivery.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDelivery.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.btnDelivery.ForeColor = System.Drawing.Color.FromArgb(218, 229, 236);
            this.btnDelivery.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.btnDelivery.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnDelivery.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDelivery.Location = new System.Drawing.Point(780, 9);
            this.btnDelivery.Margin = new System.Windows.Forms.Padding(5);
            this.btnDelivery.Name = "btnDelivery";
            this.btnDelivery.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.btnDelivery.NormalColor = System.Drawing.Color.White;
            this.btnDelivery.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnDelivery.RoundBottomLeft = 5;
            this.btnDelivery.RoundBottomRight = 5;
            this.btnDelivery.RoundTopLeft = 5;
            this.btnDelivery.RoundTopRight = 5;
            this.btnDelivery.Selected = false;
            this.btnDelivery.Size = new System.Drawing.Size(70, 40);
            this.btnDelivery.TabIndex = 9;
            this.btnDelivery.TabStop = false;
            this.btnDelivery.Text = "배달원1";
            this.btnDelivery.UseRound = true;
            this.btnDelivery.Click += new System.EventHandler(this.btnDelivery_Click);
            // 
            // btnManager
            // 
            this.btnManager.BorderWidth = 1;
            this.btnManager.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.btnManager.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.btnManager.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnManager.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.btnManager.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnManager.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnManager.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.btnManager.ForeColor = System.Drawing.Color.FromArgb(218, 229, 236);
            this.btnManager.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.btnManager.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnManager.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnManager.Location = new System.Drawing.Point(930, 8);
            this.btnManager.Name = "btnManager";
            this.btnManager.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.btnManager.NormalColor = System.Drawing.Color.White;
            this.btnManager.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.btnManager.RoundBottomLeft = 5;
            this.btnManager.RoundBottomRight = 5;
            this.btnManager.RoundTopLeft = 5;
            this.btnManager.RoundTopRight = 5;
            this.btnManager.Selected = false;
            this.btnManager.Size = new System.Drawing.Size(70, 40);
            this.btnManager.TabIndex = 11;
            this.btnManager.TabStop = false;
            this.btnManager.Text = "설정";
            this.btnManager.UseRound = true;
            this.btnManager.Click += new System.EventHandler(this.btnManager_Click);
            // 
            // buttonOrderDelivery
            // 
            this.buttonOrderDelivery.BorderWidth = 1;
            this.buttonOrderDelivery.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderDelivery.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderDelivery.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderDelivery.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderDelivery.FocusColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.buttonOrderDelivery.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderDelivery.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonOrderDelivery.ForeColor = System.Drawing.Color.FromArgb(218, 229, 236);
            this.buttonOrderDelivery.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderDelivery.HoverColor = System.Drawing.Color.FromArgb(190, 67, 68);
            this.buttonOrderDelivery.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderDelivery.Location = new System.Drawing.Point(605, 9);
            this.buttonOrderDelivery.Margin = new System.Windows.Forms.Padding(5);
            this.buttonOrderDelivery.Name = "buttonOrderDelivery";
            this.buttonOrderDelivery.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderDelivery.NormalColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.buttonOrderDelivery.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderDelivery.RoundBottomLeft = 5;
            this.buttonOrderDelivery.RoundBottomRight = 5;
            this.buttonOrderDelivery.RoundTopLeft = 5;
            this.buttonOrderDelivery.RoundTopRight = 5;
            this.buttonOrderDelivery.Selected = false;
            this.buttonOrderDelivery.Size = new System.Drawing.Size(80, 46);
            this.buttonOrderDelivery.TabIndex = 7;
            this.buttonOrderDelivery.TabStop = false;
            this.buttonOrderDelivery.Text = "배달주문";
            this.buttonOrderDelivery.UseRound = true;
            this.buttonOrderDelivery.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // buttonDetailsOfSales
            // 
            this.buttonDetailsOfSales.BorderWidth = 1;
            this.buttonDetailsOfSales.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDetailsOfSales.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonDetailsOfSales.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonDetailsOfSales.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDetailsOfSales.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDetailsOfSales.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonDetailsOfSales.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonDetailsOfSales.ForeColor = System.Drawing.Color.FromArgb(218, 229, 236);
            this.buttonDetailsOfSales.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDetailsOfSales.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDetailsOfSales.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonDetailsOfSales.Location = new System.Drawing.Point(439, 9);
            this.buttonDetailsOfSales.Margin = new System.Windows.Forms.Padding(5);
            this.buttonDetailsOfSales.Name = "buttonDetailsOfSales";
            this.buttonDetailsOfSales.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDetailsOfSales.NormalColor = System.Drawing.Color.White;
            this.buttonDetailsOfSales.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDetailsOfSales.RoundBottomLeft = 5;
            this.buttonDetailsOfSales.RoundBottomRight = 5;
            this.buttonDetailsOfSales.RoundTopLeft = 5;
            this.buttonDetailsOfSales.RoundTopRight = 5;
            this.buttonDetailsOfSales.Selected = false;
            this.buttonDetailsOfSales.Size = new System.Drawing.Size(70, 40);
            this.buttonDetailsOfSales.TabIndex = 5;
            this.buttonDetailsOfSales.TabStop = false;
            this.buttonDetailsOfSales.Text = "매출내역";
            this.buttonDetailsOfSales.UseRound = true;
            this.buttonDetailsOfSales.Click += new System.EventHandler(this.btnDeliveryManStat_Click);
            // 
            // buttonOrderTogo
            // 
            this.buttonOrderTogo.BorderWidth = 1;
            this.buttonOrderTogo.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderTogo.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderTogo.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderTogo.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderTogo.FocusColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.buttonOrderTogo.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderTogo.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonOrderTogo.ForeColor = System.Drawing.Color.FromArgb(218, 229, 236);
            this.buttonOrderTogo.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderTogo.HoverColor = System.Drawing.Color.FromArgb(190, 67, 68);
            this.buttonOrderTogo.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderTogo.Location = new System.Drawing.Point(692, 9);
            this.buttonOrderTogo.Margin = new System.Windows.Forms.Padding(5);
            this.buttonOrderTogo.Name = "buttonOrderTogo";
            this.buttonOrderTogo.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderTogo.NormalColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.buttonOrderTogo.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderTogo.RoundBottomLeft = 5;
            this.buttonOrderTogo.RoundBottomRight = 5;
            this.buttonOrderTogo.RoundTopLeft = 5;
            this.buttonOrderTogo.RoundTopRight = 5;
            this.buttonOrderTogo.Selected = false;
            this.buttonOrderTogo.Size = new System.Drawing.Size(80, 46);
            this.buttonOrderTogo.TabIndex = 8;
            this.buttonOrderTogo.TabStop = false;
            this.buttonOrderTogo.Text = "포장주문";
            this.buttonOrderTogo.UseRound = true;
            this.buttonOrderTogo.Click += new System.EventHandler(this.buttonOrderTogo_Click);
            // 
            // buttonOrderModeAll
            // 
            this.buttonOrderModeAll.BorderWidth = 1;
            this.buttonOrderModeAll.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderModeAll.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderModeAll.DisableText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeAll.DisableText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeAll.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeAll.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeAll.FocusText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeAll.FocusText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeAll.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonOrderModeAll.FontText1 = null;
            this.buttonOrderModeAll.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeAll.HoverColor = System.Drawing.Color.FromArgb(41, 67, 154);
            this.buttonOrderModeAll.HoverText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeAll.HoverText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeAll.Location = new System.Drawing.Point(8, 9);
            this.buttonOrderModeAll.Name = "buttonOrderModeAll";
            this.buttonOrderModeAll.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeAll.NormalColor = System.Drawing.Color.White;
            this.buttonOrderModeAll.NormalText1Color = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeAll.NormalText2Color = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeAll.RoundBottomLeft = 0;
            this.buttonOrderModeAll.RoundBottomRight = 0;
            this.buttonOrderModeAll.RoundTopLeft = 5;
            this.buttonOrderModeAll.RoundTopRight = 5;
            this.buttonOrderModeAll.Selected = false;
            this.buttonOrderModeAll.Size = new System.Drawing.Size(80, 50);
            this.buttonOrderModeAll.TabIndex = 0;
            this.buttonOrderModeAll.Text = "전체";
            this.buttonOrderModeAll.Text2 = "0";
            this.buttonOrderModeAll.TextHeightRatio = 55;
            this.buttonOrderModeAll.UseRound = true;
            this.buttonOrderModeAll.UseVisualStyleBackColor = true;
            this.buttonOrderModeAll.Click += new System.EventHandler(this.ChangeMode_ClickDashboard);
            // 
            // buttonOrderModeTable
            // 
            this.buttonOrderModeTable.BorderWidth = 1;
            this.buttonOrderModeTable.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderModeTable.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderModeTable.DisableText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeTable.DisableText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeTable.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeTable.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeTable.FocusText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeTable.FocusText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeTable.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonOrderModeTable.FontText1 = null;
            this.buttonOrderModeTable.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeTable.HoverColor = System.Drawing.Color.FromArgb(41, 67, 154);
            this.buttonOrderModeTable.HoverText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeTable.HoverText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeTable.Location = new System.Drawing.Point(92, 9);
            this.buttonOrderModeTable.Name = "buttonOrderModeTable";
            this.buttonOrderModeTable.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeTable.NormalColor = System.Drawing.Color.White;
            this.buttonOrderModeTable.NormalText1Color = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeTable.NormalText2Color = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeTable.RoundBottomLeft = 0;
            this.buttonOrderModeTable.RoundBottomRight = 0;
            this.buttonOrderModeTable.RoundTopLeft = 5;
            this.buttonOrderModeTable.RoundTopRight = 5;
            this.buttonOrderModeTable.Selected = false;
            this.buttonOrderModeTable.Size = new System.Drawing.Size(80, 50);
            this.buttonOrderModeTable.TabIndex = 1;
            this.buttonOrderModeTable.Text = "매장";
            this.buttonOrderModeTable.Text2 = "0";
            this.buttonOrderModeTable.TextHeightRatio = 55;
            this.buttonOrderModeTable.UseRound = true;
            this.buttonOrderModeTable.UseVisualStyleBackColor = true;
            this.buttonOrderModeTable.Click += new System.EventHandler(this.ChangeModeShop_ClickDashboard);
            // 
            // buttonOrderModeDelivery
            // 
            this.buttonOrderModeDelivery.BorderWidth = 1;
            this.buttonOrderModeDelivery.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderModeDelivery.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderModeDelivery.DisableText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeDelivery.DisableText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeDelivery.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeDelivery.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeDelivery.FocusText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeDelivery.FocusText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeDelivery.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonOrderModeDelivery.FontText1 = null;
            this.buttonOrderModeDelivery.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeDelivery.HoverColor = System.Drawing.Color.FromArgb(41, 67, 154);
            this.buttonOrderModeDelivery.HoverText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeDelivery.HoverText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeDelivery.Location = new System.Drawing.Point(176, 9);
            this.buttonOrderModeDelivery.Name = "buttonOrderModeDelivery";
            this.buttonOrderModeDelivery.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeDelivery.NormalColor = System.Drawing.Color.White;
            this.buttonOrderModeDelivery.NormalText1Color = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeDelivery.NormalText2Color = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeDelivery.RoundBottomLeft = 0;
            this.buttonOrderModeDelivery.RoundBottomRight = 0;
            this.buttonOrderModeDelivery.RoundTopLeft = 5;
            this.buttonOrderModeDelivery.RoundTopRight = 5;
            this.buttonOrderModeDelivery.Selected = false;
            this.buttonOrderModeDelivery.Size = new System.Drawing.Size(80, 50);
            this.buttonOrderModeDelivery.TabIndex = 2;
            this.buttonOrderModeDelivery.Text = "배달";
            this.buttonOrderModeDelivery.Text2 = "0";
            this.buttonOrderModeDelivery.TextHeightRatio = 55;
            this.buttonOrderModeDelivery.UseRound = true;
            this.buttonOrderModeDelivery.UseVisualStyleBackColor = true;
            this.buttonOrderModeDelivery.Click += new System.EventHandler(this.ChangeModeDelivery_ClickDashboard);
            // 
            // buttonOrderModeTogo
            // 
            this.buttonOrderModeTogo.BorderWidth = 1;
            this.buttonOrderModeTogo.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderModeTogo.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderModeTogo.DisableText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeTogo.DisableText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeTogo.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeTogo.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeTogo.FocusText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeTogo.FocusText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeTogo.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonOrderModeTogo.FontText1 = null;
            this.buttonOrderModeTogo.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeTogo.HoverColor = System.Drawing.Color.FromArgb(41, 67, 154);
            this.buttonOrderModeTogo.HoverText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeTogo.HoverText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeTogo.Location = new System.Drawing.Point(260, 9);
            this.buttonOrderModeTogo.Name = "buttonOrderModeTogo";
            this.buttonOrderModeTogo.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeTogo.NormalColor = System.Drawing.Color.White;
            this.buttonOrderModeTogo.NormalText1Color = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeTogo.NormalText2Color = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeTogo.RoundBottomLeft = 0;
            this.buttonOrderModeTogo.RoundBottomRight = 0;
            this.buttonOrderModeTogo.RoundTopLeft = 5;
            this.buttonOrderModeTogo.RoundTopRight = 5;
            this.buttonOrderModeTogo.Selected = false;
            this.buttonOrderModeTogo.Size = new System.Drawing.Size(80, 50);
            this.buttonOrderModeTogo.TabIndex = 3;
            this.buttonOrderModeTogo.Text = "포장";
            this.buttonOrderModeTogo.Text2 = "0";
            this.buttonOrderModeTogo.TextHeightRatio = 55;
            this.buttonOrderModeTogo.UseRound = true;
            this.buttonOrderModeTogo.UseVisualStyleBackColor = true;
            this.buttonOrderModeTogo.Click += new System.EventHandler(this.ChangeModeTogo_ClickDashboard);
            // 
            // buttonOrderModeKiosk
            // 
            this.buttonOrderModeKiosk.BorderWidth = 1;
            this.buttonOrderModeKiosk.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderModeKiosk.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderModeKiosk.DisableText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeKiosk.DisableText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeKiosk.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeKiosk.FocusColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeKiosk.FocusText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeKiosk.FocusText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeKiosk.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonOrderModeKiosk.FontText1 = null;
            this.buttonOrderModeKiosk.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeKiosk.HoverColor = System.Drawing.Color.FromArgb(41, 67, 154);
            this.buttonOrderModeKiosk.HoverText1Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeKiosk.HoverText2Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderModeKiosk.Location = new System.Drawing.Point(344, 9);
            this.buttonOrderModeKiosk.Name = "buttonOrderModeKiosk";
            this.buttonOrderModeKiosk.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderModeKiosk.NormalColor = System.Drawing.Color.White;
            this.buttonOrderModeKiosk.NormalText1Color = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeKiosk.NormalText2Color = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonOrderModeKiosk.RoundBottomLeft = 0;
            this.buttonOrderModeKiosk.RoundBottomRight = 0;
            this.buttonOrderModeKiosk.RoundTopLeft = 5;
            this.buttonOrderModeKiosk.RoundTopRight = 5;
            this.buttonOrderModeKiosk.Selected = false;
            this.buttonOrderModeKiosk.Size = new System.Drawing.Size(80, 50);
            this.buttonOrderModeKiosk.TabIndex = 4;
            this.buttonOrderModeKiosk.Text = "키오스크";
            this.buttonOrderModeKiosk.Text2 = "0";
            this.buttonOrderModeKiosk.TextHeightRatio = 55;
            this.buttonOrderModeKiosk.UseRound = true;
            this.buttonOrderModeKiosk.UseVisualStyleBackColor = true;
            this.buttonOrderModeKiosk.Click += new System.EventHandler(this.ChangeModeKiosk_ClickDashboard);
            // 
            // buttonOrderShop
            // 
            this.buttonOrderShop.BorderWidth = 1;
            this.buttonOrderShop.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderShop.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderShop.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderShop.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderShop.FocusColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.buttonOrderShop.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderShop.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonOrderShop.ForeColor = System.Drawing.Color.FromArgb(218, 229, 236);
            this.buttonOrderShop.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderShop.HoverColor = System.Drawing.Color.FromArgb(190, 67, 68);
            this.buttonOrderShop.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderShop.Location = new System.Drawing.Point(518, 9);
            this.buttonOrderShop.Margin = new System.Windows.Forms.Padding(5);
            this.buttonOrderShop.Name = "buttonOrderShop";
            this.buttonOrderShop.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonOrderShop.NormalColor = System.Drawing.Color.FromArgb(255, 77, 79);
            this.buttonOrderShop.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonOrderShop.RoundBottomLeft = 5;
            this.buttonOrderShop.RoundBottomRight = 5;
            this.buttonOrderShop.RoundTopLeft = 5;
            this.buttonOrderShop.RoundTopRight = 5;
            this.buttonOrderShop.Selected = false;
            this.buttonOrderShop.Size = new System.Drawing.Size(80, 46);
            this.buttonOrderShop.TabIndex = 6;
            this.buttonOrderShop.TabStop = false;
            this.buttonOrderShop.Text = "매장주문";
            this.buttonOrderShop.UseRound = true;
            this.buttonOrderShop.Click += new System.EventHandler(this.buttonOrderShop_Click);
            // 
            // FormMainOrderList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.ClientSize = new System.Drawing.Size(1007, 654);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOrderShop);
            this.Controls.Add(this.panelShop);
            this.Controls.Add(this.buttonOrderTogo);
            this.Controls.Add(this.panelTogo);
            this.Controls.Add(this.panelKiosk);
            this.Controls.Add(this.panelAll);
            this.Controls.Add(this.btnMoneyChange);
            this.Controls.Add(this.btnDelivery);
            this.Controls.Add(this.btnManager);
            this.Controls.Add(this.buttonDetailsOfSales);
            this.Controls.Add(this.buttonOrderDelivery);
            this.Controls.Add(this.buttonOrderModeKiosk);
            this.Controls.Add(this.buttonOrderModeTogo);
            this.Controls.Add(this.buttonOrderModeDelivery);
            this.Controls.Add(this.buttonOrderModeTable);
            this.Controls.Add(this.buttonOrderModeAll);
            this.Controls.Add(this.panelDelivery);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMainOrderList";
            this.Text = "FormMainOrderList";
            this.Load += new System.EventHandler(this.FormMain_Smart_Load);
            this.Shown += new System.EventHandler(this.FormMain_Smart_Shown);
            this.panelDelivery.ResumeLayout(false);
            this.panelBackDMan.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOderlistHeader)).EndInit();
            this.contextMenuStripDeliveryOrder.ResumeLayout(false);
            this.panelDeliveryHeader.ResumeLayout(false);
            this.panelShop.ResumeLayout(false);
            this.panelHeaderShopListView.ResumeLayout(false);
            this.panelHeaderShopListView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).EndInit();
            this.panelShopListViewPage.ResumeLayout(false);
            this.panelShopHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
#pragma warning restore CS8618
    }
}
