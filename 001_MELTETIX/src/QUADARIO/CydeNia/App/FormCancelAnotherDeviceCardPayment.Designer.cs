namespace QUADARIO.CydeNia.App
{
    partial class FormCancelAnotherDeviceCardPayment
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
            this.labelAmount = new System.Windows.Forms.Label();
            this.textBoxAmount = new System.Windows.Forms.TextBox();
            this.labelApprovalNo = new System.Windows.Forms.Label();
            this.textBoxApprovalNo = new System.Windows.Forms.TextBox();
            this.labelApprovalDate = new System.Windows.Forms.Label();
            this.dateTimePickerApprovalDate = new System.Windows.Forms.DateTimePicker();
            this.labelMonth = new System.Windows.Forms.Label();
            this.comboBoxMonth = new System.Windows.Forms.ComboBox();
            this.labelTID = new System.Windows.Forms.Label();
            this.textBoxTID = new System.Windows.Forms.TextBox();
            this.buttonCancelPayment = new System.Windows.Forms.Button();
            this.labelHistory = new System.Windows.Forms.Label();
            this.listViewHistory = new System.Windows.Forms.ListView();
            this.columnHeaderCancelDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderApprovalNo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderApprovalDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAmount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCardCorp = new System.Windows.Forms.ColumnHeader();
            this.buttonReprint = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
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
            this.panelTitle.Size = new System.Drawing.Size(560, 48);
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
            this.labelTitle.Size = new System.Drawing.Size(560, 48);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "다른 기기에서 승인된 카드결제 취소";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelAmount
            // 
            this.labelAmount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAmount.Location = new System.Drawing.Point(20, 64);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(120, 30);
            this.labelAmount.TabIndex = 2;
            this.labelAmount.Text = "승인금액";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxAmount.Location = new System.Drawing.Point(140, 64);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new System.Drawing.Size(200, 27);
            this.textBoxAmount.TabIndex = 3;
            this.textBoxAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelApprovalNo
            // 
            this.labelApprovalNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelApprovalNo.Location = new System.Drawing.Point(20, 100);
            this.labelApprovalNo.Name = "labelApprovalNo";
            this.labelApprovalNo.Size = new System.Drawing.Size(120, 30);
            this.labelApprovalNo.TabIndex = 4;
            this.labelApprovalNo.Text = "승인번호";
            this.labelApprovalNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxApprovalNo
            // 
            this.textBoxApprovalNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxApprovalNo.Location = new System.Drawing.Point(140, 100);
            this.textBoxApprovalNo.Name = "textBoxApprovalNo";
            this.textBoxApprovalNo.Size = new System.Drawing.Size(200, 27);
            this.textBoxApprovalNo.TabIndex = 5;
            // 
            // labelApprovalDate
            // 
            this.labelApprovalDate.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelApprovalDate.Location = new System.Drawing.Point(20, 136);
            this.labelApprovalDate.Name = "labelApprovalDate";
            this.labelApprovalDate.Size = new System.Drawing.Size(120, 30);
            this.labelApprovalDate.TabIndex = 6;
            this.labelApprovalDate.Text = "승인일자";
            this.labelApprovalDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerApprovalDate
            // 
            this.dateTimePickerApprovalDate.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.dateTimePickerApprovalDate.Location = new System.Drawing.Point(140, 136);
            this.dateTimePickerApprovalDate.Name = "dateTimePickerApprovalDate";
            this.dateTimePickerApprovalDate.Size = new System.Drawing.Size(200, 27);
            this.dateTimePickerApprovalDate.TabIndex = 7;
            this.dateTimePickerApprovalDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // labelMonth
            // 
            this.labelMonth.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelMonth.Location = new System.Drawing.Point(20, 172);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(120, 30);
            this.labelMonth.TabIndex = 8;
            this.labelMonth.Text = "할부개월";
            this.labelMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxMonth
            // 
            this.comboBoxMonth.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.comboBoxMonth.Location = new System.Drawing.Point(140, 172);
            this.comboBoxMonth.Name = "comboBoxMonth";
            this.comboBoxMonth.Size = new System.Drawing.Size(200, 28);
            this.comboBoxMonth.TabIndex = 9;
            this.comboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelTID
            // 
            this.labelTID.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelTID.Location = new System.Drawing.Point(20, 208);
            this.labelTID.Name = "labelTID";
            this.labelTID.Size = new System.Drawing.Size(120, 30);
            this.labelTID.TabIndex = 10;
            this.labelTID.Text = "단말기 번호";
            this.labelTID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxTID
            // 
            this.textBoxTID.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxTID.Location = new System.Drawing.Point(140, 208);
            this.textBoxTID.Name = "textBoxTID";
            this.textBoxTID.Size = new System.Drawing.Size(200, 27);
            this.textBoxTID.TabIndex = 11;
            // 
            // buttonCancelPayment
            // 
            this.buttonCancelPayment.Font = new System.Drawing.Font("맑은 고딕", 13F, System.Drawing.FontStyle.Bold);
            this.buttonCancelPayment.Location = new System.Drawing.Point(360, 64);
            this.buttonCancelPayment.Name = "buttonCancelPayment";
            this.buttonCancelPayment.Size = new System.Drawing.Size(180, 170);
            this.buttonCancelPayment.TabIndex = 12;
            this.buttonCancelPayment.Text = "승인 취소";
            this.buttonCancelPayment.UseVisualStyleBackColor = true;
            this.buttonCancelPayment.Click += new System.EventHandler(this.buttonCancelPayment_Click);
            // 
            // labelHistory
            // 
            this.labelHistory.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.labelHistory.Location = new System.Drawing.Point(20, 252);
            this.labelHistory.Name = "labelHistory";
            this.labelHistory.Size = new System.Drawing.Size(300, 30);
            this.labelHistory.TabIndex = 13;
            this.labelHistory.Text = "최근 30일 취소 내역";
            this.labelHistory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewHistory
            // 
            this.listViewHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCancelDate,
            this.columnHeaderApprovalNo,
            this.columnHeaderApprovalDate,
            this.columnHeaderAmount,
            this.columnHeaderCardCorp});
            this.listViewHistory.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.listViewHistory.FullRowSelect = true;
            this.listViewHistory.GridLines = true;
            this.listViewHistory.HideSelection = false;
            this.listViewHistory.MultiSelect = false;
            this.listViewHistory.Location = new System.Drawing.Point(20, 286);
            this.listViewHistory.Name = "listViewHistory";
            this.listViewHistory.Size = new System.Drawing.Size(520, 270);
            this.listViewHistory.TabIndex = 14;
            this.listViewHistory.UseCompatibleStateImageBehavior = false;
            this.listViewHistory.View = System.Windows.Forms.View.Details;
            // 
            // buttonReprint
            // 
            this.buttonReprint.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonReprint.Location = new System.Drawing.Point(20, 568);
            this.buttonReprint.Name = "buttonReprint";
            this.buttonReprint.Size = new System.Drawing.Size(180, 56);
            this.buttonReprint.TabIndex = 15;
            this.buttonReprint.Text = "취소 전표 재인쇄";
            this.buttonReprint.UseVisualStyleBackColor = true;
            this.buttonReprint.Click += new System.EventHandler(this.buttonReprint_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClose.Location = new System.Drawing.Point(360, 568);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(180, 56);
            this.buttonClose.TabIndex = 16;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // columnHeaderCancelDate
            // 
            this.columnHeaderCancelDate.Text = "취소일시";
            this.columnHeaderCancelDate.Width = 110;
            // 
            // columnHeaderApprovalNo
            // 
            this.columnHeaderApprovalNo.Text = "승인번호";
            this.columnHeaderApprovalNo.Width = 110;
            // 
            // columnHeaderApprovalDate
            // 
            this.columnHeaderApprovalDate.Text = "승인일자";
            this.columnHeaderApprovalDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderApprovalDate.Width = 90;
            // 
            // columnHeaderAmount
            // 
            this.columnHeaderAmount.Text = "금액";
            this.columnHeaderAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderAmount.Width = 90;
            // 
            // columnHeaderCardCorp
            // 
            this.columnHeaderCardCorp.Text = "카드사";
            this.columnHeaderCardCorp.Width = 100;
            // 
            // FormCancelAnotherDeviceCardPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 640);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonReprint);
            this.Controls.Add(this.listViewHistory);
            this.Controls.Add(this.labelHistory);
            this.Controls.Add(this.buttonCancelPayment);
            this.Controls.Add(this.textBoxTID);
            this.Controls.Add(this.labelTID);
            this.Controls.Add(this.comboBoxMonth);
            this.Controls.Add(this.labelMonth);
            this.Controls.Add(this.dateTimePickerApprovalDate);
            this.Controls.Add(this.labelApprovalDate);
            this.Controls.Add(this.textBoxApprovalNo);
            this.Controls.Add(this.labelApprovalNo);
            this.Controls.Add(this.textBoxAmount);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCancelAnotherDeviceCardPayment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "다른 기기에서 승인된 카드결제 취소";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.TextBox textBoxAmount;
        private System.Windows.Forms.Label labelApprovalNo;
        private System.Windows.Forms.TextBox textBoxApprovalNo;
        private System.Windows.Forms.Label labelApprovalDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerApprovalDate;
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.ComboBox comboBoxMonth;
        private System.Windows.Forms.Label labelTID;
        private System.Windows.Forms.TextBox textBoxTID;
        private System.Windows.Forms.Button buttonCancelPayment;
        private System.Windows.Forms.Label labelHistory;
        private System.Windows.Forms.ListView listViewHistory;
        private System.Windows.Forms.ColumnHeader columnHeaderCancelDate;
        private System.Windows.Forms.ColumnHeader columnHeaderApprovalNo;
        private System.Windows.Forms.ColumnHeader columnHeaderApprovalDate;
        private System.Windows.Forms.ColumnHeader columnHeaderAmount;
        private System.Windows.Forms.ColumnHeader columnHeaderCardCorp;
        private System.Windows.Forms.Button buttonReprint;
        private System.Windows.Forms.Button buttonClose;
    }
}
