namespace MELTETIX.ModooPos.App.ui.popup
{
    partial class FormShopTableMove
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
            this.labelFrom = new System.Windows.Forms.Label();
            this.listBoxFrom = new System.Windows.Forms.ListBox();
            this.labelArrow = new System.Windows.Forms.Label();
            this.labelTo = new System.Windows.Forms.Label();
            this.listBoxTo = new System.Windows.Forms.ListBox();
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
            this.labelTitle.Size = new System.Drawing.Size(620, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "테이블 이동";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelFrom
            // 
            this.labelFrom.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelFrom.Location = new System.Drawing.Point(20, 66);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(260, 30);
            this.labelFrom.TabIndex = 1;
            this.labelFrom.Text = "이동할 테이블 (주문 중)";
            this.labelFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBoxFrom
            // 
            this.listBoxFrom.Font = new System.Drawing.Font("NanumBarunGothic", 14F);
            this.listBoxFrom.IntegralHeight = false;
            this.listBoxFrom.ItemHeight = 24;
            this.listBoxFrom.Location = new System.Drawing.Point(20, 100);
            this.listBoxFrom.Name = "listBoxFrom";
            this.listBoxFrom.Size = new System.Drawing.Size(260, 320);
            this.listBoxFrom.TabIndex = 2;
            // 
            // labelArrow
            // 
            this.labelArrow.Font = new System.Drawing.Font("NanumBarunGothic", 20F, System.Drawing.FontStyle.Bold);
            this.labelArrow.Location = new System.Drawing.Point(280, 100);
            this.labelArrow.Name = "labelArrow";
            this.labelArrow.Size = new System.Drawing.Size(60, 320);
            this.labelArrow.TabIndex = 3;
            this.labelArrow.Text = "▶";
            this.labelArrow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTo
            // 
            this.labelTo.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelTo.Location = new System.Drawing.Point(340, 66);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(260, 30);
            this.labelTo.TabIndex = 4;
            this.labelTo.Text = "이동될 테이블 (빈 테이블)";
            this.labelTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBoxTo
            // 
            this.listBoxTo.Font = new System.Drawing.Font("NanumBarunGothic", 14F);
            this.listBoxTo.IntegralHeight = false;
            this.listBoxTo.ItemHeight = 24;
            this.listBoxTo.Location = new System.Drawing.Point(340, 100);
            this.listBoxTo.Name = "listBoxTo";
            this.listBoxTo.Size = new System.Drawing.Size(260, 320);
            this.listBoxTo.TabIndex = 5;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(20, 444);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCancel.NormalTextColor = System.Drawing.Color.White;
            this.buttonCancel.Size = new System.Drawing.Size(284, 56);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(316, 444);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOk.NormalTextColor = System.Drawing.Color.White;
            this.buttonOk.Size = new System.Drawing.Size(284, 56);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = "이동";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormShopTableMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(620, 520);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.listBoxTo);
            this.Controls.Add(this.labelTo);
            this.Controls.Add(this.labelArrow);
            this.Controls.Add(this.listBoxFrom);
            this.Controls.Add(this.labelFrom);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormShopTableMove";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "테이블 이동";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.ListBox listBoxFrom;
        private System.Windows.Forms.Label labelArrow;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.ListBox listBoxTo;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOk;
    }
}
