namespace QUADARIO.CydeNia.App
{
    partial class FormShopTableEditSetting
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
            this.labelFloorName = new System.Windows.Forms.Label();
            this.labelFloorNameValue = new System.Windows.Forms.Label();
            this.labelTableName = new System.Windows.Forms.Label();
            this.tbTableName = new System.Windows.Forms.TextBox();
            this.labelDevice = new System.Windows.Forms.Label();
            this.comboBoxDevice = new System.Windows.Forms.ComboBox();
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
            this.labelTitle.Text = "테이블 설정";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelFloorName
            // 
            this.labelFloorName.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelFloorName.Location = new System.Drawing.Point(24, 76);
            this.labelFloorName.Name = "labelFloorName";
            this.labelFloorName.Size = new System.Drawing.Size(130, 30);
            this.labelFloorName.TabIndex = 0;
            this.labelFloorName.Text = "층";
            this.labelFloorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFloorNameValue
            // 
            this.labelFloorNameValue.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelFloorNameValue.Location = new System.Drawing.Point(174, 76);
            this.labelFloorNameValue.Name = "labelFloorNameValue";
            this.labelFloorNameValue.Size = new System.Drawing.Size(262, 30);
            this.labelFloorNameValue.TabIndex = 0;
            this.labelFloorNameValue.Text = "";
            this.labelFloorNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTableName
            // 
            this.labelTableName.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelTableName.Location = new System.Drawing.Point(24, 118);
            this.labelTableName.Name = "labelTableName";
            this.labelTableName.Size = new System.Drawing.Size(130, 30);
            this.labelTableName.TabIndex = 0;
            this.labelTableName.Text = "테이블 이름";
            this.labelTableName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbTableName
            // 
            this.tbTableName.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.tbTableName.Location = new System.Drawing.Point(174, 118);
            this.tbTableName.MaxLength = 20;
            this.tbTableName.Name = "tbTableName";
            this.tbTableName.Size = new System.Drawing.Size(262, 30);
            this.tbTableName.TabIndex = 1;
            // 
            // labelDevice
            // 
            this.labelDevice.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelDevice.Location = new System.Drawing.Point(24, 160);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(130, 30);
            this.labelDevice.TabIndex = 0;
            this.labelDevice.Text = "연결 장치";
            this.labelDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxDevice
            // 
            this.comboBoxDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevice.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.comboBoxDevice.FormattingEnabled = true;
            this.comboBoxDevice.Location = new System.Drawing.Point(174, 160);
            this.comboBoxDevice.Name = "comboBoxDevice";
            this.comboBoxDevice.Size = new System.Drawing.Size(262, 30);
            this.comboBoxDevice.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(24, 216);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(200, 52);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(236, 216);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOk.NormalTextColor = System.Drawing.Color.White;
            this.buttonOk.Size = new System.Drawing.Size(200, 52);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "확인";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormShopTableEditSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 290);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.comboBoxDevice);
            this.Controls.Add(this.labelDevice);
            this.Controls.Add(this.tbTableName);
            this.Controls.Add(this.labelTableName);
            this.Controls.Add(this.labelFloorNameValue);
            this.Controls.Add(this.labelFloorName);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormShopTableEditSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "테이블 설정";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelFloorName;
        private System.Windows.Forms.Label labelFloorNameValue;
        private System.Windows.Forms.Label labelTableName;
        private System.Windows.Forms.TextBox tbTableName;
        private System.Windows.Forms.Label labelDevice;
        private System.Windows.Forms.ComboBox comboBoxDevice;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOk;
    }
}
