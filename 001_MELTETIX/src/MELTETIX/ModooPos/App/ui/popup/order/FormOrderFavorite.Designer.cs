namespace MELTETIX.ModooPos.App.ui.popup.order
{
    partial class FormOrderFavorite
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
            this.listViewFavorite = new System.Windows.Forms.ListView();
            this.columnHeaderRank = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGoods = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderQuantity = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAmount = new System.Windows.Forms.ColumnHeader();
            this.labelEmpty = new System.Windows.Forms.Label();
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
            this.panelTitle.Size = new System.Drawing.Size(580, 48);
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
            this.labelTitle.Size = new System.Drawing.Size(580, 48);
            this.labelTitle.Text = "자주 주문한 메뉴";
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
            this.labelPhoneValue.Size = new System.Drawing.Size(420, 30);
            this.labelPhoneValue.Text = "";
            this.labelPhoneValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPhoneValue.TabIndex = 3;
            // 
            // listViewFavorite
            // 
            this.listViewFavorite.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderRank,
            this.columnHeaderGoods,
            this.columnHeaderQuantity,
            this.columnHeaderAmount});
            this.listViewFavorite.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.listViewFavorite.FullRowSelect = true;
            this.listViewFavorite.GridLines = true;
            this.listViewFavorite.HideSelection = false;
            this.listViewFavorite.Location = new System.Drawing.Point(20, 94);
            this.listViewFavorite.Name = "listViewFavorite";
            this.listViewFavorite.MultiSelect = false;
            this.listViewFavorite.Size = new System.Drawing.Size(540, 320);
            this.listViewFavorite.View = System.Windows.Forms.View.Details;
            this.listViewFavorite.TabIndex = 4;
            // 
            // columnHeaderRank
            // 
            this.columnHeaderRank.Text = "순위";
            this.columnHeaderRank.Width = 50;
            // 
            // columnHeaderGoods
            // 
            this.columnHeaderGoods.Text = "메뉴";
            this.columnHeaderGoods.Width = 250;
            // 
            // columnHeaderQuantity
            // 
            this.columnHeaderQuantity.Text = "수량";
            this.columnHeaderQuantity.Width = 100;
            // 
            // columnHeaderAmount
            // 
            this.columnHeaderAmount.Text = "금액";
            this.columnHeaderAmount.Width = 130;
            // 
            // labelEmpty
            // 
            this.labelEmpty.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelEmpty.Location = new System.Drawing.Point(20, 220);
            this.labelEmpty.Name = "labelEmpty";
            this.labelEmpty.Size = new System.Drawing.Size(540, 40);
            this.labelEmpty.Text = "자주 주문한 메뉴가 없습니다.";
            this.labelEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEmpty.Visible = false;
            this.labelEmpty.TabIndex = 5;
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClose.Location = new System.Drawing.Point(210, 428);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(160, 52);
            this.buttonClose.Text = "닫기";
            this.buttonClose.TabIndex = 6;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormOrderFavorite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(580, 496);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelEmpty);
            this.Controls.Add(this.listViewFavorite);
            this.Controls.Add(this.labelPhoneValue);
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderFavorite";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "자주 주문한 메뉴";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.Label labelPhoneValue;
        private System.Windows.Forms.ListView listViewFavorite;
        private System.Windows.Forms.ColumnHeader columnHeaderRank;
        private System.Windows.Forms.ColumnHeader columnHeaderGoods;
        private System.Windows.Forms.ColumnHeader columnHeaderQuantity;
        private System.Windows.Forms.ColumnHeader columnHeaderAmount;
        private System.Windows.Forms.Label labelEmpty;
        private System.Windows.Forms.Button buttonClose;
    }
}
