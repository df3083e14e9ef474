namespace MELTETIX.ModooPos.App.ui.sales
{
    partial class FormSalesDetail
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
            this.buttonHome = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelSalesDate = new System.Windows.Forms.Label();
            this.listViewSummary = new System.Windows.Forms.ListView();
            this.columnHeaderItem = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAmount = new System.Windows.Forms.ColumnHeader();
            this.listViewDetail = new System.Windows.Forms.ListView();
            this.columnHeaderCategory = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOrderFrom = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDetailCount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDetailAmount = new System.Windows.Forms.ColumnHeader();
            this.buttonOrderDetail = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonSalesCloseMonth = new MELTETIX.Library.UIControls.control.ColorButton();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("NanumBarunGothic", 18F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.labelTitle.Location = new System.Drawing.Point(20, 10);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(600, 44);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "매출 현황";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonHome
            // 
            this.buttonHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHome.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonHome.Location = new System.Drawing.Point(1100, 10);
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonHome.NormalTextColor = System.Drawing.Color.White;
            this.buttonHome.Size = new System.Drawing.Size(140, 44);
            this.buttonHome.TabIndex = 1;
            this.buttonHome.Text = "홈으로";
            this.buttonHome.UseVisualStyleBackColor = false;
            this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
            // 
            // labelSalesDate
            // 
            this.labelSalesDate.Font = new System.Drawing.Font("NanumBarunGothic", 13F);
            this.labelSalesDate.Location = new System.Drawing.Point(20, 64);
            this.labelSalesDate.Name = "labelSalesDate";
            this.labelSalesDate.Size = new System.Drawing.Size(800, 36);
            this.labelSalesDate.TabIndex = 2;
            this.labelSalesDate.Text = "";
            this.labelSalesDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewSummary
            // 
            this.listViewSummary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderItem,
            this.columnHeaderCount,
            this.columnHeaderAmount});
            this.listViewSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewSummary.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.listViewSummary.FullRowSelect = true;
            this.listViewSummary.GridLines = true;
            this.listViewSummary.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSummary.Location = new System.Drawing.Point(20, 110);
            this.listViewSummary.Name = "listViewSummary";
            this.listViewSummary.Size = new System.Drawing.Size(420, 574);
            this.listViewSummary.TabIndex = 3;
            this.listViewSummary.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderItem
            // 
            this.columnHeaderItem.Text = "항목";
            this.columnHeaderItem.Width = 150;
            // 
            // columnHeaderCount
            // 
            this.columnHeaderCount.Text = "건수";
            this.columnHeaderCount.Width = 90;
            this.columnHeaderCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderAmount
            // 
            this.columnHeaderAmount.Text = "금액";
            this.columnHeaderAmount.Width = 150;
            this.columnHeaderAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // listViewDetail
            // 
            this.listViewDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCategory,
            this.columnHeaderOrderFrom,
            this.columnHeaderDetailCount,
            this.columnHeaderDetailAmount});
            this.listViewDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDetail.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.listViewDetail.FullRowSelect = true;
            this.listViewDetail.GridLines = true;
            this.listViewDetail.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewDetail.Location = new System.Drawing.Point(460, 110);
            this.listViewDetail.Name = "listViewDetail";
            this.listViewDetail.Size = new System.Drawing.Size(780, 504);
            this.listViewDetail.TabIndex = 4;
            this.listViewDetail.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderCategory
            // 
            this.columnHeaderCategory.Text = "구분";
            this.columnHeaderCategory.Width = 140;
            // 
            // columnHeaderOrderFrom
            // 
            this.columnHeaderOrderFrom.Text = "주문처";
            this.columnHeaderOrderFrom.Width = 220;
            // 
            // columnHeaderDetailCount
            // 
            this.columnHeaderDetailCount.Text = "건수";
            this.columnHeaderDetailCount.Width = 120;
            this.columnHeaderDetailCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderDetailAmount
            // 
            this.columnHeaderDetailAmount.Text = "매출";
            this.columnHeaderDetailAmount.Width = 170;
            this.columnHeaderDetailAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonOrderDetail
            // 
            this.buttonOrderDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOrderDetail.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonOrderDetail.Location = new System.Drawing.Point(460, 628);
            this.buttonOrderDetail.Name = "buttonOrderDetail";
            this.buttonOrderDetail.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonOrderDetail.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonOrderDetail.Size = new System.Drawing.Size(240, 56);
            this.buttonOrderDetail.TabIndex = 5;
            this.buttonOrderDetail.Text = "주문별 매출 보기";
            this.buttonOrderDetail.UseVisualStyleBackColor = false;
            this.buttonOrderDetail.Click += new System.EventHandler(this.buttonOrderDetail_Click);
            // 
            // buttonSalesCloseMonth
            // 
            this.buttonSalesCloseMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSalesCloseMonth.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonSalesCloseMonth.Location = new System.Drawing.Point(712, 628);
            this.buttonSalesCloseMonth.Name = "buttonSalesCloseMonth";
            this.buttonSalesCloseMonth.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonSalesCloseMonth.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonSalesCloseMonth.Size = new System.Drawing.Size(240, 56);
            this.buttonSalesCloseMonth.TabIndex = 6;
            this.buttonSalesCloseMonth.Text = "월별 정산 내역";
            this.buttonSalesCloseMonth.UseVisualStyleBackColor = false;
            this.buttonSalesCloseMonth.Click += new System.EventHandler(this.buttonSalesCloseMonth_Click);
            // 
            // FormSalesDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.ClientSize = new System.Drawing.Size(1260, 700);
            this.Controls.Add(this.buttonSalesCloseMonth);
            this.Controls.Add(this.buttonOrderDetail);
            this.Controls.Add(this.listViewDetail);
            this.Controls.Add(this.listViewSummary);
            this.Controls.Add(this.labelSalesDate);
            this.Controls.Add(this.buttonHome);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSalesDetail";
            this.Text = "매출 현황";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private MELTETIX.Library.UIControls.control.ColorButton buttonHome;
        private System.Windows.Forms.Label labelSalesDate;
        private System.Windows.Forms.ListView listViewSummary;
        private System.Windows.Forms.ColumnHeader columnHeaderItem;
        private System.Windows.Forms.ColumnHeader columnHeaderCount;
        private System.Windows.Forms.ColumnHeader columnHeaderAmount;
        private System.Windows.Forms.ListView listViewDetail;
        private System.Windows.Forms.ColumnHeader columnHeaderCategory;
        private System.Windows.Forms.ColumnHeader columnHeaderOrderFrom;
        private System.Windows.Forms.ColumnHeader columnHeaderDetailCount;
        private System.Windows.Forms.ColumnHeader columnHeaderDetailAmount;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrderDetail;
        private MELTETIX.Library.UIControls.control.ColorButton buttonSalesCloseMonth;
    }
}
