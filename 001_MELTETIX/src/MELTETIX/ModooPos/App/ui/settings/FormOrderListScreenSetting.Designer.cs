namespace MELTETIX.ModooPos.App.ui.settings
{
    partial class FormOrderListScreenSetting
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
            this.labelDeliveryView = new System.Windows.Forms.Label();
            this.radioButtonDeliveryViewNormal = new System.Windows.Forms.RadioButton();
            this.radioButtonDeliveryViewSmall = new System.Windows.Forms.RadioButton();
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
            this.labelTitle.Text = "주문 목록 화면 설정";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelDeliveryView
            // 
            this.labelDeliveryView.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelDeliveryView.Location = new System.Drawing.Point(30, 70);
            this.labelDeliveryView.Name = "labelDeliveryView";
            this.labelDeliveryView.Size = new System.Drawing.Size(400, 30);
            this.labelDeliveryView.TabIndex = 1;
            this.labelDeliveryView.Text = "배달 주문 목록 보기";
            this.labelDeliveryView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButtonDeliveryViewNormal
            // 
            this.radioButtonDeliveryViewNormal.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.radioButtonDeliveryViewNormal.Location = new System.Drawing.Point(30, 106);
            this.radioButtonDeliveryViewNormal.Name = "radioButtonDeliveryViewNormal";
            this.radioButtonDeliveryViewNormal.Size = new System.Drawing.Size(400, 32);
            this.radioButtonDeliveryViewNormal.TabIndex = 2;
            this.radioButtonDeliveryViewNormal.Text = "기본보기 (한 화면 {0}건, 메뉴 요약 여러 줄)";
            this.radioButtonDeliveryViewNormal.UseVisualStyleBackColor = true;
            // 
            // radioButtonDeliveryViewSmall
            // 
            this.radioButtonDeliveryViewSmall.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.radioButtonDeliveryViewSmall.Location = new System.Drawing.Point(30, 146);
            this.radioButtonDeliveryViewSmall.Name = "radioButtonDeliveryViewSmall";
            this.radioButtonDeliveryViewSmall.Size = new System.Drawing.Size(400, 32);
            this.radioButtonDeliveryViewSmall.TabIndex = 3;
            this.radioButtonDeliveryViewSmall.Text = "작게보기 (한 화면 {0}건, 메뉴 요약 한 줄)";
            this.radioButtonDeliveryViewSmall.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(30, 204);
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
            this.buttonOk.Location = new System.Drawing.Point(236, 204);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOk.NormalTextColor = System.Drawing.Color.White;
            this.buttonOk.Size = new System.Drawing.Size(194, 52);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "저장";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormOrderListScreenSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 280);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.radioButtonDeliveryViewSmall);
            this.Controls.Add(this.radioButtonDeliveryViewNormal);
            this.Controls.Add(this.labelDeliveryView);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderListScreenSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "주문 목록 화면 설정";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDeliveryView;
        private System.Windows.Forms.RadioButton radioButtonDeliveryViewNormal;
        private System.Windows.Forms.RadioButton radioButtonDeliveryViewSmall;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOk;
    }
}
