namespace MELTETIX.ModooPos.App.ui.popup.setting
{
    partial class FormCallTextingSetting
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
            this.checkBoxCallTextingCooked = new System.Windows.Forms.CheckBox();
            this.checkBoxCallTextingDelivery = new System.Windows.Forms.CheckBox();
            this.checkBoxCallTextingKakao = new System.Windows.Forms.CheckBox();
            this.checkBoxCallHistory = new System.Windows.Forms.CheckBox();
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
            this.labelTitle.Text = "고객 호출 문자 설정";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // checkBoxCallTextingCooked
            // 
            this.checkBoxCallTextingCooked.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkBoxCallTextingCooked.Location = new System.Drawing.Point(30, 80);
            this.checkBoxCallTextingCooked.Name = "checkBoxCallTextingCooked";
            this.checkBoxCallTextingCooked.Size = new System.Drawing.Size(400, 32);
            this.checkBoxCallTextingCooked.TabIndex = 1;
            this.checkBoxCallTextingCooked.Text = "조리 완료 시 고객 호출 문자 발송";
            this.checkBoxCallTextingCooked.UseVisualStyleBackColor = true;
            // 
            // checkBoxCallTextingDelivery
            // 
            this.checkBoxCallTextingDelivery.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkBoxCallTextingDelivery.Location = new System.Drawing.Point(30, 124);
            this.checkBoxCallTextingDelivery.Name = "checkBoxCallTextingDelivery";
            this.checkBoxCallTextingDelivery.Size = new System.Drawing.Size(400, 32);
            this.checkBoxCallTextingDelivery.TabIndex = 2;
            this.checkBoxCallTextingDelivery.Text = "배달 주문도 호출 문자 발송";
            this.checkBoxCallTextingDelivery.UseVisualStyleBackColor = true;
            // 
            // checkBoxCallTextingKakao
            // 
            this.checkBoxCallTextingKakao.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkBoxCallTextingKakao.Location = new System.Drawing.Point(30, 168);
            this.checkBoxCallTextingKakao.Name = "checkBoxCallTextingKakao";
            this.checkBoxCallTextingKakao.Size = new System.Drawing.Size(400, 32);
            this.checkBoxCallTextingKakao.TabIndex = 3;
            this.checkBoxCallTextingKakao.Text = "카카오 알림톡으로 발송";
            this.checkBoxCallTextingKakao.UseVisualStyleBackColor = true;
            // 
            // checkBoxCallHistory
            // 
            this.checkBoxCallHistory.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkBoxCallHistory.Location = new System.Drawing.Point(30, 212);
            this.checkBoxCallHistory.Name = "checkBoxCallHistory";
            this.checkBoxCallHistory.Size = new System.Drawing.Size(400, 32);
            this.checkBoxCallHistory.TabIndex = 4;
            this.checkBoxCallHistory.Text = "호출 이력 저장";
            this.checkBoxCallHistory.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(30, 280);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(194, 52);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(236, 280);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOk.NormalTextColor = System.Drawing.Color.White;
            this.buttonOk.Size = new System.Drawing.Size(194, 52);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "저장";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormCallTextingSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 356);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.checkBoxCallHistory);
            this.Controls.Add(this.checkBoxCallTextingKakao);
            this.Controls.Add(this.checkBoxCallTextingDelivery);
            this.Controls.Add(this.checkBoxCallTextingCooked);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCallTextingSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "호출 문자 설정";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.CheckBox checkBoxCallTextingCooked;
        private System.Windows.Forms.CheckBox checkBoxCallTextingDelivery;
        private System.Windows.Forms.CheckBox checkBoxCallTextingKakao;
        private System.Windows.Forms.CheckBox checkBoxCallHistory;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOk;
    }
}
