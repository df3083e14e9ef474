namespace MELTETIX.ModooPos.App.ui.popup.order
{
    partial class FormShowOrderMateConnect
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
            this.labelOrderNoTitle = new System.Windows.Forms.Label();
            this.labelOrderNo = new System.Windows.Forms.Label();
            this.labelChannelTitle = new System.Windows.Forms.Label();
            this.labelChannel = new System.Windows.Forms.Label();
            this.labelStatusTitle = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelPhoneTitle = new System.Windows.Forms.Label();
            this.labelPhone = new System.Windows.Forms.Label();
            this.labelAddressTitle = new System.Windows.Forms.Label();
            this.labelAddress = new System.Windows.Forms.Label();
            this.labelRequestTitle = new System.Windows.Forms.Label();
            this.labelRequest = new System.Windows.Forms.Label();
            this.textBoxMenu = new System.Windows.Forms.TextBox();
            this.labelAmountTitle = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.buttonCancelOrder = new MELTETIX.Library.UIControls.control.ColorButton();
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
            this.labelTitle.Size = new System.Drawing.Size(560, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "MATE CONNECT 주문";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelOrderNoTitle
            // 
            this.labelOrderNoTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelOrderNoTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelOrderNoTitle.Location = new System.Drawing.Point(20, 66);
            this.labelOrderNoTitle.Name = "labelOrderNoTitle";
            this.labelOrderNoTitle.Size = new System.Drawing.Size(110, 28);
            this.labelOrderNoTitle.TabIndex = 1;
            this.labelOrderNoTitle.Text = "주문번호";
            this.labelOrderNoTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderNo
            // 
            this.labelOrderNo.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelOrderNo.Location = new System.Drawing.Point(130, 66);
            this.labelOrderNo.Name = "labelOrderNo";
            this.labelOrderNo.Size = new System.Drawing.Size(410, 28);
            this.labelOrderNo.TabIndex = 2;
            this.labelOrderNo.Text = "";
            this.labelOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelChannelTitle
            // 
            this.labelChannelTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelChannelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelChannelTitle.Location = new System.Drawing.Point(20, 96);
            this.labelChannelTitle.Name = "labelChannelTitle";
            this.labelChannelTitle.Size = new System.Drawing.Size(110, 28);
            this.labelChannelTitle.TabIndex = 3;
            this.labelChannelTitle.Text = "주문채널";
            this.labelChannelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelChannel
            // 
            this.labelChannel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelChannel.Location = new System.Drawing.Point(130, 96);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(410, 28);
            this.labelChannel.TabIndex = 4;
            this.labelChannel.Text = "";
            this.labelChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStatusTitle
            // 
            this.labelStatusTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelStatusTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelStatusTitle.Location = new System.Drawing.Point(20, 126);
            this.labelStatusTitle.Name = "labelStatusTitle";
            this.labelStatusTitle.Size = new System.Drawing.Size(110, 28);
            this.labelStatusTitle.TabIndex = 5;
            this.labelStatusTitle.Text = "주문상태";
            this.labelStatusTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStatus
            // 
            this.labelStatus.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelStatus.Location = new System.Drawing.Point(130, 126);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(410, 28);
            this.labelStatus.TabIndex = 6;
            this.labelStatus.Text = "";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPhoneTitle
            // 
            this.labelPhoneTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelPhoneTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelPhoneTitle.Location = new System.Drawing.Point(20, 156);
            this.labelPhoneTitle.Name = "labelPhoneTitle";
            this.labelPhoneTitle.Size = new System.Drawing.Size(110, 28);
            this.labelPhoneTitle.TabIndex = 7;
            this.labelPhoneTitle.Text = "연락처";
            this.labelPhoneTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPhone
            // 
            this.labelPhone.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelPhone.Location = new System.Drawing.Point(130, 156);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(410, 28);
            this.labelPhone.TabIndex = 8;
            this.labelPhone.Text = "";
            this.labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAddressTitle
            // 
            this.labelAddressTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelAddressTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelAddressTitle.Location = new System.Drawing.Point(20, 186);
            this.labelAddressTitle.Name = "labelAddressTitle";
            this.labelAddressTitle.Size = new System.Drawing.Size(110, 28);
            this.labelAddressTitle.TabIndex = 9;
            this.labelAddressTitle.Text = "주소";
            this.labelAddressTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAddress
            // 
            this.labelAddress.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelAddress.Location = new System.Drawing.Point(130, 186);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(410, 48);
            this.labelAddress.TabIndex = 10;
            this.labelAddress.Text = "";
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelRequestTitle
            // 
            this.labelRequestTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelRequestTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelRequestTitle.Location = new System.Drawing.Point(20, 236);
            this.labelRequestTitle.Name = "labelRequestTitle";
            this.labelRequestTitle.Size = new System.Drawing.Size(110, 28);
            this.labelRequestTitle.TabIndex = 11;
            this.labelRequestTitle.Text = "요청사항";
            this.labelRequestTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRequest
            // 
            this.labelRequest.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelRequest.Location = new System.Drawing.Point(130, 236);
            this.labelRequest.Name = "labelRequest";
            this.labelRequest.Size = new System.Drawing.Size(410, 48);
            this.labelRequest.TabIndex = 12;
            this.labelRequest.Text = "";
            this.labelRequest.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // textBoxMenu
            // 
            this.textBoxMenu.BackColor = System.Drawing.Color.White;
            this.textBoxMenu.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.textBoxMenu.Location = new System.Drawing.Point(20, 290);
            this.textBoxMenu.Multiline = true;
            this.textBoxMenu.Name = "textBoxMenu";
            this.textBoxMenu.ReadOnly = true;
            this.textBoxMenu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMenu.Size = new System.Drawing.Size(520, 170);
            this.textBoxMenu.TabIndex = 13;
            // 
            // labelAmountTitle
            // 
            this.labelAmountTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelAmountTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelAmountTitle.Location = new System.Drawing.Point(20, 470);
            this.labelAmountTitle.Name = "labelAmountTitle";
            this.labelAmountTitle.Size = new System.Drawing.Size(110, 28);
            this.labelAmountTitle.TabIndex = 14;
            this.labelAmountTitle.Text = "결제금액";
            this.labelAmountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAmount
            // 
            this.labelAmount.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelAmount.Location = new System.Drawing.Point(130, 470);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(410, 28);
            this.labelAmount.TabIndex = 15;
            this.labelAmount.Text = "";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonCancelOrder
            // 
            this.buttonCancelOrder.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancelOrder.Location = new System.Drawing.Point(20, 524);
            this.buttonCancelOrder.Name = "buttonCancelOrder";
            this.buttonCancelOrder.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonCancelOrder.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonCancelOrder.Size = new System.Drawing.Size(254, 56);
            this.buttonCancelOrder.TabIndex = 16;
            this.buttonCancelOrder.Text = "주문 취소";
            this.buttonCancelOrder.UseVisualStyleBackColor = false;
            this.buttonCancelOrder.Click += new System.EventHandler(this.buttonCancelOrder_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(286, 524);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonClose.NormalTextColor = System.Drawing.Color.White;
            this.buttonClose.Size = new System.Drawing.Size(254, 56);
            this.buttonClose.TabIndex = 17;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormShowOrderMateConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 600);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonCancelOrder);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.labelAmountTitle);
            this.Controls.Add(this.textBoxMenu);
            this.Controls.Add(this.labelRequest);
            this.Controls.Add(this.labelRequestTitle);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.labelAddressTitle);
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.labelPhoneTitle);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelStatusTitle);
            this.Controls.Add(this.labelChannel);
            this.Controls.Add(this.labelChannelTitle);
            this.Controls.Add(this.labelOrderNo);
            this.Controls.Add(this.labelOrderNoTitle);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormShowOrderMateConnect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MATE CONNECT 주문";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelOrderNoTitle;
        private System.Windows.Forms.Label labelOrderNo;
        private System.Windows.Forms.Label labelChannelTitle;
        private System.Windows.Forms.Label labelChannel;
        private System.Windows.Forms.Label labelStatusTitle;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelPhoneTitle;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.Label labelAddressTitle;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Label labelRequestTitle;
        private System.Windows.Forms.Label labelRequest;
        private System.Windows.Forms.TextBox textBoxMenu;
        private System.Windows.Forms.Label labelAmountTitle;
        private System.Windows.Forms.Label labelAmount;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancelOrder;
        private MELTETIX.Library.UIControls.control.ColorButton buttonClose;
    }
}
