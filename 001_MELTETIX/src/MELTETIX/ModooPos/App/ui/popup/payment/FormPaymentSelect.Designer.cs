namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    partial class FormPaymentSelect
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelTotal = new System.Windows.Forms.Label();
            this.labelTotalValue = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelAmountValue = new System.Windows.Forms.Label();
            this.panelDiscount = new System.Windows.Forms.Panel();
            this.labelDiscount = new System.Windows.Forms.Label();
            this.textBoxDiscount = new System.Windows.Forms.TextBox();
            this.comboBoxDiscountType = new System.Windows.Forms.ComboBox();
            this.labelPointPhone = new System.Windows.Forms.Label();
            this.textBoxPointPhone = new System.Windows.Forms.TextBox();
            this.buttonCard = new System.Windows.Forms.Button();
            this.buttonCash = new System.Windows.Forms.Button();
            this.buttonSimple = new System.Windows.Forms.Button();
            this.labelMultiCard = new System.Windows.Forms.Label();
            this.textBoxMultiCard = new System.Windows.Forms.TextBox();
            this.labelMultiCash = new System.Windows.Forms.Label();
            this.textBoxMultiCash = new System.Windows.Forms.TextBox();
            this.buttonMulti = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            this.panelDiscount.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(75)))), ((int)(((byte)(106)))));
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(460, 48);
            this.panelTitle.TabIndex = 0;
            this.panelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("맑은 고딕", 13F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.labelTitle.Size = new System.Drawing.Size(460, 48);
            this.labelTitle.Text = "결제 방법 선택";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelTotal
            // 
            this.labelTotal.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelTotal.Location = new System.Drawing.Point(20, 60);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(150, 30);
            this.labelTotal.Text = "주문 금액";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTotal.TabIndex = 2;
            // 
            // labelTotalValue
            // 
            this.labelTotalValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelTotalValue.Location = new System.Drawing.Point(170, 60);
            this.labelTotalValue.Name = "labelTotalValue";
            this.labelTotalValue.Size = new System.Drawing.Size(270, 30);
            this.labelTotalValue.Text = "";
            this.labelTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelTotalValue.TabIndex = 3;
            // 
            // labelAmount
            // 
            this.labelAmount.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelAmount.Location = new System.Drawing.Point(20, 94);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(150, 34);
            this.labelAmount.Text = "결제 금액";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAmount.TabIndex = 4;
            // 
            // labelAmountValue
            // 
            this.labelAmountValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelAmountValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(80)))), ((int)(((byte)(60)))));
            this.labelAmountValue.Location = new System.Drawing.Point(170, 94);
            this.labelAmountValue.Name = "labelAmountValue";
            this.labelAmountValue.Size = new System.Drawing.Size(270, 34);
            this.labelAmountValue.Text = "";
            this.labelAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelAmountValue.TabIndex = 5;
            // 
            // panelDiscount
            // 
            this.panelDiscount.Controls.Add(this.labelDiscount);
            this.panelDiscount.Controls.Add(this.textBoxDiscount);
            this.panelDiscount.Controls.Add(this.comboBoxDiscountType);
            this.panelDiscount.Location = new System.Drawing.Point(20, 134);
            this.panelDiscount.Name = "panelDiscount";
            this.panelDiscount.Size = new System.Drawing.Size(420, 40);
            this.panelDiscount.TabIndex = 6;
            // 
            // labelDiscount
            // 
            this.labelDiscount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelDiscount.Location = new System.Drawing.Point(0, 4);
            this.labelDiscount.Name = "labelDiscount";
            this.labelDiscount.Size = new System.Drawing.Size(150, 30);
            this.labelDiscount.Text = "할인";
            this.labelDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDiscount.TabIndex = 7;
            // 
            // textBoxDiscount
            // 
            this.textBoxDiscount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxDiscount.Location = new System.Drawing.Point(150, 4);
            this.textBoxDiscount.Name = "textBoxDiscount";
            this.textBoxDiscount.Size = new System.Drawing.Size(170, 30);
            this.textBoxDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxDiscount.TabIndex = 8;
            // 
            // comboBoxDiscountType
            // 
            this.comboBoxDiscountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDiscountType.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.comboBoxDiscountType.Location = new System.Drawing.Point(330, 4);
            this.comboBoxDiscountType.Name = "comboBoxDiscountType";
            this.comboBoxDiscountType.Size = new System.Drawing.Size(90, 30);
            this.comboBoxDiscountType.TabIndex = 9;
            // 
            // labelPointPhone
            // 
            this.labelPointPhone.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPointPhone.Location = new System.Drawing.Point(20, 180);
            this.labelPointPhone.Name = "labelPointPhone";
            this.labelPointPhone.Size = new System.Drawing.Size(150, 30);
            this.labelPointPhone.Text = "포인트 적립 번호";
            this.labelPointPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPointPhone.TabIndex = 10;
            // 
            // textBoxPointPhone
            // 
            this.textBoxPointPhone.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxPointPhone.Location = new System.Drawing.Point(170, 180);
            this.textBoxPointPhone.Name = "textBoxPointPhone";
            this.textBoxPointPhone.Size = new System.Drawing.Size(270, 30);
            this.textBoxPointPhone.TabIndex = 11;
            // 
            // buttonCard
            // 
            this.buttonCard.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonCard.Location = new System.Drawing.Point(20, 226);
            this.buttonCard.Name = "buttonCard";
            this.buttonCard.Size = new System.Drawing.Size(205, 60);
            this.buttonCard.Text = "카드";
            this.buttonCard.TabIndex = 12;
            this.buttonCard.UseVisualStyleBackColor = true;
            this.buttonCard.Click += new System.EventHandler(this.buttonCard_Click);
            // 
            // buttonCash
            // 
            this.buttonCash.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonCash.Location = new System.Drawing.Point(235, 226);
            this.buttonCash.Name = "buttonCash";
            this.buttonCash.Size = new System.Drawing.Size(205, 60);
            this.buttonCash.Text = "현금";
            this.buttonCash.TabIndex = 13;
            this.buttonCash.UseVisualStyleBackColor = true;
            this.buttonCash.Click += new System.EventHandler(this.buttonCash_Click);
            // 
            // buttonSimple
            // 
            this.buttonSimple.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSimple.Location = new System.Drawing.Point(20, 294);
            this.buttonSimple.Name = "buttonSimple";
            this.buttonSimple.Size = new System.Drawing.Size(205, 60);
            this.buttonSimple.Text = "간편결제";
            this.buttonSimple.TabIndex = 14;
            this.buttonSimple.UseVisualStyleBackColor = true;
            this.buttonSimple.Click += new System.EventHandler(this.buttonSimple_Click);
            // 
            // labelMultiCard
            // 
            this.labelMultiCard.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelMultiCard.Location = new System.Drawing.Point(20, 366);
            this.labelMultiCard.Name = "labelMultiCard";
            this.labelMultiCard.Size = new System.Drawing.Size(70, 30);
            this.labelMultiCard.Text = "카드";
            this.labelMultiCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMultiCard.TabIndex = 15;
            // 
            // textBoxMultiCard
            // 
            this.textBoxMultiCard.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxMultiCard.Location = new System.Drawing.Point(90, 366);
            this.textBoxMultiCard.Name = "textBoxMultiCard";
            this.textBoxMultiCard.Size = new System.Drawing.Size(130, 30);
            this.textBoxMultiCard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxMultiCard.TabIndex = 16;
            this.textBoxMultiCard.TextChanged += new System.EventHandler(this.textBoxMultiCard_TextChanged);
            // 
            // labelMultiCash
            // 
            this.labelMultiCash.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelMultiCash.Location = new System.Drawing.Point(235, 366);
            this.labelMultiCash.Name = "labelMultiCash";
            this.labelMultiCash.Size = new System.Drawing.Size(70, 30);
            this.labelMultiCash.Text = "현금";
            this.labelMultiCash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMultiCash.TabIndex = 17;
            // 
            // textBoxMultiCash
            // 
            this.textBoxMultiCash.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxMultiCash.Location = new System.Drawing.Point(305, 366);
            this.textBoxMultiCash.Name = "textBoxMultiCash";
            this.textBoxMultiCash.Size = new System.Drawing.Size(135, 30);
            this.textBoxMultiCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxMultiCash.TabIndex = 18;
            // 
            // buttonMulti
            // 
            this.buttonMulti.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonMulti.Location = new System.Drawing.Point(20, 404);
            this.buttonMulti.Name = "buttonMulti";
            this.buttonMulti.Size = new System.Drawing.Size(420, 56);
            this.buttonMulti.Text = "복합 결제 (카드 + 현금)";
            this.buttonMulti.TabIndex = 19;
            this.buttonMulti.UseVisualStyleBackColor = true;
            this.buttonMulti.Click += new System.EventHandler(this.buttonMulti_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonCancel.Location = new System.Drawing.Point(140, 474);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(180, 56);
            this.buttonCancel.Text = "취소";
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormPaymentSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 550);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonMulti);
            this.Controls.Add(this.textBoxMultiCash);
            this.Controls.Add(this.labelMultiCash);
            this.Controls.Add(this.textBoxMultiCard);
            this.Controls.Add(this.labelMultiCard);
            this.Controls.Add(this.buttonSimple);
            this.Controls.Add(this.buttonCash);
            this.Controls.Add(this.buttonCard);
            this.Controls.Add(this.textBoxPointPhone);
            this.Controls.Add(this.labelPointPhone);
            this.Controls.Add(this.panelDiscount);
            this.Controls.Add(this.labelAmountValue);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.labelTotalValue);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPaymentSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "결제 방법 선택";
            this.panelTitle.ResumeLayout(false);
            this.panelDiscount.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label labelTotalValue;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label labelAmountValue;
        private System.Windows.Forms.Panel panelDiscount;
        private System.Windows.Forms.Label labelDiscount;
        private System.Windows.Forms.TextBox textBoxDiscount;
        private System.Windows.Forms.ComboBox comboBoxDiscountType;
        private System.Windows.Forms.Label labelPointPhone;
        private System.Windows.Forms.TextBox textBoxPointPhone;
        private System.Windows.Forms.Button buttonCard;
        private System.Windows.Forms.Button buttonCash;
        private System.Windows.Forms.Button buttonSimple;
        private System.Windows.Forms.Label labelMultiCard;
        private System.Windows.Forms.TextBox textBoxMultiCard;
        private System.Windows.Forms.Label labelMultiCash;
        private System.Windows.Forms.TextBox textBoxMultiCash;
        private System.Windows.Forms.Button buttonMulti;
        private System.Windows.Forms.Button buttonCancel;
    }
}
