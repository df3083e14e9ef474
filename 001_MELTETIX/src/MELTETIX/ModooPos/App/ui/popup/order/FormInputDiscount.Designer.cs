namespace MELTETIX.ModooPos.App.ui.popup.order
{
    partial class FormInputDiscount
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
            this.radioButtonWon = new System.Windows.Forms.RadioButton();
            this.radioButtonPercent = new System.Windows.Forms.RadioButton();
            this.textBoxDiscount = new System.Windows.Forms.TextBox();
            this.labelPoint = new System.Windows.Forms.Label();
            this.labelPointValue = new System.Windows.Forms.Label();
            this.labelUsePoint = new System.Windows.Forms.Label();
            this.textBoxPoint = new System.Windows.Forms.TextBox();
            this.labelPayment = new System.Windows.Forms.Label();
            this.labelPaymentValue = new System.Windows.Forms.Label();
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
            this.labelTitle.Text = "할인 / 포인트";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelTotal
            // 
            this.labelTotal.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelTotal.Location = new System.Drawing.Point(20, 60);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(140, 30);
            this.labelTotal.Text = "주문 금액";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTotal.TabIndex = 2;
            // 
            // labelTotalValue
            // 
            this.labelTotalValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelTotalValue.Location = new System.Drawing.Point(160, 60);
            this.labelTotalValue.Name = "labelTotalValue";
            this.labelTotalValue.Size = new System.Drawing.Size(280, 30);
            this.labelTotalValue.Text = "";
            this.labelTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelTotalValue.TabIndex = 3;
            // 
            // radioButtonWon
            // 
            this.radioButtonWon.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.radioButtonWon.Location = new System.Drawing.Point(20, 100);
            this.radioButtonWon.Name = "radioButtonWon";
            this.radioButtonWon.Size = new System.Drawing.Size(120, 30);
            this.radioButtonWon.Text = "할인 (원)";
            this.radioButtonWon.TabIndex = 4;
            this.radioButtonWon.CheckedChanged += new System.EventHandler(this.input_Changed);
            // 
            // radioButtonPercent
            // 
            this.radioButtonPercent.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.radioButtonPercent.Location = new System.Drawing.Point(150, 100);
            this.radioButtonPercent.Name = "radioButtonPercent";
            this.radioButtonPercent.Size = new System.Drawing.Size(120, 30);
            this.radioButtonPercent.Text = "할인 (%)";
            this.radioButtonPercent.TabIndex = 5;
            this.radioButtonPercent.CheckedChanged += new System.EventHandler(this.input_Changed);
            // 
            // textBoxDiscount
            // 
            this.textBoxDiscount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxDiscount.Location = new System.Drawing.Point(280, 100);
            this.textBoxDiscount.Name = "textBoxDiscount";
            this.textBoxDiscount.Size = new System.Drawing.Size(160, 30);
            this.textBoxDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxDiscount.TabIndex = 6;
            this.textBoxDiscount.TextChanged += new System.EventHandler(this.input_Changed);
            // 
            // labelPoint
            // 
            this.labelPoint.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPoint.Location = new System.Drawing.Point(20, 140);
            this.labelPoint.Name = "labelPoint";
            this.labelPoint.Size = new System.Drawing.Size(140, 30);
            this.labelPoint.Text = "사용 가능 포인트";
            this.labelPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPoint.TabIndex = 7;
            // 
            // labelPointValue
            // 
            this.labelPointValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPointValue.Location = new System.Drawing.Point(160, 140);
            this.labelPointValue.Name = "labelPointValue";
            this.labelPointValue.Size = new System.Drawing.Size(280, 30);
            this.labelPointValue.Text = "";
            this.labelPointValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPointValue.TabIndex = 8;
            // 
            // labelUsePoint
            // 
            this.labelUsePoint.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelUsePoint.Location = new System.Drawing.Point(20, 176);
            this.labelUsePoint.Name = "labelUsePoint";
            this.labelUsePoint.Size = new System.Drawing.Size(140, 30);
            this.labelUsePoint.Text = "포인트 사용";
            this.labelUsePoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelUsePoint.TabIndex = 9;
            // 
            // textBoxPoint
            // 
            this.textBoxPoint.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxPoint.Location = new System.Drawing.Point(280, 176);
            this.textBoxPoint.Name = "textBoxPoint";
            this.textBoxPoint.Size = new System.Drawing.Size(160, 30);
            this.textBoxPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPoint.TabIndex = 10;
            this.textBoxPoint.TextChanged += new System.EventHandler(this.input_Changed);
            // 
            // labelPayment
            // 
            this.labelPayment.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelPayment.Location = new System.Drawing.Point(20, 220);
            this.labelPayment.Name = "labelPayment";
            this.labelPayment.Size = new System.Drawing.Size(140, 34);
            this.labelPayment.Text = "결제 금액";
            this.labelPayment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPayment.TabIndex = 11;
            // 
            // labelPaymentValue
            // 
            this.labelPaymentValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelPaymentValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(80)))), ((int)(((byte)(60)))));
            this.labelPaymentValue.Location = new System.Drawing.Point(160, 220);
            this.labelPaymentValue.Name = "labelPaymentValue";
            this.labelPaymentValue.Size = new System.Drawing.Size(280, 34);
            this.labelPaymentValue.Text = "";
            this.labelPaymentValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPaymentValue.TabIndex = 12;
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(70, 276);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(150, 56);
            this.buttonOk.Text = "확인";
            this.buttonOk.TabIndex = 13;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonCancel.Location = new System.Drawing.Point(240, 276);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(150, 56);
            this.buttonCancel.Text = "취소";
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormInputDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 350);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelPaymentValue);
            this.Controls.Add(this.labelPayment);
            this.Controls.Add(this.textBoxPoint);
            this.Controls.Add(this.labelUsePoint);
            this.Controls.Add(this.labelPointValue);
            this.Controls.Add(this.labelPoint);
            this.Controls.Add(this.textBoxDiscount);
            this.Controls.Add(this.radioButtonPercent);
            this.Controls.Add(this.radioButtonWon);
            this.Controls.Add(this.labelTotalValue);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormInputDiscount";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "할인 / 포인트";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label labelTotalValue;
        private System.Windows.Forms.RadioButton radioButtonWon;
        private System.Windows.Forms.RadioButton radioButtonPercent;
        private System.Windows.Forms.TextBox textBoxDiscount;
        private System.Windows.Forms.Label labelPoint;
        private System.Windows.Forms.Label labelPointValue;
        private System.Windows.Forms.Label labelUsePoint;
        private System.Windows.Forms.TextBox textBoxPoint;
        private System.Windows.Forms.Label labelPayment;
        private System.Windows.Forms.Label labelPaymentValue;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
