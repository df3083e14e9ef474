namespace MELTETIX.ModooPos.App.ui.popup
{
    partial class FormDeliveryAgencyShopSelect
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
            this.labelDescription = new System.Windows.Forms.Label();
            this.listViewShop = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPhone = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBranch = new System.Windows.Forms.ColumnHeader();
            this.buttonCancel = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOk = new MELTETIX.Library.UIControls.control.ColorButton();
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
            this.labelTitle.Size = new System.Drawing.Size(640, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "배달대행사 매장 선택";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelDescription
            // 
            this.labelDescription.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelDescription.Location = new System.Drawing.Point(20, 66);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(600, 30);
            this.labelDescription.TabIndex = 1;
            this.labelDescription.Text = "연동할 매장을 선택 하십시오.";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewShop
            // 
            this.listViewShop.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderPhone,
            this.columnHeaderAddress,
            this.columnHeaderBranch});
            this.listViewShop.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.listViewShop.FullRowSelect = true;
            this.listViewShop.GridLines = true;
            this.listViewShop.HideSelection = false;
            this.listViewShop.Location = new System.Drawing.Point(20, 100);
            this.listViewShop.MultiSelect = false;
            this.listViewShop.Name = "listViewShop";
            this.listViewShop.Size = new System.Drawing.Size(600, 270);
            this.listViewShop.TabIndex = 2;
            this.listViewShop.View = System.Windows.Forms.View.Details;
            this.listViewShop.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewShop_MouseDoubleClick);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "매장명";
            this.columnHeaderName.Width = 170;
            // 
            // columnHeaderPhone
            // 
            this.columnHeaderPhone.Text = "전화번호";
            this.columnHeaderPhone.Width = 120;
            // 
            // columnHeaderAddress
            // 
            this.columnHeaderAddress.Text = "주소";
            this.columnHeaderAddress.Width = 220;
            // 
            // columnHeaderBranch
            // 
            this.columnHeaderBranch.Text = "지사";
            this.columnHeaderBranch.Width = 86;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(20, 388);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(294, 52);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(326, 388);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOk.NormalTextColor = System.Drawing.Color.White;
            this.buttonOk.Size = new System.Drawing.Size(294, 52);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "선택";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormDeliveryAgencyShopSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 460);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.listViewShop);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDeliveryAgencyShopSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "배달대행사 매장 선택";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.ListView listViewShop;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderPhone;
        private System.Windows.Forms.ColumnHeader columnHeaderAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderBranch;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOk;
    }
}
