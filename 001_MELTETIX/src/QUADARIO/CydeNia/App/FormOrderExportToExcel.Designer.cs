namespace QUADARIO.CydeNia.App
{
    partial class FormOrderExportToExcel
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
            this.labelPeriod = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.labelTilde = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.checkBoxIncludeGoods = new System.Windows.Forms.CheckBox();
            this.buttonExport = new System.Windows.Forms.Button();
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
            this.panelTitle.Size = new System.Drawing.Size(420, 48);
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
            this.labelTitle.Size = new System.Drawing.Size(420, 48);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "주문 엑셀 내보내기";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelPeriod
            // 
            this.labelPeriod.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPeriod.Location = new System.Drawing.Point(20, 64);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(80, 30);
            this.labelPeriod.TabIndex = 2;
            this.labelPeriod.Text = "기간";
            this.labelPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.dateTimePickerStart.Location = new System.Drawing.Point(100, 66);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(130, 27);
            this.dateTimePickerStart.TabIndex = 3;
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // labelTilde
            // 
            this.labelTilde.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelTilde.Location = new System.Drawing.Point(232, 64);
            this.labelTilde.Name = "labelTilde";
            this.labelTilde.Size = new System.Drawing.Size(24, 30);
            this.labelTilde.TabIndex = 4;
            this.labelTilde.Text = "~";
            this.labelTilde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.dateTimePickerEnd.Location = new System.Drawing.Point(260, 66);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(130, 27);
            this.dateTimePickerEnd.TabIndex = 5;
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // checkBoxIncludeGoods
            // 
            this.checkBoxIncludeGoods.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.checkBoxIncludeGoods.Location = new System.Drawing.Point(100, 110);
            this.checkBoxIncludeGoods.Name = "checkBoxIncludeGoods";
            this.checkBoxIncludeGoods.Size = new System.Drawing.Size(290, 30);
            this.checkBoxIncludeGoods.TabIndex = 6;
            this.checkBoxIncludeGoods.Text = "주문 상품 포함";
            this.checkBoxIncludeGoods.UseVisualStyleBackColor = true;
            this.checkBoxIncludeGoods.Checked = true;
            // 
            // buttonExport
            // 
            this.buttonExport.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonExport.Location = new System.Drawing.Point(20, 180);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(185, 56);
            this.buttonExport.TabIndex = 7;
            this.buttonExport.Text = "내보내기";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClose.Location = new System.Drawing.Point(215, 180);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(185, 56);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormOrderExportToExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.checkBoxIncludeGoods);
            this.Controls.Add(this.dateTimePickerEnd);
            this.Controls.Add(this.labelTilde);
            this.Controls.Add(this.dateTimePickerStart);
            this.Controls.Add(this.labelPeriod);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderExportToExcel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "주문 엑셀 내보내기";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label labelTilde;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.CheckBox checkBoxIncludeGoods;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonClose;
    }
}
