namespace MELTETIX.ModooPos.App.ui.popup
{
    partial class FormCardHandwritingSimple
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
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelAmountValue = new System.Windows.Forms.Label();
            this.labelCompany = new System.Windows.Forms.Label();
            this.textBoxCompany = new System.Windows.Forms.TextBox();
            this.labelApprovalNo = new System.Windows.Forms.Label();
            this.textBoxApprovalNo = new System.Windows.Forms.TextBox();
            this.labelCardNo = new System.Windows.Forms.Label();
            this.textBoxCardNo = new System.Windows.Forms.TextBox();
            this.labelMonth = new System.Windows.Forms.Label();
            this.comboBoxMonth = new System.Windows.Forms.ComboBox();
            this.labelDealDate = new System.Windows.Forms.Label();
            this.dateTimePickerDealDate = new System.Windows.Forms.DateTimePicker();
            this.labelNotice = new System.Windows.Forms.Label();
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
            this.labelTitle.Text = "카드 수기 결제";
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
            // labelAmount
            // 
            this.labelAmount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAmount.Location = new System.Drawing.Point(20, 92);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(120, 30);
            this.labelAmount.TabIndex = 4;
            this.labelAmount.Text = "결제금액";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAmountValue
            // 
            this.labelAmountValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelAmountValue.Location = new System.Drawing.Point(140, 92);
            this.labelAmountValue.Name = "labelAmountValue";
            this.labelAmountValue.Size = new System.Drawing.Size(280, 30);
            this.labelAmountValue.TabIndex = 5;
            this.labelAmountValue.Text = "";
            this.labelAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCompany
            // 
            this.labelCompany.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelCompany.Location = new System.Drawing.Point(20, 136);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(120, 30);
            this.labelCompany.TabIndex = 6;
            this.labelCompany.Text = "카드사";
            this.labelCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxCompany
            // 
            this.textBoxCompany.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxCompany.Location = new System.Drawing.Point(140, 136);
            this.textBoxCompany.Name = "textBoxCompany";
            this.textBoxCompany.Size = new System.Drawing.Size(280, 27);
            this.textBoxCompany.TabIndex = 7;
            // 
            // labelApprovalNo
            // 
            this.labelApprovalNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelApprovalNo.Location = new System.Drawing.Point(20, 172);
            this.labelApprovalNo.Name = "labelApprovalNo";
            this.labelApprovalNo.Size = new System.Drawing.Size(120, 30);
            this.labelApprovalNo.TabIndex = 8;
            this.labelApprovalNo.Text = "승인번호";
            this.labelApprovalNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxApprovalNo
            // 
            this.textBoxApprovalNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxApprovalNo.Location = new System.Drawing.Point(140, 172);
            this.textBoxApprovalNo.Name = "textBoxApprovalNo";
            this.textBoxApprovalNo.Size = new System.Drawing.Size(280, 27);
            this.textBoxApprovalNo.TabIndex = 9;
            // 
            // labelCardNo
            // 
            this.labelCardNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelCardNo.Location = new System.Drawing.Point(20, 208);
            this.labelCardNo.Name = "labelCardNo";
            this.labelCardNo.Size = new System.Drawing.Size(120, 30);
            this.labelCardNo.TabIndex = 10;
            this.labelCardNo.Text = "카드번호";
            this.labelCardNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxCardNo
            // 
            this.textBoxCardNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxCardNo.Location = new System.Drawing.Point(140, 208);
            this.textBoxCardNo.Name = "textBoxCardNo";
            this.textBoxCardNo.Size = new System.Drawing.Size(280, 27);
            this.textBoxCardNo.TabIndex = 11;
            // 
            // labelMonth
            // 
            this.labelMonth.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelMonth.Location = new System.Drawing.Point(20, 244);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(120, 30);
            this.labelMonth.TabIndex = 12;
            this.labelMonth.Text = "할부개월";
            this.labelMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxMonth
            // 
            this.comboBoxMonth.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.comboBoxMonth.Location = new System.Drawing.Point(140, 244);
            this.comboBoxMonth.Name = "comboBoxMonth";
            this.comboBoxMonth.Size = new System.Drawing.Size(280, 28);
            this.comboBoxMonth.TabIndex = 13;
            this.comboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelDealDate
            // 
            this.labelDealDate.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelDealDate.Location = new System.Drawing.Point(20, 280);
            this.labelDealDate.Name = "labelDealDate";
            this.labelDealDate.Size = new System.Drawing.Size(120, 30);
            this.labelDealDate.TabIndex = 14;
            this.labelDealDate.Text = "승인일자";
            this.labelDealDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerDealDate
            // 
            this.dateTimePickerDealDate.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.dateTimePickerDealDate.Location = new System.Drawing.Point(140, 280);
            this.dateTimePickerDealDate.Name = "dateTimePickerDealDate";
            this.dateTimePickerDealDate.Size = new System.Drawing.Size(280, 27);
            this.dateTimePickerDealDate.TabIndex = 15;
            this.dateTimePickerDealDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // labelNotice
            // 
            this.labelNotice.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.labelNotice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelNotice.Location = new System.Drawing.Point(20, 318);
            this.labelNotice.Name = "labelNotice";
            this.labelNotice.Size = new System.Drawing.Size(400, 50);
            this.labelNotice.TabIndex = 16;
            this.labelNotice.Text = "결제 단말기에서 따로 승인한 카드 결제를 기록합니다.\r\n취소도 단말기에서 직접 해야 합니다.";
            this.labelNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(20, 392);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(195, 60);
            this.buttonOk.TabIndex = 17;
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
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormCardHandwritingSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 470);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelNotice);
            this.Controls.Add(this.dateTimePickerDealDate);
            this.Controls.Add(this.labelDealDate);
            this.Controls.Add(this.comboBoxMonth);
            this.Controls.Add(this.labelMonth);
            this.Controls.Add(this.textBoxCardNo);
            this.Controls.Add(this.labelCardNo);
            this.Controls.Add(this.textBoxApprovalNo);
            this.Controls.Add(this.labelApprovalNo);
            this.Controls.Add(this.textBoxCompany);
            this.Controls.Add(this.labelCompany);
            this.Controls.Add(this.labelAmountValue);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.labelOrderNoValue);
            this.Controls.Add(this.labelOrderNo);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCardHandwritingSimple";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "카드 수기 결제";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelOrderNo;
        private System.Windows.Forms.Label labelOrderNoValue;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label labelAmountValue;
        private System.Windows.Forms.Label labelCompany;
        private System.Windows.Forms.TextBox textBoxCompany;
        private System.Windows.Forms.Label labelApprovalNo;
        private System.Windows.Forms.TextBox textBoxApprovalNo;
        private System.Windows.Forms.Label labelCardNo;
        private System.Windows.Forms.TextBox textBoxCardNo;
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.ComboBox comboBoxMonth;
        private System.Windows.Forms.Label labelDealDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerDealDate;
        private System.Windows.Forms.Label labelNotice;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
