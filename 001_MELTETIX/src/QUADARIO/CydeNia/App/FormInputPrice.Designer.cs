namespace QUADARIO.CydeNia.App
{
    partial class FormInputPrice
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.picBtnB = new System.Windows.Forms.Button();
            this.picBtnNum9 = new System.Windows.Forms.Button();
            this.picBtnNum6 = new System.Windows.Forms.Button();
            this.picBtnNum3 = new System.Windows.Forms.Button();
            this.picBtnNum0 = new System.Windows.Forms.Button();
            this.picBtnNum00 = new System.Windows.Forms.Button();
            this.picBtnNum8 = new System.Windows.Forms.Button();
            this.picBtnNum7 = new System.Windows.Forms.Button();
            this.picBtnNum5 = new System.Windows.Forms.Button();
            this.picBtnNum4 = new System.Windows.Forms.Button();
            this.picBtnNum2 = new System.Windows.Forms.Button();
            this.picBtnNum1 = new System.Windows.Forms.Button();
            this.panelTitleBack = new System.Windows.Forms.Panel();
            this.lblBlg = new System.Windows.Forms.Label();
            this.m_tbAmount = new QUADARIO.CydeNia.App.GUIControl.InputMoneyTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_picAmount = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblGoods = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.imgBtnOK = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnCancel = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.label4 = new System.Windows.Forms.Label();
            this.tbAmount = new System.Windows.Forms.TextBox();
            this.imgBtnAmountDn = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnAmountUp = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.panelAmount = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panelTitleBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnAmountDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnAmountUp)).BeginInit();
            this.panelAmount.SuspendLayout();
            this.SuspendLayout();
            // 
            // picBtnB
            // 
            this.picBtnB.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picBtnB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnB.Location = new System.Drawing.Point(447, 254);
            this.picBtnB.Name = "picBtnB";
            this.picBtnB.Size = new System.Drawing.Size(75, 64);
            this.picBtnB.TabIndex = 24;
            this.picBtnB.UseVisualStyleBackColor = true;
            this.picBtnB.Click += new System.EventHandler(this.picBtnB_Click);
            // 
            // picBtnNum9
            // 
            this.picBtnNum9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picBtnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum9.Location = new System.Drawing.Point(447, 189);
            this.picBtnNum9.Name = "picBtnNum9";
            this.picBtnNum9.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum9.TabIndex = 21;
            this.picBtnNum9.UseVisualStyleBackColor = true;
            this.picBtnNum9.Click += new System.EventHandler(this.picBtnNum_Click);
            // 
            // picBtnNum6
            // 
            this.picBtnNum6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picBtnNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum6.Location = new System.Drawing.Point(447, 124);
            this.picBtnNum6.Name = "picBtnNum6";
            this.picBtnNum6.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum6.TabIndex = 18;
            this.picBtnNum6.UseVisualStyleBackColor = true;
            this.picBtnNum6.Click += new System.EventHandler(this.picBtnNum_Click);
            // 
            // picBtnNum3
            // 
            this.picBtnNum3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picBtnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum3.Location = new System.Drawing.Point(447, 59);
            this.picBtnNum3.Name = "picBtnNum3";
            this.picBtnNum3.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum3.TabIndex = 15;
            this.picBtnNum3.UseVisualStyleBackColor = true;
            this.picBtnNum3.Click += new System.EventHandler(this.picBtnNum_Click);
            // 
            // picBtnNum0
            // 
            this.picBtnNum0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picBtnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum0.Location = new System.Drawing.Point(372, 254);
            this.picBtnNum0.Name = "picBtnNum0";
            this.picBtnNum0.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum0.TabIndex = 23;
            this.picBtnNum0.UseVisualStyleBackColor = true;
            this.picBtnNum0.Click += new System.EventHandler(this.picBtnNum_Click);
            // 
            // picBtnNum00
            // 
            this.picBtnNum00.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picBtnNum00.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum00.Location = new System.Drawing.Point(297, 254);
            this.picBtnNum00.Name = "picBtnNum00";
            this.picBtnNum00.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum00.TabIndex = 22;
            this.picBtnNum00.UseVisualStyleBackColor = true;
            this.picBtnNum00.Click += new System.EventHandler(this.picBtnNum_Click);
            // 
            // picBtnNum8
            // 
            this.picBtnNum8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picBtnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum8.Location = new System.Drawing.Point(372, 189);
            this.picBtnNum8.Name = "picBtnNum8";
            this.picBtnNum8.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum8.TabIndex = 20;
            this.picBtnNum8.UseVisualStyleBackColor = true;
            this.picBtnNum8.Click += new System.EventHandler(this.picBtnNum_Click);
            // 
            // picBtnNum7
            // 
            this.picBtnNum7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picBtnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum7.Location = new System.Drawing.Point(297, 189);
            this.picBtnNum7.Name = "picBtnNum7";
            this.picBtnNum7.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum7.TabIndex = 19;
            this.picBtnNum7.UseVisualStyleBackColor = true;
            this.picBtnNum7.Click += new System.EventHandler(this.picBtnNum_Click);
            // 
            // picBtnNum5
            // 
            this.picBtnNum5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picBtnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum5.Location = new System.Drawing.Point(372, 124);
            this.picBtnNum5.Name = "picBtnNum5";
            this.picBtnNum5.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum5.TabIndex = 17;
            this.picBtnNum5.UseVisualStyleBackColor = true;
            this.picBtnNum5.Click += new System.EventHandler(this.picBtnNum_Click);
            // 
            // picBtnNum4
            // 
            this.picBtnNum4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picBtnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum4.Location = new System.Drawing.Point(297, 124);
            this.picBtnNum4.Name = "picBtnNum4";
            this.picBtnNum4.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum4.TabIndex = 16;
            this.picBtnNum4.UseVisualStyleBackColor = true;
            this.picBtnNum4.Click += new System.EventHandler(this.picBtnNum_Click);
            // 
            // picBtnNum2
            // 
            this.picBtnNum2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picBtnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum2.Location = new System.Drawing.Point(372, 59);
            this.picBtnNum2.Name = "picBtnNum2";
            this.picBtnNum2.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum2.TabIndex = 14;
            this.picBtnNum2.UseVisualStyleBackColor = true;
            this.picBtnNum2.Click += new System.EventHandler(this.picBtnNum_Click);
            // 
            // picBtnNum1
            // 
            this.picBtnNum1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picBtnNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picBtnNum1.Location = new System.Drawing.Point(297, 59);
            this.picBtnNum1.Name = "picBtnNum1";
            this.picBtnNum1.Size = new System.Drawing.Size(75, 64);
            this.picBtnNum1.TabIndex = 13;
            this.picBtnNum1.UseVisualStyleBackColor = true;
            this.picBtnNum1.Click += new System.EventHandler(this.picBtnNum_Click);
            // 
            // panelTitleBack
            // 
            this.panelTitleBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(129)))), ((int)(((byte)(148)))));
            this.panelTitleBack.Controls.Add(this.lblBlg);
            this.panelTitleBack.Location = new System.Drawing.Point(6, 6);
            this.panelTitleBack.Name = "panelTitleBack";
            this.panelTitleBack.Size = new System.Drawing.Size(548, 39);
            this.panelTitleBack.TabIndex = 43;
            this.panelTitleBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitleBack_MouseMove);
            // 
            // lblBlg
            // 
            this.lblBlg.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblBlg.ForeColor = System.Drawing.Color.White;
            this.lblBlg.Location = new System.Drawing.Point(210, 7);
            this.lblBlg.Name = "lblBlg";
            this.lblBlg.Size = new System.Drawing.Size(125, 21);
            this.lblBlg.TabIndex = 23;
            this.lblBlg.Text = "시가 입력";
            this.lblBlg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBlg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitleBack_MouseMove);
            // 
            // m_tbAmount
            // 
            this.m_tbAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(100)))), ((int)(((byte)(131)))));
            this.m_tbAmount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbAmount.Font = new System.Drawing.Font("NanumBarunGothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_tbAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(205)))), ((int)(((byte)(1)))));
            this.m_tbAmount.Location = new System.Drawing.Point(71, 277);
            this.m_tbAmount.Name = "m_tbAmount";
            this.m_tbAmount.ReadOnly = true;
            this.m_tbAmount.Size = new System.Drawing.Size(175, 28);
            this.m_tbAmount.TabIndex = 39;
            this.m_tbAmount.Text = "0";
            this.m_tbAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(252)))));
            this.label1.Location = new System.Drawing.Point(19, 281);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 22);
            this.label1.TabIndex = 37;
            this.label1.Text = "시가";
            // 
            // m_picAmount
            // 
            this.m_picAmount.BackColor = System.Drawing.Color.Transparent;
            this.m_picAmount.Location = new System.Drawing.Point(65, 266);
            this.m_picAmount.Name = "m_picAmount";
            this.m_picAmount.Size = new System.Drawing.Size(189, 51);
            this.m_picAmount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_picAmount.TabIndex = 38;
            this.m_picAmount.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(252)))));
            this.label2.Location = new System.Drawing.Point(19, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 22);
            this.label2.TabIndex = 37;
            this.label2.Text = "상품명 :";
            // 
            // lblGoods
            // 
            this.lblGoods.BackColor = System.Drawing.Color.Transparent;
            this.lblGoods.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblGoods.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(252)))));
            this.lblGoods.Location = new System.Drawing.Point(103, 64);
            this.lblGoods.Name = "lblGoods";
            this.lblGoods.Size = new System.Drawing.Size(168, 64);
            this.lblGoods.TabIndex = 37;
            this.lblGoods.Text = "1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(252)))));
            this.label3.Location = new System.Drawing.Point(257, 281);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 22);
            this.label3.TabIndex = 37;
            this.label3.Text = "원";
            // 
            // imgBtnOK
            // 
            this.imgBtnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnOK.DownImage = null;
            this.imgBtnOK.HoverImage = null;
            this.imgBtnOK.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnOK.Location = new System.Drawing.Point(289, 421);
            this.imgBtnOK.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnOK.Name = "imgBtnOK";
            this.imgBtnOK.NormalImage = null;
            this.imgBtnOK.Size = new System.Drawing.Size(104, 64);
            this.imgBtnOK.TabIndex = 44;
            this.imgBtnOK.TabStop = false;
            this.imgBtnOK.Click += new System.EventHandler(this.imgBtnOK_Click);
            // 
            // imgBtnCancel
            // 
            this.imgBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.imgBtnCancel.DownImage = null;
            this.imgBtnCancel.HoverImage = null;
            this.imgBtnCancel.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnCancel.Location = new System.Drawing.Point(179, 421);
            this.imgBtnCancel.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnCancel.Name = "imgBtnCancel";
            this.imgBtnCancel.NormalImage = null;
            this.imgBtnCancel.Size = new System.Drawing.Size(104, 64);
            this.imgBtnCancel.TabIndex = 45;
            this.imgBtnCancel.TabStop = false;
            this.imgBtnCancel.Click += new System.EventHandler(this.imgBtnCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(7, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 22);
            this.label4.TabIndex = 46;
            this.label4.Text = "주문 수량 :";
            // 
            // tbAmount
            // 
            this.tbAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(114)))), ((int)(((byte)(141)))));
            this.tbAmount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbAmount.Font = new System.Drawing.Font("NanumBarunGothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(205)))), ((int)(((byte)(1)))));
            this.tbAmount.Location = new System.Drawing.Point(112, 23);
            this.tbAmount.MaxLength = 3;
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(122, 28);
            this.tbAmount.TabIndex = 47;
            this.tbAmount.Text = "1";
            this.tbAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAmount_KeyPress);
            // 
            // imgBtnAmountDn
            // 
            this.imgBtnAmountDn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnAmountDn.DownImage = null;
            this.imgBtnAmountDn.HoverImage = null;
            this.imgBtnAmountDn.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnAmountDn.Location = new System.Drawing.Point(360, 12);
            this.imgBtnAmountDn.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnAmountDn.Name = "imgBtnAmountDn";
            this.imgBtnAmountDn.NormalImage = null;
            this.imgBtnAmountDn.Size = new System.Drawing.Size(69, 51);
            this.imgBtnAmountDn.TabIndex = 48;
            this.imgBtnAmountDn.TabStop = false;
            this.imgBtnAmountDn.Click += new System.EventHandler(this.imgBtnAmountDn_Click);
            // 
            // imgBtnAmountUp
            // 
            this.imgBtnAmountUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnAmountUp.DownImage = null;
            this.imgBtnAmountUp.HoverImage = null;
            this.imgBtnAmountUp.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnAmountUp.Location = new System.Drawing.Point(285, 12);
            this.imgBtnAmountUp.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnAmountUp.Name = "imgBtnAmountUp";
            this.imgBtnAmountUp.NormalImage = null;
            this.imgBtnAmountUp.Size = new System.Drawing.Size(69, 51);
            this.imgBtnAmountUp.TabIndex = 49;
            this.imgBtnAmountUp.TabStop = false;
            this.imgBtnAmountUp.Click += new System.EventHandler(this.imgBtnAmountUp_Click);
            // 
            // panelAmount
            // 
            this.panelAmount.Controls.Add(this.tbAmount);
            this.panelAmount.Controls.Add(this.label4);
            this.panelAmount.Controls.Add(this.imgBtnAmountUp);
            this.panelAmount.Controls.Add(this.imgBtnAmountDn);
            this.panelAmount.Controls.Add(this.label5);
            this.panelAmount.Location = new System.Drawing.Point(12, 334);
            this.panelAmount.Name = "panelAmount";
            this.panelAmount.Size = new System.Drawing.Size(510, 72);
            this.panelAmount.TabIndex = 50;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(252)))));
            this.label5.Location = new System.Drawing.Point(239, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 22);
            this.label5.TabIndex = 37;
            this.label5.Text = "개";
            // 
            // FormInputPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.imgBtnCancel;
            this.ClientSize = new System.Drawing.Size(560, 516);
            this.Controls.Add(this.panelAmount);
            this.Controls.Add(this.imgBtnOK);
            this.Controls.Add(this.imgBtnCancel);
            this.Controls.Add(this.m_tbAmount);
            this.Controls.Add(this.lblGoods);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelTitleBack);
            this.Controls.Add(this.m_picAmount);
            this.Controls.Add(this.picBtnB);
            this.Controls.Add(this.picBtnNum9);
            this.Controls.Add(this.picBtnNum6);
            this.Controls.Add(this.picBtnNum3);
            this.Controls.Add(this.picBtnNum0);
            this.Controls.Add(this.picBtnNum00);
            this.Controls.Add(this.picBtnNum8);
            this.Controls.Add(this.picBtnNum7);
            this.Controls.Add(this.picBtnNum5);
            this.Controls.Add(this.picBtnNum4);
            this.Controls.Add(this.picBtnNum2);
            this.Controls.Add(this.picBtnNum1);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormInputPrice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormInputPrice";
            this.Load += new System.EventHandler(this.FormInputPrice_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormInputPrice_Paint);
            this.panelTitleBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_picAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnAmountDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnAmountUp)).EndInit();
            this.panelAmount.ResumeLayout(false);
            this.panelAmount.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button picBtnB;
        private System.Windows.Forms.Button picBtnNum9;
        private System.Windows.Forms.Button picBtnNum6;
        private System.Windows.Forms.Button picBtnNum3;
        private System.Windows.Forms.Button picBtnNum0;
        private System.Windows.Forms.Button picBtnNum00;
        private System.Windows.Forms.Button picBtnNum8;
        private System.Windows.Forms.Button picBtnNum7;
        private System.Windows.Forms.Button picBtnNum5;
        private System.Windows.Forms.Button picBtnNum4;
        private System.Windows.Forms.Button picBtnNum2;
        private System.Windows.Forms.Button picBtnNum1;
        private System.Windows.Forms.Panel panelTitleBack;
        private System.Windows.Forms.Label lblBlg;
        private QUADARIO.CydeNia.App.GUIControl.InputMoneyTextBox m_tbAmount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox m_picAmount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblGoods;
        private System.Windows.Forms.Label label3;
        private QUADARIO.CydeNia.App.GUIControl.ImageButton imgBtnOK;
        private QUADARIO.CydeNia.App.GUIControl.ImageButton imgBtnCancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbAmount;
        private QUADARIO.CydeNia.App.GUIControl.ImageButton imgBtnAmountDn;
        private QUADARIO.CydeNia.App.GUIControl.ImageButton imgBtnAmountUp;
        private System.Windows.Forms.Panel panelAmount;
        private System.Windows.Forms.Label label5;
    }
}
