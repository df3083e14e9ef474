namespace QUADARIO.CydeNia.App
{
    partial class FormInputShopTableSummary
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
            this.labelFloorNumber = new System.Windows.Forms.Label();
            this.tbFloorNumber = new System.Windows.Forms.TextBox();
            this.labelFloorName = new System.Windows.Forms.Label();
            this.tbFloorName = new System.Windows.Forms.TextBox();
            this.labelColumn = new System.Windows.Forms.Label();
            this.comboBoxColumn = new System.Windows.Forms.ComboBox();
            this.labelRow = new System.Windows.Forms.Label();
            this.comboBoxRow = new System.Windows.Forms.ComboBox();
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
            this.labelTitle.Size = new System.Drawing.Size(460, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "층 추가";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelFloorNumber
            // 
            this.labelFloorNumber.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelFloorNumber.Location = new System.Drawing.Point(24, 76);
            this.labelFloorNumber.Name = "labelFloorNumber";
            this.labelFloorNumber.Size = new System.Drawing.Size(130, 30);
            this.labelFloorNumber.TabIndex = 0;
            this.labelFloorNumber.Text = "층번호";
            this.labelFloorNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFloorNumber
            // 
            this.tbFloorNumber.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.tbFloorNumber.Location = new System.Drawing.Point(174, 76);
            this.tbFloorNumber.MaxLength = 3;
            this.tbFloorNumber.Name = "tbFloorNumber";
            this.tbFloorNumber.Size = new System.Drawing.Size(262, 30);
            this.tbFloorNumber.TabIndex = 1;
            // 
            // labelFloorName
            // 
            this.labelFloorName.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelFloorName.Location = new System.Drawing.Point(24, 118);
            this.labelFloorName.Name = "labelFloorName";
            this.labelFloorName.Size = new System.Drawing.Size(130, 30);
            this.labelFloorName.TabIndex = 0;
            this.labelFloorName.Text = "층이름";
            this.labelFloorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFloorName
            // 
            this.tbFloorName.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.tbFloorName.Location = new System.Drawing.Point(174, 118);
            this.tbFloorName.MaxLength = 20;
            this.tbFloorName.Name = "tbFloorName";
            this.tbFloorName.Size = new System.Drawing.Size(262, 30);
            this.tbFloorName.TabIndex = 2;
            // 
            // labelColumn
            // 
            this.labelColumn.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelColumn.Location = new System.Drawing.Point(24, 160);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Size = new System.Drawing.Size(130, 30);
            this.labelColumn.TabIndex = 0;
            this.labelColumn.Text = "가로크기";
            this.labelColumn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxColumn
            // 
            this.comboBoxColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumn.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.comboBoxColumn.FormattingEnabled = true;
            this.comboBoxColumn.Location = new System.Drawing.Point(174, 160);
            this.comboBoxColumn.Name = "comboBoxColumn";
            this.comboBoxColumn.Size = new System.Drawing.Size(262, 30);
            this.comboBoxColumn.TabIndex = 3;
            // 
            // labelRow
            // 
            this.labelRow.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelRow.Location = new System.Drawing.Point(24, 202);
            this.labelRow.Name = "labelRow";
            this.labelRow.Size = new System.Drawing.Size(130, 30);
            this.labelRow.TabIndex = 0;
            this.labelRow.Text = "세로크기";
            this.labelRow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxRow
            // 
            this.comboBoxRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRow.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.comboBoxRow.FormattingEnabled = true;
            this.comboBoxRow.Location = new System.Drawing.Point(174, 202);
            this.comboBoxRow.Name = "comboBoxRow";
            this.comboBoxRow.Size = new System.Drawing.Size(262, 30);
            this.comboBoxRow.TabIndex = 4;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(24, 256);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(200, 52);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(236, 256);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOk.NormalTextColor = System.Drawing.Color.White;
            this.buttonOk.Size = new System.Drawing.Size(200, 52);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "확인";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormInputShopTableSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 330);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.comboBoxRow);
            this.Controls.Add(this.labelRow);
            this.Controls.Add(this.comboBoxColumn);
            this.Controls.Add(this.labelColumn);
            this.Controls.Add(this.tbFloorName);
            this.Controls.Add(this.labelFloorName);
            this.Controls.Add(this.tbFloorNumber);
            this.Controls.Add(this.labelFloorNumber);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormInputShopTableSummary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "층 추가";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelFloorNumber;
        private System.Windows.Forms.TextBox tbFloorNumber;
        private System.Windows.Forms.Label labelFloorName;
        private System.Windows.Forms.TextBox tbFloorName;
        private System.Windows.Forms.Label labelColumn;
        private System.Windows.Forms.ComboBox comboBoxColumn;
        private System.Windows.Forms.Label labelRow;
        private System.Windows.Forms.ComboBox comboBoxRow;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOk;
    }
}
