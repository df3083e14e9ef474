namespace MELTETIX.ModooPos.App.ui.popup.device
{
    partial class FormSelectSerialPort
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
            this.listBoxPort = new System.Windows.Forms.ListBox();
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
            this.labelTitle.Size = new System.Drawing.Size(360, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "포트 선택";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelDescription
            // 
            this.labelDescription.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelDescription.Location = new System.Drawing.Point(20, 66);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(320, 30);
            this.labelDescription.TabIndex = 1;
            this.labelDescription.Text = "연결할 장치의 포트를 선택 하십시오.";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBoxPort
            // 
            this.listBoxPort.Font = new System.Drawing.Font("NanumBarunGothic", 14F);
            this.listBoxPort.ItemHeight = 22;
            this.listBoxPort.Location = new System.Drawing.Point(20, 100);
            this.listBoxPort.Name = "listBoxPort";
            this.listBoxPort.Size = new System.Drawing.Size(320, 190);
            this.listBoxPort.TabIndex = 2;
            this.listBoxPort.DoubleClick += new System.EventHandler(this.listBoxPort_DoubleClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(20, 308);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(154, 52);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(186, 308);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOk.NormalTextColor = System.Drawing.Color.White;
            this.buttonOk.Size = new System.Drawing.Size(154, 52);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "확인";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormSelectSerialPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 380);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.listBoxPort);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSelectSerialPort";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "포트 선택";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.ListBox listBoxPort;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOk;
    }
}
