namespace MELTETIX.ModooPos.App.ui.popup
{
    partial class FormInputPassword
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
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonKey1 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKey2 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKey3 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKey4 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKey5 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKey6 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKey7 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKey8 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKey9 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKeyClear = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKey0 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonKeyBack = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOk = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCancel = new MELTETIX.Library.UIControls.control.ColorButton();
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
            this.labelTitle.Size = new System.Drawing.Size(360, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "비밀번호 입력";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("NanumBarunGothic", 20F);
            this.textBoxPassword.Location = new System.Drawing.Point(30, 76);
            this.textBoxPassword.MaxLength = 20;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(294, 38);
            this.textBoxPassword.TabIndex = 1;
            this.textBoxPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPassword_KeyDown);
            // 
            // buttonKey1
            // 
            this.buttonKey1.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonKey1.Location = new System.Drawing.Point(30, 140);
            this.buttonKey1.Name = "buttonKey1";
            this.buttonKey1.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKey1.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonKey1.Size = new System.Drawing.Size(94, 56);
            this.buttonKey1.TabIndex = 10;
            this.buttonKey1.TabStop = false;
            this.buttonKey1.Tag = "1";
            this.buttonKey1.Text = "1";
            this.buttonKey1.UseVisualStyleBackColor = false;
            this.buttonKey1.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey2
            // 
            this.buttonKey2.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonKey2.Location = new System.Drawing.Point(130, 140);
            this.buttonKey2.Name = "buttonKey2";
            this.buttonKey2.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKey2.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonKey2.Size = new System.Drawing.Size(94, 56);
            this.buttonKey2.TabIndex = 11;
            this.buttonKey2.TabStop = false;
            this.buttonKey2.Tag = "2";
            this.buttonKey2.Text = "2";
            this.buttonKey2.UseVisualStyleBackColor = false;
            this.buttonKey2.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey3
            // 
            this.buttonKey3.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonKey3.Location = new System.Drawing.Point(230, 140);
            this.buttonKey3.Name = "buttonKey3";
            this.buttonKey3.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKey3.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonKey3.Size = new System.Drawing.Size(94, 56);
            this.buttonKey3.TabIndex = 12;
            this.buttonKey3.TabStop = false;
            this.buttonKey3.Tag = "3";
            this.buttonKey3.Text = "3";
            this.buttonKey3.UseVisualStyleBackColor = false;
            this.buttonKey3.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey4
            // 
            this.buttonKey4.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonKey4.Location = new System.Drawing.Point(30, 202);
            this.buttonKey4.Name = "buttonKey4";
            this.buttonKey4.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKey4.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonKey4.Size = new System.Drawing.Size(94, 56);
            this.buttonKey4.TabIndex = 13;
            this.buttonKey4.TabStop = false;
            this.buttonKey4.Tag = "4";
            this.buttonKey4.Text = "4";
            this.buttonKey4.UseVisualStyleBackColor = false;
            this.buttonKey4.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey5
            // 
            this.buttonKey5.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonKey5.Location = new System.Drawing.Point(130, 202);
            this.buttonKey5.Name = "buttonKey5";
            this.buttonKey5.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKey5.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonKey5.Size = new System.Drawing.Size(94, 56);
            this.buttonKey5.TabIndex = 14;
            this.buttonKey5.TabStop = false;
            this.buttonKey5.Tag = "5";
            this.buttonKey5.Text = "5";
            this.buttonKey5.UseVisualStyleBackColor = false;
            this.buttonKey5.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey6
            // 
            this.buttonKey6.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonKey6.Location = new System.Drawing.Point(230, 202);
            this.buttonKey6.Name = "buttonKey6";
            this.buttonKey6.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKey6.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonKey6.Size = new System.Drawing.Size(94, 56);
            this.buttonKey6.TabIndex = 15;
            this.buttonKey6.TabStop = false;
            this.buttonKey6.Tag = "6";
            this.buttonKey6.Text = "6";
            this.buttonKey6.UseVisualStyleBackColor = false;
            this.buttonKey6.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey7
            // 
            this.buttonKey7.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonKey7.Location = new System.Drawing.Point(30, 264);
            this.buttonKey7.Name = "buttonKey7";
            this.buttonKey7.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKey7.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonKey7.Size = new System.Drawing.Size(94, 56);
            this.buttonKey7.TabIndex = 16;
            this.buttonKey7.TabStop = false;
            this.buttonKey7.Tag = "7";
            this.buttonKey7.Text = "7";
            this.buttonKey7.UseVisualStyleBackColor = false;
            this.buttonKey7.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey8
            // 
            this.buttonKey8.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonKey8.Location = new System.Drawing.Point(130, 264);
            this.buttonKey8.Name = "buttonKey8";
            this.buttonKey8.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKey8.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonKey8.Size = new System.Drawing.Size(94, 56);
            this.buttonKey8.TabIndex = 17;
            this.buttonKey8.TabStop = false;
            this.buttonKey8.Tag = "8";
            this.buttonKey8.Text = "8";
            this.buttonKey8.UseVisualStyleBackColor = false;
            this.buttonKey8.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey9
            // 
            this.buttonKey9.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonKey9.Location = new System.Drawing.Point(230, 264);
            this.buttonKey9.Name = "buttonKey9";
            this.buttonKey9.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKey9.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonKey9.Size = new System.Drawing.Size(94, 56);
            this.buttonKey9.TabIndex = 18;
            this.buttonKey9.TabStop = false;
            this.buttonKey9.Tag = "9";
            this.buttonKey9.Text = "9";
            this.buttonKey9.UseVisualStyleBackColor = false;
            this.buttonKey9.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKeyClear
            // 
            this.buttonKeyClear.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonKeyClear.Location = new System.Drawing.Point(30, 326);
            this.buttonKeyClear.Name = "buttonKeyClear";
            this.buttonKeyClear.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKeyClear.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonKeyClear.Size = new System.Drawing.Size(94, 56);
            this.buttonKeyClear.TabIndex = 19;
            this.buttonKeyClear.TabStop = false;
            this.buttonKeyClear.Tag = "C";
            this.buttonKeyClear.Text = "C";
            this.buttonKeyClear.UseVisualStyleBackColor = false;
            this.buttonKeyClear.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey0
            // 
            this.buttonKey0.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonKey0.Location = new System.Drawing.Point(130, 326);
            this.buttonKey0.Name = "buttonKey0";
            this.buttonKey0.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKey0.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonKey0.Size = new System.Drawing.Size(94, 56);
            this.buttonKey0.TabIndex = 20;
            this.buttonKey0.TabStop = false;
            this.buttonKey0.Tag = "0";
            this.buttonKey0.Text = "0";
            this.buttonKey0.UseVisualStyleBackColor = false;
            this.buttonKey0.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKeyBack
            // 
            this.buttonKeyBack.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonKeyBack.Location = new System.Drawing.Point(230, 326);
            this.buttonKeyBack.Name = "buttonKeyBack";
            this.buttonKeyBack.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonKeyBack.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonKeyBack.Size = new System.Drawing.Size(94, 56);
            this.buttonKeyBack.TabIndex = 21;
            this.buttonKeyBack.TabStop = false;
            this.buttonKeyBack.Tag = "←";
            this.buttonKeyBack.Text = "←";
            this.buttonKeyBack.UseVisualStyleBackColor = false;
            this.buttonKeyBack.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(30, 396);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(144, 52);
            this.buttonCancel.TabIndex = 30;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(180, 396);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOk.NormalTextColor = System.Drawing.Color.White;
            this.buttonOk.Size = new System.Drawing.Size(144, 52);
            this.buttonOk.TabIndex = 31;
            this.buttonOk.Text = "확인";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormInputPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 470);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonKey1);
            this.Controls.Add(this.buttonKey2);
            this.Controls.Add(this.buttonKey3);
            this.Controls.Add(this.buttonKey4);
            this.Controls.Add(this.buttonKey5);
            this.Controls.Add(this.buttonKey6);
            this.Controls.Add(this.buttonKey7);
            this.Controls.Add(this.buttonKey8);
            this.Controls.Add(this.buttonKey9);
            this.Controls.Add(this.buttonKeyClear);
            this.Controls.Add(this.buttonKey0);
            this.Controls.Add(this.buttonKeyBack);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormInputPassword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "비밀번호 입력";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxPassword;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKey1;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKey2;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKey3;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKey4;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKey5;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKey6;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKey7;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKey8;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKey9;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKeyClear;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKey0;
        private MELTETIX.Library.UIControls.control.ColorButton buttonKeyBack;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOk;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
    }
}
