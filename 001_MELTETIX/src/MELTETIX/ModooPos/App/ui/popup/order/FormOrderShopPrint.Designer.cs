namespace MELTETIX.ModooPos.App.ui.popup.order
{
    partial class FormOrderShopPrint
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelOrderNo = new System.Windows.Forms.Label();
            this.labelOrderNoValue = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelAmountValue = new System.Windows.Forms.Label();
            this.buttonOrder = new System.Windows.Forms.Button();
            this.buttonBill = new System.Windows.Forms.Button();
            this.buttonReceipt = new System.Windows.Forms.Button();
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
            this.labelTitle.Text = "주문 인쇄";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelOrderNo
            // 
            this.labelOrderNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelOrderNo.Location = new System.Drawing.Point(20, 60);
            this.labelOrderNo.Name = "labelOrderNo";
            this.labelOrderNo.Size = new System.Drawing.Size(120, 30);
            this.labelOrderNo.Text = "주문번호";
            this.labelOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelOrderNo.TabIndex = 2;
            // 
            // labelOrderNoValue
            // 
            this.labelOrderNoValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelOrderNoValue.Location = new System.Drawing.Point(140, 60);
            this.labelOrderNoValue.Name = "labelOrderNoValue";
            this.labelOrderNoValue.Size = new System.Drawing.Size(260, 30);
            this.labelOrderNoValue.Text = "";
            this.labelOrderNoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelOrderNoValue.TabIndex = 3;
            // 
            // labelAmount
            // 
            this.labelAmount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAmount.Location = new System.Drawing.Point(20, 94);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(120, 30);
            this.labelAmount.Text = "주문 금액";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAmount.TabIndex = 4;
            // 
            // labelAmountValue
            // 
            this.labelAmountValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAmountValue.Location = new System.Drawing.Point(140, 94);
            this.labelAmountValue.Name = "labelAmountValue";
            this.labelAmountValue.Size = new System.Drawing.Size(260, 30);
            this.labelAmountValue.Text = "";
            this.labelAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelAmountValue.TabIndex = 5;
            // 
            // buttonOrder
            // 
            this.buttonOrder.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOrder.Location = new System.Drawing.Point(20, 138);
            this.buttonOrder.Name = "buttonOrder";
            this.buttonOrder.Size = new System.Drawing.Size(380, 56);
            this.buttonOrder.Text = "주문서";
            this.buttonOrder.TabIndex = 6;
            this.buttonOrder.UseVisualStyleBackColor = true;
            this.buttonOrder.Click += new System.EventHandler(this.buttonOrder_Click);
            // 
            // buttonBill
            // 
            this.buttonBill.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonBill.Location = new System.Drawing.Point(20, 200);
            this.buttonBill.Name = "buttonBill";
            this.buttonBill.Size = new System.Drawing.Size(380, 56);
            this.buttonBill.Text = "계산서";
            this.buttonBill.TabIndex = 7;
            this.buttonBill.UseVisualStyleBackColor = true;
            this.buttonBill.Click += new System.EventHandler(this.buttonBill_Click);
            // 
            // buttonReceipt
            // 
            this.buttonReceipt.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonReceipt.Location = new System.Drawing.Point(20, 262);
            this.buttonReceipt.Name = "buttonReceipt";
            this.buttonReceipt.Size = new System.Drawing.Size(380, 56);
            this.buttonReceipt.Text = "영수증";
            this.buttonReceipt.TabIndex = 8;
            this.buttonReceipt.UseVisualStyleBackColor = true;
            this.buttonReceipt.Click += new System.EventHandler(this.buttonReceipt_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClose.Location = new System.Drawing.Point(130, 332);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(160, 52);
            this.buttonClose.Text = "닫기";
            this.buttonClose.TabIndex = 9;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormOrderShopPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 400);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonReceipt);
            this.Controls.Add(this.buttonBill);
            this.Controls.Add(this.buttonOrder);
            this.Controls.Add(this.labelAmountValue);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.labelOrderNoValue);
            this.Controls.Add(this.labelOrderNo);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderShopPrint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "주문 인쇄";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelOrderNo;
        private System.Windows.Forms.Label labelOrderNoValue;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label labelAmountValue;
        private System.Windows.Forms.Button buttonOrder;
        private System.Windows.Forms.Button buttonBill;
        private System.Windows.Forms.Button buttonReceipt;
        private System.Windows.Forms.Button buttonClose;
    }
}
