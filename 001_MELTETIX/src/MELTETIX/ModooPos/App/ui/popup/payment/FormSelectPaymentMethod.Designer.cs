namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    partial class FormSelectPaymentMethod
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelOrderNo = new System.Windows.Forms.Label();
            this.labelOrderNoValue = new System.Windows.Forms.Label();
            this.labelPayment = new System.Windows.Forms.Label();
            this.labelPaymentValue = new System.Windows.Forms.Label();
            this.labelCurrent = new System.Windows.Forms.Label();
            this.labelCurrentValue = new System.Windows.Forms.Label();
            this.radioButtonCard = new System.Windows.Forms.RadioButton();
            this.radioButtonCash = new System.Windows.Forms.RadioButton();
            this.radioButtonPrepaid = new System.Windows.Forms.RadioButton();
            this.buttonPrepaidCompany = new System.Windows.Forms.Button();
            this.radioButtonUnpaid = new System.Windows.Forms.RadioButton();
            this.labelPaid = new System.Windows.Forms.Label();
            this.textBoxPaid = new System.Windows.Forms.TextBox();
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
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "결제 수단 변경";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelOrderNo
            // 
            this.labelOrderNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelOrderNo.Location = new System.Drawing.Point(20, 60);
            this.labelOrderNo.Name = "labelOrderNo";
            this.labelOrderNo.Size = new System.Drawing.Size(120, 30);
            this.labelOrderNo.TabIndex = 2;
            this.labelOrderNo.Text = "주문번호";
            this.labelOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderNoValue
            // 
            this.labelOrderNoValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelOrderNoValue.Location = new System.Drawing.Point(140, 60);
            this.labelOrderNoValue.Name = "labelOrderNoValue";
            this.labelOrderNoValue.Size = new System.Drawing.Size(280, 30);
            this.labelOrderNoValue.TabIndex = 3;
            this.labelOrderNoValue.Text = "";
            this.labelOrderNoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPayment
            // 
            this.labelPayment.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPayment.Location = new System.Drawing.Point(20, 92);
            this.labelPayment.Name = "labelPayment";
            this.labelPayment.Size = new System.Drawing.Size(120, 30);
            this.labelPayment.TabIndex = 4;
            this.labelPayment.Text = "결제금액";
            this.labelPayment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPaymentValue
            // 
            this.labelPaymentValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelPaymentValue.Location = new System.Drawing.Point(140, 92);
            this.labelPaymentValue.Name = "labelPaymentValue";
            this.labelPaymentValue.Size = new System.Drawing.Size(280, 30);
            this.labelPaymentValue.TabIndex = 5;
            this.labelPaymentValue.Text = "";
            this.labelPaymentValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCurrent
            // 
            this.labelCurrent.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelCurrent.Location = new System.Drawing.Point(20, 124);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(120, 30);
            this.labelCurrent.TabIndex = 6;
            this.labelCurrent.Text = "현재 결제수단";
            this.labelCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCurrentValue
            // 
            this.labelCurrentValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelCurrentValue.Location = new System.Drawing.Point(140, 124);
            this.labelCurrentValue.Name = "labelCurrentValue";
            this.labelCurrentValue.Size = new System.Drawing.Size(280, 30);
            this.labelCurrentValue.TabIndex = 7;
            this.labelCurrentValue.Text = "";
            this.labelCurrentValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButtonCard
            // 
            this.radioButtonCard.Font = new System.Drawing.Font("맑은 고딕", 12F);
            this.radioButtonCard.Location = new System.Drawing.Point(30, 168);
            this.radioButtonCard.Name = "radioButtonCard";
            this.radioButtonCard.Size = new System.Drawing.Size(180, 36);
            this.radioButtonCard.TabIndex = 8;
            this.radioButtonCard.Text = "카드";
            this.radioButtonCard.UseVisualStyleBackColor = true;
            this.radioButtonCard.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonCash
            // 
            this.radioButtonCash.Font = new System.Drawing.Font("맑은 고딕", 12F);
            this.radioButtonCash.Location = new System.Drawing.Point(230, 168);
            this.radioButtonCash.Name = "radioButtonCash";
            this.radioButtonCash.Size = new System.Drawing.Size(180, 36);
            this.radioButtonCash.TabIndex = 9;
            this.radioButtonCash.Text = "현금";
            this.radioButtonCash.UseVisualStyleBackColor = true;
            this.radioButtonCash.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonPrepaid
            // 
            this.radioButtonPrepaid.Font = new System.Drawing.Font("맑은 고딕", 12F);
            this.radioButtonPrepaid.Location = new System.Drawing.Point(30, 214);
            this.radioButtonPrepaid.Name = "radioButtonPrepaid";
            this.radioButtonPrepaid.Size = new System.Drawing.Size(180, 36);
            this.radioButtonPrepaid.TabIndex = 10;
            this.radioButtonPrepaid.Text = "선불";
            this.radioButtonPrepaid.UseVisualStyleBackColor = true;
            this.radioButtonPrepaid.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // buttonPrepaidCompany
            // 
            this.buttonPrepaidCompany.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonPrepaidCompany.Location = new System.Drawing.Point(230, 212);
            this.buttonPrepaidCompany.Name = "buttonPrepaidCompany";
            this.buttonPrepaidCompany.Size = new System.Drawing.Size(190, 40);
            this.buttonPrepaidCompany.TabIndex = 11;
            this.buttonPrepaidCompany.Text = "선불 회사 선택";
            this.buttonPrepaidCompany.UseVisualStyleBackColor = true;
            this.buttonPrepaidCompany.Click += new System.EventHandler(this.buttonPrepaidCompany_Click);
            // 
            // radioButtonUnpaid
            // 
            this.radioButtonUnpaid.Font = new System.Drawing.Font("맑은 고딕", 12F);
            this.radioButtonUnpaid.Location = new System.Drawing.Point(30, 260);
            this.radioButtonUnpaid.Name = "radioButtonUnpaid";
            this.radioButtonUnpaid.Size = new System.Drawing.Size(180, 36);
            this.radioButtonUnpaid.TabIndex = 12;
            this.radioButtonUnpaid.Text = "미수";
            this.radioButtonUnpaid.UseVisualStyleBackColor = true;
            this.radioButtonUnpaid.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // labelPaid
            // 
            this.labelPaid.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPaid.Location = new System.Drawing.Point(30, 306);
            this.labelPaid.Name = "labelPaid";
            this.labelPaid.Size = new System.Drawing.Size(180, 30);
            this.labelPaid.TabIndex = 13;
            this.labelPaid.Text = "받은 금액";
            this.labelPaid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPaid
            // 
            this.textBoxPaid.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxPaid.Location = new System.Drawing.Point(230, 306);
            this.textBoxPaid.Name = "textBoxPaid";
            this.textBoxPaid.Size = new System.Drawing.Size(190, 27);
            this.textBoxPaid.TabIndex = 14;
            this.textBoxPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(20, 392);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(195, 60);
            this.buttonOk.TabIndex = 15;
            this.buttonOk.Text = "확인";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonCancel.Location = new System.Drawing.Point(225, 392);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(195, 60);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormSelectPaymentMethod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 470);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxPaid);
            this.Controls.Add(this.labelPaid);
            this.Controls.Add(this.radioButtonUnpaid);
            this.Controls.Add(this.buttonPrepaidCompany);
            this.Controls.Add(this.radioButtonPrepaid);
            this.Controls.Add(this.radioButtonCash);
            this.Controls.Add(this.radioButtonCard);
            this.Controls.Add(this.labelCurrentValue);
            this.Controls.Add(this.labelCurrent);
            this.Controls.Add(this.labelPaymentValue);
            this.Controls.Add(this.labelPayment);
            this.Controls.Add(this.labelOrderNoValue);
            this.Controls.Add(this.labelOrderNo);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSelectPaymentMethod";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "결제 수단 변경";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelOrderNo;
        private System.Windows.Forms.Label labelOrderNoValue;
        private System.Windows.Forms.Label labelPayment;
        private System.Windows.Forms.Label labelPaymentValue;
        private System.Windows.Forms.Label labelCurrent;
        private System.Windows.Forms.Label labelCurrentValue;
        private System.Windows.Forms.RadioButton radioButtonCard;
        private System.Windows.Forms.RadioButton radioButtonCash;
        private System.Windows.Forms.RadioButton radioButtonPrepaid;
        private System.Windows.Forms.Button buttonPrepaidCompany;
        private System.Windows.Forms.RadioButton radioButtonUnpaid;
        private System.Windows.Forms.Label labelPaid;
        private System.Windows.Forms.TextBox textBoxPaid;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
