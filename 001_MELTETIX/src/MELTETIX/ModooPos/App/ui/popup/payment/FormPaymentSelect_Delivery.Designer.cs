namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    partial class FormPaymentSelect_Delivery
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
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelAmountValue = new System.Windows.Forms.Label();
            this.labelCard = new System.Windows.Forms.Label();
            this.textBoxCard = new System.Windows.Forms.TextBox();
            this.labelCash = new System.Windows.Forms.Label();
            this.textBoxCash = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(75)))), ((int)(((byte)(106)))));
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(440, 48);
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
            this.labelTitle.Size = new System.Drawing.Size(440, 48);
            this.labelTitle.Text = "복합 결제";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelAmount
            // 
            this.labelAmount.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelAmount.Location = new System.Drawing.Point(20, 62);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(140, 34);
            this.labelAmount.Text = "결제 금액";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAmount.TabIndex = 2;
            // 
            // labelAmountValue
            // 
            this.labelAmountValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelAmountValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(80)))), ((int)(((byte)(60)))));
            this.labelAmountValue.Location = new System.Drawing.Point(160, 62);
            this.labelAmountValue.Name = "labelAmountValue";
            this.labelAmountValue.Size = new System.Drawing.Size(260, 34);
            this.labelAmountValue.Text = "";
            this.labelAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelAmountValue.TabIndex = 3;
            // 
            // labelCard
            // 
            this.labelCard.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelCard.Location = new System.Drawing.Point(20, 108);
            this.labelCard.Name = "labelCard";
            this.labelCard.Size = new System.Drawing.Size(140, 30);
            this.labelCard.Text = "카드";
            this.labelCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCard.TabIndex = 4;
            // 
            // textBoxCard
            // 
            this.textBoxCard.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxCard.Location = new System.Drawing.Point(160, 108);
            this.textBoxCard.Name = "textBoxCard";
            this.textBoxCard.Size = new System.Drawing.Size(260, 30);
            this.textBoxCard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCard.TabIndex = 5;
            this.textBoxCard.TextChanged += new System.EventHandler(this.textBoxCard_TextChanged);
            // 
            // labelCash
            // 
            this.labelCash.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelCash.Location = new System.Drawing.Point(20, 146);
            this.labelCash.Name = "labelCash";
            this.labelCash.Size = new System.Drawing.Size(140, 30);
            this.labelCash.Text = "현금";
            this.labelCash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCash.TabIndex = 6;
            // 
            // textBoxCash
            // 
            this.textBoxCash.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxCash.Location = new System.Drawing.Point(160, 146);
            this.textBoxCash.Name = "textBoxCash";
            this.textBoxCash.Size = new System.Drawing.Size(260, 30);
            this.textBoxCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCash.TabIndex = 7;
            this.textBoxCash.TextChanged += new System.EventHandler(this.textBoxCash_TextChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(60, 196);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(150, 56);
            this.buttonOk.Text = "확인";
            this.buttonOk.TabIndex = 8;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonCancel.Location = new System.Drawing.Point(230, 196);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(150, 56);
            this.buttonCancel.Text = "취소";
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormPaymentSelect_Delivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 270);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxCash);
            this.Controls.Add(this.labelCash);
            this.Controls.Add(this.textBoxCard);
            this.Controls.Add(this.labelCard);
            this.Controls.Add(this.labelAmountValue);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPaymentSelect_Delivery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "복합 결제";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label labelAmountValue;
        private System.Windows.Forms.Label labelCard;
        private System.Windows.Forms.TextBox textBoxCard;
        private System.Windows.Forms.Label labelCash;
        private System.Windows.Forms.TextBox textBoxCash;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
