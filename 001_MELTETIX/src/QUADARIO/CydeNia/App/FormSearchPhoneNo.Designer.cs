namespace QUADARIO.CydeNia.App
{
    partial class FormSearchPhoneNo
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
            this.m_btnSearch = new System.Windows.Forms.Button();
            this.m_BtnCancel = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_lblTitle = new System.Windows.Forms.Label();
            this.panelTitleBack = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.m_picPhoneNoBack = new System.Windows.Forms.PictureBox();
            this.picBtnB = new System.Windows.Forms.Button();
            this.picBtnNum9 = new System.Windows.Forms.Button();
            this.picBtnNum6 = new System.Windows.Forms.Button();
            this.picBtnNum3 = new System.Windows.Forms.Button();
            this.picBtnNum0 = new System.Windows.Forms.Button();
            this.picBtnNum8 = new System.Windows.Forms.Button();
            this.picBtnNum7 = new System.Windows.Forms.Button();
            this.picBtnNum5 = new System.Windows.Forms.Button();
            this.picBtnNum4 = new System.Windows.Forms.Button();
            this.picBtnNum2 = new System.Windows.Forms.Button();
            this.picBtnNum1 = new System.Windows.Forms.Button();
            this.m_listViewCustomer = new System.Windows.Forms.ListView();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.PhoneNo = new System.Windows.Forms.ColumnHeader();
            this.TotlaPoint = new System.Windows.Forms.ColumnHeader();
            this.panelScroll = new System.Windows.Forms.Panel();
            this.picBtnNum010 = new System.Windows.Forms.Button();
            this.m_imtbPhoneNo = new System.Windows.Forms.TextBox();
            this.m_lblPage = new System.Windows.Forms.Label();
            this.m_lblTotalCnt = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_btnApplyNewCustomer = new System.Windows.Forms.Button();
            this.imgBtnDAPgDn = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDAPgUp = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            System.Windows.Forms.ColumnHeader chName = new System.Windows.Forms.ColumnHeader();
            this.panelTitleBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picPhoneNoBack)).BeginInit();
            this.panelScroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDAPgDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDAPgUp)).BeginInit();
            this.SuspendLayout();
            // 
            // chName
            // 
            chName.Text = "이름";
            chName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            chName.Width = 110;
            // 
            // m_btnSearch
            // 
            this.m_btnSearch.BackColor = System.Drawing.Color.FromArgb(82, 135, 169);
            this.m_btnSearch.FlatAppearance.BorderSize = 0;
            this.m_btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSearch.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.m_btnSearch.ForeColor = System.Drawing.Color.White;
            this.m_btnSearch.Location = new System.Drawing.Point(335, 59);
            this.m_btnSearch.Name = "m_btnSearch";
            this.m_btnSearch.Size = new System.Drawing.Size(108, 50);
            this.m_btnSearch.TabIndex = 87;
            this.m_btnSearch.Text = "검색";
            this.m_btnSearch.UseVisualStyleBackColor = false;
            this.m_btnSearch.Click += new System.EventHandler(this.m_btnSearch_Click);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.Color.FromArgb(82, 135, 169);
            this.m_BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_BtnCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_BtnCancel.ForeColor = System.Drawing.Color.White;
            this.m_BtnCancel.Location = new System.Drawing.Point(191, 461);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(150, 47);
            this.m_BtnCancel.TabIndex = 86;
            this.m_BtnCancel.Text = "취소";
            this.m_BtnCancel.UseVisualStyleBackColor = false;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_btnOk
            // 
            this.m_btnOk.BackColor = System.Drawing.Color.FromArgb(82, 135, 169);
            this.m_btnOk.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_btnOk.ForeColor = System.Drawing.Color.White;
            this.m_btnOk.Location = new System.Drawing.Point(362, 461);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(150, 47);
            this.m_btnOk.TabIndex = 85;
            this.m_btnOk.Text = "선택 적용";
            this.m_btnOk.UseVisualStyleBackColor = false;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_lblTitle.ForeColor = System.Drawing.Color.White;
            this.m_lblTitle.Location = new System.Drawing.Point(12, 9);
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.Size = new System.Drawing.Size(664, 21);
            this.m_lblTitle.TabIndex = 23;
            this.m_lblTitle.Text = "전화 번호 검색";
            this.m_lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_lblTitle_MouseMove);
            // 
            // panelTitleBack
            // 
            this.panelTitleBack.BackColor = System.Drawing.Color.FromArgb(91, 129, 148);
            this.panelTitleBack.Controls.Add(this.m_lblTitle);
            this.panelTitleBack.Location = new System.Drawing.Point(6, 6);
            this.panelTitleBack.Name = "panelTitleBack";
            this.panelTitleBack.Size = new System.Drawing.Size(694, 39);
            this.panelTitleBack.TabIndex = 84;
            this.panelTitleBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitleBack_MouseMove);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(255, 254, 252);
            this.label4.Location = new System.Drawing.Point(12, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 22);
            this.label4.TabIndex = 83;
            this.label4.Text = "전화번호";
            // 
            // m_picPhoneNoBack
            // 
            this.m_picPhoneNoBack.BackColor = System.Drawing.Color.Transparent;
            this.m_picPhoneNoBack.Location = new System.Drawing.Point(93, 59);
            this.m_picPhoneNoBack.Name = "m_picPhoneNoBack";
            this.m_picPhoneNoBack.Size = new System.Drawing.Size(236, 50);
            this.m_picPhoneNoBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_picPhoneNoBack.TabIndex = 79;
            this.m_picPhoneNoBack.TabStop = false;
            // 
            // picBtnB
            // 
            this.picBtnB.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBtnB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnB.Location = new System.Drawing.Point(607, 329);
            this.picBtnB.Name = "picBtnB";
            this.picBtnB.Size = new System.Drawing.Size(75, 64);
            this.picBtnB.TabIndex = 74;
            this.picBtnB.UseVisualStyleBackColor = true;
            this.picBtnB.Click += new System.EventHandler(this.picBtnB_Click);
            // 
            // picBtnNum9
            // 
            this.picBtnNum9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBtnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum9.Location = new System.Drawing.Point(607, 264);
            this.picBtnNum9.Name = "picBtnNum9";
            this.picBtnNum9.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum9.TabIndex = 71;
            this.picBtnNum9.UseVisualStyleBackColor = true;
            this.picBtnNum9.Click += new System.EventHandler(this.OnBtnNumberClick);
            // 
            // picBtnNum6
            // 
            this.picBtnNum6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBtnNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum6.Location = new System.Drawing.Point(607, 199);
            this.picBtnNum6.Name = "picBtnNum6";
            this.picBtnNum6.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum6.TabIndex = 68;
            this.picBtnNum6.UseVisualStyleBackColor = true;
            this.picBtnNum6.Click += new System.EventHandler(this.OnBtnNumberClick);
            // 
            // picBtnNum3
            // 
            this.picBtnNum3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBtnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum3.Location = new System.Drawing.Point(607, 134);
            this.picBtnNum3.Name = "picBtnNum3";
            this.picBtnNum3.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum3.TabIndex = 65;
            this.picBtnNum3.UseVisualStyleBackColor = true;
            this.picBtnNum3.Click += new System.EventHandler(this.OnBtnNumberClick);
            // 
            // picBtnNum0
            // 
            this.picBtnNum0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBtnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum0.Location = new System.Drawing.Point(532, 329);
            this.picBtnNum0.Name = "picBtnNum0";
            this.picBtnNum0.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum0.TabIndex = 73;
            this.picBtnNum0.UseVisualStyleBackColor = true;
            this.picBtnNum0.Click += new System.EventHandler(this.OnBtnNumberClick);
            // 
            // picBtnNum8
            // 
            this.picBtnNum8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBtnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum8.Location = new System.Drawing.Point(532, 264);
            this.picBtnNum8.Name = "picBtnNum8";
            this.picBtnNum8.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum8.TabIndex = 70;
            this.picBtnNum8.UseVisualStyleBackColor = true;
            this.picBtnNum8.Click += new System.EventHandler(this.OnBtnNumberClick);
            // 
            // picBtnNum7
            // 
            this.picBtnNum7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBtnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum7.Location = new System.Drawing.Point(457, 264);
            this.picBtnNum7.Name = "picBtnNum7";
            this.picBtnNum7.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum7.TabIndex = 69;
            this.picBtnNum7.UseVisualStyleBackColor = true;
            this.picBtnNum7.Click += new System.EventHandler(this.OnBtnNumberClick);
            // 
            // picBtnNum5
            // 
            this.picBtnNum5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBtnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum5.Location = new System.Drawing.Point(532, 199);
            this.picBtnNum5.Name = "picBtnNum5";
            this.picBtnNum5.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum5.TabIndex = 67;
            this.picBtnNum5.UseVisualStyleBackColor = true;
            this.picBtnNum5.Click += new System.EventHandler(this.OnBtnNumberClick);
            // 
            // picBtnNum4
            // 
            this.picBtnNum4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBtnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum4.Location = new System.Drawing.Point(457, 199);
            this.picBtnNum4.Name = "picBtnNum4";
            this.picBtnNum4.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum4.TabIndex = 66;
            this.picBtnNum4.UseVisualStyleBackColor = true;
            this.picBtnNum4.Click += new System.EventHandler(this.OnBtnNumberClick);
            // 
            // picBtnNum2
            // 
            this.picBtnNum2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBtnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum2.Location = new System.Drawing.Point(532, 134);
            this.picBtnNum2.Name = "picBtnNum2";
            this.picBtnNum2.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum2.TabIndex = 64;
            this.picBtnNum2.UseVisualStyleBackColor = true;
            this.picBtnNum2.Click += new System.EventHandler(this.OnBtnNumberClick);
            // 
            // picBtnNum1
            // 
            this.picBtnNum1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBtnNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum1.Location = new System.Drawing.Point(457, 134);
            this.picBtnNum1.Name = "picBtnNum1";
            this.picBtnNum1.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum1.TabIndex = 63;
            this.picBtnNum1.UseVisualStyleBackColor = true;
            this.picBtnNum1.Click += new System.EventHandler(this.OnBtnNumberClick);
            // 
            // m_listViewCustomer
            // 
            this.m_listViewCustomer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.PhoneNo,
            chName,
            this.TotlaPoint});
            this.m_listViewCustomer.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_listViewCustomer.FullRowSelect = true;
            this.m_listViewCustomer.HideSelection = false;
            this.m_listViewCustomer.Location = new System.Drawing.Point(18, 125);
            this.m_listViewCustomer.MultiSelect = false;
            this.m_listViewCustomer.Name = "m_listViewCustomer";
            this.m_listViewCustomer.Scrollable = false;
            this.m_listViewCustomer.Size = new System.Drawing.Size(426, 291);
            this.m_listViewCustomer.TabIndex = 88;
            this.m_listViewCustomer.UseCompatibleStateImageBehavior = false;
            this.m_listViewCustomer.View = System.Windows.Forms.View.Details;
            // 
            // chNo
            // 
            this.chNo.Text = "No";
            this.chNo.Width = 0;
            // 
            // PhoneNo
            // 
            this.PhoneNo.Text = "전화번호";
            this.PhoneNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PhoneNo.Width = 140;
            // 
            // TotlaPoint
            // 
            this.TotlaPoint.Text = "포인트";
            this.TotlaPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TotlaPoint.Width = 90;
            // 
            // panelScroll
            // 
            this.panelScroll.Controls.Add(this.imgBtnDAPgDn);
            this.panelScroll.Controls.Add(this.imgBtnDAPgUp);
            this.panelScroll.Location = new System.Drawing.Point(362, 126);
            this.panelScroll.Name = "panelScroll";
            this.panelScroll.Size = new System.Drawing.Size(81, 286);
            this.panelScroll.TabIndex = 89;
            // 
            // picBtnNum010
            // 
            this.picBtnNum010.BackColor = System.Drawing.Color.Transparent;
            this.picBtnNum010.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBtnNum010.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum010.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.picBtnNum010.ForeColor = System.Drawing.Color.White;
            this.picBtnNum010.Location = new System.Drawing.Point(457, 329);
            this.picBtnNum010.Name = "picBtnNum010";
            this.picBtnNum010.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum010.TabIndex = 90;
            this.picBtnNum010.UseVisualStyleBackColor = true;
            this.picBtnNum010.Click += new System.EventHandler(this.OnBtnNumberClick);
            // 
            // m_imtbPhoneNo
            // 
            this.m_imtbPhoneNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_imtbPhoneNo.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_imtbPhoneNo.Location = new System.Drawing.Point(108, 71);
            this.m_imtbPhoneNo.MaxLength = 13;
            this.m_imtbPhoneNo.Name = "m_imtbPhoneNo";
            this.m_imtbPhoneNo.Size = new System.Drawing.Size(210, 25);
            this.m_imtbPhoneNo.TabIndex = 0;
            this.m_imtbPhoneNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_imtbPhoneNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_imtbPhoneNo_KeyDown);
            // 
            // m_lblPage
            // 
            this.m_lblPage.AutoSize = true;
            this.m_lblPage.ForeColor = System.Drawing.Color.White;
            this.m_lblPage.Location = new System.Drawing.Point(18, 423);
            this.m_lblPage.Name = "m_lblPage";
            this.m_lblPage.Size = new System.Drawing.Size(32, 14);
            this.m_lblPage.TabIndex = 92;
            this.m_lblPage.Text = "0 / 0";
            this.m_lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblTotalCnt
            // 
            this.m_lblTotalCnt.ForeColor = System.Drawing.Color.White;
            this.m_lblTotalCnt.Location = new System.Drawing.Point(326, 423);
            this.m_lblTotalCnt.Name = "m_lblTotalCnt";
            this.m_lblTotalCnt.Size = new System.Drawing.Size(114, 14);
            this.m_lblTotalCnt.TabIndex = 93;
            this.m_lblTotalCnt.Text = "총0개";
            this.m_lblTotalCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pictureBox1.Location = new System.Drawing.Point(19, 152);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(343, 1);
            this.pictureBox1.TabIndex = 94;
            this.pictureBox1.TabStop = false;
            // 
            // m_btnApplyNewCustomer
            // 
            this.m_btnApplyNewCustomer.BackColor = System.Drawing.Color.FromArgb(82, 135, 169);
            this.m_btnApplyNewCustomer.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_btnApplyNewCustomer.ForeColor = System.Drawing.Color.White;
            this.m_btnApplyNewCustomer.Location = new System.Drawing.Point(532, 461);
            this.m_btnApplyNewCustomer.Name = "m_btnApplyNewCustomer";
            this.m_btnApplyNewCustomer.Size = new System.Drawing.Size(150, 47);
            this.m_btnApplyNewCustomer.TabIndex = 95;
            this.m_btnApplyNewCustomer.Text = "신규 고객 적립";
            this.m_btnApplyNewCustomer.UseVisualStyleBackColor = false;
            this.m_btnApplyNewCustomer.Click += new System.EventHandler(this.m_btnApplyNewCustomer_Click);
            // 
            // imgBtnDAPgDn
            // 
            this.imgBtnDAPgDn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDAPgDn.DownImage = null;
            this.imgBtnDAPgDn.HoverImage = null;
            this.imgBtnDAPgDn.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDAPgDn.Location = new System.Drawing.Point(6, 143);
            this.imgBtnDAPgDn.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDAPgDn.Name = "imgBtnDAPgDn";
            this.imgBtnDAPgDn.NormalImage = null;
            this.imgBtnDAPgDn.Size = new System.Drawing.Size(69, 81);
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
            this.imgBtnDAPgUp.Location = new System.Drawing.Point(6, 56);
            this.imgBtnDAPgUp.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDAPgUp.Name = "imgBtnDAPgUp";
            this.imgBtnDAPgUp.NormalImage = null;
            this.imgBtnDAPgUp.Size = new System.Drawing.Size(69, 81);
            this.imgBtnDAPgUp.TabIndex = 135;
            this.imgBtnDAPgUp.TabStop = false;
            this.imgBtnDAPgUp.Click += new System.EventHandler(this.imgBtnDAPgUp_Click);
            // 
            // FormSearchPhoneNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(706, 531);
            this.ControlBox = false;
            this.Controls.Add(this.m_btnApplyNewCustomer);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_lblTotalCnt);
            this.Controls.Add(this.m_lblPage);
            this.Controls.Add(this.m_imtbPhoneNo);
            this.Controls.Add(this.picBtnNum010);
            this.Controls.Add(this.panelScroll);
            this.Controls.Add(this.m_btnSearch);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.panelTitleBack);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.m_picPhoneNoBack);
            this.Controls.Add(this.picBtnB);
            this.Controls.Add(this.picBtnNum9);
            this.Controls.Add(this.picBtnNum6);
            this.Controls.Add(this.picBtnNum3);
            this.Controls.Add(this.picBtnNum0);
            this.Controls.Add(this.picBtnNum8);
            this.Controls.Add(this.picBtnNum7);
            this.Controls.Add(this.picBtnNum5);
            this.Controls.Add(this.picBtnNum4);
            this.Controls.Add(this.picBtnNum2);
            this.Controls.Add(this.picBtnNum1);
            this.Controls.Add(this.m_listViewCustomer);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSearchPhoneNo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSearchPhoneNo";
            this.Load += new System.EventHandler(this.FormSearchPhoneNo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormSearchPhoneNo_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormSearchPhoneNo_MouseMove);
            this.panelTitleBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_picPhoneNoBack)).EndInit();
            this.panelScroll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDAPgDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDAPgUp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button m_btnSearch;
        private System.Windows.Forms.Button m_BtnCancel;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Label m_lblTitle;
        private System.Windows.Forms.Panel panelTitleBack;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox m_picPhoneNoBack;
        private System.Windows.Forms.Button picBtnB;
        private System.Windows.Forms.Button picBtnNum9;
        private System.Windows.Forms.Button picBtnNum6;
        private System.Windows.Forms.Button picBtnNum3;
        private System.Windows.Forms.Button picBtnNum0;
        private System.Windows.Forms.Button picBtnNum8;
        private System.Windows.Forms.Button picBtnNum7;
        private System.Windows.Forms.Button picBtnNum5;
        private System.Windows.Forms.Button picBtnNum4;
        private System.Windows.Forms.Button picBtnNum2;
        private System.Windows.Forms.Button picBtnNum1;
        private System.Windows.Forms.ListView m_listViewCustomer;
        private System.Windows.Forms.ColumnHeader chNo;
        private System.Windows.Forms.ColumnHeader PhoneNo;
        private System.Windows.Forms.ColumnHeader TotlaPoint;
        private QUADARIO.CydeNia.App.GUIControl.ImageButton imgBtnDAPgUp;
        private System.Windows.Forms.Panel panelScroll;
        private QUADARIO.CydeNia.App.GUIControl.ImageButton imgBtnDAPgDn;
        private System.Windows.Forms.Button picBtnNum010;
        private System.Windows.Forms.TextBox m_imtbPhoneNo;
        private System.Windows.Forms.Label m_lblPage;
        private System.Windows.Forms.Label m_lblTotalCnt;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button m_btnApplyNewCustomer;
    }
}
