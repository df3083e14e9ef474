namespace MELTETIX.ModooPos.App.ui.popup.setting
{
    partial class FormSalesSetting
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
            this.checkBoxPrintSaleCloseEmptyItem = new System.Windows.Forms.CheckBox();
            this.checkBoxPrintSaleCloseDetailEmptyItem = new System.Windows.Forms.CheckBox();
            this.checkBoxCancelOrderToSalesDate = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoSalesClose = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOk = new MELTETIX.Library.UIControls.control.ColorButton();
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
            this.labelTitle.Size = new System.Drawing.Size(460, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "매출/정산 설정";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // checkBoxPrintSaleCloseEmptyItem
            // 
            this.checkBoxPrintSaleCloseEmptyItem.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkBoxPrintSaleCloseEmptyItem.Location = new System.Drawing.Point(30, 80);
            this.checkBoxPrintSaleCloseEmptyItem.Name = "checkBoxPrintSaleCloseEmptyItem";
            this.checkBoxPrintSaleCloseEmptyItem.Size = new System.Drawing.Size(400, 32);
            this.checkBoxPrintSaleCloseEmptyItem.TabIndex = 1;
            this.checkBoxPrintSaleCloseEmptyItem.Text = "정산서에 매출이 없는 항목도 인쇄";
            this.checkBoxPrintSaleCloseEmptyItem.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrintSaleCloseDetailEmptyItem
            // 
            this.checkBoxPrintSaleCloseDetailEmptyItem.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkBoxPrintSaleCloseDetailEmptyItem.Location = new System.Drawing.Point(30, 124);
            this.checkBoxPrintSaleCloseDetailEmptyItem.Name = "checkBoxPrintSaleCloseDetailEmptyItem";
            this.checkBoxPrintSaleCloseDetailEmptyItem.Size = new System.Drawing.Size(400, 32);
            this.checkBoxPrintSaleCloseDetailEmptyItem.TabIndex = 2;
            this.checkBoxPrintSaleCloseDetailEmptyItem.Text = "정산 상세 내역에 매출이 없는 항목도 인쇄";
            this.checkBoxPrintSaleCloseDetailEmptyItem.UseVisualStyleBackColor = true;
            // 
            // checkBoxCancelOrderToSalesDate
            // 
            this.checkBoxCancelOrderToSalesDate.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkBoxCancelOrderToSalesDate.Location = new System.Drawing.Point(30, 168);
            this.checkBoxCancelOrderToSalesDate.Name = "checkBoxCancelOrderToSalesDate";
            this.checkBoxCancelOrderToSalesDate.Size = new System.Drawing.Size(400, 32);
            this.checkBoxCancelOrderToSalesDate.TabIndex = 3;
            this.checkBoxCancelOrderToSalesDate.Text = "영업일자가 다른 주문 취소 시 현재 영업일자로 처리";
            this.checkBoxCancelOrderToSalesDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoSalesClose
            // 
            this.checkBoxAutoSalesClose.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkBoxAutoSalesClose.Location = new System.Drawing.Point(30, 212);
            this.checkBoxAutoSalesClose.Name = "checkBoxAutoSalesClose";
            this.checkBoxAutoSalesClose.Size = new System.Drawing.Size(400, 32);
            this.checkBoxAutoSalesClose.TabIndex = 4;
            this.checkBoxAutoSalesClose.Text = "자동 영업마감 (지난 영업일이 마감되지 않았으면 마감)";
            this.checkBoxAutoSalesClose.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(30, 280);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(194, 52);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(236, 280);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOk.NormalTextColor = System.Drawing.Color.White;
            this.buttonOk.Size = new System.Drawing.Size(194, 52);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "저장";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormSalesSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 356);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.checkBoxAutoSalesClose);
            this.Controls.Add(this.checkBoxCancelOrderToSalesDate);
            this.Controls.Add(this.checkBoxPrintSaleCloseDetailEmptyItem);
            this.Controls.Add(this.checkBoxPrintSaleCloseEmptyItem);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSalesSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "매출 설정";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.CheckBox checkBoxPrintSaleCloseEmptyItem;
        private System.Windows.Forms.CheckBox checkBoxPrintSaleCloseDetailEmptyItem;
        private System.Windows.Forms.CheckBox checkBoxCancelOrderToSalesDate;
        private System.Windows.Forms.CheckBox checkBoxAutoSalesClose;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOk;
    }
}
