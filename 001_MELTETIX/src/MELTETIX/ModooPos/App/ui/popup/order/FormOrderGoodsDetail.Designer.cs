namespace MELTETIX.ModooPos.App.ui.popup.order
{
    partial class FormOrderGoodsDetail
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
            this.labelGoodsName = new System.Windows.Forms.Label();
            this.labelPrice = new System.Windows.Forms.Label();
            this.labelPriceValue = new System.Windows.Forms.Label();
            this.labelQuantity = new System.Windows.Forms.Label();
            this.buttonDecrease = new System.Windows.Forms.Button();
            this.labelQuantityValue = new System.Windows.Forms.Label();
            this.buttonIncrease = new System.Windows.Forms.Button();
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelAmountValue = new System.Windows.Forms.Label();
            this.listViewOption = new System.Windows.Forms.ListView();
            this.columnHeaderOption = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOptionQuantity = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOptionAmount = new System.Windows.Forms.ColumnHeader();
            this.labelMemo = new System.Windows.Forms.Label();
            this.textBoxMemo = new System.Windows.Forms.TextBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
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
            this.labelTitle.Text = "주문 상품";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelGoodsName
            // 
            this.labelGoodsName.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelGoodsName.Location = new System.Drawing.Point(20, 58);
            this.labelGoodsName.Name = "labelGoodsName";
            this.labelGoodsName.Size = new System.Drawing.Size(440, 34);
            this.labelGoodsName.Text = "";
            this.labelGoodsName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGoodsName.TabIndex = 2;
            // 
            // labelPrice
            // 
            this.labelPrice.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPrice.Location = new System.Drawing.Point(20, 96);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(120, 30);
            this.labelPrice.Text = "가격";
            this.labelPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPrice.TabIndex = 3;
            // 
            // labelPriceValue
            // 
            this.labelPriceValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPriceValue.Location = new System.Drawing.Point(140, 96);
            this.labelPriceValue.Name = "labelPriceValue";
            this.labelPriceValue.Size = new System.Drawing.Size(320, 30);
            this.labelPriceValue.Text = "";
            this.labelPriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPriceValue.TabIndex = 4;
            // 
            // labelQuantity
            // 
            this.labelQuantity.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelQuantity.Location = new System.Drawing.Point(20, 134);
            this.labelQuantity.Name = "labelQuantity";
            this.labelQuantity.Size = new System.Drawing.Size(120, 44);
            this.labelQuantity.Text = "수량";
            this.labelQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelQuantity.TabIndex = 5;
            // 
            // buttonDecrease
            // 
            this.buttonDecrease.Font = new System.Drawing.Font("맑은 고딕", 16F, System.Drawing.FontStyle.Bold);
            this.buttonDecrease.Location = new System.Drawing.Point(180, 134);
            this.buttonDecrease.Name = "buttonDecrease";
            this.buttonDecrease.Size = new System.Drawing.Size(60, 44);
            this.buttonDecrease.Text = "-";
            this.buttonDecrease.TabIndex = 6;
            this.buttonDecrease.UseVisualStyleBackColor = true;
            this.buttonDecrease.Click += new System.EventHandler(this.buttonDecrease_Click);
            // 
            // labelQuantityValue
            // 
            this.labelQuantityValue.Font = new System.Drawing.Font("맑은 고딕", 16F, System.Drawing.FontStyle.Bold);
            this.labelQuantityValue.Location = new System.Drawing.Point(244, 134);
            this.labelQuantityValue.Name = "labelQuantityValue";
            this.labelQuantityValue.Size = new System.Drawing.Size(90, 44);
            this.labelQuantityValue.Text = "";
            this.labelQuantityValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelQuantityValue.TabIndex = 7;
            // 
            // buttonIncrease
            // 
            this.buttonIncrease.Font = new System.Drawing.Font("맑은 고딕", 16F, System.Drawing.FontStyle.Bold);
            this.buttonIncrease.Location = new System.Drawing.Point(340, 134);
            this.buttonIncrease.Name = "buttonIncrease";
            this.buttonIncrease.Size = new System.Drawing.Size(60, 44);
            this.buttonIncrease.Text = "+";
            this.buttonIncrease.TabIndex = 8;
            this.buttonIncrease.UseVisualStyleBackColor = true;
            this.buttonIncrease.Click += new System.EventHandler(this.buttonIncrease_Click);
            // 
            // labelAmount
            // 
            this.labelAmount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAmount.Location = new System.Drawing.Point(20, 184);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(120, 30);
            this.labelAmount.Text = "금액";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAmount.TabIndex = 9;
            // 
            // labelAmountValue
            // 
            this.labelAmountValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelAmountValue.Location = new System.Drawing.Point(140, 184);
            this.labelAmountValue.Name = "labelAmountValue";
            this.labelAmountValue.Size = new System.Drawing.Size(320, 30);
            this.labelAmountValue.Text = "";
            this.labelAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelAmountValue.TabIndex = 10;
            // 
            // listViewOption
            // 
            this.listViewOption.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderOption,
            this.columnHeaderOptionQuantity,
            this.columnHeaderOptionAmount});
            this.listViewOption.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.listViewOption.FullRowSelect = true;
            this.listViewOption.GridLines = true;
            this.listViewOption.HideSelection = false;
            this.listViewOption.Location = new System.Drawing.Point(20, 222);
            this.listViewOption.Name = "listViewOption";
            this.listViewOption.MultiSelect = false;
            this.listViewOption.Size = new System.Drawing.Size(440, 150);
            this.listViewOption.View = System.Windows.Forms.View.Details;
            this.listViewOption.TabIndex = 11;
            // 
            // columnHeaderOption
            // 
            this.columnHeaderOption.Text = "옵션";
            this.columnHeaderOption.Width = 260;
            // 
            // columnHeaderOptionQuantity
            // 
            this.columnHeaderOptionQuantity.Text = "수량";
            this.columnHeaderOptionQuantity.Width = 70;
            // 
            // columnHeaderOptionAmount
            // 
            this.columnHeaderOptionAmount.Text = "금액";
            this.columnHeaderOptionAmount.Width = 100;
            // 
            // labelMemo
            // 
            this.labelMemo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelMemo.Location = new System.Drawing.Point(20, 380);
            this.labelMemo.Name = "labelMemo";
            this.labelMemo.Size = new System.Drawing.Size(120, 30);
            this.labelMemo.Text = "메모";
            this.labelMemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMemo.TabIndex = 12;
            // 
            // textBoxMemo
            // 
            this.textBoxMemo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxMemo.Location = new System.Drawing.Point(140, 380);
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.Size = new System.Drawing.Size(320, 30);
            this.textBoxMemo.TabIndex = 13;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(80)))), ((int)(((byte)(60)))));
            this.buttonDelete.Location = new System.Drawing.Point(20, 428);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(130, 56);
            this.buttonDelete.Text = "삭제";
            this.buttonDelete.TabIndex = 14;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(170, 428);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(140, 56);
            this.buttonOk.Text = "확인";
            this.buttonOk.TabIndex = 15;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonCancel.Location = new System.Drawing.Point(320, 428);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(140, 56);
            this.buttonCancel.Text = "취소";
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormOrderGoodsDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 502);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.textBoxMemo);
            this.Controls.Add(this.labelMemo);
            this.Controls.Add(this.listViewOption);
            this.Controls.Add(this.labelAmountValue);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.buttonIncrease);
            this.Controls.Add(this.labelQuantityValue);
            this.Controls.Add(this.buttonDecrease);
            this.Controls.Add(this.labelQuantity);
            this.Controls.Add(this.labelPriceValue);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.labelGoodsName);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderGoodsDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "주문 상품";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelGoodsName;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.Label labelPriceValue;
        private System.Windows.Forms.Label labelQuantity;
        private System.Windows.Forms.Button buttonDecrease;
        private System.Windows.Forms.Label labelQuantityValue;
        private System.Windows.Forms.Button buttonIncrease;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label labelAmountValue;
        private System.Windows.Forms.ListView listViewOption;
        private System.Windows.Forms.ColumnHeader columnHeaderOption;
        private System.Windows.Forms.ColumnHeader columnHeaderOptionQuantity;
        private System.Windows.Forms.ColumnHeader columnHeaderOptionAmount;
        private System.Windows.Forms.Label labelMemo;
        private System.Windows.Forms.TextBox textBoxMemo;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
