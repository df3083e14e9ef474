namespace QUADARIO.CydeNia.App
{
    partial class FormCustomerAdd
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
            this.labelTelNum = new System.Windows.Forms.Label();
            this.tbTelNum = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.labelZipcode = new System.Windows.Forms.Label();
            this.tbZipcode = new System.Windows.Forms.TextBox();
            this.labelAddress1 = new System.Windows.Forms.Label();
            this.tbAddress1 = new System.Windows.Forms.TextBox();
            this.labelAddress2 = new System.Windows.Forms.Label();
            this.tbAddress2 = new System.Windows.Forms.TextBox();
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
            this.labelTitle.Text = "신규 고객";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelTelNum
            // 
            this.labelTelNum.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelTelNum.Location = new System.Drawing.Point(24, 76);
            this.labelTelNum.Name = "labelTelNum";
            this.labelTelNum.Size = new System.Drawing.Size(130, 30);
            this.labelTelNum.TabIndex = 0;
            this.labelTelNum.Text = "전화번호";
            this.labelTelNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbTelNum
            // 
            this.tbTelNum.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.tbTelNum.Location = new System.Drawing.Point(174, 76);
            this.tbTelNum.MaxLength = 20;
            this.tbTelNum.Name = "tbTelNum";
            this.tbTelNum.Size = new System.Drawing.Size(262, 30);
            this.tbTelNum.TabIndex = 1;
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelName.Location = new System.Drawing.Point(24, 118);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(130, 30);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "이름";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.tbName.Location = new System.Drawing.Point(174, 118);
            this.tbName.MaxLength = 50;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(262, 30);
            this.tbName.TabIndex = 2;
            // 
            // labelZipcode
            // 
            this.labelZipcode.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelZipcode.Location = new System.Drawing.Point(24, 160);
            this.labelZipcode.Name = "labelZipcode";
            this.labelZipcode.Size = new System.Drawing.Size(130, 30);
            this.labelZipcode.TabIndex = 0;
            this.labelZipcode.Text = "우편번호";
            this.labelZipcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbZipcode
            // 
            this.tbZipcode.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.tbZipcode.Location = new System.Drawing.Point(174, 160);
            this.tbZipcode.MaxLength = 10;
            this.tbZipcode.Name = "tbZipcode";
            this.tbZipcode.Size = new System.Drawing.Size(262, 30);
            this.tbZipcode.TabIndex = 3;
            // 
            // labelAddress1
            // 
            this.labelAddress1.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelAddress1.Location = new System.Drawing.Point(24, 202);
            this.labelAddress1.Name = "labelAddress1";
            this.labelAddress1.Size = new System.Drawing.Size(130, 30);
            this.labelAddress1.TabIndex = 0;
            this.labelAddress1.Text = "주소";
            this.labelAddress1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAddress1
            // 
            this.tbAddress1.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.tbAddress1.Location = new System.Drawing.Point(174, 202);
            this.tbAddress1.MaxLength = 200;
            this.tbAddress1.Name = "tbAddress1";
            this.tbAddress1.Size = new System.Drawing.Size(262, 30);
            this.tbAddress1.TabIndex = 4;
            // 
            // labelAddress2
            // 
            this.labelAddress2.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelAddress2.Location = new System.Drawing.Point(24, 244);
            this.labelAddress2.Name = "labelAddress2";
            this.labelAddress2.Size = new System.Drawing.Size(130, 30);
            this.labelAddress2.TabIndex = 0;
            this.labelAddress2.Text = "상세주소";
            this.labelAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAddress2
            // 
            this.tbAddress2.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.tbAddress2.Location = new System.Drawing.Point(174, 244);
            this.tbAddress2.MaxLength = 200;
            this.tbAddress2.Name = "tbAddress2";
            this.tbAddress2.Size = new System.Drawing.Size(262, 30);
            this.tbAddress2.TabIndex = 5;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(24, 300);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(200, 52);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(236, 300);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOk.NormalTextColor = System.Drawing.Color.White;
            this.buttonOk.Size = new System.Drawing.Size(200, 52);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = "확인";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormCustomerAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 380);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.tbAddress2);
            this.Controls.Add(this.labelAddress2);
            this.Controls.Add(this.tbAddress1);
            this.Controls.Add(this.labelAddress1);
            this.Controls.Add(this.tbZipcode);
            this.Controls.Add(this.labelZipcode);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.tbTelNum);
            this.Controls.Add(this.labelTelNum);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCustomerAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "신규 고객";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelTelNum;
        private System.Windows.Forms.TextBox tbTelNum;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label labelZipcode;
        private System.Windows.Forms.TextBox tbZipcode;
        private System.Windows.Forms.Label labelAddress1;
        private System.Windows.Forms.TextBox tbAddress1;
        private System.Windows.Forms.Label labelAddress2;
        private System.Windows.Forms.TextBox tbAddress2;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOk;
    }
}
