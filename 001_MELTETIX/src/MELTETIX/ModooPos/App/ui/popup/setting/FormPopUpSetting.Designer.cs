namespace MELTETIX.ModooPos.App.ui.popup.setting
{
    partial class FormPopUpSetting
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
            this.checkBoxShowOrderReceive = new System.Windows.Forms.CheckBox();
            this.checkBoxShowMateConnectOrder = new System.Windows.Forms.CheckBox();
            this.checkBoxShowBmagent = new System.Windows.Forms.CheckBox();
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
            this.labelTitle.Text = "주문 알림 팝업 표시 설정";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // checkBoxShowOrderReceive
            // 
            this.checkBoxShowOrderReceive.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkBoxShowOrderReceive.Location = new System.Drawing.Point(30, 80);
            this.checkBoxShowOrderReceive.Name = "checkBoxShowOrderReceive";
            this.checkBoxShowOrderReceive.Size = new System.Drawing.Size(400, 32);
            this.checkBoxShowOrderReceive.TabIndex = 1;
            this.checkBoxShowOrderReceive.Text = "주문 접수 시 주문 정보 화면 표시";
            this.checkBoxShowOrderReceive.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowMateConnectOrder
            // 
            this.checkBoxShowMateConnectOrder.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkBoxShowMateConnectOrder.Location = new System.Drawing.Point(30, 124);
            this.checkBoxShowMateConnectOrder.Name = "checkBoxShowMateConnectOrder";
            this.checkBoxShowMateConnectOrder.Size = new System.Drawing.Size(400, 32);
            this.checkBoxShowMateConnectOrder.TabIndex = 2;
            this.checkBoxShowMateConnectOrder.Text = "MATE CONNECT 주문 화면 표시";
            this.checkBoxShowMateConnectOrder.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowBmagent
            // 
            this.checkBoxShowBmagent.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkBoxShowBmagent.Location = new System.Drawing.Point(30, 168);
            this.checkBoxShowBmagent.Name = "checkBoxShowBmagent";
            this.checkBoxShowBmagent.Size = new System.Drawing.Size(400, 32);
            this.checkBoxShowBmagent.TabIndex = 3;
            this.checkBoxShowBmagent.Text = "배민 주문 접수 화면 표시";
            this.checkBoxShowBmagent.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(30, 236);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(194, 52);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(236, 236);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOk.NormalTextColor = System.Drawing.Color.White;
            this.buttonOk.Size = new System.Drawing.Size(194, 52);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "저장";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormPopUpSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 312);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.checkBoxShowBmagent);
            this.Controls.Add(this.checkBoxShowMateConnectOrder);
            this.Controls.Add(this.checkBoxShowOrderReceive);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPopUpSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "팝업 표시 설정";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.CheckBox checkBoxShowOrderReceive;
        private System.Windows.Forms.CheckBox checkBoxShowMateConnectOrder;
        private System.Windows.Forms.CheckBox checkBoxShowBmagent;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOk;
    }
}
