namespace MELTETIX.ModooPos.App.ui.sales
{
    partial class FormSalesCloseMonth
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
            this.buttonPrevMonth = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelYearMonth = new System.Windows.Forms.Label();
            this.buttonNextMonth = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelTotal = new System.Windows.Forms.Label();
            this.listViewSalesClose = new System.Windows.Forms.ListView();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBegin = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderEnd = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTotal = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSales = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCancel = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCash = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCard = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFlag = new System.Windows.Forms.ColumnHeader();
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
            this.labelTitle.Text = "월별 정산 내역";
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
            // buttonPrevMonth
            // 
            this.buttonPrevMonth.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonPrevMonth.Location = new System.Drawing.Point(20, 70);
            this.buttonPrevMonth.Name = "buttonPrevMonth";
            this.buttonPrevMonth.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonPrevMonth.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonPrevMonth.Size = new System.Drawing.Size(60, 44);
            this.buttonPrevMonth.TabIndex = 2;
            this.buttonPrevMonth.Text = "◀";
            this.buttonPrevMonth.UseVisualStyleBackColor = false;
            this.buttonPrevMonth.Click += new System.EventHandler(this.buttonPrevMonth_Click);
            // 
            // labelYearMonth
            // 
            this.labelYearMonth.Font = new System.Drawing.Font("NanumBarunGothic", 16F, System.Drawing.FontStyle.Bold);
            this.labelYearMonth.Location = new System.Drawing.Point(80, 70);
            this.labelYearMonth.Name = "labelYearMonth";
            this.labelYearMonth.Size = new System.Drawing.Size(180, 44);
            this.labelYearMonth.TabIndex = 3;
            this.labelYearMonth.Text = "";
            this.labelYearMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonNextMonth
            // 
            this.buttonNextMonth.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonNextMonth.Location = new System.Drawing.Point(260, 70);
            this.buttonNextMonth.Name = "buttonNextMonth";
            this.buttonNextMonth.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonNextMonth.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonNextMonth.Size = new System.Drawing.Size(60, 44);
            this.buttonNextMonth.TabIndex = 4;
            this.buttonNextMonth.Text = "▶";
            this.buttonNextMonth.UseVisualStyleBackColor = false;
            this.buttonNextMonth.Click += new System.EventHandler(this.buttonNextMonth_Click);
            // 
            // labelTotal
            // 
            this.labelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotal.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelTotal.Location = new System.Drawing.Point(340, 70);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(900, 44);
            this.labelTotal.TabIndex = 5;
            this.labelTotal.Text = "";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // listViewSalesClose
            // 
            this.listViewSalesClose.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDate,
            this.columnHeaderBegin,
            this.columnHeaderEnd,
            this.columnHeaderTotal,
            this.columnHeaderSales,
            this.columnHeaderCancel,
            this.columnHeaderCash,
            this.columnHeaderCard,
            this.columnHeaderFlag});
            this.listViewSalesClose.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewSalesClose.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.listViewSalesClose.FullRowSelect = true;
            this.listViewSalesClose.GridLines = true;
            this.listViewSalesClose.HideSelection = false;
            this.listViewSalesClose.Location = new System.Drawing.Point(20, 124);
            this.listViewSalesClose.MultiSelect = false;
            this.listViewSalesClose.Name = "listViewSalesClose";
            this.listViewSalesClose.Size = new System.Drawing.Size(1220, 560);
            this.listViewSalesClose.TabIndex = 6;
            this.listViewSalesClose.View = System.Windows.Forms.View.Details;
            this.listViewSalesClose.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewSalesClose_MouseDoubleClick);
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = "영업일";
            this.columnHeaderDate.Width = 130;
            // 
            // columnHeaderBegin
            // 
            this.columnHeaderBegin.Text = "영업 시작";
            this.columnHeaderBegin.Width = 170;
            // 
            // columnHeaderEnd
            // 
            this.columnHeaderEnd.Text = "영업 종료";
            this.columnHeaderEnd.Width = 170;
            // 
            // columnHeaderTotal
            // 
            this.columnHeaderTotal.Text = "총매출";
            this.columnHeaderTotal.Width = 140;
            this.columnHeaderTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderSales
            // 
            this.columnHeaderSales.Text = "매출";
            this.columnHeaderSales.Width = 140;
            this.columnHeaderSales.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderCancel
            // 
            this.columnHeaderCancel.Text = "취소";
            this.columnHeaderCancel.Width = 120;
            this.columnHeaderCancel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderCash
            // 
            this.columnHeaderCash.Text = "현금";
            this.columnHeaderCash.Width = 130;
            this.columnHeaderCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderCard
            // 
            this.columnHeaderCard.Text = "카드";
            this.columnHeaderCard.Width = 130;
            this.columnHeaderCard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderFlag
            // 
            this.columnHeaderFlag.Text = "정산";
            this.columnHeaderFlag.Width = 80;
            this.columnHeaderFlag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FormSalesCloseMonth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.ClientSize = new System.Drawing.Size(1260, 700);
            this.Controls.Add(this.listViewSalesClose);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.buttonNextMonth);
            this.Controls.Add(this.labelYearMonth);
            this.Controls.Add(this.buttonPrevMonth);
            this.Controls.Add(this.buttonHome);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSalesCloseMonth";
            this.Text = "월별 정산 내역";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private MELTETIX.Library.UIControls.control.ColorButton buttonHome;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPrevMonth;
        private System.Windows.Forms.Label labelYearMonth;
        private MELTETIX.Library.UIControls.control.ColorButton buttonNextMonth;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.ListView listViewSalesClose;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.ColumnHeader columnHeaderBegin;
        private System.Windows.Forms.ColumnHeader columnHeaderEnd;
        private System.Windows.Forms.ColumnHeader columnHeaderTotal;
        private System.Windows.Forms.ColumnHeader columnHeaderSales;
        private System.Windows.Forms.ColumnHeader columnHeaderCancel;
        private System.Windows.Forms.ColumnHeader columnHeaderCash;
        private System.Windows.Forms.ColumnHeader columnHeaderCard;
        private System.Windows.Forms.ColumnHeader columnHeaderFlag;
    }
}
