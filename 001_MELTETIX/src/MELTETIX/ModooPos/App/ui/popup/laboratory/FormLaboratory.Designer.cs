namespace MELTETIX.ModooPos.App.ui.popup.laboratory
{
    partial class FormLaboratory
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
            this.checkBoxUsePosSyncServer = new System.Windows.Forms.CheckBox();
            this.labelPosSyncServerUrl = new System.Windows.Forms.Label();
            this.textBoxPosSyncServerUrl = new System.Windows.Forms.TextBox();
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
            this.labelTitle.Size = new System.Drawing.Size(520, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "실험실";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelDescription
            // 
            this.labelDescription.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelDescription.Location = new System.Drawing.Point(30, 66);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(460, 40);
            this.labelDescription.TabIndex = 1;
            this.labelDescription.Text = "시험 중인 기능입니다. 변경 후 재시작하면 적용됩니다.";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxUsePosSyncServer
            // 
            this.checkBoxUsePosSyncServer.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkBoxUsePosSyncServer.Location = new System.Drawing.Point(30, 110);
            this.checkBoxUsePosSyncServer.Name = "checkBoxUsePosSyncServer";
            this.checkBoxUsePosSyncServer.Size = new System.Drawing.Size(460, 32);
            this.checkBoxUsePosSyncServer.TabIndex = 2;
            this.checkBoxUsePosSyncServer.Text = "POS Sync 서버 사용";
            this.checkBoxUsePosSyncServer.UseVisualStyleBackColor = true;
            this.checkBoxUsePosSyncServer.CheckedChanged += new System.EventHandler(this.checkBoxUsePosSyncServer_CheckedChanged);
            // 
            // labelPosSyncServerUrl
            // 
            this.labelPosSyncServerUrl.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelPosSyncServerUrl.Location = new System.Drawing.Point(30, 152);
            this.labelPosSyncServerUrl.Name = "labelPosSyncServerUrl";
            this.labelPosSyncServerUrl.Size = new System.Drawing.Size(120, 30);
            this.labelPosSyncServerUrl.TabIndex = 3;
            this.labelPosSyncServerUrl.Text = "서버 주소";
            this.labelPosSyncServerUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPosSyncServerUrl
            // 
            this.textBoxPosSyncServerUrl.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.textBoxPosSyncServerUrl.Location = new System.Drawing.Point(150, 152);
            this.textBoxPosSyncServerUrl.MaxLength = 256;
            this.textBoxPosSyncServerUrl.Name = "textBoxPosSyncServerUrl";
            this.textBoxPosSyncServerUrl.Size = new System.Drawing.Size(340, 30);
            this.textBoxPosSyncServerUrl.TabIndex = 4;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(30, 224);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(224, 52);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(266, 224);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOk.NormalTextColor = System.Drawing.Color.White;
            this.buttonOk.Size = new System.Drawing.Size(224, 52);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "저장";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormLaboratory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 300);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textBoxPosSyncServerUrl);
            this.Controls.Add(this.labelPosSyncServerUrl);
            this.Controls.Add(this.checkBoxUsePosSyncServer);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormLaboratory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "실험실";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.CheckBox checkBoxUsePosSyncServer;
        private System.Windows.Forms.Label labelPosSyncServerUrl;
        private System.Windows.Forms.TextBox textBoxPosSyncServerUrl;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOk;
    }
}
