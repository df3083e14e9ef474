namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    partial class FormPrepaidCompany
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
            this.listViewCompany = new System.Windows.Forms.ListView();
            this.columnHeaderCode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDesc = new System.Windows.Forms.ColumnHeader();
            this.buttonSync = new MELTETIX.Library.UIControls.control.ColorButton();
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
            this.labelTitle.Text = "선결제 업체";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // listViewCompany
            // 
            this.listViewCompany.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCode,
            this.columnHeaderName,
            this.columnHeaderDesc});
            this.listViewCompany.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.listViewCompany.FullRowSelect = true;
            this.listViewCompany.GridLines = true;
            this.listViewCompany.HideSelection = false;
            this.listViewCompany.Location = new System.Drawing.Point(20, 72);
            this.listViewCompany.MultiSelect = false;
            this.listViewCompany.Name = "listViewCompany";
            this.listViewCompany.Size = new System.Drawing.Size(520, 352);
            this.listViewCompany.TabIndex = 1;
            this.listViewCompany.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderCode
            // 
            this.columnHeaderCode.Text = "코드";
            this.columnHeaderCode.Width = 120;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "업체명";
            this.columnHeaderName.Width = 180;
            // 
            // columnHeaderDesc
            // 
            this.columnHeaderDesc.Text = "설명";
            this.columnHeaderDesc.Width = 196;
            // 
            // buttonSync
            // 
            this.buttonSync.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonSync.Location = new System.Drawing.Point(20, 444);
            this.buttonSync.Name = "buttonSync";
            this.buttonSync.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonSync.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonSync.Size = new System.Drawing.Size(200, 56);
            this.buttonSync.TabIndex = 2;
            this.buttonSync.Text = "서버에서 갱신";
            this.buttonSync.UseVisualStyleBackColor = false;
            this.buttonSync.Click += new System.EventHandler(this.buttonSync_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(380, 444);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonClose.NormalTextColor = System.Drawing.Color.White;
            this.buttonClose.Size = new System.Drawing.Size(160, 56);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormPrepaidCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 520);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSync);
            this.Controls.Add(this.listViewCompany);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPrepaidCompany";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "선결제 업체";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListView listViewCompany;
        private System.Windows.Forms.ColumnHeader columnHeaderCode;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderDesc;
        private MELTETIX.Library.UIControls.control.ColorButton buttonSync;
        private MELTETIX.Library.UIControls.control.ColorButton buttonClose;
    }
}
