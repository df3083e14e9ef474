namespace MELTETIX.ModooPos.App.ui.popup
{
    partial class FormNofifyRequestReceipt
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
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelTable = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelDateTime = new System.Windows.Forms.Label();
            this.buttonPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonConfirm = new MELTETIX.Library.UIControls.control.ColorButton();
            this.timerAutoClose = new System.Windows.Forms.Timer(this.components);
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
            this.labelTitle.Size = new System.Drawing.Size(420, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "영수증 요청";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelTable
            // 
            this.labelTable.Font = new System.Drawing.Font("NanumBarunGothic", 24F, System.Drawing.FontStyle.Bold);
            this.labelTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.labelTable.Location = new System.Drawing.Point(20, 72);
            this.labelTable.Name = "labelTable";
            this.labelTable.Size = new System.Drawing.Size(380, 60);
            this.labelTable.TabIndex = 1;
            this.labelTable.Text = "";
            this.labelTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("NanumBarunGothic", 14F);
            this.labelMessage.Location = new System.Drawing.Point(20, 136);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(380, 80);
            this.labelMessage.TabIndex = 2;
            this.labelMessage.Text = "";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDateTime
            // 
            this.labelDateTime.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelDateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelDateTime.Location = new System.Drawing.Point(20, 220);
            this.labelDateTime.Name = "labelDateTime";
            this.labelDateTime.Size = new System.Drawing.Size(380, 30);
            this.labelDateTime.TabIndex = 3;
            this.labelDateTime.Text = "";
            this.labelDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonPrint.Location = new System.Drawing.Point(20, 268);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonPrint.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonPrint.Size = new System.Drawing.Size(184, 56);
            this.buttonPrint.TabIndex = 4;
            this.buttonPrint.Text = "영수증 인쇄";
            this.buttonPrint.UseVisualStyleBackColor = false;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonConfirm.Location = new System.Drawing.Point(216, 268);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonConfirm.NormalTextColor = System.Drawing.Color.White;
            this.buttonConfirm.Size = new System.Drawing.Size(184, 56);
            this.buttonConfirm.TabIndex = 5;
            this.buttonConfirm.Text = "확인";
            this.buttonConfirm.UseVisualStyleBackColor = false;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // timerAutoClose
            // 
            this.timerAutoClose.Interval = 1000;
            this.timerAutoClose.Tick += new System.EventHandler(this.timerAutoClose_Tick);
            // 
            // FormNofifyRequestReceipt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 344);
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.labelDateTime);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelTable);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormNofifyRequestReceipt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "영수증 요청";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormNofifyRequestReceipt_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelTable;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelDateTime;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPrint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonConfirm;
        private System.Windows.Forms.Timer timerAutoClose;
    }
}
