namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    partial class FormPayment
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
            this.labelOrderNo = new System.Windows.Forms.Label();
            this.labelOrderNoValue = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelAmountValue = new System.Windows.Forms.Label();
            this.labelNoneTax = new System.Windows.Forms.Label();
            this.labelNoneTaxValue = new System.Windows.Forms.Label();
            this.labelMonth = new System.Windows.Forms.Label();
            this.comboBoxMonth = new System.Windows.Forms.ComboBox();
            this.labelCashDeal = new System.Windows.Forms.Label();
            this.comboBoxCashDeal = new System.Windows.Forms.ComboBox();
            this.buttonCard = new System.Windows.Forms.Button();
            this.buttonCashReceipt = new System.Windows.Forms.Button();
            this.buttonCash = new System.Windows.Forms.Button();
            this.buttonSimple = new System.Windows.Forms.Button();
            this.buttonICCard = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(75)))), ((int)(((byte)(106)))));
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(520, 48);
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
            this.labelTitle.Size = new System.Drawing.Size(520, 48);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "결제";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelOrderNo
            // 
            this.labelOrderNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelOrderNo.Location = new System.Drawing.Point(20, 64);
            this.labelOrderNo.Name = "labelOrderNo";
            this.labelOrderNo.Size = new System.Drawing.Size(140, 30);
            this.labelOrderNo.TabIndex = 1;
            this.labelOrderNo.Text = "주문번호";
            this.labelOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderNoValue
            // 
            this.labelOrderNoValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelOrderNoValue.Location = new System.Drawing.Point(170, 64);
            this.labelOrderNoValue.Name = "labelOrderNoValue";
            this.labelOrderNoValue.Size = new System.Drawing.Size(330, 30);
            this.labelOrderNoValue.TabIndex = 2;
            this.labelOrderNoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAmount
            // 
            this.labelAmount.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold);
            this.labelAmount.Location = new System.Drawing.Point(20, 100);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(140, 40);
            this.labelAmount.TabIndex = 3;
            this.labelAmount.Text = "결제 금액";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAmountValue
            // 
            this.labelAmountValue.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Bold);
            this.labelAmountValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(80)))), ((int)(((byte)(60)))));
            this.labelAmountValue.Location = new System.Drawing.Point(170, 100);
            this.labelAmountValue.Name = "labelAmountValue";
            this.labelAmountValue.Size = new System.Drawing.Size(330, 40);
            this.labelAmountValue.TabIndex = 4;
            this.labelAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelNoneTax
            // 
            this.labelNoneTax.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelNoneTax.Location = new System.Drawing.Point(20, 146);
            this.labelNoneTax.Name = "labelNoneTax";
            this.labelNoneTax.Size = new System.Drawing.Size(140, 30);
            this.labelNoneTax.TabIndex = 5;
            this.labelNoneTax.Text = "면세 금액";
            this.labelNoneTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNoneTaxValue
            // 
            this.labelNoneTaxValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelNoneTaxValue.Location = new System.Drawing.Point(170, 146);
            this.labelNoneTaxValue.Name = "labelNoneTaxValue";
            this.labelNoneTaxValue.Size = new System.Drawing.Size(330, 30);
            this.labelNoneTaxValue.TabIndex = 6;
            this.labelNoneTaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMonth
            // 
            this.labelMonth.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelMonth.Location = new System.Drawing.Point(20, 186);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(140, 30);
            this.labelMonth.TabIndex = 7;
            this.labelMonth.Text = "할부";
            this.labelMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxMonth
            // 
            this.comboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonth.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.comboBoxMonth.Location = new System.Drawing.Point(300, 186);
            this.comboBoxMonth.Name = "comboBoxMonth";
            this.comboBoxMonth.Size = new System.Drawing.Size(200, 28);
            this.comboBoxMonth.TabIndex = 8;
            // 
            // labelCashDeal
            // 
            this.labelCashDeal.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelCashDeal.Location = new System.Drawing.Point(20, 222);
            this.labelCashDeal.Name = "labelCashDeal";
            this.labelCashDeal.Size = new System.Drawing.Size(140, 30);
            this.labelCashDeal.TabIndex = 9;
            this.labelCashDeal.Text = "현금영수증";
            this.labelCashDeal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxCashDeal
            // 
            this.comboBoxCashDeal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCashDeal.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.comboBoxCashDeal.Location = new System.Drawing.Point(300, 222);
            this.comboBoxCashDeal.Name = "comboBoxCashDeal";
            this.comboBoxCashDeal.Size = new System.Drawing.Size(200, 28);
            this.comboBoxCashDeal.TabIndex = 10;
            // 
            // buttonCard
            // 
            this.buttonCard.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonCard.Location = new System.Drawing.Point(20, 266);
            this.buttonCard.Name = "buttonCard";
            this.buttonCard.Size = new System.Drawing.Size(236, 64);
            this.buttonCard.TabIndex = 11;
            this.buttonCard.Text = "신용카드";
            this.buttonCard.UseVisualStyleBackColor = true;
            this.buttonCard.Click += new System.EventHandler(this.buttonCard_Click);
            // 
            // buttonCashReceipt
            // 
            this.buttonCashReceipt.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonCashReceipt.Location = new System.Drawing.Point(264, 266);
            this.buttonCashReceipt.Name = "buttonCashReceipt";
            this.buttonCashReceipt.Size = new System.Drawing.Size(236, 64);
            this.buttonCashReceipt.TabIndex = 12;
            this.buttonCashReceipt.Text = "현금영수증";
            this.buttonCashReceipt.UseVisualStyleBackColor = true;
            this.buttonCashReceipt.Click += new System.EventHandler(this.buttonCashReceipt_Click);
            // 
            // buttonCash
            // 
            this.buttonCash.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonCash.Location = new System.Drawing.Point(20, 338);
            this.buttonCash.Name = "buttonCash";
            this.buttonCash.Size = new System.Drawing.Size(236, 64);
            this.buttonCash.TabIndex = 13;
            this.buttonCash.Text = "현금";
            this.buttonCash.UseVisualStyleBackColor = true;
            this.buttonCash.Click += new System.EventHandler(this.buttonCash_Click);
            // 
            // buttonSimple
            // 
            this.buttonSimple.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSimple.Location = new System.Drawing.Point(264, 338);
            this.buttonSimple.Name = "buttonSimple";
            this.buttonSimple.Size = new System.Drawing.Size(236, 64);
            this.buttonSimple.TabIndex = 14;
            this.buttonSimple.Text = "간편결제";
            this.buttonSimple.UseVisualStyleBackColor = true;
            this.buttonSimple.Click += new System.EventHandler(this.buttonSimple_Click);
            // 
            // buttonICCard
            // 
            this.buttonICCard.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonICCard.Location = new System.Drawing.Point(20, 410);
            this.buttonICCard.Name = "buttonICCard";
            this.buttonICCard.Size = new System.Drawing.Size(480, 52);
            this.buttonICCard.TabIndex = 15;
            this.buttonICCard.Text = "현금IC카드";
            this.buttonICCard.UseVisualStyleBackColor = true;
            this.buttonICCard.Click += new System.EventHandler(this.buttonICCard_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.labelStatus.Location = new System.Drawing.Point(20, 470);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(480, 30);
            this.labelStatus.TabIndex = 16;
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 12F);
            this.buttonClose.Location = new System.Drawing.Point(180, 508);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(160, 52);
            this.buttonClose.TabIndex = 17;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 580);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonICCard);
            this.Controls.Add(this.buttonSimple);
            this.Controls.Add(this.buttonCash);
            this.Controls.Add(this.buttonCashReceipt);
            this.Controls.Add(this.buttonCard);
            this.Controls.Add(this.comboBoxCashDeal);
            this.Controls.Add(this.labelCashDeal);
            this.Controls.Add(this.comboBoxMonth);
            this.Controls.Add(this.labelMonth);
            this.Controls.Add(this.labelNoneTaxValue);
            this.Controls.Add(this.labelNoneTax);
            this.Controls.Add(this.labelAmountValue);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.labelOrderNoValue);
            this.Controls.Add(this.labelOrderNo);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPayment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "결제";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelOrderNo;
        private System.Windows.Forms.Label labelOrderNoValue;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label labelAmountValue;
        private System.Windows.Forms.Label labelNoneTax;
        private System.Windows.Forms.Label labelNoneTaxValue;
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.ComboBox comboBoxMonth;
        private System.Windows.Forms.Label labelCashDeal;
        private System.Windows.Forms.ComboBox comboBoxCashDeal;
        private System.Windows.Forms.Button buttonCard;
        private System.Windows.Forms.Button buttonCashReceipt;
        private System.Windows.Forms.Button buttonCash;
        private System.Windows.Forms.Button buttonSimple;
        private System.Windows.Forms.Button buttonICCard;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonClose;
    }
}
