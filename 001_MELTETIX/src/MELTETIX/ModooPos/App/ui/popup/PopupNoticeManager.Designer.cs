namespace MELTETIX.ModooPos.App.ui.popup
{
    partial class PopupNoticeManager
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
            this.labelNoticeTitle = new System.Windows.Forms.Label();
            this.labelNoticeDate = new System.Windows.Forms.Label();
            this.textBoxContent = new System.Windows.Forms.TextBox();
            this.checkBoxDontShowAgain = new System.Windows.Forms.CheckBox();
            this.labelPage = new System.Windows.Forms.Label();
            this.buttonPrev = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonNext = new MELTETIX.Library.UIControls.control.ColorButton();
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
            this.labelTitle.Text = "공지사항";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelNoticeTitle
            // 
            this.labelNoticeTitle.Font = new System.Drawing.Font("NanumBarunGothic", 14F, System.Drawing.FontStyle.Bold);
            this.labelNoticeTitle.Location = new System.Drawing.Point(20, 66);
            this.labelNoticeTitle.Name = "labelNoticeTitle";
            this.labelNoticeTitle.Size = new System.Drawing.Size(520, 34);
            this.labelNoticeTitle.TabIndex = 1;
            this.labelNoticeTitle.Text = "";
            this.labelNoticeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNoticeDate
            // 
            this.labelNoticeDate.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelNoticeDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelNoticeDate.Location = new System.Drawing.Point(20, 100);
            this.labelNoticeDate.Name = "labelNoticeDate";
            this.labelNoticeDate.Size = new System.Drawing.Size(520, 24);
            this.labelNoticeDate.TabIndex = 2;
            this.labelNoticeDate.Text = "";
            this.labelNoticeDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxContent
            // 
            this.textBoxContent.BackColor = System.Drawing.Color.White;
            this.textBoxContent.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.textBoxContent.Location = new System.Drawing.Point(20, 130);
            this.textBoxContent.Multiline = true;
            this.textBoxContent.Name = "textBoxContent";
            this.textBoxContent.ReadOnly = true;
            this.textBoxContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxContent.Size = new System.Drawing.Size(520, 260);
            this.textBoxContent.TabIndex = 3;
            // 
            // checkBoxDontShowAgain
            // 
            this.checkBoxDontShowAgain.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.checkBoxDontShowAgain.Location = new System.Drawing.Point(20, 398);
            this.checkBoxDontShowAgain.Name = "checkBoxDontShowAgain";
            this.checkBoxDontShowAgain.Size = new System.Drawing.Size(300, 30);
            this.checkBoxDontShowAgain.TabIndex = 4;
            this.checkBoxDontShowAgain.Text = "다시 보지 않기";
            this.checkBoxDontShowAgain.UseVisualStyleBackColor = true;
            // 
            // labelPage
            // 
            this.labelPage.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelPage.Location = new System.Drawing.Point(340, 398);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(200, 30);
            this.labelPage.TabIndex = 5;
            this.labelPage.Text = "0 / 0";
            this.labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonPrev
            // 
            this.buttonPrev.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonPrev.Location = new System.Drawing.Point(20, 444);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonPrev.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonPrev.Size = new System.Drawing.Size(120, 56);
            this.buttonPrev.TabIndex = 6;
            this.buttonPrev.Text = "이전";
            this.buttonPrev.UseVisualStyleBackColor = false;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonNext.Location = new System.Drawing.Point(152, 444);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonNext.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonNext.Size = new System.Drawing.Size(120, 56);
            this.buttonNext.TabIndex = 7;
            this.buttonNext.Text = "다음";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(380, 444);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonClose.NormalTextColor = System.Drawing.Color.White;
            this.buttonClose.Size = new System.Drawing.Size(160, 56);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // PopupNoticeManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 520);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.checkBoxDontShowAgain);
            this.Controls.Add(this.textBoxContent);
            this.Controls.Add(this.labelNoticeDate);
            this.Controls.Add(this.labelNoticeTitle);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PopupNoticeManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "공지사항";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelNoticeTitle;
        private System.Windows.Forms.Label labelNoticeDate;
        private System.Windows.Forms.TextBox textBoxContent;
        private System.Windows.Forms.CheckBox checkBoxDontShowAgain;
        private System.Windows.Forms.Label labelPage;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPrev;
        private MELTETIX.Library.UIControls.control.ColorButton buttonNext;
        private MELTETIX.Library.UIControls.control.ColorButton buttonClose;
    }
}
