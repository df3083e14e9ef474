namespace MELTETIX.ModooPos.App.ui.order
{
    partial class OrderMenu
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
            this.labelGoodsName = new System.Windows.Forms.Label();
            this.labelPrice = new System.Windows.Forms.Label();
            this.labelPriceValue = new System.Windows.Forms.Label();
            this.labelQuantity = new System.Windows.Forms.Label();
            this.buttonDecrease = new System.Windows.Forms.Button();
            this.labelQuantityValue = new System.Windows.Forms.Label();
            this.buttonIncrease = new System.Windows.Forms.Button();
            this.listViewOption = new System.Windows.Forms.ListView();
            this.columnHeaderOption = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOptionPrice = new System.Windows.Forms.ColumnHeader();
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
            this.labelTitle.Text = "메뉴 다시 주문";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelOrderNo
            // 
            this.labelOrderNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelOrderNo.Location = new System.Drawing.Point(20, 58);
            this.labelOrderNo.Name = "labelOrderNo";
            this.labelOrderNo.Size = new System.Drawing.Size(120, 30);
            this.labelOrderNo.Text = "주문번호";
            this.labelOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelOrderNo.TabIndex = 2;
            // 
            // labelOrderNoValue
            // 
            this.labelOrderNoValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelOrderNoValue.Location = new System.Drawing.Point(140, 58);
            this.labelOrderNoValue.Name = "labelOrderNoValue";
            this.labelOrderNoValue.Size = new System.Drawing.Size(320, 30);
            this.labelOrderNoValue.Text = "";
            this.labelOrderNoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelOrderNoValue.TabIndex = 3;
            // 
            // labelGoodsName
            // 
            this.labelGoodsName.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelGoodsName.Location = new System.Drawing.Point(20, 92);
            this.labelGoodsName.Name = "labelGoodsName";
            this.labelGoodsName.Size = new System.Drawing.Size(440, 34);
            this.labelGoodsName.Text = "";
            this.labelGoodsName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGoodsName.TabIndex = 4;
            // 
            // labelPrice
            // 
            this.labelPrice.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPrice.Location = new System.Drawing.Point(20, 130);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(120, 30);
            this.labelPrice.Text = "가격";
            this.labelPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPrice.TabIndex = 5;
            // 
            // labelPriceValue
            // 
            this.labelPriceValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPriceValue.Location = new System.Drawing.Point(140, 130);
            this.labelPriceValue.Name = "labelPriceValue";
            this.labelPriceValue.Size = new System.Drawing.Size(320, 30);
            this.labelPriceValue.Text = "";
            this.labelPriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPriceValue.TabIndex = 6;
            // 
            // labelQuantity
            // 
            this.labelQuantity.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelQuantity.Location = new System.Drawing.Point(20, 168);
            this.labelQuantity.Name = "labelQuantity";
            this.labelQuantity.Size = new System.Drawing.Size(120, 44);
            this.labelQuantity.Text = "수량";
            this.labelQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelQuantity.TabIndex = 7;
            // 
            // buttonDecrease
            // 
            this.buttonDecrease.Font = new System.Drawing.Font("맑은 고딕", 16F, System.Drawing.FontStyle.Bold);
            this.buttonDecrease.Location = new System.Drawing.Point(180, 168);
            this.buttonDecrease.Name = "buttonDecrease";
            this.buttonDecrease.Size = new System.Drawing.Size(60, 44);
            this.buttonDecrease.Text = "-";
            this.buttonDecrease.TabIndex = 8;
            this.buttonDecrease.UseVisualStyleBackColor = true;
            this.buttonDecrease.Click += new System.EventHandler(this.buttonDecrease_Click);
            // 
            // labelQuantityValue
            // 
            this.labelQuantityValue.Font = new System.Drawing.Font("맑은 고딕", 16F, System.Drawing.FontStyle.Bold);
            this.labelQuantityValue.Location = new System.Drawing.Point(244, 168);
            this.labelQuantityValue.Name = "labelQuantityValue";
            this.labelQuantityValue.Size = new System.Drawing.Size(90, 44);
            this.labelQuantityValue.Text = "";
            this.labelQuantityValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelQuantityValue.TabIndex = 9;
            // 
            // buttonIncrease
            // 
            this.buttonIncrease.Font = new System.Drawing.Font("맑은 고딕", 16F, System.Drawing.FontStyle.Bold);
            this.buttonIncrease.Location = new System.Drawing.Point(340, 168);
            this.buttonIncrease.Name = "buttonIncrease";
            this.buttonIncrease.Size = new System.Drawing.Size(60, 44);
            this.buttonIncrease.Text = "+";
            this.buttonIncrease.TabIndex = 10;
            this.buttonIncrease.UseVisualStyleBackColor = true;
            this.buttonIncrease.Click += new System.EventHandler(this.buttonIncrease_Click);
            // 
            // listViewOption
            // 
            this.listViewOption.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderOption,
            this.columnHeaderOptionPrice});
            this.listViewOption.CheckBoxes = true;
            this.listViewOption.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.listViewOption.FullRowSelect = true;
            this.listViewOption.GridLines = true;
            this.listViewOption.HideSelection = false;
            this.listViewOption.Location = new System.Drawing.Point(20, 222);
            this.listViewOption.Name = "listViewOption";
            this.listViewOption.MultiSelect = false;
            this.listViewOption.Size = new System.Drawing.Size(440, 180);
            this.listViewOption.View = System.Windows.Forms.View.Details;
            this.listViewOption.TabIndex = 11;
            // 
            // columnHeaderOption
            // 
            this.columnHeaderOption.Text = "옵션";
            this.columnHeaderOption.Width = 300;
            // 
            // columnHeaderOptionPrice
            // 
            this.columnHeaderOptionPrice.Text = "가격";
            this.columnHeaderOptionPrice.Width = 130;
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(90, 420);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(140, 56);
            this.buttonOk.Text = "확인";
            this.buttonOk.TabIndex = 12;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonCancel.Location = new System.Drawing.Point(250, 420);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(140, 56);
            this.buttonCancel.Text = "취소";
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // OrderMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 494);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.listViewOption);
            this.Controls.Add(this.buttonIncrease);
            this.Controls.Add(this.labelQuantityValue);
            this.Controls.Add(this.buttonDecrease);
            this.Controls.Add(this.labelQuantity);
            this.Controls.Add(this.labelPriceValue);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.labelGoodsName);
            this.Controls.Add(this.labelOrderNoValue);
            this.Controls.Add(this.labelOrderNo);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OrderMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "메뉴 다시 주문";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelOrderNo;
        private System.Windows.Forms.Label labelOrderNoValue;
        private System.Windows.Forms.Label labelGoodsName;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.Label labelPriceValue;
        private System.Windows.Forms.Label labelQuantity;
        private System.Windows.Forms.Button buttonDecrease;
        private System.Windows.Forms.Label labelQuantityValue;
        private System.Windows.Forms.Button buttonIncrease;
        private System.Windows.Forms.ListView listViewOption;
        private System.Windows.Forms.ColumnHeader columnHeaderOption;
        private System.Windows.Forms.ColumnHeader columnHeaderOptionPrice;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
