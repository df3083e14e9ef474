namespace MELTETIX.ModooPos.App.ui.popup.order
{
    partial class FormOrderHistory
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
            this.labelPhone = new System.Windows.Forms.Label();
            this.labelPhoneValue = new System.Windows.Forms.Label();
            this.listViewOrder = new System.Windows.Forms.ListView();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOrderNo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAmount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPayment = new System.Windows.Forms.ColumnHeader();
            this.listViewGoods = new System.Windows.Forms.ListView();
            this.columnHeaderGoods = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderQuantity = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGoodsAmount = new System.Windows.Forms.ColumnHeader();
            this.labelMemo = new System.Windows.Forms.Label();
            this.labelMemoValue = new System.Windows.Forms.Label();
            this.buttonSelect = new System.Windows.Forms.Button();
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
            this.panelTitle.Size = new System.Drawing.Size(900, 48);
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
            this.labelTitle.Size = new System.Drawing.Size(900, 48);
            this.labelTitle.Text = "지난 주문";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelPhone
            // 
            this.labelPhone.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPhone.Location = new System.Drawing.Point(20, 58);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(120, 30);
            this.labelPhone.Text = "전화번호";
            this.labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPhone.TabIndex = 2;
            // 
            // labelPhoneValue
            // 
            this.labelPhoneValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPhoneValue.Location = new System.Drawing.Point(140, 58);
            this.labelPhoneValue.Name = "labelPhoneValue";
            this.labelPhoneValue.Size = new System.Drawing.Size(340, 30);
            this.labelPhoneValue.Text = "";
            this.labelPhoneValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPhoneValue.TabIndex = 3;
            // 
            // listViewOrder
            // 
            this.listViewOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDate,
            this.columnHeaderOrderNo,
            this.columnHeaderAmount,
            this.columnHeaderPayment});
            this.listViewOrder.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.listViewOrder.FullRowSelect = true;
            this.listViewOrder.GridLines = true;
            this.listViewOrder.HideSelection = false;
            this.listViewOrder.Location = new System.Drawing.Point(20, 94);
            this.listViewOrder.Name = "listViewOrder";
            this.listViewOrder.MultiSelect = false;
            this.listViewOrder.Size = new System.Drawing.Size(460, 400);
            this.listViewOrder.View = System.Windows.Forms.View.Details;
            this.listViewOrder.TabIndex = 4;
            this.listViewOrder.SelectedIndexChanged += new System.EventHandler(this.listViewOrder_SelectedIndexChanged);
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = "주문일시";
            this.columnHeaderDate.Width = 150;
            // 
            // columnHeaderOrderNo
            // 
            this.columnHeaderOrderNo.Text = "주문번호";
            this.columnHeaderOrderNo.Width = 130;
            // 
            // columnHeaderAmount
            // 
            this.columnHeaderAmount.Text = "금액";
            this.columnHeaderAmount.Width = 90;
            // 
            // columnHeaderPayment
            // 
            this.columnHeaderPayment.Text = "결제";
            this.columnHeaderPayment.Width = 80;
            // 
            // listViewGoods
            // 
            this.listViewGoods.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderGoods,
            this.columnHeaderQuantity,
            this.columnHeaderGoodsAmount});
            this.listViewGoods.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.listViewGoods.FullRowSelect = true;
            this.listViewGoods.GridLines = true;
            this.listViewGoods.HideSelection = false;
            this.listViewGoods.Location = new System.Drawing.Point(500, 94);
            this.listViewGoods.Name = "listViewGoods";
            this.listViewGoods.MultiSelect = false;
            this.listViewGoods.Size = new System.Drawing.Size(380, 320);
            this.listViewGoods.View = System.Windows.Forms.View.Details;
            this.listViewGoods.TabIndex = 5;
            // 
            // columnHeaderGoods
            // 
            this.columnHeaderGoods.Text = "메뉴";
            this.columnHeaderGoods.Width = 220;
            // 
            // columnHeaderQuantity
            // 
            this.columnHeaderQuantity.Text = "수량";
            this.columnHeaderQuantity.Width = 60;
            // 
            // columnHeaderGoodsAmount
            // 
            this.columnHeaderGoodsAmount.Text = "금액";
            this.columnHeaderGoodsAmount.Width = 95;
            // 
            // labelMemo
            // 
            this.labelMemo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelMemo.Location = new System.Drawing.Point(500, 424);
            this.labelMemo.Name = "labelMemo";
            this.labelMemo.Size = new System.Drawing.Size(80, 30);
            this.labelMemo.Text = "메모";
            this.labelMemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMemo.TabIndex = 6;
            // 
            // labelMemoValue
            // 
            this.labelMemoValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelMemoValue.Location = new System.Drawing.Point(580, 424);
            this.labelMemoValue.Name = "labelMemoValue";
            this.labelMemoValue.Size = new System.Drawing.Size(300, 70);
            this.labelMemoValue.Text = "";
            this.labelMemoValue.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelMemoValue.TabIndex = 7;
            // 
            // buttonSelect
            // 
            this.buttonSelect.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSelect.Location = new System.Drawing.Point(540, 508);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(180, 56);
            this.buttonSelect.Text = "주문 불러오기";
            this.buttonSelect.TabIndex = 8;
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClose.Location = new System.Drawing.Point(730, 508);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(150, 56);
            this.buttonClose.Text = "닫기";
            this.buttonClose.TabIndex = 9;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormOrderHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 580);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.labelMemoValue);
            this.Controls.Add(this.labelMemo);
            this.Controls.Add(this.listViewGoods);
            this.Controls.Add(this.listViewOrder);
            this.Controls.Add(this.labelPhoneValue);
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderHistory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "지난 주문";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.Label labelPhoneValue;
        private System.Windows.Forms.ListView listViewOrder;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.ColumnHeader columnHeaderOrderNo;
        private System.Windows.Forms.ColumnHeader columnHeaderAmount;
        private System.Windows.Forms.ColumnHeader columnHeaderPayment;
        private System.Windows.Forms.ListView listViewGoods;
        private System.Windows.Forms.ColumnHeader columnHeaderGoods;
        private System.Windows.Forms.ColumnHeader columnHeaderQuantity;
        private System.Windows.Forms.ColumnHeader columnHeaderGoodsAmount;
        private System.Windows.Forms.Label labelMemo;
        private System.Windows.Forms.Label labelMemoValue;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Button buttonClose;
    }
}
