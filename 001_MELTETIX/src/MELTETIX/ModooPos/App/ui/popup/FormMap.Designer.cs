namespace MELTETIX.ModooPos.App.ui.popup
{
    partial class FormMap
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
            this.listViewOrder = new System.Windows.Forms.ListView();
            this.columnHeaderOrderNo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAddress = new System.Windows.Forms.ColumnHeader();
            this.webBrowserMap = new System.Windows.Forms.WebBrowser();
            this.pictureBoxMap = new System.Windows.Forms.PictureBox();
            this.labelNotSupport = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(75)))), ((int)(((byte)(106)))));
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1000, 48);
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
            this.labelTitle.Size = new System.Drawing.Size(1000, 48);
            this.labelTitle.Text = "지도";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // listViewOrder
            // 
            this.listViewOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderOrderNo,
            this.columnHeaderAddress});
            this.listViewOrder.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.listViewOrder.FullRowSelect = true;
            this.listViewOrder.GridLines = true;
            this.listViewOrder.HideSelection = false;
            this.listViewOrder.Location = new System.Drawing.Point(10, 58);
            this.listViewOrder.Name = "listViewOrder";
            this.listViewOrder.MultiSelect = false;
            this.listViewOrder.Size = new System.Drawing.Size(260, 580);
            this.listViewOrder.View = System.Windows.Forms.View.Details;
            this.listViewOrder.TabIndex = 2;
            // 
            // columnHeaderOrderNo
            // 
            this.columnHeaderOrderNo.Text = "주문번호";
            this.columnHeaderOrderNo.Width = 100;
            // 
            // columnHeaderAddress
            // 
            this.columnHeaderAddress.Text = "주소";
            this.columnHeaderAddress.Width = 155;
            // 
            // webBrowserMap
            // 
            this.webBrowserMap.Location = new System.Drawing.Point(280, 58);
            this.webBrowserMap.Name = "webBrowserMap";
            this.webBrowserMap.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserMap.Size = new System.Drawing.Size(710, 580);
            this.webBrowserMap.TabIndex = 3;
            // 
            // pictureBoxMap
            // 
            this.pictureBoxMap.Location = new System.Drawing.Point(280, 58);
            this.pictureBoxMap.Name = "pictureBoxMap";
            this.pictureBoxMap.Size = new System.Drawing.Size(710, 580);
            this.pictureBoxMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMap.TabStop = false;
            this.pictureBoxMap.Visible = false;
            // 
            // labelNotSupport
            // 
            this.labelNotSupport.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelNotSupport.Location = new System.Drawing.Point(280, 300);
            this.labelNotSupport.Name = "labelNotSupport";
            this.labelNotSupport.Size = new System.Drawing.Size(710, 60);
            this.labelNotSupport.Text = "지도를 표시 할 수 없습니다.";
            this.labelNotSupport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNotSupport.Visible = false;
            this.labelNotSupport.TabIndex = 4;
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClose.Location = new System.Drawing.Point(830, 648);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(160, 52);
            this.buttonClose.Text = "닫기";
            this.buttonClose.TabIndex = 5;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 712);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelNotSupport);
            this.Controls.Add(this.webBrowserMap);
            this.Controls.Add(this.pictureBoxMap);
            this.Controls.Add(this.listViewOrder);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMap";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "지도";
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListView listViewOrder;
        private System.Windows.Forms.ColumnHeader columnHeaderOrderNo;
        private System.Windows.Forms.ColumnHeader columnHeaderAddress;
        private System.Windows.Forms.WebBrowser webBrowserMap;
        private System.Windows.Forms.PictureBox pictureBoxMap;
        private System.Windows.Forms.Label labelNotSupport;
        private System.Windows.Forms.Button buttonClose;
    }
}
