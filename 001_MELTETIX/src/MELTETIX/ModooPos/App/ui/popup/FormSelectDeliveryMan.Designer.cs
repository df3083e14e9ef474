namespace MELTETIX.ModooPos.App.ui.popup
{
    partial class FormSelectDeliveryMan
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
            this.listBoxDeliveryMan = new System.Windows.Forms.ListBox();
            this.buttonDeliveryProc = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonRecoveryPlate = new MELTETIX.Library.UIControls.control.ColorButton();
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
            this.labelTitle.Size = new System.Drawing.Size(420, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "배달원 선택";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // listBoxDeliveryMan
            // 
            this.listBoxDeliveryMan.Font = new System.Drawing.Font("NanumBarunGothic", 16F);
            this.listBoxDeliveryMan.IntegralHeight = false;
            this.listBoxDeliveryMan.ItemHeight = 26;
            this.listBoxDeliveryMan.Location = new System.Drawing.Point(20, 72);
            this.listBoxDeliveryMan.Name = "listBoxDeliveryMan";
            this.listBoxDeliveryMan.Size = new System.Drawing.Size(380, 300);
            this.listBoxDeliveryMan.TabIndex = 1;
            this.listBoxDeliveryMan.DoubleClick += new System.EventHandler(this.listBoxDeliveryMan_DoubleClick);
            // 
            // buttonDeliveryProc
            // 
            this.buttonDeliveryProc.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonDeliveryProc.Location = new System.Drawing.Point(20, 388);
            this.buttonDeliveryProc.Name = "buttonDeliveryProc";
            this.buttonDeliveryProc.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonDeliveryProc.NormalTextColor = System.Drawing.Color.White;
            this.buttonDeliveryProc.Size = new System.Drawing.Size(184, 56);
            this.buttonDeliveryProc.TabIndex = 2;
            this.buttonDeliveryProc.Text = "배달 완료 처리";
            this.buttonDeliveryProc.UseVisualStyleBackColor = false;
            this.buttonDeliveryProc.Click += new System.EventHandler(this.buttonDeliveryProc_Click);
            // 
            // buttonRecoveryPlate
            // 
            this.buttonRecoveryPlate.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonRecoveryPlate.Location = new System.Drawing.Point(216, 388);
            this.buttonRecoveryPlate.Name = "buttonRecoveryPlate";
            this.buttonRecoveryPlate.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonRecoveryPlate.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonRecoveryPlate.Size = new System.Drawing.Size(184, 56);
            this.buttonRecoveryPlate.TabIndex = 3;
            this.buttonRecoveryPlate.Text = "그릇 회수";
            this.buttonRecoveryPlate.UseVisualStyleBackColor = false;
            this.buttonRecoveryPlate.Click += new System.EventHandler(this.buttonRecoveryPlate_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(20, 452);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(380, 52);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormSelectDeliveryMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 520);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonRecoveryPlate);
            this.Controls.Add(this.buttonDeliveryProc);
            this.Controls.Add(this.listBoxDeliveryMan);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSelectDeliveryMan";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "배달원 선택";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListBox listBoxDeliveryMan;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryProc;
        private MELTETIX.Library.UIControls.control.ColorButton buttonRecoveryPlate;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
    }
}
