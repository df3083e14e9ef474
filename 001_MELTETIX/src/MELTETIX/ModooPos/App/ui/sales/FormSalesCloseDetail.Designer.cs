namespace MELTETIX.ModooPos.App.ui.sales
{
    partial class FormSalesCloseDetail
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelSalesPeriod = new System.Windows.Forms.Label();
            this.listViewSummary = new System.Windows.Forms.ListView();
            this.columnHeaderItem = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAmount = new System.Windows.Forms.ColumnHeader();
            this.listViewDetail = new System.Windows.Forms.ListView();
            this.columnHeaderCategory = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOrderFrom = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDetailCount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDetailAmount = new System.Windows.Forms.ColumnHeader();
            this.labelPaymentMethod = new System.Windows.Forms.Label();
            this.comboBoxPaymentMethod = new System.Windows.Forms.ComboBox();
            this.buttonPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCancel = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonSalesClose = new MELTETIX.Library.UIControls.control.ColorButton();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("NanumBarunGothic", 14F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(780, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "정산";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelSalesPeriod
            // 
            this.labelSalesPeriod.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelSalesPeriod.Location = new System.Drawing.Point(20, 64);
            this.labelSalesPeriod.Name = "labelSalesPeriod";
            this.labelSalesPeriod.Size = new System.Drawing.Size(740, 30);
            this.labelSalesPeriod.TabIndex = 1;
            this.labelSalesPeriod.Text = "";
            this.labelSalesPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewSummary
            // 
            this.listViewSummary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderItem,
            this.columnHeaderCount,
            this.columnHeaderAmount});
            this.listViewSummary.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.listViewSummary.FullRowSelect = true;
            this.listViewSummary.GridLines = true;
            this.listViewSummary.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSummary.Location = new System.Drawing.Point(20, 100);
            this.listViewSummary.Name = "listViewSummary";
            this.listViewSummary.Size = new System.Drawing.Size(340, 400);
            this.listViewSummary.TabIndex = 2;
            this.listViewSummary.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderItem
            // 
            this.columnHeaderItem.Text = "항목";
            this.columnHeaderItem.Width = 120;
            // 
            // columnHeaderCount
            // 
            this.columnHeaderCount.Text = "건수";
            this.columnHeaderCount.Width = 70;
            this.columnHeaderCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderAmount
            // 
            this.columnHeaderAmount.Text = "금액";
            this.columnHeaderAmount.Width = 126;
            this.columnHeaderAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // listViewDetail
            // 
            this.listViewDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCategory,
            this.columnHeaderOrderFrom,
            this.columnHeaderDetailCount,
            this.columnHeaderDetailAmount});
            this.listViewDetail.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.listViewDetail.FullRowSelect = true;
            this.listViewDetail.GridLines = true;
            this.listViewDetail.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewDetail.Location = new System.Drawing.Point(376, 100);
            this.listViewDetail.Name = "listViewDetail";
            this.listViewDetail.Size = new System.Drawing.Size(384, 400);
            this.listViewDetail.TabIndex = 3;
            this.listViewDetail.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderCategory
            // 
            this.columnHeaderCategory.Text = "구분";
            this.columnHeaderCategory.Width = 80;
            // 
            // columnHeaderOrderFrom
            // 
            this.columnHeaderOrderFrom.Text = "주문처";
            this.columnHeaderOrderFrom.Width = 130;
            // 
            // columnHeaderDetailCount
            // 
            this.columnHeaderDetailCount.Text = "건수";
            this.columnHeaderDetailCount.Width = 60;
            this.columnHeaderDetailCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderDetailAmount
            // 
            this.columnHeaderDetailAmount.Text = "매출";
            this.columnHeaderDetailAmount.Width = 90;
            this.columnHeaderDetailAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPaymentMethod
            // 
            this.labelPaymentMethod.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelPaymentMethod.Location = new System.Drawing.Point(20, 512);
            this.labelPaymentMethod.Name = "labelPaymentMethod";
            this.labelPaymentMethod.Size = new System.Drawing.Size(340, 30);
            this.labelPaymentMethod.TabIndex = 4;
            this.labelPaymentMethod.Text = "미결제 주문 완료 처리 결제수단";
            this.labelPaymentMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxPaymentMethod
            // 
            this.comboBoxPaymentMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaymentMethod.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.comboBoxPaymentMethod.Location = new System.Drawing.Point(376, 512);
            this.comboBoxPaymentMethod.Name = "comboBoxPaymentMethod";
            this.comboBoxPaymentMethod.Size = new System.Drawing.Size(200, 30);
            this.comboBoxPaymentMethod.TabIndex = 5;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonPrint.Location = new System.Drawing.Point(20, 564);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonPrint.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonPrint.Size = new System.Drawing.Size(160, 56);
            this.buttonPrint.TabIndex = 6;
            this.buttonPrint.Text = "정산서 인쇄";
            this.buttonPrint.UseVisualStyleBackColor = false;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(440, 564);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(150, 56);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "닫기";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSalesClose
            // 
            this.buttonSalesClose.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSalesClose.Location = new System.Drawing.Point(602, 564);
            this.buttonSalesClose.Name = "buttonSalesClose";
            this.buttonSalesClose.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonSalesClose.NormalTextColor = System.Drawing.Color.White;
            this.buttonSalesClose.Size = new System.Drawing.Size(158, 56);
            this.buttonSalesClose.TabIndex = 8;
            this.buttonSalesClose.Text = "정산";
            this.buttonSalesClose.UseVisualStyleBackColor = false;
            this.buttonSalesClose.Click += new System.EventHandler(this.buttonSalesClose_Click);
            // 
            // FormSalesCloseDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(780, 640);
            this.Controls.Add(this.buttonSalesClose);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.comboBoxPaymentMethod);
            this.Controls.Add(this.labelPaymentMethod);
            this.Controls.Add(this.listViewDetail);
            this.Controls.Add(this.listViewSummary);
            this.Controls.Add(this.labelSalesPeriod);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSalesCloseDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "정산";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelSalesPeriod;
        private System.Windows.Forms.ListView listViewSummary;
        private System.Windows.Forms.ColumnHeader columnHeaderItem;
        private System.Windows.Forms.ColumnHeader columnHeaderCount;
        private System.Windows.Forms.ColumnHeader columnHeaderAmount;
        private System.Windows.Forms.ListView listViewDetail;
        private System.Windows.Forms.ColumnHeader columnHeaderCategory;
        private System.Windows.Forms.ColumnHeader columnHeaderOrderFrom;
        private System.Windows.Forms.ColumnHeader columnHeaderDetailCount;
        private System.Windows.Forms.ColumnHeader columnHeaderDetailAmount;
        private System.Windows.Forms.Label labelPaymentMethod;
        private System.Windows.Forms.ComboBox comboBoxPaymentMethod;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPrint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonSalesClose;
    }
}
