namespace MELTETIX.ModooPos.App.ui.popup
{
    partial class FormDeliveryAppHistory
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
            this.listViewHistory = new System.Windows.Forms.ListView();
            this.columnHeaderCreateDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOrderedFrom = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOrderNo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTel = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAmount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAddress = new System.Windows.Forms.ColumnHeader();
            this.labelTotalCount = new System.Windows.Forms.Label();
            this.buttonPrev = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelPage = new System.Windows.Forms.Label();
            this.buttonNext = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonClose = new MELTETIX.Library.UIControls.control.ColorButton();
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
            this.labelTitle.Size = new System.Drawing.Size(760, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "배달앱 주문 내역";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // listViewHistory
            // 
            this.listViewHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCreateDate,
            this.columnHeaderOrderedFrom,
            this.columnHeaderOrderNo,
            this.columnHeaderTel,
            this.columnHeaderAmount,
            this.columnHeaderAddress});
            this.listViewHistory.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.listViewHistory.FullRowSelect = true;
            this.listViewHistory.GridLines = true;
            this.listViewHistory.HideSelection = false;
            this.listViewHistory.Location = new System.Drawing.Point(20, 72);
            this.listViewHistory.MultiSelect = false;
            this.listViewHistory.Name = "listViewHistory";
            this.listViewHistory.Size = new System.Drawing.Size(720, 392);
            this.listViewHistory.TabIndex = 1;
            this.listViewHistory.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderCreateDate
            // 
            this.columnHeaderCreateDate.Text = "접수 시각";
            this.columnHeaderCreateDate.Width = 140;
            // 
            // columnHeaderOrderedFrom
            // 
            this.columnHeaderOrderedFrom.Text = "배달앱";
            this.columnHeaderOrderedFrom.Width = 100;
            // 
            // columnHeaderOrderNo
            // 
            this.columnHeaderOrderNo.Text = "주문번호";
            this.columnHeaderOrderNo.Width = 130;
            // 
            // columnHeaderTel
            // 
            this.columnHeaderTel.Text = "전화번호";
            this.columnHeaderTel.Width = 120;
            // 
            // columnHeaderAmount
            // 
            this.columnHeaderAmount.Text = "금액";
            this.columnHeaderAmount.Width = 90;
            this.columnHeaderAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderAddress
            // 
            this.columnHeaderAddress.Text = "주소";
            this.columnHeaderAddress.Width = 136;
            // 
            // labelTotalCount
            // 
            this.labelTotalCount.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelTotalCount.Location = new System.Drawing.Point(20, 484);
            this.labelTotalCount.Name = "labelTotalCount";
            this.labelTotalCount.Size = new System.Drawing.Size(200, 52);
            this.labelTotalCount.TabIndex = 2;
            this.labelTotalCount.Text = "";
            this.labelTotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonPrev
            // 
            this.buttonPrev.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonPrev.Location = new System.Drawing.Point(236, 484);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonPrev.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonPrev.Size = new System.Drawing.Size(100, 52);
            this.buttonPrev.TabIndex = 3;
            this.buttonPrev.Text = "이전";
            this.buttonPrev.UseVisualStyleBackColor = false;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // labelPage
            // 
            this.labelPage.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelPage.Location = new System.Drawing.Point(336, 484);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(110, 52);
            this.labelPage.TabIndex = 4;
            this.labelPage.Text = "0 / 0";
            this.labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonNext
            // 
            this.buttonNext.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonNext.Location = new System.Drawing.Point(446, 484);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonNext.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonNext.Size = new System.Drawing.Size(100, 52);
            this.buttonNext.TabIndex = 5;
            this.buttonNext.Text = "다음";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonClose.Location = new System.Drawing.Point(580, 484);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonClose.NormalTextColor = System.Drawing.Color.White;
            this.buttonClose.Size = new System.Drawing.Size(160, 52);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormDeliveryAppHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.labelTotalCount);
            this.Controls.Add(this.listViewHistory);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDeliveryAppHistory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "배달앱 주문 내역";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListView listViewHistory;
        private System.Windows.Forms.ColumnHeader columnHeaderCreateDate;
        private System.Windows.Forms.ColumnHeader columnHeaderOrderedFrom;
        private System.Windows.Forms.ColumnHeader columnHeaderOrderNo;
        private System.Windows.Forms.ColumnHeader columnHeaderTel;
        private System.Windows.Forms.ColumnHeader columnHeaderAmount;
        private System.Windows.Forms.ColumnHeader columnHeaderAddress;
        private System.Windows.Forms.Label labelTotalCount;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPrev;
        private System.Windows.Forms.Label labelPage;
        private MELTETIX.Library.UIControls.control.ColorButton buttonNext;
        private MELTETIX.Library.UIControls.control.ColorButton buttonClose;
    }
}
