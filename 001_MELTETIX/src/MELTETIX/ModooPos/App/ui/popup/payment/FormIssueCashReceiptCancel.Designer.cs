namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    partial class FormIssueCashReceiptCancel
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
            this.labelGuide = new System.Windows.Forms.Label();
            this.labelOrderNo = new System.Windows.Forms.Label();
            this.labelOrderNoValue = new System.Windows.Forms.Label();
            this.labelApprovalNo = new System.Windows.Forms.Label();
            this.labelApprovalNoValue = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelAmountValue = new System.Windows.Forms.Label();
            this.labelDeal = new System.Windows.Forms.Label();
            this.labelDealValue = new System.Windows.Forms.Label();
            this.labelIdNo = new System.Windows.Forms.Label();
            this.labelIdNoValue = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelDateValue = new System.Windows.Forms.Label();
            this.buttonCancelReceipt = new System.Windows.Forms.Button();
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
            this.panelTitle.Size = new System.Drawing.Size(480, 48);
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
            this.labelTitle.Size = new System.Drawing.Size(480, 48);
            this.labelTitle.Text = "현금영수증 취소";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelGuide
            // 
            this.labelGuide.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.labelGuide.Location = new System.Drawing.Point(20, 60);
            this.labelGuide.Name = "labelGuide";
            this.labelGuide.Size = new System.Drawing.Size(440, 30);
            this.labelGuide.Text = "현금영수증을 먼저 취소해야 결제를 취소 할 수 있습니다.";
            this.labelGuide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGuide.TabIndex = 2;
            // 
            // labelOrderNo
            // 
            this.labelOrderNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelOrderNo.Location = new System.Drawing.Point(20, 100);
            this.labelOrderNo.Name = "labelOrderNo";
            this.labelOrderNo.Size = new System.Drawing.Size(130, 30);
            this.labelOrderNo.Text = "주문번호";
            this.labelOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelOrderNo.TabIndex = 3;
            // 
            // labelOrderNoValue
            // 
            this.labelOrderNoValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelOrderNoValue.Location = new System.Drawing.Point(160, 100);
            this.labelOrderNoValue.Name = "labelOrderNoValue";
            this.labelOrderNoValue.Size = new System.Drawing.Size(300, 30);
            this.labelOrderNoValue.Text = "";
            this.labelOrderNoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelOrderNoValue.TabIndex = 4;
            // 
            // labelApprovalNo
            // 
            this.labelApprovalNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelApprovalNo.Location = new System.Drawing.Point(20, 136);
            this.labelApprovalNo.Name = "labelApprovalNo";
            this.labelApprovalNo.Size = new System.Drawing.Size(130, 30);
            this.labelApprovalNo.Text = "승인번호";
            this.labelApprovalNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelApprovalNo.TabIndex = 5;
            // 
            // labelApprovalNoValue
            // 
            this.labelApprovalNoValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelApprovalNoValue.Location = new System.Drawing.Point(160, 136);
            this.labelApprovalNoValue.Name = "labelApprovalNoValue";
            this.labelApprovalNoValue.Size = new System.Drawing.Size(300, 30);
            this.labelApprovalNoValue.Text = "";
            this.labelApprovalNoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelApprovalNoValue.TabIndex = 6;
            // 
            // labelAmount
            // 
            this.labelAmount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAmount.Location = new System.Drawing.Point(20, 172);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(130, 30);
            this.labelAmount.Text = "금액";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAmount.TabIndex = 7;
            // 
            // labelAmountValue
            // 
            this.labelAmountValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAmountValue.Location = new System.Drawing.Point(160, 172);
            this.labelAmountValue.Name = "labelAmountValue";
            this.labelAmountValue.Size = new System.Drawing.Size(300, 30);
            this.labelAmountValue.Text = "";
            this.labelAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelAmountValue.TabIndex = 8;
            // 
            // labelDeal
            // 
            this.labelDeal.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelDeal.Location = new System.Drawing.Point(20, 208);
            this.labelDeal.Name = "labelDeal";
            this.labelDeal.Size = new System.Drawing.Size(130, 30);
            this.labelDeal.Text = "거래구분";
            this.labelDeal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeal.TabIndex = 9;
            // 
            // labelDealValue
            // 
            this.labelDealValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelDealValue.Location = new System.Drawing.Point(160, 208);
            this.labelDealValue.Name = "labelDealValue";
            this.labelDealValue.Size = new System.Drawing.Size(300, 30);
            this.labelDealValue.Text = "";
            this.labelDealValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDealValue.TabIndex = 10;
            // 
            // labelIdNo
            // 
            this.labelIdNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelIdNo.Location = new System.Drawing.Point(20, 244);
            this.labelIdNo.Name = "labelIdNo";
            this.labelIdNo.Size = new System.Drawing.Size(130, 30);
            this.labelIdNo.Text = "식별번호";
            this.labelIdNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelIdNo.TabIndex = 11;
            // 
            // labelIdNoValue
            // 
            this.labelIdNoValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelIdNoValue.Location = new System.Drawing.Point(160, 244);
            this.labelIdNoValue.Name = "labelIdNoValue";
            this.labelIdNoValue.Size = new System.Drawing.Size(300, 30);
            this.labelIdNoValue.Text = "";
            this.labelIdNoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelIdNoValue.TabIndex = 12;
            // 
            // labelDate
            // 
            this.labelDate.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelDate.Location = new System.Drawing.Point(20, 280);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(130, 30);
            this.labelDate.Text = "승인일시";
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDate.TabIndex = 13;
            // 
            // labelDateValue
            // 
            this.labelDateValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelDateValue.Location = new System.Drawing.Point(160, 280);
            this.labelDateValue.Name = "labelDateValue";
            this.labelDateValue.Size = new System.Drawing.Size(300, 30);
            this.labelDateValue.Text = "";
            this.labelDateValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDateValue.TabIndex = 14;
            // 
            // buttonCancelReceipt
            // 
            this.buttonCancelReceipt.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonCancelReceipt.Location = new System.Drawing.Point(40, 330);
            this.buttonCancelReceipt.Name = "buttonCancelReceipt";
            this.buttonCancelReceipt.Size = new System.Drawing.Size(200, 60);
            this.buttonCancelReceipt.Text = "현금영수증 취소";
            this.buttonCancelReceipt.TabIndex = 15;
            this.buttonCancelReceipt.UseVisualStyleBackColor = true;
            this.buttonCancelReceipt.Click += new System.EventHandler(this.buttonCancelReceipt_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClose.Location = new System.Drawing.Point(260, 330);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(180, 60);
            this.buttonClose.Text = "닫기";
            this.buttonClose.TabIndex = 16;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormIssueCashReceiptCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 410);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonCancelReceipt);
            this.Controls.Add(this.labelDateValue);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.labelIdNoValue);
            this.Controls.Add(this.labelIdNo);
            this.Controls.Add(this.labelDealValue);
            this.Controls.Add(this.labelDeal);
            this.Controls.Add(this.labelAmountValue);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.labelApprovalNoValue);
            this.Controls.Add(this.labelApprovalNo);
            this.Controls.Add(this.labelOrderNoValue);
            this.Controls.Add(this.labelOrderNo);
            this.Controls.Add(this.labelGuide);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormIssueCashReceiptCancel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "현금영수증 취소";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelGuide;
        private System.Windows.Forms.Label labelOrderNo;
        private System.Windows.Forms.Label labelOrderNoValue;
        private System.Windows.Forms.Label labelApprovalNo;
        private System.Windows.Forms.Label labelApprovalNoValue;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label labelAmountValue;
        private System.Windows.Forms.Label labelDeal;
        private System.Windows.Forms.Label labelDealValue;
        private System.Windows.Forms.Label labelIdNo;
        private System.Windows.Forms.Label labelIdNoValue;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelDateValue;
        private System.Windows.Forms.Button buttonCancelReceipt;
        private System.Windows.Forms.Button buttonClose;
    }
}
