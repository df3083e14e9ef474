namespace MELTETIX.ModooPos.App.ui.popup.order
{
    partial class FormOrderDeliveryDetail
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
            this.labelDeliveryMan = new System.Windows.Forms.Label();
            this.labelDeliveryManValue = new System.Windows.Forms.Label();
            this.labelDeliveryTime = new System.Windows.Forms.Label();
            this.labelDeliveryTimeValue = new System.Windows.Forms.Label();
            this.textBoxOrder = new System.Windows.Forms.TextBox();
            this.buttonComplete = new System.Windows.Forms.Button();
            this.buttonPrintOrder = new System.Windows.Forms.Button();
            this.buttonPrintReceipt = new System.Windows.Forms.Button();
            this.buttonCancelOrder = new System.Windows.Forms.Button();
            this.buttonModifyOrder = new System.Windows.Forms.Button();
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
            this.labelTitle.Text = "배달 주문 상세";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelDeliveryMan
            // 
            this.labelDeliveryMan.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelDeliveryMan.Location = new System.Drawing.Point(16, 58);
            this.labelDeliveryMan.Name = "labelDeliveryMan";
            this.labelDeliveryMan.Size = new System.Drawing.Size(100, 30);
            this.labelDeliveryMan.TabIndex = 2;
            this.labelDeliveryMan.Text = "배달원";
            this.labelDeliveryMan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDeliveryManValue
            // 
            this.labelDeliveryManValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelDeliveryManValue.Location = new System.Drawing.Point(116, 58);
            this.labelDeliveryManValue.Name = "labelDeliveryManValue";
            this.labelDeliveryManValue.Size = new System.Drawing.Size(130, 30);
            this.labelDeliveryManValue.TabIndex = 3;
            this.labelDeliveryManValue.Text = "";
            this.labelDeliveryManValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDeliveryTime
            // 
            this.labelDeliveryTime.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelDeliveryTime.Location = new System.Drawing.Point(254, 58);
            this.labelDeliveryTime.Name = "labelDeliveryTime";
            this.labelDeliveryTime.Size = new System.Drawing.Size(100, 30);
            this.labelDeliveryTime.TabIndex = 4;
            this.labelDeliveryTime.Text = "출발 ~ 완료";
            this.labelDeliveryTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDeliveryTimeValue
            // 
            this.labelDeliveryTimeValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelDeliveryTimeValue.Location = new System.Drawing.Point(354, 58);
            this.labelDeliveryTimeValue.Name = "labelDeliveryTimeValue";
            this.labelDeliveryTimeValue.Size = new System.Drawing.Size(150, 30);
            this.labelDeliveryTimeValue.TabIndex = 5;
            this.labelDeliveryTimeValue.Text = "";
            this.labelDeliveryTimeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxOrder
            // 
            this.textBoxOrder.BackColor = System.Drawing.Color.White;
            this.textBoxOrder.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxOrder.Location = new System.Drawing.Point(16, 94);
            this.textBoxOrder.Multiline = true;
            this.textBoxOrder.Name = "textBoxOrder";
            this.textBoxOrder.ReadOnly = true;
            this.textBoxOrder.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxOrder.Size = new System.Drawing.Size(488, 478);
            this.textBoxOrder.TabIndex = 6;
            // 
            // buttonComplete
            // 
            this.buttonComplete.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonComplete.Location = new System.Drawing.Point(16, 582);
            this.buttonComplete.Name = "buttonComplete";
            this.buttonComplete.Size = new System.Drawing.Size(160, 52);
            this.buttonComplete.TabIndex = 7;
            this.buttonComplete.Text = "배달 완료";
            this.buttonComplete.UseVisualStyleBackColor = true;
            this.buttonComplete.Click += new System.EventHandler(this.buttonComplete_Click);
            // 
            // buttonPrintOrder
            // 
            this.buttonPrintOrder.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonPrintOrder.Location = new System.Drawing.Point(180, 582);
            this.buttonPrintOrder.Name = "buttonPrintOrder";
            this.buttonPrintOrder.Size = new System.Drawing.Size(160, 52);
            this.buttonPrintOrder.TabIndex = 8;
            this.buttonPrintOrder.Text = "배달 전표 인쇄";
            this.buttonPrintOrder.UseVisualStyleBackColor = true;
            this.buttonPrintOrder.Click += new System.EventHandler(this.buttonPrintOrder_Click);
            // 
            // buttonPrintReceipt
            // 
            this.buttonPrintReceipt.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonPrintReceipt.Location = new System.Drawing.Point(344, 582);
            this.buttonPrintReceipt.Name = "buttonPrintReceipt";
            this.buttonPrintReceipt.Size = new System.Drawing.Size(160, 52);
            this.buttonPrintReceipt.TabIndex = 9;
            this.buttonPrintReceipt.Text = "영수증 인쇄";
            this.buttonPrintReceipt.UseVisualStyleBackColor = true;
            this.buttonPrintReceipt.Click += new System.EventHandler(this.buttonPrintReceipt_Click);
            // 
            // buttonCancelOrder
            // 
            this.buttonCancelOrder.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonCancelOrder.Location = new System.Drawing.Point(16, 640);
            this.buttonCancelOrder.Name = "buttonCancelOrder";
            this.buttonCancelOrder.Size = new System.Drawing.Size(160, 52);
            this.buttonCancelOrder.TabIndex = 10;
            this.buttonCancelOrder.Text = "주문 취소";
            this.buttonCancelOrder.UseVisualStyleBackColor = true;
            this.buttonCancelOrder.Click += new System.EventHandler(this.buttonCancelOrder_Click);
            // 
            // buttonModifyOrder
            // 
            this.buttonModifyOrder.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonModifyOrder.Location = new System.Drawing.Point(180, 640);
            this.buttonModifyOrder.Name = "buttonModifyOrder";
            this.buttonModifyOrder.Size = new System.Drawing.Size(160, 52);
            this.buttonModifyOrder.TabIndex = 12;
            this.buttonModifyOrder.Text = "주문 수정";
            this.buttonModifyOrder.UseVisualStyleBackColor = true;
            this.buttonModifyOrder.Click += new System.EventHandler(this.buttonModifyOrder_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClose.Location = new System.Drawing.Point(344, 640);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(160, 52);
            this.buttonClose.TabIndex = 11;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormOrderDeliveryDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 708);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonModifyOrder);
            this.Controls.Add(this.buttonCancelOrder);
            this.Controls.Add(this.buttonPrintReceipt);
            this.Controls.Add(this.buttonPrintOrder);
            this.Controls.Add(this.buttonComplete);
            this.Controls.Add(this.textBoxOrder);
            this.Controls.Add(this.labelDeliveryTimeValue);
            this.Controls.Add(this.labelDeliveryTime);
            this.Controls.Add(this.labelDeliveryManValue);
            this.Controls.Add(this.labelDeliveryMan);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderDeliveryDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "배달 주문 상세";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDeliveryMan;
        private System.Windows.Forms.Label labelDeliveryManValue;
        private System.Windows.Forms.Label labelDeliveryTime;
        private System.Windows.Forms.Label labelDeliveryTimeValue;
        private System.Windows.Forms.TextBox textBoxOrder;
        private System.Windows.Forms.Button buttonComplete;
        private System.Windows.Forms.Button buttonPrintOrder;
        private System.Windows.Forms.Button buttonPrintReceipt;
        private System.Windows.Forms.Button buttonCancelOrder;
        private System.Windows.Forms.Button buttonModifyOrder;
        private System.Windows.Forms.Button buttonClose;
    }
}
