namespace MELTETIX.ModooPos.App.ui.popup.order
{
    partial class FormNorOrderConfirm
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
            this.labelOrderTypeTitle = new System.Windows.Forms.Label();
            this.labelOrderType = new System.Windows.Forms.Label();
            this.labelPhoneTitle = new System.Windows.Forms.Label();
            this.labelPhone = new System.Windows.Forms.Label();
            this.labelAddressTitle = new System.Windows.Forms.Label();
            this.labelAddress = new System.Windows.Forms.Label();
            this.labelRequestTitle = new System.Windows.Forms.Label();
            this.labelRequest = new System.Windows.Forms.Label();
            this.listViewMenu = new System.Windows.Forms.ListView();
            this.columnHeaderMenu = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderQuantity = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAmount = new System.Windows.Forms.ColumnHeader();
            this.labelAmountTitle = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.buttonReject = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonAccept = new MELTETIX.Library.UIControls.control.ColorButton();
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
            this.labelTitle.Text = "연동 주문 접수";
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
            // labelOrderTypeTitle
            // 
            this.labelOrderTypeTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelOrderTypeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelOrderTypeTitle.Location = new System.Drawing.Point(20, 96);
            this.labelOrderTypeTitle.Name = "labelOrderTypeTitle";
            this.labelOrderTypeTitle.Size = new System.Drawing.Size(110, 28);
            this.labelOrderTypeTitle.TabIndex = 3;
            this.labelOrderTypeTitle.Text = "주문유형";
            this.labelOrderTypeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrderType
            // 
            this.labelOrderType.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelOrderType.Location = new System.Drawing.Point(130, 96);
            this.labelOrderType.Name = "labelOrderType";
            this.labelOrderType.Size = new System.Drawing.Size(410, 28);
            this.labelOrderType.TabIndex = 4;
            this.labelOrderType.Text = "";
            this.labelOrderType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPhoneTitle
            // 
            this.labelPhoneTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelPhoneTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelPhoneTitle.Location = new System.Drawing.Point(20, 126);
            this.labelPhoneTitle.Name = "labelPhoneTitle";
            this.labelPhoneTitle.Size = new System.Drawing.Size(110, 28);
            this.labelPhoneTitle.TabIndex = 5;
            this.labelPhoneTitle.Text = "연락처";
            this.labelPhoneTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPhone
            // 
            this.labelPhone.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelPhone.Location = new System.Drawing.Point(130, 126);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(410, 28);
            this.labelPhone.TabIndex = 6;
            this.labelPhone.Text = "";
            this.labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAddressTitle
            // 
            this.labelAddressTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelAddressTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelAddressTitle.Location = new System.Drawing.Point(20, 156);
            this.labelAddressTitle.Name = "labelAddressTitle";
            this.labelAddressTitle.Size = new System.Drawing.Size(110, 28);
            this.labelAddressTitle.TabIndex = 7;
            this.labelAddressTitle.Text = "주소";
            this.labelAddressTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAddress
            // 
            this.labelAddress.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelAddress.Location = new System.Drawing.Point(130, 156);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(410, 48);
            this.labelAddress.TabIndex = 8;
            this.labelAddress.Text = "";
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelRequestTitle
            // 
            this.labelRequestTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelRequestTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelRequestTitle.Location = new System.Drawing.Point(20, 206);
            this.labelRequestTitle.Name = "labelRequestTitle";
            this.labelRequestTitle.Size = new System.Drawing.Size(110, 28);
            this.labelRequestTitle.TabIndex = 9;
            this.labelRequestTitle.Text = "요청사항";
            this.labelRequestTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRequest
            // 
            this.labelRequest.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelRequest.Location = new System.Drawing.Point(130, 206);
            this.labelRequest.Name = "labelRequest";
            this.labelRequest.Size = new System.Drawing.Size(410, 48);
            this.labelRequest.TabIndex = 10;
            this.labelRequest.Text = "";
            this.labelRequest.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // listViewMenu
            // 
            this.listViewMenu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderMenu,
            this.columnHeaderQuantity,
            this.columnHeaderAmount});
            this.listViewMenu.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.listViewMenu.FullRowSelect = true;
            this.listViewMenu.GridLines = true;
            this.listViewMenu.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewMenu.Location = new System.Drawing.Point(20, 260);
            this.listViewMenu.Name = "listViewMenu";
            this.listViewMenu.Size = new System.Drawing.Size(520, 200);
            this.listViewMenu.TabIndex = 11;
            this.listViewMenu.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderMenu
            // 
            this.columnHeaderMenu.Text = "메뉴";
            this.columnHeaderMenu.Width = 300;
            // 
            // columnHeaderQuantity
            // 
            this.columnHeaderQuantity.Text = "수량";
            this.columnHeaderQuantity.Width = 70;
            this.columnHeaderQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderAmount
            // 
            this.columnHeaderAmount.Text = "금액";
            this.columnHeaderAmount.Width = 126;
            this.columnHeaderAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelAmountTitle
            // 
            this.labelAmountTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelAmountTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelAmountTitle.Location = new System.Drawing.Point(20, 470);
            this.labelAmountTitle.Name = "labelAmountTitle";
            this.labelAmountTitle.Size = new System.Drawing.Size(110, 28);
            this.labelAmountTitle.TabIndex = 12;
            this.labelAmountTitle.Text = "주문금액";
            this.labelAmountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAmount
            // 
            this.labelAmount.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelAmount.Location = new System.Drawing.Point(130, 470);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(410, 28);
            this.labelAmount.TabIndex = 13;
            this.labelAmount.Text = "";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonReject
            // 
            this.buttonReject.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonReject.Location = new System.Drawing.Point(20, 524);
            this.buttonReject.Name = "buttonReject";
            this.buttonReject.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonReject.NormalTextColor = System.Drawing.Color.White;
            this.buttonReject.Size = new System.Drawing.Size(254, 56);
            this.buttonReject.TabIndex = 14;
            this.buttonReject.Text = "거부";
            this.buttonReject.UseVisualStyleBackColor = false;
            this.buttonReject.Click += new System.EventHandler(this.buttonReject_Click);
            // 
            // buttonAccept
            // 
            this.buttonAccept.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonAccept.Location = new System.Drawing.Point(286, 524);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonAccept.NormalTextColor = System.Drawing.Color.White;
            this.buttonAccept.Size = new System.Drawing.Size(254, 56);
            this.buttonAccept.TabIndex = 15;
            this.buttonAccept.Text = "접수";
            this.buttonAccept.UseVisualStyleBackColor = false;
            this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
            // 
            // FormNorOrderConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 600);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonReject);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.labelAmountTitle);
            this.Controls.Add(this.listViewMenu);
            this.Controls.Add(this.labelRequest);
            this.Controls.Add(this.labelRequestTitle);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.labelAddressTitle);
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.labelPhoneTitle);
            this.Controls.Add(this.labelOrderType);
            this.Controls.Add(this.labelOrderTypeTitle);
            this.Controls.Add(this.labelOrderNo);
            this.Controls.Add(this.labelOrderNoTitle);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormNorOrderConfirm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "연동 주문 접수";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelOrderNoTitle;
        private System.Windows.Forms.Label labelOrderNo;
        private System.Windows.Forms.Label labelOrderTypeTitle;
        private System.Windows.Forms.Label labelOrderType;
        private System.Windows.Forms.Label labelPhoneTitle;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.Label labelAddressTitle;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Label labelRequestTitle;
        private System.Windows.Forms.Label labelRequest;
        private System.Windows.Forms.ListView listViewMenu;
        private System.Windows.Forms.ColumnHeader columnHeaderMenu;
        private System.Windows.Forms.ColumnHeader columnHeaderQuantity;
        private System.Windows.Forms.ColumnHeader columnHeaderAmount;
        private System.Windows.Forms.Label labelAmountTitle;
        private System.Windows.Forms.Label labelAmount;
        private MELTETIX.Library.UIControls.control.ColorButton buttonReject;
        private MELTETIX.Library.UIControls.control.ColorButton buttonAccept;
    }
}
