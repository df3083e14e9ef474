namespace QUADARIO.CydeNia.App
{
    partial class FormSalesStatusPrepaidByDate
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
            this.labelSalesDate = new System.Windows.Forms.Label();
            this.labelSalesDateValue = new System.Windows.Forms.Label();
            this.listViewPrepaid = new System.Windows.Forms.ListView();
            this.columnHeaderNo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAmount = new System.Windows.Forms.ColumnHeader();
            this.labelTotal = new System.Windows.Forms.Label();
            this.labelTotalValue = new System.Windows.Forms.Label();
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
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "선불 매출 현황";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelSalesDate
            // 
            this.labelSalesDate.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelSalesDate.Location = new System.Drawing.Point(20, 60);
            this.labelSalesDate.Name = "labelSalesDate";
            this.labelSalesDate.Size = new System.Drawing.Size(100, 30);
            this.labelSalesDate.TabIndex = 2;
            this.labelSalesDate.Text = "매출일자";
            this.labelSalesDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSalesDateValue
            // 
            this.labelSalesDateValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelSalesDateValue.Location = new System.Drawing.Point(120, 60);
            this.labelSalesDateValue.Name = "labelSalesDateValue";
            this.labelSalesDateValue.Size = new System.Drawing.Size(380, 30);
            this.labelSalesDateValue.TabIndex = 3;
            this.labelSalesDateValue.Text = "";
            this.labelSalesDateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewPrepaid
            // 
            this.listViewPrepaid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNo,
            this.columnHeaderName,
            this.columnHeaderCount,
            this.columnHeaderAmount});
            this.listViewPrepaid.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.listViewPrepaid.FullRowSelect = true;
            this.listViewPrepaid.GridLines = true;
            this.listViewPrepaid.HideSelection = false;
            this.listViewPrepaid.MultiSelect = false;
            this.listViewPrepaid.Location = new System.Drawing.Point(20, 96);
            this.listViewPrepaid.Name = "listViewPrepaid";
            this.listViewPrepaid.Size = new System.Drawing.Size(480, 340);
            this.listViewPrepaid.TabIndex = 4;
            this.listViewPrepaid.UseCompatibleStateImageBehavior = false;
            this.listViewPrepaid.View = System.Windows.Forms.View.Details;
            // 
            // labelTotal
            // 
            this.labelTotal.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.labelTotal.Location = new System.Drawing.Point(20, 444);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(100, 30);
            this.labelTotal.TabIndex = 5;
            this.labelTotal.Text = "합계";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTotalValue
            // 
            this.labelTotalValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelTotalValue.Location = new System.Drawing.Point(120, 444);
            this.labelTotalValue.Name = "labelTotalValue";
            this.labelTotalValue.Size = new System.Drawing.Size(380, 30);
            this.labelTotalValue.TabIndex = 6;
            this.labelTotalValue.Text = "";
            this.labelTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClose.Location = new System.Drawing.Point(180, 488);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(160, 56);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // columnHeaderNo
            // 
            this.columnHeaderNo.Text = "번호";
            this.columnHeaderNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderNo.Width = 60;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "선불 회사";
            this.columnHeaderName.Width = 190;
            // 
            // columnHeaderCount
            // 
            this.columnHeaderCount.Text = "건수";
            this.columnHeaderCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderCount.Width = 100;
            // 
            // columnHeaderAmount
            // 
            this.columnHeaderAmount.Text = "금액";
            this.columnHeaderAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderAmount.Width = 120;
            // 
            // FormSalesStatusPrepaidByDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 560);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelTotalValue);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.listViewPrepaid);
            this.Controls.Add(this.labelSalesDateValue);
            this.Controls.Add(this.labelSalesDate);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSalesStatusPrepaidByDate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "선불 매출 현황";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelSalesDate;
        private System.Windows.Forms.Label labelSalesDateValue;
        private System.Windows.Forms.ListView listViewPrepaid;
        private System.Windows.Forms.ColumnHeader columnHeaderNo;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderCount;
        private System.Windows.Forms.ColumnHeader columnHeaderAmount;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label labelTotalValue;
        private System.Windows.Forms.Button buttonClose;
    }
}
