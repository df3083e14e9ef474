namespace MELTETIX.ModooPos.App.ui.sales.detail
{
    partial class FormSalesDetailDayAll
    {
        #region << DESIGNER >>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSalesDetailDayAll));
            this.panelOrderShopData = new System.Windows.Forms.Panel();
            this.panelShopOrderDataTitle = new System.Windows.Forms.Panel();
            this.buttonToday = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonMonthNext = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonDayNext = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonDayPrevious = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonMonthPrevious = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.panelShopOrderDataStatus = new MELTETIX.Library.UIControls.control.RoundPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.labelVaultCashAmount = new System.Windows.Forms.Label();
            this.labelVaultCashTitle = new System.Windows.Forms.Label();
            this.panelPaymentSimple = new System.Windows.Forms.Panel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.labelPaymentSimpleAmount = new System.Windows.Forms.Label();
            this.labelPaymentSimpleTitle = new System.Windows.Forms.Label();
            this.panelPaymentFintech = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labelPaymentFintechAmount = new System.Windows.Forms.Label();
            this.labelPaymentFintechTitle = new System.Windows.Forms.Label();
            this.panelPaymentPrepaid = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelPaymentPrepaidAmount = new System.Windows.Forms.Label();
            this.labelPaymentPrepaidTitle = new System.Windows.Forms.Label();
            this.panelPaymentCard = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelPaymentCardAmount = new System.Windows.Forms.Label();
            this.labelPaymentCardTitle = new System.Windows.Forms.Label();
            this.panelPaymentCash = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelPaymentCashAmount = new System.Windows.Forms.Label();
            this.labelPaymentCashTitle = new System.Windows.Forms.Label();
            this.panelSalesDiscount = new System.Windows.Forms.Panel();
            this.pictureBoxSalesLine5 = new System.Windows.Forms.PictureBox();
            this.labelSalesDiscountAmount = new System.Windows.Forms.Label();
            this.labelSalesDiscountTitle = new System.Windows.Forms.Label();
            this.panelSalesUnpaid = new System.Windows.Forms.Panel();
            this.pictureBoxSalesLine7 = new System.Windows.Forms.PictureBox();
            this.labelSalesUnpaidAmount = new System.Windows.Forms.Label();
            this.labelSalesUnpaidTitle = new System.Windows.Forms.Label();
            this.panelSales = new System.Windows.Forms.Panel();
            this.pictureBoxSalesLine2 = new System.Windows.Forms.PictureBox();
            this.labelSalesAmount = new System.Windows.Forms.Label();
            this.labelSalesTitle = new System.Windows.Forms.Label();
            this.panelSalesInPorcessing = new System.Windows.Forms.Panel();
            this.pictureBoxSalesLine4 = new System.Windows.Forms.PictureBox();
            this.labelSalesInPorcessingAmount = new System.Windows.Forms.Label();
            this.labelSalesInPorcessingTitle = new System.Windows.Forms.Label();
            this.panelSalesCancel = new System.Windows.Forms.Panel();
            this.pictureBoxSalesLine3 = new System.Windows.Forms.PictureBox();
            this.labelSalesCancelAmount = new System.Windows.Forms.Label();
            this.labelSalesCancelTitle = new System.Windows.Forms.Label();
            this.panelSalesTotal = new System.Windows.Forms.Panel();
            this.pictureBoxSalesLine1 = new System.Windows.Forms.PictureBox();
            this.labelSalesTotalAmount = new System.Windows.Forms.Label();
            this.labelSalesTotalTitle = new System.Windows.Forms.Label();
            this.dateTimePickerOrderDate = new System.Windows.Forms.DateTimePicker();
            this.buttonExportToExcel = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelShopOrderDataScroll = new System.Windows.Forms.Panel();
            this.buttonOrderPageEnd = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderPageHome = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderPageUp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOrderPageDown = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelPage = new System.Windows.Forms.Label();
            this.panelShopOrderDataHeader = new MELTETIX.Library.UIControls.control.RoundPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.listViewOrder = new MELTETIX.Library.UIControls.control.ExtendListView();
            this.columnHeaderDummy = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.imageListOrder = new System.Windows.Forms.ImageList(this.components);
            this.imageListOrderShop = new System.Windows.Forms.ImageList(this.components);
            this.panelLeftSide = new MELTETIX.Library.UIControls.control.RoundPanel();
            this.buttonFilterOrderStatusCanceled = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonFilterOrderAll = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonFilterOrderStatusCompleted = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.panelDeliveryMan = new System.Windows.Forms.Panel();
            this.panelDeliveryManList = new System.Windows.Forms.Panel();
            this.buttonDeliveryMan1 = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonDeliveryManPageDown = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDeliveryMan8 = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonDeliveryManPageUp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDeliveryMan7 = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonDeliveryMan9 = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonDeliveryMan6 = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonDeliveryMan2 = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonDeliveryMan10 = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonDeliveryMan3 = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonDeliveryMan5 = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonDeliveryMan4 = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonFilterOrderStatusInProcessing = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.labelType = new System.Windows.Forms.Label();
            this.buttonFilterOrderStatusAll = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.m_panelSearchApprovalNum = new System.Windows.Forms.Panel();
            this.buttonApprovalNoReset = new MELTETIX.Library.UIControls.control.ColorButton();
            this.m_ctrlCancelPaymentOnAnotherDevice = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label5 = new System.Windows.Forms.Label();
            this.textboxApprovalNum = new MELTETIX.Library.UIControls.control.MoneyTextBox();
            this.buttonSearchApprovalNum = new MELTETIX.Library.UIControls.control.ColorButton();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonFilterOrderKiosk = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonFilterOrderShop = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonFilterOrderTogo = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.buttonFilterOrderDelivery = new MELTETIX.Library.UIControls.control.ColorButtonImage();
            this.label4 = new System.Windows.Forms.Label();
            this.panelOrderShopData.SuspendLayout();
            this.panelShopOrderDataTitle.SuspendLayout();
            this.panelShopOrderDataStatus.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.panelPaymentSimple.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.panelPaymentFintech.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panelPaymentPrepaid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelPaymentCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelPaymentCash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelSalesDiscount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesLine5)).BeginInit();
            this.panelSalesUnpaid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesLine7)).BeginInit();
            this.panelSales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesLine2)).BeginInit();
            this.panelSalesInPorcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesLine4)).BeginInit();
            this.panelSalesCancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesLine3)).BeginInit();
            this.panelSalesTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesLine1)).BeginInit();
            this.panelShopOrderDataScroll.SuspendLayout();
            this.panelShopOrderDataHeader.SuspendLayout();
            this.panelLeftSide.SuspendLayout();
            this.panelDeliveryMan.SuspendLayout();
            this.panelDeliveryManList.SuspendLayout();
            this.m_panelSearchApprovalNum.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOrderShopData
            // 
            this.panelOrderShopData.BackColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.panelOrderShopData.Controls.Add(this.panelShopOrderDataTitle);
            this.panelOrderShopData.Controls.Add(this.panel5);
            this.panelOrderShopData.Controls.Add(this.panelShopOrderDataScroll);
            this.panelOrderShopData.Controls.Add(this.panelShopOrderDataHeader);
            this.panelOrderShopData.Controls.Add(this.listViewOrder);
            this.panelOrderShopData.Location = new System.Drawing.Point(259, 0);
            this.panelOrderShopData.Name = "panelOrderShopData";
            this.panelOrderShopData.Size = new System.Drawing.Size(739, 659);
            this.panelOrderShopData.TabIndex = 221;
            // 
            // panelShopOrderDataTitle
            // 
            this.panelShopOrderDataTitle.BackColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.panelShopOrderDataTitle.Controls.Add(this.buttonToday);
            this.panelShopOrderDataTitle.Controls.Add(this.buttonMonthNext);
            this.panelShopOrderDataTitle.Controls.Add(this.buttonDayNext);
            this.panelShopOrderDataTitle.Controls.Add(this.buttonDayPrevious);
            this.panelShopOrderDataTitle.Controls.Add(this.buttonMonthPrevious);
            this.panelShopOrderDataTitle.Controls.Add(this.panelShopOrderDataStatus);
            this.panelShopOrderDataTitle.Controls.Add(this.dateTimePickerOrderDate);
            this.panelShopOrderDataTitle.Controls.Add(this.buttonExportToExcel);
            this.panelShopOrderDataTitle.Location = new System.Drawing.Point(0, 0);
            this.panelShopOrderDataTitle.Name = "panelShopOrderDataTitle";
            this.panelShopOrderDataTitle.Size = new System.Drawing.Size(739, 113);
            this.panelShopOrderDataTitle.TabIndex = 186;
            // 
            // buttonToday
            // 
            this.buttonToday.BorderWidth = 1;
            this.buttonToday.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonToday.Checked = false;
            this.buttonToday.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonToday.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonToday.DisableTextColor = System.Drawing.Color.White;
            this.buttonToday.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonToday.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonToday.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonToday.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonToday.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonToday.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonToday.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonToday.ImagePadding = 3;
            this.buttonToday.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonToday.Location = new System.Drawing.Point(494, 2);
            this.buttonToday.Name = "buttonToday";
            this.buttonToday.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonToday.NormalColor = System.Drawing.Color.White;
            this.buttonToday.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonToday.RoundBottomLeft = 0;
            this.buttonToday.RoundBottomRight = 0;
            this.buttonToday.RoundTopLeft = 0;
            this.buttonToday.RoundTopRight = 0;
            this.buttonToday.Selected = false;
            this.buttonToday.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonToday.Size = new System.Drawing.Size(60, 26);
            this.buttonToday.TabIndex = 236;
            this.buttonToday.TabStop = false;
            this.buttonToday.Text = "오늘";
            this.buttonToday.TextPadding = -2;
            this.buttonToday.UseRound = false;
            this.buttonToday.Click += new System.EventHandler(this.buttonToday_Click);
            // 
            // buttonMonthNext
            // 
            this.buttonMonthNext.BorderWidth = 1;
            this.buttonMonthNext.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonMonthNext.Checked = false;
            this.buttonMonthNext.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonMonthNext.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonMonthNext.DisableTextColor = System.Drawing.Color.White;
            this.buttonMonthNext.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonMonthNext.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonMonthNext.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonMonthNext.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonMonthNext.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonMonthNext.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonMonthNext.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonMonthNext.ImagePadding = 3;
            this.buttonMonthNext.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonMonthNext.Location = new System.Drawing.Point(428, 2);
            this.buttonMonthNext.Name = "buttonMonthNext";
            this.buttonMonthNext.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonMonthNext.NormalColor = System.Drawing.Color.White;
            this.buttonMonthNext.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonMonthNext.RoundBottomLeft = 0;
            this.buttonMonthNext.RoundBottomRight = 0;
            this.buttonMonthNext.RoundTopLeft = 0;
            this.buttonMonthNext.RoundTopRight = 0;
            this.buttonMonthNext.Selected = false;
            this.buttonMonthNext.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonMonthNext.Size = new System.Drawing.Size(60, 26);
            this.buttonMonthNext.TabIndex = 235;
            this.buttonMonthNext.TabStop = false;
            this.buttonMonthNext.Text = "▶▶";
            this.buttonMonthNext.TextPadding = -2;
            this.buttonMonthNext.UseRound = false;
            this.buttonMonthNext.Click += new System.EventHandler(this.buttonMonthNext_Click);
            // 
            // buttonDayNext
            // 
            this.buttonDayNext.BorderWidth = 1;
            this.buttonDayNext.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDayNext.Checked = false;
            this.buttonDayNext.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonDayNext.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDayNext.DisableTextColor = System.Drawing.Color.White;
            this.buttonDayNext.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDayNext.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDayNext.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDayNext.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDayNext.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDayNext.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDayNext.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDayNext.ImagePadding = 3;
            this.buttonDayNext.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDayNext.Location = new System.Drawing.Point(367, 2);
            this.buttonDayNext.Name = "buttonDayNext";
            this.buttonDayNext.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDayNext.NormalColor = System.Drawing.Color.White;
            this.buttonDayNext.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDayNext.RoundBottomLeft = 0;
            this.buttonDayNext.RoundBottomRight = 0;
            this.buttonDayNext.RoundTopLeft = 0;
            this.buttonDayNext.RoundTopRight = 0;
            this.buttonDayNext.Selected = false;
            this.buttonDayNext.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDayNext.Size = new System.Drawing.Size(60, 26);
            this.buttonDayNext.TabIndex = 234;
            this.buttonDayNext.TabStop = false;
            this.buttonDayNext.Text = "▶";
            this.buttonDayNext.TextPadding = -2;
            this.buttonDayNext.UseRound = false;
            this.buttonDayNext.Click += new System.EventHandler(this.buttonDayNext_Click);
            // 
            // buttonDayPrevious
            // 
            this.buttonDayPrevious.BorderWidth = 1;
            this.buttonDayPrevious.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDayPrevious.Checked = false;
            this.buttonDayPrevious.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonDayPrevious.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDayPrevious.DisableTextColor = System.Drawing.Color.White;
            this.buttonDayPrevious.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDayPrevious.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDayPrevious.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDayPrevious.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDayPrevious.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDayPrevious.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDayPrevious.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDayPrevious.ImagePadding = 3;
            this.buttonDayPrevious.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDayPrevious.Location = new System.Drawing.Point(72, 2);
            this.buttonDayPrevious.Name = "buttonDayPrevious";
            this.buttonDayPrevious.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDayPrevious.NormalColor = System.Drawing.Color.White;
            this.buttonDayPrevious.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDayPrevious.RoundBottomLeft = 0;
            this.buttonDayPrevious.RoundBottomRight = 0;
            this.buttonDayPrevious.RoundTopLeft = 0;
            this.buttonDayPrevious.RoundTopRight = 0;
            this.buttonDayPrevious.Selected = false;
            this.buttonDayPrevious.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDayPrevious.Size = new System.Drawing.Size(60, 26);
            this.buttonDayPrevious.TabIndex = 233;
            this.buttonDayPrevious.TabStop = false;
            this.buttonDayPrevious.Text = "◀";
            this.buttonDayPrevious.TextPadding = -2;
            this.buttonDayPrevious.UseRound = false;
            this.buttonDayPrevious.Click += new System.EventHandler(this.buttonDayPrevious_Click);
            // 
            // buttonMonthPrevious
            // 
            this.buttonMonthPrevious.BorderWidth = 1;
            this.buttonMonthPrevious.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonMonthPrevious.Checked = false;
            this.buttonMonthPrevious.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonMonthPrevious.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonMonthPrevious.DisableTextColor = System.Drawing.Color.White;
            this.buttonMonthPrevious.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonMonthPrevious.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonMonthPrevious.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonMonthPrevious.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonMonthPrevious.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonMonthPrevious.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonMonthPrevious.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonMonthPrevious.ImagePadding = 3;
            this.buttonMonthPrevious.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonMonthPrevious.Location = new System.Drawing.Point(11, 2);
            this.buttonMonthPrevious.Name = "buttonMonthPrevious";
            this.buttonMonthPrevious.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonMonthPrevious.NormalColor = System.Drawing.Color.White;
            this.buttonMonthPrevious.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonMonthPrevious.RoundBottomLeft = 0;
            this.buttonMonthPrevious.RoundBottomRight = 0;
            this.buttonMonthPrevious.RoundTopLeft = 0;
            this.buttonMonthPrevious.RoundTopRight = 0;
            this.buttonMonthPrevious.Selected = false;
            this.buttonMonthPrevious.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonMonthPrevious.Size = new System.Drawing.Size(60, 26);
            this.buttonMonthPrevious.TabIndex = 232;
            this.buttonMonthPrevious.TabStop = false;
            this.buttonMonthPrevious.Text = "◀◀";
            this.buttonMonthPrevious.TextPadding = -2;
            this.buttonMonthPrevious.UseRound = false;
            this.buttonMonthPrevious.Click += new System.EventHandler(this.buttonMonthPrevious_Click);
            // 
            // panelShopOrderDataStatus
            // 
            this.panelShopOrderDataStatus.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.panelShopOrderDataStatus.Controls.Add(this.panel1);
            this.panelShopOrderDataStatus.Controls.Add(this.panelPaymentSimple);
            this.panelShopOrderDataStatus.Controls.Add(this.panelPaymentFintech);
            this.panelShopOrderDataStatus.Controls.Add(this.panelPaymentPrepaid);
            this.panelShopOrderDataStatus.Controls.Add(this.panelPaymentCard);
            this.panelShopOrderDataStatus.Controls.Add(this.panelPaymentCash);
            this.panelShopOrderDataStatus.Controls.Add(this.panelSalesDiscount);
            this.panelShopOrderDataStatus.Controls.Add(this.panelSalesUnpaid);
            this.panelShopOrderDataStatus.Controls.Add(this.panelSales);
            this.panelShopOrderDataStatus.Controls.Add(this.panelSalesInPorcessing);
            this.panelShopOrderDataStatus.Controls.Add(this.panelSalesCancel);
            this.panelShopOrderDataStatus.Controls.Add(this.panelSalesTotal);
            this.panelShopOrderDataStatus.DisabledFillColor = System.Drawing.Color.White;
            this.panelShopOrderDataStatus.DisabledRoundColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.panelShopOrderDataStatus.FillColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.panelShopOrderDataStatus.Location = new System.Drawing.Point(0, 29);
            this.panelShopOrderDataStatus.Name = "panelShopOrderDataStatus";
            this.panelShopOrderDataStatus.RoundBorderWidth = 1;
            this.panelShopOrderDataStatus.RoundColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.panelShopOrderDataStatus.Size = new System.Drawing.Size(739, 84);
            this.panelShopOrderDataStatus.TabIndex = 187;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panel1.Controls.Add(this.pictureBox6);
            this.panel1.Controls.Add(this.labelVaultCashAmount);
            this.panel1.Controls.Add(this.labelVaultCashTitle);
            this.panel1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Location = new System.Drawing.Point(506, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(100, 39);
            this.panel1.TabIndex = 45;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox6.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.pictureBox6.Location = new System.Drawing.Point(0, 19);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(100, 1);
            this.pictureBox6.TabIndex = 3;
            this.pictureBox6.TabStop = false;
            // 
            // labelVaultCashAmount
            // 
            this.labelVaultCashAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVaultCashAmount.Location = new System.Drawing.Point(0, 21);
            this.labelVaultCashAmount.Name = "labelVaultCashAmount";
            this.labelVaultCashAmount.Size = new System.Drawing.Size(100, 17);
            this.labelVaultCashAmount.TabIndex = 1;
            this.labelVaultCashAmount.Text = "0원";
            this.labelVaultCashAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVaultCashTitle
            // 
            this.labelVaultCashTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVaultCashTitle.Location = new System.Drawing.Point(0, 0);
            this.labelVaultCashTitle.Name = "labelVaultCashTitle";
            this.labelVaultCashTitle.Size = new System.Drawing.Size(100, 18);
            this.labelVaultCashTitle.TabIndex = 0;
            this.labelVaultCashTitle.Text = "시재금(0건)";
            this.labelVaultCashTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPaymentSimple
            // 
            this.panelPaymentSimple.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPaymentSimple.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelPaymentSimple.Controls.Add(this.pictureBox5);
            this.panelPaymentSimple.Controls.Add(this.labelPaymentSimpleAmount);
            this.panelPaymentSimple.Controls.Add(this.labelPaymentSimpleTitle);
            this.panelPaymentSimple.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panelPaymentSimple.Location = new System.Drawing.Point(203, 44);
            this.panelPaymentSimple.Name = "panelPaymentSimple";
            this.panelPaymentSimple.Size = new System.Drawing.Size(100, 39);
            this.panelPaymentSimple.TabIndex = 45;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox5.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.pictureBox5.Location = new System.Drawing.Point(0, 19);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(100, 1);
            this.pictureBox5.TabIndex = 3;
            this.pictureBox5.TabStop = false;
            // 
            // labelPaymentSimpleAmount
            // 
            this.labelPaymentSimpleAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaymentSimpleAmount.Location = new System.Drawing.Point(0, 21);
            this.labelPaymentSimpleAmount.Name = "labelPaymentSimpleAmount";
            this.labelPaymentSimpleAmount.Size = new System.Drawing.Size(100, 17);
            this.labelPaymentSimpleAmount.TabIndex = 1;
            this.labelPaymentSimpleAmount.Text = "0원";
            this.labelPaymentSimpleAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPaymentSimpleTitle
            // 
            this.labelPaymentSimpleTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaymentSimpleTitle.Location = new System.Drawing.Point(0, 0);
            this.labelPaymentSimpleTitle.Name = "labelPaymentSimpleTitle";
            this.labelPaymentSimpleTitle.Size = new System.Drawing.Size(100, 18);
            this.labelPaymentSimpleTitle.TabIndex = 0;
            this.labelPaymentSimpleTitle.Text = "간편결제(0건)";
            this.labelPaymentSimpleTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPaymentFintech
            // 
            this.panelPaymentFintech.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPaymentFintech.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelPaymentFintech.Controls.Add(this.pictureBox4);
            this.panelPaymentFintech.Controls.Add(this.labelPaymentFintechAmount);
            this.panelPaymentFintech.Controls.Add(this.labelPaymentFintechTitle);
            this.panelPaymentFintech.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panelPaymentFintech.Location = new System.Drawing.Point(405, 44);
            this.panelPaymentFintech.Name = "panelPaymentFintech";
            this.panelPaymentFintech.Size = new System.Drawing.Size(100, 39);
            this.panelPaymentFintech.TabIndex = 44;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.pictureBox4.Location = new System.Drawing.Point(0, 19);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(100, 1);
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            // 
            // labelPaymentFintechAmount
            // 
            this.labelPaymentFintechAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaymentFintechAmount.Location = new System.Drawing.Point(0, 21);
            this.labelPaymentFintechAmount.Name = "labelPaymentFintechAmount";
            this.labelPaymentFintechAmount.Size = new System.Drawing.Size(100, 17);
            this.labelPaymentFintechAmount.TabIndex = 1;
            this.labelPaymentFintechAmount.Text = "0원";
            this.labelPaymentFintechAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPaymentFintechTitle
            // 
            this.labelPaymentFintechTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaymentFintechTitle.Location = new System.Drawing.Point(0, 0);
            this.labelPaymentFintechTitle.Name = "labelPaymentFintechTitle";
            this.labelPaymentFintechTitle.Size = new System.Drawing.Size(100, 18);
            this.labelPaymentFintechTitle.TabIndex = 0;
            this.labelPaymentFintechTitle.Text = "쿠폰결제(0건)";
            this.labelPaymentFintechTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPaymentPrepaid
            // 
            this.panelPaymentPrepaid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPaymentPrepaid.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelPaymentPrepaid.Controls.Add(this.pictureBox3);
            this.panelPaymentPrepaid.Controls.Add(this.labelPaymentPrepaidAmount);
            this.panelPaymentPrepaid.Controls.Add(this.labelPaymentPrepaidTitle);
            this.panelPaymentPrepaid.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panelPaymentPrepaid.Location = new System.Drawing.Point(304, 44);
            this.panelPaymentPrepaid.Name = "panelPaymentPrepaid";
            this.panelPaymentPrepaid.Size = new System.Drawing.Size(100, 39);
            this.panelPaymentPrepaid.TabIndex = 43;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.pictureBox3.Location = new System.Drawing.Point(0, 19);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(100, 1);
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // labelPaymentPrepaidAmount
            // 
            this.labelPaymentPrepaidAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaymentPrepaidAmount.Location = new System.Drawing.Point(0, 21);
            this.labelPaymentPrepaidAmount.Name = "labelPaymentPrepaidAmount";
            this.labelPaymentPrepaidAmount.Size = new System.Drawing.Size(100, 17);
            this.labelPaymentPrepaidAmount.TabIndex = 1;
            this.labelPaymentPrepaidAmount.Text = "0원";
            this.labelPaymentPrepaidAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPaymentPrepaidTitle
            // 
            this.labelPaymentPrepaidTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaymentPrepaidTitle.Location = new System.Drawing.Point(0, 0);
            this.labelPaymentPrepaidTitle.Name = "labelPaymentPrepaidTitle";
            this.labelPaymentPrepaidTitle.Size = new System.Drawing.Size(100, 18);
            this.labelPaymentPrepaidTitle.TabIndex = 0;
            this.labelPaymentPrepaidTitle.Text = "선결제(0건)";
            this.labelPaymentPrepaidTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPaymentCard
            // 
            this.panelPaymentCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPaymentCard.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelPaymentCard.Controls.Add(this.pictureBox2);
            this.panelPaymentCard.Controls.Add(this.labelPaymentCardAmount);
            this.panelPaymentCard.Controls.Add(this.labelPaymentCardTitle);
            this.panelPaymentCard.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panelPaymentCard.Location = new System.Drawing.Point(102, 44);
            this.panelPaymentCard.Name = "panelPaymentCard";
            this.panelPaymentCard.Size = new System.Drawing.Size(100, 39);
            this.panelPaymentCard.TabIndex = 42;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.pictureBox2.Location = new System.Drawing.Point(0, 19);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(100, 1);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // labelPaymentCardAmount
            // 
            this.labelPaymentCardAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaymentCardAmount.Location = new System.Drawing.Point(0, 21);
            this.labelPaymentCardAmount.Name = "labelPaymentCardAmount";
            this.labelPaymentCardAmount.Size = new System.Drawing.Size(100, 17);
            this.labelPaymentCardAmount.TabIndex = 1;
            this.labelPaymentCardAmount.Text = "0원";
            this.labelPaymentCardAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPaymentCardTitle
            // 
            this.labelPaymentCardTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaymentCardTitle.Location = new System.Drawing.Point(0, 0);
            this.labelPaymentCardTitle.Name = "labelPaymentCardTitle";
            this.labelPaymentCardTitle.Size = new System.Drawing.Size(100, 18);
            this.labelPaymentCardTitle.TabIndex = 0;
            this.labelPaymentCardTitle.Text = "카드(0건)";
            this.labelPaymentCardTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPaymentCash
            // 
            this.panelPaymentCash.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPaymentCash.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelPaymentCash.Controls.Add(this.pictureBox1);
            this.panelPaymentCash.Controls.Add(this.labelPaymentCashAmount);
            this.panelPaymentCash.Controls.Add(this.labelPaymentCashTitle);
            this.panelPaymentCash.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panelPaymentCash.Location = new System.Drawing.Point(1, 44);
            this.panelPaymentCash.Name = "panelPaymentCash";
            this.panelPaymentCash.Size = new System.Drawing.Size(100, 39);
            this.panelPaymentCash.TabIndex = 38;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.pictureBox1.Location = new System.Drawing.Point(0, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 1);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // labelPaymentCashAmount
            // 
            this.labelPaymentCashAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaymentCashAmount.Location = new System.Drawing.Point(0, 21);
            this.labelPaymentCashAmount.Name = "labelPaymentCashAmount";
            this.labelPaymentCashAmount.Size = new System.Drawing.Size(100, 17);
            this.labelPaymentCashAmount.TabIndex = 1;
            this.labelPaymentCashAmount.Text = "0원";
            this.labelPaymentCashAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPaymentCashTitle
            // 
            this.labelPaymentCashTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaymentCashTitle.Location = new System.Drawing.Point(0, 0);
            this.labelPaymentCashTitle.Name = "labelPaymentCashTitle";
            this.labelPaymentCashTitle.Size = new System.Drawing.Size(100, 18);
            this.labelPaymentCashTitle.TabIndex = 0;
            this.labelPaymentCashTitle.Text = "현금(0건)";
            this.labelPaymentCashTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSalesDiscount
            // 
            this.panelSalesDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSalesDiscount.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelSalesDiscount.Controls.Add(this.pictureBoxSalesLine5);
            this.panelSalesDiscount.Controls.Add(this.labelSalesDiscountAmount);
            this.panelSalesDiscount.Controls.Add(this.labelSalesDiscountTitle);
            this.panelSalesDiscount.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panelSalesDiscount.Location = new System.Drawing.Point(424, 1);
            this.panelSalesDiscount.Name = "panelSalesDiscount";
            this.panelSalesDiscount.Size = new System.Drawing.Size(104, 41);
            this.panelSalesDiscount.TabIndex = 41;
            // 
            // pictureBoxSalesLine5
            // 
            this.pictureBoxSalesLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSalesLine5.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.pictureBoxSalesLine5.Location = new System.Drawing.Point(0, 19);
            this.pictureBoxSalesLine5.Name = "pictureBoxSalesLine5";
            this.pictureBoxSalesLine5.Size = new System.Drawing.Size(104, 1);
            this.pictureBoxSalesLine5.TabIndex = 4;
            this.pictureBoxSalesLine5.TabStop = false;
            // 
            // labelSalesDiscountAmount
            // 
            this.labelSalesDiscountAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesDiscountAmount.BackColor = System.Drawing.Color.Transparent;
            this.labelSalesDiscountAmount.Location = new System.Drawing.Point(0, 21);
            this.labelSalesDiscountAmount.Name = "labelSalesDiscountAmount";
            this.labelSalesDiscountAmount.Size = new System.Drawing.Size(104, 17);
            this.labelSalesDiscountAmount.TabIndex = 1;
            this.labelSalesDiscountAmount.Text = "0원";
            this.labelSalesDiscountAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSalesDiscountTitle
            // 
            this.labelSalesDiscountTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesDiscountTitle.Location = new System.Drawing.Point(0, 0);
            this.labelSalesDiscountTitle.Name = "labelSalesDiscountTitle";
            this.labelSalesDiscountTitle.Size = new System.Drawing.Size(100, 18);
            this.labelSalesDiscountTitle.TabIndex = 0;
            this.labelSalesDiscountTitle.Text = "할인(0건)";
            this.labelSalesDiscountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSalesUnpaid
            // 
            this.panelSalesUnpaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSalesUnpaid.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelSalesUnpaid.Controls.Add(this.pictureBoxSalesLine7);
            this.panelSalesUnpaid.Controls.Add(this.labelSalesUnpaidAmount);
            this.panelSalesUnpaid.Controls.Add(this.labelSalesUnpaidTitle);
            this.panelSalesUnpaid.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panelSalesUnpaid.Location = new System.Drawing.Point(529, 1);
            this.panelSalesUnpaid.Name = "panelSalesUnpaid";
            this.panelSalesUnpaid.Size = new System.Drawing.Size(104, 41);
            this.panelSalesUnpaid.TabIndex = 40;
            // 
            // pictureBoxSalesLine7
            // 
            this.pictureBoxSalesLine7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSalesLine7.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.pictureBoxSalesLine7.Location = new System.Drawing.Point(0, 19);
            this.pictureBoxSalesLine7.Name = "pictureBoxSalesLine7";
            this.pictureBoxSalesLine7.Size = new System.Drawing.Size(104, 1);
            this.pictureBoxSalesLine7.TabIndex = 4;
            this.pictureBoxSalesLine7.TabStop = false;
            // 
            // labelSalesUnpaidAmount
            // 
            this.labelSalesUnpaidAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesUnpaidAmount.BackColor = System.Drawing.Color.Transparent;
            this.labelSalesUnpaidAmount.Location = new System.Drawing.Point(0, 21);
            this.labelSalesUnpaidAmount.Name = "labelSalesUnpaidAmount";
            this.labelSalesUnpaidAmount.Size = new System.Drawing.Size(104, 17);
            this.labelSalesUnpaidAmount.TabIndex = 1;
            this.labelSalesUnpaidAmount.Text = "0원";
            this.labelSalesUnpaidAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSalesUnpaidTitle
            // 
            this.labelSalesUnpaidTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesUnpaidTitle.Location = new System.Drawing.Point(0, 0);
            this.labelSalesUnpaidTitle.Name = "labelSalesUnpaidTitle";
            this.labelSalesUnpaidTitle.Size = new System.Drawing.Size(100, 18);
            this.labelSalesUnpaidTitle.TabIndex = 0;
            this.labelSalesUnpaidTitle.Text = "미수금(0건)";
            this.labelSalesUnpaidTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSales
            // 
            this.panelSales.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSales.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelSales.Controls.Add(this.pictureBoxSalesLine2);
            this.panelSales.Controls.Add(this.labelSalesAmount);
            this.panelSales.Controls.Add(this.labelSalesTitle);
            this.panelSales.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panelSales.Location = new System.Drawing.Point(109, 1);
            this.panelSales.Name = "panelSales";
            this.panelSales.Size = new System.Drawing.Size(104, 41);
            this.panelSales.TabIndex = 38;
            // 
            // pictureBoxSalesLine2
            // 
            this.pictureBoxSalesLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSalesLine2.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.pictureBoxSalesLine2.Location = new System.Drawing.Point(0, 19);
            this.pictureBoxSalesLine2.Name = "pictureBoxSalesLine2";
            this.pictureBoxSalesLine2.Size = new System.Drawing.Size(104, 1);
            this.pictureBoxSalesLine2.TabIndex = 4;
            this.pictureBoxSalesLine2.TabStop = false;
            // 
            // labelSalesAmount
            // 
            this.labelSalesAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesAmount.Location = new System.Drawing.Point(0, 21);
            this.labelSalesAmount.Name = "labelSalesAmount";
            this.labelSalesAmount.Size = new System.Drawing.Size(104, 17);
            this.labelSalesAmount.TabIndex = 1;
            this.labelSalesAmount.Text = "0원";
            this.labelSalesAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSalesTitle
            // 
            this.labelSalesTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesTitle.Location = new System.Drawing.Point(0, 0);
            this.labelSalesTitle.Name = "labelSalesTitle";
            this.labelSalesTitle.Size = new System.Drawing.Size(100, 18);
            this.labelSalesTitle.TabIndex = 0;
            this.labelSalesTitle.Text = "매출(0건)";
            this.labelSalesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSalesInPorcessing
            // 
            this.panelSalesInPorcessing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSalesInPorcessing.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelSalesInPorcessing.Controls.Add(this.pictureBoxSalesLine4);
            this.panelSalesInPorcessing.Controls.Add(this.labelSalesInPorcessingAmount);
            this.panelSalesInPorcessing.Controls.Add(this.labelSalesInPorcessingTitle);
            this.panelSalesInPorcessing.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panelSalesInPorcessing.Location = new System.Drawing.Point(319, 1);
            this.panelSalesInPorcessing.Name = "panelSalesInPorcessing";
            this.panelSalesInPorcessing.Size = new System.Drawing.Size(104, 41);
            this.panelSalesInPorcessing.TabIndex = 39;
            // 
            // pictureBoxSalesLine4
            // 
            this.pictureBoxSalesLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSalesLine4.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.pictureBoxSalesLine4.Location = new System.Drawing.Point(0, 19);
            this.pictureBoxSalesLine4.Name = "pictureBoxSalesLine4";
            this.pictureBoxSalesLine4.Size = new System.Drawing.Size(104, 1);
            this.pictureBoxSalesLine4.TabIndex = 4;
            this.pictureBoxSalesLine4.TabStop = false;
            // 
            // labelSalesInPorcessingAmount
            // 
            this.labelSalesInPorcessingAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesInPorcessingAmount.Location = new System.Drawing.Point(0, 21);
            this.labelSalesInPorcessingAmount.Name = "labelSalesInPorcessingAmount";
            this.labelSalesInPorcessingAmount.Size = new System.Drawing.Size(104, 17);
            this.labelSalesInPorcessingAmount.TabIndex = 1;
            this.labelSalesInPorcessingAmount.Text = "0원";
            this.labelSalesInPorcessingAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSalesInPorcessingTitle
            // 
            this.labelSalesInPorcessingTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesInPorcessingTitle.Location = new System.Drawing.Point(0, 0);
            this.labelSalesInPorcessingTitle.Name = "labelSalesInPorcessingTitle";
            this.labelSalesInPorcessingTitle.Size = new System.Drawing.Size(100, 18);
            this.labelSalesInPorcessingTitle.TabIndex = 0;
            this.labelSalesInPorcessingTitle.Text = "진행중(0건)";
            this.labelSalesInPorcessingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSalesCancel
            // 
            this.panelSalesCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSalesCancel.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelSalesCancel.Controls.Add(this.pictureBoxSalesLine3);
            this.panelSalesCancel.Controls.Add(this.labelSalesCancelAmount);
            this.panelSalesCancel.Controls.Add(this.labelSalesCancelTitle);
            this.panelSalesCancel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panelSalesCancel.Location = new System.Drawing.Point(214, 1);
            this.panelSalesCancel.Name = "panelSalesCancel";
            this.panelSalesCancel.Size = new System.Drawing.Size(104, 41);
            this.panelSalesCancel.TabIndex = 38;
            // 
            // pictureBoxSalesLine3
            // 
            this.pictureBoxSalesLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSalesLine3.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.pictureBoxSalesLine3.Location = new System.Drawing.Point(0, 19);
            this.pictureBoxSalesLine3.Name = "pictureBoxSalesLine3";
            this.pictureBoxSalesLine3.Size = new System.Drawing.Size(104, 1);
            this.pictureBoxSalesLine3.TabIndex = 4;
            this.pictureBoxSalesLine3.TabStop = false;
            // 
            // labelSalesCancelAmount
            // 
            this.labelSalesCancelAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesCancelAmount.Location = new System.Drawing.Point(0, 21);
            this.labelSalesCancelAmount.Name = "labelSalesCancelAmount";
            this.labelSalesCancelAmount.Size = new System.Drawing.Size(104, 17);
            this.labelSalesCancelAmount.TabIndex = 1;
            this.labelSalesCancelAmount.Text = "0원";
            this.labelSalesCancelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSalesCancelTitle
            // 
            this.labelSalesCancelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesCancelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelSalesCancelTitle.Name = "labelSalesCancelTitle";
            this.labelSalesCancelTitle.Size = new System.Drawing.Size(100, 18);
            this.labelSalesCancelTitle.TabIndex = 0;
            this.labelSalesCancelTitle.Text = "취소(0건)";
            this.labelSalesCancelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSalesTotal
            // 
            this.panelSalesTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSalesTotal.BackColor = System.Drawing.Color.FromArgb(125, 135, 147);
            this.panelSalesTotal.Controls.Add(this.pictureBoxSalesLine1);
            this.panelSalesTotal.Controls.Add(this.labelSalesTotalAmount);
            this.panelSalesTotal.Controls.Add(this.labelSalesTotalTitle);
            this.panelSalesTotal.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panelSalesTotal.Location = new System.Drawing.Point(1, 1);
            this.panelSalesTotal.Name = "panelSalesTotal";
            this.panelSalesTotal.Size = new System.Drawing.Size(107, 41);
            this.panelSalesTotal.TabIndex = 37;
            // 
            // pictureBoxSalesLine1
            // 
            this.pictureBoxSalesLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSalesLine1.BackColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.pictureBoxSalesLine1.Location = new System.Drawing.Point(0, 19);
            this.pictureBoxSalesLine1.Name = "pictureBoxSalesLine1";
            this.pictureBoxSalesLine1.Size = new System.Drawing.Size(107, 1);
            this.pictureBoxSalesLine1.TabIndex = 3;
            this.pictureBoxSalesLine1.TabStop = false;
            // 
            // labelSalesTotalAmount
            // 
            this.labelSalesTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesTotalAmount.Location = new System.Drawing.Point(0, 21);
            this.labelSalesTotalAmount.Name = "labelSalesTotalAmount";
            this.labelSalesTotalAmount.Size = new System.Drawing.Size(107, 17);
            this.labelSalesTotalAmount.TabIndex = 1;
            this.labelSalesTotalAmount.Text = "0원";
            this.labelSalesTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSalesTotalTitle
            // 
            this.labelSalesTotalTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesTotalTitle.Location = new System.Drawing.Point(0, 0);
            this.labelSalesTotalTitle.Name = "labelSalesTotalTitle";
            this.labelSalesTotalTitle.Size = new System.Drawing.Size(107, 18);
            this.labelSalesTotalTitle.TabIndex = 0;
            this.labelSalesTotalTitle.Text = "총주문(0건)";
            this.labelSalesTotalTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTimePickerOrderDate
            // 
            this.dateTimePickerOrderDate.CalendarFont = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dateTimePickerOrderDate.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dateTimePickerOrderDate.Location = new System.Drawing.Point(138, 2);
            this.dateTimePickerOrderDate.MinDate = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerOrderDate.Name = "dateTimePickerOrderDate";
            this.dateTimePickerOrderDate.Size = new System.Drawing.Size(223, 26);
            this.dateTimePickerOrderDate.TabIndex = 230;
            this.dateTimePickerOrderDate.CloseUp += new System.EventHandler(this.dateTimePickerOrderDate_CloseUp);
            // 
            // buttonExportToExcel
            // 
            this.buttonExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExportToExcel.BorderWidth = 1;
            this.buttonExportToExcel.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonExportToExcel.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonExportToExcel.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonExportToExcel.Enabled = false;
            this.buttonExportToExcel.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonExportToExcel.FocusColor = System.Drawing.Color.FromArgb(89, 126, 247);
            this.buttonExportToExcel.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonExportToExcel.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.buttonExportToExcel.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonExportToExcel.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonExportToExcel.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonExportToExcel.Location = new System.Drawing.Point(577, 0);
            this.buttonExportToExcel.Name = "buttonExportToExcel";
            this.buttonExportToExcel.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonExportToExcel.NormalColor = System.Drawing.Color.FromArgb(89, 126, 247);
            this.buttonExportToExcel.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonExportToExcel.RoundBottomLeft = 0;
            this.buttonExportToExcel.RoundBottomRight = 0;
            this.buttonExportToExcel.RoundTopLeft = 0;
            this.buttonExportToExcel.RoundTopRight = 0;
            this.buttonExportToExcel.Selected = false;
            this.buttonExportToExcel.Size = new System.Drawing.Size(160, 28);
            this.buttonExportToExcel.TabIndex = 225;
            this.buttonExportToExcel.Text = "엑셀로 내보내기...";
            this.buttonExportToExcel.UseRound = false;
            this.buttonExportToExcel.UseVisualStyleBackColor = true;
            this.buttonExportToExcel.Click += new System.EventHandler(this.buttonExportToExcel_Click);
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(1, 2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1, 665);
            this.panel5.TabIndex = 211;
            // 
            // panelShopOrderDataScroll
            // 
            this.panelShopOrderDataScroll.Controls.Add(this.buttonOrderPageEnd);
            this.panelShopOrderDataScroll.Controls.Add(this.buttonOrderPageHome);
            this.panelShopOrderDataScroll.Controls.Add(this.buttonOrderPageUp);
            this.panelShopOrderDataScroll.Controls.Add(this.buttonOrderPageDown);
            this.panelShopOrderDataScroll.Controls.Add(this.labelPage);
            this.panelShopOrderDataScroll.Location = new System.Drawing.Point(695, 113);
            this.panelShopOrderDataScroll.Name = "panelShopOrderDataScroll";
            this.panelShopOrderDataScroll.Size = new System.Drawing.Size(44, 546);
            this.panelShopOrderDataScroll.TabIndex = 187;
            // 
            // buttonOrderPageEnd
            // 
            this.buttonOrderPageEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderPageEnd.BackColor = System.Drawing.Color.FromArgb(182, 188, 196);
            this.buttonOrderPageEnd.BorderWidth = 1;
            this.buttonOrderPageEnd.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderPageEnd.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderPageEnd.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderPageEnd.Enabled = false;
            this.buttonOrderPageEnd.FocusBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageEnd.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderPageEnd.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageEnd.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonOrderPageEnd.HoverBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageEnd.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderPageEnd.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageEnd.Location = new System.Drawing.Point(0, 471);
            this.buttonOrderPageEnd.Name = "buttonOrderPageEnd";
            this.buttonOrderPageEnd.NormalBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageEnd.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderPageEnd.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageEnd.RoundBottomLeft = 0;
            this.buttonOrderPageEnd.RoundBottomRight = 0;
            this.buttonOrderPageEnd.RoundTopLeft = 0;
            this.buttonOrderPageEnd.RoundTopRight = 0;
            this.buttonOrderPageEnd.Selected = false;
            this.buttonOrderPageEnd.Size = new System.Drawing.Size(44, 75);
            this.buttonOrderPageEnd.TabIndex = 140;
            this.buttonOrderPageEnd.TabStop = false;
            this.buttonOrderPageEnd.Text = "▼\r\n￣";
            this.buttonOrderPageEnd.UseRound = false;
            this.buttonOrderPageEnd.UseVisualStyleBackColor = false;
            this.buttonOrderPageEnd.Click += new System.EventHandler(this.buttonOrderPageEnd_Click);
            // 
            // buttonOrderPageHome
            // 
            this.buttonOrderPageHome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderPageHome.BackColor = System.Drawing.Color.FromArgb(182, 188, 196);
            this.buttonOrderPageHome.BorderWidth = 1;
            this.buttonOrderPageHome.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderPageHome.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderPageHome.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderPageHome.Enabled = false;
            this.buttonOrderPageHome.FocusBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageHome.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderPageHome.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageHome.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonOrderPageHome.HoverBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageHome.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderPageHome.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageHome.Location = new System.Drawing.Point(0, 23);
            this.buttonOrderPageHome.Name = "buttonOrderPageHome";
            this.buttonOrderPageHome.NormalBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageHome.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderPageHome.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageHome.RoundBottomLeft = 0;
            this.buttonOrderPageHome.RoundBottomRight = 0;
            this.buttonOrderPageHome.RoundTopLeft = 0;
            this.buttonOrderPageHome.RoundTopRight = 0;
            this.buttonOrderPageHome.Selected = false;
            this.buttonOrderPageHome.Size = new System.Drawing.Size(44, 75);
            this.buttonOrderPageHome.TabIndex = 139;
            this.buttonOrderPageHome.TabStop = false;
            this.buttonOrderPageHome.Text = "＿\r\n▲";
            this.buttonOrderPageHome.UseRound = false;
            this.buttonOrderPageHome.UseVisualStyleBackColor = false;
            this.buttonOrderPageHome.Click += new System.EventHandler(this.buttonOrderPageHome_Click);
            // 
            // buttonOrderPageUp
            // 
            this.buttonOrderPageUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderPageUp.BackColor = System.Drawing.Color.FromArgb(182, 188, 196);
            this.buttonOrderPageUp.BorderWidth = 1;
            this.buttonOrderPageUp.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderPageUp.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderPageUp.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderPageUp.Enabled = false;
            this.buttonOrderPageUp.FocusBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageUp.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderPageUp.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageUp.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonOrderPageUp.HoverBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageUp.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderPageUp.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageUp.Location = new System.Drawing.Point(0, 97);
            this.buttonOrderPageUp.Name = "buttonOrderPageUp";
            this.buttonOrderPageUp.NormalBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageUp.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderPageUp.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageUp.RoundBottomLeft = 0;
            this.buttonOrderPageUp.RoundBottomRight = 0;
            this.buttonOrderPageUp.RoundTopLeft = 0;
            this.buttonOrderPageUp.RoundTopRight = 0;
            this.buttonOrderPageUp.Selected = false;
            this.buttonOrderPageUp.Size = new System.Drawing.Size(44, 188);
            this.buttonOrderPageUp.TabIndex = 137;
            this.buttonOrderPageUp.TabStop = false;
            this.buttonOrderPageUp.Text = "▲";
            this.buttonOrderPageUp.UseRound = false;
            this.buttonOrderPageUp.UseVisualStyleBackColor = false;
            this.buttonOrderPageUp.Click += new System.EventHandler(this.imageButtonOrderShopPagegUp_Click);
            // 
            // buttonOrderPageDown
            // 
            this.buttonOrderPageDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderPageDown.BackColor = System.Drawing.Color.FromArgb(182, 188, 196);
            this.buttonOrderPageDown.BorderWidth = 1;
            this.buttonOrderPageDown.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderPageDown.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonOrderPageDown.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderPageDown.Enabled = false;
            this.buttonOrderPageDown.FocusBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageDown.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderPageDown.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageDown.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonOrderPageDown.HoverBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageDown.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonOrderPageDown.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageDown.Location = new System.Drawing.Point(0, 284);
            this.buttonOrderPageDown.Name = "buttonOrderPageDown";
            this.buttonOrderPageDown.NormalBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageDown.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonOrderPageDown.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonOrderPageDown.RoundBottomLeft = 0;
            this.buttonOrderPageDown.RoundBottomRight = 0;
            this.buttonOrderPageDown.RoundTopLeft = 0;
            this.buttonOrderPageDown.RoundTopRight = 0;
            this.buttonOrderPageDown.Selected = false;
            this.buttonOrderPageDown.Size = new System.Drawing.Size(44, 188);
            this.buttonOrderPageDown.TabIndex = 138;
            this.buttonOrderPageDown.TabStop = false;
            this.buttonOrderPageDown.Text = "▼";
            this.buttonOrderPageDown.UseRound = false;
            this.buttonOrderPageDown.UseVisualStyleBackColor = false;
            this.buttonOrderPageDown.Click += new System.EventHandler(this.imageButtonOrderShopPagegDown_Click);
            // 
            // labelPage
            // 
            this.labelPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPage.Location = new System.Drawing.Point(1, 3);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(44, 18);
            this.labelPage.TabIndex = 141;
            this.labelPage.Text = "0/0";
            this.labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelShopOrderDataHeader
            // 
            this.panelShopOrderDataHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelShopOrderDataHeader.BackColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.panelShopOrderDataHeader.Controls.Add(this.label4);
            this.panelShopOrderDataHeader.Controls.Add(this.label6);
            this.panelShopOrderDataHeader.Controls.Add(this.label11);
            this.panelShopOrderDataHeader.Controls.Add(this.label12);
            this.panelShopOrderDataHeader.Controls.Add(this.label13);
            this.panelShopOrderDataHeader.Controls.Add(this.label14);
            this.panelShopOrderDataHeader.DisabledFillColor = System.Drawing.Color.White;
            this.panelShopOrderDataHeader.DisabledRoundColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.panelShopOrderDataHeader.FillColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.panelShopOrderDataHeader.Location = new System.Drawing.Point(0, 113);
            this.panelShopOrderDataHeader.Name = "panelShopOrderDataHeader";
            this.panelShopOrderDataHeader.RoundBorderWidth = 1;
            this.panelShopOrderDataHeader.RoundColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.panelShopOrderDataHeader.Size = new System.Drawing.Size(696, 24);
            this.panelShopOrderDataHeader.TabIndex = 188;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label6.Location = new System.Drawing.Point(15, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 19);
            this.label6.TabIndex = 1;
            this.label6.Text = "구분";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label11.Location = new System.Drawing.Point(619, 3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 19);
            this.label11.TabIndex = 0;
            this.label11.Text = "상태";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label12.Location = new System.Drawing.Point(277, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 19);
            this.label12.TabIndex = 0;
            this.label12.Text = "주문정보";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label13.Location = new System.Drawing.Point(72, 3);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 19);
            this.label13.TabIndex = 0;
            this.label13.Text = "주문번호";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label14.Location = new System.Drawing.Point(514, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 19);
            this.label14.TabIndex = 0;
            this.label14.Text = "주문상품";
            // 
            // listViewOrder
            // 
            this.listViewOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDummy,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewOrder.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.listViewOrder.FullRowSelect = true;
            this.listViewOrder.GridLines = true;
            this.listViewOrder.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewOrder.HideSelection = false;
            this.listViewOrder.Location = new System.Drawing.Point(0, 137);
            this.listViewOrder.MultiSelect = false;
            this.listViewOrder.Name = "listViewOrder";
            this.listViewOrder.Scrollable = false;
            this.listViewOrder.Size = new System.Drawing.Size(696, 522);
            this.listViewOrder.SmallImageList = this.imageListOrder;
            this.listViewOrder.TabIndex = 190;
            this.listViewOrder.UseCompatibleStateImageBehavior = false;
            this.listViewOrder.View = System.Windows.Forms.View.Details;
            this.listViewOrder.Click += new System.EventHandler(this.listViewOrder_Click);
            this.listViewOrder.DoubleClick += new System.EventHandler(this.listViewOrder_DoubleClick);
            this.listViewOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewOrder_KeyDown);
            // 
            // columnHeaderDummy
            // 
            this.columnHeaderDummy.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "dummy";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "번호";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "상세내용";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 330;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "주문상품";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 142;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "상태";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 50;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "인쇄";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 30;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "상태";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader7.Width = 0;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Width = 0;
            // 
            // imageListOrder
            // 
            this.imageListOrder.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListOrder.ImageSize = new System.Drawing.Size(30, 51);
            this.imageListOrder.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListOrderShop
            // 
            this.imageListOrderShop.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) });
            this.imageListOrderShop.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOrderShop.Images.SetKeyName(0, "order_delivery.png");
            this.imageListOrderShop.Images.SetKeyName(1, "order_shop.png");
            // 
            // panelLeftSide
            // 
            this.panelLeftSide.BackColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.panelLeftSide.Controls.Add(this.buttonFilterOrderStatusCanceled);
            this.panelLeftSide.Controls.Add(this.buttonFilterOrderAll);
            this.panelLeftSide.Controls.Add(this.buttonFilterOrderStatusCompleted);
            this.panelLeftSide.Controls.Add(this.panelDeliveryMan);
            this.panelLeftSide.Controls.Add(this.buttonFilterOrderStatusInProcessing);
            this.panelLeftSide.Controls.Add(this.labelType);
            this.panelLeftSide.Controls.Add(this.buttonFilterOrderStatusAll);
            this.panelLeftSide.Controls.Add(this.m_panelSearchApprovalNum);
            this.panelLeftSide.Controls.Add(this.buttonFilterOrderKiosk);
            this.panelLeftSide.Controls.Add(this.buttonFilterOrderShop);
            this.panelLeftSide.Controls.Add(this.buttonFilterOrderTogo);
            this.panelLeftSide.Controls.Add(this.buttonFilterOrderDelivery);
            this.panelLeftSide.DisabledFillColor = System.Drawing.Color.White;
            this.panelLeftSide.DisabledRoundColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.panelLeftSide.FillColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.panelLeftSide.Location = new System.Drawing.Point(0, 0);
            this.panelLeftSide.Name = "panelLeftSide";
            this.panelLeftSide.RoundBorderWidth = 1;
            this.panelLeftSide.RoundColor = System.Drawing.SystemColors.ActiveBorder;
            this.panelLeftSide.Size = new System.Drawing.Size(258, 659);
            this.panelLeftSide.TabIndex = 232;
            // 
            // buttonFilterOrderStatusCanceled
            // 
            this.buttonFilterOrderStatusCanceled.BorderWidth = 1;
            this.buttonFilterOrderStatusCanceled.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonFilterOrderStatusCanceled.Checked = false;
            this.buttonFilterOrderStatusCanceled.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderStatusCanceled.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderStatusCanceled.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderStatusCanceled.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonFilterOrderStatusCanceled.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderStatusCanceled.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonFilterOrderStatusCanceled.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonFilterOrderStatusCanceled.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonFilterOrderStatusCanceled.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderStatusCanceled.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonFilterOrderStatusCanceled.ImagePadding = 3;
            this.buttonFilterOrderStatusCanceled.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonFilterOrderStatusCanceled.Location = new System.Drawing.Point(192, 270);
            this.buttonFilterOrderStatusCanceled.Name = "buttonFilterOrderStatusCanceled";
            this.buttonFilterOrderStatusCanceled.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonFilterOrderStatusCanceled.NormalColor = System.Drawing.Color.White;
            this.buttonFilterOrderStatusCanceled.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonFilterOrderStatusCanceled.RoundBottomLeft = 0;
            this.buttonFilterOrderStatusCanceled.RoundBottomRight = 0;
            this.buttonFilterOrderStatusCanceled.RoundTopLeft = 0;
            this.buttonFilterOrderStatusCanceled.RoundTopRight = 0;
            this.buttonFilterOrderStatusCanceled.Selected = false;
            this.buttonFilterOrderStatusCanceled.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderStatusCanceled.Size = new System.Drawing.Size(60, 30);
            this.buttonFilterOrderStatusCanceled.TabIndex = 231;
            this.buttonFilterOrderStatusCanceled.TabStop = false;
            this.buttonFilterOrderStatusCanceled.Text = "취소";
            this.buttonFilterOrderStatusCanceled.TextPadding = -2;
            this.buttonFilterOrderStatusCanceled.UseRound = false;
            this.buttonFilterOrderStatusCanceled.Click += new System.EventHandler(this.buttonFilterOrderStatusCanceled_Click);
            // 
            // buttonFilterOrderAll
            // 
            this.buttonFilterOrderAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFilterOrderAll.BorderWidth = 0;
            this.buttonFilterOrderAll.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonFilterOrderAll.Checked = false;
            this.buttonFilterOrderAll.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderAll.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonFilterOrderAll.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderAll.FocusBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderAll.FocusColor = System.Drawing.Color.FromArgb(30, 48, 110);
            this.buttonFilterOrderAll.FocusTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderAll.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonFilterOrderAll.HoverBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderAll.HoverColor = System.Drawing.Color.FromArgb(30, 48, 110);
            this.buttonFilterOrderAll.HoverTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderAll.ImageAligment = MELTETIX.Library.UIControls.control.ColorButtonImage.ImageAligmentMode.Left;
            this.buttonFilterOrderAll.ImagePadding = 20;
            this.buttonFilterOrderAll.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonFilterOrderAll.Location = new System.Drawing.Point(0, 0);
            this.buttonFilterOrderAll.Name = "buttonFilterOrderAll";
            this.buttonFilterOrderAll.NormalBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderAll.NormalColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.buttonFilterOrderAll.NormalTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderAll.RoundBottomLeft = 5;
            this.buttonFilterOrderAll.RoundBottomRight = 5;
            this.buttonFilterOrderAll.RoundTopLeft = 5;
            this.buttonFilterOrderAll.RoundTopRight = 5;
            this.buttonFilterOrderAll.Selected = false;
            this.buttonFilterOrderAll.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderAll.Size = new System.Drawing.Size(258, 50);
            this.buttonFilterOrderAll.TabIndex = 222;
            this.buttonFilterOrderAll.Text = "전체";
            this.buttonFilterOrderAll.TextAlignment = System.Drawing.StringAlignment.Near;
            this.buttonFilterOrderAll.TextPadding = 25;
            this.buttonFilterOrderAll.UseRound = false;
            this.buttonFilterOrderAll.UseVisualStyleBackColor = true;
            this.buttonFilterOrderAll.Click += new System.EventHandler(this.buttonFilterOrderAll_Click);
            // 
            // buttonFilterOrderStatusCompleted
            // 
            this.buttonFilterOrderStatusCompleted.BorderWidth = 1;
            this.buttonFilterOrderStatusCompleted.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonFilterOrderStatusCompleted.Checked = false;
            this.buttonFilterOrderStatusCompleted.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderStatusCompleted.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderStatusCompleted.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderStatusCompleted.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonFilterOrderStatusCompleted.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderStatusCompleted.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonFilterOrderStatusCompleted.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonFilterOrderStatusCompleted.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonFilterOrderStatusCompleted.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderStatusCompleted.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonFilterOrderStatusCompleted.ImagePadding = 3;
            this.buttonFilterOrderStatusCompleted.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonFilterOrderStatusCompleted.Location = new System.Drawing.Point(130, 270);
            this.buttonFilterOrderStatusCompleted.Name = "buttonFilterOrderStatusCompleted";
            this.buttonFilterOrderStatusCompleted.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonFilterOrderStatusCompleted.NormalColor = System.Drawing.Color.White;
            this.buttonFilterOrderStatusCompleted.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonFilterOrderStatusCompleted.RoundBottomLeft = 0;
            this.buttonFilterOrderStatusCompleted.RoundBottomRight = 0;
            this.buttonFilterOrderStatusCompleted.RoundTopLeft = 0;
            this.buttonFilterOrderStatusCompleted.RoundTopRight = 0;
            this.buttonFilterOrderStatusCompleted.Selected = false;
            this.buttonFilterOrderStatusCompleted.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderStatusCompleted.Size = new System.Drawing.Size(60, 30);
            this.buttonFilterOrderStatusCompleted.TabIndex = 185;
            this.buttonFilterOrderStatusCompleted.TabStop = false;
            this.buttonFilterOrderStatusCompleted.Text = "완료";
            this.buttonFilterOrderStatusCompleted.TextPadding = -2;
            this.buttonFilterOrderStatusCompleted.UseRound = false;
            this.buttonFilterOrderStatusCompleted.Click += new System.EventHandler(this.buttonFilterOrderStatusCompleted_Click);
            // 
            // panelDeliveryMan
            // 
            this.panelDeliveryMan.BackColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.panelDeliveryMan.Controls.Add(this.panelDeliveryManList);
            this.panelDeliveryMan.Controls.Add(this.label3);
            this.panelDeliveryMan.Controls.Add(this.label2);
            this.panelDeliveryMan.Location = new System.Drawing.Point(4, 459);
            this.panelDeliveryMan.Name = "panelDeliveryMan";
            this.panelDeliveryMan.Size = new System.Drawing.Size(250, 200);
            this.panelDeliveryMan.TabIndex = 0;
            // 
            // panelDeliveryManList
            // 
            this.panelDeliveryManList.Controls.Add(this.buttonDeliveryMan1);
            this.panelDeliveryManList.Controls.Add(this.buttonDeliveryManPageDown);
            this.panelDeliveryManList.Controls.Add(this.buttonDeliveryMan8);
            this.panelDeliveryManList.Controls.Add(this.buttonDeliveryManPageUp);
            this.panelDeliveryManList.Controls.Add(this.buttonDeliveryMan7);
            this.panelDeliveryManList.Controls.Add(this.buttonDeliveryMan9);
            this.panelDeliveryManList.Controls.Add(this.buttonDeliveryMan6);
            this.panelDeliveryManList.Controls.Add(this.buttonDeliveryMan2);
            this.panelDeliveryManList.Controls.Add(this.buttonDeliveryMan10);
            this.panelDeliveryManList.Controls.Add(this.buttonDeliveryMan3);
            this.panelDeliveryManList.Controls.Add(this.buttonDeliveryMan5);
            this.panelDeliveryManList.Controls.Add(this.buttonDeliveryMan4);
            this.panelDeliveryManList.Location = new System.Drawing.Point(0, 26);
            this.panelDeliveryManList.Name = "panelDeliveryManList";
            this.panelDeliveryManList.Size = new System.Drawing.Size(244, 174);
            this.panelDeliveryManList.TabIndex = 210;
            // 
            // buttonDeliveryMan1
            // 
            this.buttonDeliveryMan1.BorderWidth = 1;
            this.buttonDeliveryMan1.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeliveryMan1.Checked = false;
            this.buttonDeliveryMan1.DisableBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan1.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryMan1.DisableTextColor = System.Drawing.Color.White;
            this.buttonDeliveryMan1.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan1.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan1.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan1.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDeliveryMan1.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan1.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan1.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan1.ImagePadding = 5;
            this.buttonDeliveryMan1.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDeliveryMan1.Location = new System.Drawing.Point(0, 0);
            this.buttonDeliveryMan1.Name = "buttonDeliveryMan1";
            this.buttonDeliveryMan1.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan1.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryMan1.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan1.RoundBottomLeft = 0;
            this.buttonDeliveryMan1.RoundBottomRight = 0;
            this.buttonDeliveryMan1.RoundTopLeft = 0;
            this.buttonDeliveryMan1.RoundTopRight = 0;
            this.buttonDeliveryMan1.Selected = false;
            this.buttonDeliveryMan1.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDeliveryMan1.Size = new System.Drawing.Size(100, 35);
            this.buttonDeliveryMan1.TabIndex = 194;
            this.buttonDeliveryMan1.TabStop = false;
            this.buttonDeliveryMan1.TextPadding = -5;
            this.buttonDeliveryMan1.UseRound = false;
            this.buttonDeliveryMan1.Click += new System.EventHandler(this.buttonDeliveryMan_Click);
            // 
            // buttonDeliveryManPageDown
            // 
            this.buttonDeliveryManPageDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeliveryManPageDown.BackColor = System.Drawing.Color.FromArgb(229, 233, 236);
            this.buttonDeliveryManPageDown.BorderWidth = 1;
            this.buttonDeliveryManPageDown.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryManPageDown.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonDeliveryManPageDown.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryManPageDown.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryManPageDown.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryManPageDown.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonDeliveryManPageDown.Font = new System.Drawing.Font("NanumBarunGothic", 20.25F);
            this.buttonDeliveryManPageDown.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryManPageDown.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryManPageDown.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonDeliveryManPageDown.Location = new System.Drawing.Point(198, 85);
            this.buttonDeliveryManPageDown.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDeliveryManPageDown.Name = "buttonDeliveryManPageDown";
            this.buttonDeliveryManPageDown.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryManPageDown.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryManPageDown.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonDeliveryManPageDown.RoundBottomLeft = 0;
            this.buttonDeliveryManPageDown.RoundBottomRight = 0;
            this.buttonDeliveryManPageDown.RoundTopLeft = 0;
            this.buttonDeliveryManPageDown.RoundTopRight = 0;
            this.buttonDeliveryManPageDown.Selected = false;
            this.buttonDeliveryManPageDown.Size = new System.Drawing.Size(45, 86);
            this.buttonDeliveryManPageDown.TabIndex = 209;
            this.buttonDeliveryManPageDown.TabStop = false;
            this.buttonDeliveryManPageDown.Text = "▼";
            this.buttonDeliveryManPageDown.UseRound = false;
            this.buttonDeliveryManPageDown.UseVisualStyleBackColor = false;
            this.buttonDeliveryManPageDown.Click += new System.EventHandler(this.buttonDeliveryManPageDown_Click);
            // 
            // buttonDeliveryMan8
            // 
            this.buttonDeliveryMan8.BorderWidth = 1;
            this.buttonDeliveryMan8.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeliveryMan8.Checked = false;
            this.buttonDeliveryMan8.DisableBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan8.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryMan8.DisableTextColor = System.Drawing.Color.White;
            this.buttonDeliveryMan8.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan8.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan8.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan8.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDeliveryMan8.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan8.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan8.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan8.ImagePadding = 5;
            this.buttonDeliveryMan8.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDeliveryMan8.Location = new System.Drawing.Point(99, 102);
            this.buttonDeliveryMan8.Name = "buttonDeliveryMan8";
            this.buttonDeliveryMan8.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan8.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryMan8.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan8.RoundBottomLeft = 0;
            this.buttonDeliveryMan8.RoundBottomRight = 0;
            this.buttonDeliveryMan8.RoundTopLeft = 0;
            this.buttonDeliveryMan8.RoundTopRight = 0;
            this.buttonDeliveryMan8.Selected = false;
            this.buttonDeliveryMan8.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDeliveryMan8.Size = new System.Drawing.Size(100, 35);
            this.buttonDeliveryMan8.TabIndex = 201;
            this.buttonDeliveryMan8.TabStop = false;
            this.buttonDeliveryMan8.TextPadding = -5;
            this.buttonDeliveryMan8.UseRound = false;
            this.buttonDeliveryMan8.Click += new System.EventHandler(this.buttonDeliveryMan_Click);
            // 
            // buttonDeliveryManPageUp
            // 
            this.buttonDeliveryManPageUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeliveryManPageUp.BackColor = System.Drawing.Color.FromArgb(229, 233, 236);
            this.buttonDeliveryManPageUp.BorderWidth = 1;
            this.buttonDeliveryManPageUp.DisableBorderColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryManPageUp.DisableColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.buttonDeliveryManPageUp.DisableTextColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryManPageUp.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryManPageUp.FocusColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryManPageUp.FocusTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonDeliveryManPageUp.Font = new System.Drawing.Font("NanumBarunGothic", 20.25F);
            this.buttonDeliveryManPageUp.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryManPageUp.HoverColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryManPageUp.HoverTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonDeliveryManPageUp.Location = new System.Drawing.Point(198, 0);
            this.buttonDeliveryManPageUp.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDeliveryManPageUp.Name = "buttonDeliveryManPageUp";
            this.buttonDeliveryManPageUp.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryManPageUp.NormalColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryManPageUp.NormalTextColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonDeliveryManPageUp.RoundBottomLeft = 0;
            this.buttonDeliveryManPageUp.RoundBottomRight = 0;
            this.buttonDeliveryManPageUp.RoundTopLeft = 0;
            this.buttonDeliveryManPageUp.RoundTopRight = 0;
            this.buttonDeliveryManPageUp.Selected = false;
            this.buttonDeliveryManPageUp.Size = new System.Drawing.Size(45, 86);
            this.buttonDeliveryManPageUp.TabIndex = 208;
            this.buttonDeliveryManPageUp.TabStop = false;
            this.buttonDeliveryManPageUp.Text = "▲";
            this.buttonDeliveryManPageUp.UseRound = false;
            this.buttonDeliveryManPageUp.UseVisualStyleBackColor = false;
            this.buttonDeliveryManPageUp.Click += new System.EventHandler(this.buttonDeliveryManPageUp_Click);
            // 
            // buttonDeliveryMan7
            // 
            this.buttonDeliveryMan7.BorderWidth = 1;
            this.buttonDeliveryMan7.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeliveryMan7.Checked = false;
            this.buttonDeliveryMan7.DisableBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan7.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryMan7.DisableTextColor = System.Drawing.Color.White;
            this.buttonDeliveryMan7.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan7.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan7.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan7.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDeliveryMan7.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan7.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan7.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan7.ImagePadding = 5;
            this.buttonDeliveryMan7.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDeliveryMan7.Location = new System.Drawing.Point(0, 102);
            this.buttonDeliveryMan7.Name = "buttonDeliveryMan7";
            this.buttonDeliveryMan7.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan7.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryMan7.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan7.RoundBottomLeft = 0;
            this.buttonDeliveryMan7.RoundBottomRight = 0;
            this.buttonDeliveryMan7.RoundTopLeft = 0;
            this.buttonDeliveryMan7.RoundTopRight = 0;
            this.buttonDeliveryMan7.Selected = false;
            this.buttonDeliveryMan7.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDeliveryMan7.Size = new System.Drawing.Size(100, 35);
            this.buttonDeliveryMan7.TabIndex = 200;
            this.buttonDeliveryMan7.TabStop = false;
            this.buttonDeliveryMan7.TextPadding = -5;
            this.buttonDeliveryMan7.UseRound = false;
            this.buttonDeliveryMan7.Click += new System.EventHandler(this.buttonDeliveryMan_Click);
            // 
            // buttonDeliveryMan9
            // 
            this.buttonDeliveryMan9.BorderWidth = 1;
            this.buttonDeliveryMan9.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeliveryMan9.Checked = false;
            this.buttonDeliveryMan9.DisableBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan9.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryMan9.DisableTextColor = System.Drawing.Color.White;
            this.buttonDeliveryMan9.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan9.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan9.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan9.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDeliveryMan9.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan9.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan9.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan9.ImagePadding = 5;
            this.buttonDeliveryMan9.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDeliveryMan9.Location = new System.Drawing.Point(0, 136);
            this.buttonDeliveryMan9.Name = "buttonDeliveryMan9";
            this.buttonDeliveryMan9.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan9.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryMan9.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan9.RoundBottomLeft = 0;
            this.buttonDeliveryMan9.RoundBottomRight = 0;
            this.buttonDeliveryMan9.RoundTopLeft = 0;
            this.buttonDeliveryMan9.RoundTopRight = 0;
            this.buttonDeliveryMan9.Selected = false;
            this.buttonDeliveryMan9.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDeliveryMan9.Size = new System.Drawing.Size(100, 35);
            this.buttonDeliveryMan9.TabIndex = 202;
            this.buttonDeliveryMan9.TabStop = false;
            this.buttonDeliveryMan9.TextPadding = -5;
            this.buttonDeliveryMan9.UseRound = false;
            this.buttonDeliveryMan9.Click += new System.EventHandler(this.buttonDeliveryMan_Click);
            // 
            // buttonDeliveryMan6
            // 
            this.buttonDeliveryMan6.BorderWidth = 1;
            this.buttonDeliveryMan6.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeliveryMan6.Checked = false;
            this.buttonDeliveryMan6.DisableBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan6.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryMan6.DisableTextColor = System.Drawing.Color.White;
            this.buttonDeliveryMan6.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan6.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan6.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan6.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDeliveryMan6.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan6.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan6.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan6.ImagePadding = 5;
            this.buttonDeliveryMan6.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDeliveryMan6.Location = new System.Drawing.Point(99, 68);
            this.buttonDeliveryMan6.Name = "buttonDeliveryMan6";
            this.buttonDeliveryMan6.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan6.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryMan6.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan6.RoundBottomLeft = 0;
            this.buttonDeliveryMan6.RoundBottomRight = 0;
            this.buttonDeliveryMan6.RoundTopLeft = 0;
            this.buttonDeliveryMan6.RoundTopRight = 0;
            this.buttonDeliveryMan6.Selected = false;
            this.buttonDeliveryMan6.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDeliveryMan6.Size = new System.Drawing.Size(100, 35);
            this.buttonDeliveryMan6.TabIndex = 199;
            this.buttonDeliveryMan6.TabStop = false;
            this.buttonDeliveryMan6.TextPadding = -5;
            this.buttonDeliveryMan6.UseRound = false;
            this.buttonDeliveryMan6.Click += new System.EventHandler(this.buttonDeliveryMan_Click);
            // 
            // buttonDeliveryMan2
            // 
            this.buttonDeliveryMan2.BorderWidth = 1;
            this.buttonDeliveryMan2.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeliveryMan2.Checked = false;
            this.buttonDeliveryMan2.DisableBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan2.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryMan2.DisableTextColor = System.Drawing.Color.White;
            this.buttonDeliveryMan2.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan2.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan2.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan2.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDeliveryMan2.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan2.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan2.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan2.ImagePadding = 5;
            this.buttonDeliveryMan2.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDeliveryMan2.Location = new System.Drawing.Point(99, 0);
            this.buttonDeliveryMan2.Name = "buttonDeliveryMan2";
            this.buttonDeliveryMan2.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan2.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryMan2.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan2.RoundBottomLeft = 0;
            this.buttonDeliveryMan2.RoundBottomRight = 0;
            this.buttonDeliveryMan2.RoundTopLeft = 0;
            this.buttonDeliveryMan2.RoundTopRight = 0;
            this.buttonDeliveryMan2.Selected = false;
            this.buttonDeliveryMan2.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDeliveryMan2.Size = new System.Drawing.Size(100, 35);
            this.buttonDeliveryMan2.TabIndex = 195;
            this.buttonDeliveryMan2.TabStop = false;
            this.buttonDeliveryMan2.TextPadding = -5;
            this.buttonDeliveryMan2.UseRound = false;
            this.buttonDeliveryMan2.Click += new System.EventHandler(this.buttonDeliveryMan_Click);
            // 
            // buttonDeliveryMan10
            // 
            this.buttonDeliveryMan10.BorderWidth = 1;
            this.buttonDeliveryMan10.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeliveryMan10.Checked = false;
            this.buttonDeliveryMan10.DisableBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan10.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryMan10.DisableTextColor = System.Drawing.Color.White;
            this.buttonDeliveryMan10.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan10.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan10.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan10.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDeliveryMan10.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan10.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan10.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan10.ImagePadding = 5;
            this.buttonDeliveryMan10.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDeliveryMan10.Location = new System.Drawing.Point(99, 136);
            this.buttonDeliveryMan10.Name = "buttonDeliveryMan10";
            this.buttonDeliveryMan10.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan10.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryMan10.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan10.RoundBottomLeft = 0;
            this.buttonDeliveryMan10.RoundBottomRight = 0;
            this.buttonDeliveryMan10.RoundTopLeft = 0;
            this.buttonDeliveryMan10.RoundTopRight = 0;
            this.buttonDeliveryMan10.Selected = false;
            this.buttonDeliveryMan10.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDeliveryMan10.Size = new System.Drawing.Size(100, 35);
            this.buttonDeliveryMan10.TabIndex = 203;
            this.buttonDeliveryMan10.TabStop = false;
            this.buttonDeliveryMan10.TextPadding = -5;
            this.buttonDeliveryMan10.UseRound = false;
            this.buttonDeliveryMan10.Click += new System.EventHandler(this.buttonDeliveryMan_Click);
            // 
            // buttonDeliveryMan3
            // 
            this.buttonDeliveryMan3.BorderWidth = 1;
            this.buttonDeliveryMan3.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeliveryMan3.Checked = false;
            this.buttonDeliveryMan3.DisableBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan3.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryMan3.DisableTextColor = System.Drawing.Color.White;
            this.buttonDeliveryMan3.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan3.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan3.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan3.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDeliveryMan3.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan3.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan3.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan3.ImagePadding = 5;
            this.buttonDeliveryMan3.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDeliveryMan3.Location = new System.Drawing.Point(0, 34);
            this.buttonDeliveryMan3.Name = "buttonDeliveryMan3";
            this.buttonDeliveryMan3.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan3.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryMan3.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan3.RoundBottomLeft = 0;
            this.buttonDeliveryMan3.RoundBottomRight = 0;
            this.buttonDeliveryMan3.RoundTopLeft = 0;
            this.buttonDeliveryMan3.RoundTopRight = 0;
            this.buttonDeliveryMan3.Selected = false;
            this.buttonDeliveryMan3.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDeliveryMan3.Size = new System.Drawing.Size(100, 35);
            this.buttonDeliveryMan3.TabIndex = 196;
            this.buttonDeliveryMan3.TabStop = false;
            this.buttonDeliveryMan3.TextPadding = -5;
            this.buttonDeliveryMan3.UseRound = false;
            this.buttonDeliveryMan3.Click += new System.EventHandler(this.buttonDeliveryMan_Click);
            // 
            // buttonDeliveryMan5
            // 
            this.buttonDeliveryMan5.BorderWidth = 1;
            this.buttonDeliveryMan5.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeliveryMan5.Checked = false;
            this.buttonDeliveryMan5.DisableBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan5.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryMan5.DisableTextColor = System.Drawing.Color.White;
            this.buttonDeliveryMan5.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan5.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan5.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan5.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDeliveryMan5.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan5.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan5.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan5.ImagePadding = 5;
            this.buttonDeliveryMan5.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDeliveryMan5.Location = new System.Drawing.Point(0, 68);
            this.buttonDeliveryMan5.Name = "buttonDeliveryMan5";
            this.buttonDeliveryMan5.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan5.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryMan5.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan5.RoundBottomLeft = 0;
            this.buttonDeliveryMan5.RoundBottomRight = 0;
            this.buttonDeliveryMan5.RoundTopLeft = 0;
            this.buttonDeliveryMan5.RoundTopRight = 0;
            this.buttonDeliveryMan5.Selected = false;
            this.buttonDeliveryMan5.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDeliveryMan5.Size = new System.Drawing.Size(100, 35);
            this.buttonDeliveryMan5.TabIndex = 198;
            this.buttonDeliveryMan5.TabStop = false;
            this.buttonDeliveryMan5.TextPadding = -5;
            this.buttonDeliveryMan5.UseRound = false;
            this.buttonDeliveryMan5.Click += new System.EventHandler(this.buttonDeliveryMan_Click);
            // 
            // buttonDeliveryMan4
            // 
            this.buttonDeliveryMan4.BorderWidth = 1;
            this.buttonDeliveryMan4.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeliveryMan4.Checked = false;
            this.buttonDeliveryMan4.DisableBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan4.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonDeliveryMan4.DisableTextColor = System.Drawing.Color.White;
            this.buttonDeliveryMan4.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan4.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan4.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan4.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonDeliveryMan4.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan4.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonDeliveryMan4.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan4.ImagePadding = 5;
            this.buttonDeliveryMan4.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonDeliveryMan4.Location = new System.Drawing.Point(99, 34);
            this.buttonDeliveryMan4.Name = "buttonDeliveryMan4";
            this.buttonDeliveryMan4.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonDeliveryMan4.NormalColor = System.Drawing.Color.White;
            this.buttonDeliveryMan4.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonDeliveryMan4.RoundBottomLeft = 0;
            this.buttonDeliveryMan4.RoundBottomRight = 0;
            this.buttonDeliveryMan4.RoundTopLeft = 0;
            this.buttonDeliveryMan4.RoundTopRight = 0;
            this.buttonDeliveryMan4.Selected = false;
            this.buttonDeliveryMan4.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonDeliveryMan4.Size = new System.Drawing.Size(100, 35);
            this.buttonDeliveryMan4.TabIndex = 197;
            this.buttonDeliveryMan4.TabStop = false;
            this.buttonDeliveryMan4.TextPadding = -5;
            this.buttonDeliveryMan4.UseRound = false;
            this.buttonDeliveryMan4.Click += new System.EventHandler(this.buttonDeliveryMan_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label3.Location = new System.Drawing.Point(6, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 15);
            this.label3.TabIndex = 174;
            this.label3.Text = "배달원 배달 현황";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(3, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 19);
            this.label2.TabIndex = 182;
            this.label2.Text = "주문 배달 현황";
            // 
            // buttonFilterOrderStatusInProcessing
            // 
            this.buttonFilterOrderStatusInProcessing.BorderWidth = 1;
            this.buttonFilterOrderStatusInProcessing.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonFilterOrderStatusInProcessing.Checked = false;
            this.buttonFilterOrderStatusInProcessing.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderStatusInProcessing.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderStatusInProcessing.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderStatusInProcessing.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonFilterOrderStatusInProcessing.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderStatusInProcessing.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonFilterOrderStatusInProcessing.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonFilterOrderStatusInProcessing.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonFilterOrderStatusInProcessing.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderStatusInProcessing.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonFilterOrderStatusInProcessing.ImagePadding = 3;
            this.buttonFilterOrderStatusInProcessing.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonFilterOrderStatusInProcessing.Location = new System.Drawing.Point(68, 270);
            this.buttonFilterOrderStatusInProcessing.Name = "buttonFilterOrderStatusInProcessing";
            this.buttonFilterOrderStatusInProcessing.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonFilterOrderStatusInProcessing.NormalColor = System.Drawing.Color.White;
            this.buttonFilterOrderStatusInProcessing.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonFilterOrderStatusInProcessing.RoundBottomLeft = 0;
            this.buttonFilterOrderStatusInProcessing.RoundBottomRight = 0;
            this.buttonFilterOrderStatusInProcessing.RoundTopLeft = 0;
            this.buttonFilterOrderStatusInProcessing.RoundTopRight = 0;
            this.buttonFilterOrderStatusInProcessing.Selected = false;
            this.buttonFilterOrderStatusInProcessing.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderStatusInProcessing.Size = new System.Drawing.Size(60, 30);
            this.buttonFilterOrderStatusInProcessing.TabIndex = 184;
            this.buttonFilterOrderStatusInProcessing.TabStop = false;
            this.buttonFilterOrderStatusInProcessing.Text = "진행중";
            this.buttonFilterOrderStatusInProcessing.TextPadding = -2;
            this.buttonFilterOrderStatusInProcessing.UseRound = false;
            this.buttonFilterOrderStatusInProcessing.Click += new System.EventHandler(this.buttonFilterOrderStatusInProcessing_Click);
            // 
            // labelType
            // 
            this.labelType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelType.AutoSize = true;
            this.labelType.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelType.ForeColor = System.Drawing.Color.White;
            this.labelType.Location = new System.Drawing.Point(13, 13);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(69, 19);
            this.labelType.TabIndex = 214;
            this.labelType.Text = "주문 종류";
            // 
            // buttonFilterOrderStatusAll
            // 
            this.buttonFilterOrderStatusAll.BorderWidth = 1;
            this.buttonFilterOrderStatusAll.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonFilterOrderStatusAll.Checked = false;
            this.buttonFilterOrderStatusAll.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderStatusAll.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderStatusAll.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderStatusAll.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonFilterOrderStatusAll.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderStatusAll.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonFilterOrderStatusAll.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonFilterOrderStatusAll.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonFilterOrderStatusAll.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderStatusAll.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonFilterOrderStatusAll.ImagePadding = 3;
            this.buttonFilterOrderStatusAll.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonFilterOrderStatusAll.Location = new System.Drawing.Point(6, 270);
            this.buttonFilterOrderStatusAll.Name = "buttonFilterOrderStatusAll";
            this.buttonFilterOrderStatusAll.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonFilterOrderStatusAll.NormalColor = System.Drawing.Color.White;
            this.buttonFilterOrderStatusAll.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonFilterOrderStatusAll.RoundBottomLeft = 0;
            this.buttonFilterOrderStatusAll.RoundBottomRight = 0;
            this.buttonFilterOrderStatusAll.RoundTopLeft = 0;
            this.buttonFilterOrderStatusAll.RoundTopRight = 0;
            this.buttonFilterOrderStatusAll.Selected = false;
            this.buttonFilterOrderStatusAll.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderStatusAll.Size = new System.Drawing.Size(60, 30);
            this.buttonFilterOrderStatusAll.TabIndex = 183;
            this.buttonFilterOrderStatusAll.TabStop = false;
            this.buttonFilterOrderStatusAll.Text = "전체";
            this.buttonFilterOrderStatusAll.TextPadding = -2;
            this.buttonFilterOrderStatusAll.UseRound = false;
            this.buttonFilterOrderStatusAll.Click += new System.EventHandler(this.buttonFilterOrderStatusAll_Click);
            // 
            // m_panelSearchApprovalNum
            // 
            this.m_panelSearchApprovalNum.BackColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.m_panelSearchApprovalNum.Controls.Add(this.buttonApprovalNoReset);
            this.m_panelSearchApprovalNum.Controls.Add(this.m_ctrlCancelPaymentOnAnotherDevice);
            this.m_panelSearchApprovalNum.Controls.Add(this.label5);
            this.m_panelSearchApprovalNum.Controls.Add(this.textboxApprovalNum);
            this.m_panelSearchApprovalNum.Controls.Add(this.buttonSearchApprovalNum);
            this.m_panelSearchApprovalNum.Controls.Add(this.label1);
            this.m_panelSearchApprovalNum.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.m_panelSearchApprovalNum.Location = new System.Drawing.Point(4, 308);
            this.m_panelSearchApprovalNum.Name = "m_panelSearchApprovalNum";
            this.m_panelSearchApprovalNum.Size = new System.Drawing.Size(250, 150);
            this.m_panelSearchApprovalNum.TabIndex = 212;
            // 
            // buttonApprovalNoReset
            // 
            this.buttonApprovalNoReset.BorderWidth = 1;
            this.buttonApprovalNoReset.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonApprovalNoReset.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonApprovalNoReset.DisableTextColor = System.Drawing.Color.White;
            this.buttonApprovalNoReset.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonApprovalNoReset.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonApprovalNoReset.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonApprovalNoReset.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonApprovalNoReset.ForeColor = System.Drawing.Color.White;
            this.buttonApprovalNoReset.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonApprovalNoReset.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonApprovalNoReset.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonApprovalNoReset.Location = new System.Drawing.Point(6, 58);
            this.buttonApprovalNoReset.Name = "buttonApprovalNoReset";
            this.buttonApprovalNoReset.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonApprovalNoReset.NormalColor = System.Drawing.Color.White;
            this.buttonApprovalNoReset.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonApprovalNoReset.RoundBottomLeft = 0;
            this.buttonApprovalNoReset.RoundBottomRight = 0;
            this.buttonApprovalNoReset.RoundTopLeft = 0;
            this.buttonApprovalNoReset.RoundTopRight = 0;
            this.buttonApprovalNoReset.Selected = false;
            this.buttonApprovalNoReset.Size = new System.Drawing.Size(100, 40);
            this.buttonApprovalNoReset.TabIndex = 232;
            this.buttonApprovalNoReset.TabStop = false;
            this.buttonApprovalNoReset.Text = "검색 초기화";
            this.buttonApprovalNoReset.UseRound = false;
            this.buttonApprovalNoReset.Click += new System.EventHandler(this.buttonApprovalNoReset_Click);
            // 
            // m_ctrlCancelPaymentOnAnotherDevice
            // 
            this.m_ctrlCancelPaymentOnAnotherDevice.BorderWidth = 1;
            this.m_ctrlCancelPaymentOnAnotherDevice.DisableBorderColor = System.Drawing.Color.Transparent;
            this.m_ctrlCancelPaymentOnAnotherDevice.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.m_ctrlCancelPaymentOnAnotherDevice.DisableTextColor = System.Drawing.Color.White;
            this.m_ctrlCancelPaymentOnAnotherDevice.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.m_ctrlCancelPaymentOnAnotherDevice.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.m_ctrlCancelPaymentOnAnotherDevice.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.m_ctrlCancelPaymentOnAnotherDevice.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.m_ctrlCancelPaymentOnAnotherDevice.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.m_ctrlCancelPaymentOnAnotherDevice.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.m_ctrlCancelPaymentOnAnotherDevice.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.m_ctrlCancelPaymentOnAnotherDevice.Location = new System.Drawing.Point(6, 104);
            this.m_ctrlCancelPaymentOnAnotherDevice.Name = "m_ctrlCancelPaymentOnAnotherDevice";
            this.m_ctrlCancelPaymentOnAnotherDevice.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.m_ctrlCancelPaymentOnAnotherDevice.NormalColor = System.Drawing.Color.White;
            this.m_ctrlCancelPaymentOnAnotherDevice.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.m_ctrlCancelPaymentOnAnotherDevice.RoundBottomLeft = 0;
            this.m_ctrlCancelPaymentOnAnotherDevice.RoundBottomRight = 0;
            this.m_ctrlCancelPaymentOnAnotherDevice.RoundTopLeft = 0;
            this.m_ctrlCancelPaymentOnAnotherDevice.RoundTopRight = 0;
            this.m_ctrlCancelPaymentOnAnotherDevice.Selected = false;
            this.m_ctrlCancelPaymentOnAnotherDevice.Size = new System.Drawing.Size(238, 40);
            this.m_ctrlCancelPaymentOnAnotherDevice.TabIndex = 231;
            this.m_ctrlCancelPaymentOnAnotherDevice.Text = "다른 기기에서 승인된 카드결제 취소";
            this.m_ctrlCancelPaymentOnAnotherDevice.UseRound = false;
            this.m_ctrlCancelPaymentOnAnotherDevice.UseVisualStyleBackColor = true;
            this.m_ctrlCancelPaymentOnAnotherDevice.Visible = false;
            this.m_ctrlCancelPaymentOnAnotherDevice.Click += new System.EventHandler(this.m_ctrlCancelPaymentOnAnotherDevice_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label5.Location = new System.Drawing.Point(6, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "승인 번호 :";
            // 
            // textboxApprovalNum
            // 
            this.textboxApprovalNum.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textboxApprovalNum.Location = new System.Drawing.Point(77, 26);
            this.textboxApprovalNum.MaxLength = 12;
            this.textboxApprovalNum.Name = "textboxApprovalNum";
            this.textboxApprovalNum.Size = new System.Drawing.Size(170, 26);
            this.textboxApprovalNum.TabIndex = 3;
            // 
            // buttonSearchApprovalNum
            // 
            this.buttonSearchApprovalNum.BorderWidth = 1;
            this.buttonSearchApprovalNum.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonSearchApprovalNum.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonSearchApprovalNum.DisableTextColor = System.Drawing.Color.White;
            this.buttonSearchApprovalNum.FocusBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonSearchApprovalNum.FocusColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonSearchApprovalNum.FocusTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonSearchApprovalNum.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonSearchApprovalNum.ForeColor = System.Drawing.Color.White;
            this.buttonSearchApprovalNum.HoverBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonSearchApprovalNum.HoverColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonSearchApprovalNum.HoverTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonSearchApprovalNum.Location = new System.Drawing.Point(147, 58);
            this.buttonSearchApprovalNum.Name = "buttonSearchApprovalNum";
            this.buttonSearchApprovalNum.NormalBorderColor = System.Drawing.Color.FromArgb(107, 117, 142);
            this.buttonSearchApprovalNum.NormalColor = System.Drawing.Color.White;
            this.buttonSearchApprovalNum.NormalTextColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonSearchApprovalNum.RoundBottomLeft = 0;
            this.buttonSearchApprovalNum.RoundBottomRight = 0;
            this.buttonSearchApprovalNum.RoundTopLeft = 0;
            this.buttonSearchApprovalNum.RoundTopRight = 0;
            this.buttonSearchApprovalNum.Selected = false;
            this.buttonSearchApprovalNum.Size = new System.Drawing.Size(100, 40);
            this.buttonSearchApprovalNum.TabIndex = 2;
            this.buttonSearchApprovalNum.TabStop = false;
            this.buttonSearchApprovalNum.Text = "승인번호 검색";
            this.buttonSearchApprovalNum.UseRound = false;
            this.buttonSearchApprovalNum.Click += new System.EventHandler(this.buttonSearchApprovalNum_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "결제 내역 검색";
            // 
            // buttonFilterOrderKiosk
            // 
            this.buttonFilterOrderKiosk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFilterOrderKiosk.BorderWidth = 0;
            this.buttonFilterOrderKiosk.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonFilterOrderKiosk.Checked = false;
            this.buttonFilterOrderKiosk.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderKiosk.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonFilterOrderKiosk.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderKiosk.FocusBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderKiosk.FocusColor = System.Drawing.Color.FromArgb(30, 48, 110);
            this.buttonFilterOrderKiosk.FocusTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderKiosk.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonFilterOrderKiosk.HoverBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderKiosk.HoverColor = System.Drawing.Color.FromArgb(30, 48, 110);
            this.buttonFilterOrderKiosk.HoverTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderKiosk.ImageAligment = MELTETIX.Library.UIControls.control.ColorButtonImage.ImageAligmentMode.Left;
            this.buttonFilterOrderKiosk.ImagePadding = 20;
            this.buttonFilterOrderKiosk.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonFilterOrderKiosk.Location = new System.Drawing.Point(0, 200);
            this.buttonFilterOrderKiosk.Name = "buttonFilterOrderKiosk";
            this.buttonFilterOrderKiosk.NormalBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderKiosk.NormalColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.buttonFilterOrderKiosk.NormalTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderKiosk.RoundBottomLeft = 5;
            this.buttonFilterOrderKiosk.RoundBottomRight = 5;
            this.buttonFilterOrderKiosk.RoundTopLeft = 5;
            this.buttonFilterOrderKiosk.RoundTopRight = 5;
            this.buttonFilterOrderKiosk.Selected = false;
            this.buttonFilterOrderKiosk.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderKiosk.Size = new System.Drawing.Size(258, 50);
            this.buttonFilterOrderKiosk.TabIndex = 229;
            this.buttonFilterOrderKiosk.Text = "KIOSK";
            this.buttonFilterOrderKiosk.TextAlignment = System.Drawing.StringAlignment.Near;
            this.buttonFilterOrderKiosk.TextPadding = 25;
            this.buttonFilterOrderKiosk.UseRound = false;
            this.buttonFilterOrderKiosk.UseVisualStyleBackColor = true;
            this.buttonFilterOrderKiosk.Click += new System.EventHandler(this.buttonFilterOrderKiosk_Click);
            // 
            // buttonFilterOrderShop
            // 
            this.buttonFilterOrderShop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFilterOrderShop.BorderWidth = 0;
            this.buttonFilterOrderShop.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonFilterOrderShop.Checked = false;
            this.buttonFilterOrderShop.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderShop.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonFilterOrderShop.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderShop.FocusBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderShop.FocusColor = System.Drawing.Color.FromArgb(30, 48, 110);
            this.buttonFilterOrderShop.FocusTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderShop.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonFilterOrderShop.HoverBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderShop.HoverColor = System.Drawing.Color.FromArgb(30, 48, 110);
            this.buttonFilterOrderShop.HoverTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderShop.ImageAligment = MELTETIX.Library.UIControls.control.ColorButtonImage.ImageAligmentMode.Left;
            this.buttonFilterOrderShop.ImagePadding = 20;
            this.buttonFilterOrderShop.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonFilterOrderShop.Location = new System.Drawing.Point(0, 50);
            this.buttonFilterOrderShop.Name = "buttonFilterOrderShop";
            this.buttonFilterOrderShop.NormalBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderShop.NormalColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.buttonFilterOrderShop.NormalTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderShop.RoundBottomLeft = 5;
            this.buttonFilterOrderShop.RoundBottomRight = 5;
            this.buttonFilterOrderShop.RoundTopLeft = 5;
            this.buttonFilterOrderShop.RoundTopRight = 5;
            this.buttonFilterOrderShop.Selected = false;
            this.buttonFilterOrderShop.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderShop.Size = new System.Drawing.Size(258, 50);
            this.buttonFilterOrderShop.TabIndex = 226;
            this.buttonFilterOrderShop.Text = "매장";
            this.buttonFilterOrderShop.TextAlignment = System.Drawing.StringAlignment.Near;
            this.buttonFilterOrderShop.TextPadding = 25;
            this.buttonFilterOrderShop.UseRound = false;
            this.buttonFilterOrderShop.UseVisualStyleBackColor = true;
            this.buttonFilterOrderShop.Click += new System.EventHandler(this.buttonFilterOrderShop_Click);
            // 
            // buttonFilterOrderTogo
            // 
            this.buttonFilterOrderTogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFilterOrderTogo.BorderWidth = 0;
            this.buttonFilterOrderTogo.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonFilterOrderTogo.Checked = false;
            this.buttonFilterOrderTogo.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderTogo.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonFilterOrderTogo.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderTogo.FocusBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderTogo.FocusColor = System.Drawing.Color.FromArgb(30, 48, 110);
            this.buttonFilterOrderTogo.FocusTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderTogo.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonFilterOrderTogo.HoverBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderTogo.HoverColor = System.Drawing.Color.FromArgb(30, 48, 110);
            this.buttonFilterOrderTogo.HoverTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderTogo.ImageAligment = MELTETIX.Library.UIControls.control.ColorButtonImage.ImageAligmentMode.Left;
            this.buttonFilterOrderTogo.ImagePadding = 20;
            this.buttonFilterOrderTogo.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonFilterOrderTogo.Location = new System.Drawing.Point(0, 150);
            this.buttonFilterOrderTogo.Name = "buttonFilterOrderTogo";
            this.buttonFilterOrderTogo.NormalBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderTogo.NormalColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.buttonFilterOrderTogo.NormalTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderTogo.RoundBottomLeft = 5;
            this.buttonFilterOrderTogo.RoundBottomRight = 5;
            this.buttonFilterOrderTogo.RoundTopLeft = 5;
            this.buttonFilterOrderTogo.RoundTopRight = 5;
            this.buttonFilterOrderTogo.Selected = false;
            this.buttonFilterOrderTogo.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderTogo.Size = new System.Drawing.Size(258, 50);
            this.buttonFilterOrderTogo.TabIndex = 228;
            this.buttonFilterOrderTogo.Text = "포장";
            this.buttonFilterOrderTogo.TextAlignment = System.Drawing.StringAlignment.Near;
            this.buttonFilterOrderTogo.TextPadding = 25;
            this.buttonFilterOrderTogo.UseRound = false;
            this.buttonFilterOrderTogo.UseVisualStyleBackColor = true;
            this.buttonFilterOrderTogo.Click += new System.EventHandler(this.buttonFilterOrderTogo_Click);
            // 
            // buttonFilterOrderDelivery
            // 
            this.buttonFilterOrderDelivery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFilterOrderDelivery.BorderWidth = 0;
            this.buttonFilterOrderDelivery.ButtonImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonFilterOrderDelivery.Checked = false;
            this.buttonFilterOrderDelivery.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderDelivery.DisableColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.buttonFilterOrderDelivery.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderDelivery.FocusBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderDelivery.FocusColor = System.Drawing.Color.FromArgb(30, 48, 110);
            this.buttonFilterOrderDelivery.FocusTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderDelivery.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F);
            this.buttonFilterOrderDelivery.HoverBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderDelivery.HoverColor = System.Drawing.Color.FromArgb(30, 48, 110);
            this.buttonFilterOrderDelivery.HoverTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderDelivery.ImageAligment = MELTETIX.Library.UIControls.control.ColorButtonImage.ImageAligmentMode.Left;
            this.buttonFilterOrderDelivery.ImagePadding = 20;
            this.buttonFilterOrderDelivery.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonFilterOrderDelivery.Location = new System.Drawing.Point(0, 100);
            this.buttonFilterOrderDelivery.Name = "buttonFilterOrderDelivery";
            this.buttonFilterOrderDelivery.NormalBorderColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.buttonFilterOrderDelivery.NormalColor = System.Drawing.Color.FromArgb(82, 102, 153);
            this.buttonFilterOrderDelivery.NormalTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderDelivery.RoundBottomLeft = 5;
            this.buttonFilterOrderDelivery.RoundBottomRight = 5;
            this.buttonFilterOrderDelivery.RoundTopLeft = 5;
            this.buttonFilterOrderDelivery.RoundTopRight = 5;
            this.buttonFilterOrderDelivery.Selected = false;
            this.buttonFilterOrderDelivery.SelectedForeColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderDelivery.Size = new System.Drawing.Size(258, 50);
            this.buttonFilterOrderDelivery.TabIndex = 227;
            this.buttonFilterOrderDelivery.Text = "배달";
            this.buttonFilterOrderDelivery.TextAlignment = System.Drawing.StringAlignment.Near;
            this.buttonFilterOrderDelivery.TextPadding = 25;
            this.buttonFilterOrderDelivery.UseRound = false;
            this.buttonFilterOrderDelivery.UseVisualStyleBackColor = true;
            this.buttonFilterOrderDelivery.Click += new System.EventHandler(this.buttonFilterOrderDelivery_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(69, 73, 96);
            this.label4.Location = new System.Drawing.Point(659, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 19);
            this.label4.TabIndex = 2;
            this.label4.Text = "인쇄";
            // 
            // FormSalesDetailDayAll
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(998, 659);
            this.Controls.Add(this.panelLeftSide);
            this.Controls.Add(this.panelOrderShopData);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSalesDetailDayAll";
            this.ShowInTaskbar = false;
            this.Text = "FormOrderDeliveryStatus";
            this.Load += new System.EventHandler(this.FormOrderDeliveryStatus_Load);
            this.panelOrderShopData.ResumeLayout(false);
            this.panelShopOrderDataTitle.ResumeLayout(false);
            this.panelShopOrderDataStatus.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.panelPaymentSimple.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panelPaymentFintech.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panelPaymentPrepaid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panelPaymentCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelPaymentCash.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelSalesDiscount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesLine5)).EndInit();
            this.panelSalesUnpaid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesLine7)).EndInit();
            this.panelSales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesLine2)).EndInit();
            this.panelSalesInPorcessing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesLine4)).EndInit();
            this.panelSalesCancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesLine3)).EndInit();
            this.panelSalesTotal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSalesLine1)).EndInit();
            this.panelShopOrderDataScroll.ResumeLayout(false);
            this.panelShopOrderDataHeader.ResumeLayout(false);
            this.panelShopOrderDataHeader.PerformLayout();
            this.panelLeftSide.ResumeLayout(false);
            this.panelLeftSide.PerformLayout();
            this.panelDeliveryMan.ResumeLayout(false);
            this.panelDeliveryMan.PerformLayout();
            this.panelDeliveryManList.ResumeLayout(false);
            this.m_panelSearchApprovalNum.ResumeLayout(false);
            this.m_panelSearchApprovalNum.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
