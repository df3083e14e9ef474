namespace MELTETIX.ModooPos.App.ui.popup.order
{
    partial class FormOrderShopDetail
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
            this.labelTable = new System.Windows.Forms.Label();
            this.labelTableValue = new System.Windows.Forms.Label();
            this.textBoxOrder = new System.Windows.Forms.TextBox();
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelAmountValue = new System.Windows.Forms.Label();
            this.labelRemain = new System.Windows.Forms.Label();
            this.labelRemainValue = new System.Windows.Forms.Label();
            this.buttonPayment = new System.Windows.Forms.Button();
            this.buttonPrintOrder = new System.Windows.Forms.Button();
            this.buttonPrintBill = new System.Windows.Forms.Button();
            this.buttonComplete = new System.Windows.Forms.Button();
            this.buttonCancelOrder = new System.Windows.Forms.Button();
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
            this.labelTitle.Text = "매장 주문 상세";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelTable
            // 
            this.labelTable.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelTable.Location = new System.Drawing.Point(16, 58);
            this.labelTable.Name = "labelTable";
            this.labelTable.Size = new System.Drawing.Size(110, 30);
            this.labelTable.TabIndex = 2;
            this.labelTable.Text = "테이블";
            this.labelTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTableValue
            // 
            this.labelTableValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelTableValue.Location = new System.Drawing.Point(126, 58);
            this.labelTableValue.Name = "labelTableValue";
            this.labelTableValue.Size = new System.Drawing.Size(378, 30);
            this.labelTableValue.TabIndex = 3;
            this.labelTableValue.Text = "";
            this.labelTableValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.textBoxOrder.Size = new System.Drawing.Size(488, 440);
            this.textBoxOrder.TabIndex = 4;
            // 
            // labelAmount
            // 
            this.labelAmount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAmount.Location = new System.Drawing.Point(16, 542);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(110, 30);
            this.labelAmount.TabIndex = 5;
            this.labelAmount.Text = "결제금액";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAmountValue
            // 
            this.labelAmountValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelAmountValue.Location = new System.Drawing.Point(126, 542);
            this.labelAmountValue.Name = "labelAmountValue";
            this.labelAmountValue.Size = new System.Drawing.Size(130, 30);
            this.labelAmountValue.TabIndex = 6;
            this.labelAmountValue.Text = "";
            this.labelAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRemain
            // 
            this.labelRemain.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelRemain.Location = new System.Drawing.Point(264, 542);
            this.labelRemain.Name = "labelRemain";
            this.labelRemain.Size = new System.Drawing.Size(110, 30);
            this.labelRemain.TabIndex = 7;
            this.labelRemain.Text = "남은금액";
            this.labelRemain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRemainValue
            // 
            this.labelRemainValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelRemainValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.labelRemainValue.Location = new System.Drawing.Point(374, 542);
            this.labelRemainValue.Name = "labelRemainValue";
            this.labelRemainValue.Size = new System.Drawing.Size(130, 30);
            this.labelRemainValue.TabIndex = 8;
            this.labelRemainValue.Text = "";
            this.labelRemainValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonPayment
            // 
            this.buttonPayment.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonPayment.Location = new System.Drawing.Point(16, 582);
            this.buttonPayment.Name = "buttonPayment";
            this.buttonPayment.Size = new System.Drawing.Size(160, 52);
            this.buttonPayment.TabIndex = 9;
            this.buttonPayment.Text = "결제";
            this.buttonPayment.UseVisualStyleBackColor = true;
            this.buttonPayment.Click += new System.EventHandler(this.buttonPayment_Click);
            // 
            // buttonPrintOrder
            // 
            this.buttonPrintOrder.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonPrintOrder.Location = new System.Drawing.Point(180, 582);
            this.buttonPrintOrder.Name = "buttonPrintOrder";
            this.buttonPrintOrder.Size = new System.Drawing.Size(160, 52);
            this.buttonPrintOrder.TabIndex = 10;
            this.buttonPrintOrder.Text = "주문서 인쇄";
            this.buttonPrintOrder.UseVisualStyleBackColor = true;
            this.buttonPrintOrder.Click += new System.EventHandler(this.buttonPrintOrder_Click);
            // 
            // buttonPrintBill
            // 
            this.buttonPrintBill.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonPrintBill.Location = new System.Drawing.Point(344, 582);
            this.buttonPrintBill.Name = "buttonPrintBill";
            this.buttonPrintBill.Size = new System.Drawing.Size(160, 52);
            this.buttonPrintBill.TabIndex = 11;
            this.buttonPrintBill.Text = "계산서 인쇄";
            this.buttonPrintBill.UseVisualStyleBackColor = true;
            this.buttonPrintBill.Click += new System.EventHandler(this.buttonPrintBill_Click);
            // 
            // buttonComplete
            // 
            this.buttonComplete.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonComplete.Location = new System.Drawing.Point(16, 640);
            this.buttonComplete.Name = "buttonComplete";
            this.buttonComplete.Size = new System.Drawing.Size(160, 52);
            this.buttonComplete.TabIndex = 12;
            this.buttonComplete.Text = "주문 완료";
            this.buttonComplete.UseVisualStyleBackColor = true;
            this.buttonComplete.Click += new System.EventHandler(this.buttonComplete_Click);
            // 
            // buttonCancelOrder
            // 
            this.buttonCancelOrder.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonCancelOrder.Location = new System.Drawing.Point(180, 640);
            this.buttonCancelOrder.Name = "buttonCancelOrder";
            this.buttonCancelOrder.Size = new System.Drawing.Size(160, 52);
            this.buttonCancelOrder.TabIndex = 13;
            this.buttonCancelOrder.Text = "주문 취소";
            this.buttonCancelOrder.UseVisualStyleBackColor = true;
            this.buttonCancelOrder.Click += new System.EventHandler(this.buttonCancelOrder_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClose.Location = new System.Drawing.Point(344, 640);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(160, 52);
            this.buttonClose.TabIndex = 14;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormOrderShopDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 708);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonCancelOrder);
            this.Controls.Add(this.buttonComplete);
            this.Controls.Add(this.buttonPrintBill);
            this.Controls.Add(this.buttonPrintOrder);
            this.Controls.Add(this.buttonPayment);
            this.Controls.Add(this.labelRemainValue);
            this.Controls.Add(this.labelRemain);
            this.Controls.Add(this.labelAmountValue);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.textBoxOrder);
            this.Controls.Add(this.labelTableValue);
            this.Controls.Add(this.labelTable);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderShopDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "매장 주문 상세";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelTable;
        private System.Windows.Forms.Label labelTableValue;
        private System.Windows.Forms.TextBox textBoxOrder;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label labelAmountValue;
        private System.Windows.Forms.Label labelRemain;
        private System.Windows.Forms.Label labelRemainValue;
        private System.Windows.Forms.Button buttonPayment;
        private System.Windows.Forms.Button buttonPrintOrder;
        private System.Windows.Forms.Button buttonPrintBill;
        private System.Windows.Forms.Button buttonComplete;
        private System.Windows.Forms.Button buttonCancelOrder;
        private System.Windows.Forms.Button buttonClose;
    }
}
