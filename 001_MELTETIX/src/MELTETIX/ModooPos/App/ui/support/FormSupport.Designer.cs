namespace MELTETIX.ModooPos.App.ui.support
{
    partial class FormSupport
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
            this.buttonHome = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelCenterTitle = new System.Windows.Forms.Label();
            this.labelCenterDescription = new System.Windows.Forms.Label();
            this.labelTelTitle = new System.Windows.Forms.Label();
            this.labelTel = new System.Windows.Forms.Label();
            this.labelEmailTitle = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelUrlTitle = new System.Windows.Forms.Label();
            this.labelUrl = new System.Windows.Forms.Label();
            this.labelVersionTitle = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonOpenUrl = new MELTETIX.Library.UIControls.control.ColorButton();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("NanumBarunGothic", 18F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.labelTitle.Location = new System.Drawing.Point(20, 10);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(600, 44);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "고객 지원";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonHome
            // 
            this.buttonHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHome.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonHome.Location = new System.Drawing.Point(1100, 10);
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonHome.NormalTextColor = System.Drawing.Color.White;
            this.buttonHome.Size = new System.Drawing.Size(140, 44);
            this.buttonHome.TabIndex = 1;
            this.buttonHome.Text = "홈으로";
            this.buttonHome.UseVisualStyleBackColor = false;
            this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
            // 
            // labelCenterTitle
            // 
            this.labelCenterTitle.Font = new System.Drawing.Font("NanumBarunGothic", 16F, System.Drawing.FontStyle.Bold);
            this.labelCenterTitle.Location = new System.Drawing.Point(40, 90);
            this.labelCenterTitle.Name = "labelCenterTitle";
            this.labelCenterTitle.Size = new System.Drawing.Size(800, 40);
            this.labelCenterTitle.TabIndex = 2;
            this.labelCenterTitle.Text = "고객센터";
            this.labelCenterTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCenterDescription
            // 
            this.labelCenterDescription.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelCenterDescription.Location = new System.Drawing.Point(40, 136);
            this.labelCenterDescription.Name = "labelCenterDescription";
            this.labelCenterDescription.Size = new System.Drawing.Size(800, 80);
            this.labelCenterDescription.TabIndex = 3;
            this.labelCenterDescription.Text = "";
            this.labelCenterDescription.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelTelTitle
            // 
            this.labelTelTitle.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelTelTitle.Location = new System.Drawing.Point(40, 230);
            this.labelTelTitle.Name = "labelTelTitle";
            this.labelTelTitle.Size = new System.Drawing.Size(140, 36);
            this.labelTelTitle.TabIndex = 4;
            this.labelTelTitle.Text = "전화";
            this.labelTelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTel
            // 
            this.labelTel.Font = new System.Drawing.Font("NanumBarunGothic", 16F, System.Drawing.FontStyle.Bold);
            this.labelTel.Location = new System.Drawing.Point(180, 230);
            this.labelTel.Name = "labelTel";
            this.labelTel.Size = new System.Drawing.Size(600, 36);
            this.labelTel.TabIndex = 5;
            this.labelTel.Text = "";
            this.labelTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEmailTitle
            // 
            this.labelEmailTitle.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelEmailTitle.Location = new System.Drawing.Point(40, 276);
            this.labelEmailTitle.Name = "labelEmailTitle";
            this.labelEmailTitle.Size = new System.Drawing.Size(140, 36);
            this.labelEmailTitle.TabIndex = 6;
            this.labelEmailTitle.Text = "이메일";
            this.labelEmailTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEmail
            // 
            this.labelEmail.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelEmail.Location = new System.Drawing.Point(180, 276);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(600, 36);
            this.labelEmail.TabIndex = 7;
            this.labelEmail.Text = "";
            this.labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUrlTitle
            // 
            this.labelUrlTitle.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelUrlTitle.Location = new System.Drawing.Point(40, 322);
            this.labelUrlTitle.Name = "labelUrlTitle";
            this.labelUrlTitle.Size = new System.Drawing.Size(140, 36);
            this.labelUrlTitle.TabIndex = 8;
            this.labelUrlTitle.Text = "홈페이지";
            this.labelUrlTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUrl
            // 
            this.labelUrl.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelUrl.Location = new System.Drawing.Point(180, 322);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Size = new System.Drawing.Size(600, 36);
            this.labelUrl.TabIndex = 9;
            this.labelUrl.Text = "";
            this.labelUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersionTitle
            // 
            this.labelVersionTitle.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelVersionTitle.Location = new System.Drawing.Point(40, 368);
            this.labelVersionTitle.Name = "labelVersionTitle";
            this.labelVersionTitle.Size = new System.Drawing.Size(140, 36);
            this.labelVersionTitle.TabIndex = 10;
            this.labelVersionTitle.Text = "프로그램 버전";
            this.labelVersionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion
            // 
            this.labelVersion.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelVersion.Location = new System.Drawing.Point(180, 368);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(600, 36);
            this.labelVersion.TabIndex = 11;
            this.labelVersion.Text = "";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonOpenUrl
            // 
            this.buttonOpenUrl.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOpenUrl.Location = new System.Drawing.Point(40, 430);
            this.buttonOpenUrl.Name = "buttonOpenUrl";
            this.buttonOpenUrl.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOpenUrl.NormalTextColor = System.Drawing.Color.White;
            this.buttonOpenUrl.Size = new System.Drawing.Size(240, 56);
            this.buttonOpenUrl.TabIndex = 12;
            this.buttonOpenUrl.Text = "홈페이지 열기";
            this.buttonOpenUrl.UseVisualStyleBackColor = false;
            this.buttonOpenUrl.Click += new System.EventHandler(this.buttonOpenUrl_Click);
            // 
            // FormSupport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.ClientSize = new System.Drawing.Size(1260, 700);
            this.Controls.Add(this.buttonOpenUrl);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelVersionTitle);
            this.Controls.Add(this.labelUrl);
            this.Controls.Add(this.labelUrlTitle);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.labelEmailTitle);
            this.Controls.Add(this.labelTel);
            this.Controls.Add(this.labelTelTitle);
            this.Controls.Add(this.labelCenterDescription);
            this.Controls.Add(this.labelCenterTitle);
            this.Controls.Add(this.buttonHome);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSupport";
            this.Text = "고객 지원";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private MELTETIX.Library.UIControls.control.ColorButton buttonHome;
        private System.Windows.Forms.Label labelCenterTitle;
        private System.Windows.Forms.Label labelCenterDescription;
        private System.Windows.Forms.Label labelTelTitle;
        private System.Windows.Forms.Label labelTel;
        private System.Windows.Forms.Label labelEmailTitle;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Label labelUrlTitle;
        private System.Windows.Forms.Label labelUrl;
        private System.Windows.Forms.Label labelVersionTitle;
        private System.Windows.Forms.Label labelVersion;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOpenUrl;
    }
}
